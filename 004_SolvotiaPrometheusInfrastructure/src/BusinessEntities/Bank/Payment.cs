/*
 * Represents a bank payment with its account, service, date, amount, scope and charge register
 * reference, on top of the inherited id, Version, State and Content. GetObjFromDataReader maps one
 * reader row into an instance through the property setters, then sets State to Actual and Content
 * to PartiallyLoaded. From then on, every setter call marks the object Modified. The copy
 * constructor backs Clone, and ==, Equals and GetHashCode combine the base class comparison with
 * the account, service, date, amount and charge register.
 */
using System;
using System.Data;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    /// <summary>
    /// Класс, отражающий перевод платежа банком для предварительного (не юридического) учета
    /// </summary>
    [Serializable]
    public sealed class Payment : VersionedBusinessObject
    {
        #region private members

        private Account account;

        private Service service;

        private DateTime date;

        private decimal amount;

        private Scope scope;

        private ChargeRegister chargeRegister;
        
        #endregion 


        /// <summary>
        /// Filled only by GetObjFromDataReader in this class. It is neither compared by == nor
        /// hashed.
        /// </summary>
        public AccountFullNumber AccountFullNumber { get; set; } 

        #region constructors

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public Payment()
        {
        }

        /// <summary>
        /// Конструктор с одним параметром
        /// </summary>
        public Payment(long paymentId)
        {
            // Sets Content to OnlyId, marking that only the id was filled in.
            this.Id = paymentId;
            Content = Content.OnlyId;
        }

        /// <summary>
        /// Конструктор с пятью параметрами
        /// </summary>
		public Payment(Account account, Service service, DateTime date, decimal amount, Scope scope)
		{
			// Assigns the fields directly instead of going through the setters, so State is not
			// set to Modified and the charge register stays null.
			this.account = account;
			this.service = service;
			this.date = date;
			this.amount = amount;
			this.scope = scope;
		}


        /// <summary>
        /// Конструктор копирования
        /// </summary>
        public Payment(Payment obj)
            : base(obj)
        {
            // The base copy constructor copies the inherited part before the payment's own fields
            // are taken over.
            this.account = obj.account;
            this.service = obj.service;
            this.date = obj.date;
            this.amount = obj.amount;
            this.scope = obj.scope;
            this.chargeRegister = obj.chargeRegister;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Метод заполняет объект из DataReader
        /// </summary>
        public static Payment GetObjFromDataReader(IDataReader dr)
        {
            var obj = new Payment();
            // Columns are matched by name, so their order does not matter and unknown columns are
            // skipped. Each known column is written through its property setter, which sets State
            // to Modified along the way.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "transactionid":
                        {
                            // Direct unboxing: transactionid, date, amount and version must hold
                            // exactly long, DateTime, decimal and DateTime values. A DBNull in any
                            // of them throws InvalidCastException.
                            obj.Id = (long)dr[i];
                            break;
                        }
                    case "fullnumber":
                        {
                            // The whole reader is passed on, so
                            // AccountFullNumber.GetObjFromDataReader reads the columns it needs
                            // from the same current row.
                            obj.AccountFullNumber = AccountFullNumber.GetObjFromDataReader(dr);
                            break;
                        }
                    case "date":
                        {
                            obj.Date = (DateTime)dr[i];
                            break;
                        }
                    case "amount":
                        {
                            obj.Amount = (decimal)dr[i];
                            break;
                        }
                    case "accountid":
                        {
                            // A DBNull id becomes -1, so Account, Service and Scope get an object
                            // rather than null once their column is read. This matters because the
                            // Account and Service setters throw on null.
                            obj.Account = new Account((dr[i] != DBNull.Value) ? (long)dr[i] : -1);
                            break;
                        }
                    case "serviceid":
                        {
                            obj.Service = new Service((dr[i] != DBNull.Value) ? (long)dr[i] : -1);
                            break;
                        }
                    case "scopeid":
                        {
                            obj.Scope = new Scope((dr[i] != DBNull.Value) ? (long)dr[i] : -1);
                            break;
                        }
                    case "version":
                        {
                            obj.Version = (DateTime)dr[i];
                            break;
                        }
                }
            }

            // This must come after the loop. Every setter above left State as Modified, and
            // resetting it here keeps a freshly read object from being reported as modified.
            obj.State = State.Actual;
            obj.Content = Content.PartiallyLoaded;

            return obj;
        }
        #endregion

        #region public properties

        /// <summary>
        /// Счёт
        /// </summary>
        public Account Account
        {
            get { return account; }
            set
            {
                // Null is rejected with NullReferenceException. The Scope and ChargeRegister
                // setters, by contrast, accept null.
                if (value == null)
                    throw new NullReferenceException();

                account = value;
                State = State.Modified;
            }
        }

        /// <summary>
        /// Услуга
        /// </summary>
        public Service Service
        {
            get { return service; }
            set
            {
                if (value == null)
                    throw new NullReferenceException();

                service = value;
                State = State.Modified;
            }
        }

        /// <summary>
        /// Дата платежа       
        /// </summary>
        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
                State = State.Modified;
            }
        }

        /// <summary>
        /// Сумма
        /// </summary>
        public decimal Amount
        {
            get
            {
                return amount;
            }
            set
            {
                amount = value;
                State = State.Modified;
            }
        }

        /// <summary>
        /// Область
        /// </summary>
        public Scope Scope
        {
            get { return scope; }
            set
            {
                scope = value;
                State = State.Modified;
            }
        }

        /// <summary>
        /// Ссылка на реестр начислений, в котором учтена правильно обработанная квитанция
        /// </summary>
        public ChargeRegister ChargeRegister
        {
            get { return chargeRegister; }
            set
            {
                chargeRegister = value;
                State = State.Modified;
            }
        }

        #endregion 

        #region public methods

        /// <summary>
        /// Клонирование объекта
        /// </summary>
        public override object Clone()
        {
            return new Payment(this);
        }

        /// <summary>
        /// Перегруженный метод класса object
        /// </summary>
        public override bool Equals(object obj)
        {
            // The is-check filters out null and other types, then == decides, so Equals and the
            // operator agree.
            return (obj is Payment && this == (Payment)obj);
        }

        /// <summary>
        /// Перегруженный метод класса object
        /// </summary>
        public override int GetHashCode()
        {

            // unchecked lets the multiply-by-397 steps wrap on overflow instead of throwing, even
            // in a checked build. A null Account, Service or charge register contributes 1 in
            // place of its hash.
            unchecked
            {
                int hashCode = base.GetHashCode();

                hashCode = (hashCode * 397) ^ ((Account != null) ? Account.GetHashCode() : 1);
                hashCode = (hashCode * 397) ^ ((Service != null) ? Service.GetHashCode() : 1);
                hashCode = (hashCode * 397) ^ Date.GetHashCode();
                hashCode = (hashCode * 397) ^ Amount.GetHashCode();
                hashCode = (hashCode * 397) ^ ((chargeRegister != null) ? chargeRegister.GetHashCode() : 1);
                // Scope is not hashed, and == does not compare it either.
                hashCode = (hashCode * 397) ^ Version.GetHashCode();

                return hashCode;
            }
        }

        #endregion

        #region operators

        /// <summary>
        /// Метод сравнение объектов для оператора =
        /// </summary>
        public static bool operator ==(Payment obj1, Payment obj2)
        {

            // The casts route the call to the base class operator rather than back into this one.
            // Only if it accepts the pair are the payment fields compared, and a null obj1 at that
            // point returns true without being read.
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                if (ReferenceEquals(null, obj1))
                    return true;
                // Account, Service and ChargeRegister are compared with their own == operators,
                // and Scope is left out.
                return ( 
                        (obj1.account == obj2.account) && 
                        (obj1.service == obj2.service) && 
                        (obj1.date == obj2.date) &&
                        (obj1.amount == obj2.amount) &&
                        (obj1.chargeRegister == obj2.chargeRegister)
                       );
            }

            return false;
        }

        /// <summary>
        /// Метод сравнение объектов для оператора!=
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(Payment obj1, Payment obj2)
        {
            return (!(obj1 == obj2));
        }

        #endregion 
    }
}
