/*
 * Holds one account's debt breakdown as plain settable values: month count, first and last month,
 * total debt and the split amounts; it has no logic, and the empty constructor leaves everything
 * at type defaults.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
	public class AccountDebtStructure
	{
		public long accountid { get; set; }
		public int monthes_count { get; set; }
		public DateTime first_month { get; set; }
		public DateTime last_month { get; set; }
		public decimal debt { get; set; }
		public decimal tekschy { get; set; }
		public decimal overdue_no_waste { get; set; }
		public decimal overdue_waste { get; set; }
		public decimal dead_no_waste { get; set; }
		public decimal dead_waste { get; set; }
        public decimal imported_balance { get; set; }
		
        public AccountDebtStructure()
        {
        }
    }
}
