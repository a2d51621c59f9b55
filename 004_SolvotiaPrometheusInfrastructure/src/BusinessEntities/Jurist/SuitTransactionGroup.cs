/*
 * Holds the summary of one register of suit transactions (number, date, amounts, payer and payment
 * details) plus the ids of the transactions grouped under it; it has no logic of its own.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
	public class SuitTransactionGroup
	{
		public int register_number { get; set; }
		public DateTime register_date { get; set; }
		public string scope_name { get; set; }
		public decimal linked_amount { get; set; }
		public decimal total_amount { get; set; }
		public string register_type { get; set; }
		public DateTime charge_period { get; set; }
		public string fio { get; set; }
		public string payment_way { get; set; }
		public string he_took { get; set; }
		public long[] suit_transactions { get; set; }

		public SuitTransactionGroup() { }
	}
}
