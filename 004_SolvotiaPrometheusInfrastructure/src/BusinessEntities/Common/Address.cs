using System;
using System.Collections.Generic;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Класс-модель для работы с данными об адресах в информационной системе
    /// </summary>
    [Serializable]
    public class Address
    {
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public Address()
        {
            // Every string field starts as an empty string and both lists start empty, so callers
            // can split, trim or append without null checks. Level, Type, SubItemsCount and
            // TypePrefixFull keep their defaults, 0 and null.
            AddressObject = String.Empty;
            AddressObjectType = new AddressObjectType();
            PartAddress = String.Empty;
            ParentCompanyObject = String.Empty;
            Code = "";
            FlatType = "";
            Flat = "";
            HouseType = "";
            House = "";
            StreetType = "";
            Street = "";
            PlaceType ="";
            Place = "";
            SubAddressList = new List<Address>();
            SubAddressListDisplayAll = new List<Address>();
            AddressObject2Print = string.Empty;
        }

        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="address"></param>
        public Address(string address)
        {
            // Only AddressObject is taken from the argument. Place, Street, House and Flat stay
            // empty until FillAddressPart is called.
            AddressObject = address;
            AddressObjectType = new AddressObjectType();
            PartAddress = String.Empty;
            ParentCompanyObject = String.Empty;
            Code = "";
            FlatType = "";
            Flat = "";
            HouseType = "";
            House = "";
            StreetType = "";
            Street = "";
            PlaceType = "";
            Place = "";
            SubAddressList = new List<Address>();
            SubAddressListDisplayAll = new List<Address>();
            AddressObject2Print = string.Empty;
        }

        /// <summary>
        /// Конструктор по образцу
        /// </summary>
        /// <param name="obj"></param>
        public Address(Address obj)
        {
            // This is a shallow copy: AddressObjectType and both sub-address lists are the same
            // instances as in obj, so adding to a list on the copy also changes the source. Type
            // is not copied and stays 0.
            AddressObject = obj.AddressObject;
            AddressObjectType = obj.AddressObjectType;
            Level = obj.Level;
            PartAddress = obj.PartAddress;
            ParentCompanyObject = obj.ParentCompanyObject;
            Place = obj.Place;
            PlaceType = obj.PlaceType;
            Street = obj.Street;
            StreetType = obj.StreetType;
            House = obj.House;
            HouseType = obj.HouseType;
            Flat = obj.Flat;
            FlatType = obj.FlatType;
            SubItemsCount = obj.SubItemsCount;
            Code = obj.Code;
            TypePrefixFull = obj.TypePrefixFull;
            SubAddressList = obj.SubAddressList;
            SubAddressListDisplayAll = obj.SubAddressListDisplayAll;
            AddressObject2Print = obj.AddressObject2Print;
        }

        /// <summary>
        /// Создание объекта типа Address из переданного datareader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static Address GetAddressFromDataReader(IDataReader reader)
        {
            // A NULL first column gives null rather than an Address, so callers must check the
            // result.
            if (reader[0] == DBNull.Value)
                return null;
            // The first column holds semicolon-separated fields: 0 PartAddress, 1 AddressObject, 2
            // SubItemsCount, 3 Type, 4 Level, 5 ParentCompanyObject, 6 Code, and an optional 7
            // TypePrefixFull. With fewer than 7 fields indexing throws, and non-numeric values in
            // fields 2 to 4 make Parse throw.
            string[] addrParts = reader[0].ToString().Split(';');
            Address tmpAddress = new Address();

            tmpAddress.AddressObject = addrParts[1];
            tmpAddress.Type = Int64.Parse(addrParts[3]);
            tmpAddress.SubItemsCount = Int64.Parse(addrParts[2]);
            tmpAddress.PartAddress = addrParts[0];
            tmpAddress.Level = Int16.Parse(addrParts[4]);
            tmpAddress.ParentCompanyObject = addrParts[5];
            tmpAddress.ParentCompanyObject = addrParts[5];
            tmpAddress.Code = addrParts[6];
            // TypePrefixFull is read only when there are exactly 8 fields; any other count leaves
            // it null.
            if (addrParts.Length == 8)
            {
                tmpAddress.TypePrefixFull = addrParts[7];
            }
            // This must come after Level and Type are set, because FillAddressPart chooses its
            // branch from them.
            tmpAddress = FillAddressPart(tmpAddress);

            return tmpAddress;
        }

        /// <summary>
        /// заполнение вспомогательных полей
        /// </summary>
        public static Address FillAddressPart(Address address)
        {
            // AddressObject is split on commas, and the element at index 0 is never used for
            // Place, Street, House or Flat. Level and Type choose which of the remaining elements
            // are used.
            string[] addrParts = address.AddressObject.Split(',');

            // At levels up to 4, every element from index 1 onwards is joined back into Place. For
            // example "a,b,c" gives Place "b,c". With a single element Place keeps its earlier
            // value.
            if (address.Level <= 4 && addrParts.Length > 1)
            {
                address.Place = addrParts[1];
                for (int i = 2; i < addrParts.Length; i++)
                    address.Place += "," + addrParts[i];
            }
            //в случае адреса на подуровне улицы добавляем тип нас. пункта и название
            if (address.Level == 5)
            {
                // Level 5 assumes at least 3 elements: Place takes elements 1 and 2, and the last
                // element becomes Street. Fewer elements throw IndexOutOfRangeException.
                address.Place = addrParts[1] + "," + addrParts[2];
                address.Street = addrParts[addrParts.Length - 1];
            }
            // For level 6 with type 123, the last element is House. Street is set only when there
            // are exactly 5 elements, as the one just before House.
            if (address.Level == 6 && address.Type == 123)
            {
                address.Place = addrParts[1] + "," + addrParts[2];
                if (addrParts.Length == 5)
                {
                    address.Street = addrParts[addrParts.Length - 2];
                }
                address.House = addrParts[addrParts.Length - 1];
            }
            // For level 6 with type 125, the last two elements are House and Flat. Street is set
            // only when there are exactly 6 elements. For other types at levels 6 and above, no
            // part is filled.
            if (address.Level == 6 && address.Type == 125)
            {
                address.Place = addrParts[1] + "," + addrParts[2];
                if (addrParts.Length == 6)
                {
                    address.Street = addrParts[addrParts.Length - 3];
                }
                address.House = addrParts[addrParts.Length - 2];
                address.Flat = addrParts[addrParts.Length - 1];
            }
            return address;
        }

        /// <summary>
        /// АОиД системный номер адрессного объекта
        /// </summary>
        public string AddressObject { get; set; }
        /// <summary>
        /// Список подчиненных адресов
        /// </summary>
        public List<Address> SubAddressList { get; set; }

        /// <summary>
        /// Список подчиненных адресов для отображения в контроле "показать все"
        /// </summary>
        public List<Address> SubAddressListDisplayAll { get; set; }

        /// <summary>
        /// Тип объекта
        /// </summary>
        public AddressObjectType AddressObjectType { get; set; }

        /// <summary>
        /// Идентификатор типа адресного объекта
        /// </summary>
        public long Type { get; set; }

        /// <summary>
        /// Уровень адреса, 0 - страна(регион), 7 - квартира, может быть pусковым числом. уровень нумерации
        /// </summary>
        public long Level { get; set; }
        /// <summary>
        /// количество подчиненных итемов
        /// </summary>
        public long SubItemsCount { get; set; }
        /// <summary>
        /// Часть адреса в полном строковом представлении до уровня сегмента(исключая) 
        /// </summary>
        public string PartAddress { get; set; }
        /// <summary>
        /// Сведения об обслуживающей организации
        /// </summary>
        public string ParentCompanyObject { get; set; }

        /// <summary>
        /// Часть адресса - район
        /// </summary>
        public string Place { get; set; }
        /// <summary>
        /// Тип района
        /// </summary>
        public string PlaceType { get; set; }
        /// <summary>
        /// Часть адреса - улица
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// тип улицы
        /// </summary>
        public string StreetType { get; set; }

        /// <summary>
        /// Часть адреса - дом
        /// </summary>
        public string House { get; set; }

        /// <summary>
        /// Тип дома
        /// </summary>
        public string HouseType { get; set; }

        /// <summary>
        /// Часть адреса - квартира
        /// </summary>
        public string Flat { get; set; }

        /// <summary>
        /// Тип квартиры
        /// </summary>
        public string FlatType { get; set; }

        /// <summary>
        /// Код объекта
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Адрес в 1 строку для возможности вывода в плитках и ФИО внешней системы
        /// </summary>
        public string AddressObject2Print { get; set; }

        /// <summary>
        /// Полное наименование типа - перфикса
        /// </summary>
        public string TypePrefixFull { get; set; }                

        /// <summary>
        /// Часть адреса от уровня улицы без типа
        /// </summary>
        public string PartAddressWithoutType
        {
            get
            {
                // When there is no prefix, PartAddress is only trimmed. Otherwise every occurrence
                // of the prefix is removed, wherever it appears, before trimming.
                if (string.IsNullOrEmpty(TypePrefixFull))
                    return PartAddress.Trim();
                return PartAddress.Replace(TypePrefixFull, "").Trim();
            }
        }

        /// <summary>
        /// АОиД от спилта адреса вытаскиваем компанию
        /// </summary>
        public string GetCompany { get {
            // Empty segments are dropped, so ",x" gives "x". An AddressObject that is empty or
            // contains only commas gives "".
            string[] tmpCompany = this.AddressObject.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
            if (tmpCompany.Length > 0)
            {
                return tmpCompany[0];
            }
            return "";
        }}

        #region ICloneable Members
        /// <summary>
        /// Клонирование объекта
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This returns the shallow copy made by the copy constructor, so the clone shares the
            // sub-address lists with the original.
            return new Address(this);
        }
        #endregion
        #region служебные методы
        /// <summary>
        /// Переаопределение onpuro "Equals"
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Address))
                return false;
            // Address does not overload ==, so this compares references. Two separate Address
            // objects with the same data are not equal.
            return this == (Address)obj;
        }
        /// <summary>
        /// Переопределение абстрактного метода
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The base hash depends on the object's identity, which keeps it in line with
            // reference equality in Equals. A null AddressObject throws here.
            int result = base.GetHashCode();
            result = (result * 397) ^ AddressObject.GetHashCode();

            return result;
        }

        #endregion
    }
}
