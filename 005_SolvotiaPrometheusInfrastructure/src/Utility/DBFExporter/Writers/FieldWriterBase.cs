/*
 * Base for writers of a single DBF field: WriteHeader emits the field's 32-byte descriptor and
 * WriteValue writes the field's text for one record. Derived classes supply FormatValueAsString;
 * this class handles null values, replacement of accented letters and preparing the name, which is
 * filled from NamingParameters, uppercased and cut to fit the name slot.
 */
using System;
using System.Text;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.Writers
{
    public abstract class FieldWriterBase : IWriter
    {
        #region Private Fields
        private string _columnName;
        private char _fieldTypeIdentifier;
        private byte _totalSize;
        private byte _decimalPlaces;

        //field description
        private short Reserved1 = 0;
        /// <summary>
        /// With Reserved1 these zero fields fill the rest of the descriptor; each field's type sets
        /// how many bytes it writes, so changing one changes the 32-byte size.
        /// </summary>
        private byte WorkAreaId = 0;
        private short MultiUser = 0;
        private byte SetField = 0;

        private int Reserved2_1 = 0;
        private short Reserver2_2 = 0;
        private byte Reserved2_3 = 0;
        private byte IncludeInMdx = 0;

        #endregion

        #region Public PRoperties
        public virtual string ColumnName
        {
            get { return _columnName; }
        }
        public char FieldTypeIdentifier
        {
            get { return _fieldTypeIdentifier; }
        }

        public byte TotalSize
        {
            get { return _totalSize; }
        }

        public byte DecimalPlaces
        {
            get { return _decimalPlaces; }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Applied in array order by ReplaceDiacritics; each listed accented letter becomes its
        /// plain ASCII letter.
        /// </summary>
        private Diacritic[] _diacritics = new Diacritic[]
        {
            new Diacritic('ş', 's'),
            new Diacritic('Ş', 'S'),
            new Diacritic('ţ', 't'),
            new Diacritic('Ţ', 'T'),
            new Diacritic('ă', 'a'),
            new Diacritic('Ă', 'A'),
            new Diacritic('î', 'i'),
            new Diacritic('Î', 'I'),
            new Diacritic('â', 'a'),
            new Diacritic('â', 'a'),
            new Diacritic('Â', 'A'),
        };
        private struct Diacritic
        {
            private char _original;
            private char _replacement;
            public char Original { get { return _original; } }
            public char Replacement { get { return _replacement; } }
            public Diacritic(char original, char replacement)
            {
                _original = original;
                _replacement = replacement;
            }
        }
        #endregion

        #region Protected methods
        protected abstract string FormatValueAsString(object value);
        protected string GetEmptyString(int length)
        {
            return ("").PadRight(length, ' ');
        }
        #endregion


        #region Public methods
        public FieldWriterBase(string columnName, char fieldTypeIdentifier, byte totalSize, byte decimalPlaces)
        {
            _columnName = columnName;
            _fieldTypeIdentifier = fieldTypeIdentifier;
            _totalSize = totalSize;
            _decimalPlaces = decimalPlaces;
        }
        public virtual void WriteHeader(System.IO.Stream outputStream, int offsetInRecord, NamingParameters namingParameters)
        {
            // The name and type are written as ASCII text and flushed before the BinaryWriter
            // writes, so the bytes land in descriptor order; neither writer is disposed, since
            // that would also close outputStream.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(outputStream, new ASCIIEncoding());
            writer.Write(GetPreparedFieldName(ColumnName, namingParameters));
            writer.Write(FieldTypeIdentifier);
            writer.Flush();

            System.IO.BinaryWriter binWriter = new System.IO.BinaryWriter(outputStream);
            // Byte layout after the 11-byte name and 1-byte type: 4-byte offset, size, decimals,
            // then 2+1+2+1+4+2+1+1 zero bytes, 32 in total; BinaryWriter writes the numbers
            // little-endian.
            binWriter.Write(offsetInRecord);
            binWriter.Write(TotalSize);
            binWriter.Write(DecimalPlaces);
            binWriter.Write(Reserved1);
            binWriter.Write(WorkAreaId);
            binWriter.Write(MultiUser);
            binWriter.Write(SetField);
            binWriter.Write(Reserved2_1);
            binWriter.Write(Reserver2_2);
            binWriter.Write(Reserved2_3);
            binWriter.Write(IncludeInMdx);
        }
        public virtual void WriteValue(object value, System.IO.StreamWriter streamWriter)
        {
            // A null value becomes TotalSize spaces so the record keeps its fixed width; for other
            // values the width rests on FormatValueAsString, as nothing here pads or cuts it.
            if (value == null)
            {
                streamWriter.Write(GetEmptyString(this.TotalSize));
                return;
            }
            streamWriter.Write(ReplaceDiacritics(FormatValueAsString(value)));
        }

        public string ReplaceDiacritics(string fromString)
        {
            string result = fromString;
            foreach (var diacritic in _diacritics)
            {
                result = result.Replace(diacritic.Original, diacritic.Replacement);
            }
            return result;
        }
        #endregion


        #region IWriter Members
        public short FieldTotalLength
        {
            get { return this.TotalSize; }
        }
        /// <summary>
        /// Each writer describes exactly one field, whose length is TotalSize.
        /// </summary>
        public byte FieldCount
        {
            get { return 1; }
        }
        #endregion




        #region Name Parsing
        private string GetPreparedFieldName(string formatName, NamingParameters namingParameters)
        {
            string result = namingParameters.ParseName(formatName);
            result = result.ToUpper().Trim();
            // Example: "{P}_total" with P="q1" gives "Q1_TOTAL", padded with NULs to 11
            // characters; longer names are cut to 10, so at least one NUL always ends the name.
            if (result.Length > 10)
            {
                result = result.Substring(0, 10);
            }
            result = result.PadRight(11, '\0');
            return result;
        }
        #endregion
    }
}
