/*
 * Holds one payment against a service for an account, together with the service group and two
 * balances, as a plain value object with no base class. All six fields are value types, so the
 * copy constructor and Clone yield a fully independent copy. Equality and the hash code both cover
 * the same six fields.
 */
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    public sealed class ServicePayment
    {
        #region Constructors

        /// <summary>
        /// Leaves all ids and amounts at zero.
        /// </summary>
        public ServicePayment()
        { }

        public ServicePayment(long accountId, long serviceId, long serviceGroupId, decimal chargeBalance, decimal totalBalance, decimal payment)
        {
            this.accountId = accountId;
            this.serviceId = serviceId;
            this.serviceGroupId = serviceGroupId;
            this.chargeBalance = chargeBalance;
            this.totalBalance = totalBalance;
            this.payment = payment;
        }

        public ServicePayment(ServicePayment obj)
        {
            accountId = obj.accountId;
            serviceId = obj.serviceId;
            serviceGroupId = obj.serviceGroupId;
            chargeBalance = obj.chargeBalance;
            totalBalance = obj.totalBalance;
            payment = obj.payment;
        }

        #endregion

        public long AccountId { get { return accountId; } set { accountId = value; } }

        public long ServiceId { get { return serviceId; } set { serviceId = value; } }

        public long ServiceGroupId { get { return serviceGroupId; } set { serviceGroupId = value; } }

        public decimal ChargeBalance { get { return chargeBalance; } set { chargeBalance = value; } }

        public decimal TotalBalance { get { return totalBalance; } set { totalBalance = value; } }

        public decimal Payment { get { return payment; } set { payment = value; } }

        #region Overrides

        /// <summary>
        /// This is not an override, because there is no base Clone to replace. It is an ordinary
        /// method that returns object.
        /// </summary>
        public object Clone()
        {
            return new ServicePayment(this);
        }

        public override bool Equals(object obj)
        {
            if (obj is ServicePayment)
                return this == (ServicePayment)obj;
            return false;
        }

        public override int GetHashCode()
        {
            // Starting from 0, the first step yields accountId's hash alone. For accountId 3 and
            // serviceId 5, code becomes 3, then 3*397 = 1191, and 1191 ^ 5 = 1186. Changing any
            // field after the object is used as a set member or dictionary key changes this value,
            // so the object would no longer be found there.
            var code = 0;
            code = (code * 397) ^ accountId.GetHashCode();
            code = (code * 397) ^ serviceId.GetHashCode();
            code = (code * 397) ^ serviceGroupId.GetHashCode();
            code = (code * 397) ^ chargeBalance.GetHashCode();
            code = (code * 397) ^ totalBalance.GetHashCode();
            code = (code * 397) ^ payment.GetHashCode();

            return code;
        }

        public static bool operator ==(ServicePayment obj1, ServicePayment obj2)
        {
            // Two null operands, or the same instance, compare equal.
            if ((object)obj1 == (object)obj2) return true;
            // If exactly one operand is null, the result is false. Otherwise all six fields must
            // match, with the decimal amounts compared by value.
            if ((object)obj1 != null && (object)obj2 != null)
            {
                return obj1.accountId == obj2.accountId &&
                    obj1.serviceId == obj2.serviceId &&
                    obj1.serviceGroupId == obj2.serviceGroupId &&
                    obj1.chargeBalance == obj2.chargeBalance &&
                    obj1.totalBalance == obj2.totalBalance &&
                    obj1.payment == obj2.payment;
            }
            return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(ServicePayment obj1, ServicePayment obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion

        #region Fields

        long accountId;
        long serviceId;
        long serviceGroupId;
        decimal chargeBalance;
        decimal totalBalance;
        decimal payment;

        #endregion
    }
}
