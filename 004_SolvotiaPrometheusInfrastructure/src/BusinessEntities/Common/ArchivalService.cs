/*
 * Records a service tied to an address object and a service group over a date range, with a note
 * and a heat region. GetObjFromDataReader overlays a data row on the parameterless constructor's
 * defaults, and Clone uses the copy constructor. Equality and hashing both cover the service id,
 * address, dates, note and group, on top of the plain BusinessObject comparison.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public sealed class ArchivalService : VersionedBusinessObject
    {
        #region .ctor

        /// <summary>
        /// Opens the period at midnight on the first day of the current month and closes it at the
        /// shared maximum date; for example, any moment in March gives March 1. ServiceGroupId -1
        /// marks no group. No base constructor is named, so the base parameterless one runs.
        /// </summary>
        public ArchivalService()
        {
            Note = string.Empty;
            Service = new Service();
            ServiceGroupId = -1;
            Address = string.Empty;
            PeriodStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            PeriodEndDate = Constants.Base.DatePeriodMax;
            HeatRegion = new HeatRegion();
        }

        /// <summary>
        /// Service and HeatRegion are shared by reference with the source.
        /// </summary>
        public ArchivalService(ArchivalService obj)
            : base(obj)
        {
            Note = obj.Note;
            Service = obj.Service;
            ServiceGroupId = obj.ServiceGroupId;
            Address = obj.Address;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            HeatRegion = obj.HeatRegion;
        }

        /// <summary>
        /// The archivalserviceid, serviceid and sourceid columns map DBNull to -1. The dates,
        /// addressobjectid, note, servicegroupid and version are cast directly and throw on DBNull.
        /// The addressobjectid value is stored in Address.
        /// </summary>
        public static ArchivalService GetObjFromDataReader(IDataReader dr)
        {
            var result = new ArchivalService();
            for (var i = 0; i < dr.FieldCount; i++)
           
                switch (dr.GetName(i))
                {
                    case "archivalserviceid":
                        result.Id = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;
                    case "serviceid":
                        result.Service = new Service(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case "sourceid":
                        result.HeatRegion = new HeatRegion(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case "periodstartdate":
                        result.PeriodStartDate = (DateTime)dr[i];
                        break;
                    case "periodenddate":
                        result.PeriodEndDate = (DateTime)dr[i];
                        break;
                    case "addressobjectid":
                        result.Address = (string)dr[i];
                        break;
                    case "note":
                        result.Note = (string)dr[i];
                        break;
                    case "servicegroupid":
                        result.ServiceGroupId = (long)dr[i];
                        break;
                    case "version":
                        result.Version = (DateTime)dr[i];
                        break;
                }
            return result;
        }
        #endregion

        #region Properties

        /// <summary> Услуга</summary>
        public Service Service { get; set; }

        /// <summary> Код объекта Адресного Класификатора</summary>
        public string Address { get; set; }

        
        public DateTime PeriodStartDate { get; set; }

        public DateTime PeriodEndDate { get; set; }

        public string Note { get; set; }

        public long ServiceGroupId { get; set; }

        public HeatRegion HeatRegion { get; set; }
        #endregion

        #region Overrides

        public override object Clone()
        {
            return new ArchivalService(this);
        }

        public override bool Equals(Object obj)
        {
            return (obj is ArchivalService) && (this == (ArchivalService)obj);
        }

        /// <summary>
        /// Address and Note are hashed without a null check, so both must be non-null here; the
        /// constructors set both to empty strings. HeatRegion takes no part, matching the operator.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ Service.Id.GetHashCode();
                hashCode = (hashCode * 397) ^ Address.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodStartDate.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodEndDate.GetHashCode();
                hashCode = (hashCode * 397) ^ Note.GetHashCode();
                hashCode = (hashCode * 397) ^ ServiceGroupId.GetHashCode();
                return hashCode;
            }
        }
        #endregion

        #region Operators

        /// <summary>
        /// Compares through the BusinessObject operator rather than the versioned one, then
        /// requires equal service id, address, dates, note and group. Service must be non-null on
        /// both sides for Service.Id to be read.
        /// </summary>
        public static bool operator ==(ArchivalService obj1, ArchivalService obj2)
        {
            if ((BusinessObject)obj1 != (BusinessObject)obj2)
                return false;
            if (ReferenceEquals(null, obj1))
                return true;

            return (obj1.Service.Id == obj2.Service.Id) &&
                   (obj1.Address == obj2.Address) &&
                   (obj1.PeriodStartDate == obj2.PeriodStartDate) &&
                   (obj1.PeriodEndDate == obj2.PeriodEndDate) &&
                   (obj1.Note == obj2.Note) &&
                   (obj1.ServiceGroupId == obj2.ServiceGroupId);
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(ArchivalService obj1, ArchivalService obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion
    }
}
