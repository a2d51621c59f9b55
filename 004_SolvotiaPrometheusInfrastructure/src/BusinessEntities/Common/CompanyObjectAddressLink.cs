/*
 * Represents a dated link between an address and a company object. It can be built empty, as a
 * copy, or from a database row, and it is compared by value. GetObjFromDataReader starts from an
 * empty link with Id -1 and fills in whichever known columns the reader holds, so a row without a
 * column keeps the constructor default. Clone goes through the copy constructor, and Equals defers
 * to the == operator, which checks the base comparison before the address, object and period
 * fields.
 */
using System;
using System.Data;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Связь "Адреса" - "ТехОбъекты" 
    /// </summary>
    public sealed class CompanyObjectAddressLink : VersionedBusinessObject
    {
        #region CtorsDtors
        /// <summary>
        /// Any id of zero or below is stored as -1, so ids 0 and -7 both give Id -1; the period
        /// runs from Base.DatePeriodStart to Base.DatePeriodMax.
        /// </summary>
        public CompanyObjectAddressLink(long id)
            : base(id > 0 ? id : -1)
        {
            Address = string.Empty;
            CompanyObjectId = string.Empty;
            PeriodStartDate = Base.DatePeriodStart;
            PeriodEndDate = Base.DatePeriodMax;
        }

        public CompanyObjectAddressLink(CompanyObjectAddressLink obj)
            : base(obj)
        {
            Address = obj.Address;
            CompanyObjectId = obj.CompanyObjectId;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
        }
        #endregion
        #region Методы чтения из IDataReader
        public static CompanyObjectAddressLink GetObjFromDataReader(IDataReader dr)
        {
            var obj = new CompanyObjectAddressLink(-1);
            // Columns are matched by exact, case-sensitive name and unmatched columns are skipped;
            // if both id columns appear, the later one wins.
            for (int i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case "addresstocompanyobjectlinkid":
                    case "id":
                        obj.Id = Convert.ToInt64(dr[i]);
                        break;
                    case "address":
                        // The direct string casts need a non-null value; a DBNull here throws
                        // InvalidCastException.
                        obj.Address = (string)dr[i];
                        break;
                    case "company":
                        obj.CompanyObjectId = (string)dr[i];
                        break;
                    case "periodstartdate":
                        // A null date becomes Base.DatePeriodMin rather than the constructor
                        // default, and PeriodEndDateToString shows that end value as an empty
                        // string.
                        obj.PeriodStartDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMin;
                        break;
                    case "periodenddate":
                        obj.PeriodEndDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMin;
                        break;
                    case "rownumber":
                        // Unboxing needs the column to hold exactly a 64-bit integer; any other
                        // numeric type throws.
                        obj.RowNumberInList = (long)dr[i];
                        break;
                }
            return obj;
        }

        #endregion

        #region Свойства объекта

        public string Address { get; set; }
        public string CompanyObjectId { get; set; }

        public DateTime PeriodStartDate { get; set; }

        public DateTime PeriodEndDate { get; set; }

        public long RowNumberInList { get; set; }

        public string PeriodStartDateToString { get { return Base.GetShortDateByDispayStart(PeriodStartDate); } }

        public string PeriodEndDateToString { get { return PeriodEndDate != Base.DatePeriodMin ? Base.GetShortDateByDispayLimit(PeriodEndDate) : ""; } }

        #endregion

        #region Переопределения

        #region Overrides of VersionedBusinessObject

        public override object Clone()
        {
            return new CompanyObjectAddressLink(this);
        }

        public override bool Equals(object obj)
        {
            return obj is CompanyObjectAddressLink && this == (CompanyObjectAddressLink)obj;
        }

        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            // Each step multiplies by 397 and XORs the next field, so the same values in different
            // fields usually give different hashes.
            result = (result * 397) ^ this.Address.GetHashCode();
            result = (result * 397) ^ this.CompanyObjectId.GetHashCode();
            result = (result * 397) ^ this.PeriodStartDate.GetHashCode();
            result = (result * 397) ^ this.PeriodEndDate.GetHashCode();
            return result;
        }

        public static bool operator ==(CompanyObjectAddressLink obj1, CompanyObjectAddressLink obj2)
        {
            // When obj1 is null, the result is whatever the base comparison gives; otherwise all
            // four fields must also match.
            return (VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2 && ((object)obj1 == null || obj1.Address == obj2.Address && obj1.CompanyObjectId == obj2.CompanyObjectId && obj1.PeriodStartDate == obj2.PeriodStartDate && obj1.PeriodEndDate == obj2.PeriodEndDate);
        }

        [DebuggerStepThrough]
        public static bool operator !=(CompanyObjectAddressLink obj1, CompanyObjectAddressLink obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion

        public override string ToString()
        {
            return Address;
        }
        #endregion
    }
}
