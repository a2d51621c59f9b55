/*
 * Describes the link of a utility to an account over a date range, with a change comment.
 * Instances come from one of two placeholder constructors or from a data row via
 * GetAccountUtility. They sort by start date and compare equal on account, utility id and both
 * dates on top of the base comparison.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    #region Using

    using System;
    using System.Data;
    using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;

    #endregion


    /// <summary> Описывает период работоспособности услуги</summary>
    public sealed class AccountUtility : VersionedBusinessObject
    {
        #region .ctor

        public long AccountId { get; set; }

        public Utility Utility { get; set; }

        public DateTime PeriodStartDate { get; set; }

        public DateTime PeriodEndDate { get; set; }

        public string ChangeComment { get; set; }


        /// <summary>
        /// AccountId -1 and a Utility built with -1 mean unset. Neither this nor the id constructor
        /// sets the dates, so they stay at DateTime.MinValue.
        /// </summary>
        public AccountUtility()
            : base(-1)
        {
            AccountId = -1;
            Utility = new Utility(-1);
            ChangeComment = "";
        }

        /// <summary>
        /// Same placeholders as the default constructor, but passes the given id to the base.
        /// </summary>
        public AccountUtility(long id)
            : base(id)
        {
            AccountId = -1;
            Utility = new Utility(-1);
            ChangeComment = "";
        }

        /// <summary>
        /// Utility is shared by reference with the source object.
        /// </summary>
        public AccountUtility(AccountUtility obj)
            : base(obj)
        {
            ChangeComment = obj.ChangeComment;
            AccountId = obj.AccountId;
            Utility = obj.Utility;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
        }

        /// <summary>
        /// No column here is treated as nullable, so a DBNull in any listed column, change_comment
        /// included, makes its cast throw. No version column is read, so Version keeps whatever the
        /// base constructor gave it.
        /// </summary>
        public static AccountUtility GetAccountUtility(IDataReader dr)
        {
            var result = new AccountUtility();
            for (var i = 0; i < dr.FieldCount; i++)

                switch (dr.GetName(i))
                {
                    case ("accountutilityid"):
                        result.Id = (long)dr[i];
                        break;
                    case ("accountid"):
                        result.AccountId = (long)dr[i];
                        break;
                    case ("utilityid"):
                        result.Utility = new Utility((long) dr[i]); 
                        break;
                    case ("periodstartdate"):
                        result.PeriodStartDate = (DateTime) dr[i];
                        break;
                    case ("periodenddate"):
                        result.PeriodEndDate = (DateTime) dr[i];
                        break;
                    case ("change_comment"):
                        result.ChangeComment = (string) dr[i];
                        break;
                }
            return result;
        }

        #endregion


        #region Methods

        /// <summary>
        /// Orders by PeriodStartDate only; a null argument or one of another type throws
        /// ArgumentException.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj is AccountUtility)
            {
                var comparedObject = (AccountUtility)obj;

                return PeriodStartDate.CompareTo(comparedObject.PeriodStartDate);
            }
            throw (new ArgumentException("Object is not an AccountUtility."));
        }

        public override object Clone()
        {
            return new AccountUtility(this);
        }

        #endregion


        #region Overrides

        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return Equals(obj as AccountUtility);
        }

        /// <summary>
        /// Combines the base hash with AccountId, the Utility object's own hash and both dates by
        /// multiplying by 397 and XOR-ing, wrapping on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                hashCode = (hashCode*397) ^ AccountId.GetHashCode();
                hashCode = (hashCode*397) ^ Utility.GetHashCode();
                hashCode = (hashCode*397) ^ PeriodStartDate.GetHashCode();
                hashCode = (hashCode*397) ^ PeriodEndDate.GetHashCode();
                return hashCode;
            }
        }

        #endregion

        #region Operators

        /// <summary>
        /// After the base check, requires matching AccountId, Utility.Id and both dates;
        /// ChangeComment is not compared. Reading Utility.Id throws if either side's Utility is
        /// null.
        /// </summary>
        public static bool operator ==(AccountUtility obj1, AccountUtility obj2)
        {
            if ((VersionedBusinessObject)obj1 != (VersionedBusinessObject)obj2)
                return false;
            if (ReferenceEquals(null, obj1))
                return true;

            return (obj1.AccountId == obj2.AccountId) &&
                   (obj1.Utility.Id == obj2.Utility.Id) &&
                   (obj1.PeriodStartDate == obj2.PeriodStartDate) &&
                   (obj1.PeriodEndDate == obj2.PeriodEndDate);
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(AccountUtility obj1, AccountUtility obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
