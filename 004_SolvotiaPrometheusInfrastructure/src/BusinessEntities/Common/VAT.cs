/*
 * Holds one VAT rate together with the start and end of the period it applies to. The three-value
 * constructor writes the fields directly, while the property setters also set State to Modified.
 * Clone copies through the copy constructor. Two instances are equal when the BusinessObject
 * comparison holds and the rate and both dates match, and the hash combines the base hash with the
 * same three values.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public sealed class VAT : BusinessObject
    {
        private decimal vatValue;
        private DateTime periodStartDate;
        private DateTime periodEndDate;

        public VAT()
		{
		}

        public VAT(decimal vatValue, DateTime periodStartDate, DateTime periodEndDate)
        {   
            this.vatValue = vatValue;
            this.periodStartDate = periodStartDate;
            this.periodEndDate = periodEndDate;
        }

        public VAT(VAT obj) : base(obj)
		{
			vatValue = obj.vatValue;
			periodStartDate = obj.periodStartDate;
			periodEndDate = obj.periodEndDate;
		}

        public decimal Value
		{
            get { return vatValue; }
			set 
			{
                vatValue = value;
				State = State.Modified;
			}
		}

        public DateTime PeriodStartDate
        {
            get { return periodStartDate; }
            set
            {
                periodStartDate = value;
                State = State.Modified;
            }
        }

        public DateTime PeriodEndDate
        {
            get { return periodEndDate; }
            set
            {
                periodEndDate = value;
                State = State.Modified;
            }
        }

		#region IClonable Members
		public override object Clone() 
		{
			return new VAT(this);
		}
		#endregion

		#region Object Members

		public override bool Equals(object obj)
		{
			return (obj is VAT) && (this == (VAT)obj);
		}

    	public override int GetHashCode()
    	{
    	    int hashCode = base.GetHashCode();
            // Each step multiplies by 397 before the XOR, so the same values in a different field
            // order give a different hash.
            hashCode = (hashCode*397) ^ vatValue.GetHashCode();
            hashCode = (hashCode*397) ^ periodStartDate.GetHashCode();
            hashCode = (hashCode*397) ^ periodEndDate.GetHashCode();

    	    return hashCode;
    	}

        /// <summary>
        /// When the base comparison holds and obj1 is null, the result is true without reading
        /// obj2's fields; otherwise all three values must match. DateTime == compares ticks only,
        /// so dates that differ just in Kind still count as equal.
        /// </summary>
        public static bool operator ==(VAT obj1, VAT obj2)
        {
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
                return (object)obj1 == null || 
                    obj1.vatValue == obj2.vatValue && 
                    obj1.periodStartDate == obj2.periodStartDate &&
                    obj1.periodEndDate == obj2.periodEndDate;

            return false;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(VAT obj1, VAT obj2)
        {
            return !(obj1 == obj2);
        }
    	#endregion
		}
	}
