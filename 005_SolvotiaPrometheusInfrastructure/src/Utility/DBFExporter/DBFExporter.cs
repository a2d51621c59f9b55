/*
 * Writes a list of row objects as a dBASE table. WriteToStream emits, in this order, a 32-byte
 * file header, the field descriptors from a ContentWriter built for TExportSpecification, a 0x0D
 * terminator and the records. Each record starts with a space flag, and records are encoded in
 * code page 866. The header's counts and sizes are taken from Rows and the ContentWriter at write
 * time, so rows must be added before GetStream or ExportToFile is called.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.Writers;

    public class DBFExporter<TExportSpecification>
    {
        /// <summary>
        /// File header fields in the order WriteFileHeader writes them; their sizes add up to 32
        /// bytes (4 + 4 + 2 + 2 + 2 + 1 + 1 + 8 + 2 + 2 + 1 + 1 + 2).
        /// </summary>
        private struct DBFHeader
        {
            public byte DbfVersion;
            public byte Year;
            public byte Month;
            public byte Day;

            public int RecordCount;
            public short HeaderSize;
            public short RecordSize;

            public short Reserved1;
            public byte Trans;
            public byte Encrypt;
            public long Reserved21;
            public short Reserved22;
            public short Reserved23;
            public byte MDX;
            public byte LangId;
            public short Reserved3;
        }

        private readonly ContentWriter _contentWriter = new ContentWriter(typeof(TExportSpecification));

        /// <summary>
        /// Defaults to the moment the exporter is created; only its day, month and year reach the
        /// header.
        /// </summary>
        private DateTime _lastModifiedDate = DateTime.Now;

        /// <summary>
        /// A space in a record's first byte marks it as not deleted; RecordSize counts this byte.
        /// </summary>
        private const string NotDeletedMark = (" ");

        public DateTime LastModifiedDate
        {
            get { return _lastModifiedDate; }
            set { _lastModifiedDate = value; }
        }

        private readonly List<TExportSpecification> _rows = new List<TExportSpecification>();
        /// <summary>
        /// The returned MemoryStream is left at the point where writing stopped and nothing here
        /// rewinds it, so a reader must seek to 0 first.
        /// </summary>
        public Stream GetStream() { Stream result = new MemoryStream(); WriteToStream(result); return result; }

        public void ExportToFile(String fileName)
        {
            // FileMode.Create replaces any existing file of that name.
            Stream stream = new FileStream(fileName, FileMode.Create);
            WriteToStream(stream);
            stream.Flush();
            stream.Close();
        }

        private void WriteToStream(Stream toStream)
        {
            WriteFileHeader(toStream);
            _contentWriter.WriteHeader(toStream, 1, new NamingParameters());
            WriteHeaderTerminator(toStream);
            WriteRows(toStream);
        }

        public List<TExportSpecification> Rows { get { return _rows; } }

        /// <summary>
        /// With no rows nothing is written here, not even the 0x1A end mark. The StreamWriter is
        /// flushed but not disposed, because disposing it would close toStream.
        /// </summary>
        private void WriteRows(Stream toStream)
        {
            if (Rows.Count == 0)
            {
                return;
            }
            StreamWriter streamWriter = new StreamWriter(toStream, Encoding.GetEncoding(866));
            foreach (TExportSpecification row in Rows)
            {
                streamWriter.Write(NotDeletedMark);
                _contentWriter.WriteValue(row, streamWriter);
            }
            streamWriter.Write((char)0x1a); // end of file signature
            streamWriter.Flush();
        }

        private static void WriteHeaderTerminator(Stream rez)
        {
            rez.WriteByte(0x0d);
        }

        private void WriteFileHeader(Stream toStream)
        {
            // The BinaryWriter writes little-endian values and is not disposed, so toStream stays
            // open for the descriptors and rows that follow.
            var writer = new BinaryWriter(toStream);
            var dbfHeader = GetDBFHeader();
            writer.Write(dbfHeader.DbfVersion);       // version
            writer.Write(dbfHeader.Year);              // year
            writer.Write(dbfHeader.Month);              // month
            writer.Write(dbfHeader.Day);              // day
            writer.Write(dbfHeader.RecordCount);    // number of records in file (4 bytes)
            writer.Write(dbfHeader.HeaderSize);       // length of header structure (2 bytes)
            writer.Write(dbfHeader.RecordSize);       // length of each record (2 bytes)
            writer.Write(dbfHeader.Reserved1);        // reserved, filled with zeros
            writer.Write(dbfHeader.Trans);              // dBASE IV transaction flag
            writer.Write(dbfHeader.Encrypt);              // encryption flag
            writer.Write(dbfHeader.Reserved21);      // 8 bytes for LAN: reserved
            writer.Write(dbfHeader.Reserved22);
            writer.Write(dbfHeader.Reserved23);
            writer.Write(dbfHeader.MDX);              // MDX Flag
            writer.Write(dbfHeader.LangId);              // Language Driver ID
            writer.Write(dbfHeader.Reserved3);       // reserved, filled with zeros
        }

        private DBFHeader GetDBFHeader()
        {
            // Only the last two digits of the year are kept. RecordSize adds 1 to the total field
            // length for the deletion flag byte.
            return new DBFHeader
            {
                DbfVersion = 3,
                Day = (byte)LastModifiedDate.Day,
                Month = (byte)LastModifiedDate.Month,
                Year = (byte)(LastModifiedDate.Year % 100),
                Encrypt = 0,
                HeaderSize = GetHeaderSize(),
                LangId = 0,
                MDX = 0,
                RecordCount = Rows.Count,
                RecordSize = (Int16)(1 + _contentWriter.FieldTotalLength),
                Reserved1 = 0,
                Trans = 0,
                Reserved21 = 0,
                Reserved22 = 0,
                Reserved23 = 0,
                Reserved3 = 0
            };
        }

        /// <summary>
        /// Covers the 32-byte file header, one 32-byte descriptor per field and the one-byte
        /// terminator; with 3 fields this is 1 + 32 + 96 = 129.
        /// </summary>
        private Int16 GetHeaderSize() { return (Int16)(1 + 32 + 32 * _contentWriter.FieldCount); }
    }
}
