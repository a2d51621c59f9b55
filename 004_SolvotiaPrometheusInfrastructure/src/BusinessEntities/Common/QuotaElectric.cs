/*
 * Holds one electricity quota: an address and service group, a validity period, the RegCount and
 * FlatCount minimum and maximum bounds, and per-person quantities with an increasing factor.
 * GetObjFromDataReader builds an instance from one reader row on top of the defaults of the
 * parameterless constructor, and the copy constructor backs Clone. ==, Equals and GetHashCode
 * decide sameness from the base object check plus the address object, period, quantities,
 * transaction id and the four count bounds. A TransactionRegisterId of -1 marks the absence of a
 * transaction.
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
    /// Норматив Электроэнергии.
    /// </summary>
    [Serializable]
    public sealed class QuotaElectric : VersionedBusinessObject
    {
        /// <summary>
        /// Starts at -1; the reader casts servicegroupid straight to long, so a NULL there throws.
        /// </summary>
        public long ServiceGroupId { get; set; }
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
        /// Идентификатор единицы измерения.
        /// </summary>
        public long UnitId { get; set; }
        /// <summary>
        /// Коммунальная услуга.
        /// </summary>
        public Utility Utility { get; set; }
        /// <summary>
        /// Дата начала.
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Дата окончания.
        /// </summary>
        public DateTime EndDate { get; set; }
        /// <summary>
        /// The constructor starts all four bounds at 0, while the reader sets a bound to -1 when
        /// its column is NULL. A row with NULL therefore gives -1, where an object built without
        /// that column keeps 0.
        /// </summary>
        public long RegCountMin { get; set; }
        public long RegCountMax { get; set; }
        public long FlatCountMin { get; set; }
        public long FlatCountMax { get; set; }
        /// <summary>
        /// Количество на человека.
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// Повышающий коэффициент
        /// </summary>
        public decimal IncreasingFactor { get; set; }
        /// <summary>
        /// Количество на человека при наличии приборов учета
        /// </summary>
        public decimal QuantityHigher { get; set; }
        /// <summary>
        /// Сервис (услуга).
        /// </summary>
        public Service Service { get; set; }
        /// <summary>
        /// Номер регистрации сделки
        /// </summary>
        public long TransactionRegisterId { get; set; }

        /// <summary>
        /// Возвращает полное количество на человека с учетом ед. измерения норматива.
        /// </summary>
        public string GetFullQuantity
        {
            // Joins Quantity, a space and the service unit, using the current culture for the
            // number. The constructor sets Service, but a null assigned later makes this throw.
            get { return string.Concat(Quantity, " ", Service.QuotaUnit); }
        }

        /// <summary>
        /// Возвращает полное количество на человека с учетом ед. измерения норматива.
        /// </summary>
        public string GetFullQuantityHigher
        {
            // Same format for QuantityHigher, with the same need for a non-null Service.
            get { return string.Concat(QuantityHigher, " ", Service.QuotaUnit); }
        }

        /// <summary>
        /// Возвращает строковое представление периода действия норматива.
        /// </summary>
        public string GetPeriod
        {
            get { return Base.GetPeriod(StartDate, EndDate); }
        }

        /// <summary>
        /// Empty for the -1 sentinel; otherwise the id followed by a short form of Version in
        /// parentheses.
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
        /// Индикатор, равный True, если норматив был создан после закрытия БД.
        /// </summary>
        public bool CreatedAfterDbClose { get; set; }

        /// <summary>
        ///  Создает норматив.
        /// </summary>
        public QuotaElectric()
            : base()
        {
            // Unlike Quota, no Utility instance is created and UnitId is not set, so Utility stays
            // null and UnitId 0 until the reader or a caller assigns them. Apart from the copy
            // constructor, nothing in this class reads Utility.
            Address = string.Empty;
            AddressLevel = -1;
            AddressObject = string.Empty;
            ServiceGroupId = -1;
            // The default period is the current calendar month, from day 1 to the last day found
            // by adding one month and subtracting one day.
            StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            EndDate = StartDate.AddMonths(1).AddDays(-1);
            TransactionRegisterId = -1;
            Quantity = 0;
            IncreasingFactor = 0;
            QuantityHigher = 0;
            FlatCountMin = 0;
            FlatCountMax = 0;
            RegCountMin = 0;
            RegCountMax = 0;
            Service = new Service();
        }

        /// <summary>
        /// Создает копию норматива.
        /// </summary>
        public QuotaElectric(QuotaElectric obj)
            : base(obj)
        {
            // Copies every member, including ServiceGroupId, Utility and UnitId, which the
            // equality members ignore; base(obj) copies the inherited part.
            this.Address = obj.Address;
            AddressLevel = obj.AddressLevel;
            AddressObject = obj.AddressObject;
            StartDate = obj.StartDate;
            EndDate = obj.EndDate;
            TransactionRegisterId = obj.TransactionRegisterId;
            Quantity = obj.Quantity;
            IncreasingFactor = obj.IncreasingFactor;
            QuantityHigher = obj.QuantityHigher;
            ServiceGroupId = obj.ServiceGroupId;
            FlatCountMin = obj.FlatCountMin;
            FlatCountMax = obj.FlatCountMax;
            RegCountMin = obj.RegCountMin;
            RegCountMax = obj.RegCountMax;
            Service = obj.Service;
            Utility = obj.Utility;
            UnitId = obj.UnitId;
            CreatedAfterDbClose = obj.CreatedAfterDbClose;
        }


        #region Finders
        /// <summary>
        /// Reads the current row only, so the caller positions the reader. The id comes from a
        /// column named id rather than quotaid. Unknown names are skipped, a repeated name lets the
        /// later column win, and absent columns keep constructor defaults.
        /// </summary>
        public static QuotaElectric GetObjFromDataReader(System.Data.IDataReader dr)
        {
            QuotaElectric obj = new QuotaElectric();

            for (int j = 0; j < dr.FieldCount; j++)
            {
                // id, servicegroupid, address_level, quantity, increasing_factor, quantity_higher
                // and created_after_db_close have no DBNull check and throw InvalidCastException
                // on NULL.
                switch (dr.GetName(j))
                {
                    case "id":
                        {
                            obj.Id = (long)dr[j];
                            break;
                        }
                    case "servicegroupid":
                        {
                            obj.ServiceGroupId = (long)dr[j];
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
                    case "transactionregisterid":
                        {
                            obj.TransactionRegisterId = dr[j] != DBNull.Value ? (long)dr[j] : -1;
                            break;
                        }
                    case "utilityid":
                        {
                            obj.Utility = new Utility(dr[j] != DBNull.Value ? (long)dr[j] : -1);
                            break;
                        }
                    case "periodstartdate":
                        {
                            obj.StartDate = dr[j] != DBNull.Value ? (DateTime)dr[j] : Constants.Base.DatePeriodStart;
                            break;
                        }
                    case "periodenddate":
                        {
                            obj.EndDate = dr[j] != DBNull.Value ? (DateTime)dr[j] : Constants.Base.DatePeriodMax;
                            break;
                        }
                    case "reg_count_min":
                        {
                            // Convert.ToInt64 accepts any numeric provider type, such as an int or
                            // a decimal column, where the direct long casts elsewhere need a boxed
                            // long.
                            obj.RegCountMin = dr[j] != DBNull.Value ? Convert.ToInt64(dr[j]) : -1;
                            break;
                        }
                    case "reg_count_max":
                        {
                            obj.RegCountMax = dr[j] != DBNull.Value ? Convert.ToInt64(dr[j]) : -1;
                            break;
                        }
                    case "flat_count_min":
                        {
                            obj.FlatCountMin = dr[j] != DBNull.Value ? Convert.ToInt64(dr[j]) : -1;
                            break;
                        }
                    case "flat_count_max":
                        {
                            obj.FlatCountMax = dr[j] != DBNull.Value ? Convert.ToInt64(dr[j]) : -1;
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
                    case "created_after_db_close":
                        {
                            obj.CreatedAfterDbClose = (bool)dr[j];
                            break;
                        }
                    case "version":
                        {
                            // A NULL version becomes Base.DatePeriodMax, the same fallback Quota
                            // uses.
                            obj.Version = dr[j] != DBNull.Value ? (DateTime)dr[j] : Base.DatePeriodMax;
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
            // Returns a new object built by the copy constructor.
            return new QuotaElectric(this);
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
            // False for null and for any object that is not a QuotaElectric, including a Quota.
            return obj is QuotaElectric && this == (QuotaElectric)obj;
        }

        public override int GetHashCode()
        {
            // Starts from Id, not the base hash, which adds Version that == does not compare.
            int result = Id.GetHashCode();
            // Mixes in only members that == also compares, so equal objects with equal Ids hash
            // alike. EndDate, the quantities and TransactionRegisterId are compared but not
            // hashed, which keeps equal objects consistent while letting some unequal ones
            // collide.
            result = (result * 397) ^ (AddressObject != null ? AddressObject.GetHashCode() : 0);
            result = (result * 397) ^ StartDate.GetHashCode();
            result = (result * 397) ^ RegCountMin.GetHashCode();
            result = (result * 397) ^ RegCountMax.GetHashCode();
            result = (result * 397) ^ FlatCountMin.GetHashCode();
            result = (result * 397) ^ FlatCountMax.GetHashCode();

            return result;
        }

        /// <summary>
        /// Производит сравнение двух одинаковых или разных нормативов. 
        /// </summary>
        /// <param name="obj1">Норматив.</param>
        /// <param name="obj2">Норматив.</param>
        /// <returns>Результат сравнения.</returns>
        public static bool operator ==(QuotaElectric obj1, QuotaElectric obj2)
        {
            // The casts route the call to BusinessObject's operator; without them this operator
            // would call itself.
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                if ((object)obj1 == null)
                {
                    return true;
                }
                // Utility, Service, ServiceGroupId, UnitId, Address, AddressLevel and
                // CreatedAfterDbClose are not compared, so two quotas for different service groups
                // that match in every other value are equal.
                return (obj1.AddressObject == obj2.AddressObject) &&
                       (obj1.EndDate == obj2.EndDate) &&
                       (obj1.Quantity == obj2.Quantity) &&
                       (obj1.IncreasingFactor == obj2.IncreasingFactor) &&
                       (obj1.QuantityHigher == obj2.QuantityHigher) &&
                       (obj1.StartDate == obj2.StartDate) &&
                       (obj1.TransactionRegisterId == obj2.TransactionRegisterId) &&
                       (obj1.FlatCountMin == obj2.FlatCountMin) &&
                       (obj1.FlatCountMax == obj2.FlatCountMax) &&
                       (obj1.RegCountMin == obj2.RegCountMin) &&
                       (obj1.RegCountMax == obj2.RegCountMax);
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
        public static bool operator !=(QuotaElectric obj1, QuotaElectric obj2)
        {
            // The negation of ==, so both operators stay consistent.
            return !(obj1 == obj2);
        }

        #endregion
    }
}
