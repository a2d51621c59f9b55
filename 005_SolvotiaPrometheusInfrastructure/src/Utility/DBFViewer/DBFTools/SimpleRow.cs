/*
 * Keeps a record's values in an untyped object array, so DbfRows can read any table without a
 * schema-specific type.
 */
using System;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools
{
    public class SimpleRow : ITableSavable<SimpleRow>
    {
        object[] Items = new object[100];
        public object this[int index]
        {
            get
            {
                return Items[index];
            }
        }
        #region ITableSavable<SimpleRow> Members

        public int FieldsCount
        {
            get { return Items.Length; }
        }

        public Type[] GetColumnTypes()
        {
            return Enumerable.Repeat(typeof(object), FieldsCount).ToArray();
        }

        public object[] GetRowArray()
        {
            return Items;
        }

        /// <summary>
        /// Keeps the given array itself rather than a copy, so FieldsCount and GetColumnTypes then
        /// follow its length instead of the initial 100.
        /// </summary>
        public SimpleRow ParseRow(object[] row)
        {
            Items = row;
            return this;
        }

        #endregion
    }
}
