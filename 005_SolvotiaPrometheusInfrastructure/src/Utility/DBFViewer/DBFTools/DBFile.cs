/*
 * Moves dBASE tables between disk and a DataTable. Save builds the column layout, then WriteTable
 * writes the header, the descriptors and the records through DbfRecords and ends with a 0x1A
 * marker. Load opens the file read-only, parses the header into DbfInformation and copies each
 * record that is not deleted through ReadRecord. All record access goes through GotoRecord, so
 * Open or WriteTable must first set both the stream and DbfInfo. FormatValue and ParseValue are
 * the pair that turn values into field text and back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools
{
    /// <summary>
    /// A dBASE file: a 32-byte header, one 32-byte descriptor per column, a 0x0D terminator, then
    /// the records of fixed length, each starting with its deletion flag. Text is in code page
    /// 866, like the files the exchange views read.
    /// </summary>
    public class DBFile : IDisposable
    {
        /// <summary>
        /// Null until Open or WriteTable runs, and null again after Close; the members that use the
        /// stream assume it is set.
        /// </summary>
        private Stream _file;
        private DbfInformation _dbfInfo;
        private bool _readOnly;
        private readonly Encoding _encoding = Encoding.GetEncoding(866);

        public Stream File
        {
            get { return _file; }
        }

        public DbfInformation DbfInfo
        {
            get { return _dbfInfo; }
        }

        public Encoding Encoding
        {
            get { return _encoding; }
        }

        public bool IsReadOnly
        {
            get { return _readOnly; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Writes the table's rows to a new file with the given layout and closes it; the values
        /// of each row are taken in the order of info's columns.
        /// </summary>
        public void WriteTable(string fileName, DataTable table, DbfInformation info)
        {
            // Any stream already open is closed first, so one instance can be reused for several
            // files.
            Close();
            _file = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
            _readOnly = false;
            _dbfInfo = info;
            // RecCount starts at zero, so the header written next describes an empty table.
            info.RecCount = 0;
            WriteHeader();
            var records = new DbfRecords(this);
            foreach (DataRow row in table.Rows)
            {
                records.Add(row.ItemArray);
            }
            // Moves past the last of RecCount records: with a header of 97 bytes, a record length
            // of 11 and three records, the 0x1A end marker lands at 97 + 3 × 11 = 130.
            GotoRecord(info.RecCount);
            _file.WriteByte(0x1A);
            Close();
        }

        public static void Save(string fileName, DataTable table, DbfInformation info)
        {
            using (var file = new DBFile())
            {
                file.WriteTable(fileName, table, info);
            }
        }

        /// <summary>
        /// Each column is as wide as its longest value.
        /// </summary>
        public static void Save(string fileName, DataTable table, bool dbf4)
        {
            var columns = new List<DbfColumnInformation>();
            foreach (DataColumn column in table.Columns)
            {
                var info = new DbfColumnInformation { Name = column.ColumnName, Type = column.DataType, Dbf4 = dbf4 };
                // Width is the length of the longest formatted value, capped at 254; a table with
                // no rows gives 1 through DefaultIfEmpty.
                info.Size = (byte)Math.Min(254, table.Rows.Cast<DataRow>().Select(row => FormatValue(row[column], info).Length).DefaultIfEmpty(1).Max());
                // A column that is null in every row formats to empty text and measures 0, so
                // every column is raised to at least one character.
                info.Size = Math.Max(info.Size, (byte)1);
                columns.Add(info);
            }
            Save(fileName, table, new DbfInformation(columns));
        }

        /// <summary>
        /// Reads the file into a table with one column per field; deleted records are left out.
        /// </summary>
        public static DataTable Load(string fileName)
        {
            using (var file = new DBFile())
            {
                file.Open(fileName);
                var table = new DataTable();
                foreach (var column in file.DbfInfo.ColumnsInfo)
                {
                    table.Columns.Add(column.Name, column.Type);
                }
                foreach (DbfRecord record in new DbfRecords(file))
                {
                    if (!record.IsDeleted)
                    {
                        table.Rows.Add(record.GetItems());
                    }
                }
                return table;
            }
        }

        public void GotoRecord(int index)
        {
            // The multiplication is done in long, so a large index times the record length cannot
            // overflow int.
            _file.Position = DbfInfo.HeaderLength + (long)index * DbfInfo.RecordLength;
        }

        /// <summary>
        /// Puts the value of a column into buffer at offset, as the column's Size bytes: text
        /// padded with spaces, numbers aligned right, dates as yyyyMMdd, logicals as T or F, and
        /// null as spaces.
        /// </summary>
        public void WriteObjectToBuffer(object value, int column, int offset, byte[] buffer)
        {
            var info = DbfInfo.ColumnsInfo[column];
            string text = FormatValue(value, info);
            // Only text columns are cut short. A 'C' column of size 5 stores "Hello world" as
            // "Hello", while 123456 in a numeric column of size 5 throws.
            if (text.Length > info.Size)
            {
                if (info.DbfType != 'C')
                {
                    throw new ArgumentException("The value " + text + " does not fit the " + info.Size + " characters of column " + info.Name);
                }
                text = text.Substring(0, info.Size);
            }
            // Text is padded on the right and every other type is right-aligned; null formats as
            // empty text and so becomes all spaces.
            text = info.DbfType == 'C' ? text.PadRight(info.Size) : text.PadLeft(info.Size);
            // Code page 866 is single-byte, so exactly Size bytes are written, starting at offset.
            Encoding.GetBytes(text, 0, text.Length, buffer, offset);
        }

        internal object[] ReadRecord(int index)
        {
            GotoRecord(index);
            var record = new byte[DbfInfo.RecordLength];
            // The whole record is read, deletion flag included, so the column offsets from
            // GetOffset index straight into it.
            _file.Read(record, 0, record.Length);
            var items = new object[DbfInfo.ColumnsInfo.Count];
            for (int column = 0; column < items.Length; column++)
            {
                var info = DbfInfo.ColumnsInfo[column];
                items[column] = ParseValue(Encoding.GetString(record, DbfInfo.GetOffset(column), info.Size), info);
            }
            return items;
        }

        public void Close()
        {
            if (_file != null)
            {
                _file.Close();
                _file = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        private void Open(string fileName)
        {
            Close();
            _file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            _readOnly = true;
            var reader = new BinaryReader(_file);
            // The fixed 32-byte header holds the version, three date bytes, the record count, the
            // header length, the record length and 20 reserved bytes.
            byte version = reader.ReadByte();
            reader.ReadBytes(3);
            int recCount = reader.ReadInt32();
            short headerLength = reader.ReadInt16();
            short recordLength = reader.ReadInt16();
            reader.ReadBytes(20);
            var columns = new List<DbfColumnInformation>();
            int first;
            // Each pass reads one byte to tell the 0x0D terminator, or end of stream (-1), from
            // the first byte of a 32-byte descriptor. The rest of the descriptor is then read into
            // the same buffer.
            while ((first = _file.ReadByte()) != 0x0D && first >= 0)
            {
                byte[] descriptor = new byte[32];
                descriptor[0] = (byte)first;
                _file.Read(descriptor, 1, 31);
                // Descriptor layout used here: the name in bytes 0 to 10, the type letter at 11,
                // the size at 16 and the decimal count at 17.
                char dbfType = (char)descriptor[11];
                columns.Add(new DbfColumnInformation
                {
                    Name = Encoding.GetString(descriptor, 0, 11).TrimEnd('\0').Trim(),
                    Type = DbfColumnInformation.TypeOf(dbfType),
                    Size = descriptor[16],
                    DecimalCount = descriptor[17],
                    Dbf4 = dbfType == 'F'
                });
            }
            _dbfInfo = new DbfInformation(columns)
            {
                RecCount = recCount,
                Dbf4 = (version & 0x07) == 4,
                HeaderLength = headerLength,
                RecordLength = recordLength
            };
        }

        private void WriteHeader()
        {
            var writer = new BinaryWriter(_file);
            DateTime today = DateTime.Today;
            writer.Write((byte)(DbfInfo.Dbf4 ? 4 : 3));
            // The update date is stored as the year modulo 100, then the month and the day.
            writer.Write((byte)(today.Year % 100));
            writer.Write((byte)today.Month);
            writer.Write((byte)today.Day);
            writer.Write(DbfInfo.RecCount);
            writer.Write(DbfInfo.HeaderLength);
            writer.Write(DbfInfo.RecordLength);
            writer.Write(new byte[20]);
            for (int column = 0; column < DbfInfo.ColumnsInfo.Count; column++)
            {
                var info = DbfInfo.ColumnsInfo[column];
                var name = new byte[11];
                byte[] nameBytes = Encoding.GetBytes(info.Name);
                // At most 10 name bytes are copied, leaving the 11th as a NUL; longer names are
                // cut.
                Array.Copy(nameBytes, name, Math.Min(10, nameBytes.Length));
                writer.Write(name);
                writer.Write((byte)info.DbfType);
                writer.Write(DbfInfo.GetOffset(column));
                writer.Write(info.Size);
                writer.Write(info.DecimalCount);
                writer.Write(new byte[14]);
            }
            // 0x0D ends the descriptor list, and Open stops reading descriptors on this byte.
            writer.Write((byte)0x0D);
        }

        /// <summary>
        /// The value as text before it is aligned in its field; numbers keep every decimal they
        /// have unless the column gives a decimal count.
        /// </summary>
        private static string FormatValue(object value, DbfColumnInformation info)
        {
            if (value == null || value == DBNull.Value)
            {
                // Empty text lets WriteObjectToBuffer fill the field with spaces, and makes null
                // count as zero width in Save.
                return string.Empty;
            }
            switch (info.DbfType)
            {
                case 'L':
                    return Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? "T" : "F";
                case 'D':
                    return Convert.ToDateTime(value, CultureInfo.InvariantCulture).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                case 'N':
                case 'F':
                    // With DecimalCount 2, 3.5 becomes "3.50". With 0, 3.5 stays "3.5" and 10
                    // becomes "10", keeping up to ten decimals.
                    return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(info.DecimalCount > 0 ? "F" + info.DecimalCount : "0.##########", CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Blank numbers, dates and logicals are read as DBNull.
        /// </summary>
        private static object ParseValue(string text, DbfColumnInformation info)
        {
            if (info.Type == typeof(string))
            {
                // Text keeps its leading spaces; only the trailing padding and NULs are removed.
                return text.TrimEnd(' ', '\0');
            }
            text = text.Trim(' ', '\0');
            DateTime date;
            if (info.Type == typeof(decimal) && text.Length > 0)
            {
                // A non-blank value that is not a valid invariant-culture number throws
                // FormatException here, unlike dates and logicals.
                return decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            if (info.Type == typeof(double) && text.Length > 0)
            {
                return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            // Dates not in yyyyMMdd form, blank ones included, fall through to DBNull.
            if (info.Type == typeof(DateTime) && DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            // A single T, t, Y or y reads as true, and F, f, N or n as false; any other character,
            // such as '?', gives DBNull.
            if (info.Type == typeof(bool) && text.Length == 1 && "TtYyFfNn".Contains(text))
            {
                return "TtYy".Contains(text);
            }
            return DBNull.Value;
        }
    }
}
