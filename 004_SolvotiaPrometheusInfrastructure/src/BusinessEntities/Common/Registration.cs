using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Регистрация.
    /// </summary>
    public sealed class Registration : VersionedBusinessObject
    {
        #region Constructors

        public Registration()
            : this(-1)
        { }

        public Registration(long id)
            : base(id)
        {
            Note = string.Empty;
            TransactionRegisterId = Constants.Base.MissingId;
            RegistrationType = new RegistrationType();
            PhysicalPerson = new PhysicalPerson(Constants.Base.MissingId);
            AccountId = Constants.Base.MissingId;
            DocumentPeriod = new DocumentPeriod();
            DocumentPeriod4Close = new DocumentPeriod();
            // A new registration starts on day 1 of the current month and stays open-ended up to
            // DatePeriodMax.
            PeriodStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            PeriodEndDate = Constants.Base.DatePeriodMax;
        }

        public Registration(Registration obj)
            : base(obj)
        {
            AccountId = obj.AccountId;
            PhysicalPerson = obj.PhysicalPerson;
            RegistrationType = obj.RegistrationType;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            TransactionRegisterId = obj.TransactionRegisterId;
            Note = obj.Note;
            DocumentPeriod = obj.DocumentPeriod;
            DocumentPeriod4Close = obj.DocumentPeriod4Close;
        }

        #endregion Constructors

        /// <summary>
        /// Вернуть объект типа Registration фомирующийся на основе данных полученных в экземпляре таблице.
        /// </summary>
        /// <param name="dr">Строка из таблицы данных.</param>
        public static Registration GetObjFromDataReader(IDataReader dr)
        {
            // Columns absent from the row keep the defaults set in Registration(long).
            var obj = new Registration();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "registrationid":
                        obj.Id = (long)dr[i];
                        break;
                    case "accountid":
                        // The accountid, periodstartdate, periodenddate, note and version columns
                        // have no DBNull fallback. A NULL in any of them makes the cast throw
                        // InvalidCastException.
                        obj.AccountId = (long)dr[i];
                        break;
                    case "physicalpersonid":
                        // The whole reader is passed, so the person is built from the other
                        // columns of the same row. This runs only when the row carries a
                        // physicalpersonid column.
                        obj.PhysicalPerson = PhysicalPerson.GetObjFromDataReader(dr);
                        break;
                    case "registrationtypeid":
                        // The type is likewise read from the current row's columns, not from this
                        // single value.
                        obj.RegistrationType = RegistrationType.GetObjFromDataReader(dr);
                        break;
                    case "periodstartdate":
                        obj.PeriodStartDate = (DateTime)dr[i];
                        break;
                    case "periodenddate":
                        obj.PeriodEndDate = (DateTime)dr[i];
                        break;
                    case "transactionregisterid":
                        // NULL becomes MissingId, which IsRecalculation treats as not created by
                        // recalculation.
                        obj.TransactionRegisterId = DBNull.Value != dr[i] ? (long)dr[i] : Constants.Base.MissingId;
                        break;
                    case "note":
                        obj.Note = (string)dr[i];
                        break;
                    case "document_period_id":
                        obj.DocumentPeriod = new DocumentPeriod(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case "document_period_id_4close":
                        obj.DocumentPeriod4Close = new DocumentPeriod(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case "version":
                        obj.Version = (DateTime)dr[i];
                        break;
                }
            }
            return obj;
        }

        #region Properties

        /// <summary>
        /// Лицевой счет.
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// Физическое лицо.
        /// </summary>
        public PhysicalPerson PhysicalPerson { get; set; }

        /// <summary>
        /// Тип регистрации.
        /// </summary>
        public RegistrationType RegistrationType { get; set; }

        /// <summary>
        /// Дата изменения состава проживающих по лицевому счету начинает действовать с первого расчётного периода указанного в документе
        /// если дата не указанна, то с первого календарного числа месяца указанного в документе.
        /// </summary>
        public DateTime PeriodStartDate { get; set; }

        /// <summary>
        /// Дата окончания действия записи.
        /// </summary>
        public DateTime PeriodEndDate { get; set; }

        /// <summary>
        /// Номер транзации перерасчёта, по которой была добавлена регистрация
        /// </summary>
        public long TransactionRegisterId { get; set; }

        /// <summary>
        /// Пометка.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Является ли регистрация перерасчётной (если номер регистра транзакции перерасчёта не нулевой, то есть не равен MissingId, то регистрация создана в результате перерасчёта).
        /// </summary>
        public bool IsRecalculation
        {
            get
            {
                return !(TransactionRegisterId == Constants.Base.MissingId);
            }
        }

        /// <summary>
        /// Документ, отчётный период в котором является базой для расчётов
        /// </summary>
        public DocumentPeriod DocumentPeriod { get; set; }

        /// <summary>
        /// Документ, в отчётном периоде которого закрыт расчёт
        /// </summary>
        public DocumentPeriod DocumentPeriod4Close { get; set; }

        /// <summary>
        /// Вернуть идентификатор регистра транзакций перерасчёта, по которой была добавлена регистрация в формате 'Идентификатор (дата версии)'.
        /// </summary>
        public string GetTransactionRegisterIdToString
        {
            get
            {
                // Only ids of 1 or greater are shown. Any other value, MissingId included, yields
                // an empty string. The date shown is this registration's own Version.
                if (TransactionRegisterId >= 1)
                {
                    return string.Format("{0} ({1})", TransactionRegisterId, Constants.Base.GetShortDateByDispayLimit(Version));
                }
                return "";
            }
        }

        #endregion Properties

        /// <summary>
        /// Сравнение регистраций.
        /// Если регистрация создавалась в результате перерасчёта сравнение выполняется по идентификатору регистра транзакции перерасчета по которому создавалась регистрация,
        /// если регистрация создавалась не в результате перерасчёта сравнение выполняется по дате начала действия регистрации.
        /// </summary>
        /// <param name="obj">Объект с которым сравнивают.</param>
        /// <returns> Положительное число если текущее объект больше переданного. 
        /// Отрицательное число если текущее объект меньше переданного. 
        /// 0 если текущее объект равнеы переданному.</returns>
        public override int CompareTo(object obj)
        {
            if (obj is Registration)
            {
                var registration = obj as Registration;
                // Если оба объекта регистрации были созданы в результате перерасчёта.
                if (registration.IsRecalculation && this.IsRecalculation)
                { return TransactionRegisterId.CompareTo(registration.TransactionRegisterId); }
                return PeriodStartDate.CompareTo(registration.PeriodStartDate);
            }
            // Also reached for null, since null is never a Registration.
            throw new ArgumentException("Object is not a Registration.");
        }

        #region Interface IClonable

        public override object Clone()
        { return new Registration(this); }


        #endregion Interface IClonable

        #region Override Pattern

        public override bool Equals(object obj)
        { return obj is Registration && this == (Registration)obj; }

        public override int GetHashCode()
        {
            // Mixes only fields that operator == also compares, so equal registrations hash alike.
            // PhysicalPerson and RegistrationType must be non-null because their Id is read.
            int hashCode = base.GetHashCode();
            hashCode = (hashCode * 397) ^ AccountId.GetHashCode();
            hashCode = (hashCode * 397) ^ PhysicalPerson.Id.GetHashCode();
            hashCode = (hashCode * 397) ^ RegistrationType.Id.GetHashCode();
            hashCode = (hashCode * 397) ^ PeriodStartDate.GetHashCode();
            hashCode = (hashCode * 397) ^ (Note != null ? Note.GetHashCode() : 0);
            return hashCode;
        }

        #endregion Override Pattern

        #region Operators Pattern

        public static bool operator ==(Registration obj1, Registration obj2)
        {
            // Casting to VersionedBusinessObject selects the base operator for the shared fields
            // instead of recursing here. Related objects are compared by Id only, so two instances
            // with the same ids count as equal whatever else they hold. If the base check passes
            // and obj1 is null, the result is true.
            return obj1 == (VersionedBusinessObject)obj2
                ? (object)obj1 != null
                    ? obj1.AccountId == obj2.AccountId
                      && obj1.PhysicalPerson.Id == obj2.PhysicalPerson.Id
                      && obj1.RegistrationType.Id == obj2.RegistrationType.Id
                      && obj1.PeriodStartDate == obj2.PeriodStartDate
                      && obj1.PeriodEndDate == obj2.PeriodEndDate
                      && obj1.TransactionRegisterId == obj2.TransactionRegisterId
                      && obj1.Note == obj2.Note
                      && obj1.DocumentPeriod.Id == obj2.DocumentPeriod.Id
                      && obj1.DocumentPeriod4Close.Id == obj2.DocumentPeriod4Close.Id
                    : true
                : false;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(Registration obj1, Registration obj2)
        { return !(obj1 == obj2); }

        #endregion Operators Pattern
    }

}
