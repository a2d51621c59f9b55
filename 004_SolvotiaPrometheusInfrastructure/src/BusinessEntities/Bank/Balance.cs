/*
 * Builds a Balance from the current row of an IDataReader by matching column names: id columns
 * become Account, ServiceGroup, Service or CounterInstallationDetail objects, and amount columns
 * are copied as decimals.
 */
#region Using directives

using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Counter;

#endregion

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
	public class Balance
	{

		/// <summary>
		/// Создает объект по объекту DataReader
		/// </summary>
		/// <param name="dr"></param>
		/// <returns></returns>
		public static Balance GetObjFromDataReader(IDataReader dr)
		{
			var obj = new Balance();
			
			// Every column of the row is checked by name, case-sensitively; unknown columns are
			// ignored, and a missing column leaves its property at the default (null reference or
			// 0).
			for (Int32 i = 0; i < dr.FieldCount; i++)
			{
				switch (dr.GetName(i))
				{
				    case "accountid": 
				        // A DBNull id becomes -1, so when the column is present Account is always
				        // set, e.g. a NULL accountid gives new Account(-1).
				        obj.Account = new Account(dr[i] != DBNull.Value ? (Int64)dr[i] : -1); 
				        break;
				    case "servicegroupid":
				        obj.ServiceGroup = new ServiceGroup(dr[i] != DBNull.Value ? (Int64)dr[i] : -1);
				        break;
				    case "serviceid":
				        obj.Service = new Service(dr[i] != DBNull.Value ? (Int64)dr[i] : -1);
				        break;
				    case "closing_balance":
				        // Amount columns are cast with no DBNull check, so they must hold non-null
				        // Decimal values.
				        obj.ClosingBalance = (Decimal)dr[i];
				        break;
				    case "remain_debt":
				        obj.RemainDebt = (Decimal)dr[i];
				        break;
                    case "suit_balance":
                        obj.SuitBalance = (Decimal)dr[i];
                        break;
				    case "send_balance":
				        obj.SendBalance = (Decimal)dr[i];
				        break;
                    case "counter_installation_detail_id":
                        obj.CounterInstallationDetail = new CounterInstallationDetail(dr[i] != DBNull.Value ? (Int64)dr[i] : -1);
                        break;
				}
			}
			
			return obj;
		}

		public Account Account { get; set; }
        public ServiceGroup ServiceGroup { get; set; }
        public Service Service { get; set; }
        public Decimal ClosingBalance { get; set; }
        public Decimal RemainDebt { get; set; }
        public Decimal SuitBalance { get; set; }
        public Decimal SendBalance { get; set; }
        public CounterInstallationDetail CounterInstallationDetail { get; set; }
        /// <summary>
        /// The reader never fills this property, so it stays null after GetObjFromDataReader.
        /// </summary>
        public CounterInstallation CounterInstallation { get; set; }
    }
}
