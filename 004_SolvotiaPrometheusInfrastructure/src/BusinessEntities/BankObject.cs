using System;
using System.Data;
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities
{
    public class BankObject
    {
        /// <summary>
        /// The Is... properties compare these texts to BankShortName ordinally. A stored name must
        /// match character for character, including the typographic quotes, or every check returns
        /// false.
        /// </summary>
        public const string SberBank = "ОАО «Сбербанк России»";
        public const string SberBankWithEls202011 = "ОАО «Сбербанк России» (с ЕЛС с 11.2020)";
        public const string SberBankIpu202001 = "Сбербанк. Экспорт ИПУ (формат от 01.2020)";
        public const string SberBankIpu202005 = "Сбербанк. Экспорт ИПУ (формат от 05.2020)";
        public const string Vtb = "ПАО «ВТБ»";
        public const string PrimBank = "ОАО АКБ «Приморье»";
        public const string Rnko = "РНКО";
        public const string Post = "ФГУП «Почта России»";
        public const string CapitalRepairFund = "Фонд кап. ремонта";

        /// <summary>
        /// Конструктор
        /// </summary>
        public BankObject(string bankBic)
        {
            // Only the BIC is given. All other strings start empty so == and GetHashCode never
            // meet null.
            BankBic = bankBic;
            BankName = string.Empty;
            BankShortName = string.Empty;
            CorrespondentAccount = string.Empty;
            TaxNumber = string.Empty;
            TaxReasonCode = string.Empty;
            LegalAddress = string.Empty;
            PhysicalAddress = string.Empty;
            PostAddress = string.Empty;
        }

        /// <summary>
        /// Конструктор 
        /// </summary>
        public BankObject()
        {
            // Same as the BIC constructor, with an empty BIC.
            BankBic = string.Empty;
            BankName = string.Empty;
            BankShortName = string.Empty;
            CorrespondentAccount = string.Empty;
            TaxNumber = string.Empty;
            TaxReasonCode = string.Empty;
            LegalAddress = string.Empty;
            PhysicalAddress = string.Empty;
            PostAddress = string.Empty;
        }

        /// <summary>
        /// Получить значения объекта из DataReader
        /// </summary>
        public static BankObject GetObjFromDataReader(IDataReader dr)
        {
            var obj = new BankObject();

            // Columns are matched by name, and any column absent from the row stays an empty
            // string.
            for (var i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case "bank_bic":
                        // The first six columns have no DBNull check, and casting DBNull to string
                        // throws, so they must be non-null. Only the three addresses map null to
                        // empty.
                        obj.BankBic = (string)dr[i];
                        break;
                    case "bank_name":
                        obj.BankName = (string)dr[i];
                        break;
                    // The column is named "bank_shorname". The query must return exactly this
                    // name, or BankShortName stays empty and every Is... check is false.
                    case "bank_shorname":
                        obj.BankShortName = (string)dr[i];
                        break;
                    case "corr_account":
                        obj.CorrespondentAccount = (string)dr[i];
                        break;
                    case "tax_number":
                        obj.TaxNumber = (string)dr[i];
                        break;
                    case "tax_reason_code":
                        obj.TaxReasonCode = (string)dr[i];
                        break;
                    case "legal_address":
                        // A null address becomes an empty string, so address properties are never
                        // null after loading.
                        obj.LegalAddress = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "physical_address":
                        obj.PhysicalAddress = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "post_address":
                        obj.PostAddress = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                }

            return obj;
        }

#region Свойства

        /// <summary>
        /// БИК
        /// </summary>
        public string BankBic { get; set; }

        /// <summary>
        /// Наименование банка
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// Краткое наименование
        /// </summary>
        public string BankShortName { get; set; }

        /// <summary>
        /// Корреспондентский счет
        /// </summary>
        public string CorrespondentAccount { get; set; }

        /// <summary>
        /// ИНН
        /// </summary>
        public string TaxNumber { get; set; }

        /// <summary>
        /// КПП
        /// </summary>
        public string TaxReasonCode { get; set; }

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
        /// Является ли банком - оооРЦ
        /// </summary>
        public bool IsOOORC => BankShortName == "ООО \"РЦ\"";


        /// <summary>
        /// Является ли банком - Сбербанк
        /// </summary>
        public bool IsSberBank => BankShortName == SberBank;

        /// <summary>
        /// Является ли банком - Сбербанк
        /// </summary>
        public bool IsSberBankWithEls202011 => BankShortName == SberBankWithEls202011;

        /// <summary>
        /// Является ли банком - Сбербанк
        /// </summary>
        public bool IsSberBankIpu202001 => BankShortName == SberBankIpu202001;

        /// <summary>
        /// Является ли банком - Сбербанк
        /// </summary>
        public bool IsSberBankIpu202005 => BankShortName == SberBankIpu202005;

        /// <summary>
        /// Является ли банком - ВТБ (Банк Москвы)
        /// </summary>
        public bool IsVtb => BankShortName == Vtb;

        /// <summary>
        /// Является ли банком - Банк Приморье
        /// </summary>
        public bool IsPrimBank => BankShortName == PrimBank;

        /// <summary>
        /// Является ли банком - РНКО (Регион Инфо)
        /// </summary>
        public bool IsRnko => BankShortName == Rnko;

        /// <summary>
        /// Является ли банком - Почта России
        /// </summary>
        public bool IsPost => BankShortName == Post;
 
        /// <summary>
        /// Является ли банком - Фонд кап. ремонта
        /// </summary>
        public bool IsCapitalRepairFund => BankShortName == CapitalRepairFund;
#endregion

        /// <summary>
        /// Операция класса Object: определяет равенство текущего и заданного объектов.
        /// </summary>
        /// <param name="obj">объект для сравнения</param>
        /// <returns>true, если объекты равны, иначе - false</returns>
        public override bool Equals(object obj)
        {
            // Equality goes through ==, so Equals and == always agree.
            return obj is BankObject && this == (BankObject)obj;
        }

        /// <summary>
        /// Перегрузка метода GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 0;

            hashCode = (hashCode * 397) ^ BankBic.GetHashCode();
            hashCode = (hashCode * 397) ^ BankName.GetHashCode();
            hashCode = (hashCode * 397) ^ CorrespondentAccount.GetHashCode();
            hashCode = (hashCode * 397) ^ TaxNumber.GetHashCode();
            hashCode = (hashCode * 397) ^ TaxReasonCode.GetHashCode();


            return hashCode;
        }

        /// <summary>
        /// Переопределение оператора ==
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator ==(BankObject obj1, BankObject obj2)
        {
            if (obj1 is null && obj2 is null)
                return true;

            if (obj1 is null || obj2 is null)
                return false;

            // Six identifying fields are compared ordinally and case-sensitively. The three
            // addresses are ignored, so banks that differ only in address are equal.
            return obj1.BankBic == obj2.BankBic
                   && obj1.BankName == obj2.BankName
                   && obj1.BankShortName == obj2.BankShortName
                   && obj1.CorrespondentAccount == obj2.CorrespondentAccount
                   && obj1.TaxNumber == obj2.TaxNumber
                   && obj1.TaxReasonCode == obj2.TaxReasonCode;
        }

        /// <summary>
        /// Переопределение оператора !=
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator !=(BankObject obj1, BankObject obj2)
        {
            // Defined through == so the two operators cannot disagree.
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Операция класса Object: возвращает строковое представление текущего объекта.
        /// </summary>
        public override string ToString()
        {
            // The short name shown here is also the key that the Is... properties match against.
            return BankShortName;
        }
    }
}
