/*
 * Holds one imported row of payment data: source file name and row index, a target month, four
 * further dates, an amount, a transaction register id and an account number object.
 * GetObjFromDataReader builds it by column name from the current data reader row and hands the
 * account columns to AccountFullNumber's own reader method. Identity is split: the == operator
 * looks only at Id, while Equals and GetHashCode use AttachmentDate, TransactionRegisterID and the
 * account number. Clone always throws.
 */
using System;
using System.Data;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange
{
    public class Autopay : BusinessObject
    {
        /// <summary>
        /// Caption strings stored per type, not per instance. They are public and not readonly, so
        /// assigning one changes it for every caller.
        /// </summary>
        public static string Col0 = "Наименование организации";
        public static string Col1 = "Дата подключения";

        public static string Col2ImportedAccount = "лицевой счет";

        public static string Col3 = "ИНН";
        public static string Col4 = "расчетный счет";
        public static string Col5 = "дата ближайшего списание денежных средств";
        public static string Col6 = "город";
        public static string Col7IsPayed = "факт списание";
        public static string Col8 = "отключение";
        public static string Col9IsActive = "активный автоплатеж";
        public static string Col10 = "дата отключения";


        /// <summary>
        /// The four dates other than TargetMonth start at Constants.Base.DatePeriodMax, and
        /// TargetMonth starts at DatePeriodMin. A reader row without those columns keeps these
        /// values. TransactionRegisterID -1 matches what the reader stores for a null column.
        /// </summary>
        public Autopay()
        {
            RowIndex = 0;
            Lchet = string.Empty;

            FileName = string.Empty;

            TargetMonth = Constants.Base.DatePeriodMin;
            AttachmentDate = Constants.Base.DatePeriodMax;
            NextPaymentDate = Constants.Base.DatePeriodMax;
            ClosedDate = Constants.Base.DatePeriodMax;
            PaymentDate = Constants.Base.DatePeriodMax;
            Amount = 0;

            TransactionRegisterID = -1;
            AccountFullNumber = new AccountFullNumber();
        }

        /// <summary>
        /// Loops over every column of the current row. Names must match the case labels exactly,
        /// including the capitals in attachment_Date, payment_Date and transactionRegisterID, or
        /// the column is ignored.
        /// </summary>
        public static Autopay GetObjFromDataReader(IDataReader dr)
        {
            var dataObj = new Autopay();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case ("autopay_id"):
                        // Id, rowindex, amount and the two string columns are cast directly, so
                        // they must be non-null and of exactly those types.
                        dataObj.Id = (long) dr[i];
                        break;
                    case ("rowindex"):
                        dataObj.RowIndex = (long) dr[i];
                        break;
                    case ("lchet"):
                        dataObj.Lchet = (string) dr[i];
                        break;
                    case ("filename"):
                        dataObj.FileName = (string) dr[i];
                        break;
                    case ("target_month"):
                        // The dates go through Convert.ToDateTime rather than a cast, so a column
                        // holding a convertible value such as a date string is accepted as well as
                        // a DateTime.
                        dataObj.TargetMonth = Convert.ToDateTime(dr[i]);
                        break;
                    case ("attachment_Date"):
                        dataObj.AttachmentDate = Convert.ToDateTime(dr[i]);
                        break;
                    case ("next_payment_date"):
                        dataObj.NextPaymentDate = Convert.ToDateTime(dr[i]);
                        break;
                    case ("closed_date"):
                        dataObj.ClosedDate = Convert.ToDateTime(dr[i]);
                        break;
                    case ("payment_Date"):
                        dataObj.PaymentDate = Convert.ToDateTime(dr[i]);
                        break;
                    case ("amount"):
                        dataObj.Amount = (decimal) dr[i];
                        break;
                    case ("transactionRegisterID"):
                        dataObj.TransactionRegisterID = dr[i] != DBNull.Value
                            ? (long) dr[i]
                            : -1;
                        break;
                    case ("accountid"):
                        // Passes the whole reader, still on the same row, to
                        // AccountFullNumber.GetObjFromDataReader instead of reading column i. The
                        // result replaces the empty AccountFullNumber set by the constructor.
                        dataObj.AccountFullNumber = AccountFullNumber.GetObjFromDataReader(dr);
                        break;
                    default:
                        break;
                }
            }
            return dataObj;
        }

        public string Lchet { get; set; }

        public string FileName { get; set; } //Имя файла- кто был импортирован

        public long RowIndex { get; set; }

        public DateTime TargetMonth { get; set; } //Целевой месяц

        public DateTime AttachmentDate { get; set; } //Дата подключения (дата заключения договора)

        public DateTime NextPaymentDate { get; set; } //Дата следующего списания

        public DateTime ClosedDate { get; set; } //В случае отключения - дата отключения

        public DateTime PaymentDate { get; set; } //В случае списания - дата списания

        public decimal Amount { get; set; } //Сумма

        public long TransactionRegisterID { get; set; }

        public AccountFullNumber AccountFullNumber { get; set; }

        #region overrides

        /// <summary>
        /// Requires the exact same runtime type, so a subclass instance never equals a plain
        /// Autopay, and then defers to the protected Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((Autopay) obj);
        }

        /// <summary>
        /// Compares only Id, unlike Equals, so == and Equals can answer differently for the same
        /// pair. Two null references count as equal, and one null counts as unequal.
        /// </summary>
        public static bool operator ==(Autopay obj1, Autopay obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
                return false;

            return obj1.Id == obj2.Id;
        }

        [DebuggerStepThrough]
        public static bool operator !=(Autopay obj1, Autopay obj2)
        {
            return !(obj1 == obj2);
        }

        public override object Clone()
        {
            throw new NotSupportedException();
        }

        protected bool Equals(Autopay other)
        {
            // Account numbers are compared with the static object.Equals, which returns true for
            // two nulls, false for one null, and otherwise calls AccountFullNumber's own Equals.
            return AttachmentDate.Equals(other.AttachmentDate) && TransactionRegisterID == other.TransactionRegisterID &&
                   Equals(AccountFullNumber, other.AccountFullNumber);
        }

        public override int GetHashCode()
        {
            // Uses AttachmentDate and TransactionRegisterID, a subset of what Equals compares, so
            // objects that are equal under Equals still share a hash code. The account number is
            // left out of the hash.
            int hashCode = AttachmentDate.GetHashCode();
            hashCode = (hashCode*397) ^ TransactionRegisterID.GetHashCode();
            return hashCode;
        }

        #endregion
    }
}
