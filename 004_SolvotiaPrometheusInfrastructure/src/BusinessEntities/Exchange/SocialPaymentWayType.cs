/*
 * Holds a single name whose setter marks the object Modified through the base State property.
 * Equals and the == operator both run the base comparison and then compare the name, GetHashCode
 * mixes the base hash with the name, and ToString returns the name.
 */
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange
{
    public class SocialPaymentWayType : BusinessObject
    {
        #region Identity & Navigation properties
        private string mName = string.Empty;
        public string Name
        {
            get { return mName; }
            // Any assignment sets State to Modified. The constructors write mName directly and do
            // not.
            set
            {
                mName = value;
                State = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.State.Modified;
            }
        }

        public override object Clone()
        {
            return new SocialPaymentWayType(this);
        }

        public override bool Equals(object obj)
        {
            return obj is SocialPaymentWayType && this == (SocialPaymentWayType)obj;
        }

        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            hashCode = (hashCode * 397) ^ (mName != null ? mName.GetHashCode() : 0);
            return hashCode;
        }

        /// <summary>
        /// Once the BusinessObject == operator reports a match, a null obj1 returns true; otherwise
        /// the names must match by ordinal comparison.
        /// </summary>
        public static bool operator ==(SocialPaymentWayType obj1, SocialPaymentWayType obj2)
        {
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                if ((object)obj1 == null)
                    return true;
                return obj1.mName == obj2.mName;
            }
            else
                return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(SocialPaymentWayType obj1, SocialPaymentWayType obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
        public SocialPaymentWayType()
        { }

        public SocialPaymentWayType(string name)
        {
            mName = name;
        }


        /// <summary>
        /// Copies the name directly, bypassing the setter, while base(obj) copies the inherited
        /// state.
        /// </summary>
        public SocialPaymentWayType(SocialPaymentWayType obj)
            : base(obj)
        {
            mName = obj.mName;
        }

        public override string ToString()
        {
            return mName;
        }
    }
}
