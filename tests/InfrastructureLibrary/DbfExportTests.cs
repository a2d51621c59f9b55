/*
 * Checks the DBF writer and the two DBF readers against each other. Rows of a class whose
 * properties carry export attributes go through DBFExporter to a temp file. That file is read back
 * with the DataTable LoadDbf extension and with ParseDBF.ReadDBF, and column names, column order
 * and values must survive the round trip. A plain DataTable is also saved with SaveDbf and
 * reloaded. Each test that writes to disk deletes its temp file in a finally block, so a failed
 * assertion still removes it.
 */
using System;
using System.Data;
using System.IO;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureLibrary
{
    public class DbfExportTests
    {
        /// <summary>
        /// Each attribute sets the column's DBF name, width and decimal places. The first test
        /// expects the columns in the file to follow this declaration order.
        /// </summary>
        public class Payment
        {
            [ExportAsNumericColumn("ID", 11, 0)]
            public decimal? Id { get; set; }

            [ExportAsCharacterColumn("FAMIL", 20)]
            public string Famil { get; set; }

            [ExportAsNumericColumn("SUMMA", 12, 2)]
            public decimal Summa { get; set; }

            [ExportAsDateColumn("DATN")]
            public DateTime? Datn { get; set; }

            [ExportAsLogicalColumn("PAID")]
            public bool Paid { get; set; }
        }

        [Fact]
        public void ExportedFileReadsBackWithTheSameRows()
        {
            var exporter = new DBFExporter<Payment>();
            // The first row has a Cyrillic name, a fractional sum and a set date. The second has a
            // negative sum and a null date, which must read back as DBNull.
            exporter.Rows.Add(new Payment { Id = 1, Famil = "Иванов", Summa = 1234.5m, Datn = new DateTime(2024, 3, 1), Paid = true });
            exporter.Rows.Add(new Payment { Id = 2, Famil = "Petrov", Summa = -7.25m, Datn = null, Paid = false });
            string fileName = Path.GetTempFileName();
            try
            {
                exporter.ExportToFile(fileName);

                DataTable table = new DataTable().LoadDbf(fileName);

                Assert.Equal(new[] { "ID", "FAMIL", "SUMMA", "DATN", "PAID" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName, table.Columns[3].ColumnName, table.Columns[4].ColumnName });
                Assert.Equal(2, table.Rows.Count);
                // Numeric columns read back as decimal, so Id 1 compares as 1m whether or not the
                // property is nullable.
                Assert.Equal(new object[] { 1m, "Иванов", 1234.5m, new DateTime(2024, 3, 1), true }, table.Rows[0].ItemArray);
                Assert.Equal(new object[] { 2m, "Petrov", -7.25m, DBNull.Value, false }, table.Rows[1].ItemArray);
                // ReadDBF is given code page 866 explicitly and must find the same two rows as
                // LoadDbf.
                Assert.Equal(2, ParseDBF.ReadDBF(fileName, System.Text.Encoding.GetEncoding(866)).Rows.Count);
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Fact]
        public void TextLongerThanItsColumnIsRefused()
        {
            var exporter = new DBFExporter<Payment>();
            // Twenty-one characters exceed the width 20 declared on FAMIL, so building the stream
            // must throw instead of cutting the text.
            exporter.Rows.Add(new Payment { Id = 1, Famil = new string('x', 21) });

            Assert.Throws<ApplicationException>(() => exporter.GetStream());
        }

        [Fact]
        public void SavedTableLoadsBackWithItsValues()
        {
            var table = new DataTable();
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("SUM", typeof(double));
            table.Rows.Add("a", 1.25);
            table.Rows.Add("bcd", 10d);
            string fileName = Path.GetTempFileName();
            try
            {
                // SaveDbf returns null when the save succeeds.
                Assert.Null(table.SaveDbf(fileName));
                // The double column reads back as decimal, so 10d is compared as 10m.
                Assert.Equal(new object[] { "bcd", 10m }, new DataTable().LoadDbf(fileName).Rows[1].ItemArray);
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Fact]
        public void ReadDbfReadsAnExportedTrueAsTrue()
        {
            var exporter = new DBFExporter<Payment>();
            exporter.Rows.Add(new Payment { Id = 1, Famil = "Иванов", Summa = 1m, Paid = true });
            string fileName = Path.GetTempFileName();
            try
            {
                exporter.ExportToFile(fileName);

                // A logical field exported as true must also read as boolean true through ReadDBF,
                // not only through LoadDbf.
                Assert.Equal(true, ParseDBF.ReadDBF(fileName, System.Text.Encoding.GetEncoding(866)).Rows[0]["PAID"]);
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
