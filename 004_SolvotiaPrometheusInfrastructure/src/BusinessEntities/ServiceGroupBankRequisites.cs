using System;

using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities
{
    /// <summary>
    /// Класс, описывающий банковские реквизиты ИФНС для каждой группы услуг.
    /// </summary>
    public class ServiceGroupBankRequisites: BusinessObject
    {
        public ServiceGroupBankRequisites(){}
        public ServiceGroupBankRequisites(long id) : base(id) { }

        /// <summary>
        /// Создает объект на основании строки в выборке из БД
        /// </summary>
        public static ServiceGroupBankRequisites GetObjFromDataReader(IDataReader dr)
        {
            ServiceGroupBankRequisites res = new ServiceGroupBankRequisites();
            // Columns are matched by name, so their order in the query does not matter; unknown
            // columns are skipped and absent ones leave the property at its default.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "servicegroup_bank_requisites_id":
                        // The cast to long requires a non-null value typed as long in the row; a
                        // DBNull here makes the cast throw.
                        res.Id = (long)dr[i];
                        break;
                    case "servicegroupid":
                        res.ServiceGroup = new ServiceGroup((long)dr[i]);
                        break;
                    case "bank_bic":
                        // Unlike the code and account columns, a DBNull BIC is not handled and the
                        // cast throws.
                        res.BankObject = new BankObject((string)dr[i]);
                        break;
                    case "tax_reason_code":
                        // A DBNull reason code becomes an empty string, so TaxReason is never null
                        // after loading from a row.
                        res.TaxReason = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "account_number":
                        res.AccountNumber = (dr[i] != DBNull.Value ? (string)dr[i] : string.Empty);
                        break;
                }
            }
            return res;
        }    
    

    
    ////////////////////////////////////
    // Bank Reference
    ////////////////////////////////////
        protected BankObject BankObject { get; set; }

        /// <summary>
        /// Ссылка на группу услуг.
        /// </summary>
        public ServiceGroup ServiceGroup { get; set; }
        
        /// <summary>
        /// Код основания проведения платежа (для налогов - ставится 0). Обязательный реквизит. Размер поля - 2 байта.
        /// </summary>
        public string TaxReason { get; set; }

        /// <summary>
        /// Расчетный счет. Обязательный реквизит. Размер поля - 15 байт.
        /// </summary>
        public string AccountNumber { get; set; } 
    }
}
