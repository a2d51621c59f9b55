/*
 * Carries one meter of an account together with its latest reading, for GIS ZhKH.
 * GetObjFromDataReader fills it from the current reader row and, unlike the charge entities,
 * tolerates DBNull: ids become -1 and text becomes an empty string. Two result formats exist,
 * GetResult2DataBase for the account and meter numbers and GetResult2DataBase4counterRegistration
 * for the GIS meter number and reading date, each ending with ImportResult.
 */
using System;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.GisGkh
{
    public class GisAccountCounter
    {
        public long AccountId { get; set; }

        public long ServiceGroupId { get; set; }

        public string AccountFullNumberFormatted { get; set; }

        /// <summary>
        /// Номер лицевого счета для ГИС ЖКХ
        /// </summary>
        public string GkhAccountNumber { get; set; }

        public string AccountAddress { get; set; }

        public string CounterNumber { get; set; }

        public string CounterName { get; set; }

        public string CounterPeriodStart { get; set; }

        public string GkhCounterNumber { get; set; }

        public string ServiceName { get; set; }

        public string GkhUnit { get; set; }

        public string CurrentValueByRate1 { get; set; }

        public string CurrenValueDate { get; set; }

        public string ImportResult { get; set; }

        public string GetResult2DataBase
        {
            get
            {
                // Five semicolon-separated parts; with ImportResult unset, "N1;G1;GC1;C1;" ends
                // with an empty field.
                return string.Format("{0};{1};{2};{3};{4}", AccountFullNumberFormatted, GkhAccountNumber, GkhCounterNumber, CounterNumber, ImportResult);
            }
        }

        public string GetCounterOwnType
        {
            // Fixed value for every instance; nothing sets it.
            get { return "Индивидуальный"; }
        }

        /// <summary>
        /// No reader column fills this; only GkhUnicalNumberFlat is read, from gkh_unical_number.
        /// </summary>
        public string GkhUnicalNumberHouse { get; set; }

        public string GkhUnicalNumberFlat { get; set; }

        public string CounterType { get; set; }


        public string GetResult2DataBase4counterRegistration
        {
            get
            {
                // Three parts, for example "GC1;D;OK" for meter GC1, reading date D and result OK.
                return string.Format("{0};{1};{2}", GkhCounterNumber, CurrenValueDate, ImportResult);
            }
        }

        public static GisAccountCounter GetObjFromDataReader(IDataReader dr)
        {
            GisAccountCounter ret = new GisAccountCounter();
            // Columns not listed are ignored and missing ones leave the property null or zero, so
            // only names that match exactly are loaded.
            for (int j = 0; j < dr.FieldCount; j++)
            {
                switch (dr.GetName(j))
                {
                    // A NULL id becomes -1; a non-null value of a type other than long still
                    // throws on the unboxing cast.
                    case "accountid": ret.AccountId = dr[j] != DBNull.Value ? (long)dr[j] : -1; break;
                    case "servicegroupid": ret.ServiceGroupId = dr[j] != DBNull.Value ? (long)dr[j] : -1; break;
                    case "fullnumberformatted": ret.AccountFullNumberFormatted = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "gkh_unified_account_number": ret.GkhAccountNumber = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "counter_number": ret.CounterNumber = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "counter_name": ret.CounterName = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    // The model column, not the name column, feeds CounterType.
                    case "counter_model": ret.CounterType = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "counter_period_start": ret.CounterPeriodStart = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "account_address": ret.AccountAddress = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "gkh_counter_number": ret.GkhCounterNumber = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "gkh_unical_number": ret.GkhUnicalNumberFlat = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "service_name": ret.ServiceName = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "gkh_unit": ret.GkhUnit = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "current_value_by_rate1": ret.CurrentValueByRate1 = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "current_value_date": ret.CurrenValueDate = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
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
