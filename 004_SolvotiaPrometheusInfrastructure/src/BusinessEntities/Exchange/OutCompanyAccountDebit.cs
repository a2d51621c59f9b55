/*
 * Holds one debt row read from storage: a code, a Fio string, an imported address, the debt sum, a
 * target month, the source file name and row index, and an account number object that holds only
 * the account id when read. GetObjFromDataReader fills it column by column from the current reader
 * row, and the copy constructor serves Clone. Equals relies on the == operator, which compares the
 * row's own fields and Version after the base check. GetHashCode mixes those fields and the
 * account number into the base hash.
 */
using System;
using System.Data;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange
{
    /// <summary>
    /// Долг организации по ЛС.
    /// </summary>
    public sealed class OutCompanyAccountDebit : VersionedBusinessObject
    {
        /// <summary>
        /// Chains to the id constructor with -1, so both construction paths share one set of
        /// defaults.
        /// </summary>
        public OutCompanyAccountDebit()
            : this(-1)
        {

        }

        public OutCompanyAccountDebit(long id)
            : base(id)
        {
            // The four strings start empty rather than null, which GetHashCode needs because it
            // calls GetHashCode on each of them. TargetMonth starts at default(DateTime).
            Code = Fio = ImportedAddress = FileName = string.Empty;
            Fullnumber = new AccountFullNumber();
            TargetMonth = new DateTime();
            RowIndex = 0;
        }

        public OutCompanyAccountDebit(OutCompanyAccountDebit obj)
            : base(obj)
        {
            Code = obj.Code;
            Fio = obj.Fio;
            ImportedAddress = obj.ImportedAddress;
            DebitSum = obj.DebitSum;

            // Fullnumber is assigned straight from the source object rather than rebuilt.
            Fullnumber = obj.Fullnumber;
            TargetMonth = obj.TargetMonth;
            FileName = obj.FileName;
            RowIndex = obj.RowIndex;
        }

        /// <summary>
        /// Matches columns by exact name and skips any column it does not know. Only accountid
        /// tolerates DBNull; the other columns are cast directly, and row_index must hold an int,
        /// not a long.
        /// </summary>
        public static OutCompanyAccountDebit GetObjFromDataReader(IDataReader dr)
        {
            var dataObj = new OutCompanyAccountDebit();

            for (int i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case ("outcompany_account_debit_id"):
                        dataObj.Id = (long)dr[i];
                        break;
                    case ("code"):
                        dataObj.Code = (string)dr[i];
                        break;
                    case ("fio"):
                        dataObj.Fio = (string)dr[i];
                        break;
                    case ("imported_address"):
                        dataObj.ImportedAddress = (string)dr[i];
                        break;
                    case ("debit_sum"):
                        dataObj.DebitSum = (decimal)dr[i];
                        break;
                    case ("accountid"):
                        // Builds a fresh AccountFullNumber holding only the account id, or -1 for
                        // DBNull, instead of reading the other account number columns.
                        dataObj.Fullnumber = new AccountFullNumber
                        {
                            AccountId = dr[i] != DBNull.Value
                            ? (long)dr[i]
                            : -1
                        };
                        break;
                    case ("target_month"):
                        dataObj.TargetMonth = (DateTime)dr[i];
                        break;
                    case ("file_name"):
                        dataObj.FileName = (string)dr[i];
                        break;
                    case ("row_index"):
                        dataObj.RowIndex = (int)dr[i];
                        break;
                    case ("version"):
                        dataObj.Version = (DateTime)dr[i];
                        break;
                    default:
                        break;
                }
            return dataObj;
        }

        #region Identity & Navigation properties

        public string Code { get; set; }

        public string Fio { get; set; }

        public string ImportedAddress { get; set; }

        public decimal DebitSum { get; set; }

        public AccountFullNumber Fullnumber { get; set; }

        public DateTime TargetMonth { get; set; }

        public string FileName { get; set; }

        public int RowIndex { get; set; }

        public override object Clone()
        {
            return new OutCompanyAccountDebit(this);
        }

        public override bool Equals(object obj)
        {
            return obj is OutCompanyAccountDebit && this == (OutCompanyAccountDebit)obj;
        }

        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            // Each member is dereferenced without a null check, so this throws
            // NullReferenceException if any of these strings or Fullnumber was set to null after
            // construction.
            hashCode = (hashCode * 397) ^ Code.GetHashCode();
            hashCode = (hashCode * 397) ^ Fio.GetHashCode();
            hashCode = (hashCode * 397) ^ ImportedAddress.GetHashCode();
            hashCode = (hashCode * 397) ^ DebitSum.GetHashCode();
            hashCode = (hashCode * 397) ^ TargetMonth.GetHashCode();
            hashCode = (hashCode * 397) ^ FileName.GetHashCode();
            hashCode = (hashCode * 397) ^ Fullnumber.GetHashCode();
            hashCode = (hashCode * 397) ^ RowIndex.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Runs the VersionedBusinessObject == operator first, then requires Id, Code, Fio,
        /// ImportedAddress, DebitSum, FileName, TargetMonth, RowIndex and Version all to match;
        /// Fullnumber is not compared. Decimal == ignores trailing zeros, so 5.0 and 5.00 match.
        /// </summary>
        public static bool operator ==(OutCompanyAccountDebit obj1, OutCompanyAccountDebit obj2)
        {
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                if ((object)obj1 == null)
                    return true;
                return obj1.Id == obj2.Id
                    && obj1.Code == obj2.Code
                    && obj1.Fio == obj2.Fio
                    && obj1.ImportedAddress == obj2.ImportedAddress
                    && obj1.DebitSum == obj2.DebitSum
                    && obj1.FileName == obj2.FileName
                    && obj1.TargetMonth == obj2.TargetMonth
                    && obj1.RowIndex == obj2.RowIndex
                    && obj1.Version == obj2.Version;
            }
            else
                return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(OutCompanyAccountDebit obj1, OutCompanyAccountDebit obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
