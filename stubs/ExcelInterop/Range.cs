// Stand-in for Microsoft.Office.Interop.Excel's Range, Interior and Font, written from the calls of the parts:
// a block of cells of a ClosedXML worksheet that reads and writes values, formats and styles.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using ClosedXML.Excel;

    public enum XlRangeValueDataType
    {
        xlRangeValueDefault = 10,
        xlRangeValueXMLSpreadsheet = 11,
        xlRangeValueMSPersistXML = 12,
    }

    public enum XlInsertShiftDirection
    {
        xlShiftToRight = -4161,
        xlShiftDown = -4121,
    }

    /// <summary>A block of cells from (FirstRow, FirstColumn) to (LastRow, LastColumn), numbered from 1.</summary>
    public class Range : IEnumerable
    {
        private enum Kind
        {
            Cells,
            Rows,
            Columns,
        }

        private readonly Worksheet worksheet;
        private readonly int firstRow;
        private readonly int firstColumn;
        private readonly int lastRow;
        private readonly int lastColumn;
        private readonly Kind kind;

        internal Range(Worksheet worksheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
            : this(worksheet, firstRow, firstColumn, lastRow, lastColumn, Kind.Cells)
        {
        }

        private Range(Worksheet worksheet, int firstRow, int firstColumn, int lastRow, int lastColumn, Kind kind)
        {
            this.worksheet = worksheet;
            this.firstRow = Math.Min(firstRow, lastRow);
            this.firstColumn = Math.Min(firstColumn, lastColumn);
            this.lastRow = Math.Max(firstRow, lastRow);
            this.lastColumn = Math.Max(firstColumn, lastColumn);
            this.kind = kind;
        }

        private IXLWorksheet Sheet { get { return worksheet.Sheet; } }
        private IXLRange XLRange { get { return Sheet.Range(firstRow, firstColumn, lastRow, lastColumn); } }
        private IXLCell FirstCell { get { return Sheet.Cell(firstRow, firstColumn); } }

        public Worksheet Worksheet { get { return worksheet; } }
        public int Row { get { return firstRow; } }
        public int Column { get { return firstColumn; } }
        public Range Rows { get { return new Range(worksheet, firstRow, firstColumn, lastRow, lastColumn, Kind.Rows); } }
        public Range Columns { get { return new Range(worksheet, firstRow, firstColumn, lastRow, lastColumn, Kind.Columns); } }
        public Range EntireRow { get { return new Range(worksheet, firstRow, 1, lastRow, XLHelper.MaxColumnNumber, Kind.Rows); } }
        public Range EntireColumn { get { return new Range(worksheet, 1, firstColumn, XLHelper.MaxRowNumber, lastColumn, Kind.Columns); } }

        /// <summary>The number of cells, or of rows or columns for Rows and Columns.</summary>
        public int Count
        {
            get
            {
                int rows = lastRow - firstRow + 1;
                int columns = lastColumn - firstColumn + 1;
                return kind == Kind.Rows ? rows : kind == Kind.Columns ? columns : rows * columns;
            }
        }

        /// <summary>[row, column] counted from this range's first cell; [cell1, cell2] spanning two cells or addresses.</summary>
        public Range this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is Range || RowIndex is string)
                {
                    Range first = ToRange(RowIndex);
                    Range second = ColumnIndex == null || ColumnIndex == Missing.Value ? first : ToRange(ColumnIndex);
                    return new Range(worksheet, Math.Min(first.firstRow, second.firstRow), Math.Min(first.firstColumn, second.firstColumn),
                        Math.Max(first.lastRow, second.lastRow), Math.Max(first.lastColumn, second.lastColumn));
                }
                int row = Convert.ToInt32(RowIndex);
                if (ColumnIndex == null || ColumnIndex == Missing.Value)
                {
                    if (kind == Kind.Rows)
                        return new Range(worksheet, firstRow + row - 1, firstColumn, firstRow + row - 1, lastColumn);
                    if (kind == Kind.Columns)
                        return new Range(worksheet, firstRow, firstColumn + row - 1, lastRow, firstColumn + row - 1);
                    int width = lastColumn - firstColumn + 1;
                    return new Range(worksheet, firstRow + (row - 1) / width, firstColumn + (row - 1) % width, firstRow + (row - 1) / width, firstColumn + (row - 1) % width);
                }
                int column = Convert.ToInt32(ColumnIndex);
                return new Range(worksheet, firstRow + row - 1, firstColumn + column - 1, firstRow + row - 1, firstColumn + column - 1);
            }
            set
            {
                this[RowIndex, ColumnIndex].Value2 = value is Range ? ((Range)value).Value2 : value;
            }
        }

        private Range ToRange(object cell)
        {
            if (cell is Range)
                return (Range)cell;
            IXLRange range = Sheet.Range((string)cell);
            return new Range(worksheet, range.FirstRow().RowNumber(), range.FirstColumn().ColumnNumber(), range.LastRow().RowNumber(), range.LastColumn().ColumnNumber());
        }

        /// <summary>One cell's value, or for more cells an array [1..rows, 1..columns]; setting an array fills the cells from it.</summary>
        public object Value2
        {
            // For several cells the array ends at the sheet's last used row and column, so it can
            // be smaller than the range, unlike Excel, which gives an array the size of the range;
            // date and time cells come back as DateTime and TimeSpan, where Excel's Value2 gives
            // numbers.
            get
            {
                if (firstRow == lastRow && firstColumn == lastColumn)
                    return CellValue(FirstCell);
                int lastUsedRow = Math.Min(lastRow, Math.Max(firstRow, Sheet.LastRowUsed() == null ? firstRow : Sheet.LastRowUsed().RowNumber()));
                int lastUsedColumn = Math.Min(lastColumn, Math.Max(firstColumn, Sheet.LastColumnUsed() == null ? firstColumn : Sheet.LastColumnUsed().ColumnNumber()));
                Array values = Array.CreateInstance(typeof(object), new[] { lastUsedRow - firstRow + 1, lastUsedColumn - firstColumn + 1 }, new[] { 1, 1 });
                for (int r = firstRow; r <= lastUsedRow; r++)
                    for (int c = firstColumn; c <= lastUsedColumn; c++)
                        values.SetValue(CellValue(Sheet.Cell(r, c)), r - firstRow + 1, c - firstColumn + 1);
                return values;
            }
            set
            {
                Array values = value as Array;
                if (values != null && values.Rank == 2)
                {
                    int rowBase = values.GetLowerBound(0);
                    int columnBase = values.GetLowerBound(1);
                    int rows = Math.Min(values.GetLength(0), lastRow - firstRow + 1);
                    int columns = Math.Min(values.GetLength(1), lastColumn - firstColumn + 1);
                    for (int r = 0; r < rows; r++)
                        for (int c = 0; c < columns; c++)
                            SetCellValue(Sheet.Cell(firstRow + r, firstColumn + c), values.GetValue(rowBase + r, columnBase + c));
                    return;
                }
                for (int r = firstRow; r <= lastRow; r++)
                    for (int c = firstColumn; c <= lastColumn; c++)
                        SetCellValue(Sheet.Cell(r, c), value);
            }
        }

        /// <summary>
        /// Value is the same as Value2 in this stub, whereas Excel's Value and Value2 differ: Value
        /// gives dates as DateTime and currency as Decimal.
        /// </summary>
        public object Value
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        /// <summary>
        /// RangeValueDataType is ignored here, both when getting and when setting; in Excel, the
        /// XML types read or write the range as XML.
        /// </summary>
        public object get_Value(object RangeValueDataType = null)
        {
            return Value2;
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            Value2 = value;
        }

        private static object CellValue(IXLCell cell)
        {
            XLCellValue value = cell.Value;
            if (value.IsBoolean)
                return value.GetBoolean();
            if (value.IsNumber)
                return value.GetNumber();
            if (value.IsDateTime)
                return value.GetDateTime();
            if (value.IsTimeSpan)
                return value.GetTimeSpan();
            if (value.IsText && value.GetText().Length > 0)
                return value.GetText();
            return null;
        }

        private static void SetCellValue(IXLCell cell, object value)
        {
            if (value == null || value == DBNull.Value)
                cell.Clear(XLClearOptions.Contents);
            else if (value is string && ((string)value).StartsWith("="))
                cell.FormulaA1 = ((string)value).Substring(1);
            else
                cell.Value = XLCellValue.FromObject(value);
        }

        /// <summary>The text of the first cell as it is shown.</summary>
        public object Text
        {
            get { return FirstCell.IsEmpty() ? string.Empty : FirstCell.GetFormattedString(); }
        }

        /// <summary>
        /// Only the first cell is read here, while Excel gives an array of formulas for a range of
        /// several cells.
        /// </summary>
        public object Formula
        {
            get { return FirstCell.HasFormula ? "=" + FirstCell.FormulaA1 : Convert.ToString(FirstCell.Value); }
            set { Value2 = value; }
        }

        /// <summary>
        /// The first cell's format is returned here, while Excel gives null when the cells' formats
        /// differ.
        /// </summary>
        public object NumberFormat
        {
            get { return FirstCell.Style.NumberFormat.Format; }
            set { XLRange.Style.NumberFormat.Format = Convert.ToString(value); }
        }

        public Interior Interior { get { return new Interior(XLRange); } }
        public Font Font { get { return new Font(XLRange); } }

        public object WrapText
        {
            get { return FirstCell.Style.Alignment.WrapText; }
            set { XLRange.Style.Alignment.WrapText = Convert.ToBoolean(value); }
        }

        public object ColumnWidth
        {
            get { return Sheet.Column(firstColumn).Width; }
            set { Sheet.Columns(firstColumn, lastColumn).Width = Convert.ToDouble(value); }
        }

        public object RowHeight
        {
            get { return Sheet.Row(firstRow).Height; }
            set { Sheet.Rows(firstRow, lastRow).Height = Convert.ToDouble(value); }
        }

        /// <summary>Inserts as many empty rows (or columns) as the range has, moving the cells down (or right).</summary>
        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            // CopyOrigin is ignored here, while Excel by default copies the format of the
            // neighbouring cells into the new ones. Without Shift, a block of cells here moves
            // down unless it is a Columns range, whereas Excel picks the direction from the
            // block's shape.
            bool right = Shift is XlInsertShiftDirection ? (XlInsertShiftDirection)Shift == XlInsertShiftDirection.xlShiftToRight : kind == Kind.Columns;
            if (kind == Kind.Rows && lastColumn == XLHelper.MaxColumnNumber)
                Sheet.Row(firstRow).InsertRowsAbove(lastRow - firstRow + 1);
            else if (kind == Kind.Columns && lastRow == XLHelper.MaxRowNumber)
                Sheet.Column(firstColumn).InsertColumnsBefore(lastColumn - firstColumn + 1);
            else if (right)
                XLRange.InsertColumnsBefore(lastColumn - firstColumn + 1);
            else
                XLRange.InsertRowsAbove(lastRow - firstRow + 1);
            return true;
        }

        /// <summary>
        /// Without Shift, a block of cells here always moves up, whereas Excel picks the direction
        /// from the block's shape.
        /// </summary>
        public object Delete(object Shift = null)
        {
            if (kind == Kind.Rows && lastColumn == XLHelper.MaxColumnNumber)
                Sheet.Rows(firstRow, lastRow).Delete();
            else if (kind == Kind.Columns && lastRow == XLHelper.MaxRowNumber)
                Sheet.Columns(firstColumn, lastColumn).Delete();
            else
                XLRange.Delete(Shift is XlInsertShiftDirection && (XlInsertShiftDirection)Shift == XlInsertShiftDirection.xlShiftToRight ? XLShiftDeletedCells.ShiftCellsLeft : XLShiftDeletedCells.ShiftCellsUp);
            return true;
        }

        /// <summary>Fits the widths of the range's columns (or heights of its rows) to their contents.</summary>
        public object AutoFit()
        {
            if (kind == Kind.Rows)
                Sheet.Rows(firstRow, lastRow).AdjustToContents();
            else
                Sheet.Columns(firstColumn, lastColumn).AdjustToContents();
            return true;
        }

        /// <summary>
        /// Across is ignored here, so the whole block becomes one merged cell; in Excel, Across
        /// true merges each row on its own.
        /// </summary>
        public object Merge(object Across = null)
        {
            XLRange.Merge();
            return true;
        }

        /// <summary>
        /// Nothing is selected here, while Excel selects the range.
        /// </summary>
        public object Select()
        {
            return true;
        }

        /// <summary>
        /// Nothing is activated here, while Excel makes the range's cell the active one.
        /// </summary>
        public object Activate()
        {
            return true;
        }

        public object Clear()
        {
            XLRange.Clear();
            return true;
        }

        public Range Cells { get { return new Range(worksheet, firstRow, firstColumn, lastRow, lastColumn); } }

        /// <summary>Each row of Rows, each column of Columns, else each cell by rows.</summary>
        public IEnumerator GetEnumerator()
        {
            List<Range> parts = new List<Range>();
            for (int i = 1; i <= Count; i++)
                parts.Add(this[i]);
            return parts.GetEnumerator();
        }
    }

    /// <summary>The fill of a range; Color is an OLE colour.</summary>
    public class Interior
    {
        private readonly IXLRange range;

        internal Interior(IXLRange range)
        {
            this.range = range;
        }

        public object Color
        {
            get { return ColorTranslator.ToOle(range.FirstCell().Style.Fill.BackgroundColor.Color); }
            set { range.Style.Fill.BackgroundColor = XLColor.FromColor(ColorTranslator.FromOle(Convert.ToInt32(value))); }
        }
    }

    /// <summary>The font of a range; Color is an OLE colour.</summary>
    public class Font
    {
        private readonly IXLRange range;

        internal Font(IXLRange range)
        {
            this.range = range;
        }

        private IXLFont First { get { return range.FirstCell().Style.Font; } }

        public object Color
        {
            get { return ColorTranslator.ToOle(First.FontColor.Color); }
            set { range.Style.Font.FontColor = XLColor.FromColor(ColorTranslator.FromOle(Convert.ToInt32(value))); }
        }

        public object Bold
        {
            get { return First.Bold; }
            set { range.Style.Font.Bold = Convert.ToBoolean(value); }
        }

        public object Italic
        {
            get { return First.Italic; }
            set { range.Style.Font.Italic = Convert.ToBoolean(value); }
        }

        public object Size
        {
            get { return First.FontSize; }
            set { range.Style.Font.FontSize = Convert.ToDouble(value); }
        }

        public object Name
        {
            get { return First.FontName; }
            set { range.Style.Font.FontName = Convert.ToString(value); }
        }
    }
}
