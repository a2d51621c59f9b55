/*
 * Holds the list of suit defendants passed with an event; setting the list to null empties the
 * current list rather than storing null.
 */
using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
	public class DefendantesListUpdatingArgs : System.EventArgs
	{
		public List<Jurist.SuitDefendant> list
		{
			get { return _list; }
			set
			{
				if (value == null)
					_list.Clear();
				else
					_list = value;
			}
		}
		private List<Jurist.SuitDefendant> _list = new List<Jurist.SuitDefendant>();
	}
}
