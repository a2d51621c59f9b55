/*
 * Describes one kind of address object by database id, level id, full name, short name and a comma
 * marker used when a full address is built. Instances come from values, from a copy, or from one
 * DataTable row read through ParserObjectFromDataBase, and GetAddressObjectTypes applies that row
 * reader to every row of a table. Equality and hashing cover all five properties.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Utility;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public class AddressObjectType
    {
        private long _addressObjectTypeid;
        private long _addressObjectLevelId;
        /// <summary>
        /// The string fields start as empty strings, so a default instance can be hashed and
        /// compared; the setters can still store null.
        /// </summary>
        private string _name = string.Empty;
        private string _shortName = string.Empty; // сокращенное название типа объекта
        private string _comma = string.Empty; // после типа объекта ставить "," ?

        public AddressObjectType()
        {   
        }

        /// <summary>
        /// Delegates to the five-argument constructor with Comma set to an empty string.
        /// </summary>
        public AddressObjectType(long addressObjectTypeid, long addressObjectLevelId, string name, string shortName)
            : this(addressObjectTypeid, addressObjectLevelId, name, shortName, string.Empty)
        {
        }

        public AddressObjectType(long addressObjectTypeid, long addressObjectLevelId, string name, string shortName, string comma)
        {
            AddressObjectTypeid = addressObjectTypeid;
            AddressObjectLevelId = addressObjectLevelId;
            Name = name;
            ShortName = shortName;
            Comma = comma;
        }
        
        /// <summary>
        /// Copies all five properties; because strings are immutable, later changes to one instance
        /// do not affect the other.
        /// </summary>
        public AddressObjectType(AddressObjectType obj)
        {
            AddressObjectTypeid = obj.AddressObjectTypeid;
            AddressObjectLevelId = obj.AddressObjectLevelId;
            Name = obj.Name;
            ShortName = obj.ShortName;
            Comma = obj.Comma;
        }

        /// <summary>
        /// Идентификатор типа адресного объекта в БД
        /// </summary>
        public long AddressObjectTypeid
        {
            get { return _addressObjectTypeid; }
            set { _addressObjectTypeid = value; }
        }

        /// <summary>
        /// Идентификатор уровня в БД
        /// </summary>
        public long AddressObjectLevelId
        {
            get { return _addressObjectLevelId; }
            set { _addressObjectLevelId = value; }
        }

        /// <summary>
        /// Название типа адресного объекта
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Сокращенное название типа объекта
        /// </summary>
        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        /// <summary>
        /// после типа объекта ставить "," при формировании полного адреса
        /// </summary>
        public string Comma
        {
            get { return _comma; }
            set { _comma = value; }
        }
        
        /// <summary>
        /// Example: Name "Street" and ShortName "St" give "Street (St)"; Comma is not shown.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, ShortName);
        }

        /// <summary>
        /// Reads one row; every column is looked up with prefixColumnName before its name.
        /// </summary>
        public AddressObjectType(DataTable tableReader, int rowIndex, string prefixColumnName)
        {
            AddressObjectTypeid = ParserObjectFromDataBase.GetValueFromRowInt64("addressobjecttypeid", prefixColumnName, tableReader, rowIndex);
            AddressObjectLevelId = ParserObjectFromDataBase.GetValueFromRowInt64("addressobjectlevelid", prefixColumnName, tableReader, rowIndex);
            Name = ParserObjectFromDataBase.GetValueFromRow("name", prefixColumnName, tableReader, rowIndex);
            ShortName = ParserObjectFromDataBase.GetValueFromRow("shortname", prefixColumnName, tableReader, rowIndex);
            Comma = ParserObjectFromDataBase.GetValueFromRow("comma", prefixColumnName, tableReader, rowIndex);
        }

        /// <summary>
        /// Builds one object per row, in row order, through the row constructor, passing the same
        /// prefix each time; a table with no rows gives an empty list.
        /// </summary>
        public static List<AddressObjectType> GetAddressObjectTypes(DataTable tableReader, string prefixColumnName)
        {
            var objList = new List<AddressObjectType>();
            for (int i = 0; i < tableReader.Rows.Count; i++)
            {
                var obj = new AddressObjectType(tableReader, i, prefixColumnName);
                objList.Add(obj);
            }
            return objList;
        }

        /// <summary>
        /// Returns a new instance built by the copy constructor, typed as object.
        /// </summary>
        public object Clone()
        {
            return new AddressObjectType(this);
        }

        #region Методы Равенства
        public override bool Equals(Object obj)
        {
            return obj is AddressObjectType && this == (AddressObjectType)obj;
        }
        /// <summary>
        /// Combines all five properties that operator == compares, multiplying by 397 and XOR-ing
        /// at each step, so equal objects hash alike; a null Name, ShortName or Comma throws
        /// NullReferenceException here.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ AddressObjectTypeid.GetHashCode();
            hash = (hash * 397) ^ AddressObjectLevelId.GetHashCode();
            hash = (hash * 397) ^ Name.GetHashCode();
            hash = (hash * 397) ^ ShortName.GetHashCode();
            hash = (hash * 397) ^ Comma.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Two nulls are equal, and a single null is not; otherwise all five properties must match,
        /// with strings compared by ordinal value.
        /// </summary>
        public static bool operator ==(AddressObjectType obj1, AddressObjectType obj2)
        {
            if (ReferenceEquals(obj1, null) && ReferenceEquals(obj2, null)) return true;
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null)) return false;
            return obj1.AddressObjectTypeid == obj2.AddressObjectTypeid
                   && obj1.AddressObjectLevelId == obj2.AddressObjectLevelId
                   && obj1.Name == obj2.Name 
                   && obj1.ShortName == obj2.ShortName
                   && obj1.Comma == obj2.Comma;
        }
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(AddressObjectType obj1, AddressObjectType obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion
    }
}
