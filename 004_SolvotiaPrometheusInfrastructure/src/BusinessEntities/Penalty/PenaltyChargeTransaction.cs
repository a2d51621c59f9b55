/*
 * Holds a single penalty charge transaction read from a database row, with display helpers for the
 * account address, formatted number and period start. GetObjFromDataReader fills fields by column
 * name from the reader's current row and ignores unknown columns.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty
{
	public class PenaltyChargeTransaction
	{
		public long Id;
		public DateTime Date;
		/// <summary>
		/// Stays null unless the row has an accountid column, so Address and Fullnumber depend on
		/// that column.
		/// </summary>
		public AccountFullNumber AccountFullNumber;
		public long PhysicalPersonId;
		public decimal Amount;
		public string PeriodDate;
		public string Address
		{
			get { return AccountFullNumber.AddressObjectId; }
		}
		public string Fullnumber
		{
			get { return AccountFullNumber.FullNumberFormatted; }
		}

		public DateTime PeriodStartDate
		{
			// Parses only the first ten characters of PeriodDate using current culture rules, so
			// the text must be at least ten characters long and begin with a full date.
			get { return Convert.ToDateTime(PeriodDate.Substring(0, 10)); } 
		}

		public static PenaltyChargeTransaction GetObjFromDataReader(IDataReader dr)
		{

			PenaltyChargeTransaction item = new PenaltyChargeTransaction();

			for (int i = 0; i < dr.FieldCount; i++)
			{
				switch (dr.GetName(i))
				{
					case "transactionid":
						item.Id = (long)dr[i];
						break;
					case "date":
						item.Date = (dr[i] == DBNull.Value ? DateTime.MinValue : (DateTime)dr[i]);
						break;
					case "physicalpersonid":
						item.PhysicalPersonId = (long)dr[i];
						break;
					case "accountid":
						item.AccountFullNumber = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber.GetObjFromDataReader(dr);
						break;
					case "amount":
						item.Amount = (decimal)dr[i];
						break;
					case "period_date":
						item.PeriodDate = (string)dr[i];
						break;
				}
			}

			return item;
		}
	}
}
