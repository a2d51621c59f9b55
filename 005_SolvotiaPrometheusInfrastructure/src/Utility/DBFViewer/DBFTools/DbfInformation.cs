using System;
using System.Collections.Generic;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools
{
    /// <summary>
    /// One column of a dBASE file: its name, the .NET type of its values, its width in bytes and
    /// its decimal count.
    /// </summary>
    public class DbfColumnInformation
    {
        public string Name { get; set; }

        public Type Type { get; set; }

        public byte Size { get; set; }

        public byte DecimalCount { get; set; }

        /// <summary>
        /// A dBASE IV column stores float and double values as a float ('F') field.
        /// </summary>
        public bool Dbf4 { get; set; }

        /// <summary>
        /// The field type letter written in the file header for Type.
        /// </summary>
        public char DbfType
        {
            get
            {
                switch (Type.GetTypeCode(Type))
                {
                    case TypeCode.Boolean:
                        return 'L';
                    case TypeCode.DateTime:
                        return 'D';
                    case TypeCode.Single:
                    case TypeCode.Double:
                        return Dbf4 ? 'F' : 'N';
                    case TypeCode.Byte:
                    case TypeCode.SByte:
                    case TypeCode.Int16:
                    case TypeCode.UInt16:
                    case TypeCode.Int32:
                    case TypeCode.UInt32:
                    case TypeCode.Int64:
                    case TypeCode.UInt64:
                    case TypeCode.Decimal:
                        return 'N';
                    default:
                        return 'C';
                }
            }
        }

        /// <summary>
        /// The .NET type that values of a field with the given type letter are read as.
        /// </summary>
        internal static Type TypeOf(char dbfType)
        {
            switch (dbfType)
            {
                case 'L':
                    return typeof(bool);
                case 'D':
                    return typeof(DateTime);
                case 'F':
                    return typeof(double);
                case 'N':
                    return typeof(decimal);
                default:
                    return typeof(string);
            }
        }
    }

    /// <summary>
    /// The layout of a dBASE file: its columns, its record count and the byte lengths of its
    /// header and records.
    /// </summary>
    public class DbfInformation
    {
        private readonly IList<DbfColumnInformation> _columnsInfo;

        /// <summary>
        /// Date columns are 8 bytes wide and logical ones 1, whatever size was given for them.
        /// </summary>
        public DbfInformation(IList<DbfColumnInformation> columnsInfo)
        {
            _columnsInfo = columnsInfo;
            foreach (var column in columnsInfo)
            {
                if (column.DbfType == 'D')
                {
                    column.Size = 8;
                }
                else if (column.DbfType == 'L')
                {
                    column.Size = 1;
                }
            }
            Dbf4 = columnsInfo.Count > 0 && columnsInfo.All(column => column.Dbf4);
            HeaderLength = (short)(32 + 32 * columnsInfo.Count + 1);
            RecordLength = (short)(1 + columnsInfo.Sum(column => column.Size));
        }

        public IList<DbfColumnInformation> ColumnsInfo
        {
            get { return _columnsInfo; }
        }

        public int RecCount { get; set; }

        public bool Dbf4 { get; set; }

        /// <summary>
        /// The file header with its field descriptors and the 0x0D terminator; the first record
        /// starts here.
        /// </summary>
        public short HeaderLength { get; internal set; }

        /// <summary>
        /// The deletion flag byte and the fields of one record.
        /// </summary>
        public short RecordLength { get; internal set; }

        /// <summary>
        /// The position of a column's field in the record, after the deletion flag.
        /// </summary>
        internal int GetOffset(int column)
        {
            return 1 + _columnsInfo.Take(column).Sum(info => info.Size);
        }
    }
}
