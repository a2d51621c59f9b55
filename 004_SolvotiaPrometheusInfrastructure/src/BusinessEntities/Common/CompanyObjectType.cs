/*
 * Describes a kind of serviced object with a name, a note and an insider flag, and holds
 * well-known type names and ids. Instances come from the constructors or from
 * GetObjFromDataReader, which fills known columns into a blank type with Id -1. IsAddressPath,
 * IsMunicipality and IsManagementCompany compare Id against the public static id fields, so
 * changing those fields changes every check. Clone, Equals and the == operator carry Name, Note
 * and IsInsider on top of the base object; HeatRegion and FullName are neither copied nor
 * compared.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Тип обслуживаемого объекта (Водозаборная скважина, Котельная и т.д.)
    /// </summary>
    public sealed class CompanyObjectType : VersionedBusinessObject
    {
        /// <summary>
        /// Тип объекта "Маршруты обхода"
        /// </summary>
        public const string PathName = "Маршруты обхода";
        /// <summary>
        /// Тип объекта "Обходные листы"
        /// </summary>
        public const string SheetName = "Обходные листы";
        /// <summary>
        /// Тип объекта "Группы адресов для отчетов"
        /// </summary>
        public const string AddressGroupName = "Группы адресов для отчетов";
        public const string BoilerName = "Котельные";

		/// <summary>
		/// The Is... properties match some of these ids directly against Id; for example, an object
		/// with Id 8 reports IsAddressPath as true.
		/// </summary>
		public static long WaterWellId = 2;
		public static long BoilerId = 4;
        public static long AddressPathId = 8;
        public static long MunicipalityId = 11;
        public static long ManagementCompanyId = 30;

        public CompanyObjectType()
            : base(-1)
        {
            Name = string.Empty;
            Note = string.Empty;
        }

        public CompanyObjectType(long companyObjectTypeId)
            : base(companyObjectTypeId)
        {
            Name = string.Empty;
            Note = string.Empty;
        }

        /// <summary>
        /// Builds an unsaved type with Id -1 from the given values; name and note are stored as
        /// passed, without the empty-string defaults the other constructors use.
        /// </summary>
        public CompanyObjectType(string name, string note, bool isInsider)
            : base(-1)
        {
            Name = name;
            Note = note;
            this.IsInsider = isInsider;
        }

        public CompanyObjectType(CompanyObjectType obj)
            : base(obj)
        {
            Name = obj.Name;
            Note = obj.Note;
            IsInsider = obj.IsInsider;
        }
        public static CompanyObjectType GetObjFromDataReader(IDataReader dr)
        {
            var companyObjectType = new CompanyObjectType();
            // Column names must match exactly and other columns are ignored; a missing column
            // leaves Name or Note empty and IsInsider false.
            for (int i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case "companyobjecttypeid":
                        companyObjectType.Id = Convert.ToInt64(dr[i]);
                        break;
                    case "name":
                        companyObjectType.Name = (string) dr[i];
                        break;
                    case "note":
                        companyObjectType.Note = (string) dr[i];
                        break;
                    case "isinsider":
                        // Unboxing needs a boolean column value; a DBNull or an integer flag
                        // throws InvalidCastException.
                        companyObjectType.IsInsider = (bool) dr[i];
                        break;

                }
            return companyObjectType;
        }

        public string Name { get; set; }

        public string Note { get; set; }

        public HeatRegion HeatRegion { get; set; }

        public bool IsAddressPath { get { return Id == CompanyObjectType.AddressPathId; } }

        public bool IsMunicipality { get { return Id == CompanyObjectType.MunicipalityId; } } 

        public bool IsManagementCompany { get { return Id == CompanyObjectType.ManagementCompanyId; } }

        public bool IsInsider { get; set; } 

        public string FullName { get; set; }

        #region Overrides of ItemsBase

        public override object Clone()
        {
            return new CompanyObjectType(this);
        }

        public override bool Equals(object obj)
        {
            return obj is CompanyObjectType && this == (CompanyObjectType)obj;
        }

        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            result = (result * 397) ^ this.Name.GetHashCode();
            result = (result * 397) ^ this.Note.GetHashCode();
            result = (result * 397) ^ this.IsInsider.GetHashCode();
            // Version is mixed in after the three fields with the same multiply-by-397 and XOR
            // step.
            result = result * 397 ^ this.Version.GetHashCode();
            return result;
        }

        public static bool operator ==(CompanyObjectType obj1, CompanyObjectType obj2)
        {
            // The base comparison runs first; when obj1 is null it alone decides, otherwise Name,
            // Note and IsInsider must also be equal.
            return (VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2 && ((object)obj1 == null || obj1.Name == obj2.Name && obj1.Note == obj2.Note && obj1.IsInsider == obj2.IsInsider);
        }

        [DebuggerStepThrough]
        public static bool operator !=(CompanyObjectType obj1, CompanyObjectType obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion

        public override string ToString()
        {
            // Returns Name, which the constructors leave empty unless a name is passed.
            return this.Name;
        }
    }
}
