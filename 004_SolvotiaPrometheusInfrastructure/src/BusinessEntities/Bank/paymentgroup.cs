/*
 * Models a group of payments on one account within a scope. It carries its dates, charge period,
 * amount and the status fields of an import keyed by GroupUuid. GetObjFromDataReader fills it from
 * one result row and hands the account number columns of that same row to AccountFullNumber. The
 * copy constructor behind Clone shares every reference-type member with its source. Equality and
 * hashing add Account, Date, ChargePeriod and Amount on top of the base comparison.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    public class PaymentGroup : VersionedBusinessObject
    {
        public PaymentGroup()
            : this(-1)
        { }

        public PaymentGroup(long paymentGroupId)
            : base(paymentGroupId)
        {
            // Every string starts empty and every reference member gets a fresh object, so code
            // reading a new group needs no null checks. ChargePeriod takes the current time, while
            // Date and DateFact take midnight of today.
            Raiting = string.Empty;
            AccountFullNumber = new AccountFullNumber();
            Account = new Account();
            Date = DateTime.Today;
            DateFact = DateTime.Today;
            ChargePeriod = DateTime.Now;
            Amount = 0;
            Scope = new Scope();
            Payments = new List<Payment>();
            Fio = string.Empty;
            GroupUuid = Guid.Empty;
            GroupUuidResultStatus = string.Empty;
            GroupUuidResultMessage = string.Empty;
        }

        public PaymentGroup(PaymentGroup obj)
            : base(obj)
        {
            // This is a shallow copy: Account, AccountFullNumber, Scope and the Payments list are
            // the same instances as in the source. Adding to Payments on a clone therefore also
            // changes the original.
            Account = obj.Account;
            AccountFullNumber = obj.AccountFullNumber;
            Date = obj.Date;
            DateFact = obj.DateFact;
            Amount = obj.Amount;
            Scope = obj.Scope;
            ChargePeriod = obj.ChargePeriod;
            Payments = obj.Payments;
            Raiting = obj.Raiting;
            Fio = obj.Fio;
            GroupUuid = obj.GroupUuid;
            GroupUuidResultStatus = obj.GroupUuidResultStatus;
            GroupUuidResultMessage = obj.GroupUuidResultMessage;
        }

        public static PaymentGroup GetObjFromDataReader(IDataReader dr)
        {
            var obj = new PaymentGroup();
            for (int i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case ("transactiongroupid"): obj.Id = (long)dr[i]; break;
                    // AccountFullNumber.GetObjFromDataReader reads the same current row, so the
                    // account number columns must be present in it. Account itself receives only
                    // its id.
                    case ("accountid"):
                        obj.Account = new Account((long)dr[i]);
                        obj.AccountFullNumber = AccountFullNumber.GetObjFromDataReader(dr);
                        break;
                    // Columns cast without a DBNull check, such as amount, date, chargeperiod,
                    // scopeid, version and fio, must be non-null. They must also hold the exact
                    // boxed type, or the unboxing cast throws InvalidCastException.
                    case ("amount"): obj.Amount = (decimal)dr[i]; break;
                    case ("date"): obj.Date = (DateTime)dr[i]; break;
                    // A null date_fact becomes the current time rather than today's midnight. A
                    // null payment_ofd_uuid below becomes new Guid(), which equals Guid.Empty and
                    // so makes IsNotGuuid true.
                    case ("date_fact"): obj.DateFact = dr[i] != DBNull.Value ? (DateTime)dr[i] : DateTime.Now; break;
                    case ("chargeperiod"): obj.ChargePeriod = (DateTime)dr[i]; break;
                    case ("scopeid"): obj.Scope = new Scope((long)dr[i]); break;
                    case ("raiting"): obj.Raiting = (dr[i] != DBNull.Value ? (string)dr[i] : ""); break;
                    case ("version"): obj.Version = (DateTime)dr[i]; break;
                    case ("fio"): obj.Fio = (string)dr[i]; break;
                    case ("payment_ofd_uuid"): obj.GroupUuid = dr[i] != DBNull.Value ? (Guid)dr[i] : new Guid(); break;
                    case ("payment_ofd_import_result_status"): obj.GroupUuidResultStatus = dr[i] != DBNull.Value ? (string)dr[i] : ""; break;
                    case ("payment_ofd_import_result_message"): obj.GroupUuidResultMessage = dr[i] != DBNull.Value ? (string)dr[i] : ""; break;
                }
            return obj;
        }

        public Account Account { get; set; }
        public DateTime Date { get; set; }
        public DateTime DateFact { get; set; }

        public string DateFactToString
        {
            get
            {
                // Base.DatePeriodMax is treated as having no actual date and is shown as an empty
                // string. Any other value is shown in the current culture's short date format.
                if (DateFact != Base.DatePeriodMax)
                    return DateFact.ToShortDateString();
                return string.Empty;
            }
        }
        public DateTime ChargePeriod { get; set; }
        public string ChargePeriodText
        {
            // The "Y" format is the year-month pattern, rendered with Russian month names whatever
            // the current culture is.
            get { return ChargePeriod.ToString("Y", CultureInfo.CreateSpecificCulture("ru-RU")); }
        }
        public decimal Amount { get; set; }
        public Scope Scope { get; set; }
        public List<Payment> Payments { get; set; }
        public AccountFullNumber AccountFullNumber { get; set; }
        public Guid GroupUuid { get; set; }
        public bool IsNotGuuid
        {
            get { return GroupUuid == Guid.Empty; }
        }

        public string GroupUuidResultStatus { get; set; }

        public string GroupUuidResultMessage { get; set; }

        public string Raiting { get; set; }

        public string Fio { get; set; }

        #region Overrides

        public override object Clone()
        {
            return new PaymentGroup(this);
        }

        public override bool Equals(object obj)
        {
            if (obj is PaymentGroup)
                return this == (PaymentGroup)obj;
            return false;
        }

        public override int GetHashCode()
        {
            var code = base.GetHashCode();
            // A null Account contributes 1 instead of its id. DateFact, Scope, Payments and the
            // string fields are left out of the hash.
            code = (code * 397) ^ (Account != null ? Account.Id.GetHashCode() : 1);
            code = (code * 397) ^ Date.GetHashCode();
            code = (code * 397) ^ ChargePeriod.GetHashCode();
            code = (code * 397) ^ Amount.GetHashCode();

            return code;
        }

        public static bool operator ==(PaymentGroup obj1, PaymentGroup obj2)
        {
            // The extra fields are checked only after the base comparison holds. Account is
            // compared with Account's own == operator.
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                if ((Object)obj1 == null) return true;
                return obj1.Account == obj2.Account
                       && obj1.Date == obj2.Date
                       && obj1.Amount == obj2.Amount
                       && obj1.ChargePeriod == obj2.ChargePeriod;
            }
            return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(PaymentGroup obj1, PaymentGroup obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
