using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary> Общий лицевой счет </summary>
    public sealed class Account : VersionedBusinessObject
    {
        /// <summary> Коллекция услуг</summary>
        private List<Service> _services;

        /// <summary> Конструктор </summary>
        public Account() : this(-1)
        {
        }

        /// <summary> Конструктор</summary>
        /// <param name="accountId"> Идентификатор объекта </param>
        public Account(long accountId) : base(accountId)
        {
            AddressObjectId = string.Empty;
            PhysicalPersonId = -1;
            ImportedNumber = string.Empty;
            Note = string.Empty;
            AccountUtilityId = -1;
            AccountPeriodsId = -1;

            Id = accountId;
            // Opened is the first day of the current month, so an account created on day 17 opens
            // on day 1. CreateDate takes the same value, and Closed takes the open-ended maximum
            // period date.
            Content = Content.OnlyId;
            Opened = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            CreateDate = Opened;
            Closed = Constants.Base.DatePeriodMax;
            // DocumentPeriod starts as an object with id -1, never null.
            DocumentPeriod = new DocumentPeriod(-1);
        }

        #region конструкторы

        /// <summary> Конструктор копирования</summary>
        /// <param name="obj"> Исходный объект</param>
        public Account(Account obj) : base(obj)
        {
            // The three private lists are copied, so adding a period or service through the copy
            // leaves the source as it was. Services and TimeComment are not carried over.
            AddressObjectId = obj.AddressObjectId;
            PhysicalPersonId = obj.PhysicalPersonId;
            ImportedNumber = obj.ImportedNumber;
            IsClosed = obj.IsClosed;
            IsPhysicalPerson = obj.IsPhysicalPerson;
            Note = obj.Note;
            RegistrationCount = obj.RegistrationCount;
            AccountUtilityId = obj.AccountUtilityId;
            AccountPeriodsId = obj.AccountPeriodsId;
            accountUtilitis = new List<AccountUtility>(obj.accountUtilitis);
            accountPeriods = new List<AccountPeriod>(obj.accountPeriods);
            accountServices = new List<AccountServicePeriod>(obj.accountServices);
            Opened = obj.Opened;
            Closed = obj.Closed;
            CreateDate = obj.CreateDate;
            DocumentPeriod = obj.DocumentPeriod;
        }

        #endregion

        #region методы

        /// <summary> Создание объекта на основе штатного возвращаемого объекта из БД</summary>
        /// <param name="dr"> Класс представляющий читателя потока данных</param>
        public static Account GetObjFromDataReader(IDataReader dr)
        {
            // Columns are matched by exact name, unknown ones are skipped, and missing ones keep
            // the constructor defaults. accountid, addressobjectid, opened, closed and version
            // must not be null, or the cast throws.
            var acc = new Account();
            for (var i = 0; i < dr.FieldCount; i++)
            {
                var name = dr.GetName(i);
                switch (name)
                {
                    case @"accountid":
                        acc.Id = (long) dr[i];
                        break;
                    case @"addressobjectid":
                        acc.AddressObjectId = (string) dr[i];
                        break;
                    case @"physicalpersonid":
                        acc.PhysicalPersonId = dr[i] != DBNull.Value ? (long) dr[i] : -1;
                        break;
                    case @"importednumber":
                        acc.ImportedNumber = dr[i] != DBNull.Value ? (string) dr[i] : "";
                        break;
                    case @"isclosed":
                        // A null flag reads as false.
                        acc.IsClosed = dr[i] != DBNull.Value && (bool) dr[i];
                        break;
                    case @"isphysicalperson":
                        acc.IsPhysicalPerson = dr[i] != DBNull.Value && (bool) dr[i];
                        break;
                    case @"note":
                        acc.Note = dr[i] != DBNull.Value ? (string) dr[i] : "";
                        break;
                    case @"time_comment":
                        acc.TimeComment = dr[i] != DBNull.Value ? (string)dr[i] : "";
                        break;
                    case @"opened":
                        acc.Opened = (DateTime) dr[i];
                        break;
                    case @"closed":
                        acc.Closed = (DateTime) dr[i];
                        break;
                    case @"document_period_id":
                        acc.DocumentPeriod = new DocumentPeriod((DBNull.Value != dr[i]) ? (long) dr[i] : -1);
                        break;
                    case @"version":
                        acc.Version = (DateTime) dr[i];
                        break;
                    case @"create_date":
                        // A null creation date becomes the minimum period date, not the
                        // first-of-month default from the constructor.
                        acc.CreateDate = dr[i] != DBNull.Value ? (DateTime) dr[i] : Base.DatePeriodMin;
                        break;
                }
            }
            return acc;
        }

        #endregion

        #region свойства

        /// <summary> Глобальный идентификатор адреса</summary>
        public string AddressObjectId { get; set; }

        /// <summary> Идентификатор общего плательщика</summary>
        public long PhysicalPersonId { get; set; }

        /// <summary> Импортированный номер лицевого счета</summary>
        public string ImportedNumber { get; set; }

        /// <summary> Флаг закрытости лицевого счета</summary>
        public bool IsClosed { get; set; }

        /// <summary> Флаг - является ли владелец физическим лицом </summary>
        public bool IsPhysicalPerson { get; set; }

        /// <summary> Примечание </summary>
        public string Note { get; set; }

        /// <summary> Количество лицевых счетов на дом</summary>
        public int RegistrationCount { get; set; }

        /// <summary> Идентификатор списка коммунальных услуг лицевого счета, отображающий ТЕКУЩЕЕ СОДЕРЖИМОЕ объекта</summary>
        public long AccountUtilityId { get; set; }

        /// <summary> Идентификатор списка периодов лицевого счета</summary>
        public long AccountPeriodsId { get; set; }

        /// <summary> Список коммунальных услуг лицевого счета периодов</summary>
        public ReadOnlyCollection<AccountUtility> AccountUtility
        {
            // The wrapper is new on each call but views the live list, so it shows later adds and
            // clears.
            get { return new ReadOnlyCollection<AccountUtility>(accountUtilitis); }
        }

        /// <summary> Список учетных периодов лицевого счета</summary>
        public List<AccountPeriod> AccountPeriods
        {
            // Returns the live list, which callers can change without marking the account modified
            // or keeping it sorted.
            get { return accountPeriods; }
        }

        /// <summary> Список услуг лицевого счета</summary>
        public List<AccountServicePeriod> AccountService
        {
            // A fresh copy is made on each call, so changes to the returned list never reach the
            // account.
            get { return new List<AccountServicePeriod>(accountServices); }
        }

        /// <summary> Список услуг лицевого счета</summary>
        public List<Service> Services
        {
            get
            {
                // The list is created on first read. Assigning null makes the next read return a
                // new empty list.
                if (_services == null)
                {
                    _services = new List<Service>();
                }
                return _services;
            }
            set { _services = value; }
        }

        public long ChangeAccountId
        {
            // Write-only setter that replaces Id.
            set { Id = value; }
        }

        /// <summary>Документ основания</summary>
        public DocumentPeriod DocumentPeriod { get; set; }

        /// <summary>Дата открытия лицевого счета</summary>
        public DateTime Opened { get; set; }

        /// <summary>Дата закрытия лицевого счета</summary>
        public DateTime Closed { get; set; }

        /// <summary>Дата создания лицевого счета в системе</summary>
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// Описание причины изменения
        /// </summary>
        public String TimeComment { get; set; }

        #endregion

        #region списки

        /// <summary> Аккордеоннный список коммунальных услуг (функционал безудержно тормозил при использовании readonly list)</summary>
        private readonly List<AccountUtility> accountUtilitis = new List<AccountUtility>();

        /// <summary> Список периодов (функционал безудержно тормозил при использовании readonly list)</summary>
        private readonly List<AccountPeriod> accountPeriods = new List<AccountPeriod>();

        /// <summary> Список услуг (функционал безудержно тормозил при использовании readonly list)</summary>
        private readonly List<AccountServicePeriod> accountServices = new List<AccountServicePeriod>();

        #endregion

        #region IObservable implementation 

        public override object Clone()
        {
            return new Account(this);
        }

        public override bool Equals(object obj)
        {
            // Goes through the == operator below, so the same fields decide both.
            return obj is Account && this == (Account) obj;
        }

        public override int GetHashCode()
        {
            unchecked
                {
                    var result = base.GetHashCode();
                    result = (result*397) ^ (AddressObjectId != null ? AddressObjectId.GetHashCode() : 0);
                    result = (result*397) ^ PhysicalPersonId.GetHashCode();
                    // ImportedNumber is hashed without a null check. The constructor and reader
                    // never leave it null, but a null set through the property throws here.
                    result = (result*397) ^ ImportedNumber.GetHashCode();
                    result = (result*397) ^ IsClosed.GetHashCode();
                    result = (result*397) ^ IsPhysicalPerson.GetHashCode();
                    result = (result*397) ^ (Note != null ? Note.GetHashCode() : 0);
                    result = (result*397) ^ RegistrationCount.GetHashCode();
                    result = (result*397) ^ AccountUtilityId.GetHashCode();
                    result = (result*397) ^ AccountPeriodsId.GetHashCode();
                    return result;
                }
        }

        public static bool operator ==(Account obj1, Account obj2)
        {
            // Only the scalar fields take part in equality. The lists, dates, DocumentPeriod and
            // TimeComment do not.
            if ((VersionedBusinessObject) obj1 == (VersionedBusinessObject) obj2)
            {
                if (ReferenceEquals((VersionedBusinessObject) obj1, null)) return true;
                return obj1.AddressObjectId == obj2.AddressObjectId && obj1.PhysicalPersonId == obj2.PhysicalPersonId &&
                       obj1.ImportedNumber == obj2.ImportedNumber && obj1.IsClosed == obj2.IsClosed &&
                       obj1.IsPhysicalPerson == obj2.IsPhysicalPerson && obj1.Note == obj2.Note &&
                       obj1.RegistrationCount == obj2.RegistrationCount && obj1.AccountUtilityId == obj2.AccountUtilityId &&
                       obj1.AccountPeriodsId == obj2.AccountPeriodsId;
            }
            return false;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(Account obj1, Account obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion

        #region Методы AccountUtility

        /// <summary> Метод для очистки списка услуг лицевого счета </summary>
        public void ClearAccountUtility()
        {
            accountUtilitis.Clear();
        }

        /// <summary> Метод для очистки списка услуг лицевого счета </summary>
        public void ClearAccountServices()
        {
            accountServices.Clear();
        }

        /// <summary> Метод для очистки списка периодов лицевого счета </summary>
        public void ClearAccountPeriods()
        {
            accountPeriods.Clear();
        }

        /// <summary> Метод для добавления  услуги лицевому счету</summary>
        /// <param name="accountUtility"> Объект услуги </param>
        public void AddAccountUtility(AccountUtility accountUtility)
        {
            // List.Sort needs AccountUtility to be comparable. Sorting after each single add keeps
            // the list ordered.
            accountUtilitis.Add(accountUtility);
            State = State.Modified;
            accountUtilitis.Sort();
        }

        /// <summary> Метод для добавления списка услуг лицевому счету</summary>
        /// <param name="collection"> Объект услуги </param>
        public void AddAccountUtilitisRange(IEnumerable<AccountUtility> collection)
        {
            // The range is appended in the given order with no sort. A null collection throws.
            accountUtilitis.AddRange(collection);
            State = State.Modified;
        }

        /// <summary> Метод для добавления периода лицевому счету</summary>
        /// <param name="accountPeriod"> Объект периода </param>
        public void AddAccountPeriod(AccountPeriod accountPeriod)
        {
            // A null period is skipped, yet the list is still sorted and the account still marked
            // modified.
            if (accountPeriod != null)
            {
                accountPeriods.Add(accountPeriod);
            }
            accountPeriods.Sort();
            State = State.Modified;
        }

        /// <summary> Метод для добавления списка периодов лицевому счету</summary>
        /// <param name="collection"> Список периодов </param>
        public void AddAccountPeriodsRange(IEnumerable<AccountPeriod> collection)
        {
            // Items are added unfiltered, so nulls get in here, unlike with the single add. The
            // list is sorted once at the end. A null collection throws.
            foreach (var period in collection)
            {
                accountPeriods.Add(period);
            }
            accountPeriods.Sort();
            State = State.Modified;
        }

        /// <summary> Метод для добавления  услуги лицевому счету</summary>
        /// <param name="accountService"> Объект услуги </param>
        public void AddAccountService(AccountServicePeriod accountService)
        {
            // Services keep insertion order, and no sort follows.
            accountServices.Add(accountService);
            State = State.Modified;
        }

        #endregion
    }
}
