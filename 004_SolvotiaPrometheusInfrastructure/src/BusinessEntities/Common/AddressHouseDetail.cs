/*
 * Holds one period of a house's details as a versioned business object: address, build date,
 * floors, common-area sizes, hot water, self-management, material and administration types,
 * metering and house-category flags, and supplier contracts. Instances come from the default
 * constructor, which seeds defaults; from the copy constructor; or from GetObjFromDataReader.
 * GetObjFromDataReader starts from those defaults and overwrites only the fields whose columns
 * appear in the current reader row. Read-only text properties turn flags, the end date and the
 * transaction register id into display strings through Base helpers, and ToString yields the
 * address.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Детализированный об информационный объект о адресном объекте
    /// </summary>
    public class AddressHouseDetail : VersionedBusinessObject
    {
        /// <summary>
        /// Private captions, one per boolean flag, whose texts match the summaries of the flag
        /// properties below; they are static fields, so every instance shares the same strings.
        /// </summary>
        private static string IsHotWaterTitle = "Наличие центр. ГВС";
        private static string IsSelfManagementTitle = "Самоуправление";
        private static string IsMultiflatTitle = "Многоквартирый";
        private static string IsExistAbilityOdpu1Title = "Есть возможность установки ОДПУ Отопления";
        private static string IsExistAbilityOdpu3Title = "Есть возможность установки ОДПУ для ХВС";
        private static string IsExistAbilityOdpu8Title = "Есть возможность установки ОДПУ для ХВС на нужды ГВС";
        private static string IsExistAbilityOdpu307Title = "Есть возможность установки ОДПУ для Электрической энергии";
        private static string IsProtocol1Title = "Есть протокол собрания собственников для распределения на ОДН (отопление)";
        private static string IsProtocol3Title = "Есть протокол собрания собственников для распределения на ОДН (ХВС)";
        private static string IsProtocol8Title = "Есть протокол собрания собственников для распределения на ОДН (ХВС на нужды ГВС)";
        private static string IsProtocol307Title = "Есть протокол собрания собственников для распределения на ОДН (Электрической энергии)";
        private static string IsHousingEstateTitle = "Домовладение, постройка на земельном участке";
        private static string IsCommunalHouseTitle = "Дом с коммунальными квартирами";
        private static string IsCommunityHouseTitle = "Общежитие квартирного, гостиничного, секционного типа";
        private static string IsMultiflatWithBoilerTitle = "Дом многоквартирный с бойлером";
        private static string IsDecrepitHouseTitle = "Дом ветхий, аварийный, подлежащих сносу или капитальному ремонту до 01.01.2013";
        private static string IsElectricityLess5KwtTitle = "Дом, где мощность потребления электрической энергии < 5 кВт";
        private static string IsHeatLess200KcalhTitle = "Дом, где максимальный объём потребления тепловой энергии < 0,2 Гкал/час (отопление)";
        private static string IsSingleComponentHotwaterTitle = "Флаг что для дома ГВС насчитывается как Однокомпонентная услуга";
        private static string IsChargeWithFactorTitle = "Флаг что для дома выполняется начисление коэффициентных услуг";

        /// <summary>
        /// Passes -1 to the base constructor and seeds every value that GetObjFromDataReader may
        /// leave untouched, so a row lacking a column still yields a usable object rather than
        /// nulls.
        /// </summary>
        public AddressHouseDetail()
            : base(-1)
        {
            Address = string.Empty;
            Description = string.Empty;
            BaseDocument = string.Empty;
            ServiceProviderName = string.Empty;
            ServiceProviderHeatingContract = string.Empty;
            ServiceProviderColdWaterContract = string.Empty;
            SquareCommonEstate = 0;
            // A new house counts as one floor here, while a NULL quantity_floors in the reader
            // gives -1 instead.
            QuantityFloors = 1;
            HotWater = false;
            SelfManagement = false;
            // A fixed placeholder date; the reader replaces it with DateTime.MinValue, not this
            // value, when build_date is NULL.
            BuildDate = new DateTime(1900, 1, 1);

            // The period runs from today to Base.DatePeriodMax, so a fresh record is open-ended
            // until an end date is set.
            PeriodStartDate = DateTime.Today;
            PeriodEndDate = Base.DatePeriodMax;

            MaterialType = new MaterialType();
            HouseAdministrationType = new HouseAdministrationType();

            // Only IsExistAbilityOdpu1 and IsMultiflat start true; every other flag keeps the bool
            // default of false.
            IsExistAbilityOdpu1 = true;
            IsMultiflat = true;
            IsOpenHeatWater = false;
            // -1 marks that no transaction produced this record, so IsRecalculation is false and
            // GetTransactionRegisterIdToString returns an empty string.
            TransactionRegisterId = -1;

            // Stamped with the current time; the reader overwrites it whenever a version column is
            // present.
            Version = DateTime.Now;
        }

        /// <summary>
        /// Copies each value from obj field by field and throws NullReferenceException if obj is
        /// null. AddressObjectId and IsNewRecalculation are not copied, so in the copy they stay
        /// null and false.
        /// </summary>
        public AddressHouseDetail(AddressHouseDetail obj)
        {
            // Id is assigned directly here, because this constructor does not pass an id to the
            // base class as the default one does.
            Id = obj.Id;

            Address = obj.Address;
            BuildDate = obj.BuildDate;
            QuantityFloors = obj.QuantityFloors;
            SquareCommonEstate = obj.SquareCommonEstate;
            SquareCommonEstateElectr = obj.SquareCommonEstateElectr;

            HotWater = obj.HotWater;
            SelfManagement = obj.SelfManagement;

            Description = obj.Description;
            BaseDocument = obj.BaseDocument;

            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;

            // The two type objects are assigned from obj, not rebuilt from their fields.
            HouseAdministrationType = obj.HouseAdministrationType;
            MaterialType = obj.MaterialType;

            IsLast = obj.IsLast;
            IsMultiflat = obj.IsMultiflat;
            IsOpenHeatWater = obj.IsOpenHeatWater;
            Version = obj.Version;

            IsExistAbilityOdpu1 = obj.IsExistAbilityOdpu1;
            IsExistAbilityOdpu3 = obj.IsExistAbilityOdpu3;
            IsExistAbilityOdpu8 = obj.IsExistAbilityOdpu8;
            IsExistAbilityOdpu307 = obj.IsExistAbilityOdpu307;

            IsProtocol1 = obj.IsProtocol1;
            IsProtocol3 = obj.IsProtocol3;
            IsProtocol8 = obj.IsProtocol8;
            IsProtocol307 = obj.IsProtocol307;

            IsHousingEstate = obj.IsHousingEstate;
            IsCommunalHouse = obj.IsCommunalHouse;
            IsCommunityHouse = obj.IsCommunityHouse;
            IsMultiflatWithBoiler = obj.IsMultiflatWithBoiler;
            IsDecrepitHouse = obj.IsDecrepitHouse;
            IsElectricityLess5Kwt = obj.IsElectricityLess5Kwt;
            IsHeatLess200Kcalh = obj.IsHeatLess200Kcalh;
            IsSingleComponentHotwater = obj.IsSingleComponentHotwater;

            IsChargeWithFactor = obj.IsChargeWithFactor;

            ServiceProviderName = obj.ServiceProviderName;
            ServiceProviderHeatingContract = obj.ServiceProviderHeatingContract;
            ServiceProviderColdWaterContract = obj.ServiceProviderColdWaterContract;
            TransactionRegisterId = obj.TransactionRegisterId;

        }

        /// <summary>
        /// Walks every column of the reader's current row by name, so column order and any extra
        /// columns are irrelevant except where one case depends on another. The caller must already
        /// have advanced the reader to a row.
        /// </summary>
        public static AddressHouseDetail GetObjFromDataReader(IDataReader dr)
        {
            // Starting from the default constructor means any column missing from the query keeps
            // its default, e.g. no is_multiflat column leaves IsMultiflat true.
            AddressHouseDetail obj = new AddressHouseDetail();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    // Either column name fills Id; the unboxing cast needs the value to be exactly
                    // a long, so an int column or NULL throws InvalidCastException.
                    case "address_house_detail_id":
                    case "id":
                        obj.Id = (long)dr[i];
                        break;
                    // Both addressobjectid and address fill Address; the AddressObjectId property
                    // is not set by this reader.
                    case "addressobjectid":
                    case "address":
                        obj.Address = (string)dr[i];
                        break;
                    case "build_date":
                        // A NULL build date becomes DateTime.MinValue, so callers should treat
                        // that value as unknown rather than as a real date.
                        obj.BuildDate = (dr[i] != DBNull.Value) ? (DateTime)dr[i] : DateTime.MinValue;
                        break;
                    case "quantity_floors":
                        // A NULL floor count becomes -1, distinct from the default of 1, so
                        // missing data can be told apart from a one-storey house.
                        obj.QuantityFloors = (dr[i] != DBNull.Value) ? (int)dr[i] : -1;
                        break;
                    case "square_common_estate":
                        // NULL square footage becomes zero, the same as the constructor's default.
                        obj.SquareCommonEstate = (dr[i] != DBNull.Value) ? (decimal)dr[i] : new decimal(0);
                        break;
                    case "square_common_electr":
                        obj.SquareCommonEstateElectr = (dr[i] != DBNull.Value) ? (decimal)dr[i] : new decimal(0);
                        break;
                    case "hot_water":
                        obj.HotWater = (dr[i] != DBNull.Value) ? (bool)dr[i] : false;
                        break;
                    case "self_management":
                        obj.SelfManagement = (dr[i] != DBNull.Value) ? (bool)dr[i] : false;
                        break;
                    case "description":
                        obj.Description = (dr[i] != DBNull.Value) ? (string)dr[i] : "";
                        break;
                    case "base_document":
                        obj.BaseDocument = (dr[i] != DBNull.Value) ? (string)dr[i] : "";
                        break;
                    case "periodstartdate":
                        obj.PeriodStartDate = (dr[i] != DBNull.Value) ? (DateTime)dr[i] : DateTime.MinValue;
                        break;
                    case "periodenddate":
                        // A NULL end date becomes DateTime.MinValue rather than
                        // Base.DatePeriodMax, so such a period reads as closed, not open-ended.
                        obj.PeriodEndDate = (dr[i] != DBNull.Value) ? (DateTime)dr[i] : DateTime.MinValue;
                        break;
                    case "house_administration_type_id":
                        // Hands the whole current row, not just this column, to
                        // HouseAdministrationType's own reader method; the new object replaces the
                        // empty one created by the constructor.
                        obj.HouseAdministrationType = HouseAdministrationType.GetObjFromDataReader(dr);
                        break;
                    case "material_type_id":
                        // Same pattern as above: MaterialType reads whatever columns it needs from
                        // the same row.
                        obj.MaterialType = MaterialType.GetObjFromDataReader(dr);
                        break;
                    case "is_last":
                        // No NULL check here, so is_last must be non-NULL or the cast throws.
                        obj.IsLast = (bool)dr[i];
                        break;
                    case "is_multiflat":
                        // A NULL is_multiflat is read as true, matching the constructor's default.
                        obj.IsMultiflat = (dr[i] != DBNull.Value) ? (bool)dr[i] : true;
                        break;
                    case "is_open_heat_water":
                        // A NULL is_open_heat_water is read as true, while the constructor default
                        // is false, so a missing column and a NULL value give different results.
                        obj.IsOpenHeatWater = (dr[i] != DBNull.Value) ? (bool)dr[i] : true;
                        break;
                    case "version":
                        // version must be non-NULL; it replaces the DateTime.Now stamp set by the
                        // constructor.
                        obj.Version = (DateTime)dr[i];
                        break;

                    // СправочникиРЭМ
                    case "is_exist_ability_odpu1":
                        // These metering, protocol and house-category flags are cast without a
                        // NULL check, so each such column must hold a non-NULL boolean or the cast
                        // throws.
                        obj.IsExistAbilityOdpu1 = (bool)dr[i];
                        break;
                    case "is_exist_ability_odpu3":
                        obj.IsExistAbilityOdpu3 = (bool)dr[i];
                        break;
                    case "is_exist_ability_odpu8":
                        obj.IsExistAbilityOdpu8 = (bool)dr[i];
                        break;
                    case "is_exist_ability_odpu307":
                        obj.IsExistAbilityOdpu307 = (bool)dr[i];
                        break;
                    case "is_protocol1":
                        obj.IsProtocol1 = (bool)dr[i];
                        break;
                    case "is_protocol3":
                        obj.IsProtocol3 = (bool)dr[i];
                        break;
                    case "is_protocol8":
                        obj.IsProtocol8 = (bool)dr[i];
                        break;
                    case "is_protocol307":
                        obj.IsProtocol307 = (bool)dr[i];
                        break;
                    case "is_housing_estate":
                        obj.IsHousingEstate = (bool)dr[i];
                        break;
                    case "is_communal_house":
                        obj.IsCommunalHouse = (bool)dr[i];
                        break;
                    case "is_community_house":
                        obj.IsCommunityHouse = (bool)dr[i];
                        break;
                    case "is_multiflat_with_boiler":
                        obj.IsMultiflatWithBoiler = (bool)dr[i];
                        break;
                    case "is_decrepit_house":
                        obj.IsDecrepitHouse = (bool)dr[i];
                        break;
                    case "is_electricity_less5kwt":
                        obj.IsElectricityLess5Kwt = (bool)dr[i];
                        break;
                    case "is_heat_less200kcalh":
                        obj.IsHeatLess200Kcalh = (bool)dr[i];
                        break;
                    case "is_single_component_hotwater":
                        obj.IsSingleComponentHotwater = (bool)dr[i];
                        break;
                    case "is_charge_with_factor":
                        obj.IsChargeWithFactor = (bool)dr[i];
                        break;

                    case "service_provider_name":
                        // NULL supplier name or contract numbers become empty strings, matching
                        // the constructor's defaults.
                        obj.ServiceProviderName = (dr[i] != DBNull.Value) ? (string)dr[i] : "";
                        break;
                    case "service_provider_heating_contract":
                        obj.ServiceProviderHeatingContract = (dr[i] != DBNull.Value) ? (string)dr[i] : "";
                        break;
                    case "service_provider_cold_water_contract":
                        obj.ServiceProviderColdWaterContract = (dr[i] != DBNull.Value) ? (string)dr[i] : "";
                        break;

                    case "transactionregisterid":
                        // A NULL transaction register id becomes -1, which keeps IsRecalculation
                        // false; e.g. 17 gives true, while NULL, 0 or -1 give false.
                        obj.TransactionRegisterId = (dr[i] != DBNull.Value) ? (long)dr[i] : -1;
                        break;

                }
            }

            // Columns with unknown names fall through the switch and are ignored.
            return obj;
        }


        /// <summary>
        /// уникальный идентификатор объекта учета уровня адрес (внешний ключ к аддрес хазе)
        /// </summary>
        public string                   AddressObjectId { get; set; }
        /// <summary>
        /// Адрес полный
        /// </summary>
        public string                   Address { get; set; }
        /// <summary>
        /// Дата постройки дома
        /// </summary>
        public DateTime                 BuildDate { get; set; }
        /// <summary>
        /// оличество этажей
        /// </summary>
        public int                      QuantityFloors { get; set; }
        /// <summary>
        /// Общая площадь мест общего пользования (кв.м)
        /// </summary>
        public decimal                  SquareCommonEstate { get; set; }
        /// <summary>
        /// Common-area size used for electricity, read from square_common_electr; the default
        /// constructor leaves it at the decimal default of zero.
        /// </summary>
        public decimal                  SquareCommonEstateElectr { get; set; }
        /// <summary>
        /// Наличие ГВС
        /// </summary>
        public bool                     HotWater { get; set; }
        /// <summary>
        /// Признак самоуправления (true/false),
        /// </summary>
        public bool                     SelfManagement { get; set; }
        /// <summary>
        /// текстовое описание доп.информации.
        /// </summary>
        public string                   Description { get; set; }
        /// <summary>
        /// Основание;
        /// </summary>
        public string                   BaseDocument { get; set; }
        /// <summary>
        /// Тип материала
        /// </summary>
        public MaterialType             MaterialType { get; set; }
        /// <summary>
        /// Дата начала действия информации
        /// </summary>
        public DateTime                 PeriodStartDate { get; set; }
        /// <summary>
        /// Дата окончания действия информации
        /// </summary>
        public DateTime                 PeriodEndDate { get; set; }
        /// <summary>
        /// Formats PeriodEndDate through Base.GetShortDateByDispayLimit, so the end date is shown
        /// the same way as the version date in GetTransactionRegisterIdToString.
        /// </summary>
        public string PeriodEndDateToText
        {
            get { return Base.GetShortDateByDispayLimit(PeriodEndDate); }
        }
        /// <summary>
        /// Признак, что информация относится к последнему интервалу
        /// </summary>
        public bool                     IsLast { get; set; }
        /// <summary>
        /// Является ли дом многоподъездным
        /// </summary>
        public bool                     IsMultiflat{ get; set; }
        /// <summary>
        /// Открытое ГВС  (закрытое ГВС = !флагОткрытое
        /// </summary>
        public bool IsOpenHeatWater { get; set; }
        /// <summary>
        /// Starts as a new empty instance and is replaced when the reader meets
        /// house_administration_type_id.
        /// </summary>
        public HouseAdministrationType  HouseAdministrationType { get; set; }
        /// <summary>
        /// Статус(операция), с которой была произведена транзакция (Код меры аренды) TransactionRegisterID
        /// </summary>
        public long TransactionRegisterId { get; set; }

        /// <summary>
        /// Set by neither constructor nor the reader, so it stays false until a caller assigns it.
        /// </summary>
        public bool IsNewRecalculation { get; set; }

        /// <summary>
        /// Информация о расчете получена (операция расчета TransactionRegisterId !=-1) 
        /// </summary>
        public bool IsRecalculation { get { return (TransactionRegisterId > 0); } }




        /// <summary>
        /// Combines the register id with the Version date formatted by
        /// Base.GetShortDateByDispayLimit, e.g. id 42 gives "42 (" plus that date plus ")".
        /// </summary>
        public string GetTransactionRegisterIdToString
        {
            get
            {
                // For a long, >= 1 selects the same values as > 0, so this text appears exactly
                // when IsRecalculation is true.
                if (TransactionRegisterId >= 1)
                {
                   return string.Format("{0} ({1})", TransactionRegisterId, Base.GetShortDateByDispayLimit(Version));
                                  
                }
                else return "";
            }
        }

        /// <summary>
        /// Наличие ГВС
        /// </summary>
        public string GetHotWaterToString
        {
            get
            {
                // Returns one of two fixed labels, the "absent" one when HotWater is false.
                if (!HotWater)
                    return "Отсутств.";
                else return "Присутств.";
            }
        }

        /// <summary>
        /// Самоуправление
        /// </summary>
        public string GetSelfManagementToString
        {
            get
            {
                // Maps the flag to Base.RusNameYes or Base.RusNameNo so that every yes/no column
                // uses the same wording.
                if (!SelfManagement)
                    return Base.RusNameNo;
                else return Base.RusNameYes;
            }
        }

        /// <summary>
        /// Является ли дом многоподъездным
        /// </summary>
        public string GetIsMultiflatToString
        {
            get
            {
                // Uses the same yes/no labels as GetSelfManagementToString.
                if (!IsMultiflat)
                    return Base.RusNameNo;
                else return Base.RusNameYes;
            }
        }

        // СправочникиРЭМ

        /// <summary>
        /// Есть возможность установки ОДПУ Отопления
        /// </summary>
        public bool IsExistAbilityOdpu1 { get; set; }
        /// <summary>
        /// Есть возможность установки ОДПУ для ХВС
        /// </summary>
        public bool IsExistAbilityOdpu3 { get; set; }
        /// <summary>
        /// Есть возможность установки ОДПУ для ХВС на нужды ГВС
        /// </summary>
        public bool IsExistAbilityOdpu8 { get; set; }
        /// <summary>
        /// Есть возможность установки ОДПУ для Электрической энергии
        /// </summary>
        public bool IsExistAbilityOdpu307 { get; set; }
        /// <summary>
        /// Есть протокол собрания собственников для распределения на ОДН (отопление)
        /// </summary>
        public bool IsProtocol1 { get; set; }
        /// <summary>
        /// Есть протокол собрания собственников для распределения на ОДН (ХВС)
        /// </summary>
        public bool IsProtocol3 { get; set; }
        /// <summary>
        /// Есть протокол собрания собственников для распределения на ОДН (ХВС на нужды ГВС)
        /// </summary>
        public bool IsProtocol8 { get; set; }
        /// <summary>
        /// Есть протокол собрания собственников для распределения на ОДН (Электрической энергии)
        /// </summary>
        public bool IsProtocol307 { get; set; }
        /// <summary>
        /// Домовладение, постройка на земельном участке
        /// </summary>
        public bool IsHousingEstate { get; set; }
        /// <summary>
        /// Дом с коммунальными квартирами
        /// </summary>
        public bool IsCommunalHouse { get; set; }
        /// <summary>
        /// Общежитие квартирного, гостиничного, секционного типа
        /// </summary>
        public bool IsCommunityHouse { get; set; }
        /// <summary>
        /// Дом многоквартирный с бойлером
        /// </summary>
        public bool IsMultiflatWithBoiler { get; set; }
        /// <summary>
        /// Дом ветхий, аварийный, подлежащих сносу или капитальному ремонту до 01.01.2013
        /// </summary>
        public bool IsDecrepitHouse { get; set; }
        /// <summary>
        /// Дом, где мощность потребления электрической энергии &lt; 5 кВт
        /// </summary>
        public bool IsElectricityLess5Kwt { get; set; }
        /// <summary>
        /// Дом, где максимальный объём потребления тепловой энергии &lt; 0,2 Гкал/час (отопление)
        /// </summary>
        public bool IsHeatLess200Kcalh { get; set; }
        /// <summary>
        /// Флаг что для дома ГВС насчитывается как Однокомпонентная услуга
        /// </summary>
        public bool IsSingleComponentHotwater { get; set; }
        /// <summary>
        /// Флаг что для дома выполняется начисление коэффициентных услуг
        /// </summary>
        public bool IsChargeWithFactor { get; set; }
        /// <summary>
        /// Наименование ресурсоснабжающей организации
        /// </summary>
        public string ServiceProviderName { get; set; }
        /// <summary>
        /// Договор на теплоснабжение
        /// </summary>
        public string ServiceProviderHeatingContract { get; set; }
        /// <summary>
        /// Договор на водоснабжение в части ХВС
        /// </summary>
        public string ServiceProviderColdWaterContract { get; set; }


        /// <summary>
        /// The address alone serves as the display text; string.Format turns a null Address into an
        /// empty string instead of throwing.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", Address);
        }

    }
}
