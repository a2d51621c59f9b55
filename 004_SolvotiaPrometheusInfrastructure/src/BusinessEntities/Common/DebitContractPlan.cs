using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Плановый платеж по договору рассрочки
    /// </summary>
    public sealed class DebitContractPlan : VersionedBusinessObject
    {
        /// <summary>
        /// The parent contract is never null after construction, since GetHashCode calls
        /// DebitContract.GetHashCode without a guard.
        /// </summary>
        public DebitContractPlan()
            : base(-1)
        {
            DebitContract = new DebitContract();
        }

        // конструктор копирования
        public DebitContractPlan(DebitContractPlan obj) : base(obj)
        {
            // Shallow copy: the parent DebitContract instance is shared with the source.
            PlanAmount = obj.PlanAmount;
            PlanDate = obj.PlanDate;
            FactAmount = obj.FactAmount;
            DebitContract = obj.DebitContract;
        }

        // получить объект из dr
        public static DebitContractPlan GetDebitContractPlan(IDataReader dr)
        {
            var c = new DebitContractPlan();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "debitcontractplanid":
                        c.Id = (long)dr[i];
                        break;
                    case "debitcontractid":
                        // Only the parent's id is loaded. Its other fields keep the DebitContract
                        // defaults: empty strings and an empty plan list.
                        c.DebitContract = new DebitContract((long)dr[i]);
                        break;
                    case "plandate":
                        // A NULL plan date becomes Base.DatePeriodMin. The other columns are cast
                        // directly and throw on NULL.
                        c.PlanDate = dr[i] != DBNull.Value ? (DateTime) dr[i] : Base.DatePeriodMin;
                        break;
                    case "planamount":
                        c.PlanAmount = (decimal)dr[i];
                        break;
                    case "factamount":
                        c.FactAmount = (decimal)dr[i];
                        break;
                    case "version":
                        c.Version = (DateTime) dr[i];
                        break;
                }
            }
            return c;
        }
        
        // Плановая дата платежа по договору рассрочки
        public DateTime PlanDate { get; set; }

        // Планируемая сумма начисления по рассрочке
        public decimal PlanAmount { get; set; }

        // Фактически начисленная сумма по рассрочке
        public decimal FactAmount { get; set; }

        // FK Id-договора рассрочки из MB, связь многие-ко-одному
        public DebitContract DebitContract { get; set; }

        // клонирование, для инкапсулированного копирования.
        public override object Clone()
        {
            return new DebitContractPlan(this);
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
                return false;
            
            // If parameter cannot be cast to DebitContractPlan return false.
            if (!(obj is DebitContractPlan))
                return false;
            
            // Return true if the fields match.
            return this == (DebitContractPlan) obj;
        }

        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            hash = (hash * 397) ^ PlanDate.GetHashCode();
            hash = (hash * 397) ^ PlanAmount.GetHashCode();
            hash = (hash*397) ^ FactAmount.GetHashCode();
            // The parent's hash covers its own fields and plan list reference, so editing the
            // parent contract changes this plan's hash.
            hash = (hash*397) ^ DebitContract.GetHashCode();
            return hash;
        }

        public static bool operator ==(DebitContractPlan obj1, DebitContractPlan obj2)
        {
            // ReSharper disable once PossibleMistakenCallToGetType.2
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                // ReSharper disable once PossibleMistakenCallToGetType.2
                if ((object)obj1 == null)
                    return true;

                // After the base check, dates, amounts and the parent contract are compared.
                return obj1.PlanDate == obj2.PlanDate &&
                    obj1.PlanAmount == obj2.PlanAmount &&
                    obj1.FactAmount == obj2.FactAmount &&
                    Equals(obj1.DebitContract, obj2.DebitContract);
            }
            return false;
        }

        public static bool operator !=(DebitContractPlan obj1, DebitContractPlan obj2)
        {
            return !(obj1 == obj2);
        }
    }
}
