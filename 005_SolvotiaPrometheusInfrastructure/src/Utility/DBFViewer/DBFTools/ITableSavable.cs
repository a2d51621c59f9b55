/*
 * Contract for items that describe their column types and convert to and from object rows.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools
{
	public interface ITableSavable<T>
	{
		Type[] GetColumnTypes();

		object[] GetRowArray();

		T ParseRow(object[] row);
	}
}
