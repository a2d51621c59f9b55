/*
 * Models a writ of execution under a suit, with its state, debt, duty and penalty amounts and
 * balances, and its own lists of defendants and history entries. Change tracking combines three
 * checks. is_new holds while writ_id is -1. is_changed starts true. Equals compares the key fields
 * and the history list item by item. IsModify treats any of the three as a modification. Clone and
 * the copy constructor copy only the scalar fields, so the new object starts with empty lists, no
 * SuitState object and is_changed set.
 */
using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
	public class WritOfExecutory
	{
		public long writ_id { get; set; }
		public long suit_id { get; set; }
		public long writ_state_id { get; set; }
		public SuitState writ_state { get; set; }
		public string writ_state_caption { get; set; }
		public void SetState(SuitState newState)
		{
			// A null state resets the id to -1 and the caption to empty, so the three state fields
			// always change together.
			writ_state_id = newState == null ? -1 : newState.suit_state_id;
			writ_state_caption = newState == null ? string.Empty : newState.description;
			writ_state = newState;
		}
		public DateTime writ_date_receipt { get; set; }
		public string writ_full_number { get; set; }
		public DateTime writ_begin_debt { get; set; }
		public DateTime writ_end_debt { get; set; }
		public decimal writ_debt { get; set; }
		public decimal writ_duty { get; set; }
		public decimal writ_debt_balance { get; set; }
		public decimal writ_duty_balance { get; set; }
		public decimal writ_penalty_balance { get; set; }
		public decimal writ_penalty { get; set; }
		public string writ_comments { get; set; }
		public string writ_modifier { get; set; }
		public DateTime writ_modification_time { get; set; }
		private List<BusinessEntities.Jurist.SuitDefendant> _writDefendants = new List<BusinessEntities.Jurist.SuitDefendant>();
		private List<BusinessEntities.Jurist.SuitHistory> _writHistories = new List<BusinessEntities.Jurist.SuitHistory>();
		/// <summary>
		/// Only the id -1 that the default constructor sets counts as new; any other value, saved
		/// or not, does not.
		/// </summary>
		public bool is_new { get { return writ_id == -1; } }
		/// <summary>
		/// Starts true, so every new or copied writ reports itself modified until a caller clears
		/// the flag.
		/// </summary>
		private bool _is_changed = true;
		public bool is_changed
		{
			get { return _is_changed; }
			set { _is_changed = value; }
		}
		public long document_period_id { get; set; }
		/// <summary>
		/// Flattens the key fields into a "~"-separated key = value string with dates in short
		/// form; GetHashCode is built from this string.
		/// </summary>
		public string parsing_string { get { return string.Format("writ_id = {0}~ suit_id = {1}~ writ_state_id = {2}~ writ_begin_debt = {3}~ writ_end_debt = {4}~ writ_date_receipt = {5}~ writ_debt = {6}~ writ_duty = {7}~ writ_penalty = {8}~ writ_full_number = {9}~ writ_comments = {10}", writ_id, suit_id, writ_state_id, writ_begin_debt.ToShortDateString(), writ_end_debt.ToShortDateString(), writ_date_receipt.ToShortDateString(), writ_debt, writ_duty, writ_penalty, writ_full_number, writ_comments); } }
		public List<BusinessEntities.Jurist.SuitHistory> writ_histories
		{
			get { return _writHistories; }
			set
			{
				// A null assignment clears the current list, so writ_histories is never null.
				if (value == null)
					_writHistories.Clear();
				else
					_writHistories = value;
			}
		}

		public List<BusinessEntities.Jurist.SuitDefendant> writ_defendants
		{
			get { return _writDefendants; }
			set
			{
				// Same rule as writ_histories: assigning null empties the list in place.
				if (value == null)
					_writDefendants.Clear();
				else
					_writDefendants = value;
			}
		}

		/// <summary>
		/// The start and end debt dates both start at 3001-01-01, the same date
		/// full_data_for_statement treats as no birthday. The receipt and modification times take
		/// the current clock.
		/// </summary>
		public WritOfExecutory()
		{
			writ_id = -1;
			suit_id = -1;
			writ_date_receipt = DateTime.Now;
			writ_full_number = "Новый";
			writ_begin_debt = new DateTime(3001, 1, 1);
			writ_end_debt = new DateTime(3001, 1, 1);
			writ_debt = 0;
			writ_duty = 0;
			writ_penalty = 0;
			writ_debt_balance = 0;
			writ_duty_balance = 0;
			writ_penalty_balance = 0;
			writ_state_caption = string.Empty;
			writ_state_id = -1;
			writ_comments = string.Empty;
			writ_modification_time = DateTime.Now;
			writ_modifier = string.Empty;
			document_period_id = -1;
		}

		/// <summary>
		/// The histories, defendants, writ_state and is_changed are not taken from obj; the copy
		/// keeps its own empty lists and the initial true flag.
		/// </summary>
		public WritOfExecutory(WritOfExecutory obj)
		{
			writ_id = obj.writ_id;
			suit_id = obj.suit_id;
			writ_date_receipt = obj.writ_date_receipt;
			writ_full_number = obj.writ_full_number;
			writ_begin_debt = obj.writ_begin_debt;
			writ_end_debt = obj.writ_end_debt;
			writ_debt = obj.writ_debt;
			writ_duty = obj.writ_duty;
			writ_penalty = obj.writ_penalty;
			writ_debt_balance = obj.writ_debt_balance;
			writ_duty_balance = obj.writ_duty_balance;
			writ_penalty_balance = obj.writ_penalty_balance;
			writ_state_caption = obj.writ_state_caption;
			writ_state_id = obj.writ_state_id;
			writ_comments = obj.writ_comments;
			writ_modification_time = obj.writ_modification_time;
			writ_modifier = obj.writ_modifier;
			document_period_id = obj.document_period_id;
		}

		public override bool Equals(object obj)
		{
			bool result = false;
			// Null or any other type gives false. Balances, the modifier, the modification time
			// and the defendant list are not compared, so writs that differ only there count as
			// equal.
			if (obj is BusinessEntities.Jurist.WritOfExecutory && obj != null)
			{
				BusinessEntities.Jurist.WritOfExecutory tmp = (BusinessEntities.Jurist.WritOfExecutory)obj;
				result = writ_id == tmp.writ_id && suit_id == tmp.suit_id && writ_date_receipt == tmp.writ_date_receipt && writ_full_number == tmp.writ_full_number &&
				writ_begin_debt == tmp.writ_begin_debt && writ_end_debt == tmp.writ_end_debt && writ_debt == tmp.writ_debt && writ_duty == tmp.writ_duty && writ_penalty == tmp.writ_penalty &&
				writ_state_id == tmp.writ_state_id && writ_comments == tmp.writ_comments && writ_histories.Count == tmp.writ_histories.Count && document_period_id == tmp.document_period_id;
				// Histories must match in count and in order: entry idx of one list is compared
				// with entry idx of the other, stopping at the first mismatch.
				if (result && writ_histories.Count != 0)
				{
					for (int idx = 0; idx < writ_histories.Count; idx++)
					{
						result = tmp.writ_histories[idx].Equals(writ_histories[idx]);
						if (!result)
							break;
					}
				}
			}
			return result;
		}
		public override int GetHashCode()
		{
			int result = 17;
			// Every field in parsing_string is also compared by Equals, so equal writs give the
			// same hash.
			result = (result * 397) ^ parsing_string.GetHashCode();
			return result;
		}
		public override string ToString()
		{
			return string.Format("{0} - {1}", writ_date_receipt.ToShortDateString(), writ_full_number);
		}
		/// <summary>
		/// Если сущность новая, либо её были внесены изменения с момента поиска
		/// </summary>
		/// <param name="exWrit">Сущность, с которой нужно сравнить данную</param>
		public bool IsModify(BusinessEntities.Jurist.WritOfExecutory exWrit)
		{
			// Returns true when the writ is new, flagged as changed, or not equal to exWrit. A
			// null exWrit also gives true because Equals returns false for it.
			return is_new || is_changed || !Equals(exWrit);
		}

		public WritOfExecutory Clone()
		{
			// Goes through the copy constructor, so the clone has empty lists and is_changed true,
			// and IsModify on the clone is always true.
			return new BusinessEntities.Jurist.WritOfExecutory(this);
		}
	}
}
