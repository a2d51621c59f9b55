/*
 * Holds a defendant row for selection with the court and writ numbers, address and flags.
 * parser_str turns the row's ids into a "~"-separated key = value string.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
	public class SuitDefendantToSelect
	{
		public long defendant_id { get; set; }
		public long physicalperson_id { get; set; }
		public string court_number { get; set; }
		public string writ_number { get; set; }
		public string fio { get; set; }
		public DateTime birth_day { get; set; }
		public long suit_id { get; set; }
		public long writ_id { get; set; }
		public string address { get; set; }
		public int count { get; set; }
		public bool is_dead { get; set; }

		public SuitDefendantToSelect()
		{
			// Ids start at -1, strings empty, and birth_day at 1900-01-01.
			defendant_id = -1;
			physicalperson_id = -1;
			suit_id = -1;
			writ_id = -1;
			court_number = string.Empty;
			writ_number = string.Empty;
			fio = string.Empty;
			address = string.Empty;
			birth_day = DateTime.Parse("1900-01-01");
			count = 0;
			is_dead = false;
		}

		public string parser_str(long regId)
		{
			// For regId 7, suit 3, writ 9, person 12 this gives "link_register_id = 7~
			// link_suit_id = 3~ link_writ_id = 9~ link_physicalperson_id = 12".
			return string.Format("link_register_id = {0}~ link_suit_id = {1}~ link_writ_id = {2}~ link_physicalperson_id = {3}", regId, suit_id, writ_id, physicalperson_id);
		}
	}
}
