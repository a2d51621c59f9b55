/*
 * Describes a heat-supply district with its company, branch and region codes, names, tax reason
 * and top address. It is built in one of three ways: from a full reader row, from a two-column
 * login-list row, or as one of two fixed placeholder entries. Clone goes through the copy
 * constructor, and the Is* flags are worked out from Company or Id. The default and id
 * constructors start AddressTop as a new Address and IsAllInOneAddress as false.
 */
using System;
using System.Data;

using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    [Serializable]
    public class HeatRegion : BusinessObject
    {
        #region BusinessProperties

        public Company Company { get; set; }
        public string BranchCode { get; set; }
        public string RegionCode { get; set; }
        public string HeatregionName { get; set; }

        public string CompanyObject { get; set; }
        public string Name { get; set; }

        public string CompanyObjectId { get; set; }

        public bool IsAllInOneAddress { get; set; }

        public Address AddressTop { get; set; }

        /// <summary>
        /// Example: HeatregionName "A" with AddressTop.PartAddress "B" gives "A (B)". When
        /// IsAllInOneAddress is true or AddressTop is null, only the name is returned.
        /// </summary>
        public string GetAddressTopWithHeatRegion
        {
            get
            {
                if(AddressTop != null && !IsAllInOneAddress)
                    return string.Format("{0} ({1})", HeatregionName, AddressTop.PartAddress);
                
                return HeatregionName;
            }
        }

        public string TaxReason { get; set; }
        public string FilialName { get; set; }

        /// <summary>
        /// Returns Name, which the reader fills from composite_name; a null Name formats as an
        /// empty string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", Name);
        }

        #endregion

        #region Constructors

        public HeatRegion()
        {
            AddressTop = new Address();
            IsAllInOneAddress = false;
        }

        public HeatRegion(long id)
            : base(id)
        {
            AddressTop = new Address();
            IsAllInOneAddress = false;
        }

        /// <summary>
        /// Copies field by field. Company and AddressTop are assigned as they stand rather than
        /// rebuilt, so the copy refers to the same instances as the source.
        /// </summary>
        public HeatRegion(HeatRegion obj)
                : base(obj)
        {
            this.Company = obj.Company;
            this.BranchCode = obj.BranchCode;

            this.RegionCode = obj.RegionCode;
            this.HeatregionName = obj.HeatregionName;
            this.TaxReason = obj.TaxReason;

            this.CompanyObject = obj.CompanyObject;
            this.Name = obj.Name;
            this.CompanyObjectId = obj.CompanyObjectId;
            this.FilialName = obj.FilialName;

            this.AddressTop = obj.AddressTop;
            this.IsAllInOneAddress = obj.IsAllInOneAddress;
            this.LastChargeDate = obj.LastChargeDate;
        }

        #endregion

        /// <summary>
        /// Placeholder entry with id -1 named Все, with empty codes, a fresh Address and
        /// LastChargeDate set to Base.DatePeriodMax.
        /// </summary>
        public static HeatRegion GetUnionHeatRegion()
        {
            return new HeatRegion(-1)
            {
                Name = "Все",
                Company = null,
                BranchCode = "",// Все филиалы
                CompanyObject = "",
                CompanyObjectId = "",
                HeatregionName = "Все-2",
                AddressTop = new Address(),
                LastChargeDate = Base.DatePeriodMax
            };
        }

        /// <summary>
        /// Same shape as the Все entry but with id -2 and the name Пустые, so the two placeholders
        /// are told apart by Id.
        /// </summary>
        public static HeatRegion GetEmptyHeatRegionForPaymentRegisters()
        {
            return new HeatRegion(-2)
            {
                Name = "Пустые",
                Company = null,
                BranchCode = "",// Все филиалы
                CompanyObject = "",
                CompanyObjectId = "",
                HeatregionName = "Пустые",
                AddressTop = new Address(),
                LastChargeDate = Base.DatePeriodMax
            };
        }

        #region IEntity Members

        /// <summary>
        /// Walks every column once and fills only those it recognises by exact, case-sensitive
        /// name. Properties whose columns are absent keep the constructor defaults, so string
        /// properties stay null rather than empty. A database null becomes String.Empty for strings
        /// and DateTime.MaxValue for the charge date.
        /// </summary>
        public static HeatRegion GetObjFromDataReader(IDataReader dr)
        {
            HeatRegion obj = new HeatRegion();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "sourceid":
                        obj.Id = (long)dr[i]; break;
                    case "companyid":
                        // Company is built from the whole current row by its own reader method,
                        // not from this single column value.
                        obj.Company = Interface.BusinessEntities.Common.Company.GetObjFromDataReader(dr);
                        break;
                    case "lastcharegedate":
                        obj.LastChargeDate = (dr[i] != DBNull.Value) ? (DateTime)dr[i] : DateTime.MaxValue;
                        break;
                    case "branchcode":
                        obj.BranchCode = (dr[i] != (object)DBNull.Value) ? (string)dr[i] : String.Empty; 
                        break;
                    case "regioncode":
                        obj.RegionCode = (dr[i] != DBNull.Value) ? (string)dr[i] : String.Empty; 
                        break;
                    case "heatregion_name": 
                        obj.HeatregionName = (dr[i] != DBNull.Value) ? (string)dr[i] : String.Empty; 
                        break;
                    case "heatregion_tax_reason": 
                        obj.TaxReason = (dr[i] != (object)DBNull.Value) ? (string)dr[i] : String.Empty; 
                        break;

                    case "companyobject_text":
                        obj.CompanyObject = (dr[i] != DBNull.Value) ? (string)dr[i] : String.Empty; break;
                    case "composite_name": 
                        obj.Name = (dr[i] != DBNull.Value) ? (string)dr[i] : String.Empty; break;
                    case "companyobjectid":
                        obj.CompanyObjectId = (dr[i] != DBNull.Value) ? (string)dr[i] : String.Empty; break;
                    case "filial_name": 
                        obj.FilialName = (dr[i] != DBNull.Value) ? (string)dr[i] : String.Empty; break;
                }
            }
            return obj;
        }

        #endregion

        public DateTime LastChargeDate
        {
            get;
            set;
        }

        /// <summary>
        /// Reads only sourceid and composite_name. Every other property keeps the constructor
        /// default, so Company is null on objects built here.
        /// </summary>
        public static HeatRegion GetObjForLoginList(IDataReader reader)
        {
            return new HeatRegion()
            {
                Id = (long)reader["sourceid"],
                Name = (string)reader["composite_name"]
            };
        }

        /// <summary>
        /// True only when the company id equals PTE exactly, compared ordinally and
        /// case-sensitively.
        /// </summary>
        public bool IsSolvotialoenergo
        {
            get
            {
                return this.Company.CompanyId == "PTE";
            }
        }

        public bool IsTerney
        {
            get
            {
                return this.Id == 33;
            }
        }

        public bool IsBolshoyKamen
        {
            get
            {
                return this.Id == 43;
            }
        }

        /// <summary>
        /// Every district whose company id is not "PTE" counts as a managing company. It carries
        /// the same null-Company condition as IsSolvotialoenergo.
        /// </summary>
        public bool IsManageCompany
        {
            get
            {
                return !this.IsSolvotialoenergo;
            }
        }

        #region ICloneable Members

        /// <summary>
        /// The copy is made by the copy constructor, so it shares Company and AddressTop with the
        /// source.
        /// </summary>
        public override object Clone()
        {
            return new HeatRegion(this);
        }

        #endregion
    }
}
