/*
 * Represents one 1C exchange mapping row that links organization, subdivision, partner and
 * contract codes and names to a list of company objects, along with the file it came from.
 * GetObjFromDataReader fills it from a data reader row and expands a semicolon-separated id list
 * into CompanyObject instances. CompanyObjectName joins those objects back into display text.
 * Identity rests on the four code fields alone: equality and the hash both use them and ignore the
 * names, Id, FileName and the object list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange
{
    public sealed class CompanyObject1C : BusinessObject
    {
        /// <summary>
        /// Column header texts. The four code constants all hold the same header, so a code column
        /// cannot be told apart from the others by its header alone.
        /// </summary>
        public const string ColumnOrganizationCode = "Код";
        public const string ColumnOrganizationName = "Организация";

        public const string ColumnSubdivisionCode = "Код";
        public const string ColumnSubdivisionName = "Подразделение";

        public const string ColumnPartnerCode = "Код";
        public const string ColumnPartnerName = "Контрагент";

        public const string ColumnContractCode = "Код";
        public const string ColumnContractName = "Договор контрагента";

        private List<CompanyObject> _companyObjects;

        /// <summary>
        /// Starts every string at empty and the list empty, so CompanyObjectName and the code
        /// comparisons can run on a new instance before any data is loaded.
        /// </summary>
        public CompanyObject1C()
        {
            OrganizationCode = string.Empty;
            OrganizationName = string.Empty;
            SubdivisionCode = string.Empty;
            SubdivisionName = string.Empty;
            PartnerCode = string.Empty;
            PartnerName = string.Empty;
            ContractCode = string.Empty;
            ContractName = string.Empty;
            FileName = string.Empty;

            _companyObjects = new List<CompanyObject>();
		}

        public static CompanyObject1C GetObjFromDataReader(IDataReader dr) 
		{
            CompanyObject1C result = new CompanyObject1C();

			for(int i = 0; i < dr.FieldCount; i++)
			{
				switch(dr.GetName(i))
				{
                    case "companyobject1c_id": result.Id = (long)dr[i]; break;
                    case "organization_name": result.OrganizationName = (string) dr[i]; break;
                    case "organization_code": result.OrganizationCode = (string)dr[i]; break;
                    case "subdivision_name": result.SubdivisionName = (string)dr[i]; break;
                    case "subdivision_code": result.SubdivisionCode = (string)dr[i]; break;
                    case "partner_name": result.PartnerName = (string) dr[i]; break;
                    case "partner_code": result.PartnerCode = (string) dr[i]; break;
                    case "contract_name": result.ContractName = (string)dr[i]; break;
                    case "contract_code": result.ContractCode = (string) dr[i]; break;
                    // Splits the text on ';' and passes each piece, unchanged, to CompanyObject's
                    // string constructor. Empty pieces are kept: "12;34;" yields three objects,
                    // the last built from "", and an empty column yields one object built from "".
                    // A NULL column fails the string cast.
                    case "companyobjectid_list":
                        {
                            result.CompanyObjects = new List<CompanyObject>();
                            var companyObjectsStr = ((string) dr[i]).Split(';');

                            for (var j = 0; j < companyObjectsStr.Length; j++)
                            {
                                var companyObjectId = companyObjectsStr[j];
                                result.CompanyObjects.Add(new CompanyObject(companyObjectId));
                            }
                            break;
                        }
                    case "filename": result.FileName = (string)dr[i]; break;
				}
			}

            return result;
		}

        public string OrganizationCode { get; set; }
        public string OrganizationName { get; set; }
        public string SubdivisionCode { get; set; }
        public string SubdivisionName { get; set; }
        public string PartnerCode { get; set; }
        public string PartnerName { get; set; }
        public string ContractCode { get; set; }
        public string ContractName { get; set; }
        public string FileName { get; set; }
        public List<CompanyObject> CompanyObjects
        {
            get { return _companyObjects; }
            set { _companyObjects = value; }
        }
        /// <summary>
        /// Each object adds "; " plus its FullName, or its Name when its CompanyObjectType is new,
        /// and the first two characters are cut off at the end. For objects A and B the loop builds
        /// "; A; B" and returns "A; B". An empty list returns "".
        /// </summary>
        public string CompanyObjectName
        {
            get
            {
                string companyObjects = "";
                foreach (CompanyObject companyObject in CompanyObjects)
                {
                    companyObjects += "; " + (!companyObject.CompanyObjectType.IsNew
                                                  ? companyObject.FullName
                                                  : companyObject.Name);
                }
                return companyObjects.Length > 0 ? companyObjects.Substring(2) : companyObjects;
            }
        }

        public override string ToString()
        {
            return SubdivisionName;
        }

        #region IClonable Members

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same CompanyObjects list instance, so
        /// adding to one list shows in the other.
        /// </summary>
        public override object Clone()
        {
            return MemberwiseClone();
        }

        #endregion

        #region Object Members

        public override bool Equals(object obj)
        {
            return (obj is CompanyObject1C) && (this == (CompanyObject1C)obj);
        }

        /// <summary>
        /// Uses exactly the four codes that operator == compares, so equal objects always hash
        /// alike; a null code contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = OrganizationCode != null ? OrganizationCode.GetHashCode() : 0;
            hashCode = (hashCode*397) ^ (SubdivisionCode != null ? SubdivisionCode.GetHashCode() : 0);
            hashCode = (hashCode*397) ^ (PartnerCode != null ? PartnerCode.GetHashCode() : 0);
            hashCode = (hashCode*397) ^ (ContractCode != null ? ContractCode.GetHashCode() : 0);

            return hashCode;
        }

        public static bool operator ==(CompanyObject1C obj1, CompanyObject1C obj2)
        {
            // Two nulls are equal; a null on one side only gives false.
            if (ReferenceEquals(obj1, obj2))
                return true;
            if ((object)obj1 == null || (object)obj2 == null)
                return false;

            // Names, Id, FileName and CompanyObjects play no part here, so rows that differ only
            // in those are equal.
            return obj1.OrganizationCode == obj2.OrganizationCode &&
                   obj1.SubdivisionCode == obj2.SubdivisionCode &&
                   obj1.PartnerCode == obj2.PartnerCode &&
                   obj1.ContractCode == obj2.ContractCode;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(CompanyObject1C obj1, CompanyObject1C obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
