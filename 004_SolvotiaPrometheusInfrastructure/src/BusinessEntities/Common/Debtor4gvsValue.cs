/*
 * Holds one row of a debtor/4-GVS result: the parameters record it belongs to, the account, the
 * service group, a warning level, amount and balance, and whether and by whom it is signed.
 * GetObjFromDataReader fills it from a reader row on top of the id constructor's defaults.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Оператор для формирования 4-ГВС и должников
    /// </summary>
    public class Debtor4gvsValue : VersionedBusinessObject
    {
        public long Debtor4GvsParametersId { get; set; }
        public long AccountId { get; set; }
        public long ServiceGroupId { get; set; }
        public int WarningLevel { get; set; }
        public decimal Amount { get; set; }
        public decimal Balance { get; set; }
        public bool Signature { get; set; }
        public string SignatureUser { get; set; }

        #region Конструкторы

        public Debtor4gvsValue():this(-1)
        {
        }

        /// <summary>
        /// Reference ids start at -1, WarningLevel at 1, money values at 0 and the signature unset;
        /// a row missing those columns keeps these values.
        /// </summary>
        public Debtor4gvsValue(long id)
            : base(id)
        {
            Debtor4GvsParametersId = -1;
            AccountId = -1;
            ServiceGroupId = -1;
            WarningLevel = 1;
            Amount = 0;
            Balance = 0;
            Signature = false;
            SignatureUser = string.Empty;
        }
        #endregion

        #region Методы

        /// <summary>
        /// Заполнение полей объекта
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static Debtor4gvsValue GetObjFromDataReader(IDataReader dr)
        {
            var result = new Debtor4gvsValue();
            // Matching is by column name with no DBNull check; warning_level is unboxed as int and
            // the id columns as long, so a NULL or differently typed value throws
            // InvalidCastException.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "debtor_4gvs_values_id":
                        result.Id = (long)dr[i];
                        break;
                    case "debtor_4gvs_parameters_id":
                        // Same column name that Debtor4gvsParameter reads its Id from.
                        result.Debtor4GvsParametersId = (long)dr[i];
                        break;
                    case "accountid":
                        result.AccountId = (long)dr[i];
                        break;
                    case "servicegroupid":
                        result.ServiceGroupId = (long)dr[i];
                        break;
                    case "warning_level":
                        result.WarningLevel = (int)dr[i];
                        break;
                    case "amount":
                        result.Amount = (decimal)dr[i];
                        break;
                    case "balance":
                        result.Balance = (decimal)dr[i];
                        break;
                    case "signature":
                        result.Signature = (bool)dr[i];
                        break;
                    case "signature_user":
                        result.SignatureUser = (string)dr[i];
                        break;
                    case "version":
                        // Version comes from the version column, which Debtor4gvsParameter does
                        // not read.
                        result.Version = (System.DateTime)dr[i];
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Создание копии объекта
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Представление объекта в строковом формате
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns an empty string for every instance.
            return string.Format("{0}", "");
        }

        #endregion
    }
}
