namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    using System;
    using System.Data;
    using System.Diagnostics;

    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

        /// <summary>
        /// Cправочник видов субсидий на примере ГКУ
        /// </summary>
    public class SubsidyService : VersionedBusinessObject
    {   /// <summary>
        /// Название вида субсидии в реестре
        /// </summary>
        public const string ServiceNameTitle = "GKU";

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public SubsidyService()
            : this(-1)
        {
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="id"> Идентификатор записи. </param>
        public SubsidyService(long id)
            : base(id)
        {
            // The name starts empty rather than null, so string operations on a fresh record do
            // not throw.
            ServiceName = string.Empty;
            Service = new Service();
        }
            /// <summary>
            /// Конструктор класса.
            /// </summary>
            /// <param name="serviceName"> Имя услуги. </param>
        public SubsidyService(string serviceName)
            : this(-1)
        {
            // The chained constructor has already set the id to -1 and created a default Service,
            // so only the name is replaced.
            ServiceName = serviceName;
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="obj"> Справочник услуг. </param>
        public SubsidyService(SubsidyService obj)
            : base(obj)
        {
            ServiceName = obj.ServiceName;
            // The service is shared by reference, so a clone and its source point to one Service
            // instance.
            Service = obj.Service;
        }

        /// <summary>
        /// Метод получения объекта из результирующего набора данных.
        /// </summary>
        /// <param name="dr"> Результирующий набор данных. </param>
        /// <returns> Созданный объект. </returns>
        public static SubsidyService GetObjFromDataReader(IDataReader dr)
        {
            var obj = new SubsidyService();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                // Names must match exactly, since a string switch is case-sensitive. Unlisted
                // columns are skipped and leave the constructor defaults.
                switch (dr.GetName(i))
                {
                    case "subsidy_service_id":
                        obj.Id = (long)dr[i];
                        break;
                    case "service_name":
                        obj.ServiceName = (string)dr[i];
                        break;
                    case "serviceid":
                        // A NULL serviceid becomes a service with id -1, the id the parameterless
                        // constructors pass. Any other value must be a boxed long, or the unboxing
                        // throws.
                        obj.Service = new Service(dr[i] == DBNull.Value ? -1 : (long)dr[i]);
                        break;
                    case "version":
                        obj.Version = (DateTime)dr[i];
                        break;
                }
            }

            return obj;
        }

        /// <summary>
        /// Название улуги.
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// Услуга 
        /// </summary>
        public Service Service { get; set; }

        /// <summary>
        /// Клонирует экземпляр класса.
        /// </summary>
        /// <returns> Копия объекта. </returns>
        public override object Clone()
        {
            return new SubsidyService(this);
        }

        /// <summary>
        /// Сравнивает равенство объектов.
        /// </summary>
        /// <param name="obj"> Сравниваемый объект. </param>
        /// <returns> True - если объекты равны. </returns>
        public override bool Equals(object obj)
        {
            // The type test rejects null and other types before the cast, so Equals(null) is
            // false.
            return obj is SubsidyService && this == (SubsidyService)obj;
        }

        /// <summary>
        /// Сравнивает хэш-код.
        /// </summary>
        /// <returns> Хэш-код. </returns>
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            // The base hash is mixed with Id. With a base hash of 5 and Id 7, (5 * 397) ^ 7 = 1985
            // ^ 7 = 1990. In the default unchecked context a large product wraps instead of
            // throwing.
            hashCode = (hashCode * 397) ^ Id.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Перегружает операцию сравнения.
        /// </summary>
        /// <param name="obj1"> Первый объект. </param>
        /// <param name="obj2"> Второй объект. </param>
        /// <returns> True - если объекты равны. </returns>
        public static bool operator ==(SubsidyService obj1, SubsidyService obj2)
        {
            // The casts send the comparison to the base operator. Comparing as SubsidyService here
            // would call this same operator again and recurse without end.
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                // This runs only after the base operator has matched the pair. Returning here
                // keeps Id from being read through a null obj1.
                if (ReferenceEquals(obj1, null))
                {
                    return true;
                }

                // Equality needs both the base match and the same Id, so records with equal Ids
                // can still differ.
                if (obj1.Id == obj2.Id)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Перегружает операцию сравнения.
        /// </summary>
        /// <param name="obj1"> Первый объект. </param>
        /// <param name="obj2"> Второй объект. </param>
        /// <returns> True - если объекты не равны. </returns>
        [DebuggerStepThrough]
        public static bool operator !=(SubsidyService obj1, SubsidyService obj2)
        {
            // The result is defined as the negation of ==, so the two operators can never
            // disagree.
            return !(obj1 == obj2);
        }
    }


    /// <summary>
    /// Реестр субсидий.
    /// </summary>
    public class Subsidy : VersionedBusinessObject
    {
        /// <summary>
        /// Лицевой счет
        /// </summary>
        public const string LS = "LS";

        /// <summary>
        /// НАСЕЛЕННЫЙ ПУНКТ
        /// </summary>
        public const string Place = "NP";

        /// <summary>
        /// УЛИЦА
        /// </summary>
        public const string Street = "UL";

        /// <summary>
        /// ДОМ
        /// </summary>
        public const string House = "DOM";

        /// <summary>
        /// КОРП
        /// </summary>
        public const string Corpus = "KOR";

        /// <summary>
        /// КВАРТИРА
        /// </summary>
        public const string Flat = "KV";

        /// <summary>
        /// КОМНАТА
        /// </summary>
        public const string Room = "KOM";

        /// <summary>
        /// ГКУ
        /// </summary>
        public const string ServiceNameTitle = "GKU";

        /// <summary>
        /// МЕСЯЦ
        /// </summary>
        public const string MonthTitle = "DATEP";

        /// <summary>
        /// Пользователь
        /// </summary>
        public const string PkuTitle = "PKU";

        /// <summary>
        /// Код подразделения
        /// </summary>
        public const string KodterotdeTitle = "KODTEROTDE";

        /// <summary>
        /// ПЛОЩАДЬ
        /// </summary>
        public const string SquareTitle = "PL";

        /// <summary>
        /// ЧИСЛО ПРОЖИВАЮЩИХ/ЗАРЕГИСТРИРОВАННЫХ
        /// </summary>
        public const string RegistrationTitle = "KOLP";

        /// <summary>
        /// НОРМА НА 1 ПРОЖИВАЮЩУЮ
        /// </summary>
        public const string QuotaTitle = "NORM";

        /// <summary>
        /// НАЧИСЛЕНО С УЧЕТОМ ПЕРЕРАСЧЕТА
        /// </summary>
        public const string ChargeAndRecalculationTitle = "FAKTP";

        /// <summary>
        /// КОЛИЧЕСТВО С УЧЕТОМ ПЕРЕРАСЧЕТА
        /// </summary>
        public const string QuantityWirhRecalTitle = "FAKTPER";

        /// <summary>
        /// ТАРИФ
        /// </summary>
        public const string RateTitle = "TARIF";

        /// <summary>
        /// ОПЛАЧЕНО
        /// </summary>
        public const string PaymentTitle = "FAKTO";

        /// <summary>
        /// ПРИЗНАК ИЗМЕНЕНИЯ
        /// </summary>
        public const string ChangedTitle = "PRIZN";

        /// <summary>
        /// ПРИМЕЧАНИЯ
        /// </summary>
        public const string NoteTitle = "PRIM";

        /// <summary>
        /// МЕСЯЦ ВОЗНИКНОВЕНИЯ ЗАДОЛЖЕННОСТИ
        /// </summary>
        public const string DebitCountMonthTitle = "MESD";

        /// <summary>
        /// НАЛИЧИЕ ДОГОВОРА РЕСТРУКТУРИЗАЦИИ ЗАДОЛЖЕННОСТИ
        /// </summary>
        public const string DebitContractExistTitle = "RESTRDOLG";

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public Subsidy()
            : this(-1)
        {
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="id"> Идентификатор записи. </param>
        public Subsidy(long id)
            : base(id)
        {
            Lchet = string.Empty;

            ImportPlace = string.Empty;
            ImportStreet = string.Empty;
            ImportHouse = string.Empty;
            ImportCorpus = string.Empty;
            ImportFlat = string.Empty;
            ImportRoom = string.Empty;

            SubsidyService = new SubsidyService();

            // The local current time is a placeholder. Rows read without a target_month column
            // keep the moment the object was built.
            ImportMonth = DateTime.Now;
            ImportPku = string.Empty;
            ImportKodterotde = string.Empty;

            AccountFullNumber = new AccountFullNumber();

            Rowindex = 0;
            Filename = string.Empty;
            // The local current time stands in until a filedate column overwrites it.
            Filedate = DateTime.Now;
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="obj"> Начисление субсидий. </param>
        public Subsidy(Subsidy obj)
            : base(obj)
        {
            Lchet = obj.Lchet;

            ImportPlace = obj.ImportPlace;
            ImportStreet = obj.ImportStreet;
            ImportHouse = obj.ImportHouse;
            ImportCorpus = obj.ImportCorpus;
            ImportFlat = obj.ImportFlat;
            ImportRoom = obj.ImportRoom;

            // The subsidy service and account number are shared by reference, not copied, so a
            // clone and its source see each other's changes to them.
            SubsidyService = obj.SubsidyService;

            ImportMonth = obj.ImportMonth;
            ImportPku = obj.ImportPku;
            ImportKodterotde = obj.ImportKodterotde;

            Square = obj.Square;
            Registration = obj.Registration;
            Quota = obj.Quota;
            ChargeAndRecalculation = obj.ChargeAndRecalculation;
            QuantityWirhRecal = obj.QuantityWirhRecal;
            Rate = obj.Rate;
            Payment = obj.Payment;
            Changed = obj.Changed;
            Note = obj.Note;
            CountMonthDebit = obj.CountMonthDebit;
            DebitContract = obj.DebitContract;

            AccountFullNumber = obj.AccountFullNumber;

            Rowindex = obj.Rowindex;
            Filename = obj.Filename;
            Filedate = obj.Filedate;
        }

        /// <summary>
        /// Метод получения объекта из результирующего набора данных.
        /// </summary>
        /// <param name="dr"> Результирующий набор данных. </param>
        /// <returns> Созданный объект. </returns>
        public static Subsidy GetObjFromDataReader(IDataReader dr)
        {
            var obj = new Subsidy();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                // Names must match exactly, since a string switch is case-sensitive. Unlisted
                // columns are skipped, and fields without a column keep their constructor
                // defaults.
                switch (dr.GetName(i))
                {
                    // The remaining casts need non-NULL values of exactly these types. A DBNull
                    // cannot be cast to string or unboxed, and an int column cannot be unboxed as
                    // long.
                    case "subsidy_id":
                        obj.Id = (long)dr[i];
                        break;
                    case "lchet":
                        obj.Lchet = (string)dr[i];
                        break;
                    case "place":
                        obj.ImportPlace = (string)dr[i];
                        break;
                    case "street":
                        obj.ImportStreet = (string)dr[i];
                        break;
                    case "house":
                        obj.ImportHouse = (string)dr[i];
                        break;
                    case "corpus":
                        obj.ImportCorpus = (string)dr[i];
                        break;
                    case "flat":
                        obj.ImportFlat = (string)dr[i];
                        break;
                    case "room":
                        obj.ImportRoom = (string)dr[i];
                        break;
                    case "service_name":
                        // SubsidyService.GetObjFromDataReader rescans every column of the current
                        // row, not just this one, so the nested object also takes
                        // subsidy_service_id, serviceid and the same version value. Without a
                        // service_name column the nested object keeps its constructor defaults.
                        obj.SubsidyService = SubsidyService.GetObjFromDataReader(dr);
                        break;
                    case "target_month":
                        obj.ImportMonth = (DateTime)dr[i];
                        break;
                    case "pku":
                        obj.ImportPku = (string)dr[i];
                        break;
                    case "kodterotde":
                        obj.ImportKodterotde = (string)dr[i];
                        break;
                    case "accountid":
                        // The whole reader is passed on, as with the subsidy service, and the
                        // account number is built only when the result set has an accountid
                        // column.
                        obj.AccountFullNumber = AccountFullNumber.GetObjFromDataReader(dr);
                        break;
                    // Unboxing needs a 32-bit integer column here. A bigint or NULL value throws.
                    case "rowindex":
                        obj.Rowindex = (int)dr[i];
                        break;
                    case "filename":
                        obj.Filename = (string)dr[i];
                        break;
                    case "filedate":
                        obj.Filedate = (DateTime)dr[i];
                        break;
                    // In the same row the nested subsidy service also picks up this version
                    // column.
                    case "version":
                        obj.Version = (DateTime)dr[i];
                        break;
                }
            }

            return obj;
        }

        /// <summary>
        /// Основной счет
        /// </summary>
        public string Lchet { get; set; }

        /// <summary>
        /// Номер из шаблона пришедшего регистра: населённый пункт
        /// </summary>
        public string ImportPlace { get; set; }

        /// <summary>
        /// Номер из шаблона пришедшего регистра:  улица
        /// </summary>
        public string ImportStreet { get; set; }

        /// <summary>
        /// Номер из шаблона пришедшего регистра:  дом
        /// </summary>
        public string ImportHouse { get; set; }

        /// <summary>
        /// Номер из шаблона пришедшего регистра:  корпус
        /// </summary>
        public string ImportCorpus { get; set; }

        /// <summary>
        /// Номер из шаблона пришедшего регистра:  квартира
        /// </summary>
        public string ImportFlat { get; set; }

        /// <summary>
        /// Номер из шаблона пришедшего регистра:  комната
        /// </summary>
        public string ImportRoom { get; set; }

        /// <summary>
        /// РАСЧЕТНЫЙ МЕСЯЦ
        /// </summary>
        public DateTime ImportMonth { get; set; }

        /// <summary>
        /// PersonalID пользователя, обращающегося с запросом в ПС.
        /// </summary>
        public string ImportPku { get; set; }

        /// <summary>
        /// Код подразделения. Далее – КодТерОтделения
        /// </summary>
        public string ImportKodterotde { get; set; }

        /// <summary>
        /// ПЛОЩАДЬ
        /// </summary>
        public decimal Square { get; set; }

        /// <summary>
        /// ЧИСЛО ПРОЖИВАЮЩИХ/ЗАРЕГИСТРИРОВАННЫХ
        /// </summary>
        public decimal Registration { get; set; }

        /// <summary>
        /// НОРМА НА 1 ПРОЖИВАЮЩУЮ
        /// </summary>
        public decimal Quota { get; set; }

        /// <summary>
        /// НАЧИСЛЕНО С УЧЕТОМ ПЕРЕРАСЧЕТА
        /// </summary>
        public decimal ChargeAndRecalculation { get; set; }

        /// <summary>
        /// КОЛИЧЕСТВО С УЧЕТОМ ПЕРЕРАСЧЕТА
        /// </summary>
        public decimal QuantityWirhRecal { get; set; }

        /// <summary>
        /// ТАРИФ
        /// </summary>
        public decimal Rate { get; set; }

        /// <summary>
        /// ОПЛАЧЕНО
        /// </summary>
        public decimal Payment { get; set; }

        /// <summary>
        /// ПРИЗНАК ИЗМЕНЕНИЯ
        /// </summary>
        public int Changed { get; set; }

        /// <summary>
        /// ПРИМЕЧАНИЯ
        /// </summary>
        public decimal Note { get; set; }

        /// <summary>
        /// МЕСЯЦ ВОЗНИКНОВЕНИЯ ЗАДОЛЖЕННОСТИ
        /// </summary>
        public decimal CountMonthDebit { get; set; }

        /// <summary>
        /// НАЛИЧИЕ ДОГОВОРА РЕСТРУКТУРИЗАЦИИ ЗАДОЛЖЕННОСТИ
        /// </summary>
        public int DebitContract { get; set; }

        /// <summary>
        /// RowIndex.
        /// </summary>
        public int Rowindex { get; set; }

        /// <summary>
        /// Полный номер ЛС.
        /// </summary>
        public AccountFullNumber AccountFullNumber { get; set; }

        /// <summary>
        /// ГКУ. Справочник видов субсидий на примере ГКУ (наименование "GKU").
        /// </summary>
        public SubsidyService SubsidyService { get; set; }

        /// <summary>
        /// Дата файла.
        /// </summary>
        public DateTime Filedate { get; set; }

        /// <summary>
        /// Имя файла.
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// Адрес ЛС из реестра для печати.
        /// </summary>
        public string ImportAdress
        {
            get
            {
                // Parts are joined by commas, with a space before the room. Empty parts stay in
                // place, so place "A", street "B", house "1", empty corpus, flat "5" and empty
                // room give "A,B,1,,5 " with a trailing space.
                return string.Format(
                    "{0},{1},{2},{3},{4} {5}", 
                    ImportPlace, 
                    ImportStreet, 
                    ImportHouse, 
                    ImportCorpus, 
                    ImportFlat, 
                    ImportRoom);
            }
        }

        /// <summary>
        /// Клонирует экземпляр класса.
        /// </summary>
        /// <returns> Копия объекта. </returns>
        public override object Clone()
        {
            return new Subsidy(this);
        }

        /// <summary>
        /// Сравнивает равенство объектов.
        /// </summary>
        /// <param name="obj"> Сравниваемый объект. </param>
        /// <returns> True - если объекты равны. </returns>
        public override bool Equals(object obj)
        {
            // The type test rejects null and other types before the cast, so Equals(null) is
            // false.
            return obj is Subsidy && this == (Subsidy)obj;
        }

        /// <summary>
        /// Сравнивает хэш-код.
        /// </summary>
        /// <returns> Хэш-код. </returns>
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            // The base hash is mixed with Id, so objects equal under == hash alike whenever the
            // base hashes agree. With a base of 5 and Id 7 the result is 1985 ^ 7 = 1990.
            hashCode = (hashCode * 397) ^ Id.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Перегружает операцию сравнения.
        /// </summary>
        /// <param name="obj1"> Первый объект. </param>
        /// <param name="obj2"> Второй объект. </param>
        /// <returns> True - если объекты равны. </returns>
        public static bool operator ==(Subsidy obj1, Subsidy obj2)
        {
            // The casts send the comparison to the base operator. Comparing as Subsidy here would
            // call this same operator again and recurse without end.
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                // This runs only after the base operator has matched the pair. Returning here
                // keeps Id from being read through a null obj1.
                if (ReferenceEquals(obj1, null))
                {
                    return true;
                }
                
                if (obj1.Id == obj2.Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Перегружает операцию сравнения.
        /// </summary>
        /// <param name="obj1"> Первый объект. </param>
        /// <param name="obj2"> Второй объект. </param>
        /// <returns> True - если объекты не равны. </returns>
        [DebuggerStepThrough]
        public static bool operator !=(Subsidy obj1, Subsidy obj2)
        {
            // The result is defined as the negation of ==, so the two operators can never
            // disagree.
            return !(obj1 == obj2);
        }
    }
}
