using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools
{
    /// <summary>
    /// Collection view over the records of a DBFile; Count comes from the header record count, not
    /// from the file length.
    /// </summary>
    public class DbfRecords : ICollection
    {
        DBFile _file = null;

        internal DbfRecords(DBFile file)
        {
            _file = file;
        }

        /// <summary>
        /// Gets a reference to the underlying DBFile object that this DbfRecords object represents
        /// a collection of records from.
        /// </summary>
        public DBFile DbfFile
        {
            get
            {
                return _file;
            }
        }

        /// <summary>
        /// Gets a DbfRecord object representing one of the records in the underlying DbfFile object.
        /// </summary>
        /// <param name="index">
        /// An Integer value specifying the zero-based index of the DbfRecord object to return.
        /// </param>
        public DbfRecord this[int index]
        {
            get
            {
                // Returns a new record view each time, so two reads of the same index give
                // different objects.
                return new DbfRecord(DbfFile, index);
            }
        }

        /// <summary>
        /// Adds a new record to the underlying DBFile object.
        /// </summary>
        /// <param name="values">
        /// An array of objects representing the values to set the columns to in the new record.
        /// </param>
        public DbfRecord Add(object[] values)
        {
            // Checked before any write so a read-only file is never repositioned or changed.
            if (DbfFile.IsReadOnly)
            {
                throw new InvalidOperationException("DbfFileWrap object is readonly!");
            }
            // Positions at the slot just past the last record, so the new row is appended.
            DbfFile.GotoRecord(Count);
            // write the data:
            WriteRow(values);

            // inc the RecCount and set the new value in the file:
            DbfInformation info = DbfFile.DbfInfo;
            // Updates the in-memory count and the header count together; Count-1 is then the index
            // of the row just written.
            SetDbfRecCount(info.RecCount = info.RecCount+1);
            return new DbfRecord(DbfFile, Count-1);
        }

        /// <summary>
        /// Sets the deleted flag on the specified record.
        /// </summary>
        public void RemoveAt(int index)
        {
            // Marks the record only; Count stays the same and the row keeps its index.
            this[index].IsDeleted = true;            
        }

        /// <summary>
        /// Sets the record count in the file to 0.
        /// </summary>
        public void Clear()
        {
            // Resets only the header count to zero; the record bytes stay in the file.
            SetDbfRecCount(DbfFile.DbfInfo.RecCount = 0);
        }

        public void CopyTo(Array array, int index)
        {
            // Copies at most as many records as fit after index, e.g. length 10, index 7 and 5
            // records copies 3.
            int copies = array.Length - index;
            if (copies > Count)
            {
                copies = Count;
            }

            for (int i = 0; i < copies; i++)
            {
                array.SetValue(this[i], index);
                index++;
            }
        }

        public int Count
        {
            get
            {
                return DbfFile.DbfInfo.RecCount;
            }
        }

        public object SyncRoot
        {
            get
            {
                return DbfFile;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return DbfFile.IsSynchronized;
            }
        }

        public IEnumerator GetEnumerator()
        {
            // The record itself acts as the enumerator, starting at -1 so the first MoveNext moves
            // to record 0.
            return new DbfRecord(DbfFile, -1);
        }

        #region -= Private Helper Methods =-
        /// <summary>
        /// Writes values to a row on disk.
        /// </summary>
        private void WriteRow(object[] values)
        {
            BinaryWriter writer = new BinaryWriter(DbfFile.File, DbfFile.Encoding);

            // write the flag byte to indicate the rec is valid (not deleted):
            if (DbfFile.DbfInfo.Dbf4)
            {
                // The dBASE IV layout marks a live record with a space byte; the other layout
                // writes zero.
                writer.Write((byte)32);
            }
            else
            {

                writer.Write((byte)0); // yes it's valid (else it wouldn't be here)
            }
            for (int i = 0; i < DbfFile.DbfInfo.ColumnsInfo.Count; i++)
            {
                DbfColumnInformation colInfo = DbfFile.DbfInfo.ColumnsInfo[i];

                // Columns with no value supplied are written as an empty string, so a short array
                // still fills the whole row.
                object next = (i<values.Length)?values[i]:string.Empty;

                // Each field takes exactly its column size in bytes, keeping every record the same
                // length.
                byte[] chars = new byte[colInfo.Size];

                DbfFile.WriteObjectToBuffer(next, i, 0, chars);

                writer.Write(chars); // write the bytes to the file
            }
        }

        private void SetDbfRecCount(int count)
        {
            // The record count is stored at byte offset 4 of the header.
            DbfFile.File.Position = 4; // record count starts here

            BinaryWriter writer = new BinaryWriter(DbfFile.File, DbfFile.Encoding);
            writer.Write(count);
        }
        #endregion
    }
}
