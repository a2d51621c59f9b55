/*
 * Parses one row of a whitespace-separated column listing into a column description and turns it
 * into C# source for a property backed by a private field, tagged with an export attribute named
 * after the DBF type. PropertyName and VariableName derive identifiers from Name, DotNetType maps
 * the DBF type to a .NET type, and GetCode substitutes all of them into the template.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter
{
    public struct ColumnSpecification
    {
        public byte Position;
        public string Name;
        public string DbfType;
        public byte TotalLength;
        public byte DecimalPlaces;

        /// <summary>
        /// Each &lt;%=...%&gt; placeholder is filled by GetCode; TotalSizeAndDecimalPlaces becomes
        /// extra attribute arguments or nothing.
        /// </summary>
        private const string Template = @"private <%=PropertyType%> <%=VariableName%>;
            [ExportAs<%=DbfType%>Column(""<%=DbfColumnName%>""<%=TotalSizeAndDecimalPlaces%>)]
            public <%=PropertyType%> <%=PropertyName%>
            {
                get{return <%=VariableName%>;}
                set{<%=VariableName%> = value;}
            }
            ";

        public string PropertyName
        {
            get
            {
                // Example: Name "CLIENT_NAME" becomes "client name", is title-cased by the current
                // thread's culture to "Client Name", then joined to "ClientName"; casing can
                // therefore differ between cultures.
                string lowerCasedName = Name.Replace("_", " ").ToLower();
                return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(lowerCasedName).Replace(" ", "");
            }
        }
        public string VariableName
        {
            get{
                // Lowers the first letter and prefixes an underscore, so "ClientName" gives
                // "_clientName"; Name must yield a non-empty PropertyName or the [0] index throws.
                return "_" + PropertyName.ToLower()[0] + PropertyName.Substring(1);
            }
        }
        internal static ColumnSpecification FromString(string line)
        {
            // Example: "1 CLIENT_NAME Character 40" gives Position 1, DbfType "Character",
            // TotalLength 40 and DecimalPlaces 0; tokens after the fifth are ignored.
            string[] parts = line.Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 4)
            {
                throw new ApplicationException("Am identificat doar " + parts.Length + " coloane in textul <" + line + ">. Acest text  nu poate fi interpretat drept specificatiile unei coloane ...");
            }
            ColumnSpecification col = new ColumnSpecification
            {
                Position = byte.Parse(parts[0]),
                Name = parts[1],
                DbfType = parts[2],
            };
            // Unlike Position, a width or decimal count that isn't a valid byte doesn't throw:
            // TryParse leaves the field at 0.
            byte.TryParse(parts[3], out col.TotalLength);
            if (parts.Length >= 5)
            {
                byte.TryParse(parts[4], out col.DecimalPlaces);
            }
            return col;
        }

        public string DotNetType
        {
            get
            {
                // Only these four type names, matched exactly and case-sensitively, are accepted.
                if (DbfType == "Numeric")
                {
                    return "decimal";
                }
                if (DbfType == "Character")
                {
                    return "string";
                }
                if (DbfType == "Logical")
                {
                    return "bool";
                }
                if (DbfType == "Date")
                {
                    return "DateTime";
                }
                throw new ApplicationException("Nu stiu ce tip de date .net corespunde tipului de date dbf " + DbfType);
            }
        }

        public string GetCode()
        {
            string result = Template;
            result = result.Replace("<%=PropertyType%>", DotNetType);
            result = result.Replace("<%=VariableName%>", VariableName);
            result = result.Replace("<%=DbfType%>", DbfType);
            result = result.Replace("<%=DbfColumnName%>", Name.ToUpper().Replace(" ", "_"));

            string totalSizeAndDecimalPlaces = "";
            // Only Character columns carry a width and only Numeric columns carry width and
            // decimals, e.g. ",10,2"; Logical and Date get no extra arguments.
            if (DbfType == "Character")
            {
                totalSizeAndDecimalPlaces = "," + TotalLength;
            }
            if (DbfType == "Numeric")
            {
                totalSizeAndDecimalPlaces = "," + TotalLength + "," + DecimalPlaces;
            }
            result = result.Replace("<%=TotalSizeAndDecimalPlaces%>", totalSizeAndDecimalPlaces);
            result = result.Replace("<%=PropertyName%>", PropertyName);
            return result;
        }
    }
}
