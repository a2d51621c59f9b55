/*
 * Holds one quota record: the address it applies to, its quota type, service, utility and heat
 * region references, a validity period, and several per-person and per-building quantities.
 * GetObjFromDataReader fills a new instance from one reader row by matching column names, starting
 * from the defaults set by the parameterless constructor. The copy constructor backs Clone.
 * Equals, == and GetHashCode decide sameness from the base object check plus the address object,
 * period, quantity, type, the three referenced Ids and the transaction register id. A
 * TransactionRegisterId of -1 means there is no recalculating transaction, and both
 * IsRecalculation and GetTransactionRegisterIdToString depend on that value.
 */
using System;
using System.Diagnostics;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    // The namespace BusinessEntities.Utility hides the class of the same name.
    using Utility = Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities.Utility;

    /// <summary>
    /// Норматив.
    /// </summary>
    [Serializable]
    public sealed class Quota : VersionedBusinessObject
    {
        /// <summary>
        /// Starts at -1 after construction; the reader overwrites it only from an address_level
        /// column, which must hold a non-NULL boxed long.
        /// </summary>
        public long AddressLevel { get; set; }
        /// <summary>
        /// Имя объекта адреса норматива.
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// Объект адреса норматива.
        /// </summary>
        public string AddressObject { get; set; }
        /// <summary>
        /// Вид норматива идентификатор.
        /// </summary>
        public long QuotaTypeId { get; set; }
        /// <summary>
        /// Вид норматива.
        /// </summary>
        public QuotaType QuotaType { get; set; }
        /// <summary>
        /// Идентификатор единицы измерения.
        /// </summary>
        public long UnitId { get; set; }
        /// <summary>
        /// Дата начала.
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Дата окончания.
        /// </summary>
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Количество на человека.
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// Количество на отопление (альтернативный метод).
        /// </summary>
        public decimal Quantity4HeatAlt { get; set; }
        /// <summary>
        /// Количество на воду (одн).
        /// </summary>
        public decimal Quantity4ColdForHeatWaterOdn { get; set; }
        /// <summary>
        /// Материалы
        /// </summary>
        public MaterialType MaterialType { get; set; }
        /// <summary>
        /// Количество этажей.
        /// </summary>
        public int QuantityFloors { get; set; }
        /// <summary>
        /// Повышающий коэффициент
        /// </summary>
        public decimal IncreasingFactor { get; set; }
        /// <summary>
        /// Количество на человека при наличии приборов учета
        /// </summary>
        public decimal QuantityHigher { get; set; }
        /// <summary>
        /// Количество на юр лица
        /// </summary>
        public decimal QuantityJuridical { get; set; }
        /// <summary>
        /// Номер регистрации сделки
        /// </summary>
        public long TransactionRegisterId { get; set; }
        /// <summary>
        /// Примечания.
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// Коммунальная услуга.
        /// </summary>
        public Utility Utility { get; set; }
        /// <summary>
        /// Сервис (услуга).
        /// </summary>
        public Service Service { get; set; }
        /// <summary>
        /// Регион теплоснабжения.
        /// </summary>
        public HeatRegion HeatRegion { get; set; }

        /// <summary>
        /// Возвращает полное количество на человека с учетом ед. измерения норматива.
        /// </summary>
        public string GetFullQuantity
        {
            // Joins Quantity, a space and the service's unit, so a quantity of 2.5 gives "2.5 "
            // followed by the unit. The number is formatted with the current culture, and a null
            // Service throws NullReferenceException.
            get { return string.Concat(Quantity, " ", Service.QuotaUnit); }
        }

        /// <summary>
        /// Возвращает полное количество на человека с учетом ед. измерения норматива.
        /// </summary>
        public string GetFullQuantityHigher
        {
            // Same format as GetFullQuantity but for QuantityHigher, with the same need for a
            // non-null Service.
            get { return string.Concat(QuantityHigher, " ", Service.QuotaUnit); }
        }

        /// <summary>
        /// Возвращает строковое представление периода действия норматива.
        /// </summary>
        public string GetPeriod
        {
            // The formatting is left to Base.GetPeriod; this property only passes the two bounds
            // in start, end order.
            get { return Base.GetPeriod(StartDate, EndDate); }
        }

        /// <summary>
        /// Returns the register id followed by a short form of Version in parentheses, or an empty
        /// string when the id is the -1 sentinel.
        /// </summary>
        public string GetTransactionRegisterIdToString
        {
            get
            {
                if (TransactionRegisterId != -1)
                {
                    return string.Format("{0} ({1})", TransactionRegisterId, Base.GetShortDateByDispayLimit(Version));
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Пересчитан ли норматив сделкой.
        /// </summary>
        public bool IsRecalculation
        {
            // True for any id other than -1, including 0 and other negative values.
            get { return TransactionRegisterId != -1; }
        }

        /// <summary>
        /// Индикатор, равный True, если норматив был создан после закрытия БД.
        /// </summary>
        public bool CreatedAfterDbClose { get; set; }


        /// <summary>
        ///  Создает норматив.
        /// </summary>
        public Quota()
            : base()
        {
            // Sets -1 on the ids so an unsaved quota has no address level, type, unit or
            // transaction. Each reference member gets a new instance, so the display, hash and
            // comparison members can read their Ids without null checks.
            Address = string.Empty;
            AddressLevel = -1;
            AddressObject = string.Empty;
            QuotaTypeId = -1;
            UnitId = -1;
            QuotaType = new QuotaType();
            // The default period is the current calendar month: day 1 of this month, then adding
            // one month and subtracting one day gives its last day, so February ends on day 28 or
            // 29.
            StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            EndDate = StartDate.AddMonths(1).AddDays(-1);
            TransactionRegisterId = -1;
            Quantity = 0;
            IncreasingFactor = 0;
            QuantityHigher = 0;
            QuantityJuridical = 0;
            Note = string.Empty;
            // Material type 1 is the same default the reader uses when material_type_id is NULL.
            MaterialType = new MaterialType(1);
            Service = new Service();
            Utility = new Utility();
            HeatRegion = new HeatRegion();
            Quantity4HeatAlt = 0;
            Quantity4ColdForHeatWaterOdn = 0;
        }

        /// <summary>
        /// Создает копию норматива.
        /// </summary>
        public Quota(Quota obj)
            : base(obj)
        {
            // Value members are copied, and QuotaType, MaterialType, Service, Utility and
            // HeatRegion take whatever obj holds, with no new instances built here; base(obj)
            // handles the inherited part.
            this.Address = obj.Address;
            AddressLevel = obj.AddressLevel;
            AddressObject = obj.AddressObject;
            QuotaTypeId = obj.QuotaTypeId;
            UnitId = obj.UnitId;
            QuotaType = obj.QuotaType;
            StartDate = obj.StartDate;
            EndDate = obj.EndDate;
            TransactionRegisterId = obj.TransactionRegisterId;
            Quantity = obj.Quantity;
            IncreasingFactor = obj.IncreasingFactor;
            QuantityHigher = obj.QuantityHigher;
            QuantityJuridical = obj.QuantityJuridical;
            Quantity4HeatAlt = obj.Quantity4HeatAlt;
            Quantity4ColdForHeatWaterOdn = obj.Quantity4ColdForHeatWaterOdn;
            Note = obj.Note;
            MaterialType = obj.MaterialType;
            QuantityFloors = obj.QuantityFloors;
            Service = obj.Service;
            Utility = obj.Utility;
            HeatRegion = obj.HeatRegion;
            CreatedAfterDbClose = obj.CreatedAfterDbClose;
        }


        #region Finders
        /// <summary>
        /// Reads only the reader's current row and never advances it, so the caller must call Read
        /// before each call. Columns are matched by exact, case-sensitive name, and unknown columns
        /// are skipped. A member whose column is absent keeps the constructor default. If a name
        /// occurs twice, the later column wins.
        /// </summary>
        public static Quota GetObjFromDataReader(System.Data.IDataReader dr)
        {
            Quota obj = new Quota();

            for (int j = 0; j < dr.FieldCount; j++)
            {
                // quotaid, address_level, quantity, increasing_factor, quantity_higher,
                // quantity_floors, created_after_db_close and note are cast with no DBNull check,
                // so a NULL in any of them throws InvalidCastException; the long and int casts
                // also throw if the provider boxes another numeric type.
                switch (dr.GetName(j))
                {
                    case "quotaid":
                        {
                            obj.Id = (long)dr[j];
                            break;
                        }
                    case "address_level":
                        {
                            obj.AddressLevel = (long)dr[j];
                            break;
                        }
                    case "address":
                        {
                            obj.Address = dr[j] != DBNull.Value ? (string)dr[j] : string.Empty;
                            break;
                        }
                    case "addressobjectid":
                        {
                            obj.AddressObject = dr[j] != DBNull.Value ? (string)dr[j] : string.Empty;
                            break;
                        }
                    case "quotatypeid":
                        {
                            // The same id goes into QuotaTypeId and into a new QuotaType, so a
                            // NULL column gives -1 in both and the two stay in step.
                            obj.QuotaTypeId = dr[j] != DBNull.Value ? (long)dr[j] : -1;
                            obj.QuotaType = new QuotaType(dr[j] != DBNull.Value ? (long)dr[j] : -1);
                            break;
                        }
                    case "utilityid":
                        {
                            obj.Utility = new Utility(dr[j] != DBNull.Value ? (long)dr[j] : -1);
                            break;
                        }
                    case "serviceid":
                        {
                            obj.Service = new Service(dr[j] != DBNull.Value ? (long)dr[j] : -1);
                            break;
                        }
                    case "sourceid":
                        {
                            // The sourceid column is what fills HeatRegion.
                            obj.HeatRegion = new HeatRegion(dr[j] != DBNull.Value ? (long)dr[j] : -1);
                            break;
                        }
                    case "transactionregisterid":
                        {
                            obj.TransactionRegisterId = dr[j] != DBNull.Value ? (long)dr[j] : -1;
                            break;
                        }
                    case "periodstartdate":
                        {
                            // NULL bounds fall back to the DatePeriodStart and DatePeriodMax
                            // constants, not to the current-month default set by the constructor.
                            obj.StartDate = dr[j] != DBNull.Value ? (DateTime)dr[j] : Constants.Base.DatePeriodStart;
                            break;
                        }
                    case "periodenddate":
                        {
                            obj.EndDate = dr[j] != DBNull.Value ? (DateTime)dr[j] : Constants.Base.DatePeriodMax;
                            break;
                        }
                    case "quantity":
                        {
                            obj.Quantity = (decimal)dr[j];
                            break;
                        }
                    case "increasing_factor":
                        {
                            obj.IncreasingFactor = (decimal)dr[j];
                            break;
                        }
                    case "quantity_higher":
                        {
                            obj.QuantityHigher = (decimal)dr[j];
                            break;
                        }
                    case "quantity_juridical":
                        {
                            obj.QuantityJuridical = dr[j] != DBNull.Value ? (decimal)dr[j] : new decimal(0);
                            break;
                        }
                    case "quantity_4heat_alt":
                        {
                            obj.Quantity4HeatAlt = dr[j] != DBNull.Value ? (decimal)dr[j] : new decimal(0);
                            break;
                        }
                    case "quantity_4odn":
                        {
                            obj.Quantity4ColdForHeatWaterOdn = dr[j] != DBNull.Value ? (decimal)dr[j] : new decimal(0);
                            break;
                        }
                    case "quantity_floors":
                        {
                            obj.QuantityFloors = (int)dr[j];
                            break;
                        }
                    case "material_type_id":
                        {
                            // NULL yields material type 1, matching the constructor default.
                            obj.MaterialType = new MaterialType(dr[j] != DBNull.Value ? (long)dr[j] : 1);
                            break;
                        }
                    case "created_after_db_close":
                        {
                            obj.CreatedAfterDbClose = (bool)dr[j];
                            break;
                        }
                    case "version":
                        {
                            // A NULL version becomes Base.DatePeriodMax;
                            // GetTransactionRegisterIdToString later formats this Version.
                            obj.Version = dr[j] != DBNull.Value ? (DateTime)dr[j] : Base.DatePeriodMax;
                            break;
                        }
                    case "note":
                        {
                            obj.Note = (string)dr[j];
                            break;
                        }

                }

            }
            return obj;
        }


        #endregion Finders
        #region Implementation of ICloning

        /// <summary>
        /// Возвращает копию норматива.
        /// </summary>
        /// <returns>Клон объекта.</returns>
        public override object Clone()
        {
            // Returns a new Quota built by the copy constructor, typed as object to fit the base
            // override.
            return new Quota(this);
        }

        #endregion Implementation of ICloning

        #region Object Overrides

        /// <summary>
        /// Производит сравнение норматива с указанным объектом.
        /// </summary>
        /// <param name="obj">Объект для сравнения.</param>
        /// <returns>Возвращает true, если нормативы одинаковы.</returns>
        public override bool Equals(object obj)
        {
            // The is test makes Equals false for null and for any other type, including
            // QuotaElectric, before == is reached.
            return obj is Quota && this == (Quota)obj;
        }

        public override int GetHashCode()
        {
            // Starts from Id, not the base hash, which adds Version that == does not compare.
            int result = Id.GetHashCode();
            // Every member mixed in here is also compared by ==, so two quotas that == calls equal
            // get the same hash as long as their Ids match. Each step multiplies the running value
            // by 397 and XORs in the next member. Utility, Service and HeatRegion must be
            // non-null, or this throws.
            result = (result * 397) ^ (AddressObject != null ? AddressObject.GetHashCode() : 0);
            result = (result * 397) ^ QuotaTypeId.GetHashCode();
            result = (result * 397) ^ Utility.Id.GetHashCode();
            result = (result * 397) ^ Service.Id.GetHashCode();
            result = (result * 397) ^ HeatRegion.Id.GetHashCode();
            result = (result * 397) ^ TransactionRegisterId.GetHashCode();
            result = (result * 397) ^ StartDate.GetHashCode();
            result = (result * 397) ^ EndDate.GetHashCode();
            result = (result * 397) ^ Quantity.GetHashCode();

            return result;
        }

        /// <summary>
        /// Производит сравнение двух одинаковых или разных нормативов. 
        /// </summary>
        /// <param name="obj1">Норматив.</param>
        /// <param name="obj2">Норматив.</param>
        /// <returns>Результат сравнения.</returns>
        public static bool operator ==(Quota obj1, Quota obj2)
        {
            // The casts make the compiler pick BusinessObject's operator, since operator calls
            // bind to the static operand types; without them this line would call this operator
            // again and recurse until the stack overflows.
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                // Reached only when the base check passed; a null obj1 returns here, so the member
                // comparisons below never run on it.
                if ((object)obj1 == null)
                {
                    return true;
                }
                // Address, AddressLevel, UnitId, IncreasingFactor, QuantityHigher,
                // QuantityJuridical, the heating and ODN quantities, floors, material, note and
                // CreatedAfterDbClose are left out, so two quotas that differ only in those count
                // as equal. Referenced objects are compared by Id only.
                return (obj1.AddressObject == obj2.AddressObject) &&
                       (obj1.EndDate == obj2.EndDate) &&
                       (obj1.Quantity == obj2.Quantity) &&
                       (obj1.QuotaTypeId == obj2.QuotaTypeId) &&
                       (obj1.StartDate == obj2.StartDate) &&
                       (obj1.Utility.Id == obj2.Utility.Id) &&
                       (obj1.Service.Id == obj2.Service.Id) &&
                       (obj1.HeatRegion.Id == obj2.HeatRegion.Id) &&
                       (obj1.TransactionRegisterId == obj2.TransactionRegisterId); 
            }
            return false;
        }

        /// <summary>
        /// Производит сравнение двух одинаковых или разных нормативов. 
        /// </summary>
        /// <param name="obj1">Норматив.</param>
        /// <param name="obj2">Норматив.</param>
        /// <returns>Результат сравнения.</returns>
        [DebuggerStepThrough]
        public static bool operator !=(Quota obj1, Quota obj2)
        {
            // Defined as the exact negation of ==, so the two operators never disagree.
            return !(obj1 == obj2);
        }

        #endregion
    }
}
