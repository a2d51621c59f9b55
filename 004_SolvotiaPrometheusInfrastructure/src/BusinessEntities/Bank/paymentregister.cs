/*
 * Models a payment register: a numbered, dated batch of PaymentGroups tied to a payment way, a
 * sanction type, a payment order and a register type, with expected and actual amounts.
 * GetObjFromDataReader maps one result row by column name and hands the row to
 * PaymentOrder.GetObjFromDataReader when payment_order_id appears. Clone uses the shallow copy
 * constructor. Equality compares Number, Date, Amount and the ids of PaymentWay and SanctionType
 * on top of the base VersionedBusinessObject comparison.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    public class PaymentRegister : VersionedBusinessObject
    {
        public PaymentRegister()
            : this(-1)
        { }

        public PaymentRegister(long id)
            : base(id)
        {
            // Every reference member gets a fresh object, and the register type is set to
            // RegisterOfPayment. HeatRegionName is not set and stays null.
            Number = 0;
            Date = DateTime.Today;
            PaymentWay = new PaymentWay();
            SanctionType = new SanctionType();
            Note = string.Empty;
            Amount = 0;
            AmountExpected = 0;
            PaymentOrder = new PaymentOrder();
            PaymentGroups = new List<PaymentGroup>();
            TransactionRegisterType = new TransactionRegisterType(TransactionRegisterType.RegisterOfPayment);
            // This later assignment replaces the DateTime.Today above, so a new register's Date
            // carries the current time of day.
            Date = DateTime.Now;
            ImportOfdStatus = string.Empty;
        }

        /// <summary>
        /// Takes its values from the caller and passes no id to the base constructor. The
        /// PaymentOrder, the group list and the register type are created fresh, as in the id
        /// constructor. planAmount lands in AmountExpected, and HeatRegionName stays null.
        /// </summary>
        public PaymentRegister(int number, DateTime date, PaymentWay paymentWay, SanctionType sanctionType, string note, decimal amount, decimal planAmount)
        {
            Number = number;
            Date = date;
            PaymentWay = paymentWay;
            SanctionType = sanctionType;
            Note = note;
            Amount = amount;
            AmountExpected = planAmount;
            PaymentOrder = new PaymentOrder();
            PaymentGroups = new List<PaymentGroup>();
            TransactionRegisterType = new TransactionRegisterType(TransactionRegisterType.RegisterOfPayment);
            ImportOfdStatus = string.Empty;
        }

        /// <summary>
        /// Shallow copy: PaymentWay, SanctionType, PaymentOrder and the PaymentGroups list are
        /// shared with the source. AmountExpected and HeatRegionName are copied as well.
        /// </summary>
        public PaymentRegister(PaymentRegister obj) : base(obj)
        {
            Number = obj.Number;
            Date = obj.Date;
            PaymentWay = obj.PaymentWay;
            PaymentGroups = obj.PaymentGroups;
            SanctionType = obj.SanctionType;
            Note = obj.Note;
            Amount = obj.Amount;
            AmountExpected = obj.AmountExpected;
            PaymentOrder = obj.PaymentOrder;
            TransactionRegisterType = obj.TransactionRegisterType;
            ImportOfdStatus = obj.ImportOfdStatus;
            HeatRegionName = obj.HeatRegionName;
        }

        public static PaymentRegister GetObjFromDataReader(IDataReader dr)
        {
            var obj = new PaymentRegister();
            // Columns not named in the switch are ignored. The casts without a DBNull check need
            // non-null values. Number must come back as a boxed 32-bit integer and the id columns
            // as 64-bit integers, because unboxing requires the exact type.
            for (int i = 0; i < dr.FieldCount; i++) 
                switch (dr.GetName(i))
                {
                    case ("transactionregisterid"): obj.Id = (long)dr[i]; break;
                    case ("number"): obj.Number = (int) dr[i]; break;
                    case ("date"): obj.Date = (DateTime)dr[i]; break;
                    case ("amount"): obj.Amount = (decimal) dr[i]; break;
                    case ("amountexpected"): obj.AmountExpected = (decimal)dr[i]; break;
                    case ("paymentwayid"): obj.PaymentWay = new PaymentWay((long)dr[i]); break;
                    case ("paymentsanctiontype"): obj.SanctionType = new SanctionType((long)dr[i]); break;
                    case ("note"): obj.Note = (string) dr[i]; break;
                    // PaymentOrder parses its own columns from this same row instead of taking
                    // only the id.
                    case ("payment_order_id"): obj.PaymentOrder = PaymentOrder.GetObjFromDataReader(dr); break;
                    case ("transactionregistertypeid"): obj.TransactionRegisterType = new TransactionRegisterType((long)dr[i]); break;
                    case ("version"): obj.Version = (DateTime)dr[i]; break;
                    // A null import_ofd_status becomes an empty string, which matches the
                    // constructors' default.
                    case ("import_ofd_status"): obj.ImportOfdStatus = DBNull.Value != dr[i] ? (string)dr[i] : string.Empty; break;
                    case ("heat_region_name"): 
                        obj.HeatRegionName = dr.GetString(i);
                        break;
                }
            return obj;
        }

        public int Number { get; set; }
        public DateTime Date { get; set; }
        public PaymentWay PaymentWay { get; set; }
        public SanctionType SanctionType { get; set; }
        public string Note { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountExpected { get; set; }
        public PaymentOrder PaymentOrder { get; set; }
        public List<PaymentGroup> PaymentGroups { get; set; }
        public TransactionRegisterType TransactionRegisterType { get; set; }
        public string ImportOfdStatus { get; set; }

        public string HeatRegionName { get; set; }

        #region Overrides

        public override object Clone()
        {
            return new PaymentRegister(this);
        }

        public override bool Equals(object obj)
        {
            if (obj is PaymentRegister)
                return this == (PaymentRegister)obj;
            return false;
        }

        public override int GetHashCode()
        {
            var code = base.GetHashCode();
            code = (code * 397) ^ Number.GetHashCode();
            code = (code * 397) ^ Date.GetHashCode();
            // PaymentWay and SanctionType must be non-null here, since their hash codes are taken
            // directly.
            code = (code * 397) ^ PaymentWay.GetHashCode();
            code = (code * 397) ^ SanctionType.GetHashCode();
            code = (code * 397) ^ Amount.GetHashCode();

            return code;
        }

        public static bool operator ==(PaymentRegister obj1, PaymentRegister obj2)
        {
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                if ((Object)obj1 == null) return true;
                // PaymentWay and SanctionType are compared by Id only, so both must be non-null on
                // each side. Note, AmountExpected, PaymentOrder, PaymentGroups and HeatRegionName
                // do not affect equality.
                return obj1.Number == obj2.Number
                       && obj1.Date == obj2.Date
                       && obj1.PaymentWay.Id == obj2.PaymentWay.Id
                       && obj1.SanctionType.Id == obj2.SanctionType.Id
                       && obj1.Amount == obj2.Amount;
            }
            return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(PaymentRegister obj1, PaymentRegister obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
