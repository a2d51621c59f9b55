/*
 * Carries one account's charge for a month as prepared for GIS ZhKH (ГИС ЖКХ).
 * GetObjFromDataReader builds an instance from the current row of a data reader by matching column
 * names, while PaymentType, PaymentRequisite and SquareCommon are computed and never read from
 * data. Once ImportResult has been set, GetResult2DataBase yields a semicolon-joined line of the
 * payment number, month and that result. PageNumber is a static value shared by all instances.
 */
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.GisGkh
{
    public class GisAccountCharge
    {
        public long AccountId { get; set; }

        public long ServiceGroupId { get; set; }

        public string AccountFullNumberFormatted { get; set; }

        /// <summary>
        /// Номер лицевого счета для ГИС ЖКХ
        /// </summary>
        public string GkhAccountNumber { get; set; }

        /// <summary>
        /// Номер лицевого счета с кодом услуги для ГИС ЖКХ: Сочетание GkhAccountNumber и GkhServiceType
        /// </summary>
        public string GkhAccountNumberWithServiceId { get; set; }

        /// <summary>
        /// Тип начислений для ГИС ЖКХ = Текущий
        /// </summary>
        public string PaymentType
        {
            // Fixed value: every instance reports the same charge type whatever its data.
            get { return "Текущий"; }
        }

        /// <summary>
        /// Номер квитанции для ГИС ЖКХ
        /// </summary>
        public string PaymentNumber { get; set; }

        public string PaymentMonth { get; set; }

        /// <summary>
        /// Реквизиты = префикс_servicegroupid_accountid
        /// </summary>
        public string PaymentRequisite
        {
            // Built from the two ids on each read, so it follows later changes to them; for
            // ServiceGroupId 5 and AccountId 123 it returns "company_5_123".
            get { return "company_" + ServiceGroupId + "_" + AccountId; }
        }

        /// <summary>
        /// БИК Банка
        /// </summary>
        public string BIC { get; set; }

        public string BankAccount {get;set;}

        /// <summary>
        /// Начислено за месяц
        /// </summary>
        public string AmountCharge { get; set; }

        public string OpeningBalance { get; set; }

        public string ClosingBalance { get; set; }

        public string SquareCommon
        {
            // Returns the same one-character string for every instance; nothing assigns it.
            get { return "@"; }
        }

        public string ImportResult { get; set; }

        public string GetResult2DataBase
        {
            get
            {
                // Null parts format as empty text, so with PaymentNumber "A1", PaymentMonth "M"
                // and no ImportResult the line is "A1;M;".
                return string.Format("{0};{1};{2}", PaymentNumber, PaymentMonth, ImportResult);
            }
        }

        public GisAccountCharge()
        {
        }

        /// <summary>
        /// Sets only the three identifying values; every other property keeps its default until
        /// assigned.
        /// </summary>
        public GisAccountCharge(string gkhAccountNumberWithServiceId, string paymentNumber, string paymentMonth)
        {
            GkhAccountNumberWithServiceId = gkhAccountNumberWithServiceId;
            PaymentNumber = paymentNumber;
            PaymentMonth = paymentMonth;
        }

        public static GisAccountCharge GetObjFromDataReader(IDataReader dr)
        {
            GisAccountCharge ret = new GisAccountCharge();
            // Walks every column of the current row, so the caller must already have positioned
            // the reader; columns with unknown names are ignored and absent ones leave the
            // property at its default.
            for (int j = 0; j < dr.FieldCount; j++)
            {
                switch (dr.GetName(j))
                {
                    // Direct casts: a DBNull or a value of another type (for example an int column
                    // unboxed as long) throws InvalidCastException instead of being skipped.
                    case "accountid": ret.AccountId = (long)dr[j]; break;
                    case "servicegroupid": ret.ServiceGroupId = (long)dr[j]; break;
                    case "gkh_unified_account_number": ret.GkhAccountNumber = (string)dr[j]; break;
                    case "gkh_unified_account_number_with_service": ret.GkhAccountNumberWithServiceId = (string)dr[j]; break;
                    case "gkh_payment_document_number": ret.PaymentNumber = (string)dr[j]; break;
                    case "payment_month": ret.PaymentMonth = (string)dr[j]; break;
                    case "fullnumberformatted": ret.AccountFullNumberFormatted = (string)dr[j]; break;
                    case "amount_charge": ret.AmountCharge = (string)dr[j]; break;
                    case "opening_balance": ret.OpeningBalance = (string)dr[j]; break;
                    case "closing_balance": ret.ClosingBalance = (string)dr[j]; break;
                    case "bic": ret.BIC = (string)dr[j]; break;
                    case "bank_account": ret.BankAccount = (string)dr[j]; break;
                    
                }
            }
            return ret;
        }

        /// <summary>
        /// Содержит номер страницы с ошибкой
        /// </summary>
        public static int PageNumber = 1;
    }
}
