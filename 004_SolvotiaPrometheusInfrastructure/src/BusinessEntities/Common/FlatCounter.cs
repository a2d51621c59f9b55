/*
 * Builds a counter tied to a flat. The base Counter columns are read first, then the flat's
 * account, service, address and person count are laid over them from the same reader row. Both
 * constructors set AccountId and the Service id to -1 until real values arrive.
 */
using System;
using System.Data;


namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public sealed class FlatCounter : Counter
    {
        #region constructors

        public FlatCounter()
        {
            AccountId = -1;
            Service = new Service(-1);
        }

        public FlatCounter(Counter obj)
            : base(obj)
        {
            AccountId = -1;
            Service = new Service(-1);
        }

		#endregion constructors

        public static FlatCounter GetObjFromDataReader(IDataReader dr)
        {
            // Counter.GetObjFromDataReader reads the shared columns, and the copy constructor
            // carries them over and resets AccountId and Service to -1 before the loop overwrites
            // them.
            FlatCounter result = new FlatCounter(Counter.GetObjFromDataReader(dr));

            // Columns are matched by exact name and unknown ones are ignored, so an absent
            // accountid or serviceid keeps -1 and an absent address leaves Address null.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "accountid":
                        result.AccountId = (dr[i] != DBNull.Value) ? (long)dr[i] : -1;
                        break;
                    case "serviceid":
                        result.Service = new Service((dr[i] != DBNull.Value) ? (long)dr[i] : -1);
                        break;
                    case "address":
                        result.Address = (dr[i] != DBNull.Value) ? (string)dr[i] : string.Empty;
                        break;

                    case "count_person":
                        result.CountPerson4GroupPart = (long)dr[i];

                        break;
                }
            }
            return result;
        }


        #region BusinessProperties

        public Service Service { get; set; }
        public long AccountId { get; set; }
        public string Address { get; set; }
        public long CountPerson4GroupPart { get; set; }

		#endregion BusinessProperties
    }
}
