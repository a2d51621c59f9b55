/*
 * Holds a debt amount for an account, linked to a query id. It is filled from the current data
 * reader row, with the account columns handed to AccountFullNumber's own reader method. Two
 * read-only properties pass through parts of that account number. The == operator compares only
 * Id, while Equals and GetHashCode use the account id and the query id, and Clone always throws.
 */
using System;
using System.Data;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange
{
    public class RetaliationForDebtor : BusinessObject
    {
        /// <summary>
        /// AccountFullNumber starts as a new object, so the pass-through properties work even
        /// before a reader replaces it.
        /// </summary>
        public RetaliationForDebtor()
        {
            AmountDebt = 0;

            AccountFullNumber = new AccountFullNumber();
            RetaliationForDebtorQueryId = -1;
        }

        public static RetaliationForDebtor GetObjFromDataReader(IDataReader dr)
        {
            var dataObj = new RetaliationForDebtor();
            for (int i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case ("retaliation_for_debtor_id"):
                        dataObj.Id = (long) dr[i];
                        break;
                    case ("accountid"):
                        // Passes the whole reader, still on its current row, to
                        // AccountFullNumber.GetObjFromDataReader. The id, amount and query id
                        // columns are cast directly and must be non-null.
                        dataObj.AccountFullNumber = AccountFullNumber.GetObjFromDataReader(dr);
                        break;
                    case ("amount_debt"):
                        dataObj.AmountDebt = (decimal) dr[i];
                        break;
                    case ("retaliation_for_debtor_query_id"):
                        dataObj.RetaliationForDebtorQueryId = (long) dr[i];
                        break;
                    default:
                        break;
                }
            return dataObj;
        }

        public long RetaliationForDebtorQueryId { get; set; }

        public AccountFullNumber AccountFullNumber { get; set; }

        public decimal AmountDebt { get; set; }

        /// <summary>
        /// Returns AccountFullNumber.AddressObjectId unchanged. This throws NullReferenceException
        /// if AccountFullNumber was set to null.
        /// </summary>
        public string AccountAddress
        {
            get { return AccountFullNumber.AddressObjectId; }
        }

        public string AccountFullNumberFormatted
        {
            get { return AccountFullNumber.FullNumberFormatted; }
        }

        #region overrides

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((RetaliationForDebtor) obj);
        }

        /// <summary>
        /// Only Id decides here, so == and Equals can disagree for the same pair.
        /// </summary>
        public static bool operator ==(RetaliationForDebtor obj1, RetaliationForDebtor obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
                return false;

            return obj1.Id == obj2.Id;
        }

        [DebuggerStepThrough]
        public static bool operator !=(RetaliationForDebtor obj1, RetaliationForDebtor obj2)
        {
            return !(obj1 == obj2);
        }

        public override object Clone()
        {
            throw new NotSupportedException();
        }

        protected bool Equals(RetaliationForDebtor other)
        {
            // Compares account ids and query ids. The static object.Equals boxes both longs and
            // compares them by value.
            return AccountFullNumber.AccountId.Equals(other.AccountFullNumber.AccountId) && Equals(RetaliationForDebtorQueryId, other.RetaliationForDebtorQueryId);
        }

        public override int GetHashCode()
        {
            int hashCode = AccountFullNumber.AccountId.GetHashCode();
            hashCode = (hashCode*397) ^ RetaliationForDebtorQueryId.GetHashCode();
            return hashCode;
        }

        #endregion
    }
}
