/*
 * Defines two business entities for meter data: a counter reading (CounterRegistration) and a
 * counter type (CounterType), both derived from VersionedBusinessObject. A reading is built from
 * one data reader row by GetObjFromDataReader, which maps known column names onto properties and
 * keeps constructor defaults for any column the row lacks. Copy constructors back Clone in both
 * classes. Equality in both first defers to the base-class operator and then compares the class's
 * own fields. CounterType routes every property set through a setter that marks the object
 * Modified, while CounterRegistration uses plain auto-properties with no change tracking.
 */
#region

using System;
using System.Data;
using System.Diagnostics;

using Solvotia.Prometheus.Infrastructure.Interface.Constants;

#endregion

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    ///     Hold information about counter registration
    ///     Данные о показаниях счетчика
    /// </summary>
    public sealed class CounterRegistration : VersionedBusinessObject
    {
        /// <summary>
        /// Message texts kept as instance fields; each ends with "\r\n", so several can be
        /// concatenated into one multi-line message. This one also embeds the current
        /// Base.FlatCounterRegistrationPermit value at construction time.
        /// </summary>
        public string ErorrDatePermit = "После " + Base.FlatCounterRegistrationPermit + " числа расчетного месяца, показания счетчика заносить нельзя" + "\r\n";
        public string ErorrDateLessCounterCreate = "Дата показания счетчика не может быть меньше даты установки счетчика" + "\r\n";
        public string ErorrDateGreaterCounterClose = "Дата показания счетчика не может быть больше даты снятия счетчика" + "\r\n";
        public string ErorrValueLessThenExist = "Нельзя вносить меньшее показание счетчика" + "\r\n";
        public string ErrorDateLessExist = "Новая дата показания счетчика должна быть больше даты внесенных показаний" + "\r\n";
        public string ErrorDateLessLcd = "Дата показания счетчика должна быть больше даты последнего начисления" + "\r\n";
        public string HeatingHouseCounterNotExists = "Показание не может быть добавлено, т.к. в целевом месяце на доме отсутствует активный ОДПУ счетчик по отоплению" + "\r\n";
        public CounterRegistration()
            : base(-1)
        {
            CounterId = -1;
            CounterRegistrationId = -1;
            // Defaults the reading date to the last day of the current month: DaysInMonth supplies
            // the day, so a 30-day month gives day 30 and February in a leap year gives day 29.
            Date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
            Note = string.Empty;
            GkhImportResult = string.Empty;
            TransactionRegisterId = -1;
            IrregularDays = 0;
            OpenHeatDelta = 0;
            CalculateDifOdpu = 0;
        }

        /// <summary>
        /// Copies every reading field, including Note and the import result, so Clone yields an
        /// independent object that still compares equal under ==.
        /// </summary>
        public CounterRegistration(CounterRegistration obj)
            : base(obj)
        {
            CounterRegistrationId = obj.CounterRegistrationId;
            CounterId = obj.CounterId;
            Value = obj.Value;
            Delta = obj.Delta;
            Date = obj.Date;
            Note = obj.Note;
            GkhImportResult = obj.GkhImportResult;
            TransactionRegisterId = obj.TransactionRegisterId;
            IrregularDays = obj.IrregularDays;
            OpenHeatDelta = obj.OpenHeatDelta;
            CalculateDifOdpu = obj.CalculateDifOdpu;
        }

        /// <summary>
        /// Builds one reading from the current row without advancing the reader, so the caller must
        /// call Read first. Column names are matched exactly and in lower case, and unknown columns
        /// are ignored.
        /// </summary>
        public static CounterRegistration GetObjFromDataReader(IDataReader dr)
        {
            var obj = new CounterRegistration();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "counterregistrationid":
                        // A NULL id becomes -1, which IsNew treats as an unsaved reading; the same
                        // value is mirrored into CounterRegistrationId so both identifiers agree.
                        obj.Id = (dr[i] != DBNull.Value) ? (long)dr[i] : -1;
                        obj.CounterRegistrationId = obj.Id;
                        break;
                    case "counterid":
                        obj.CounterId = (dr[i] != DBNull.Value) ? (long)dr[i] : -1;
                        break;
                    case "value":
                        // No DBNull check here or for delta, date, note, import result, version
                        // and the two heat columns, so those columns must be non-null or the cast
                        // throws InvalidCastException.
                        obj.Value = (decimal)dr[i];
                        break;
                    case "delta":
                        obj.Delta = (decimal)dr[i];
                        break;
                    case "date":
                        obj.Date = (DateTime)dr[i];
                        break;
                    case "note":
                        obj.Note = (string)dr[i];
                        break;
                    case "gkh_import_result":
                        obj.GkhImportResult = (string)dr[i];
                        break;
                    case "transactionregisterid":
                        obj.TransactionRegisterId = (dr[i] != DBNull.Value) ? (long)dr[i] : -1;
                        break;
                    case "irregular_days":
                        // A NULL day count falls back to 0, matching the constructor default.
                        obj.IrregularDays = (dr[i] != DBNull.Value) ? (int)dr[i] : 0;
                        break;
                    case "version":
                        obj.Version = (DateTime)dr[i];
                        break;
                    case "open_heat_delta":
                        obj.OpenHeatDelta = (decimal)dr[i];
                        break;
                    case "calculate_dif_odpu":
                        obj.CalculateDifOdpu = (decimal)dr[i];
                        break;
                }
            }
            return obj;
        }

        public long CounterRegistrationId { get; set; }
        public long CounterId { get; set; }
        public decimal Value { get; set; }
        public decimal Delta { get; set; }
        public DateTime Date { get; set; }
        
                /// <summary>
        /// Объем открытой системы в расчетном месяце, с учетом перерасчета без учета норматива
        /// </summary>
        public decimal OpenHeatDelta { get; set; }

        /// <summary>
        /// Рассчитанное показание ОДПУ по отоплению
        /// </summary>
        public decimal CalculateDifOdpu { get; set; }
        public string Note { get; set; }
        public string GkhImportResult { get; set; }
        public long TransactionRegisterId { get; set; }
        /// <summary>
        /// Any positive register id counts as a recalculation; the default -1 and also 0 do not.
        /// </summary>
        public bool IsRecalculation { get { return TransactionRegisterId > 0; } }
        public bool IsNewRecalculation { get; set; }
        /// <summary>
        /// Produces "id (short date)" from the register id and Version, for example "42 (...)" for
        /// id 42, and an empty string only when the id is exactly -1; a value of 0 is still
        /// formatted.
        /// </summary>
        public string GetTransactionRegisterIdToString
        {
            get
            {
                if (TransactionRegisterId != -1)
                {
                    return string.Format("{0} ({1})"
                                         , TransactionRegisterId
                                         , Base.GetShortDateByDispayLimit(Version)
                                         );
                }
                return "";
            }
        }
        public int IrregularDays { get; set; }

        /// <summary>
        /// A reading is new while its CounterRegistrationId keeps the -1 set by the parameterless
        /// constructor or by a NULL id column.
        /// </summary>
        public bool IsNew
        {
            get { return CounterRegistrationId.Equals(-1L); }
        }

        #region Object overrides

        public override object Clone()
        {
            return new CounterRegistration(this);
        }

        public override bool Equals(object obj)
        {
            // The type test runs first, so a null or foreign object yields false before the cast;
            // otherwise equality is whatever the == operator decides.
            return obj is CounterRegistration && this == (CounterRegistration)obj;
        }

        /// <summary>
        /// Mixes the base hash with the same five fields that == compares, by multiplying by 397
        /// and XOR-ing each field in turn, so objects equal under == produce equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            result = (result * 397) ^ CounterRegistrationId.GetHashCode();
            result = (result * 397) ^ CounterId.GetHashCode();
            result = (result * 397) ^ Value.GetHashCode();
            result = (result * 397) ^ Delta.GetHashCode();
            result = (result * 397) ^ Date.GetHashCode();
            return result;
        }

        public static bool operator ==(CounterRegistration obj1, CounterRegistration obj2)
        {
            // The base-class comparison must pass before any field is checked; if it passes and
            // obj1 is null, the pair is treated as equal without touching fields.
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                if (ReferenceEquals(obj1, null))
                    return true;
                // Only the id, counter id, value, delta and date take part; Note, GkhImportResult,
                // Version-based text, IrregularDays and the heat values are ignored.
                bool result = ((obj1.CounterRegistrationId == obj2.CounterRegistrationId)
                               && (obj1.CounterId == obj2.CounterId)
                               && (obj1.Value == obj2.Value)
                               && (obj1.Delta == obj2.Delta)
                               && (obj1.Date == obj2.Date)
                    );
                return result;
            }
            return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(CounterRegistration obj1, CounterRegistration obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }

    /// <summary>
    ///     Hold information about the counter type
    ///     Данные о типе счетчика
    /// </summary>
    public sealed class CounterType : VersionedBusinessObject
    {
        #region Construcotrs

        /// <summary>
        /// Leaves all fields at their declared defaults: empty model, unit id -1, zero capacities
        /// and not a house counter.
        /// </summary>
        public CounterType()
        {
        }

        public CounterType(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Assigns the backing fields directly instead of going through the setters, so building an
        /// object this way does not mark it Modified.
        /// </summary>
        public CounterType(string model, long unitId, int integerPartCampasity, int realPartCampasity, bool isHouseCounter)
        {
            this.model = model;
            this.unitId = unitId;
            this.integerPartCampasity = integerPartCampasity;
            this.realPartCampasity = realPartCampasity;
            this.isHouseCounter = isHouseCounter;
        }

        public CounterType(CounterType obj)
            : base(obj)
        {
            model = obj.model;
            unitId = obj.unitId;
            integerPartCampasity = obj.integerPartCampasity;
            realPartCampasity = obj.realPartCampasity;
            isHouseCounter = obj.isHouseCounter;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Every setter below stores the value and sets State to Modified even when the new value
        /// equals the old one.
        /// </summary>
        public string Model
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
                State = State.Modified;
            }
        }

        public long UnitId
        {
            get
            {
                return unitId;
            }
            set
            {
                unitId = value;
                State = State.Modified;
            }
        }

        public int IntegerPartCampasity
        {
            get
            {
                return integerPartCampasity;
            }
            set
            {
                integerPartCampasity = value;
                State = State.Modified;
            }
        }

        public int RealPartCampasity
        {
            get
            {
                return realPartCampasity;
            }
            set
            {
                realPartCampasity = value;
                State = State.Modified;
            }
        }

        public bool IsHouseCounter
        {
            get
            {
                return isHouseCounter;
            }
            set
            {
                isHouseCounter = value;
                State = State.Modified;
            }
        }

        #endregion

        #region Object overrides

        public override object Clone()
        {
            return new CounterType(this);
        }

        public override bool Equals(object obj)
        {
            return obj is CounterType && this == (CounterType)obj;
        }

        /// <summary>
        /// Combines the base hash with the unit id, both capacities and the house flag, which
        /// Convert.ToInt32 turns into 1 or 0; the model string is not mixed in.
        /// </summary>
        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            result = (result * 397) ^ integerPartCampasity.GetHashCode();
            result = (result * 397) ^ unitId.GetHashCode();
            result = (result * 397) ^ integerPartCampasity;
            result = (result * 397) ^ realPartCampasity;
            result = (result * 397) ^ Convert.ToInt32(isHouseCounter);
            return result;
        }

        public static bool operator ==(CounterType obj1, CounterType obj2)
        {
            // Unlike CounterRegistration, the base comparison is made through BusinessObject
            // rather than VersionedBusinessObject, and only if it passes are the five own fields
            // compared.
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                if (ReferenceEquals(obj1, null))
                    return true;
                bool result = (
                    (obj1.model == obj2.model) &&
                    (obj1.unitId == obj2.unitId) &&
                    (obj1.integerPartCampasity == obj2.integerPartCampasity) &&
                    (obj1.realPartCampasity == obj2.realPartCampasity) &&
                    (obj1.isHouseCounter == obj2.isHouseCounter)
                );
                return result;
            }
            return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(CounterType obj1, CounterType obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Shows the model name, which is an empty string on a new object, so a list of counter
        /// types displays models directly.
        /// </summary>
        public override string ToString()
        {
            return model;
        }

        #endregion

        #region Private fields

        private string model = string.Empty;
        /// <summary>
        /// -1 marks a counter type that has no unit assigned yet.
        /// </summary>
        private long unitId = -1;
        private int integerPartCampasity;
        private int realPartCampasity;
        private bool isHouseCounter;

        #endregion
    }
}
