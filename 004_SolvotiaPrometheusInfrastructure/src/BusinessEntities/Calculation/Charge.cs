/*
 * Holds one charge record with amounts, a quantity, a factor, a date and ids of related records,
 * adding change tracking and value equality on top of VersionedBusinessObject. Each property
 * setter stores its value and marks the object State.Modified. The constructors write fields
 * directly and leave State as the base sets it. Clone goes through the copy constructor. Equals,
 * != and GetHashCode all build on operator ==, which first defers to the base comparison and then
 * compares every field.
 */
using System;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation
{
    public sealed class Charge : VersionedBusinessObject
    {
        /// <summary>
        /// Id fields start at -1, and an empty charge keeps that value until a setter runs;
        /// decimals start at 0 and dateTime at DateTime.MinValue.
        /// </summary>
        private long transactionTypeId = -1;
        private long transactionRegisterId = -1;
        private DateTime dateTime;
        private decimal amount;
        private long chargeParametersId = -1;
        private long transactionId = -1;
        private long vatId = -1;
        private long rateId = -1;
        private decimal quantity;
        private decimal benefitFactor;

        /// <summary>
        /// Leaves every field at its initializer value, for example all ids at -1, for callers to
        /// fill through the setters.
        /// </summary>
        public Charge()
        {
        }

        /// <summary>
        /// Assigns fields directly rather than through the properties, so building a charge this
        /// way does not mark it Modified.
        /// </summary>
        public Charge(long transactionTypeId, long transactionRegisterId, DateTime dateTime,
                      decimal amount, long chargeParametersId, long transactionId,
                      long vatId, long rateId, decimal quantity, decimal benefitFactor)
        {
            this.transactionTypeId = transactionTypeId;
            this.transactionRegisterId = transactionRegisterId;
            this.dateTime = dateTime;
            this.amount = amount;
            this.chargeParametersId = chargeParametersId;
            this.transactionId = transactionId;
            this.vatId = vatId;
            this.rateId = rateId;
            this.quantity = quantity;
            this.benefitFactor = benefitFactor;
        }

        /// <summary>
        /// The base copy constructor copies the inherited state, then the ten fields are copied one
        /// by one. A new field must be added here too, or clones will lose it.
        /// </summary>
        public Charge(Charge obj) : base(obj)
        {
            transactionTypeId = obj.transactionTypeId;
            transactionRegisterId = obj.transactionRegisterId;
            dateTime = obj.dateTime;
            amount = obj.amount;
            chargeParametersId = obj.chargeParametersId;
            transactionId = obj.transactionId;
            vatId = obj.vatId;
            rateId = obj.rateId;
            quantity = obj.quantity;
            benefitFactor = obj.benefitFactor;
        }

        public long TransactionTypeId
        {
            get { return transactionTypeId; }
            set
            {
                transactionTypeId = value;
                // Every assignment marks the object Modified, even when the new value equals the
                // old one.
                State = State.Modified;
            }
        }

        public long TransactionRegisterId
        {
            get { return transactionRegisterId; }
            set
            {
                transactionRegisterId = value;
                State = State.Modified;
            }
        }

        public DateTime DateTime
        {
            get { return dateTime; }
            set
            {
                dateTime = value;
                State = State.Modified;
            }
        }

        public decimal Amount
        {
            get { return amount; }
            set
            {
                amount = value;
                State = State.Modified;
            }
        }

        public long ChargeParametersId
        {
            get { return chargeParametersId; }
            set
            {
                chargeParametersId = value;
                State = State.Modified;
            }
        }

        public long TransactionId
        {
            get { return transactionId; }
            set
            {
                transactionId = value;
                State = State.Modified;
            }
        }

        public long VATId
        {
            get { return vatId; }
            set
            {
                vatId = value;
                State = State.Modified;
            }
        }

        public long RateId
        {
            get { return rateId; }
            set
            {
                rateId = value;
                State = State.Modified;
            }
        }

        public decimal Quantity
        {
            get { return quantity; }
            set
            {
                quantity = value;
                State = State.Modified;
            }
        }

        public decimal BenefitFactor
        {
            get { return benefitFactor; }
            set
            {
                benefitFactor = value;
                State = State.Modified;
            }
        }

        /// <summary>
        /// Returns a new Charge built by the copy constructor.
        /// </summary>
        public override object Clone()
        {
            return new Charge(this);
        }

        public override bool Equals(object obj)
        {
            return obj is Charge && this == (Charge)obj;
        }

        /// <summary>
        /// Combines the base hash with the field hashes by repeated multiply-by-397 and XOR. The
        /// fields are mutable, so if a property of a charge changes after it is placed in a
        /// hash-keyed collection, the charge can no longer be found there.
        /// </summary>
        public override int GetHashCode()
        {
            var result = base.GetHashCode();
            result = (result * 397) ^ transactionRegisterId.GetHashCode();
            result = (result * 397) ^ dateTime.GetHashCode();
            result = (result * 397) ^ amount.GetHashCode();
            result = (result * 397) ^ chargeParametersId.GetHashCode();
            result = (result * 397) ^ transactionId.GetHashCode();
            result = (result * 397) ^ vatId.GetHashCode();
            result = (result * 397) ^ rateId.GetHashCode();
            result = (result * 397) ^ quantity.GetHashCode();
            result = (result * 397) ^ benefitFactor.GetHashCode();
            return result;
        }

        public static bool operator ==(Charge obj1, Charge obj2)
        {
            // The base comparison runs first, and the Charge fields are compared only when it
            // succeeds.
            if (((VersionedBusinessObject)obj1) == ((VersionedBusinessObject)obj2))
            {
                // When the base comparison succeeded and obj1 is null, the result is true without
                // reading any field.
                if (ReferenceEquals(obj1, null))
                {
                    return true;
                }
                else
                {
                    // Amount, quantity and benefit factor are decimals compared by value, so 1.0
                    // and 1.00 count as equal here.
                    return obj1.transactionTypeId == obj2.transactionTypeId &&
                           obj1.transactionRegisterId == obj2.transactionRegisterId &&
                           obj1.dateTime == obj2.dateTime &&
                           obj1.amount == obj2.amount &&
                           obj1.chargeParametersId == obj2.chargeParametersId &&
                           obj1.transactionId == obj2.transactionId &&
                           obj1.vatId == obj2.vatId &&
                           obj1.rateId == obj2.rateId &&
                           obj1.quantity == obj2.quantity &&
                           obj1.benefitFactor == obj2.benefitFactor;
                }
            }
            else return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(Charge obj1, Charge obj2)
        {
            // Defined as the negation of ==, so the two operators never disagree.
            return !(obj1 == obj2);
        }
    }
}
