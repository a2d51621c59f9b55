/*
 * Represents a transaction register entry as a business object with a type id, an integer number,
 * a date, a note and a recalculation month, plus address, heat region name and event user fields.
 * GetObjFromDataReader fills one from a reader row, accepting two alternative names for several
 * columns, and marks it Actual and PartiallyLoaded. Clone goes through the copy constructor, which
 * produces an entry without a database id. Equality and hashing use the type id, Number, Date and
 * Note alongside the base comparison.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers
{
    public class TransactionRegister : BusinessObject 
    {

		#region constructors
		public TransactionRegister()
            : this(-1)
        {
        }
        /// <summary>
        /// A type id of -1 stands for no type. Date and RecalculationMonth both start at the
        /// current date and time, and every string starts empty, so the Note read by GetHashCode
        /// begins non-null.
        /// </summary>
        public TransactionRegister(long id)
            : base(id)
        {
        	TransactionRegisterTypeId = -1;
        	Date = DateTime.Now;
        	Number = 0;
        	Note = String.Empty;
            RecalculationMonth = DateTime.Now;
            SumAmount = 0;
            Address = "";
            HeatregionName = "";
            EventUser = string.Empty;
        }
        /// <summary>
        /// Copies the type id, Number, Date, Note, RecalculationMonth, HeatregionName and
        /// EventUser, but resets SumAmount to 0 and Address to an empty string.
        /// </summary>
        public TransactionRegister(TransactionRegister obj)
        {
            Id = -1;//для клонированного объекта нужно получить новый id из БД!
        	TransactionRegisterTypeId = obj.TransactionRegisterTypeId;
        	Number = obj.Number;
        	Date = obj.Date;
        	Note = obj.Note;
            RecalculationMonth = obj.RecalculationMonth;
            SumAmount = 0;
            Address = "";
            HeatregionName = obj.HeatregionName;
            EventUser = obj.EventUser;
        }
        
		#endregion
        
		#region fields
        public string HeatregionName { get; set; }
        public string Address { get; set; }
        public decimal SumAmount { get; set; }

		public long TransactionRegisterTypeId { get; set; }
		public int Number { get; set; }
		public DateTime Date { get; set; }

		public string Note { get; set; }
        public string EventUser { get; set; }

        public DateTime RecalculationMonth { get; set; }
		#endregion
        
		#region methods
		/// <summary>
		/// Columns are matched by exact name; for example, either transactionregisterid or
		/// transaction_register_id sets Id, and unknown columns are ignored. Only the type id and
		/// the number accept DBNull, and both become -1 in that case. A null in any other mapped
		/// column makes its cast throw InvalidCastException. The id columns must hold a long and
		/// the number column an int, because the casts unbox directly.
		/// </summary>
		public static TransactionRegister GetObjFromDataReader(IDataReader dr)
        {
            var retval = new TransactionRegister();
            for (var i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "transactionregisterid":
                    case "transaction_register_id":
                        retval.Id = (long)dr[i];
                        break;
                    case "transactionregistertypeid":
                        retval.TransactionRegisterTypeId = dr[i] == DBNull.Value ? -1 : (long) dr[i];
                        break;
                    case "date":
                    case "transaction_register_date":
                        retval.Date = (DateTime)dr[i];
                        break;
                    case "number":
                    case "transaction_register_number":
                        retval.Number = dr[i] == DBNull.Value ? -1 : (int)dr[i];
                        break;
                    case "note":
                    case "transaction_register_note":
                        retval.Note = (string)dr[i];
                        break;
                    case "sum_amount":
                        retval.SumAmount = (decimal) dr[i];
                        break;
                    case "address":
                        retval.Address = (string)dr[i];
                        break;
                    case "heatregion_name":
                        retval.HeatregionName = (string)dr[i];
                        break;
                    case "event_user":
                        retval.EventUser = (string)dr[i];
                        break;
                }
            }
            // Set after the loop, whichever columns were present, so every entry built here
            // carries Actual state and PartiallyLoaded content.
            retval.State = State.Actual;
            retval.Content = Content.PartiallyLoaded;
            return retval;
        }
        
		public override object Clone()
		{
			return new TransactionRegister(this);
		}
		#endregion
        
		#region overrided methods
		public override bool Equals(object obj)
        {
            return (obj is TransactionRegister) && (this == (TransactionRegister)obj);
        }
        /// <summary>
        /// Mixes the base hash with the type id, Number, Date and Note by multiplying by 397 and
        /// XOR-ing, in unchecked arithmetic so overflow wraps. A null Note would throw here.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = base.GetHashCode();
                result = (result * 397) ^ TransactionRegisterTypeId.GetHashCode();
                result = (result * 397) ^ Number.GetHashCode();
                result = (result * 397) ^ Date.GetHashCode();
                result = (result * 397) ^ Note.GetHashCode();
                return result;
            }
        }
		#endregion
        
		#region operators

        /// <summary>
        /// Passes only when the base BusinessObject comparison holds. If it does and obj1 is null,
        /// the result is true without reading any field; otherwise the type id, Number, Date and
        /// Note must all be equal.
        /// </summary>
        public static bool operator ==(TransactionRegister obj1, TransactionRegister obj2)
        {
            return ((obj1 as BusinessObject == obj2 as BusinessObject) && ((object)obj1 == null || 
                    (obj1.TransactionRegisterTypeId == obj2.TransactionRegisterTypeId) && (obj1.Number == obj2.Number) && (obj1.Date == obj2.Date) && (obj1.Note == obj2.Note)));
        }


        [DebuggerStepThrough]
        public static bool operator !=(TransactionRegister obj1, TransactionRegister obj2)
        {
            return !(obj1 == obj2);
        }
		#endregion
    }

}
