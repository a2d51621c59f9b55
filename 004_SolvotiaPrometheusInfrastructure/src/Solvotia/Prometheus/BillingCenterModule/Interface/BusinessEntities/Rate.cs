/*
 * Holds a billing tariff: a service at an address over a date range, with a per-unit amount, a
 * separate amount for legal entities and a "Y"/"N" VAT flag, plus links to a recalculation
 * transaction register and a document period. Instances come from the default constructor (current
 * calendar month, empty links), from the copy constructor used by Clone, or from
 * GetObjFromDataReader, which fills fields by column name on top of the defaults. Read-only
 * properties turn the stored values into display strings. Equality first defers to the base
 * BusinessObject comparison and then compares the tariff's own fields; hashing mixes a subset of
 * them.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities
{
    /// <summary>
    /// Класс для хранения данных об тарифах.
    /// </summary>
    public sealed class Rate : VersionedBusinessObject
    {
        #region Constructors

        /// <summary>
        /// Passes -1 as the id to the base, the same value the reader and link fields use for an
        /// unset id.
        /// </summary>
        public Rate()
            : base(-1)
        {
            Service = new Service();
            AddressObjectId = string.Empty;
            PeriodStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The end date is the last day of the start month: for a 30-day month, day 1 plus one
            // month minus one day gives day 30.
            PeriodEndDate = PeriodStartDate.AddMonths(1).AddDays(-1);
            Quantity = 0;
            QuantityJuridical = 0;
            // New tariffs start out without VAT, so GetWithVatOrNotRus returns the "без НДС" text
            // until WithVAT is set.
            WithVAT = WithVat_N;
            TransactionRegister = new TransactionRegister();
            DocumentPeriod = new DocumentPeriod();
            Note = string.Empty;
            Service = new Service();
        }

        /// <summary>
        /// Copies field values from the source; Service, TransactionRegister and DocumentPeriod are
        /// assigned as they are, not built again from their ids.
        /// </summary>
        public Rate(Rate obj)
            : base(obj)
        {
            Service = obj.Service;
            AddressObjectId = obj.AddressObjectId;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            Quantity = obj.Quantity;
            QuantityJuridical = obj.QuantityJuridical;
            WithVAT = obj.WithVAT;
            TransactionRegister = obj.TransactionRegister;
            DocumentPeriod = obj.DocumentPeriod;
            Note = string.Empty;
            Service = obj.Service;
        }
        #endregion Constructors

        public static string WithVATRus = "с НДС";
        public static string WithOutVATRus = "без НДС";

        /// <summary>
        /// WithVAT is compared against these codes by ordinal string equality, so only the exact
        /// value "Y" counts as with VAT.
        /// </summary>
        public static string WithVat_Y = "Y";
        public static string WithVat_N = "N";

        public string GetWithVatOrNotRus()
        {
            // Any WithVAT value other than "Y", including "N" or null, yields the without-VAT
            // text.
            if (WithVAT == WithVat_Y)
            {
                return WithVATRus;
            }
            return WithOutVATRus;
        }

        /// <summary>
        /// Возврашает объект типа Rate считанный из dataRecord
        /// </summary>
        /// <param name="dr">Строка из таблицы данных.</param>
        public static Rate GetObjFromDataReader(IDataReader dr)
        {
            // Starts from the default-constructed object, so a column the query does not return
            // leaves that property at its constructor default.
            var obj = new Rate();
            // Columns are matched by their exact lowercase names and in any order; unknown columns
            // are ignored.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "rateid":
                        obj.Id = (long)dr[i];
                        break;
                    case "serviceid":
                        // A NULL service id becomes a Service with id -1 rather than a null
                        // reference, so later code such as GetFullQuantity can still read Service
                        // members.
                        obj.Service = new Service(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case "addressobjectid":
                        obj.AddressObjectId = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "address":
                        obj.Address = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "periodstartdate":
                        // NULL start and end dates both fall back to DatePeriodMin.
                        obj.PeriodStartDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Constants.Base.DatePeriodMin;
                        break;
                    case "periodenddate":
                        obj.PeriodEndDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Constants.Base.DatePeriodMin;
                        break;
                    case "quantity":
                        obj.Quantity = dr[i] != DBNull.Value ? (decimal) dr[i] : 0;
                        break;
                    case "quantity_juridical":
                        obj.QuantityJuridical = dr[i] != DBNull.Value ? (decimal)dr[i] : 0;
                        break;
                    case "transactionregisterid":
                        obj.TransactionRegister = new TransactionRegister(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case "withvat":
                        // Unlike most columns, withvat and note are cast directly and are expected
                        // to be non-NULL strings.
                        obj.WithVAT = (string)dr[i];
                        break;
                    case "document_period_id":
                        obj.DocumentPeriod = new DocumentPeriod(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case "version":
                        //Версия записи не обязательная, так как объект может быть вновь созданным.
                        obj.Version = dr[i] != DBNull.Value ? (DateTime)dr[i] : Constants.Base.DatePeriodMax;
                        break;
                    case "note":
                        obj.Note = (string)dr[i];
                        break;
                }
            }
            return obj;
        }

        #region Properties

        /// <summary>
        /// Сервис
        /// </summary>
        public Service Service { get; set; }

        /// <summary>
        /// Объект адреса.
        /// </summary>
        public string AddressObjectId { get; set; }

        /// <summary>
        /// Адрес.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Начало периода действия тарифа.
        /// </summary>
        public DateTime PeriodStartDate { get; set; }

        /// <summary>
        /// Окончание периода действия тарифа.
        /// </summary>
        public DateTime PeriodEndDate { get; set; }

        /// <summary>
        /// Тариф.
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Начислить юрлицу
        /// </summary>
        public decimal QuantityJuridical { get; set; }

        /// <summary>
        /// Если тариф с НДС, то тариф = Y, иначе тариф без НДС, тогда тариф = N.
        /// </summary>
        public string WithVAT { get; set; }

        /// <summary>
        /// Вернуть полное значение 'Тариф' + Единица измерения
        /// </summary>
        public string GetFullQuantity
        {
            get
            {
                // Concatenates the decimal with the service's rate unit, using the current
                // culture's number format; for example 12.5 with unit "m3" gives "12.5 m3" under
                // an invariant-style culture.
                return Quantity + " " + Service.RateUnit;
            }
        }

        /// <summary>
        /// Вернуть полное значение 'Начислить юрлицу' + Единица измерения
        /// </summary>
        public string GetFullQuantityJuridical
        {
            get
            {
                return QuantityJuridical + " " + Service.RateUnit;
            }
        }

        /// <summary>
        /// Пометка.
        /// </summary>
        public string Note { get; set; }

        #region PropertiesBillingMethodParameters

        /// <summary>
        /// Является ли тариф перерасчётным (если номер регистра транзакции перерасчёта не нулевой, то тариф создан в результате перерасчёта).
        /// </summary>
        public bool IsRecalculation
        {
            get
            {
                // True whenever the linked transaction register is not new according to its IsNew,
                // regardless of the register's id value.
                return !TransactionRegister.IsNew;
            }
        }

        /// <summary>
        /// Вернуть идентификатор регистра транзакций, перерасчёт которого послужил причиной для создания этого тарифа в формате 'Идентификатор (дата версии)'.
        /// </summary>
        public string GetTransactionRegisterIdToString
        {
            get
            {
                // Выражение для проверки объекта на пустоту.
                if (!TransactionRegister.IsNew)
                {
                    // Produces "Id (short version date)" using the rate's own Version, not a date
                    // taken from the register.
                    return string.Format("{0} ({1})", TransactionRegister.Id,
                    Constants.Base.GetShortDateByDispayLimit(Version));
                }
                return "";
            }
        }

        /// <summary>
        /// Регистр транзакции перерасчета, который вызвал создание этого тарифа.
        /// </summary>
        public TransactionRegister TransactionRegister { get; set; }

        /// <summary>
        /// Использование НДС тарифа
        /// </summary>
        public bool IsWithVat
        {
            get
            {
                // Same "Y" check as GetWithVatOrNotRus, exposed as a boolean.
                return WithVAT == WithVat_Y;
            }
        }

        /// <summary>
        /// Вернуть период тарифа в формате 'Дата начала' - 'Дата окончания'
        /// </summary>
        public string GetPeriod
        {
            get
            {
                // Both dates use the current culture's short date format, joined by " - ".
                return string.Format("{0} - {1}", PeriodStartDate.ToShortDateString(), PeriodEndDate.ToShortDateString());
            }
        }

        /// <summary>
        /// Расчетный период для которого был введен тариф
        /// </summary>
        public DocumentPeriod DocumentPeriod { get; set; }

        #endregion PropertiesBillingMethodParameters

        #endregion Properties

        #region Interface IClonable

        /// <summary>
        /// Goes through the copy constructor, so the clone gets the same Service,
        /// TransactionRegister and DocumentPeriod values as the original.
        /// </summary>
        public override object Clone()
        { return new Rate(this); }


        #endregion Interface IClonable

        #region Override Pattern

        public override bool Equals(object obj)
        { return obj is Rate && this == (Rate)obj; }

        /// <summary>
        /// Starts from the base hash and folds in each field by multiplying by 397 and XOR-ing, so
        /// the order of the steps affects the result.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            // Uses the Service's own hash, while equality uses the Service == operator; the two
            // must stay consistent for hashed collections.
            hashCode = (hashCode * 397) ^ Service.GetHashCode();
            hashCode = (hashCode * 397) ^ AddressObjectId.GetHashCode();
            hashCode = (hashCode * 397) ^ PeriodStartDate.GetHashCode();
            hashCode = (hashCode * 397) ^ PeriodEndDate.GetHashCode();
            hashCode = (hashCode * 397) ^ Quantity.GetHashCode();
            hashCode = (hashCode * 397) ^ WithVAT.GetHashCode();
            return hashCode;
        }
        #endregion Override Pattern

        #region Operators Pattern

        /// <summary>
        /// Null handling rests on the base comparison: if it reports equal and obj1 is null, the
        /// result is true without touching obj2's fields.
        /// </summary>
        public static bool operator ==(Rate obj1, Rate obj2)
        {
            // The cast to BusinessObject makes this call the base class operator instead of
            // recursing into this one; field comparisons run only after it returns true.
            return obj1 == (BusinessObject)obj2
                ? (object)obj1 != null
                    ? obj1.Service == obj2.Service
                      && obj1.AddressObjectId == obj2.AddressObjectId
                      && obj1.PeriodStartDate == obj2.PeriodStartDate
                      && obj1.PeriodEndDate == obj2.PeriodEndDate
                      && obj1.Quantity == obj2.Quantity
                      && obj1.WithVAT == obj2.WithVAT
                      && obj1.TransactionRegister == obj2.TransactionRegister
                      && obj1.DocumentPeriod == obj2.DocumentPeriod
                    : true
                : false;
        }

        /// <summary>
        /// Defined as the negation of ==, so it follows the same base-then-fields rules.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(Rate obj1, Rate obj2)
        { return !(obj1 == obj2); }

        #endregion Operators Pattern

    }

}
