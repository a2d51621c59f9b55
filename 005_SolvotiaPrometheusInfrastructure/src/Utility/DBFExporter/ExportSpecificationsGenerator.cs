/*
 * Collects column specifications in list order and emits a C# class whose body is each column's
 * generated property, in that order. FromFoxproStructureListing builds the list from a text
 * structure listing: it checks for the expected header, removes it and parses every non-blank
 * remaining line as one column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter
{
    public class ExportSpecificationsGenerator : List<ColumnSpecification>
    {
        public string GetCode(string className)
        {
            StringBuilder sb = new StringBuilder("public class " + className);
            sb.AppendLine();
            sb.Append("{");
            sb.AppendLine();
            foreach (ColumnSpecification column in this)
            {
                sb.Append(column.GetCode());
                sb.AppendLine();
            }
            sb.AppendLine();
            sb.Append("}");
            sb.AppendLine();
            return sb.ToString();
        }

        public static ExportSpecificationsGenerator FromFoxproStructureListing(
            string fromStringSpecification)
        {
            string headerFirstLine = "Field  Field Name  Type       Width    Dec    Index  Collate";
            // Leading whitespace before the header is tolerated because the input is trimmed
            // first.
            if (!fromStringSpecification.Trim().StartsWith(headerFirstLine))
            {
                throw new ApplicationException("The string specification must start with a row containing the following text : Field  Field Name  Type       Width    Dec    Index  Collate");
            }
            fromStringSpecification = fromStringSpecification.Replace(headerFirstLine, "");
            ExportSpecificationsGenerator result = new ExportSpecificationsGenerator();
            // Splitting on both \r and \n with RemoveEmptyEntries handles CRLF and LF endings
            // without empty rows; whitespace-only rows are skipped below, since they would fail
            // the four-token check.
            var rows = fromStringSpecification.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var row in rows)
            {
                if (row.Trim().Length == 0)
                {
                    continue;
                }
                result.Add(ColumnSpecification.FromString(row));
            }
            return result;
        }
    }
}
