/*
 * Models a payment type identified by a numeric Id, with a short name and a description. The Id
 * alone decides which of the four Is* flags is true and which fixed name the id constructor picks.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank {
    /// <summary>
    /// Тип платежа
    /// </summary>
    public class TransactionType {
        /// <summary>
        /// The default Id of -1 matches none of the Is* checks, and both texts start empty.
        /// </summary>
        public TransactionType() {
            Id = -1;
            name = string.Empty;
            description = string.Empty;
        }

        public TransactionType( long id ) {
            Id = id;
            // Ids 1, 2 and 3 pick the charge, recalculation and payment names, and any other Id
            // falls to the benefit name. So new TransactionType(5).name equals Name4Benefit even
            // though IsBenefit is false.
            name = IsCharge ? Name4Charge : IsRecalculation ? Name4Recalculation : IsPayment ? Name4Payment : Name4Benefit;
            description = string.Empty;
        }

        /// <summary> Тип платежа </summary>
        public long Id { get; set; }
        
        /// <summary> Краткое имя </summary>
        public string name { get; set; }

        /// <summary> Описание </summary>
        public string description { get; set; }

        public override string ToString() {
            return name;
        }

        /// <summary>
        /// The hash uses the same three fields that Equals compares, so equal objects hash alike. A
        /// null name or description assigned later makes this throw.
        /// </summary>
        public override int GetHashCode() {
            int hash = 17;
            hash = hash * 397 ^ name.GetHashCode();
            hash = hash * 397 ^ description.GetHashCode();
            hash = hash * 397 ^ Id.GetHashCode();
            return hash;
        }

        public override bool Equals( object obj ) {
            if( !( obj is TransactionType ) ) return false;
            var cmpObj = (TransactionType)obj;
            bool res = cmpObj.name == name && cmpObj.description == description && cmpObj.Id == Id;
            return res;
        }
        
        public bool IsCharge => Id == 1;

        public bool IsRecalculation => Id == 2;

        public bool IsPayment => Id == 3;

        public bool IsBenefit => Id == 7;


        public string Name4Charge => "Начисление";

        public string Name4Recalculation => "Перерасчёты"; 
       
        public string Name4Payment => "Оплата";

        public string Name4Benefit => "Льгота";
    }
}
