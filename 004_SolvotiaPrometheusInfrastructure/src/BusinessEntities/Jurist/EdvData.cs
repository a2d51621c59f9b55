/*
 * Holds one imported enforcement record as plain settable values: proceeding and document numbers,
 * debtor details, debt and partial payment amounts, and the linked suit and writ ids.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
	public class EdvData
	{
		public long id { get; set; }
		public string bailiffs_department { get; set; }
		public string number_exec_production { get; set; }
		public DateTime date_exec_production { get; set; }
		public string type_exec_doc { get; set; }
		public string number_court { get; set; }
		public string number_exec_doc { get; set; }
		public string debtor { get; set; }
		public DateTime debtor_birth_day { get; set; }
		public string debtor_pensionernumber { get; set; }
		public decimal debt_amount { get; set; }
		public string claimant { get; set; }
		public decimal partial_payment { get; set; }
		public long suit_id { get; set; }
		public long writ_id { get; set; }
		
        /// <summary>
        /// Sets nothing, so strings start null, numbers zero and dates DateTime.MinValue.
        /// </summary>
        public EdvData()
        {
        }
	}
}
