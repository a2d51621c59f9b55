/*
 * Holds one recalculation act for a service over a date period. The act carries its type, number,
 * factor, reason, heat region and account, plus optional utility and quota-type filters.
 * GetObjFromDataReader builds an instance from the current row of a data reader. It starts from
 * the parameterless constructor's values and overwrites each property whose column name matches.
 * Clone goes through the copy constructor. Equals passes the argument on as a BusinessObject,
 * while == requires the VersionedBusinessObject comparison to succeed before comparing a subset of
 * the act's fields. IsRecalculation is computed from TransactionRegisterId rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation
{
    // The namespace BusinessEntities.Utility hides the class of the same name.
    using Utility = Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities.Utility;

    /// <summary> Требование/Перерасчет </summary>
    public sealed class RecalculationAct : VersionedBusinessObject
    {
        /// <summary>
        /// Starts every field at a placeholder: -1 for the base id and the three register ids,
        /// empty strings, the current time for all three dates, a factor of 1 and fresh reason,
        /// heat region, service and filter objects. A row that lacks some columns therefore still
        /// yields an object for each of these. Number, IsIndividual, IsSystem and
        /// TransactionRegisterFactorId keep their type defaults.
        /// </summary>
        public RecalculationAct() : base(-1)
        {
            HeatRegion = new HeatRegion(-1);
            Service = new Service(-1);
            CompanyObjectId = string.Empty;
            TransactionRegisterId = -1;
            RecalculationActDetailsId = -1;
            TransactionRegisterTypeId = -1;
            Note = string.Empty;
            RegisterDate = DateTime.Now;
            PeriodStartDate = DateTime.Now;
            PeriodEndDate = DateTime.Now;
            RecalculationFactor = 1;
            RecalculationReason = new RecalculationReason();
            FilterUtility = new Utility();
            FilterQuotaType = new QuotaType();

            // AddressObject starts as an empty list that GetObjFromDataReader never fills, so acts
            // read from a row carry no addresses until a caller adds some.
            AddressObject = new List<Address>();
            IsReverse4YearRecalculation = false;
        }

        #region конструкторы

        /// <summary> Конструктор копирования</summary>
        /// <param name="obj"> Исходный объект</param>
        public RecalculationAct(RecalculationAct obj) : base(obj)
        {
            // Copies field by field after base(obj). AddressObject is assigned, not rebuilt, so
            // the copy and the source share one List, and an address added through either shows in
            // both. TransactionRegisterFactorId is not assigned here and is 0 on the copy.
            TransactionRegisterTypeId = obj.TransactionRegisterTypeId;
            Number = obj.Number;
            RegisterDate = obj.RegisterDate;
            Service = obj.Service;
            RecalculationFactor = obj.RecalculationFactor;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            RecalculationActDetailsId = obj.RecalculationActDetailsId;
            TransactionRegisterId = obj.TransactionRegisterId;
            IsIndividual = obj.IsIndividual;
            IsSystem = obj.IsSystem;
            CompanyObjectId = obj.CompanyObjectId;
            RecalculationFactor = obj.RecalculationFactor;
            RecalculationReason = obj.RecalculationReason;
            HeatRegion = obj.HeatRegion;
            Note = obj.Note;
            FilterUtility = obj.FilterUtility;
            FilterQuotaType = obj.FilterQuotaType;
            AddressObject = obj.AddressObject;
            IsReverse4YearRecalculation = obj.IsReverse4YearRecalculation;
        }

        #endregion

        #region методы

        /// <summary>
        /// Reads only the reader's current row, so the caller must already have advanced it with
        /// Read. Column names are matched case-sensitively by the string switch. Unmatched columns
        /// fall to default, and any property without a column keeps the value from the
        /// parameterless constructor.
        /// </summary>
        public static RecalculationAct GetObjFromDataReader(IDataReader dr)
        {
            var recal = new RecalculationAct();
            int i;
            for (i = 0; i < dr.FieldCount; i++)
            {
                var str = dr.GetName(i);
                switch (str)
                {
                    // The transactionregisterfactorid column goes into the base Id, not into
                    // TransactionRegisterFactorId, which stays 0. Unboxing casts such as (long)
                    // need the column to hold exactly that type and not be NULL, or an
                    // InvalidCastException is thrown.
                    case @"transactionregisterfactorid": recal.Id = (long) dr[i];
                        break;
                    case @"transactionregistertypeid": recal.TransactionRegisterTypeId = (long) dr[i];
                        break;
                    case @"number": recal.Number = (int) dr[i];
                        break;
                    case @"registerdate": recal.RegisterDate = (DateTime) dr[i];
                        break;
                    case @"periodstartdate": recal.PeriodStartDate = (DateTime) dr[i];
                        break;
                    case @"periodenddate": recal.PeriodEndDate = (DateTime) dr[i];
                        break;
                    case @"serviceid": recal.Service = new Service((long) dr[i]);
                        break;
                    case @"recalculationactdetailsid": recal.RecalculationActDetailsId = (long) dr[i];
                        break;
                    case @"transactionregisterid": recal.TransactionRegisterId = (long) dr[i];
                        break;
                    case @"isindividual": recal.IsIndividual = (bool) dr[i];
                        break;
                    case @"recalculationfactor": recal.RecalculationFactor = (decimal) dr[i];
                        break;
                    case @"issystem": recal.IsSystem = (bool) dr[i];
                        break;
                    case @"sourceid": recal.HeatRegion = new HeatRegion((long) dr[i]);
                        break;
                    // One of three columns here that tolerate NULL: a NULL company object id
                    // becomes an empty string, matching the constructor default.
                    case @"companyobjectid": recal.CompanyObjectId = (dr[i] != DBNull.Value) ? (string) dr[i] : string.Empty;
                        break;
                    case @"note": recal.Note = (string) dr[i];
                        break;
                    case @"recalculationreasonid": recal.RecalculationReason = new RecalculationReason((long) dr[i]);
                        break;
                    // The act's version comes from the version_factor column, not from a plain
                    // version column.
                    case @"version_factor": recal.Version = (DateTime) dr[i];
                        break;
                    // A NULL quotatypeid or utilityid still produces a filter object, built with
                    // id -1.
                    case @"quotatypeid": recal.FilterQuotaType = new QuotaType(dr[i] == DBNull.Value ? -1 : (long) dr[i]);
                        break;
                    case "utilityid": recal.FilterUtility = new Utility(dr[i] == DBNull.Value ? -1 : (long) dr[i]);
                        break;
                    case "is_reverse_4_year_recalculation": recal.IsReverse4YearRecalculation = (bool) dr[i];
                        break;
                    default:
                        break;
                }
            }
            return recal;
        }

        #endregion

        #region свойства

        /// <summary> Вид перерасчета</summary>
        public long TransactionRegisterTypeId { get; set; }

        /// <summary> Номер перерасчета</summary>
        public int Number { get; set; }

        /// <summary> Дата формирования перерасчета</summary>
        public DateTime RegisterDate { get; set; }

        /// <summary> Услуга перерасчета</summary>
        public Service Service { get; set; }

        /// <summary> Начало периода перерасчета</summary>
        public DateTime PeriodStartDate { get; set; }

        /// <summary> Конец периода перерасчета</summary>
        public DateTime PeriodEndDate { get; set; }

        /// <summary> Идентификатор детализации перерасчета</summary>
        public long RecalculationActDetailsId { get; set; }

        /// <summary>
        /// Свойство которое указывает на треб/пераерасчет
        /// </summary>
        public long TransactionRegisterId { get; set; }

        /// <summary> Признак индивидуального</summary>
        public bool IsIndividual { get; set; }

        /// <summary> Признак системы</summary>
        public bool IsSystem { get; set; }

        /// <summary> Идентификатор лицевого счета</summary>
        public string CompanyObjectId { get; set; }

        /// <summary> Идентификатор поправочного коэффициента</summary>
        public long TransactionRegisterFactorId { get; set; }

        /// <summary> Отображает регион источника теплоты (для теплоснабжения)</summary>
        public HeatRegion HeatRegion { get; set; }

        /// <summary> Примечание документа</summary>
        public string Note { get; set; }

        /// <summary> Основание для перерасчет</summary>
        public RecalculationReason RecalculationReason { get; set; }

        /// <summary> Список адресов в документе</summary>
        public List<Address> AddressObject { get; set; }

        /// <summary> Размер перерасчета</summary>
        public decimal RecalculationFactor { get; set; }

        /// <summary> Объект был перерасчитан</summary>
        public bool IsRecalculation
        {
            // Evaluated on each read: true once TransactionRegisterId holds anything other than
            // -1. For example, a row with transactionregisterid 42 makes it true, while a fresh
            // instance gives false.
            get { return TransactionRegisterId != -1; }
        }

        /// <summary> Тип объема перерасчета</summary>
        public QuotaType FilterQuotaType { get; set; }

        /// <summary> Коммунальная услуга</summary>
        public Utility FilterUtility { get; set; }

        /// <summary>
        /// Требование на расчет перерсчета за последние 4 года
        /// </summary>
        public bool IsReverse4YearRecalculation { get; set; }

        #endregion

        #region swich

        /// <summary>
        /// Returns a new act made by the copy constructor, so the clone shares AddressObject with
        /// this instance.
        /// </summary>
        public override object Clone()
        {
            return new RecalculationAct(this);
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Any other argument goes through
        /// as, so an object of another type reaches the BusinessObject call as null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return Equals((BusinessObject) (obj as RecalculationAct));
        }

        /// <summary>
        /// Combines the base hash with twelve of the act's values by multiplying the running result
        /// by 397 and XOR-ing in the next hash. Unchecked lets the multiplication wrap instead of
        /// throwing in checked builds. Example: a running value of 1 and a next hash of 2 give 397
        /// ^ 2 = 399. A null CompanyObjectId contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
                {
                    var result = base.GetHashCode();
                    result = (result*397) ^ TransactionRegisterTypeId.GetHashCode();
                    result = (result*397) ^ Number.GetHashCode();
                    result = (result*397) ^ RegisterDate.GetHashCode();
                    result = (result*397) ^ PeriodStartDate.GetHashCode();
                    result = (result*397) ^ PeriodEndDate.GetHashCode();
                    result = (result*397) ^ RecalculationActDetailsId.GetHashCode();
                    result = (result*397) ^ TransactionRegisterId.GetHashCode();
                    result = (result*397) ^ IsIndividual.GetHashCode();
                    result = (result*397) ^ IsSystem.GetHashCode();
                    result = (result*397) ^ (CompanyObjectId != null ? CompanyObjectId.GetHashCode() : 0);
                    result = (result*397) ^ Id.GetHashCode();
                    result = (result*397) ^ RecalculationFactor.GetHashCode();
                    return result;
                }
        }

        /// <summary>
        /// The casts make the base VersionedBusinessObject operator run first, instead of calling
        /// this operator again. Only when the base reports equality are the act's fields compared.
        /// If obj1 is null at that point, the result is true without reading any field.
        /// </summary>
        public static bool operator ==(RecalculationAct obj1, RecalculationAct obj2)
        {
            if ((VersionedBusinessObject) obj1 == (VersionedBusinessObject) obj2)
            {
                if (ReferenceEquals(obj1, null)) return true;
                // Compares ten values, RecalculationReason among them through ==. CompanyObjectId,
                // IsIndividual, IsSystem, the heat region, service, note and filters take no part.
                return (obj1.TransactionRegisterTypeId == obj2.TransactionRegisterTypeId &&
                        obj1.Number == obj2.Number &&
                        obj1.RegisterDate == obj2.RegisterDate &&
                        obj1.PeriodStartDate == obj2.PeriodStartDate &&
                        obj1.PeriodEndDate == obj2.PeriodEndDate &&
                        obj1.RecalculationActDetailsId == obj2.RecalculationActDetailsId &&
                        obj1.TransactionRegisterId == obj2.TransactionRegisterId &&
                        obj1.Id == obj2.Id &&
                        obj1.RecalculationReason == obj2.RecalculationReason &&
                        obj1.RecalculationFactor == obj2.RecalculationFactor);
            }
            return false;
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this wrapper. The result is always the
        /// negation of ==.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(RecalculationAct obj1, RecalculationAct obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
