/*
 * Carries one account-linked set of debt and payment figures: a starting debt, a remaining debt, a
 * monthly payment, the month charging starts and how many months it runs, plus extra amounts and
 * text fields. Objects come either from a constructor with defaults or from GetObjFromDataReader,
 * which fills fields by column name from the current row of an open data reader. The copy
 * constructor backs Clone. Equals, the == operator and GetHashCode each first defer to the
 * versioned base class and then look at Id and AccountId.
 */
using System;
using System.Data;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Counter
{
    public class CounterInstallationDetail : VersionedBusinessObject
    {
        /// <summary>
        /// Id goes to the base class. AccountId -1 and the empty strings give a record with no
        /// account and no text yet, and StartChargeMonth starts at the shared
        /// Constants.Base.DatePeriodStart value.
        /// </summary>
        public CounterInstallationDetail(long id)
            : base(id)
        {
            Note = string.Empty;
            AccountId = -1;
            AccountFullNumber = string.Empty;
            StartChargeMonth = Constants.Base.DatePeriodStart;
            Note = string.Empty;
            Flat = string.Empty;
        }

        /// <summary>
        /// Same defaults as the id constructor, with Id -1, which is also the value the reader
        /// stores for a null id column.
        /// </summary>
        public CounterInstallationDetail()
            : base(-1)
        {
            Note = string.Empty;
            AccountId = -1;
            AccountFullNumber = string.Empty;
            StartChargeMonth = Constants.Base.DatePeriodStart;
            Note = string.Empty;
            Flat = string.Empty;
        }

        /// <summary>
        /// Copies every field declared here, and base(obj) handles the inherited state. Clone
        /// relies on this constructor, so any new field must be copied here too or clones will
        /// silently lose it.
        /// </summary>
        public CounterInstallationDetail(CounterInstallationDetail obj)
            : base(obj)
        {
            AccountId = obj.AccountId;
            AccountFullNumber = obj.AccountFullNumber;
            InitialSquare = obj.InitialSquare;
            InitialDebt = obj.InitialDebt;
            RemainDebt = obj.RemainDebt;
            MonthlyPayment = obj.MonthlyPayment;
            StartChargeMonth = obj.StartChargeMonth;
            CountMonth = obj.CountMonth;
            Note = obj.Note;
            Flat = obj.Flat;
            AmountExtra = obj.AmountExtra;
            Amount93 = obj.Amount93;
            Amount94 = obj.Amount94;
        }

        /// <summary>
        /// Walks every column of the reader's current row and sets the field whose case label
        /// matches the column name exactly, using a case-sensitive ordinal match. Unknown columns
        /// are skipped, a missing column keeps the constructor default, and a duplicated name is
        /// set by its last occurrence. The reader must already be positioned on a row; this method
        /// never advances it.
        /// </summary>
        public static CounterInstallationDetail GetObjFromDataReader(IDataReader dr)
        {
            var dataObj = new CounterInstallationDetail();

            for (int i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    // Only the id and accountid columns tolerate DBNull, which becomes -1. The
                    // other cases cast directly, so those columns must be non-null and hold
                    // exactly the cast type (long for ids, decimal for money, int for
                    // count_month), or the cast throws.
                    case ("counter_installation_detail_id"):
                        dataObj.Id = dr[i] != DBNull.Value
                            ? (long) dr[i]
                            : -1;
                        break;
                    case ("accountid"):
                        dataObj.AccountId = dr[i] != DBNull.Value
                            ? (long) dr[i]
                            : -1;
                        break;
                    case ("account_fullnumber"):
                        dataObj.AccountFullNumber = (string) dr[i];
                        break;
                    case ("initial_square"):
                        dataObj.InitialSquare = (decimal) dr[i];
                        break;
                    case ("initial_debt"):
                        dataObj.InitialDebt = (decimal) dr[i];
                        break;
                    case ("remain_debt"):
                        dataObj.RemainDebt = (decimal) dr[i];
                        break;
                    case ("monthly_payment"):
                        dataObj.MonthlyPayment = (decimal) dr[i];
                        break;
                    case ("count_month"):
                        dataObj.CountMonth = (int) dr[i];
                        break;
                    case ("start_charge_month"):
                        dataObj.StartChargeMonth = (DateTime) dr[i];
                        break;
                    case "amount_extra":
                        dataObj.AmountExtra = (decimal) dr[i];
                        break;
                    case "amount94":
                        dataObj.Amount94 = (decimal) dr[i];
                        break;
                    case "amount93":
                        dataObj.Amount93 = (decimal) dr[i];
                        break;
                    case "note":
                        dataObj.Note = (string) dr[i];
                        break;
                    case "flat":
                        dataObj.Flat = (string) dr[i];
                        break;
                    case "version":
                        dataObj.Version = (DateTime) dr[i];
                        break;
                    default:
                        break;
                }
            return dataObj;
        }

        #region Identity & Navigation properties

        public long AccountId { get; set; }

        public decimal InitialSquare { get; set; }

        public decimal InitialDebt { get; set; }

        public decimal RemainDebt { get; set; }

        public decimal MonthlyPayment { get; set; }

        public DateTime StartChargeMonth { get; set; }

        /// <summary>
        /// Computed on each read and never stored. DateTime.AddMonths moves the month and clamps
        /// the day, so a start on the 31st with CountMonth 1 lands on the last day of a shorter
        /// following month. CountMonth 0 returns the start itself.
        /// </summary>
        public DateTime EndChargeMonth
        {
            get { return StartChargeMonth.AddMonths(CountMonth); }
        }

        public int CountMonth { get; set; }

        public string Note { get; set; }

        public string Flat { get; set; }

        public string AccountFullNumber { get; set; }

        public decimal AmountExtra { get; set; }

        public decimal Amount93 { get; set; }

        public decimal Amount94 { get; set; }

        public override object Clone()
        {
            return new CounterInstallationDetail(this);
        }

        public override bool Equals(object obj)
        {
            // Goes through the == operator below, so Equals and == always agree for this type.
            return obj is CounterInstallationDetail && this == (CounterInstallationDetail) obj;
        }

        /// <summary>
        /// Mixes the base hash, AccountId and Id by multiplying by 397 and then XOR-ing, which
        /// wraps on overflow in C#'s default unchecked context. For example, a running value of 1
        /// and AccountId 5 give 1*397 ^ 5 = 392.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            hashCode = (hashCode*397) ^ AccountId.GetHashCode();
            hashCode = (hashCode*397) ^ Id.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Null handling and the base-level comparison go to the VersionedBusinessObject ==
        /// operator first. Only when that reports a match are equal Id and AccountId also required.
        /// If the base check matches and obj1 is null, the result is true without touching obj2's
        /// fields.
        /// </summary>
        public static bool operator ==(CounterInstallationDetail obj1, CounterInstallationDetail obj2)
        {
            if ((VersionedBusinessObject) obj1 == (VersionedBusinessObject) obj2)
            {
                if ((object) obj1 == null)
                    return true;
                return obj1.Id == obj2.Id
                       && obj1.AccountId == obj2.AccountId;
            }
            else
                return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(CounterInstallationDetail obj1, CounterInstallationDetail obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
