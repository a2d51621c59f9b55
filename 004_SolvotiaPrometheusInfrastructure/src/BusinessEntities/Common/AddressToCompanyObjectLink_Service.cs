/*
 * Links a service to an address-to-company-object link for a period, and is loaded from a data
 * reader row by column name. The reader method starts from an empty instance and fills nested link
 * and service objects. Two text properties format the period dates through Base helpers.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public class AddressToCompanyObjectLink_Service : VersionedBusinessObject
    {
        /// <summary>
        /// Any id that is zero or negative is normalised to -1 before it reaches the base class,
        /// e.g. 0 becomes -1.
        /// </summary>
        public AddressToCompanyObjectLink_Service(long id)
            : base((id > 0) ? id : -1)

        {
            // Nested objects are created up front so the reader can assign their fields even when
            // their id columns are absent.
            AddressToCompanyObjectLink = new CompanyObjectAddressLink(-1);

            Service = new Service();
            // new DateTime() is DateTime.MinValue, which holds until the reader supplies a period
            // column.
            PeriodStartDate = new DateTime();
            PeriodEndDate = new DateTime();

        }

        public static AddressToCompanyObjectLink_Service GetObjFromDataReader(IDataReader dr)
        {
            // Passing 0 yields base id -1; Id is set later from
            // addresstocompanyobjectlinkserviceid if that column is present.
            AddressToCompanyObjectLink_Service obj = new AddressToCompanyObjectLink_Service(0);

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "addresstocompanyobjectlinkserviceid":
                        obj.Id = (long)dr[i];
                        break;
                    // This replaces the nested link object, so address and company object values
                    // read from earlier columns are lost if those columns come first in the row.
                    case "addresstocompanyobjectlinkid":
                        obj.AddressToCompanyObjectLink = new CompanyObjectAddressLink((long)dr[i]);
                        break;
                    case "addressobjectid":
                        // Writes into whichever link object exists at this point, either the
                        // constructor's placeholder or the one built from the link id.
                        obj.AddressToCompanyObjectLink.Address = (string)dr[i];
                        break;
                    case "companyobjectid":
                        obj.AddressToCompanyObjectLink.CompanyObjectId = (string)dr[i];
                        break;
                    case "serviceid":
                        obj.Service = new Service((long)dr[i]);
                        break;
                    case "servicename":
                        // As with the link, the name survives only if the serviceid column comes
                        // before servicename.
                        obj.Service.Name = (string)dr[i];
                        break;
                    case "periodstartdate":
                        // Convert.ToDateTime throws on a NULL value, so both period columns must
                        // be non-NULL when present.
                        obj.PeriodStartDate = Convert.ToDateTime(dr[i]);
                        break;
                    case "periodenddate":
                        obj.PeriodEndDate = Convert.ToDateTime(dr[i]);
                        break;
                    case "rownumber":
                        obj.RowNumberInList = (long)dr[i];
                        break;
                }
            }

            return obj;
        }

        public CompanyObjectAddressLink AddressToCompanyObjectLink { get; set; }

        public Service Service { get; set; }

        public DateTime PeriodStartDate { get; set; }

        public DateTime PeriodEndDate { get; set; }

        public long RowNumberInList { get; set; }

        public string PeriodStartDateToString
        {
            get 
            { 
                return Base.GetShortDateByDispayStart(PeriodStartDate); 
            }
        }
        public string PeriodEndDateToString
        {
            get
            {
                // An end date equal to Base.DatePeriodMin is shown as empty text; any other value
                // goes through the display-limit formatter.
                if (PeriodEndDate == Base.DatePeriodMin)
                {
                    return "";
                }
                else
                {
                    return Base.GetShortDateByDispayLimit(PeriodEndDate);
                }
            }
        }
    }
}
