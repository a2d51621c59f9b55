/*
 * Describes one row of an account-analysis report on receivables at the start of a period: an
 * account, a document period and a start and end date. It follows the same pattern as the other
 * entities here. GetObjFromDataReader builds an object from whichever named columns the current
 * reader row has. The copy constructor backs Clone. Equals, GetHashCode and != all route through
 * the == operator, which first asks the BusinessObject operator and then compares only Id,
 * DocumentPeriod.Id and PeriodStartDate.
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
    ///     Бизнес-сущность "Отчет по анализу счетов, входящих в состав дебиторской задолженности на начало периода"
    /// </summary>
    public class AccountDebtorInventory : VersionedBusinessObject
    {
        #region Constructors

        /// <summary>
        /// Chains to the id constructor with -1, the id this code gives to an object that has not
        /// been read from a row.
        /// </summary>
        public AccountDebtorInventory()
            : this(-1)
        { }

        public AccountDebtorInventory(long id)
            : base(Base.DatePeriodMin, id)
        {
            AccountFullNumber = new AccountFullNumber();
            DocumentPeriod = new DocumentPeriod();

            // Both dates start at the first day of the current month: on the 17th of a month, each
            // becomes the 1st of that same month. The reader overwrites them when the row has
            // periodstartdate or periodenddate columns.
            PeriodStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            PeriodEndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        }

        public AccountDebtorInventory(AccountDebtorInventory obj)
            : base(obj)
        {
            // Id is assigned here explicitly after the base copy, so the clone carries the
            // source's Id.
            Id = obj.Id;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            DocumentPeriod = obj.DocumentPeriod;

            AccountFullNumber = obj.AccountFullNumber;

        }

        /// <summary>
        /// Matches columns by name, so column order does not matter, and unknown columns are
        /// ignored. A column that is absent leaves the constructor default in place. The casts
        /// unbox exactly, so a DBNull or a differently typed value in a matched column throws
        /// InvalidCastException.
        /// </summary>
        public static AccountDebtorInventory GetObjFromDataReader(IDataReader dr)
        {

            var document = new AccountDebtorInventory();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "account_debtor_inventory_id":
                        document.Id = (long)dr[i];
                        break;
                    // The accountid column is handed the whole reader, not its own value, so
                    // AccountFullNumber.GetObjFromDataReader reads whatever account columns it
                    // needs from the same row.
                    case "accountid":
                        document.AccountFullNumber = AccountFullNumber.GetObjFromDataReader(dr);
                        break;
                    case "periodstartdate":
                        document.PeriodStartDate = (DateTime)dr[i];
                        break;
                    case "periodenddate":
                        document.PeriodEndDate = (DateTime)dr[i];
                        break;
                    // Only the period's id is taken from the row. The rest of DocumentPeriod stays
                    // as its id constructor leaves it.
                    case "document_period_id":
                        document.DocumentPeriod = new DocumentPeriod((long)dr[i]);
                        break;
                    case "version":
                        document.Version = (DateTime)dr[i];
                        break;
                }
            }

            return document;
        }
        #endregion

        #region Properties

        public DocumentPeriod DocumentPeriod { get; set; }

        public DateTime PeriodStartDate { get; set; }

        public DateTime PeriodEndDate { get; set; }

        public AccountFullNumber AccountFullNumber { get; set; }

        #endregion

        #region Methods

        #region Clone

        public override object Clone()
        {
            return new AccountDebtorInventory(this);
        }

        #endregion

        #region Overrides of Object bool Equals(object obj)

        /// <summary>
        ///     Определяет, равен ли заданный объект <see cref="System.Object"/> текущему объекту.
        /// </summary>
        /// <returns>
        ///     Значение true, если заданный объект равен текущему объекту; в противном случае — значение false.
        /// </returns>
        /// <param name="obj">Объект, который необходимо сравнить с текущим объектом. </param><filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            // Returns false for null or any other type; otherwise the result is exactly that of
            // the == operator below.
            return (obj is AccountDebtorInventory && this == (AccountDebtorInventory)obj);
        }

        /// <summary>
        /// Играет роль хэш-функции для определённого типа.
        /// </summary>
        /// <returns>
        /// Хэш-код для текущей структуры <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            unchecked
            {
                // Multiply-by-397 and XOR fold each field into the running value. The unchecked
                // block lets the multiplication wrap on overflow instead of throwing.
                int result = base.GetHashCode();
                result = (result * 397) ^ Id.GetHashCode();
                result = (result * 397) ^ PeriodStartDate.GetHashCode();
                result = (result * 397) ^ DocumentPeriod.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Возвращает строку, представляющую текущий объект.
        /// </summary>
        /// <returns>
        /// Строка, представляющая текущий объект.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // Displays the account's full number and the period text separated by one space.
            return AccountFullNumber.FullNumber + " " + DocumentPeriod.ToString();
        }

       
        #endregion

        #region Operators

        //  -- сравнение ==
        public static bool operator ==(AccountDebtorInventory obj1, AccountDebtorInventory obj2)
        {
            // The casts make this call the BusinessObject operator rather than this one, which
            // would recurse without end.
            if ((BusinessObject)obj1 == (BusinessObject)obj2) //-  вызов операции сравнения объекта предка
            {
                // ReferenceEquals is used because == here would call this operator again. If the
                // base check passed with obj1 null, true is returned before any member is
                // dereferenced.
                if (ReferenceEquals(obj1, null)) return true;

                // PeriodEndDate and AccountFullNumber are not compared, so rows that differ only
                // in those still count as equal.
                return obj1.Id == obj2.Id && obj1.DocumentPeriod.Id == obj2.DocumentPeriod.Id && obj1.PeriodStartDate == obj2.PeriodStartDate;
            }

            return false;
        }

        //  -- сравнение !=
        [DebuggerStepThrough]
        public static bool operator !=(AccountDebtorInventory obj1, AccountDebtorInventory obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion

        #endregion
    }
}
