/*
 * Holds one metering device as a versioned business object: its number, name, dates, usage
 * percent, type, flags and a date-keyed set of registrations. Instances come from the id
 * constructor with its defaults, from the parameterless one with id -1, from a copy, or from
 * GetObjFromDataReader. That reader fills only the columns the current row carries and leaves the
 * rest at the constructor defaults. Clone goes through the copy constructor. Equality and the hash
 * code first defer to the base class and then look only at name, number, the four dates and the
 * usage percent, so flags, type and registrations never affect whether two counters are equal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Счетчик
    /// </summary>
    public class Counter : VersionedBusinessObject
    {
        /// <summary>
        /// SortedList keeps registrations in ascending date order and throws ArgumentException on a
        /// duplicate key, so there is at most one registration per date. The copy constructor gives
        /// the copy its own list holding the same entries.
        /// </summary>
        private readonly SortedList<DateTime, CounterRegistration> _counterRegistrations = new SortedList<DateTime, CounterRegistration>();

        /// <summary>
        /// Sets defaults so a counter built without a database row has non-null strings, a type
        /// object and a full set of dates. GetObjFromDataReader keeps these for any column the row
        /// lacks.
        /// </summary>
        public Counter(long counterId)
            : base(counterId)
        {
            Number = String.Empty;
            Name = String.Empty;
            UsagePercent = 100M;
            // Both dates get the same value: midnight on day 1 of the current local month and
            // year, taken from the machine clock at construction.
            PeriodStartDate = CalibrationDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The end and release dates default to Base.DatePeriodMax, the same bound used for the
            // act period fields below.
            PeriodEndDate = ReleaseDate = Base.DatePeriodMax;
            // A fresh CounterType object rather than null, so CounterType is non-null on a new
            // counter.
            CounterType = new CounterType();
            Is4Act = false;
            PeriodStart4Act = Base.DatePeriodMax;
            PeriodEnd4Act = Base.DatePeriodMax;
            // -1 is also what the reader stores for a null transactionregisterid, so both paths
            // give the same value.
            Transactionregisterid = -1;
            IsAutoClosed = false;
            // Defaults to true here, but the reader maps a null is_charge_quota_with_k to false,
            // so a loaded counter and a new one differ when that column is null.
            IsChargeQuotaWithK = true;
            Note4Closed = string.Empty;
        }

        /// <summary>
        /// Chains to the id constructor with -1, so the same defaults apply; GetObjFromDataReader
        /// starts from this instance.
        /// </summary>
        public Counter()
            : this(-1)
        {
        }

        // конструктор копирования
        public Counter(Counter obj)
            : base(obj)
        {
            // Shallow copy: CounterType and the registration entries are the same instances as the
            // source's; the registration list itself is a new instance.
            Name = obj.Name;
            Number = obj.Number;
            CalibrationDate = obj.CalibrationDate;
            ReleaseDate = obj.ReleaseDate;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            UsagePercent = obj.UsagePercent;
            CounterType = obj.CounterType;
            _counterRegistrations = new SortedList<DateTime, CounterRegistration>(obj._counterRegistrations);
            IsAverage = obj.IsAverage;
            IsGroupBase = obj.IsGroupBase;
            IsGroupPart = obj.IsGroupPart;
            Clarification = obj.Clarification;
            Customers = obj.Customers;
            IsInteractive = obj.IsInteractive;
            CriCreationStatus = obj.CriCreationStatus;
            QBase = obj.QBase;
            QBaseGvs = obj.QBaseGvs;
            Tin = obj.Tin;
            LastInitialPeriodValue = obj.LastInitialPeriodValue;
            Is4Act = obj.Is4Act;
            IsAutoClosed = obj.IsAutoClosed;
            IsChargeQuotaWithK = obj.IsChargeQuotaWithK;
            PeriodStart4Act = obj.PeriodStart4Act;
            PeriodEnd4Act = obj.PeriodEnd4Act;
            Transactionregisterid = obj.Transactionregisterid;
            Note4Closed = obj.Note4Closed;
        }

        // получить объект из dr
        public static Counter GetObjFromDataReader(IDataReader dr)
        {
            // Starts from the parameterless defaults. Each column the row has overwrites one
            // property, and columns with other names fall through the switch untouched.
            var counter = new Counter();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                // Names are matched by exact, case-sensitive string comparison, so a column
                // returned as CounterId instead of counterid would leave the default in place.
                switch (dr.GetName(i))
                {
                    case "counterid":
                        // A null id gives -1, the same Id the parameterless constructor sets.
                        counter.Id = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;
                    case "countertypeid":
                        // The row holds only the type's id, so the type object carries just that
                        // id; a null column gives a type with id -1.
                        counter.CounterType = new CounterType(dr[i] != DBNull.Value ? (long) dr[i] : -1);
                        break;
                    case "number":
                        counter.Number = dr[i] != DBNull.Value ? (string) dr[i] : string.Empty;
                        break;
                    case "name":
                        counter.Name = dr[i] != DBNull.Value ? (string) dr[i] : string.Empty;
                        break;
                    case "usagepercent":
                        // A null usage percent becomes -1, not the constructor default of 100.
                        counter.UsagePercent = dr[i] != DBNull.Value ? (decimal) dr[i] : -1M;
                        break;
                    case "calibrationdate":
                        // Columns handled without a DBNull check, such as these dates, the flags
                        // and several strings below, are unboxed directly. For each such column
                        // present, the row must hold a non-null value of exactly that CLR type.
                        counter.CalibrationDate = (DateTime)dr[i];
                        break;
                    case "releasedate":
                        counter.ReleaseDate = (DateTime)dr[i];
                        break;
                    case "periodstartdate":
                        counter.PeriodStartDate = (DateTime) dr[i];
                        break;
                    case "periodenddate":
                        counter.PeriodEndDate = (DateTime) dr[i];
                        break;
                    case "is_average":
                        counter.IsAverage = (bool) dr[i];
                        break;
                    case "is_group_base":
                        counter.IsGroupBase = (bool) dr[i];
                        break;
                    case "is_group_part":
                        counter.IsGroupPart = (bool) dr[i];
                        break;
                    case "clarification":
                        counter.Clarification = (string) dr[i];
                        break;
                    case "customers":
                        counter.Customers = (string) dr[i];
                        break;
                    case "is_interactive":
                        counter.IsInteractive = (bool)dr[i];
                        break;
                    case "odpu_period_status":
                        counter.CriCreationStatus = (string)dr[i];
                        break;
                    case "q_base":
                        counter.QBase = (decimal)dr[i];
                        break;
                    case "q_base_gvs":
                        counter.QBaseGvs = (decimal)dr[i];
                        break;
                    case "t_in":
                        counter.Tin = (decimal)dr[i];
                        break;
                    case "last_initial_period":
                        counter.LastInitialPeriodValue = (string)dr[i];
                        break;
                    case "is_4act":
                        counter.Is4Act = (bool)dr[i];
                        break;
                    case "transactionregisterid":
                        counter.Transactionregisterid = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;
                    case "period_start_4act":
                        // Null act-period bounds fall back to Base.DatePeriodMax, matching the
                        // constructor defaults.
                        counter.PeriodStart4Act = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMax;
                        break;
                    case "period_end_4act":
                        counter.PeriodEnd4Act = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMax;
                        break;
                    case "is_auto_closed":
                        counter.IsAutoClosed = dr[i] != DBNull.Value ? (bool)dr[i] : false;
                        break;
                    case "is_charge_quota_with_k":
                        counter.IsChargeQuotaWithK = dr[i] != DBNull.Value ? (bool)dr[i] : false;
                        break;
                    case "version":
                        // A null version becomes Base.DatePeriodMax.
                        counter.Version = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMax;
                        break;
                    case "note4_closed":
                        counter.Note4Closed = (string) dr[i];
                        break;
                }
            }
            // Registrations are not read from the row, so the returned counter has an empty
            // registration list.
            return counter;
        }

        /// <summary>
        /// Признак автоматического закрытия счетчика
        /// </summary>
        public bool IsAutoClosed { get; set; }

        public bool IsChargeQuotaWithK { get; set; }

        /// <summary> Тип счетка FK связь one-to-many </summary>
        public CounterType CounterType { get; set; }

        /// <summary> Название </summary>
        public string Name { get; set; }

        /// <summary> Номер </summary>
        public string Number { get; set; }

        /// <summary> Дата калибровки </summary>
        public DateTime CalibrationDate { get; set; }

        /// <summary> Дата выпуска </summary>
        public DateTime ReleaseDate { get; set; }

        /// <summary> Дата начала эксплуатации </summary>
        public DateTime PeriodStartDate { get; set; }

        /// <summary> Дата окончания эксплуатации </summary>
        public DateTime PeriodEndDate { get; set; }

        /// <summary> Процент использования </summary>
        public decimal UsagePercent { get; set; }

        /// <summary> Усредненное или нет ИПУ </summary>
        public bool IsAverage { get; set; }

        /// <summary> Является ли групповым базовым счётчиком </summary>
        public bool IsGroupBase { get; set; }

        /// <summary> Является ли групповым сменным счётчиком </summary>
        public bool IsGroupPart { get; set; }

        public bool Is4Act { get; set; }

        /// <summary>
        /// Список регистраций, связь one-to-many
        /// </summary>
        public SortedList<DateTime, CounterRegistration> CounterRegistrations
        {
            // Read-only reference but a mutable list. Callers add and remove entries in place; each
            // copy has its own list, so the changes show only in this instance.
            get { return _counterRegistrations; }
        }

        /// <summary>
        /// Разъяснения
        /// </summary>
        public string Clarification { get; set; }

        public string Customers { get; set; }

        /// <summary>
        /// Интерактивный ИПУ
        /// </summary>
        public bool IsInteractive { get; set; }

        /// <summary>
        /// Последнее начальное показание счетчика
        /// </summary>
        public string LastInitialPeriodValue { get; set; }

        public string CriCreationStatus { get; set; }

        public long Transactionregisterid { get; set; }
        public DateTime PeriodStart4Act { get; set; }
        public DateTime PeriodEnd4Act { get; set; }
        // Комментарий о закрытии счетчика
        public string Note4Closed { get; set; }

        public decimal QBase { get; set; }

        public decimal QBaseGvs { get; set; }

        public decimal Tin { get; set; }

        // клонирование, для инкапсулированного копирования.
        public override object Clone()
        {
            // Always returns a plain Counter, even when called on an instance of a derived class
            // that does not override Clone.
            return new Counter(this);
        }

        /// <summary>
        /// Counter is not sealed, so the is check also accepts derived instances; the result then
        /// comes from operator ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
                return false;

            // If parameter cannot be cast to Counter return false.
            if (!(obj is Counter))
                return false;

            // Return true if the fields match.
            return this == (Counter) obj;
        }

        /// <summary>
        /// Mixes the base hash with the same seven fields that operator == compares. The running
        /// value is multiplied by 397 before each XOR, so the order of the fields changes the
        /// result.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            hash = (hash * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            // Number is hashed without a null check, so it must be non-null here. The constructors
            // set it to a string, and the reader sets it to an empty string when the column is
            // null.
            hash = (hash * 397) ^ Number.GetHashCode();
            hash = (hash * 397) ^ CalibrationDate.GetHashCode();
            hash = (hash * 397) ^ ReleaseDate.GetHashCode();
            hash = (hash * 397) ^ PeriodStartDate.GetHashCode();
            hash = (hash * 397) ^ PeriodEndDate.GetHashCode();
            hash = (hash * 397) ^ UsagePercent.GetHashCode();
            // The registration list does not contribute, matching the equality operator.
            return hash;
        }

        /// <summary>
        /// Casting both sides to VersionedBusinessObject makes the first comparison use the
        /// base-level operator. Without the cast this operator would call itself and recurse
        /// without end.
        /// </summary>
        public static bool operator ==(Counter obj1, Counter obj2)
        {
            // ReSharper disable once PossibleMistakenCallToGetType.2
            if ((VersionedBusinessObject) obj1 == (VersionedBusinessObject) obj2)
            {

                // ReSharper disable once PossibleMistakenCallToGetType.2
                if ((object) obj1 == null)
                    return true;

                // Reaching here with obj1 non-null means the base comparison accepted the pair,
                // and the seven value fields must then match as well. Strings are compared by
                // value; registrations, type and the other flags are ignored.
                return obj1.Name == obj2.Name &&
                       obj1.Number == obj2.Number &&
                       obj1.CalibrationDate == obj2.CalibrationDate &&
                       obj1.ReleaseDate == obj2.ReleaseDate &&
                       obj1.PeriodStartDate == obj2.PeriodStartDate &&
                       obj1.PeriodEndDate == obj2.PeriodEndDate &&
                       obj1.UsagePercent == obj2.UsagePercent;
            }
            // A mismatch at the base level ends the comparison without looking at any field.
            return false;
        }

        public static bool operator !=(Counter obj1, Counter obj2)
        {
            // Defined through == so the two operators can never disagree.
            return !(obj1 == obj2);
        }
    }
}
