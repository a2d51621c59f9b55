/*
 * Moves data between DataTable objects and DBF files. SaveDbf writes a table through DBFile.Save.
 * LoadDbf reads a file through DBFile.Load and copies its schema and values into the caller's
 * table. The AddColumns, AddRows and RowsList helpers do that copying and return the table, so
 * calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools
{
    public static class TableExtentions
    {
        /// <summary>
        /// Save errors are caught and returned rather than thrown, and null means success.
        /// </summary>
        public static Exception SaveDbf(this DataTable table, string fileName, DbfInformation  info)
        {
            try
            {
                DBFile.Save(fileName, table, info);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }

        }
        public static Exception SaveDbf(this DataTable table, string fileName)
        {
            // Passes dbf4 = false to the overload below.
            return table.SaveDbf(fileName, false);
        }
        public static Exception SaveDbf(this DataTable table, string fileName, bool dbf4)
        {
            try
            {
                DBFile.Save(fileName, table, dbf4);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }

        }

        public static DataTable LoadDbf(this DataTable table, string fileName)
        {
            var input = DBFile.Load(fileName);
            table.Rows.Clear();
            table.Columns.Clear();
            // Columns are rebuilt with only their name and type, because a DataColumn already in
            // the loaded table can't be added to another table. Unlike SaveDbf, load errors
            // propagate.
            table.AddColumns(input.Columns.OfType<DataColumn>().Select(column => new DataColumn(column.ColumnName, column.DataType)));
            table.AddRows(input.RowsList());
            return table;
            
        }

        public static Exception SaveDbf<T>(this IEnumerable<T> rows, string fileName)
        {
            var table = rows.ToTable();
            return table.SaveDbf(fileName);

        }

        public static DataTable AddColumns(this DataTable table, IEnumerable<DataColumn> columns)
        {
            table.Columns.AddRange(columns.ToArray());
            return table;
        }

        public static DataTable AddRows(this DataTable table, IEnumerable<object[]> rows)
        {
            foreach (var row in rows)
            {
                table.Rows.Add(row);
            }
            return table;
        }

        public static DataTable AddRows(this DataTable table, IEnumerable<DataRow> rows)
        {
            // ItemArray copies the values out, since a DataRow owned by another table can't be
            // added directly.
            return table.AddRows(rows.Select(row => row.ItemArray));
        }

        public static IEnumerable<DataRow> RowsList(this DataTable table)
        {
            return table.Rows.Cast<DataRow>();
        }
    }
}
