namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.Writers
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Character ('C') column: the text padded with spaces to the column width. A longer text is
    /// cut when truncateIfLonger is set, otherwise it is refused.
    /// </summary>
    public class CharacterFieldWriter : FieldWriterBase
    {
        private readonly bool _truncateIfLonger;

        public CharacterFieldWriter(string columnName, byte totalLength, bool truncateIfLonger)
            : base(columnName, 'C', totalLength, 0)
        {
            _truncateIfLonger = truncateIfLonger;
        }

        protected override string FormatValueAsString(object value)
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (text.Length > TotalSize)
            {
                if (!_truncateIfLonger)
                {
                    throw new ApplicationException("The text <" + text + "> is longer than the " + TotalSize + " characters of column " + ColumnName);
                }
                text = text.Substring(0, TotalSize);
            }
            return text.PadRight(TotalSize, ' ');
        }
    }

    /// <summary>
    /// Numeric ('N') column: the number with DecimalPlaces decimals, right-aligned in the column.
    /// </summary>
    public class NumericFieldWriter : FieldWriterBase
    {
        public NumericFieldWriter(string columnName, byte totalLength, byte decimalPlaces)
            : base(columnName, 'N', totalLength, decimalPlaces)
        {
        }

        protected override string FormatValueAsString(object value)
        {
            string text = Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString("F" + DecimalPlaces, CultureInfo.InvariantCulture);
            if (text.Length > TotalSize)
            {
                throw new ApplicationException("The number " + text + " does not fit the " + TotalSize + " characters of column " + ColumnName);
            }
            return text.PadLeft(TotalSize, ' ');
        }
    }

    /// <summary>
    /// Date ('D') column: eight characters, year, month and day.
    /// </summary>
    public class DateFieldWriter : FieldWriterBase
    {
        public DateFieldWriter(string columnName)
            : base(columnName, 'D', 8, 0)
        {
        }

        protected override string FormatValueAsString(object value)
        {
            return Convert.ToDateTime(value, CultureInfo.InvariantCulture).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Logical ('L') column: one character, T or F.
    /// </summary>
    public class LogicalFieldWriter : FieldWriterBase
    {
        public LogicalFieldWriter(string columnName)
            : base(columnName, 'L', 1, 0)
        {
        }

        protected override string FormatValueAsString(object value)
        {
            return Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? "T" : "F";
        }
    }
}
