/*
 * Represents a utility with an Id, a name and a list of services exposed read-only.
 * GetObjFromDataReader reads the id and name from a data reader row, and GetUnionUtility builds an
 * entry named "Все". Equality requires the BusinessObject comparison to hold and the names to
 * match, and the hash combines the base hash with the name.
 */
using System;
using System.Collections.ObjectModel;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities
{
    using System.Data;

    public sealed class Utility : BusinessObject
    {
        private readonly System.Collections.Generic.List<Service> _services = new System.Collections.Generic.List<Service>();

        public Utility()
            : base(-1)
        {
            Name = string.Empty;
        }

        public Utility(long id)
            : base(id)
        {
            Name = string.Empty;
        }

        /// <summary>
        /// Assigns the source's list rather than copying it, so a clone and its source share one
        /// service list.
        /// </summary>
        public Utility(Utility obj) : base(obj)
        {
            Name = obj.Name;
            _services = obj._services;
        }

        public static Utility GetObjFromDataReader(IDataReader dr)
        {
            Utility result = new Utility();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "utilityid":
                        result.Id = (long) dr[i];
                        break;
                    case "name":
                        // A NULL name becomes an empty string, which keeps Name non-null as both
                        // constructors do.
                        result.Name = dr[i] == DBNull.Value ? string.Empty : (string) dr[i];
                        break;
                }
            }

            return result;
        }

        public string Name { get; set; }

        /// <summary>
        /// Wraps the live list in a new read-only view on every read; the view reflects later
        /// changes to the list but cannot change it.
        /// </summary>
        public ReadOnlyCollection<Service> Service
        { 
            get
            {
                return new ReadOnlyCollection<Service>(_services);
            } 
        }

        public static Utility GetUnionUtility()
        {
            // Passes the same -1 to the base that the parameterless constructor passes, so the
            // name is what sets this entry apart.
            return new Utility(-1) { Name = "Все"};
        }

        #region IClonable Members

        public override object Clone()
        {
            return new Utility(this);
        }

        #endregion

        #region Object Members

        public override bool Equals(object obj)
        {
            return (obj is Utility) && (this == (Utility)obj);
        }

        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            hashCode = (hashCode*397) ^ (Name != null ? Name.GetHashCode() : 0);

            return hashCode;
        }

        public static bool operator ==(Utility obj1, Utility obj2)
        {
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
                return (object)obj1 == null || obj1.Name == obj2.Name;

            return false;
        }

        public override string ToString()
        {
            return Name;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(Utility obj1, Utility obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
