/*
 * Presents a DBFile's records as a sequence of T. DbfRecords supplies each record's raw values,
 * and T.ParseRow turns them into a new T. The indexer and the nested enumerator both parse on
 * every access, so nothing is cached and repeated reads of one record give separate T objects. The
 * wrapper owns the file: Dispose closes it and drops the record collection, so Dispose must be the
 * last call.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools
{
    public class DbfRows<T> : IEnumerable<T>, IDisposable
        where T : ITableSavable<T>, new()
    {
        private DbfRecords Records;
        internal DbfRows(DBFile dbf)
        {
            Records = new DbfRecords(dbf);
        }

        public T  this[int index]
        {
            get
            {
                // The index is passed on to DbfRecord without a range check here.
                return new T().ParseRow(Records[index].GetItems());
            }
        }
        public int Count { get { return Records.Count; } }


        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            return new DbfEnumerator(this);
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new DbfEnumerator(this);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Records.DbfFile.Dispose();
            // After this, any indexer, Count or GetEnumerator call fails with
            // NullReferenceException.
            Records = null;
        }

        #endregion

        //-------------------------
        private class DbfEnumerator : IEnumerator<T>
        {
            IEnumerator Enumerator;
            public DbfEnumerator(DbfRows<T> rows)
            {
                // DbfRecords yields a DbfRecord positioned at -1, before the first record, so
                // MoveNext must be called before Current.
                Enumerator = rows.Records.GetEnumerator();
            }

            private T GetCurrent()
            {
                var sp = new T();
                return sp.ParseRow((Enumerator.Current as DbfRecord).GetItems());
            }


            #region IEnumerator<T> Members

            public T Current
            {
                get
                {
                    return GetCurrent();
                }
            }

            #endregion

            #region IDisposable Members

            public void Dispose()
            {
            }

            #endregion

            #region IEnumerator Members

            object IEnumerator.Current
            {
                get
                {
                    return GetCurrent();
                }
            }

            public bool MoveNext()
            {
                return Enumerator.MoveNext();
            }

            public void Reset()
            {
                Enumerator.Reset();
            }

            #endregion
        }
    }
}
