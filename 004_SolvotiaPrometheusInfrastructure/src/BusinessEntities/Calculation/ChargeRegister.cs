/*
 * Represents a register that groups charges and payment groups for one period and address, with
 * header fields that can be loaded from a data reader. A new register gets the current calendar
 * month as its period and Content.OnlyId. GetObjFromDataReader overwrites the header fields from
 * matching columns, marks the result Actual and PartiallyLoaded, and leaves both lists empty for
 * other code to fill through the Charge and Payments properties. Equality compares the base state,
 * both lists item by item in order, and part of the header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation
{
    public sealed class ChargeRegister : VersionedBusinessObject
    {
        /// <summary>
        /// Both lists are readonly and returned as-is by Charge and Payments, so callers add and
        /// remove items directly on the register's own lists.
        /// </summary>
        private readonly List<Charge> charges = new List<Charge>();
        private readonly List<PaymentGroup> payments = new List<PaymentGroup>();

        public ChargeRegister() : base(-1)
        {
            // The start is day 1 of the current month. The end is day 1 of the next month minus
            // one day, which is the month's last day, for example day 30 in a 30-day month. In the
            // last month of a year, AddMonths(1) also rolls the year forward.
            PeriodStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            PeriodEndDate = new DateTime(DateTime.Now.AddMonths(1).Year,
                                         DateTime.Now.AddMonths(1).Month, 1).AddDays(-1);
            string blank = string.Empty;
            // Number starts at 0, whereas GetObjFromDataReader maps a NULL number to -1.
            Number = 0;
            Note = blank;
            Content = Content.OnlyId;
        }

        public ChargeRegister(ChargeRegister obj) : base(obj)
        {
            Number = obj.Number;
            Date = obj.Date;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            AddressObjectId = obj.AddressObjectId;
            Address = obj.Address;
            Note = obj.Note;
            RecalculationTransactionRegisterId = obj.RecalculationTransactionRegisterId;
            // The clone gets its own list instances holding the same items as the source, so
            // adding or removing an item through one register does not show in the other.
            charges = new List<Charge>(obj.charges);
            payments = new List<PaymentGroup>(obj.payments);
        }

        public static ChargeRegister GetObjFromDataReader(IDataReader dr)
        {
            var result = new ChargeRegister();

            // Columns are matched by exact name. Unknown columns are skipped, and absent ones keep
            // the constructor defaults, such as the current-month period.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "transactionregisterid":
                        // The casts unbox directly, so this column must hold a long (and number an
                        // int); any other numeric type throws InvalidCastException.
                        result.Id = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;

                    case "number":
                        result.Number = dr[i] != DBNull.Value ? (int)dr[i] : -1;
                        break;

                    case "date":
                        // The date, version and period columns have no NULL check, and
                        // Convert.ToDateTime throws for DBNull.
                        result.Date = Convert.ToDateTime(dr[i]);
                        break;

                    case "note":
                        // NULL maps to an empty string. In addressobjectid and address_text NULL
                        // maps to null.
                        result.Note = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;

                    case "version":
                        result.Version = Convert.ToDateTime(dr[i]);
                        break;

                    case "periodstartdate":
                        result.PeriodStartDate = Convert.ToDateTime(dr[i]);
                        break;

                    case "periodenddate":
                        result.PeriodEndDate = Convert.ToDateTime(dr[i]);
                        break;

                    case "addressobjectid":
                        result.AddressObjectId = dr[i] != DBNull.Value ? (string)dr[i] : null;
                        break;

                    case "address_text":
                        result.Address = dr[i] != DBNull.Value ? (string)dr[i] : null;
                        break;

                    case "recalculationtransactionregisterid":
                        result.RecalculationTransactionRegisterId = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;
                }
            }

            // State and Content are set after the loop, so the register reads as matching the
            // store and as holding header data only, with both lists still empty.
            result.State = State.Actual;
            result.Content = Content.PartiallyLoaded;
            return result;
        }

        public int Number { get; set; }
        public DateTime Date { get; set; }
        public DateTime PeriodStartDate { get; set; }
        public DateTime PeriodEndDate { get; set; }
        public string AddressObjectId { get; set; }
        public string Address { get; set; }
        public string Note { get; set; }
        public long RecalculationTransactionRegisterId { get; set; }

        public List<Charge> Charge
        {
            get { return charges; }
        }

        public List<PaymentGroup> Payments
        {
            get { return payments; }
        }

        public override object Clone()
        {
            return new ChargeRegister(this);
        }

        public override bool Equals(object obj)
        {
            return obj is ChargeRegister && this == (ChargeRegister)obj;
        }

        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            // List<T> does not override GetHashCode, so these two terms depend on the list
            // instances rather than on their contents.
            result = (result * 397) ^ Id.GetHashCode();
            result = (result * 397) ^ (charges != null ? charges.GetHashCode() : 1);
            result = (result * 397) ^ (payments != null ? payments.GetHashCode() : 1);
            return result;
        }

        public static bool operator ==(ChargeRegister obj1, ChargeRegister obj2)
        {
            // A failed base comparison returns false before any list is examined.
            if (((VersionedBusinessObject)obj1) == ((VersionedBusinessObject)obj2))
            {
                if (ReferenceEquals(obj1, null))
                    return true;

                bool haveEqualsPaymenst;
                // Payments are compared by position, so the same groups in a different order make
                // the registers unequal.
                if (ReferenceEquals(obj1.payments, obj2.payments))
                    haveEqualsPaymenst = true;
                else if (obj1.payments == null || obj2.payments == null)
                    haveEqualsPaymenst = false;
                else if (obj1.payments.Count != obj2.payments.Count)
                    haveEqualsPaymenst = false;
                else
                {
                    haveEqualsPaymenst = true;
                    for (int i = 0; i < obj1.payments.Count; i++)
                    {
                        if (obj1.payments[i] != obj2.payments[i])
                        {
                            haveEqualsPaymenst = false;
                        }
                    }
                }

                // Charges are compared only while payments still match, and the result goes into
                // the same flag. Each pair is compared through Charge's == operator, again in
                // order.
                if (haveEqualsPaymenst && !ReferenceEquals(obj1.charges, obj2.charges))
                {
                    if (obj1.charges == null || obj2.charges == null)
                        haveEqualsPaymenst = false;
                    else if (obj1.charges.Count != obj2.charges.Count)
                        haveEqualsPaymenst = false;
                    else
                    {
                        for (int i = 0; i < obj1.charges.Count; i++)
                        {
                            if (obj1.charges[i] != obj2.charges[i])
                            {
                                haveEqualsPaymenst = false;
                            }
                        }
                    }
                }

                // Only Number, Date, PeriodEndDate and AddressObjectId take part from the header.
                // PeriodStartDate, Address, Note and RecalculationTransactionRegisterId are not
                // compared.
                return haveEqualsPaymenst && obj1.Number == obj2.Number &&
                       obj1.Date == obj2.Date && obj1.PeriodEndDate == obj2.PeriodEndDate &&
                       obj1.AddressObjectId == obj2.AddressObjectId;
            }
            else return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(ChargeRegister obj1, ChargeRegister obj2)
        {
            // The negation of ==, so the two operators always agree.
            return !(obj1 == obj2);
        }
    }
}
