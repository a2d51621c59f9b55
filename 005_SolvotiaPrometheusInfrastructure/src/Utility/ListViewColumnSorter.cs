using System.Collections;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility
{
	using System;

	/// <summary>
	/// This class is an implementation of the 'IComparer' interface.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		#region Constructors and Destructors

		/// <summary>
		/// Class constructor.  Initializes various elements
		/// </summary>
		public ListViewColumnSorter()
		{
			this._columnToSort = 0;

			// Initialize the sort order to 'none'
			this._orderOfSort = SortOrder.None;

			// Initialize the CaseInsensitiveComparer object
			this._objectCompare = new CaseInsensitiveComparer();
		}

		#endregion

		#region Explicit Interface Methods

		/// <summary>
		/// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
		/// </summary>
		/// <param name="x">First object to be compared</param>
		/// <param name="y">Second object to be compared</param>
		/// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
		public int Compare(object x, object y)
		{
			// Cast the objects to be compared to ListViewItem objects
			var listviewX = (ListViewItem)x;
			var listviewY = (ListViewItem)y;

			// Compare the two items
			var compareResult = 0;

			// Items that lack the sorted column compare as equal.
			if (listviewX.SubItems.Count > this._columnToSort && listviewY.SubItems.Count > this._columnToSort)
			{
				decimal intVal;
				// Both texts must parse as decimals to compare as numbers; otherwise dates are
				// tried, then case-insensitive text. So "10" sorts after "9", but "9" against
				// "abc" falls back to text.
				if (decimal.TryParse(listviewX.SubItems[this._columnToSort].Text, out intVal) && decimal.TryParse(listviewY.SubItems[this._columnToSort].Text, out intVal))
				{
					compareResult = this._objectCompare.Compare(Convert.ToDecimal(listviewX.SubItems[this._columnToSort].Text), Convert.ToDecimal(listviewY.SubItems[this._columnToSort].Text));
				}
				else
				{
					DateTime tmp;
					if (DateTime.TryParse(listviewX.SubItems[this._columnToSort].Text, out tmp) && DateTime.TryParse(listviewY.SubItems[this._columnToSort].Text, out tmp))
					{
						compareResult = this._objectCompare.Compare(
							DateTime.Parse(listviewX.SubItems[this._columnToSort].Text),
							DateTime.Parse(listviewY.SubItems[this._columnToSort].Text));
					}
					else
					{
						compareResult = this._objectCompare.Compare(listviewX.SubItems[this._columnToSort].Text, listviewY.SubItems[this._columnToSort].Text);
					}
				}
			}
			// Calculate correct return value based on object comparison
			if (this._orderOfSort == SortOrder.Ascending)
			{
				// Ascending sort is selected, return normal result of compare operation
				return compareResult;
			}

			// With SortOrder.None, which is the initial order, every pair compares as equal.
			if (this._orderOfSort == SortOrder.Descending)
			{
				// Descending sort is selected, return negative result of compare operation
				return -compareResult;
			}

			// Return '0' to indicate they are equal
			return 0;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
		/// </summary>
		public int SortColumn
		{
			set
			{
				this._columnToSort = value;
			}
			get
			{
				return this._columnToSort;
			}
		}

		/// <summary>
		/// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
		/// </summary>
		public SortOrder Order
		{
			set
			{
				this._orderOfSort = value;
			}
			get
			{
				return this._orderOfSort;
			}
		}

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Call this from the ColumnClick handler. A click on a new column sorts it ascending, and
		/// a repeat click flips the order. It only updates the settings and does not sort the list
		/// itself.
		/// </summary>
		public void ColumnSorted(ColumnClickEventArgs e)
		{
			// Determine if clicked column is already the column that is being sorted.
			if (e.Column == this.SortColumn)
			{
				// Reverse the current sort direction for this column.
				this.Order = this.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.
				this.SortColumn = e.Column;
				this.Order = SortOrder.Ascending;
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// Case insensitive comparer object
		/// </summary>
		private readonly CaseInsensitiveComparer _objectCompare;

		/// <summary>
		/// Specifies the column to be sorted
		/// </summary>
		private int _columnToSort;

		/// <summary>
		/// Specifies the order in which to sort (i.e. 'Ascending').
		/// </summary>
		private SortOrder _orderOfSort;

		#endregion
	}
}
