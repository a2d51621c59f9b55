/*
 * Represents a payment order as a versioned business object with a number, date, amount, target,
 * note and a list of transaction registers. GetObjFromDataReader builds one from the current row
 * of a data reader by matching column names. Clone copies it through the copy constructor, and
 * equality and hashing rest on Id, Number and Date on top of the base comparison.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers
{
    public class PaymentOrder : VersionedBusinessObject 
    {

		#region constructors
		public PaymentOrder()
            : this(-1)
        {
        }
        /// <summary>
        /// Starts with empty strings, a zero amount and an empty list, so a new order holds no null
        /// text or list. Date is today's date at midnight, while ActiveMonth keeps DateTime's
        /// default value.
        /// </summary>
        public PaymentOrder(long id)
            : base(id)
        {
        	Date = DateTime.Today;
        	Number = String.Empty;
            Target = string.Empty;
            Note = string.Empty;
            Amount = 0;
            TransactionRegisters = new List<TransactionRegister>();
        }
        /// <summary>
        /// The clone gets the same TransactionRegisters list instance, so registers added or
        /// removed through one object are seen by the other.
        /// </summary>
        public PaymentOrder(PaymentOrder obj) : base(obj)
        {
        	Date = obj.Date;
        	Number = obj.Number;
        	Target = obj.Target;
        	Note = obj.Note;
        	Amount = obj.Amount;
            TransactionRegisters = obj.TransactionRegisters;
        }
        
		#endregion

        #region fields
        public string Address { get; set; }
        public decimal SumAmount { get; set; }
        public string Number { get; set; }
		public DateTime Date { get; set; }

        public string Target { get; set; }
        public DateTime ActiveMonth { get; set; }
		#endregion
        
		#region methods
		/// <summary>
		/// Reads only the current row. Columns are matched by exact name, unknown ones are ignored
		/// and missing ones keep the constructor defaults. Every value is cast directly, so a
		/// DBNull or a differently typed column throws InvalidCastException.
		/// </summary>
		public static PaymentOrder GetObjFromDataReader(IDataReader dr)
        {
            var retval = new PaymentOrder();
            for (var i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "payment_order_id":
                        retval.Id = (long) dr[i];
                        break;
                    case "payment_order_number":
                        retval.Number = (string)dr[i];
                        break;
                    case "payment_order_date":
                        retval.Date = (DateTime)dr[i];
                        break;
                    case "payment_order_note":
                        retval.Note = (string) dr[i];
                        break;
                    case "payment_order_amount":
                        retval.Amount = (decimal)dr[i];
                        break;
                    case "payment_order_target":
                        retval.Target = (string)dr[i];
                        break;
                    case "payment_order_active_month":
                        retval.ActiveMonth = (DateTime) dr[i];
                        break;
                    case "payment_order_version":
                        retval.Version = (DateTime) dr[i];
                        break;
                }
            }
            return retval;
        }

		public override object Clone()
		{
			return new PaymentOrder(this);
		}
		#endregion
        
		#region overrided methods
		public decimal Amount { get; set; }

        public string Note { get; set; }

        public List<TransactionRegister> TransactionRegisters { get; set; }
        
		/// <summary>
		/// Returns false for null or for anything that is not a PaymentOrder, then defers to
		/// operator ==.
		/// </summary>
		public override bool Equals(object obj)
        {
            return (obj is PaymentOrder) && (this == (PaymentOrder)obj);
        }

        /// <summary>
        /// Combines the base hash with Id, Number and Date by multiplying by 397 and XOR-ing. The
        /// unchecked block lets the multiplication wrap instead of throwing on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = base.GetHashCode();
                result = (result*397) ^ Id.GetHashCode();
                result = (result * 397) ^ Number.GetHashCode();
                result = (result * 397) ^ Date.GetHashCode();
                return result;
            }
        }
		#endregion
        
		#region operators

        /// <summary>
        /// The base BusinessObject comparison must hold first. If it does and obj1 is null, the
        /// result is true without reading any field; otherwise Id, Number and Date must all match.
        /// </summary>
        public static bool operator ==(PaymentOrder obj1, PaymentOrder obj2)
        {
            return ((obj1 as BusinessObject == obj2 as BusinessObject) &&
                ((object)obj1 == null || (obj1.Id == obj2.Id) && (obj1.Number == obj2.Number) && (obj1.Date == obj2.Date)));
        }


        [DebuggerStepThrough]
        public static bool operator !=(PaymentOrder obj1, PaymentOrder obj2)
        {
            return !(obj1 == obj2);
        }
		#endregion
    }
}
