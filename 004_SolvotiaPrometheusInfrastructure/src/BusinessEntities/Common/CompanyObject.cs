/*
 * Represents a commercial accounting object with a string id, a CompanyObjectType, a HeatRegion
 * and display names, filled by constructors or from an IDataReader row. Each constructor sets
 * CompanyObjectType and HeatRegion to new instances and the strings to non-null values, which
 * Name, FullNameForCreate and the equality members depend on. FullNameForCreate writes a "type,
 * region, name" string, and Name reads the last part back out of FullNameForControl.
 * GetUnionCompanyObject supplies a marked instance that stands for all objects together.
 */
using System;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public class CompanyObject
    {
        /// <summary>
        /// Создание объекта для редактирования
        /// </summary>
        /// <param name="fullName">Полное имя</param>
        public CompanyObject(string fullName)
        {
            // The single argument serves as the id as well as both display names.
            CompanyObjectId = fullName;
            FullNameForControl = fullName;
            FullName = fullName;
            PartAddress = string.Empty;
            CompanyObjectType = new CompanyObjectType();
            HeatRegion = new HeatRegion();
            NewName = string.Empty;
 
        }

        public CompanyObject(string companyObjectId, string fullName)
        {
            CompanyObjectId = companyObjectId;
            FullNameForControl = fullName;
            FullName = fullName;
            PartAddress = string.Empty;
            CompanyObjectType = new CompanyObjectType();
            HeatRegion = new HeatRegion();
            NewName = string.Empty;
        }

        public CompanyObject()
        {
            CompanyObjectId = string.Empty;
            FullNameForControl = string.Empty;
            FullName = string.Empty;
            PartAddress = string.Empty;
            CompanyObjectType = new CompanyObjectType();
            HeatRegion = new HeatRegion();
            NewName = string.Empty;
        }

        /// <summary>
        /// Starts from the default constructor, so absent columns leave empty strings and fresh
        /// type and region objects. The companyobjecttypeid value goes through Convert.ToInt64 and
        /// accepts any numeric column type, while sourceid and the string columns are unboxed
        /// directly and throw on DBNull or another type. The companyobjectid_text column fills both
        /// FullNameForControl and FullName.
        /// </summary>
        static public CompanyObject GetCompanyObject(IDataReader dr)
        {
            var obj = new CompanyObject();

            for (int i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case "companyobjectid":
                        obj.CompanyObjectId = (string)dr[i];
                        break;
                    case "companyobjecttypeid":
                        obj.CompanyObjectType = new CompanyObjectType(Convert.ToInt64(dr[i]));
                        break;
                    case "sourceid":
                        obj.HeatRegion = new HeatRegion((long)dr[i]);
                        break;
                    case "companyobjectid_text":
                        obj.FullNameForControl = (string)dr[i];
                        obj.FullName = (string)dr[i];
                        break;
                    case "level_last":
                        obj.PartAddress = (string)dr[i];
                        break;
                }
            return obj;
        }
        
        /// <summary>
        /// Идентификатор объекта
        /// </summary>
        public string CompanyObjectId { get; set; }
        
        /// <summary>
        /// Частичные адрес
        /// </summary>
        public string PartAddress { get; set; }
        
        /// <summary>
        /// Внутренний тип
        /// </summary>
        public CompanyObjectType CompanyObjectType { get; set; }

        /// <summary>
        /// Имя объекта
        /// </summary>
        public string Name
        {
            // Returns the text after the first two comma-separated parts, but only when those
            // parts, trimmed, equal CompanyObjectType.Name and HeatRegion.Name; otherwise it
            // returns an empty string. Example: "Boiler, North, Plant 1" with type Boiler and
            // region North yields " Plant 1" with its leading space kept; later commas are
            // dropped, so "A, B, C, D" yields " C D". CompanyObjectType must not be null.
            get
            {
                string result = "";
                if (HeatRegion != null && !string.IsNullOrEmpty(HeatRegion.Name) && !string.IsNullOrEmpty(CompanyObjectType.Name))
                {
                    string[] ad = FullNameForControl.Split(',');
                    if (ad.Length > 2)
                        if (CompanyObjectType.Name == ad[0].Trim() && HeatRegion.Name == ad[1].Trim())
                        {
                            for (int i = 2; i < ad.Length; i++)
                                result += ad[i];
                        }
                }
                return result; 
            }
        }

        /// <summary>
        /// Представляет объединение всех Объектов коммерческого учета
        /// </summary>
        /// <returns></returns>
        static public CompanyObject GetUnionCompanyObject()
        {
            // Has an empty id and the display name "Все", and is marked as the union.
            return new CompanyObject(string.Empty, "Все") { IsUnionCompanyObject = true };
        }

        /// <summary>
        /// Является представлением объединения всех объектов коммерческого учета 
        /// </summary>
        public bool IsUnionCompanyObject { get; set; }

        /// <summary>
        ///  Используется при создании Объекта. Новое имя формируется (Новый тип, новый регион, новое имя), а затем создается объект;
        /// </summary>
        public string NewName { get; set; }

        /// <summary>
        /// Builds the same "type, region, name" layout that Name parses, e.g. "Boiler, North, Plant
        /// 1"; returns an empty string if any of the three parts is empty.
        /// </summary>
        public string FullNameForCreate()
        {
            if (!string.IsNullOrEmpty(NewName)  && !string.IsNullOrEmpty(HeatRegion.Name) && !string.IsNullOrEmpty(CompanyObjectType.Name))
                return string.Format("{0}, {1}, {2}", CompanyObjectType.Name, HeatRegion.Name, NewName);
            return string.Empty;
        }

        public HeatRegion HeatRegion { get; set; }

        /// <summary>
        /// Используется для Guid и для отображения
        /// </summary>
        public string FullNameForControl { get; set; }

        public string FullName { get; set; }

        public override bool Equals(object obj)
        {
            return obj is CompanyObject && this == (CompanyObject)obj;
        }
        /// <summary>
        /// Uses four of the five values that operator == compares and leaves out PartAddress, which
        /// still gives equal objects equal hashes; CompanyObjectId and FullNameForControl must not
        /// be null.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ CompanyObjectId.GetHashCode();
            hash = (hash * 397) ^ CompanyObjectType.Id.GetHashCode();
            hash = (hash * 397) ^ HeatRegion.Id.GetHashCode();
            hash = (hash * 397) ^ FullNameForControl.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Compares id, type Id, region Id, FullNameForControl and PartAddress; FullName, NewName
        /// and IsUnionCompanyObject are ignored. CompanyObjectType and HeatRegion must be non-null
        /// on both sides.
        /// </summary>
        public static bool operator ==(CompanyObject obj1, CompanyObject obj2)
        {
            if (ReferenceEquals(obj1, null) && ReferenceEquals(obj2, null)) return true;
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null)) return false;
            return obj1.CompanyObjectId == obj2.CompanyObjectId
                   && obj1.CompanyObjectType.Id == obj2.CompanyObjectType.Id
                   && obj1.HeatRegion.Id == obj2.HeatRegion.Id
                   && obj1.FullNameForControl == obj2.FullNameForControl
                   && obj1.PartAddress == obj2.PartAddress;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(CompanyObject obj1, CompanyObject obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Shows Name, so an object whose FullNameForControl does not start with its type and
        /// region names prints as an empty string.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

}
