/*
 * Holds a name, a type id and an integer code. The setters mark the object Modified through the
 * base State property, but the constructors write the backing fields directly and leave State
 * untouched. Equality goes through the == operator, which after the base check compares only the
 * name. GetHashCode mixes the base hash with the name, and ToString returns the name.
 */
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange
{
    public class SocialPaymentWay : BusinessObject
    {
        #region Identity & Navigation properties

        private string mName = string.Empty;
        public string Name
        {
            get { return mName; }
            // Every assignment sets State to Modified, even when the value does not change.
            set
            {
                mName = value;
                State = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.State.Modified;
            }
        }

        private long mSocialPaymentWayTypeId = -1;

        public long SocialPaymentWayTypeId
        {
            get { return mSocialPaymentWayTypeId; }
            set
            {
                mSocialPaymentWayTypeId = value;
                State = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.State.Modified;
            }
        }

        /// <summary>
        /// new int() yields 0, so Code starts at 0.
        /// </summary>
        private int mCode = new int();

        public int Code
        {
            get { return mCode; }
            set
            {
                mCode = value;
                State = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.State.Modified;
            }
        }

        public override object Clone()
        {
            return new SocialPaymentWay(this);
        }

        public override bool Equals(object obj)
        {
            return obj is SocialPaymentWay && this == (SocialPaymentWay)obj;
        }

        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            hashCode = (hashCode * 397) ^ (mName != null ? mName.GetHashCode() : 0);
            return hashCode;
        }

        public static bool operator ==(SocialPaymentWay obj1, SocialPaymentWay obj2)
        {
            // Once the BusinessObject == operator reports a match, only mName decides, compared
            // ordinally. Type id and code are ignored, so two objects with different codes but the
            // same name are equal.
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
        public static bool operator !=(SocialPaymentWay obj1, SocialPaymentWay obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion

        public SocialPaymentWay()
        { }

        public SocialPaymentWay(string name, long socialPaymentWayTypeId, int code)
        {
            mName = name;
            mSocialPaymentWayTypeId = socialPaymentWayTypeId;
            mCode = code;
        }

        /// <summary>
        /// Copies all three backing fields directly, bypassing the setters, so the copy's State
        /// depends only on the base copy constructor.
        /// </summary>
        public SocialPaymentWay(SocialPaymentWay obj)
            : base(obj)
        {
            mName = obj.mName;
            mSocialPaymentWayTypeId = obj.mSocialPaymentWayTypeId;
            mCode = obj.mCode;
        }

        public override string ToString()
        {
            return mName;
        }
    }
}
