/*
 * Holds one period of an overdue debt together with its penalty figures, and builds it from a
 * database row. GetObjFromDataReader walks the columns of the reader's current row by name and
 * copies each recognised value into a field. The read-only properties then turn those fields into
 * display text.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty
{
	public class OverdueDebt
	{
		public long OverdueDebtPeriodId;
		public long OverdueDebtId;
		public DateTime DebtMonth;
		public string Fio;
		/// <summary>
		/// Starts as an empty instance so Address works even when the row has no accountid column;
		/// reading that column replaces it.
		/// </summary>
		public AccountFullNumber AccountFullNumber = new AccountFullNumber();
		public string ServiceGroupName;
		public decimal FirstOverdueDebt;
		public bool IsClosed;
		public DateTime OverdueDebtPeriodStart;
		public decimal OverdueDebtAmount;
		public decimal RefinancingRate;
		public bool StartOfGroup;
		public decimal PenaltyAmount;
		public long PenaltyChargeTransactionId;
		public int OverdueDebtDaysCount;
		public int OverdueDebtPeriodsCount;
		public int OverdueDebtPeriodIndex;
		public string Factor;

		/// <summary>
		/// Text form of the penalty charge transaction id; it shows 0 when the row had no
		/// charge_transaction_id column.
		/// </summary>
		public string PenaltyChargeTransactionInfo
		{ get { return PenaltyChargeTransactionId.ToString(); } }
		public string Address
		{ get { return AccountFullNumber.AddressObjectId; } }

		public string IsClosedInfo
		{
			get
			{
				// Yes/no display text in Russian: false gives нет, true gives да.
				if (!IsClosed) return "нет";
				else return "да";
			}
		}

		/// <summary>
		/// The caller must have moved the reader onto a row first. Column names are matched exactly
		/// and case-sensitively, unknown columns are skipped, and fields whose columns are absent
		/// keep their defaults.
		/// </summary>
		public static OverdueDebt GetObjFromDataReader(IDataReader dr)
		{

			OverdueDebt item = new OverdueDebt();

			for (int i = 0; i < dr.FieldCount; i++)
			{
				switch (dr.GetName(i))
				{
					case "id":
						item.OverdueDebtPeriodId = (long)dr[i];
						break;
					case "overdue_debt_id":
						item.OverdueDebtId = (long)dr[i];
						break;
					case "debt_month":
						// Only the two date columns turn DBNull into DateTime.MinValue; the other
						// casts need a non-null value of exactly the cast type, such as a bigint
						// for long.
						item.DebtMonth = (dr[i] == DBNull.Value ? DateTime.MinValue : (DateTime)dr[i]);
						break;
					case "fio":
						item.Fio = (string)dr[i];
						break;
					case "accountid":
						// Passes the whole reader rather than this column's value, so the account
						// is built from the same current row.
						item.AccountFullNumber = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber.GetObjFromDataReader(dr);
						break;
					case "first_overdue_debt":
						item.FirstOverdueDebt = (decimal)dr[i];
						break;
					case "is_closed":
						item.IsClosed = (bool)dr[i];
						break;
					case "overdue_debt_period_start":
						item.OverdueDebtPeriodStart = (dr[i] == DBNull.Value ? DateTime.MinValue : (DateTime)dr[i]);
						break;
					case "overdue_debt_amount":
						item.OverdueDebtAmount = (decimal)dr[i];
						break;
					case "refinancing_rate":
						item.RefinancingRate = (decimal)dr[i];
						break;
					case "penalty_amount":
						item.PenaltyAmount = (decimal)dr[i];
						break;
					case "charge_transaction_id":
						item.PenaltyChargeTransactionId = (long)dr[i];
						break;
					case "start_of_group":
						item.StartOfGroup = (bool)dr[i];
						break;
					case "service_group_name":
						item.ServiceGroupName = (string)dr[i];
						break;
					case "overdue_debt_days_count":
						item.OverdueDebtDaysCount = (int)dr[i];
						break;
					case "overdue_debt_periods_count":
						item.OverdueDebtPeriodsCount = (int)dr[i];
						break;
					case "overdue_debt_period_index":
						item.OverdueDebtPeriodIndex = (int)dr[i];
						break;
						case "factor":
						item.Factor = (string)dr[i];
						break;
				}
			}

			return item;
		}
	}
}
