/*
 * Models a personal account number and its parts, built from values, from a copy or from one data
 * reader row, and compared by account, service group and address object. The value constructors
 * pass FullNumber through GetFullNumberFull, which keeps only digits and left-pads them to
 * LenthAccountFullNumber, then format that as a long with Mask. Static helpers split free text
 * into digit strings and check the shape of numbers. The public static length and separator fields
 * are shared by every instance and helper, so changing one changes all padding and parsing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    [Serializable]
    public class AccountFullNumber
    {
        /// <summary>
        /// Removed from input text before splitting in ParseTextToAccountFullNumbers, so "12-34"
        /// stays one token.
        /// </summary>
        static public string Separator = "-";
        /// <summary>
        /// Target width of GetFullNumberFull; shorter digit strings are left-padded with zeros, and
        /// longer ones pass through unchanged.
        /// </summary>
        static public int LenthAccountFullNumber = 12;
        static public int LenthGkhFullNumber = 10;
        static public int LenthAccountId = 7;

        private string _fullNumberFormatted;

        public AccountFullNumber()
        {
        }

        public AccountFullNumber(string fullNumber)
            : this(0, 0, fullNumber, "", "")
        {
        }

        public AccountFullNumber(long accountId, long serviceGroupId)
            : this(accountId, 0, serviceGroupId, "", "", "")
        {

        }
     
        /// <summary>
        /// Argument order differs from the six-argument constructor, where mask comes before
        /// fullNumber.
        /// </summary>
        public AccountFullNumber(long accountId, long sourceId, string fullNumber, string addressObjectId, string mask)
            : this(accountId, sourceId, 0, mask, fullNumber, addressObjectId)
        {
        }

        /// <summary>
        /// FullNumber must be set before GetFullNumberFull is read. Example: fullNumber "12-345"
        /// gives "000000012345", Convert.ToInt64 gives 12345, and mask "000-000" formats it as
        /// "012-345"; with no mask the padded string is kept. A null fullNumber throws, and more
        /// digits than a long holds make Convert.ToInt64 throw OverflowException.
        /// </summary>
        public AccountFullNumber(long accountId, long sourceId, long serviceGroupId, string mask, string fullNumber, string addressObjectId)
        {
            AccountId = accountId;
            HeatRegion = new HeatRegion(sourceId);
            
            ServiceGroupId = serviceGroupId;
            
            Mask = mask;
            FullNumber = fullNumber;
            var num = Convert.ToInt64(GetFullNumberFull);
            FullNumberFormatted = !string.IsNullOrEmpty(Mask) ? num.ToString(Mask) : GetFullNumberFull;

            AddressObjectId = addressObjectId;
        }
        /// <summary>
        /// Copies every property except Address and Context, which stay null on the new instance.
        /// </summary>
        public AccountFullNumber(AccountFullNumber obj)
        {
            AccountId = obj.AccountId;
            HeatRegion = obj.HeatRegion;

            ServiceGroupId = obj.ServiceGroupId;

            Mask = obj.Mask;
            FullNumber = obj.FullNumber;
            FullNumberFormatted = obj.FullNumberFormatted;

            AddressObjectId = obj.AddressObjectId;
            GkhNumber = obj.GkhNumber;
        }

        public long AccountId { get; set; }

        public HeatRegion HeatRegion { get; set; }

        public long ServiceGroupId { get; set; }

        public string Mask { get; set; }

        public string FullNumber { get; set; }

        public string GkhNumber { get; set; }

        /// <summary>
        /// Reads as an empty string when never set or set to null.
        /// </summary>
        public string FullNumberFormatted
        {
            get { return _fullNumberFormatted ?? ""; }
            set { _fullNumberFormatted = value; }
        }

        public string AddressObjectId { get; set; }

        public string Address { get; set; }

        public string Context { get; set; }

        /// <summary>
        /// Выделить только цифры
        /// </summary>
        /// <param name="fullNumber"></param>
        /// <returns></returns>
        static public string FullNumberOnlyNumbers(string fullNumber)
        {
            // Keeps each character matched by the \d pattern, in order, and drops the rest, e.g.
            // "12-34 a5" gives "12345"; a null argument makes Regex.Matches throw.
            string res = "";
            Regex r = new Regex(@"\d");
            MatchCollection matches = r.Matches(fullNumber);
            for (int i = 1; i <= matches.Count; i++)
            {
                res += matches[i - 1].Value;
            }
            return res;
        }

		public string GetFullNumberFull
        {
            get
            {
                string s = FullNumberOnlyNumbers(FullNumber);
                while (s.Length < LenthAccountFullNumber)
                    s = "0" + s;
                return s;
            }
        }

        public string GetGkhNumber
        {
            get
            {
                return GkhNumber;
            }
        }

        public string GetAccountIdFull
        {
            get
            {
                // Example: AccountId 42 gives "0000042"; ids already LenthAccountId digits or
                // longer are returned as they are.
                string s = AccountId.ToString();
                while (s.Length < LenthAccountId)
                    s = "0" + s;
                return s;
            }
        }

        /// <summary>
        /// Провенка соответствия Полного номера лицевого счета
        /// </summary>
        /// <param name="fullNumber"></param>
        /// <param name="regionCode"></param>
        /// <returns></returns>
        static public bool IsValidFullNumber(string fullNumber, string regionCode)
        {
            // True exactly when the string is LenthAccountFullNumber characters long, whatever
            // those characters are; a null fullNumber throws.
            return fullNumber.Length == LenthAccountFullNumber;
        }

        /// <summary>
        /// Returns an error message, or an empty string when the value passes. The checked shape is
        /// two digits, two non-numeric characters, then six digits, e.g. "12АБ345678" passes.
        /// </summary>
        public static string GkhUnifiedAccountNumberValidate(string gisNumber)
        {
            if (gisNumber.Length!=10)
                return "Единый лицевой счёт для ГИС ЖКХ должен содежать 10 символов";

            int o;

            if (!(int.TryParse(gisNumber.Substring(0, 2), out o)))
                 return "Единый лицевой счёт для ГИС ЖКХ должен содежать 10 символов, первые два это цифры";

            // Rejects positions three and four only when that pair parses as an int, so "34" fails
            // here while a letter pair passes.
            if (int.TryParse(gisNumber.Substring(2, 2), out o))
                return "Единый лицевой счёт для ГИС ЖКХ должен содежать 10 символов, третий м четвертый это русские заглавные буквы";

            if (!(int.TryParse(gisNumber.Substring(4, 6), out o)))
                return "Единый лицевой счёт для ГИС ЖКХ должен содежать 10 символов, последние шесть это цифры";

            return "";
        }


        /// <summary>
        /// распарсить аккаунтов
        /// </summary>
        /// <param name="inputText"></param>
        /// <returns></returns>
        static public List<string> ParseTextToAccountFullNumbers(string inputText)
        {
            // Trimming and separator removal happen before the split, so "12-34, 5a6;" gives the
            // tokens "1234" and "5a6" and the result ["1234", "56"]; a token with no digits gives
            // an empty string entry.
            inputText = inputText.Trim().Replace(Separator,"");
            char[] splitters = { ';', ',', '.', ' ', '\t' };
            var nums = inputText.Split(splitters, StringSplitOptions.RemoveEmptyEntries);
            var res = new List<string>();
            foreach (var num in nums)
            {
                res.Add(AccountFullNumber.FullNumberOnlyNumbers(num));
            }
            return res;
        }

        public override string ToString()
        {
            return FullNumber;
        }

        #region Статические конструкторы
        /// <summary>
        /// Column names must match exactly, and unknown columns are ignored. FullNumberFormatted is
        /// not computed here; it holds only what the fullnumberformatted column gives. The casts
        /// unbox directly, so a DBNull or a value of another type throws InvalidCastException,
        /// except in gkh_unified_account_number, where DBNull becomes an empty string.
        /// </summary>
        static public AccountFullNumber GetObjFromDataReader(IDataReader dr)
        {
            var obj = new AccountFullNumber();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "accountid":
                    case "account_id":
                        obj.AccountId = (long)dr[i];
                        break;
                    case "servicegroupid":
                    case "service_group_id":
                        obj.ServiceGroupId = (long)dr[i];
                        break;
                    case "sourceid":
                        obj.HeatRegion = new HeatRegion((long)dr[i]);
                        break;
                    case "mask":
                        obj.Mask = (string)dr[i];
                        break;
                    case "fullnumber":
                        obj.FullNumber = (string)dr[i];
                        break;
                    case "fullnumberformatted":
                        obj.FullNumberFormatted = (string)dr[i];
                        break;
                    case "gkh_unified_account_number":
                        obj.GkhNumber = ((System.DBNull.Value != dr[i]) ? (string)dr[i] : "");
                        break;
                    case "addressobjectid":
                        obj.AddressObjectId = (string)dr[i];
                        break;
                    case "address":
                        obj.Address = (string)dr[i];
                        break;
                    case "context":
                        obj.Context = (string)dr[i];
                        break;
                }
            }
            return obj;
        }
        #endregion 

        #region Методы Равенства
        public object Clone()
        {
            return new AccountFullNumber(this);
        }

        /// <summary>
        /// Value equality on AccountId, ServiceGroupId and AddressObjectId only; FullNumber, Mask
        /// and the other properties do not count.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is AccountFullNumber && this == (AccountFullNumber)obj;
        }
        /// <summary>
        /// Hashes the same three properties that operator == compares, so equal objects get equal
        /// hashes; a null AddressObjectId contributes 1.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            hash = (hash * 397) ^ AccountId.GetHashCode();
            hash = (hash * 397) ^ ServiceGroupId.GetHashCode();
            hash = (hash * 397) ^ (AddressObjectId == null ? 1 : AddressObjectId.GetHashCode());
            return hash;
        }

        /// <summary>
        /// Two nulls are equal, and a null never equals an instance; ReferenceEquals is used so
        /// that this operator does not call itself.
        /// </summary>
        public static bool operator ==(AccountFullNumber obj1, AccountFullNumber obj2)
        {
            if (ReferenceEquals(obj1, null) && ReferenceEquals(obj2, null)) return true;
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null)) return false;
            return obj1.AccountId == obj2.AccountId
                   && obj1.ServiceGroupId == obj2.ServiceGroupId
                   && obj1.AddressObjectId == obj2.AddressObjectId
                ;
        }
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(AccountFullNumber obj1, AccountFullNumber obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion
    }
}
