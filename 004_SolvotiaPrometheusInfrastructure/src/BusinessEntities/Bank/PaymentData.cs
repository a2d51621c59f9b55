/*
 * Carries one incoming payment: account number, service group, service ids, scope, amount, charge
 * period, register dates, a transaction id, a survey rating and FIO. The two filling constructors
 * differ only in whether FIO is supplied, and both read ServiceGroupId from the account number, so
 * that argument must not be null. The rating goes through a setter that accepts only three codes.
 * ==, Equals and GetHashCode use every stored value except DateFact and the rating.
 */
using System;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    public sealed class PaymentData
    {
        #region private members

        /// <summary>
        /// Elements may be null; the array itself starts null.
        /// </summary>
        private System.Nullable<long>[] _services;

        private string _fio = string.Empty;

        /// <summary>
        /// Starts at "0". The setter never stores "0", so this value stays only until a recognised
        /// code is assigned.
        /// </summary>
        private string _qualitySurveyRating = "0";

        #endregion 
        #region constructors

        public PaymentData()
        {
        }
		
		public PaymentData(AccountFullNumber accountFullNumber, long scopeId, long?[] services, decimal amount, ChargePeriod period, DateTime registerDate, DateTime registerDateFact,
            long onlineClosetTransactionId, string qualitySurveyRating, string paymenter)
		{
			AccountFullNumber = accountFullNumber;
			// Reading ServiceGroupId dereferences accountFullNumber, so a null one throws
			// NullReferenceException.
			ServiceGroupId = accountFullNumber.ServiceGroupId;
			this.Services = services;
			ScopeId = scopeId;
			Amount = amount;
			ChargePeriod = period;
			Date = registerDate;
			DateFact = registerDateFact;
		    OnlineClosetTransactionId = onlineClosetTransactionId;
		    // Assigned through the property, so an unrecognised code leaves the initial "0" in
		    // place.
		    QualitySurveyRating = qualitySurveyRating;
		    FIO = paymenter;
		}
        
        public PaymentData(AccountFullNumber accountFullNumber, long scopeId, long?[] services, decimal amount, ChargePeriod period, DateTime registerDate, DateTime registerDateFact,
            long onlineClosetTransactionId, string qualitySurveyRating)
		{
			AccountFullNumber = accountFullNumber;
			ServiceGroupId = accountFullNumber.ServiceGroupId;
			this.Services = services;
			ScopeId = scopeId;
			Amount = amount;
			ChargePeriod = period;
			Date = registerDate;
			DateFact = registerDateFact;
		    OnlineClosetTransactionId = onlineClosetTransactionId;
		    QualitySurveyRating = qualitySurveyRating;
		    // FIO gets an empty string rather than null, so GetHashCode can hash it.
		    FIO = string.Empty;
		}

        public PaymentData(PaymentData obj)
        {
            AccountFullNumber = obj.AccountFullNumber;
            ServiceGroupId = obj.ServiceGroupId;
            // Copies the array reference, not its elements, so both objects share one services
            // array. The rating is copied through the field and skips the setter's mapping.
            _services = obj._services;
            ScopeId = obj.ScopeId;
            Date = obj.Date;
            DateFact = obj.DateFact;
            ChargePeriod = obj.ChargePeriod;
            Amount = obj.Amount;
            OnlineClosetTransactionId = obj.OnlineClosetTransactionId;
            _qualitySurveyRating = obj._qualitySurveyRating;
            _fio = obj._fio;
        }

        #endregion 
        #region public methods

        /// <summary>
        /// Плательщик
        /// </summary>
        public string  FIO
        {
            get { return _fio; }
            set { _fio = value; }
        }

        /// <summary>
        /// Номер счета плательщика
        /// </summary>
        public AccountFullNumber AccountFullNumber { get; set; }

        public long ServiceGroupId { get; set; }

        /// <summary>
        /// Список идентификаторов услуг
        /// </summary>
        public long?[] Services
        {
            get { return _services; }
            set { _services = value; }
        }

        public long ScopeId { get; set; }

        public DateTime Date { get; set; }
        public DateTime DateFact { get; set; }

        public ChargePeriod ChargePeriod { get; set; }

        public decimal Amount { get; set; }

        public long OnlineClosetTransactionId { get; set; }

        public string QualitySurveyRating
        {
            get
            {
                return _qualitySurveyRating;
            }
            set
            {
                // Maps C, H and B to the character literals listed in the check string. Any other
                // input, including null, maps to "0", which the check string lacks, so the
                // assignment is ignored and the previous rating stays. For example, setting "H"
                // stores the second character of the check string, while setting "X" changes
                // nothing.
                var tempVal = "0";
                if ("C" == value)
                {
                    tempVal = "С";
                }
                else if ("H" == value)
                {
                    tempVal = "Н";
                }
                else if ("B" == value)
                {
                    tempVal = "В";
                }
                if ("СНВ".Contains(tempVal))
                {
                    _qualitySurveyRating = tempVal;
                }
            }
        }

        #endregion 

        #region public methods

        /// <summary>
        /// Клонирование объекта
        /// </summary>
        public object Clone()
        {
            return new PaymentData(this);
        }

        /// <summary>
        /// Перегруженный метод класса object
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is PaymentData && this == (PaymentData)obj);
        }

        /// <summary>
        /// Перегруженный метод класса object
        /// </summary>
        public override int GetHashCode()
        {

            // There is no unchecked block here, so overflow follows the project's checked setting.
            // AccountFullNumber, Services, ChargePeriod and FIO must be non-null, or this throws
            // NullReferenceException.
            int hashCode = 0;

            hashCode = (hashCode * 397) ^ AccountFullNumber.GetHashCode();
            // Arrays hash by reference, so two instances holding equal service ids in different
            // arrays normally hash differently. This matches == comparing the array references.
            hashCode = (hashCode * 397) ^ _services.GetHashCode();
            hashCode = (hashCode * 397) ^ ServiceGroupId.GetHashCode();
            hashCode = (hashCode * 397) ^ ScopeId.GetHashCode();
            hashCode = (hashCode * 397) ^ Date.GetHashCode();
            hashCode = (hashCode * 397) ^ ChargePeriod.GetHashCode();
            hashCode = (hashCode * 397) ^ Amount.GetHashCode();
            hashCode = (hashCode * 397) ^ OnlineClosetTransactionId.GetHashCode();
            hashCode = (hashCode * 397) ^ _fio.GetHashCode();

            return hashCode;
        }



        #endregion 

        #region operators

        /// <summary>
        /// Метод сравнение объектов для оператора =
        /// </summary>
        public static bool operator ==(PaymentData obj1, PaymentData obj2)
        {

            if (ReferenceEquals(obj1, obj2))
                return true;
            if (!ReferenceEquals(null, obj1) && !ReferenceEquals(null, obj2))
            {
                // _services is compared by reference, so equal contents in separate arrays do not
                // count as equal. ChargePeriod uses its own value comparison over six fields, and
                // DateFact and the rating are ignored.
                return ( 
                        (obj1.AccountFullNumber == obj2.AccountFullNumber) && 
                        (obj1._services == obj2._services) && 
                        (obj1.ServiceGroupId == obj2.ServiceGroupId) && 
                        (obj1.ScopeId == obj2.ScopeId) && 
                        (obj1.Date == obj2.Date) &&
                        (obj1.ChargePeriod == obj2.ChargePeriod) &&
                        (obj1.Amount == obj2.Amount)  &&
                        (obj1.OnlineClosetTransactionId == obj2.OnlineClosetTransactionId)  &&
                        (obj1._fio == obj2._fio)
                       );
            }

            return false;
        }

        /// <summary>
        /// Метод сравнение объектов для оператора!=
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(PaymentData obj1, PaymentData obj2)
        {
            return (!(obj1 == obj2));
        }

        #endregion 
    }
}
