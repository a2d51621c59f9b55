/*
 * Models an instalment contract against an account as a versioned business object: amounts, plan
 * and actual dates, comments, a manual-close flag and a list of planned payments. Objects come
 * from the constructors, from a copy that shares the account and plan list instances, or from
 * GetDebitContract, which fills only the columns a reader row provides. Equality first defers to
 * the base class, then compares the id, every value field and the version. The account is compared
 * with its own ==, and the plan list by reference. The hash code mixes the base hash with the same
 * value fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Договор рассрочки
    /// </summary>
    public sealed class DebitContract : VersionedBusinessObject
    {
        /// <summary>
        /// Both constructors give non-null strings, a new empty account holder and an empty plan
        /// list; this one uses id -1.
        /// </summary>
        public DebitContract()
            : base(-1)
        {
            // для инициализации string полей значением String.Empty
            FactEndComment = String.Empty;
            CreateComment = String.Empty;
            Number = String.Empty;
            // The reader writes AccountId and ServiceGroupId into this object, so it must already
            // exist when GetDebitContract reaches those columns.
            AccountFullNumber = new AccountFullNumber();
            DebitContractPlanList = new List<DebitContractPlan>();
            IsManuallyClosed = false;
        }
        
        /// <summary>
        /// Same defaults as the parameterless constructor, but with the given id.
        /// </summary>
        public DebitContract(long id)
            : base(id)
        {
            FactEndComment = String.Empty;
            CreateComment = String.Empty;
            Number = String.Empty;
            AccountFullNumber = new AccountFullNumber();
            DebitContractPlanList = new List<DebitContractPlan>();
            IsManuallyClosed = false;
        }

        // конструктор копирования
        public DebitContract(DebitContract obj)
            : base(obj)
        {
            // AccountFullNumber and DebitContractPlanList are copied by reference, so a copy and
            // its source share one account object and one plan list; adding a plan through either
            // shows in both.
            AccountFullNumber = obj.AccountFullNumber;
            OpeningBalance = obj.OpeningBalance;
            ContractAmount = obj.ContractAmount;
            Number = obj.Number;
            CreateDate = obj.CreateDate;
            PlanStartDate = obj.PlanStartDate;
            PlanEndDate = obj.PlanEndDate;
            FactEndDate = obj.FactEndDate;
            CreateComment = obj.CreateComment;
            FactEndComment = obj.FactEndComment;
            FirstPaymentMonth = obj.FirstPaymentMonth;
            // Because the list reference is shared and == compares lists by reference, the copy
            // still compares equal on that field after the list changes.
            DebitContractPlanList = obj.DebitContractPlanList;
            IsManuallyClosed = obj.IsManuallyClosed;
            PrePayment = obj.PrePayment;
        }

        // получить объект из dr
        public static DebitContract GetDebitContract(IDataReader dr)
        {
            // Begins from the parameterless defaults. Columns missing from the row keep those
            // defaults, and unknown column names are skipped.
            var debitContract = new DebitContract();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "debitcontractid":
                        // The id, amounts, number, create date, fact end date, create comment,
                        // service group, first payment month, version and manual-close flag are
                        // unboxed without a DBNull check. When present, these columns must be
                        // non-null and of exactly the matching CLR type.
                        debitContract.Id = (long) dr[i];
                        break;
                    case "accountid":
                        // The account id and the service group id both go into the
                        // AccountFullNumber object built by the constructor, whichever column
                        // comes first.
                        debitContract.AccountFullNumber.AccountId = (long)dr[i];
                        break;
                    case "openingbalance":
                        debitContract.OpeningBalance = (decimal)dr[i];
                        break;
                    case "contractamount":
                        debitContract.ContractAmount = (decimal)dr[i];
                        break;
                    case "pre_payment":
                        debitContract.PrePayment = (decimal)dr[i];
                        break;
                    case "number":
                        debitContract.Number = (string)dr[i];
                        break;
                    case "createdate":
                        debitContract.CreateDate = (DateTime)dr[i];
                        break;
                    case "planstartdate":
                        // Null plan dates become Base.DatePeriodMin.
                        debitContract.PlanStartDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMin;
                        break;
                    case "planenddate":
                        debitContract.PlanEndDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMin;
                        break;
                    case "factenddate":
                        debitContract.FactEndDate = (DateTime)dr[i];
                        break;
                    case "createcomment":
                        debitContract.CreateComment = (string)dr[i];
                        break;
                    case "factendcomment":
                        // Among the string columns, only this one falls back to the empty string
                        // when null.
                        debitContract.FactEndComment = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;
                    case "servicegroupid":
                        debitContract.AccountFullNumber.ServiceGroupId = (long) dr[i];
                        break;
                    case "first_payment_month":
                        debitContract.FirstPaymentMonth = (DateTime) dr[i];
                        break;
                    case "version":
                        debitContract.Version = (DateTime) dr[i];
                        break;
                    case "is_manually_closed":
                        debitContract.IsManuallyClosed = (bool) dr[i];
                        break;
                }
            }
            // Plans are not loaded here, so the list stays empty.
            return debitContract;
        }

        // FK Id-счета из MC, связь многие-ко-одному. Полная информация о счете
        public AccountFullNumber AccountFullNumber { get; set; }

        // Начальное сальдо
        public decimal OpeningBalance { get; set; }

        // Сумма по контракту
        public decimal ContractAmount { get; set; }

        // Номер контракта
        public string Number { get; set; }

        // Дата создания контракта
        public DateTime CreateDate { get; set; }

        // Плановая дата начала работы по контракту
        public DateTime PlanStartDate { get; set; }

        // Плановая дата завершения работы по контракту
        public DateTime PlanEndDate { get; set; }

        // Фактическая дата завершения работы по контракту
        public DateTime FactEndDate { get; set; }

        // Комментарий
        public string CreateComment { get; set; }

        // Комментарий при завершении работ
        public string FactEndComment { get; set; }

        // Месяц первого начисления
        public DateTime FirstPaymentMonth { get; set; }

        // Список платежей по договору, связь one-to-many
        public List<DebitContractPlan> DebitContractPlanList { get; set; }

        public bool IsManuallyClosed { get; set; }

        // Предоплата
        public decimal PrePayment { get; set; }

        // клонирование, для инкапсулированного копирования.
        public override object Clone()
        {
            // The clone comes from the copy constructor, so it shares the account object and the
            // plan list with this instance.
            return new DebitContract(this);
        }

        /// <summary>
        /// The class is sealed, so the is check admits only DebitContract itself; the result then
        /// comes from operator ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
                return false;
            
            // If parameter cannot be cast to DebitContract return false.
            if (!(obj is DebitContract))
                return false;
            
            // Return true if the fields match.
            return this == (DebitContract) obj;
        }

        /// <summary>
        /// Mixes the base hash with the value fields in a fixed order, multiplying by 397 before
        /// each XOR. The plan list adds its reference-based hash, so two contracts holding separate
        /// lists with the same content usually hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            hash = (hash * 397) ^ (AccountFullNumber != null ? AccountFullNumber.GetHashCode() : 0);
            hash = (hash * 397) ^ OpeningBalance.GetHashCode();
            hash = (hash * 397) ^ ContractAmount.GetHashCode();
            // Number, CreateComment and FactEndComment are hashed without null checks, so they
            // must be non-null. The constructors set all three to empty strings.
            hash = (hash * 397) ^ Number.GetHashCode();
            hash = (hash * 397) ^ CreateDate.GetHashCode();
            hash = (hash * 397) ^ PlanStartDate.GetHashCode();
            hash = (hash * 397) ^ PlanEndDate.GetHashCode();
            hash = (hash * 397) ^ FactEndDate.GetHashCode();
            hash = (hash * 397) ^ CreateComment.GetHashCode();
            hash = (hash * 397) ^ FactEndComment.GetHashCode();
            hash = (hash * 397) ^ FirstPaymentMonth.GetHashCode();
            hash = (hash*397) ^ (DebitContractPlanList != null ? DebitContractPlanList.GetHashCode() : 0);
            hash = (hash * 397) ^ IsManuallyClosed.GetHashCode();
            hash = (hash * 397) ^ PrePayment.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Casting to VersionedBusinessObject uses the base-level operator instead of recursing
        /// into this one. The (object) cast below likewise skips the overload for the null test.
        /// </summary>
        public static bool operator ==(DebitContract obj1, DebitContract obj2)
        {
            // ReSharper disable once PossibleMistakenCallToGetType.2
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                    
                // ReSharper disable once PossibleMistakenCallToGetType.2
                if ((object)obj1 == null)
                    return true;

                // Besides the value fields, this checks Id and Version again and compares the plan
                // list by reference. Two contracts with identical but separately loaded plan lists
                // are therefore unequal.
                return obj1.Id == obj2.Id &&
                       obj1.AccountFullNumber == obj2.AccountFullNumber &&
                       obj1.OpeningBalance == obj2.OpeningBalance &&
                       obj1.ContractAmount == obj2.ContractAmount &&
                       obj1.Number == obj2.Number &&
                       obj1.CreateDate == obj2.CreateDate &&
                       obj1.PlanStartDate == obj2.PlanStartDate &&
                       obj1.PlanEndDate == obj2.PlanEndDate &&
                       obj1.FactEndDate == obj2.FactEndDate &&
                       obj1.CreateComment == obj2.CreateComment &&
                       obj1.FactEndComment == obj2.FactEndComment &&
                       obj1.FirstPaymentMonth == obj2.FirstPaymentMonth &&
                       obj1.DebitContractPlanList == obj2.DebitContractPlanList &&
                       obj1.IsManuallyClosed == obj2.IsManuallyClosed &&
                       obj1.PrePayment == obj2.PrePayment &&
                       obj1.Version == obj2.Version;                
            }
            return false;
        }

        public static bool operator !=(DebitContract obj1, DebitContract obj2)
        {
            // Defined through == so the two operators always agree.
            return !(obj1 == obj2);
        }
    }
}
