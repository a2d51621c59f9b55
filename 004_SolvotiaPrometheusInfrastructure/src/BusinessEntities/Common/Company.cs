using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Класс-модель для хранения сведений о компании
    /// </summary>
    public class Company : BusinessObject
    {
        #region конструкторы
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public Company()
            : base (-1)
        {
            CompanyId = string.Empty;
            Name = string.Empty;
            FullName = string.Empty;
            LegalAddress = string.Empty;
            PhysicalAddress = string.Empty;
            PostAddress = string.Empty;
            TaxNumber = string.Empty;
            TaxReason = string.Empty;
            StateRegistrationNumber = string.Empty;
            HeadMasterPosition = string.Empty;
            HeadMasterFio = string.Empty;
            ChiefAccountantPosition = string.Empty;
            ChiefAccountantFio = string.Empty;
            OgrnAssigningOrganization = string.Empty;
            // Base.DatePeriodMin stands for a date that has not been set. The reader path also
            // uses it when the value is NULL.
            UsrleRegistrationDate = Base.DatePeriodMin;
        }

        /// <summary>
        /// Конструктор с заданными параметрами
        /// </summary>
        /// <param name="companyId">Идентификатор компании</param>
        /// <param name="name">Краткое название</param>
        /// <param name="fullName">Полное название</param>
        /// <param name="legalAddress">Юридический адрес</param>
        /// <param name="physicalAddress">Физический адрес</param>
        /// <param name="postAddress">Почтовый адрес</param>
        /// <param name="taxNumber">ИНН</param>
        /// <param name="taxReason">КПП</param>
        /// <param name="stateRegistrationNumber">Код ОГРН</param>
        /// <param name="headMasterPosition">Должность руководителя</param>
        /// <param name="headMasterFio">Фамилия И.О. рукоjводителя</param>
        /// <param name="chiefAccountantPosition">Должность главного бухгалтера</param>
        /// <param name="chiefAccountantFio">Фамилия И.О. главного бухгалтера</param>
        /// <param name="ogrnAssigningOrganization">Орган регистрировавший организацию</param>
        /// <param name="usrleRegistrationDate">Дата регистрации организации</param>
        public Company(string companyId, string name, string fullName, string legalAddress, string physicalAddress,
                        string postAddress, string taxNumber, string taxReason, string stateRegistrationNumber,
                        string headMasterPosition, string headMasterFio,
                        string chiefAccountantPosition, string chiefAccountantFio,
                        string ogrnAssigningOrganization, DateTime usrleRegistrationDate)
        {
            // Arguments are stored as given, including nulls. No base constructor argument is
            // passed, unlike the default constructor.
            CompanyId = companyId;
            Name = name;
            FullName = fullName;
            LegalAddress = legalAddress;
            PhysicalAddress = physicalAddress;
            PostAddress = postAddress; ;
            TaxNumber = taxNumber;
            TaxReason = taxReason;
            StateRegistrationNumber = stateRegistrationNumber;
            HeadMasterPosition = headMasterPosition;
            HeadMasterFio = headMasterFio;
            ChiefAccountantPosition = chiefAccountantPosition;
            ChiefAccountantFio = chiefAccountantFio;
            OgrnAssigningOrganization = ogrnAssigningOrganization;
            UsrleRegistrationDate = usrleRegistrationDate;
        }

        /// <summary>
        /// Загрузка Компании из строки датаридера
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static Company GetObjFromDataReader(IDataReader dr)
        {
            // Columns are matched by exact name, so the names are case-sensitive. Unknown columns
            // are skipped, and properties whose column is absent keep the defaults from the
            // default constructor.
            Company tmpEnt = new Company();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "companyid":
                        // DBNull becomes an empty string. A non-string value in a text column
                        // makes the cast throw InvalidCastException.
                        tmpEnt.CompanyId = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_name":
                        tmpEnt.Name = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_full_name":
                        tmpEnt.FullName = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_legal_address":
                        tmpEnt.LegalAddress = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_physical_address":
                        tmpEnt.PhysicalAddress = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_post_address":
                        tmpEnt.PostAddress = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_tax_number":
                        tmpEnt.TaxNumber = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_tax_reason":
                        tmpEnt.TaxReason = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_ogrn":
                        tmpEnt.StateRegistrationNumber = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_headmaster_position":
                        tmpEnt.HeadMasterPosition = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_headmaster_fio":
                        tmpEnt.HeadMasterFio = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_chief_accountant_position":
                        tmpEnt.ChiefAccountantPosition = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "company_chief_accountant_fio":
                        tmpEnt.ChiefAccountantFio = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "ogrn_assigning_organization":
                        tmpEnt.OgrnAssigningOrganization = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "usrle_registration_date":
                        // A NULL date becomes Base.DatePeriodMin, the marker for a date that
                        // has not been set.
                        tmpEnt.UsrleRegistrationDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMin;
                        break;
                }
            }

            return tmpEnt;
        }
        #endregion конструкторы

        /// <summary>
        /// Идентификатор компании
        /// </summary>
        public string CompanyId { get; set; }

        /// <summary>
        /// Краткое название компании
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Полное название компании
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Юридический адрес
        /// </summary>
        public string LegalAddress { get; set; }

        /// <summary>
        /// Фактический адрес
        /// </summary>
        public string PhysicalAddress { get; set; }

        /// <summary>
        /// Почтовый адрес
        /// </summary>
        public string PostAddress { get; set; }

        /// <summary>
        /// ИНН
        /// </summary>
        public string TaxNumber { get; set; }

        /// <summary>
        /// КПП
        /// </summary>
        public string TaxReason { get; set; }

        /// <summary>
        /// Код ОГРН
        /// </summary>
        public string StateRegistrationNumber { get; set; }

        /// <summary>
        /// Должность руководителя
        /// </summary>
        public string HeadMasterPosition { get; set; }

        /// <summary>
        /// Фамилия И.О. руководителя
        /// </summary>
        public string HeadMasterFio { get; set; }

        /// <summary>
        /// Должность главного бухгалтера
        /// </summary>
        public string ChiefAccountantPosition { get; set; }

        /// <summary>
        /// Фамилия И.О. главного бухгалтера
        /// </summary>
        public string ChiefAccountantFio { get; set; }

        /// <summary>
        /// Орган регистрировавший организацию
        /// </summary>
        public string OgrnAssigningOrganization { get; set; }

        /// <summary>
        /// Дата регистрации организации
        /// </summary>
        public DateTime UsrleRegistrationDate { get; set; }
        #region системные методы
        /// <summary>
        /// Вывод на экран краткого имени
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Name is never null after the default constructor or the reader, but through the
            // parameterized constructor it can be null.
            return Name;
        }
        #endregion
    }
}
