/*
 * Defines the transaction entity and builds it from one database row. The constructor gives the
 * transaction type, service and scope placeholder objects carrying Constants.Base.InvalidId,
 * creates empty account and register objects, and sets the main dates to
 * Constants.Base.DatePeriodMin. A row that lacks a column therefore leaves that default in place.
 * GetObjFromDataReader walks the columns of the reader's current row by name, and accepts both the
 * compact and the underscored spelling of most names. It hands the account and register columns to
 * those types' own readers.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    /// <summary> Базовый класс для объектов, играющих роль транзакции. </summary>
    public class Transaction : VersionedBusinessObject
    {
        //! Тип транзакции
        public TransactionType TransactionType { get; set; }
        //! Объект учета
        public Scope Scope { get; set; }
        //! Объект бюджетного учета
        public AccountFullNumber AccountFullNumber { get; set; }
        //! Услуга
        public Service Service { get; set; }
        //! Регистр транзакций
        public TransactionRegister TransactionRegister { get; set; }
        //! измерение "Группа транзакций"
        public long TransactionGroupID { get; set; }
        //! Дата начисления (документа первичного)
        public DateTime TransactionDate { get; set; }
        //! Дата начала периода использования услуги
        public DateTime PeriodStartDate { get; set; }
        //! Дата окончания периода использования услуги
        public DateTime PeriodEndDate { get; set; }
        //! Примечание к регистру транзакций
        public string TransactionRegisterNote { get; set; }
        //! Месяц, за который оказана услуга
        public DateTime TargetMonth { get; set; }
        //! Сумма начисления
        public decimal Amount { get; set; }
        //! Дебет
        public decimal Debit { get; set; }
        //! Кредит
        public decimal Credit { get; set; }
        /// <summary> Конструктор транзакции </summary>
        public Transaction()
        {
            // The nested objects are created up front, so a row without the matching columns still
            // yields non-null members. PeriodStartDate, PeriodEndDate and TransactionRegisterNote
            // are not set here, so they keep DateTime.MinValue and null until a row supplies them.
            AccountFullNumber = new AccountFullNumber();
            TransactionType = new TransactionType(Constants.Base.InvalidId);
            Service = new Service(Constants.Base.InvalidId);
            Scope = new Scope(Constants.Base.InvalidId);
            TransactionRegister = new TransactionRegister();
            // If the group column is absent, the value stays 0. If the column is present but NULL,
            // the reader below sets Constants.Base.InvalidId.
            TransactionGroupID = 0;
            TransactionDate = Constants.Base.DatePeriodMin;
            TargetMonth = Constants.Base.DatePeriodMin;
            Amount = 0;
            Debit = 0;
            Credit = 0;
        }
        /// <summary> Извлечение свойств Base класса из DataReader БД</summary>
        /// <param name="dr">DataReader из БД</param>
        public static new Transaction GetObjFromDataReader(IDataReader dr)
        {
            // Reads only the reader's current row, so the caller must already have advanced it
            // with Read. It is marked new because it hides a static method of the same name
            // inherited from the base types.
            var transaction = new Transaction();

            // Column names are matched exactly and case-sensitively. Any column not listed below
            // is ignored, and if both spellings of a name are present, the later column wins.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "transactionid":
                    case "transaction_id":
                      // Unboxing needs the column to hold a non-NULL 64-bit integer; an int column
                      // or NULL throws InvalidCastException. The same holds for the date, amount
                      // and version cases, which have no NULL check.
                      transaction.Id = (long) dr[i];
                      break;
                    case "accountid":
                    case "account_id":
                      // The account reader receives the whole reader and picks its own columns
                      // from the same row, so the index i is not used here.
                      transaction.AccountFullNumber=AccountFullNumber.GetObjFromDataReader(dr);
                      break;
                    case "date":
                    case "transaction_date":
                      transaction.TransactionDate = (DateTime) dr[i];
                      break;
                    case "amount":
                      transaction.Amount = (decimal) dr[i];
                      break;
                    case "serviceid":
                    case "service_id":
                      // A NULL service id still produces a Service object, carrying
                      // Constants.Base.InvalidId, rather than null. Scope and transaction type
                      // follow the same rule.
                      transaction.Service = new Service(dr[i]!=DBNull.Value?(long) dr[i]:Constants.Base.InvalidId);
                      break;
                    case "scopeid":
                    case "scope_id":
                      transaction.Scope = new Scope(dr[i]!=DBNull.Value?(long)dr[i]:Constants.Base.InvalidId);
                      break;
                    case "transactiontypeid":
                    case "transaction_type_id":
                      transaction.TransactionType = new TransactionType(dr[i]!=DBNull.Value?(long) dr[i]:Constants.Base.InvalidId);
                      break;
                    case "transactionregisterid":
                    case "transaction_register_id":
                        // Like the account case, the register reader takes the whole row and reads
                        // its own columns from it.
                        transaction.TransactionRegister = TransactionRegister.GetObjFromDataReader(dr);
                      break;
                    case "transactiongroupid":
                    case "transaction_group_id":
                      transaction.TransactionGroupID = (dr[i]!=DBNull.Value) ?(long) dr[i]:Constants.Base.InvalidId;
                      break;
                    case "target_month":
                      // A NULL target month or period date falls back to
                      // Constants.Base.DatePeriodMin, the same default the constructor gives
                      // TransactionDate and TargetMonth.
                      transaction.TargetMonth = (dr[i]!=DBNull.Value)?(DateTime) dr[i]:Constants.Base.DatePeriodMin;
                      break;
                    case "period_start_date" :
                    case "periodstartdate":
                      transaction.PeriodStartDate=((dr[i]!=DBNull.Value)?(DateTime)dr[i]:Constants.Base.DatePeriodMin);
                      break;
                    case "period_end_date" :
                    case "periodenddate":
                      transaction.PeriodEndDate=dr[i]!=DBNull.Value?(DateTime) dr[i]:Constants.Base.DatePeriodMin;
                      break;
                    case "debit":
                      // A NULL debit or credit becomes 0. For example, a row with debit 150.00 and
                      // credit NULL yields Debit 150.00 and Credit 0.
                      transaction.Debit=(dr[i]!=DBNull.Value)?(decimal) dr[i]:new decimal(0);
                      break;
                    case "credit":
                      transaction.Credit=dr[i]!=DBNull.Value?(decimal)dr[i] : new decimal(0);
                      break;
                    case "version":
                      transaction.Version = (DateTime) dr[i];
                      break;
                    case "transaction_register_note":
                        // A NULL note becomes an empty string, while a row without this column
                        // leaves the note null.
                        transaction.TransactionRegisterNote = dr[i] != DBNull.Value ? (string) dr[i] : string.Empty;
                      break;
                      
                }
            }
            return transaction;
        }
    }

    

}
