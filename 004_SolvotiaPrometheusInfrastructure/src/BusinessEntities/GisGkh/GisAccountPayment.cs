/*
 * A DTO for one charge or payment record of an account and service exchanged with GIS GKH.
 * GetObjFromDataReader fills it from the current row of a data reader by column name.
 * PaymentRequisite derives an identifier from the ids, for example ServiceGroupId 5 and AccountId
 * 42 give "примтепло_5_42". GetResult2DataBase formats the account, month and import result as one
 * semicolon-separated line.
 */
using System.Data;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.GisGkh {
    /// <summary>
    /// DTO объект для представления записей о начислениях и оплатах
    /// </summary>
    public class GisAccountPayment {
        public long AccountId { get; set; }

        /// <summary>
        /// Идентификатор услуги в Прометее
        /// </summary>
        public long ServiceGroupId { get; set; }

        public string AccountFullNumberFormatted { get; set; }

        public string GkhAccountNumber { get; set; }

        public string GkhAccountNumberWithServiceId { get; set; }

        /// <summary>
        /// Идентификатор ресура, возвращаемый при экспорте начислений.
        /// GUID_account
        /// </summary>
        public string GkhAccountPaymentId { get; set; }

        /// <summary>
        /// Номер строки, возвращаемый при экспорте начислений.
        /// Номер строки из которой формировалось начисление.
        /// </summary>
        public long PaymentRowNumber { get; set; }

        /// <summary>
        /// Размер начисления
        /// </summary>
        public decimal PaymentAmount { get; set; }

        public string PaymentDate { get; set; }

        public string PaymentMonth { get; set; }

        /// <summary>
        /// Идентификатор каждого отели начислений, каждого ЛС, каждой услуги.
        /// </summary>
        public string PaymentRequisite => string.Concat("примтепло_", ServiceGroupId,
            "_", AccountId);
        
        /// <summary>
        /// Assigned by the caller after an import. It is never read from the data reader and only
        /// appears in GetResult2DataBase.
        /// </summary>
        public string ImportResult { get; set; }

        /// <summary>
        /// Leaves every string null and every number zero, and GetObjFromDataReader starts from
        /// this state.
        /// </summary>
        public GisAccountPayment(){
            
        }

        /// <summary>
        /// Sets only the account number with service and the month; every other member keeps its
        /// default.
        /// </summary>
        public GisAccountPayment( string gkhAccountNumberWithServiceId, string paymentMonth ) {
            GkhAccountNumberWithServiceId = gkhAccountNumberWithServiceId;
            PaymentMonth = paymentMonth;
        }

        /// <summary>
        /// For example, AccountId 42, PaymentMonth "03" and ImportResult "ok" give "42;03;ok". A
        /// null member becomes an empty field.
        /// </summary>
        public string GetResult2DataBase => string.Format( "{0};{1};{2}", AccountId, PaymentMonth, ImportResult );

        /// <summary>
        /// Column names match case-sensitively and unknown columns are skipped. Casts unbox
        /// directly, so a DBNull or a differently typed value in a matched column throws
        /// InvalidCastException. Columns absent from the row keep the constructor defaults.
        /// </summary>
        public static GisAccountPayment GetObjFromDataReader( IDataReader dr ) {
            var entity_ = new GisAccountPayment();

            for( int i = 0 ; i < dr.FieldCount ; i++ ) {
                string name = dr.GetName( i );
                switch ( name ){
                    case "accountid":
                        entity_.AccountId = (long)dr[i];
                        break;
                    case "servicegroupid":
                        entity_.ServiceGroupId = (long)dr[i];
                        break;
                    case "fullnumberformatted":
                        entity_.AccountFullNumberFormatted = (string)dr[i];
                        break;
                    case "gkh_unified_account_number":
                        entity_.GkhAccountNumber = (string)dr[i];
                        break;
                    case "gkh_unified_account_number_with_service":
                        entity_.GkhAccountNumberWithServiceId = (string)dr[i];
                        break;
                    case "gkh_payment_row_number":
                        entity_.PaymentRowNumber = (long)dr[i];
                        break;
                    case "payment_month":
                        entity_.PaymentMonth = (string)dr[i];
                        break;

                    case "payment_amount":
                        // The column must arrive as a boxed decimal; a double or string value
                        // fails this unbox.
                        entity_.PaymentAmount = (decimal) dr[i];
                        break;
                    case "payment_date":
                        entity_.PaymentDate = (string)dr[i];
                        break;
                }
            }
            return entity_;
        }

        /// <summary>
        /// Количество счетов на 1 экспортируемый пакет данных
        /// </summary>
        public static int PageNumber = 1;
    }
}
