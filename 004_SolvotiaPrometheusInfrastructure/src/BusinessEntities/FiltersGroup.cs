/*
 * Holds one set of report and selection filter settings: periods, address, organisation, debt and
 * amount ranges, account and service criteria, and a range of flags, all as mutable properties.
 * The constructor gives most members non-null defaults. GetObjFromDataReader starts from those
 * defaults and overwrites only the members whose columns appear in the reader's current row.
 * Equals and GetHashCode compare and hash a large subset of the members, so instances can act as
 * keys only while those members are left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities
{
    /// <summary>
    /// Every member is a plain read-write property with no validation, so pairs such as DebtMin and
    /// DebtMax or PeriodStart and PeriodEnd are only as ordered as whoever sets them.
    /// </summary>
    public class FiltersGroup
    {

        /// <summary>
        /// Members not assigned here keep CLR defaults: null strings, DateTime.MinValue, 0 and
        /// false. These include Context, RegionCode, Date, Amount, ScopeID, ReportGroupType,
        /// DateComparative2, DateComparative3, CountMonthNotReg, IsSelfManagement and IsHotWater.
        /// </summary>
        public FiltersGroup()
        {
            // Invalid reads as -1, so a freshly built group carries -1 as its id. The reader maps
            // a null filters_group_id to 0 instead, so the two cases stay distinguishable.
            FiltersGroupId = Invalid;
            // Version takes the current local time, and it counts in Equals and GetHashCode. Two
            // groups built a moment apart with identical filters are therefore usually unequal.
            Version = DateTime.Now;
            Id = Invalid;
            ReportTitleName = string.Empty;
            Comment = string.Empty;
            Address = string.Empty;
            AddressGroup = string.Empty;
            // The collections start empty but non-null. Equals compares them by reference, so two
            // separately constructed groups never match on AddressGroupList, ServiceList,
            // DebitTypeList or AccountFullnumberList.
            AddressGroupList = new List<string>();
            CompanyObjectType = new CompanyObjectType();
            CompanyObject = new CompanyObject();
            DaysQuantity = 0;
            // Each of the three period pairs starts at Base.DatePeriodStart and ends at
            // Base.DatePeriodMax. Month reuses the start constant.
            PeriodStart = Base.DatePeriodStart;
            PeriodEnd = Base.DatePeriodMax;
            PeriodStart2 = Base.DatePeriodStart;
            PeriodEnd2 = Base.DatePeriodMax;
            PeriodStart3 = Base.DatePeriodStart;
            PeriodEnd3 = Base.DatePeriodMax;
            Month = Base.DatePeriodStart;
            HeatRegion = new HeatRegion();
            PhysicalFilter = new PhysicalFilter();
            IncreasingFactorFilter = new IncreasingFactorFilter();
            IsDidWriteoffFilter = new IsDidWriteoffFilter();
            NumberText = string.Empty;
            WithOffBalance = false;
            Service = new Service();
            // The account number is created with both parts set to Base.InvalidId rather than left
            // null.
            AccountFullNumber = new AccountFullNumber(Base.InvalidId, Base.InvalidId);
            ServiceList = new List<Service>();
            DocumentType = new DocumentType();
            ReportType = string.Empty;
            SuitType = string.Empty;
            FunctionName = string.Empty;
            // These three string members are seeded from filter constants. The reader later
            // overwrites AccountStatus and DebitContractStatus from columns, but it leaves SendWay
            // alone.
            AccountStatus = FilterAccountStatus.AccountAll;
            DebitContractStatus = FilterDebitContractStatus.All;
            SendWay = FilterSendWay.SendWayAll;
            IsCombineHotWater = false;
            IsIncludeSocial = false;
            IsIncludeRecalculation = false;
            IsActive = false;
            // Amount bounds default to 0..1000000. No reader column touches them, so only callers
            // change them.
            AmountMin = 0;
            AmountMax = 1000000;
            DateShear = DateTime.Now;
            // Debt bounds default to 0..1000000 and the debt month count to 0..256. A null debtmax
            // or debtmonthcountmax in the reader yields 0, not these defaults.
            DebtMin = 0;
            DebtMax = 1000000;
            DebtMonthCountMin = 0;
            DebtMonthCountMax = 256;
            DebitTypeList = new List<DebitType>();
            // An empty array rather than null, so it can be enumerated without a null check.
            AccountFullnumberList = new string[0];
            IsIncludeLastCharge = false;
            // QuotaTypeId starts at -1, as IsMultiflat does below. A null quotatypeid or
            // multiflat_filter column sets them to 0, a different value.
            QuotaTypeId = -1;
            MonthCount = 0;
            CounterExist = FilterCounter.All;
            ServiceGroup = new ServiceGroup();
            RdlcName = string.Empty;
            Tuning = string.Empty;
            AccountsParam = AccountsParam.All;
            UserName = "";
            CountRows = 0;
            IsExceptMoveoverpayment = false;
            IsExceptSubsidyPayment = false;
            IsMultiflat = -1;
            GovernmentFilter = new GovernmentFilter();
            FunctionStructure = string.Empty;
            OwnershipForm = new OwnershipForm();
        }

        /// <summary>
        /// Builds a group from the reader's current row without calling Read, so the reader must
        /// already sit on a row. Direct casts such as (long) and (int) unbox, so each column's
        /// boxed type must match exactly. For example, an int column for filters_group_id throws
        /// InvalidCastException.
        /// </summary>
        public static FiltersGroup GetObjFromDataReader(IDataReader dr)
        {
            var res = new FiltersGroup();
            // Columns are visited by index. If a name repeats, the later column wins, because each
            // match simply overwrites the member.
            for (var i = 0; i < dr.FieldCount; i++)
            {
                // Case labels compare ordinally and case-sensitively. A column named Report_Name
                // is therefore skipped, and unmatched columns leave constructor defaults in place.
                switch (dr.GetName(i))
                {
                    case "filters_group_id":
                        // A null id becomes 0, not the -1 that Invalid supplies.
                        res.FiltersGroupId = dr[i] == DBNull.Value ? 0 : (long) dr[i];
                        break;
                    case "report_name":
                        // String columns map null to an empty string, so after loading these
                        // members are never null.
                        res.ReportTitleName = dr[i] == DBNull.Value ? string.Empty : (string) dr[i];
                        break;
                    case "comment":
                        res.Comment = dr[i] == DBNull.Value ? string.Empty : (string) dr[i];
                        break;
                    case "periodstart":
                        // For the date columns a null keeps the value already present. For
                        // example, a null periodend leaves Base.DatePeriodMax.
                        res.PeriodStart = dr[i] == DBNull.Value ? res.PeriodStart : (DateTime) dr[i];
                        break;
                    case "periodend":
                        res.PeriodEnd = dr[i] == DBNull.Value ? res.PeriodEnd : (DateTime) dr[i];
                        break;
                    case "dateshear":
                        res.DateShear = dr[i] == DBNull.Value ? res.DateShear : (DateTime)dr[i];
                        break;
                    case "address":
                        res.Address = dr[i] == DBNull.Value ? string.Empty : (string) dr[i];
                        break;
                    case "addressgroup":
                        res.AddressGroup = dr[i] == DBNull.Value ? string.Empty : (string) dr[i];
                        break;
                    case "debtmin":
                        // A null debtmin gives 0, which equals the default. If debtmax is null as
                        // well, the range becomes 0..0 rather than 0..1000000.
                        res.DebtMin = dr[i] == DBNull.Value ? 0 : (decimal)dr[i];
                        break;
                    case "debtmax":
                        res.DebtMax = dr[i] == DBNull.Value ? 0 : (decimal)dr[i];
                        break;
                    case "debtmonthcountmin":
                        res.DebtMonthCountMin = dr[i] == DBNull.Value ? 0 : (int)dr[i];
                        break;
                    case "debtmonthcountmax":
                        // A null here gives 0 rather than the constructor's 256.
                        res.DebtMonthCountMax = dr[i] == DBNull.Value ? 0 : (int)dr[i];
                        break;
                    case "isincludelastcharge":
                        // A null keeps the constructor's false.
                        res.IsIncludeLastCharge = dr[i] == DBNull.Value ? res.IsIncludeLastCharge : (bool)dr[i];
                        break;
                    case "accountsparam":
                        // The cast unboxes straight to the enum, so the column must arrive as a
                        // boxed value of the enum's underlying integral type. A null falls back to
                        // AccountsParam.All.
                        res.AccountsParam = dr[i] == DBNull.Value ? AccountsParam.All : (AccountsParam)dr[i];
                        break;
                    case "sourceid":
                        // HeatRegion is replaced whenever the column exists. Even a null sourceid
                        // builds a new HeatRegion, from 0.
                        res.HeatRegion = new HeatRegion(dr[i] == DBNull.Value ? 0 : (long) dr[i]);
                        break;
                    case "physicalfilter":
                        // A null keeps the default PhysicalFilter. Otherwise a new one is built
                        // from the column's string.
                        res.PhysicalFilter = dr[i] == DBNull.Value
                            ? res.PhysicalFilter
                            : new PhysicalFilter((string)dr[i]);
                        break;
                    case "tuning":
                        res.Tuning = dr[i] == DBNull.Value ? string.Empty : (string) dr[i];
                        break;
                    case "currentusername":
                        res.UserName = dr[i] == DBNull.Value ? string.Empty : (string) dr[i];
                        break;
                    case "account_status":          
                        // A null gives an empty string, which replaces the
                        // FilterAccountStatus.AccountAll value set by the constructor.
                        // DebitContractStatus below behaves the same way.
                        res.AccountStatus = dr[i] == DBNull.Value ? string.Empty : (string)dr[i];
                        break;
                    case "debit_contract_status":
                        res.DebitContractStatus = dr[i] == DBNull.Value ? string.Empty : (string)dr[i];
                        break;
                    case "count_rows":
                        // count_rows must arrive as a 64-bit value, because the cast unboxes to
                        // long.
                        res.CountRows = dr[i] == DBNull.Value ? 0 : (long)dr[i];
                        break;
                    case "multiflat_filter":
                        // A null gives 0, where the constructor default is -1.
                        res.IsMultiflat = dr[i] == DBNull.Value ? 0 : (int)dr[i];
                        break;
                    case "quotatypeid":
                        // The column must be 64-bit; an int column throws here.
                        res.QuotaTypeId = dr[i] == DBNull.Value ? 0 : (long)dr[i];
                        break;
                    case "version":
                        // Convert.ToDateTime is used instead of an unboxing cast, so a string or
                        // another convertible value is accepted as well. A null stamps the current
                        // time.
                        res.Version = dr[i] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr[i]);
                        break;
                    case "function_structure":
                        res.FunctionStructure = dr[i] == DBNull.Value ? string.Empty : (string)dr[i];
                        break;

                }
            }
            return res;
        }

        /// <summary>
        /// Starts at -1 and becomes 0 for a null column. It is the first value folded into
        /// GetHashCode.
        /// </summary>
        public long FiltersGroupId { get; set; }
        /// <summary>
        /// Compared and hashed, so reloading the same group with a different version makes it a
        /// different key.
        /// </summary>
        public DateTime Version { get; set; }
        public long CountRows { get; set; }
        /// <summary>
        /// Recomputed on every read rather than stored. It supplies the -1 that the constructor
        /// gives FiltersGroupId and Id.
        /// </summary>
        public long Invalid
        {
            get { return -1; }
        }

        // Комментарии
        public string Comment { get; set; }
        /// <summary>
        /// Описание для печатных форм
        /// </summary>
        public string Context { get; set; }

        // Имя комментария
        public string ReportTitleName { get; set; }

        // Начало периода
        public DateTime PeriodStart { get; set; }

        // Конец периода
        public DateTime PeriodEnd { get; set; }

        // Начало периода
        public DateTime PeriodStart2 { get; set; }

        // Конец периода
        public DateTime PeriodEnd2 { get; set; }

        // Начало периода
        public DateTime PeriodStart3 { get; set; }

        // Конец периода
        public DateTime PeriodEnd3 { get; set; }


        /// <summary>
        /// Defaults to Base.DatePeriodStart, and the reader never sets it.
        /// </summary>
        public DateTime Month { get; set; }

        /// <summary>
        /// Дата для страничных типов документов - i_date
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Группа услуг
        /// </summary>
        public ServiceGroup ServiceGroup { get; set; }

        //адрес, вводимый в текстовое поле с автокомплитом
        public string Address { get; set; }

        //группа с адресами
        public string AddressGroup { get; set; }

        /// <summary>
        /// Not filled by the reader. Replacing the list changes both Equals and the hash, but
        /// adding items to the same list changes neither.
        /// </summary>
        public List<string> AddressGroupList { get; set; }

        // filters_richtextbox, taskHigh, отчеты
        /// <summary>
        /// Организация
        /// </summary>
        public CompanyObject CompanyObject { get; set; }


        /// <summary>
        /// Регион
        /// </summary>
        public string RegionCode { get; set; }

        /// <summary>
        /// Источник
        /// </summary>
        public HeatRegion HeatRegion { get; set; }

        /// <summary>
        /// Физические/юридические?
        /// </summary>
        public PhysicalFilter PhysicalFilter { get; set; }

        /// <summary>
        /// Увеличение площади?
        /// </summary>
        public IncreasingFactorFilter IncreasingFactorFilter { get; set; }

        /// <summary>
        /// Списался ли долг?
        /// </summary>
        public IsDidWriteoffFilter IsDidWriteoffFilter { get; set; }

        // Номер текста. Можно с разделителем - точкой с запятой
        public string NumberText { get; set; }

        // Сумма
        public decimal Amount { get; set; }
        // Сумма от
        public decimal AmountMin { get; set; }
        // Сумма до
        public decimal AmountMax { get; set; }

        // Объект
        public long Id  { get; set; }

        // Лицевой счет
        public AccountFullNumber AccountFullNumber { get; set; }

        // Услуга
        public Service Service { get; set; }

        //id сферы работы ПУ (ЖКХ или Теплоэнергетики)
        public long ScopeID { get; set; }

        //признак отбора только тех ПУ, которые работают в режиме частичного учета услуг
        public bool ServiceStatus { get; set; }

        //выборка по сезонной услуге
        public bool IsSeasonOff { get; set; }


        // Список услуг (для начислений)
        // Тип-назначение начисления
        public List<Service> ServiceList { get; set; }

        // Тип документа
        public DocumentType DocumentType { get; set; }

        // Имя формы или функции, откуда был вызван отчет

        /// <summary>
        /// для карточек должников - имя текущего отчета из справочника tb_reference
        /// </summary>
        public string FunctionName { get; set; }

        // Тип формы (ПУ, карточка или справка)
        public string ReportType { get; set; }

        // Подтип отчета (справка ил рапорт ОВД)
        public string SuitType { get; set; }

        // Тип формы (ПУ, карточка или справка)
        public string ReportGroupType { get; set; }

        // Статус ЛС
        public string AccountStatus { get; set; }


        /// <summary>
        /// Статус Договора ЛС
        /// </summary>
        public string DebitContractStatus { get; set; }

        /// <summary>
        /// способ получения квитанций
        /// </summary>
        public string SendWay { get; set; }

        // тип прибора учета (Открытый/закрытый )
        public string CounterExist { get; set; }

        // Вкл/Искл из расчетов забалансовых ЛС
        public bool WithOffBalance { get; set; }

        // Выводить ЛС забалансовых графу
        public bool IsShowOffbalance { get; set; }

        // Суммировать холодное и горячее
        public bool IsCombineHotWater { get; set; }

        /// <summary>
        /// Учитывать в расчете социаьлную норму ГВС
        /// </summary>
        public bool IsIncludeSocial { get; set; }

        /// <summary>
        /// Пересчет ЖСС
        /// </summary>
        public bool IsIncludeRecalculation { get; set; }

        /// <summary>
        /// Выводимость ФИО
        /// </summary>
        public bool IsFioVisible { get; set; }

        /// <summary>
        /// Действующим договорам начисления
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Нулевые забалансовые
        /// </summary>
        public bool IsNullOffbalance { get; set; }

        /// <summary>
        /// Исключить перенос переплат при смене собственника
        /// </summary>
        public bool IsExceptMoveoverpayment { get; set; }

        
        /// <summary>
        /// Исключить расчулированные дома из расчета норм 
        /// </summary>
        public bool IsExceptSubsidyPayment { get;  set; }

        /// <summary>
        /// Never set by the constructor or the reader, and left out of Equals and GetHashCode. It
        /// stays false unless a caller assigns it.
        /// </summary>
        public bool IsAggregate { get; set; }

        /// <summary>
        /// настройка
        /// </summary>
        public string Tuning { get; set; }

        // Выборка параметров лицевых счетов
        public AccountsParam AccountsParam { get; set; }

        // Количество дней 
        public int DaysQuantity { get; set; }

        /// <summary>
        /// Фильтр по адресу или по адресным группам
        /// </summary>
        public string GetAddressOrAddressGroup
        {
            // Address wins whenever it is non-empty; otherwise AddressGroup is returned, even if
            // that is empty. For example, Address "" and AddressGroup "G" give "G", while a null
            // Address falls through the same way.
            get { return !string.IsNullOrEmpty(Address) ? Address : AddressGroup; }
        }

        /// <summary>
        /// Тип организации
        /// </summary>
        public CompanyObjectType CompanyObjectType { get; set; }

        /// <summary>
        /// Тип собственности
        /// </summary>
        public OwnershipForm OwnershipForm { get; set; }

        /// <summary>
        /// Equals decides equality through the member-wise comparison below. Keep GetHashCode
        /// consistent with whatever that comparison uses.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Null and other types fail the is check and return false. A FiltersGroup or a
            // subclass is cast and passed to the typed overload.
            return obj is FiltersGroup && Equals((FiltersGroup)obj);
        }

        /// <summary>
        /// Expects a non-null other; the public override guarantees this through its is check.
        /// </summary>
        protected bool Equals(FiltersGroup other)
        {
            // Strings compare by ordinal value. Nested objects go through object.Equals(a, b),
            // which treats two nulls as equal and otherwise defers to the member type's Equals.
            // Lists and the string array use reference identity. Members such as SendWay,
            // GovernmentFilter, OwnershipForm, Context, RegionCode, ScopeID, IsAggregate and
            // IsFioVisible take no part, so groups differing only there count as equal.
            return FiltersGroupId == other.FiltersGroupId
                   && Version.Equals(other.Version)
                   && CountRows == other.CountRows
                   && string.Equals(ReportTitleName, other.ReportTitleName)
                   && string.Equals(Comment, other.Comment)
                   && PeriodStart.Equals(other.PeriodStart)
                   && PeriodEnd.Equals(other.PeriodEnd)
                   && PeriodStart2.Equals(other.PeriodStart2)
                   && PeriodEnd2.Equals(other.PeriodEnd2)
                   && PeriodStart3.Equals(other.PeriodStart3)
                   && PeriodEnd3.Equals(other.PeriodEnd3)
                   && Month.Equals(other.Month)
                   && Date.Equals(other.Date)
                   && Equals(ServiceGroup, other.ServiceGroup)
                   && string.Equals(Address, other.Address)
                   && string.Equals(AddressGroup, other.AddressGroup)
                   && Equals(AddressGroupList, other.AddressGroupList)
                   && Equals(CompanyObject, other.CompanyObject)
                   && Equals(HeatRegion, other.HeatRegion)
                   && Equals(PhysicalFilter, other.PhysicalFilter)
                   && Equals(IncreasingFactorFilter, other.IncreasingFactorFilter)
                   && Equals(IsDidWriteoffFilter, other.IsDidWriteoffFilter)
                   && string.Equals(NumberText, other.NumberText)
                   && Amount == other.Amount
                   && Id == other.Id
                   && Equals(AccountFullNumber, other.AccountFullNumber)
                   && Equals(Service, other.Service)
                   && ServiceStatus == other.ServiceStatus
                   && Equals(ServiceList, other.ServiceList)
                   && Equals(DocumentType, other.DocumentType)
                   && string.Equals(FunctionName, other.FunctionName)
                   && string.Equals(ReportType, other.ReportType)
                   && string.Equals(ReportGroupType, other.ReportGroupType)
                   && string.Equals(AccountStatus, other.AccountStatus)
                   && string.Equals(CounterExist, other.CounterExist)
                   && string.Equals(DebitContractStatus, other.DebitContractStatus)
                   && WithOffBalance == other.WithOffBalance
                   && IsCombineHotWater == other.IsCombineHotWater
                   && IsIncludeSocial == other.IsIncludeSocial
                   && IsIncludeRecalculation == other.IsIncludeRecalculation
                   && IsActive == other.IsActive
                   && IsExceptMoveoverpayment == other.IsExceptMoveoverpayment
                   && IsExceptSubsidyPayment == other.IsExceptSubsidyPayment
                   && string.Equals(Tuning, other.Tuning)
                   && AccountsParam == other.AccountsParam
                   && DaysQuantity == other.DaysQuantity
                   && Equals(CompanyObjectType, other.CompanyObjectType)
                   && DateShear.Equals(other.DateShear)
                   && DateComparative2.Equals(other.DateComparative2)
                   && DateComparative3.Equals(other.DateComparative3)
                   && DebtMin == other.DebtMin
                   && DebtMax == other.DebtMax
                   && DebtMonthCountMin == other.DebtMonthCountMin
                   && DebtMonthCountMax == other.DebtMonthCountMax
                   && Equals(DebitTypeList, other.DebitTypeList)
                   && Equals(AccountFullnumberList, other.AccountFullnumberList)
                   && IsIncludeLastCharge == other.IsIncludeLastCharge
                   && QuotaTypeId == other.QuotaTypeId
                   && MonthCount == other.MonthCount
                   && string.Equals(RdlcName, other.RdlcName)
                   && string.Equals(UserName, other.UserName)
                   && string.Equals(FunctionStructure, other.FunctionStructure)
                   && CountMonthNotReg == other.CountMonthNotReg
                   && CountMonthNotRegEqual == other.CountMonthNotRegEqual
                   && IsSelfManagement == other.IsSelfManagement
                   && IsHotWater == other.IsHotWater
                   && IsMultiflat == other.IsMultiflat
                   && AmountMin == other.AmountMin
                   && AmountMax == other.AmountMax;
        }

        /// <summary>
        /// Folds members in a fixed order as hash * 397 ^ memberHash, so reordering the lines
        /// changes every hash value. A member may be compared without being hashed, as
        /// IsExceptSubsidyPayment is, but any member added here must also be compared in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            // The multiply wraps on overflow instead of throwing, even when the project builds in
            // checked mode.
            unchecked
            {
                var hashCode = FiltersGroupId.GetHashCode();
                // Worked step: a running hash of 2 and a member hash of 5 give 2*397 ^ 5 = 794 ^ 5
                // = 799.
                hashCode = (hashCode * 397) ^ Version.GetHashCode();
                hashCode = (hashCode * 397) ^ CountRows.GetHashCode();
                // Null references contribute 0, which mirrors Equals treating two nulls as equal.
                hashCode = (hashCode * 397) ^ (ReportTitleName != null ? ReportTitleName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Comment != null ? Comment.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ PeriodStart.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodEnd.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodStart2.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodEnd2.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodStart3.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodEnd3.GetHashCode();
                hashCode = (hashCode * 397) ^ Month.GetHashCode();
                hashCode = (hashCode * 397) ^ Date.GetHashCode();
                hashCode = (hashCode * 397) ^ (ServiceGroup != null ? ServiceGroup.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Address != null ? Address.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AddressGroup != null ? AddressGroup.GetHashCode() : 0);
                // List GetHashCode is identity-based, which matches the reference comparison in
                // Equals.
                hashCode = (hashCode * 397) ^ (AddressGroupList != null ? AddressGroupList.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (CompanyObject != null ? CompanyObject.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (HeatRegion != null ? HeatRegion.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (PhysicalFilter != null ? PhysicalFilter.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IncreasingFactorFilter != null ? IncreasingFactorFilter.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IsDidWriteoffFilter != null ? IsDidWriteoffFilter.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NumberText != null ? NumberText.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Amount.GetHashCode();
                hashCode = (hashCode * 397) ^ Id.GetHashCode();
                hashCode = (hashCode * 397) ^ (AccountFullNumber != null ? AccountFullNumber.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Service != null ? Service.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ ServiceStatus.GetHashCode();
                hashCode = (hashCode * 397) ^ (ServiceList != null ? ServiceList.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (DocumentType != null ? DocumentType.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FunctionName != null ? FunctionName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ReportType != null ? ReportType.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ReportGroupType != null ? ReportGroupType.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AccountStatus != null ? AccountStatus.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (DebitContractStatus != null ? DebitContractStatus.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (CounterExist != null ? CounterExist.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ WithOffBalance.GetHashCode();
                hashCode = (hashCode * 397) ^ IsCombineHotWater.GetHashCode();
                hashCode = (hashCode * 397) ^ IsIncludeSocial.GetHashCode();
                hashCode = (hashCode * 397) ^ IsIncludeRecalculation.GetHashCode();
                hashCode = (hashCode * 397) ^ IsActive.GetHashCode();
                hashCode = (hashCode * 397) ^ IsExceptMoveoverpayment.GetHashCode();
                hashCode = (hashCode * 397) ^ (Tuning != null ? Tuning.GetHashCode() : 0);
                // The enum is folded in by its numeric value.
                hashCode = (hashCode * 397) ^ (int)AccountsParam;
                // Int members are folded in directly, which gives the same result as their
                // GetHashCode.
                hashCode = (hashCode * 397) ^ DaysQuantity;
                hashCode = (hashCode * 397) ^ (CompanyObjectType != null ? CompanyObjectType.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ DateShear.GetHashCode();
                hashCode = (hashCode * 397) ^ DateComparative2.GetHashCode();
                hashCode = (hashCode * 397) ^ DateComparative3.GetHashCode();
                hashCode = (hashCode * 397) ^ DebtMin.GetHashCode();
                hashCode = (hashCode * 397) ^ DebtMax.GetHashCode();
                hashCode = (hashCode * 397) ^ DebtMonthCountMin;
                hashCode = (hashCode * 397) ^ DebtMonthCountMax;
                hashCode = (hashCode * 397) ^ (DebitTypeList != null ? DebitTypeList.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AccountFullnumberList != null ? AccountFullnumberList.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ IsIncludeLastCharge.GetHashCode();
                hashCode = (hashCode * 397) ^ QuotaTypeId.GetHashCode();
                hashCode = (hashCode * 397) ^ MonthCount;
                hashCode = (hashCode * 397) ^ (RdlcName != null ? RdlcName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (UserName != null ? UserName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FunctionStructure != null ? FunctionStructure.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ CountMonthNotReg;
                hashCode = (hashCode * 397) ^ CountMonthNotRegEqual;
                hashCode = (hashCode * 397) ^ IsSelfManagement;
                hashCode = (hashCode * 397) ^ IsHotWater;
                hashCode = (hashCode * 397) ^ IsMultiflat;
                // A decimal-to-int cast truncates toward zero, so 12.2 and 12.7 both hash as 12
                // while Equals still tells them apart. Decimal conversions also throw
                // OverflowException outside the int range, even inside unchecked.
                hashCode = (hashCode * 397) ^ (int)AmountMin;
                hashCode = (hashCode * 397) ^ (int)AmountMax;
                return hashCode;
            }
        }

        /// <summary>
        /// Defaults to construction time, and a null dateshear column keeps that value.
        /// </summary>
        public DateTime DateShear { get; set; }
        /// <summary>
        /// DateComparative2 and DateComparative3 are never set by the constructor or the reader, so
        /// they stay DateTime.MinValue unless assigned, yet both count in Equals and GetHashCode.
        /// </summary>
        public DateTime DateComparative2 { get; set; }
        public DateTime DateComparative3 { get; set; }

        /// <summary>
        /// Долг минимальный
        /// </summary>
        public decimal DebtMin { get; set; }

        /// <summary>
        /// Долг максимальный
        /// </summary>
        public decimal DebtMax { get; set; }

        /// <summary>
        /// Количество месяцев с образованием долга минимальное
        /// </summary>
        public int DebtMonthCountMin { get; set; }

        /// <summary>
        /// Количество месяцев с образованием долга максимальное
        /// </summary>
        public int DebtMonthCountMax { get; set; }

        /// <summary>
        /// Тип долга
        /// </summary>
        public List<DebitType> DebitTypeList { get; set; }

        /// <summary>
        /// Выбранные лицевые счета
        /// </summary>
        public string[] AccountFullnumberList { get; set; }

        /// <summary>
        /// включение последнего начисления
        /// </summary>
        public bool IsIncludeLastCharge { get; set; }

        /// <summary>
        /// Тип квоты
        /// </summary>
        public long QuotaTypeId { get; set; }

        /// <summary>
        /// количество месяцев с возникновения
        /// </summary>
        public int MonthCount { get; set; }

        /// <summary>
        /// Starts empty, is compared and hashed, and is not loaded by the reader.
        /// </summary>
        public string RdlcName
        {
            get; set;
        }


        /// <summary>
        /// Filled from the currentusername column, where a null becomes an empty string.
        /// </summary>
        public string UserName
        {
            get; set;
        }

        /// <summary>
        /// настройка для начислений
        /// </summary>
        public string FunctionStructure { get; set; }

        /// <summary>
        /// не группировать по услугам
        /// </summary>
        public bool IsGroupingService { get; set; }

        /// <summary>
        /// Не выдавать по судебным
        /// </summary>
        public bool IsNotCourtsExists { get; set; }

        /// <summary>
        /// Долг больше 5 лет
        /// </summary>
        public int CountMonthNotReg { get; set; }

        /// <summary>
        /// Долг больше 5 лет или равно
        /// </summary>
        public int CountMonthNotRegEqual { get; set; }

        /// <summary>
        /// Выборка по собственным квартирам и общему имуществу(как выбирается Является СО, Не является СО, И
        /// тфсе вместе ЗАМЕНИТЬ ПРИ ПЕРЕХОДЕ НА StructureNodeCode) литера
        /// </summary>
        public int IsSelfManagement { get; set; }

        /// <summary>
        /// Признак горячих ЛС
        /// </summary>
        public int IsHotWater { get; set; }

        /// <summary>
        /// Признак многоквартирного ЛС
        /// </summary>
        public int IsMultiflat { get; set; }

        /// <summary>
        /// options for government charge report
        /// </summary>
        public GovernmentFilter GovernmentFilter { get; set; }
    }
}
