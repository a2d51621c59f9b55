using System;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.GisGkh
{
    public class GisAccountImport
    {
        public long AccountId { get; set; }

        public long ServiceGroupId { get; set; }

        public long Rn { get; set; }

        public string AccountFullNumberFormatted { get; set; }

        /// <summary>
        /// Номер лицевого счета для ГИС ЖКХ
        /// </summary>
        public string GkhAccountNumber { get; set; }

        /// <summary>
        /// Номер лицевого счета с кодом услуги для ГИС ЖКХ: Сочетание GkhAccountNumber и GkhServiceType
        /// </summary>
        public string GkhAccountNumberWithServiceId { get; set; }

        /// <summary>
        /// Адрес дома для ГИС ЖКХ
        /// </summary>
        public string AddressHouse { get; set; }

        /// <summary>
        /// Номер квартиры для ГИС ЖКХ
        /// </summary>
        public string AddressFlatNumber { get; set; }

        /// <summary>
        /// Код дома по ФИАС для ГИС ЖКХ
        /// </summary>
        public string AddressFiasHouse { get; set; }

        /// <summary>
        /// Тип лицевого счета для ГИС ЖКХ = ЛС РСО
        /// </summary>
        public string AccountType
        {
            get { return "ЛС РСО"; }
        }

        /// <summary>
        /// Является ли владелец нанимателем жилого помещения (только для жилых помещений) для ГИС ЖКХ = ДА
        /// </summary>
        public string IsEmployer
        {
            get { return "Да"; }
        }

        /// <summary>
        /// Является ли лицевой счет выделенным для ГИС ЖКХ = НЕТ
        /// </summary>
        public string IsAccountDivided
        {
            get { return "Нет"; }
        }

        /// <summary>
        /// Фамилия плательщика для ГИС ЖКХ
        /// </summary>
        public string Surname { get; set; }

        /// <summary>
        /// Имя плательщика для ГИС ЖКХ
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Отчество плательщика для ГИС ЖКХ
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        ///  Снилс плательщика для ГИС ЖКХ
        /// </summary>
        public string Snils { get; set; }

        /// <summary>
        /// Тип документа, удостоверяющего личность
        /// </summary>
        public string DocumentType { get; set; }

        /// <summary>
        /// Номер документа, удостоверяющего личность
        /// </summary>
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Серия документа, удостоверяющего личность
        /// </summary>
        public string DocumentSeria { get; set; }

        /// <summary>
        /// Дата документа, удостоверяющего личность
        /// </summary>
        public string DocumentDate { get; set; }

        /// <summary>
        /// Номер ОГРН
        /// </summary>
        public string OGRN { get; set; }

        /// <summary>
        /// Номер НЗА
        /// </summary>
        public string NZA { get; set; }

        /// <summary>
        /// Номер КПП
        /// </summary>
        public string KPP { get; set; }

        /// <summary>
        /// Общая_площадь_дома
        /// </summary>
        public string SquareCommonEstate { get; set; }

        /// <summary>
        /// Жилая площадь
        /// </summary>
        public string SquareLiving { get; set; }

        /// <summary>
        /// Отапливаемая площадь
        /// </summary>
        public string SquareHeat { get; set; }

        /// <summary>
        /// Количество зарегистрированных в доме
        /// </summary>
        public string RegistrationCount { get; set; }

        public string ImportResult { get; set; }

        public string GetResult2DataBase
        {
            get
            {
                // Semicolon-separated import result line: account number, GKH number, GKH number
                // with service, result.
                return string.Format("{0};{1};{2};{3}", AccountFullNumberFormatted, GkhAccountNumber, GkhAccountNumberWithServiceId, ImportResult);
            }
        }

        public GisAccountImport()
        {
        }

        /// <summary>
        /// Reads by column name. Every column except "fias_house" is cast directly, so a DB null
        /// there throws InvalidCastException, and numeric columns must come back as 64-bit
        /// integers, not int or decimal.
        /// </summary>
        public static GisAccountImport GetObjFromDataReader(IDataReader dr)
        {
            GisAccountImport ret = new GisAccountImport();
            for (int j = 0; j < dr.FieldCount; j++)
            {
                switch (dr.GetName(j))
                {
                    case "rn": ret.Rn = (long)dr[j]; break;
                    case "accountid": ret.AccountId = (long)dr[j]; break;
                    case "servicegroupid": ret.ServiceGroupId = (long)dr[j]; break;
                    case "fullnumberformatted": ret.AccountFullNumberFormatted = (string)dr[j]; break;
                    case "gkh_unified_account_number": ret.GkhAccountNumber = (string)dr[j]; break;
                    case "account_address_house": ret.AddressHouse = (string)dr[j]; break;
                    case "account_address_flat": ret.AddressFlatNumber = (string)dr[j]; break;
                    // Only the FIAS house code may be null; it becomes an empty string.
                    case "fias_house": ret.AddressFiasHouse = dr[j] != DBNull.Value ? (string)dr[j] : ""; break;
                    case "account_surname": ret.Surname = (string)dr[j]; break;
                    case "account_name": ret.Name = (string)dr[j]; break;
                    case "account_middlename": ret.MiddleName = (string)dr[j]; break;
                    // The "square" column fills the heated area, and "livingsquare" fills the
                    // living area.
                    case "square": ret.SquareHeat = (string)dr[j]; break;
                    case "livingsquare": ret.SquareLiving = (string)dr[j]; break;
                    case "square_common_estate": ret.SquareCommonEstate = (string)dr[j]; break;
                    case "account_registration": ret.RegistrationCount = (string)dr[j]; break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Содержит номер страницы с ошибкой
        /// </summary>
        public static int PageNumber = 1;
    }
}
