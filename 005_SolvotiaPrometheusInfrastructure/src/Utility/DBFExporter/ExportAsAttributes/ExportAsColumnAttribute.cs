/*
 * Attributes placed on properties or fields describe how a member is exported to a DBF table. Each
 * keeps its constructor arguments, and its GetWriter call builds the matching writer. The writer
 * can be a single character, date, logical or numeric column, or a fixed-length array of character
 * or numeric columns. It can also be a ContentWriter for another type, used alone or repeated over
 * an index range. Each GetWriter call returns a new writer.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes
{
    using System;
    using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.Writers;

    /// <summary>
    /// AttributeUsage is inherited by every derived attribute, so all of them apply only to
    /// properties and fields. Since AllowMultiple stays false, a member can carry each concrete
    /// attribute at most once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public abstract class ExportToDBFAttributeBase : Attribute
    {
        public abstract IWriter GetWriter();
    }

    /// <summary>
    /// Base for attributes that map a member to a single named column; ColumnName can also be
    /// changed after construction.
    /// </summary>
    public abstract class ExportAsColumnAttributeBase : ExportToDBFAttributeBase
    {
        public string ColumnName { get; set; }
        public override abstract IWriter GetWriter();
        protected ExportAsColumnAttributeBase(string columnName)
        {
            this.ColumnName = columnName;
        }
    }
    
    public class ExportAsCharacterColumnAttribute : ExportAsColumnAttributeBase
    {
        private readonly Byte _totalLength;
        private readonly Boolean _truncateIfLonger;
        /// <summary>
        /// The size is a byte, so a column is at most 255 characters wide; the truncate flag goes
        /// to CharacterFieldWriter unchanged.
        /// </summary>
        public ExportAsCharacterColumnAttribute(string columnName, byte totalSize, Boolean truncateIfLonger)
            : base(columnName)
        {
            this._totalLength = totalSize;
            this._truncateIfLonger = truncateIfLonger;
        }
        /// <summary>
        /// Leaves truncation off.
        /// </summary>
        public ExportAsCharacterColumnAttribute(string columnName, byte totalSize):this(columnName, totalSize, false)
        {}
        public override IWriter GetWriter()
        {
            return new CharacterFieldWriter(this.ColumnName, this._totalLength, this._truncateIfLonger);
        }
    }
    
    public class ExportAsDateColumnAttribute : ExportAsColumnAttributeBase
    {
        public ExportAsDateColumnAttribute(string columnName): base(columnName){}
        public override IWriter GetWriter()
        {
            return new DateFieldWriter(this.ColumnName);
        }
    }
    
    public class ExportAsLogicalColumnAttribute : ExportAsColumnAttributeBase
    {
        public ExportAsLogicalColumnAttribute(string columnName) : base(columnName) { }
        public override IWriter GetWriter()
        {
            return new LogicalFieldWriter(ColumnName);
        }
    }

    public class ExportAsNumericColumnAttribute : ExportAsColumnAttributeBase
    {
        private readonly Byte _totalLength;
        private readonly Byte _decimalPlaces;
        /// <summary>
        /// Both the width and the decimal places are bytes, so each is at most 255; they go to
        /// NumericFieldWriter unchanged.
        /// </summary>
        public ExportAsNumericColumnAttribute(string columnName, byte totalSize, byte decimalPlaces)
            : base(columnName)
        {
            this._totalLength = totalSize;
            this._decimalPlaces = decimalPlaces;
        }
        public override IWriter GetWriter()
        {
            return new NumericFieldWriter(this.ColumnName, this._totalLength, this._decimalPlaces);
        }
    }

    /// <summary>
    /// Repeats one character column arrayLength times, using the column name format and the
    /// variable name given here.
    /// </summary>
    public class ExportAsCharacterColumnArrayAttribute : ExportToDBFAttributeBase
    {
        private readonly Byte _fieldSize;
        private readonly Byte _arrayLength;
        private readonly String _namingVariableName;
        private readonly String _columnNameFormat;
        public ExportAsCharacterColumnArrayAttribute(string columnNameFormat, string variableName, byte arrayLength, byte fieldSize)
        {
            this._columnNameFormat = columnNameFormat;
            this._arrayLength = arrayLength;
            this._fieldSize = fieldSize;
            this._namingVariableName = variableName;
        }

        /// <summary>
        /// The 1 sits in the slot that ExportByContentArrayAttribute fills with startFrom, so the
        /// range runs from 1 to arrayLength. Each element truncates, unlike the single character
        /// column's default.
        /// </summary>
        public override IWriter GetWriter()
        {
            return new ArrayWriter(this._namingVariableName, 1, this._arrayLength,
                new CharacterFieldWriter(this._columnNameFormat, this._fieldSize, true));
        }
    }
    
    public class ExportAsNumericArrayAttribute : ExportToDBFAttributeBase
    {
        private String _columnNameFormat;
        private String _namingVariableName;
        private Byte _fieldSize;
        private Byte _decimalPlaces;
        private Byte _arrayLength;
        public ExportAsNumericArrayAttribute (string columnNameFormat, string variableName, byte arrayLength, byte fieldSize, byte decimalPlaces)
        {
            this._columnNameFormat = columnNameFormat;
            this._arrayLength = arrayLength;
            this._fieldSize = fieldSize;
            this._decimalPlaces = decimalPlaces;
            this._namingVariableName = variableName;
        }

        public override Writers.IWriter GetWriter()
        {
            // The range likewise runs from 1 to arrayLength, with every element sharing the same
            // width and decimal places.
            return new ArrayWriter(this._namingVariableName, 1, this._arrayLength,
                new NumericFieldWriter(this._columnNameFormat, this._fieldSize, this._decimalPlaces));
        }
    }

    public class ExportByContentArrayAttribute : ExportToDBFAttributeBase
    {
        private Byte _startFrom;
        private Byte _end;
        private String _variableName;
        private Type _containedType;
        public ExportByContentArrayAttribute(byte startFrom, byte end, string variableName, Type containnedType)
        {
            this._startFrom = startFrom;
            this._end = end;
            this._variableName = variableName;
            this._containedType = containnedType;
        }

        public override Writers.IWriter GetWriter()
        {
            // Unlike the fixed arrays, both the start and the end of the range come from the
            // attribute, and each element is written by a ContentWriter for the contained type.
            return new ArrayWriter(this._variableName, this._startFrom, this._end,
                new ContentWriter(this._containedType));
        }
    }

    public class ExportByContentAttribute : ExportToDBFAttributeBase
    {
        private Type _contentType;
        public ExportByContentAttribute(Type contentType)
        {
            this._contentType = contentType;
        }

        public override Writers.IWriter GetWriter()
        {
            // Writes the member through a ContentWriter for the given type instead of as a single
            // column.
            return new ContentWriter(this._contentType);
        }
    }
}
