using System;
using System.Collections;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools
{
    /// <summary>
    /// One record of a DBFile, read from and written to the file on each access. As an
    /// enumerator it moves over the records of the file and is itself the current one.
    /// </summary>
    public class DbfRecord : IEnumerator
    {
        private readonly DBFile _file;
        private int _index;

        internal DbfRecord(DBFile file, int index)
        {
            _file = file;
            _index = index;
        }

        /// <summary>
        /// A record is deleted when its flag byte is '*'; clearing the flag writes the valid mark
        /// that DbfRecords writes for new rows.
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                _file.GotoRecord(_index);
                return _file.File.ReadByte() == '*';
            }
            set
            {
                if (_file.IsReadOnly)
                {
                    throw new InvalidOperationException("DbfFileWrap object is readonly!");
                }
                _file.GotoRecord(_index);
                _file.File.WriteByte(value ? (byte)'*' : (byte)(_file.DbfInfo.Dbf4 ? 32 : 0));
            }
        }

        /// <summary>
        /// The values of the record's fields, in column order.
        /// </summary>
        public object[] GetItems()
        {
            return _file.ReadRecord(_index);
        }

        public object Current
        {
            get { return this; }
        }

        public bool MoveNext()
        {
            _index++;
            return _index < _file.DbfInfo.RecCount;
        }

        public void Reset()
        {
            _index = -1;
        }
    }
}
