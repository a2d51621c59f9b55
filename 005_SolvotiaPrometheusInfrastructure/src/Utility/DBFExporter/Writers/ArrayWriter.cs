namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.Writers
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// Writes the elements of a list member with one element writer, once for each number from
    /// start to end. The number is given to the column names as the naming variable, so a format
    /// such as "SUMMA_{n}" gives SUMMA_1, SUMMA_2 ... Missing elements are written empty.
    /// </summary>
    public class ArrayWriter : IWriter
    {
        private readonly string _variableName;
        private readonly byte _start;
        private readonly byte _end;
        private readonly IWriter _elementWriter;

        public ArrayWriter(string variableName, byte start, byte end, IWriter elementWriter)
        {
            _variableName = variableName;
            _start = start;
            _end = end;
            _elementWriter = elementWriter;
        }

        private int Length
        {
            get { return _end - _start + 1; }
        }

        public short FieldTotalLength
        {
            get { return (short)(Length * _elementWriter.FieldTotalLength); }
        }

        public byte FieldCount
        {
            get { return (byte)(Length * _elementWriter.FieldCount); }
        }

        public void WriteHeader(Stream toStream, Int32 offsetInRecord, NamingParameters namingParameters)
        {
            for (int number = _start; number <= _end; number++)
            {
                namingParameters[_variableName] = number.ToString(CultureInfo.InvariantCulture);
                _elementWriter.WriteHeader(toStream, offsetInRecord, namingParameters);
                offsetInRecord += _elementWriter.FieldTotalLength;
            }
            namingParameters.Remove(_variableName);
        }

        public void WriteValue(object value, StreamWriter streamWriter)
        {
            IList elements = value as IList;
            for (int index = 0; index < Length; index++)
            {
                _elementWriter.WriteValue(elements != null && index < elements.Count ? elements[index] : null, streamWriter);
            }
        }
    }
}
