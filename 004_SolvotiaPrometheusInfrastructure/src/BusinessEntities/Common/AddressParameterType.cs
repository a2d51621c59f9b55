using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Тип параметра адреса 
    /// </summary>
    public class AddressParameterType : VersionedBusinessObject
    {
        /// <summary>
        /// Id для параметра "Жилая площадь"
        /// </summary>
        public static long IdForCommonSquare = 1;

        /// <summary>
        /// Id для параметра "Общая площадь дома"
        /// </summary>
        public static long IdForLivingSquare = 2;

        /// <summary>
        /// Id для параметра "Площадь угловых квартир"
        /// </summary>
        public static long IdForCornerSquare = 3;

        /// <summary>
        /// Id для параметра "Площадь кв по ГРК к обществу"
        /// </summary>
        public static long IdForSquareLand = 4;

        /// <summary>
        /// Id для параметра "Количество квартир в жил доме по рек"
        /// </summary>
        public static long IdForFlatCount = 5;


        /// <summary>
        /// 121. Количество комнат
        /// </summary>
        public static long IdAbilitySetCounterFor1 = 121;

        /// <summary>
        /// 123. Пенсионеры
        /// </summary>
        public static long IdAbilitySetCounterFor3 = 123;

        /// <summary>
        /// 128. Неблагонадежные абоненты
        /// </summary>
        public static long IdAbilitySetCounterFor8 = 128;

        /// <summary>
        /// 129. Общая площадь дома
        /// </summary>
        public static long IdAbilitySetCounterFor9 = 129;

        /// <summary>
        /// 178. Площадь всех квартир в доме по договорам на упр. жилым.
        /// </summary>
        public static long IdAbilitySetCounterFor58 = 178;

        /// <summary> 
        /// Наименование типа параметра, например: Периметр, Площадь, Статус
        /// </summary> 
        public string Name { get; set; }

        /// <summary> 
        /// Описание параметра
        /// </summary> 
        public string Description { get; set; }

        /// <summary> 
        /// Признак, параметр адреса является площадью или нет
        /// </summary> 
        public bool IsSquare { get; set; }

        /// <summary> 
        /// Признак, параметр адреса является булево значением или нет
        /// </summary> 
        public bool IsBoolean { get; set; }

        /// <summary> 
        /// Единица измерения
        /// </summary> 
        public string UnitValue { get; set; }

        #region Конструкторы

        /// <summary>
        /// Default instance for a new record. Id -1 marks it as not yet stored, and every string
        /// starts empty rather than null.
        /// </summary>
        public AddressParameterType()
            : base(-1)
        {
            Name = string.Empty;
            Description = string.Empty;
            IsSquare = true;
            UnitValue = string.Empty;
            IsBoolean = true;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves IsBoolean at its default of false.
        /// </summary>
        public AddressParameterType(long id)
            : base(id)
        {
            Name = string.Empty;
            Description = string.Empty;
            IsSquare = true;
            UnitValue = string.Empty;
        }

        /// <summary>
        /// Copies only the descriptive fields. Id, Version and IsBoolean are not taken from obj.
        /// </summary>
        public AddressParameterType(AddressParameterType obj)
        {
            Name = obj.Name;
            Description = obj.Description;
            IsSquare = obj.IsSquare;
            UnitValue = obj.UnitValue;
        }

        #endregion

        #region Методы

        /// <summary>
        /// Заполнение полей объекта
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static AddressParameterType GetObjFromDataReader(IDataReader dr)
        {
            // Only columns whose names match a case below are read, so a query may return any
            // subset or extra columns. Unmatched properties keep the constructor defaults.
            var result = new AddressParameterType();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    // The cast to long requires a non-null bigint column; DBNull or another
                    // numeric type throws InvalidCastException.
                    case "address_parameter_type_id":
                        result.Id = (long)dr[i];
                        break;

                    //Хранимая процедура параметров выделенных типов (vt)
                    case "name":
                    //Хранимая процедура параметров типов (t)
                    case "parameter_type_name":
                        result.Name = (string)dr[i];
                        break;
                    case "description":
                        result.Description = (string)dr[i];
                        break;
                    case "issquare":
                        result.IsSquare = (bool)dr[i];
                        break;
                    case "isboolean":
                        result.IsBoolean = (bool)dr[i];
                        break;
                    // unit_value is the only nullable column handled here; NULL becomes an empty
                    // string.
                    case "unit_value":
                        result.UnitValue = (dr[i] != DBNull.Value)
                                               ? (string)dr[i]
                                               : string.Empty;
                        break;
                    case "version":
                        result.Version = (System.DateTime)dr[i];
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Создание копии объекта
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Представление объекта в строковом формате
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Used as the display text, for example in list and combo box items.
            return Name;
        }

        #endregion
    }



}
