using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty
{
    /// <summary>
    /// Ключевая ставка для расчета пени
    /// </summary>
    public class RefinancingRate
    {
        #region Поля-свойства

        /// <summary>
        /// id
        /// </summary>
        private long rr_id { get; set; }

        /// <summary>
        /// id
        /// </summary>
        public long Id
        {
            get { return rr_id; }
            set
            {
                if (rr_id != value)
                {
                    rr_id = value;
                }
            }
        }
        
        
        /// <summary>
        /// StartDate значения ключевой ставки
        /// </summary>
        private DateTime rr_start_date { get; set; }

        /// <summary>
        /// StartDate значения ключевой ставки
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return rr_start_date;
            }
            set
            {
                if (rr_start_date != value)
                {
                    rr_start_date = value;
                }
            }
        }
        
        
        /// <summary>
        /// Значение процентной ставки
        /// </summary>
        private decimal rr_value { get; set; }

        /// <summary>
        /// Значение процентной ставки
        /// </summary>
        public decimal Value
        {
            get
            {
                return rr_value;
            }
            set
            {
                if (rr_value != value)
                {
                    rr_value = value;
                }
            }
        }
        
        /// <summary>
        /// Причина установки значения процентной ставки
        /// </summary>
        private string rr_reason { get; set; }

        /// <summary>
        /// Причина установки значения процентной ставки
        /// </summary>
        public string Reason
        {
            get
            {
                return rr_reason;
            }
            set
            {
                if (rr_reason != value)
                {
                    rr_reason = value;
                }
            }
        }


        /// <summary>
        /// Ids of zero or below mean the rate has not been stored yet; both constructors set -1.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return Id <= 0;
            }
        }
        

        #endregion


        /// <summary>
        /// Defaults: not stored, starting now, zero rate, empty reason.
        /// </summary>
        public RefinancingRate()
        {
            rr_id = -1;
            rr_start_date = DateTime.Now;
            rr_value = new decimal(0);
            rr_reason = string.Empty;
        }

        public RefinancingRate(DateTime start, decimal value, string reason)
        {
            rr_id = -1;
            rr_start_date = start;
            rr_value = value;
            // A null reason becomes an empty string so Equals and GetHashCode can use it without a
            // null check.
            rr_reason = reason == null ? string.Empty : reason;
        }

        //сравнение
        public override bool Equals(Object obj)
        {
            //Если параметр object, равен null, вернуть false.
            if (!(obj is RefinancingRate)) return false;

            RefinancingRate rr = (RefinancingRate)obj;

            return (rr.Id == Id)
                && (rr.StartDate == StartDate)
                && (rr.Value == Value)
                && (rr.Reason == Reason);
        }

        //получение хеш-кода этого экземпляра класса (для использования в хеш-таблицах)
        public override int GetHashCode()
        {
            // Built only from the fields that Equals compares, so equal rates get equal hashes.
            int hash = 17;
            
            hash = hash*397 ^ Id.GetHashCode();
            hash = hash*397 ^ StartDate.GetHashCode();
            hash = hash*397 ^ Value.GetHashCode();
            // Throws NullReferenceException if Reason was set to null through the property.
            hash = hash*397 ^ Reason.GetHashCode();

            return hash;
        }
    }
}
