/*
 * ServiceGroup is a business object built either through its constructors or from a database row
 * by GetObjFromDataReader. That method starts from the parameterless defaults and overwrites only
 * the columns it recognises. ToString shows just the service context, and the nested Period<T>
 * pairs a value with a start date and an end date.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities
{
    using Common;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class ServiceGroup : BusinessObject
    {
        public string Name { get; set; }
        public long Sortid { get; set; }
        public string Billsuffix { get; set; }
        public string ServiceContext { get; set; }
        public HeatRegion HeatRegion { get; set; }
        private IEnumerable<Period<Service>> Services { get; set; }

        /// <summary>
        /// Defaults are Id -1, a heat region with id -1, empty strings and Sortid 0;
        /// GetObjFromDataReader relies on them for columns the row lacks.
        /// </summary>
        public ServiceGroup() : base(-1)
        {
            Name = string.Empty;
            Billsuffix = string.Empty;
            ServiceContext = string.Empty;
            HeatRegion = new HeatRegion(-1);
        }

        public ServiceGroup(long id) : base(id)
        {
            Name = string.Empty;
            Billsuffix = string.Empty;
            ServiceContext = string.Empty;
            HeatRegion = new HeatRegion(-1);
        }

        public ServiceGroup(long id, HeatRegion heatRegion, string name, string serviceContext) : base(id)
        {
            HeatRegion = heatRegion;
            Name = name;
            ServiceContext = serviceContext;
        }

        public static ServiceGroup GetObjFromDataReader(IDataReader dr)
        {
            var result = new ServiceGroup();
            // Columns are matched by exact name, so unknown columns are skipped and missing ones
            // keep their defaults.
            for (var i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "servicegroupid":
                        // This is a direct unboxing cast: the value must be a boxed long, so
                        // DBNull or an int column here throws InvalidCastException.
                        result.Id = (long)dr[i];
                        break;

                    case "sourceid":
                        result.HeatRegion = new HeatRegion((long)dr[i]);
                        break;

                    case "billsuffix":
                        result.Billsuffix = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;

                    case "name":
                        result.Name = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;

                    case "context":
                        result.ServiceContext = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;

                    case "sortid":
                        // A NULL sort id becomes 0.
                        result.Sortid = dr[i] != DBNull.Value ? (long) dr[i] : 0;
                        break;
                }
            }

            return result;
        }

        public override string ToString()
        {
            // A null ServiceContext formats as an empty string rather than throwing.
            return string.Format("{0}", ServiceContext);
        }

        public class Period<T>
        {
            public DateTime PeriodEndDate { get; set; }

            public DateTime PeriodStartDate { get; set; }

            public T Value;
        }
    }
}
