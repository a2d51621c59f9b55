/*
 * Carries one service line of a payment document for GIS ZhKH: the service, its unit, quota, rate
 * and charge. GetObjFromDataReader fills it from the current reader row by column name, and
 * GetResult2DataBase joins the payment number, service name and ImportResult with semicolons.
 */
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.GisGkh
{
    public class GisAccountChargeService
    {
        public string GkhAccountNumber { get; set; }

        public string GkhAccountNumberWithServiceId { get; set; }

        public string PaymentNumber { get; set; }

        public string ServiceName { get; set; }

        public string UnitType { get; set; }

        public string QuotaTypeName { get; set; }

        public string QuotaValue { get; set; }

        /// <summary>
        /// Используйе это поле для Rate в XML
        /// </summary>
        public string Rate { get; set; }

        public string Charge { get; set; }

        public string ChargeTotal { get; set; }

        public string DebitTotal { get; set; }

        public string PaymentMonth { get; set; }

        public string ImportResult { get; set; }

        public string GetResult2DataBase
        {
            get
            {
                // Null parts become empty text, for example "P1;Heating;" when ImportResult is
                // unset.
                return string.Format("{0};{1};{2}", PaymentNumber, ServiceName, ImportResult);
            }
        }

        public static GisAccountChargeService GetObjFromDataReader(IDataReader dr)
        {
            GisAccountChargeService ret = new GisAccountChargeService();
            // Same mapping rule as the account charge: unmatched columns are skipped, and a DBNull
            // or non-string value in a matched column throws on the cast.
            for (int j = 0; j < dr.FieldCount; j++)
            {
                switch (dr.GetName(j))
                {
                    case "gkh_unified_account_number": ret.GkhAccountNumber = (string)dr[j]; break;
                    case "gkh_unified_account_number_with_service": ret.GkhAccountNumberWithServiceId = (string)dr[j]; break;
                    case "gkh_payment_document_number": ret.PaymentNumber = (string)dr[j]; break;
                    case "payment_month": ret.PaymentMonth = (string)dr[j]; break;
                    case "service_name": ret.ServiceName = (string)dr[j]; break;
                    case "unit_type": ret.UnitType = (string)dr[j]; break;
                    case "quota_type_name": ret.QuotaTypeName = (string)dr[j]; break;
                    case "quota_value": ret.QuotaValue = (string)dr[j]; break;
                    // Rate is fed only by the rate_with_vat column.
                    case "rate_with_vat": ret.Rate = (string)dr[j]; break;
                    // The single charge column fills both Charge and ChargeTotal with the same
                    // text; DebitTotal has no column here and stays null.
                    case "charge": ret.Charge = (string)dr[j]; ret.ChargeTotal = (string)dr[j]; break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Содержит номер страницы с ошибкой
        /// </summary>
        public static int PageNumber = 2;
    }
}
