/*
 * Describes a period during which a service is attached to an account. It carries the quota type,
 * heat region, start and end dates, active and season-off flags, an opening and a closing document
 * period, and the user who last changed it. GetObjFromDataReader fills an instance from the
 * reader's current row on top of the default constructor's placeholders, and Clone uses the copy
 * constructor. Ordering prefers settlement document ids when both sides have one, and equality
 * rests on Id alone after the base check.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public sealed class AccountServicePeriod : VersionedBusinessObject
    {
        #region .ctor

        /// <summary>
        /// The chained assignment makes DocumentPeriod and ServiceCloseDocumentPeriod refer to one
        /// shared DocumentPeriod instance until either property is reassigned. GetObjFromDataReader
        /// reassigns each one whenever its column is present.
        /// </summary>
        public AccountServicePeriod()
            :base(-1)
        {
            TransactionRegisterId = -1;
            QuotaType = new QuotaType(-1);
            HouseServiceId = -1;
            Service = new Service();
            HeatRegion = new HeatRegion();
            DocumentPeriod = ServiceCloseDocumentPeriod = new DocumentPeriod();
            AccountFullNumber = new AccountFullNumber();
        }

        /// <summary>
        /// Service, QuotaType, AccountFullNumber and both document periods are assigned by
        /// reference and stay shared with the source. HeatRegion is rebuilt from the source's
        /// HeatRegion.Id alone, which throws NullReferenceException if the source's HeatRegion is
        /// null.
        /// </summary>
        public AccountServicePeriod(AccountServicePeriod obj)
            :base(obj)
        {
            AccountFullNumber = obj.AccountFullNumber; 
            Service = obj.Service;
            HeatRegion = new HeatRegion(obj.HeatRegion.Id);
            Id = obj.Id;
            QuotaType = obj.QuotaType;
            CompanyObjectId = obj.CompanyObjectId;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            IsActive = obj.IsActive;
            TransactionRegisterId = obj.TransactionRegisterId;
            HouseServiceId = obj.HouseServiceId;
            DocumentPeriod = obj.DocumentPeriod;
            ServiceCloseDocumentPeriod = obj.ServiceCloseDocumentPeriod;
            IsSeasonOff = obj.IsSeasonOff;
            NaturalNumber = obj.NaturalNumber;
            ChangeComment = obj.ChangeComment;
            EventUser = obj.EventUser;
        }

        /// <summary>
        /// Columns with no case are ignored, and absent ones keep constructor defaults.
        /// transactionregisterid, houseserviceid, document_period_id and
        /// service_close_document_period_id map DBNull to -1, while change_comment and event_user
        /// map it to an empty string. Every other listed column is cast directly and throws on
        /// DBNull.
        /// </summary>
        public static AccountServicePeriod GetObjFromDataReader(IDataReader dr)
        {
            var result = new AccountServicePeriod();
            for (var i = 0; i < dr.FieldCount; i++)
            
                switch (dr.GetName(i))
                {
                    case "accountserviceperiodid":
                        result.Id = (long)dr[i];
                        break;
                    case "fullnumber":
                        // Hands the whole reader, not this column's value, to
                        // AccountFullNumber.GetObjFromDataReader, which builds the number from the
                        // same current row.
                        result.AccountFullNumber = AccountFullNumber.GetObjFromDataReader(dr);
                        break;
                    case "serviceid":
                        result.Service = new Service((long)dr[i]);
                        break;
                    case "sourceid":
                        result.HeatRegion = new HeatRegion((long)dr[i]);
                        break;
                    case "quotatypeid":
                        result.QuotaType = new QuotaType((long)dr[i]);
                        break;
                    case "companyobjectid":
                        result.CompanyObjectId = (string)dr[i];
                        break;
                    case "periodstartdate":
                        result.PeriodStartDate = (DateTime)dr[i];
                        break;
                    case "periodenddate":
                        result.PeriodEndDate = (DateTime)dr[i];
                        break;
                    case "isactive":
                        result.IsActive = (bool)dr[i];
                        break;
                    case "is_season_off":
                        result.IsSeasonOff = (bool)dr[i];
                        break;
                    case "transactionregisterid":
                        result.TransactionRegisterId = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;
                    case("houseserviceid"):
                        result.HouseServiceId = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;
                    case "change_comment":
                        result.ChangeComment = dr[i] != DBNull.Value ? (string)dr[i] : "";
                        break;
                    case "version":
                        result.Version = (DateTime)dr[i];
                        break;
                    case ("natural_number"):
                        // The column must hold a boxed 32-bit integer; unboxing a long or any
                        // other numeric type here throws InvalidCastException.
                        result.NaturalNumber = (int) dr[i];
                        break;
                    case ("document_period_id"):
                        result.DocumentPeriod = new DocumentPeriod(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case ("service_close_document_period_id"):
                        result.ServiceCloseDocumentPeriod = new DocumentPeriod(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case ("event_user"):
                        result.EventUser = dr[i] != DBNull.Value ? (string)dr[i] : "";
                        break;
                }
            return result;
        }
        #endregion

        #region Propeties

        /// <summary> Полный номер лицевого счета</summary>
        public AccountFullNumber AccountFullNumber { get; set; }

        /// <summary> Услуга</summary>
        public Service Service { get; set; }

        /// <summary> Тип квоты</summary>
        public QuotaType QuotaType { get; set; }

        /// <summary> Код объекта УК</summary>
        public string CompanyObjectId { get; set; }

        /// <summary> Начало периода</summary>
        public DateTime PeriodStartDate { get; set; }

        /// <summary> Конец периода</summary>
        public DateTime PeriodEndDate { get; set; }

        /// <summary> Признак активности</summary>
        public bool IsActive { get; set; }
        
        /// <summary>Код расчетного документа, по которому проводилось изменение характеристик ЛС(TransactionRegisterId.Id)
        /// 
        /// </summary>
        public long TransactionRegisterId { get; set; }

        /// <summary>Статус услуги</summary>
        public string Status
        {
            get { return IsActive ? "Включена" : "Выключена"; }
        }

        /// <summary>
        /// Any TransactionRegisterId other than -1 counts, including 0.
        /// </summary>
        public bool IsRecalculation
        {
            get
            {
                return TransactionRegisterId != -1 ? true : false;
            }
        }

        /// <summary>Причина последнего изменения периода работоспособности услуги</summary>
        public string ChangeComment { get; set; }
        public long HouseServiceId { get; set; }
        public HeatRegion HeatRegion { get; set; }

        /// <summary>
        /// Признак вывода из рассылки
        /// </summary>
        public bool IsSeasonOff { get; set; }

        public int NaturalNumber { get; set; }

        public string EventUser { get; set; }

        /// <summary>
        /// Yields the user text followed by Version's short date in parentheses; the date format
        /// follows the current culture.
        /// </summary>
        public string GetEventUserAndTime
        {
            get { return EventUser + " (" + Version.ToShortDateString() + ")"; }
        }

        /// <summary>
        /// Empty for ids below 1; otherwise the id followed by a short date that
        /// Constants.Base.GetShortDateByDispayLimit derives from Version.
        /// </summary>
        public string GetTransactionRegisterIdToString
        {
            get
            {
                return TransactionRegisterId >= 1 ?
                    string.Format("{0} ({1})", TransactionRegisterId, Constants.Base.GetShortDateByDispayLimit(Version))
                    : "";
            }
        }

        public DocumentPeriod DocumentPeriod { get; set; }
        public DocumentPeriod ServiceCloseDocumentPeriod { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// When both periods are recalculations they sort by TransactionRegisterId and dates are
        /// ignored; if either has -1 they sort by PeriodStartDate. For example, ids 5 and 9 give a
        /// negative result even when the first starts later, while 5 against -1 falls back to the
        /// start dates. A null argument or one of another type throws ArgumentException.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj is AccountServicePeriod)
            {
                var comparedObject = (AccountServicePeriod)obj;

                return (comparedObject.IsRecalculation && IsRecalculation) ?
                    TransactionRegisterId.CompareTo(comparedObject.TransactionRegisterId) :
                    PeriodStartDate.CompareTo(comparedObject.PeriodStartDate);
            }
            throw (new ArgumentException("Object is not an AccountServicePeriod."));
        }

        public override object Clone()
        {
            return new AccountServicePeriod(this);
        }
        #endregion

        #region Overrides

        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return Equals(obj as AccountServicePeriod);
        }

        /// <summary>
        /// Combines the base hash with Id and both period dates by the multiply-by-397-and-XOR
        /// pattern, wrapping on overflow under unchecked.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ Id.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodStartDate.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodEndDate.GetHashCode();
                return hashCode;
            }
        }
        #endregion


        #region Operators

        /// <summary>
        /// Once the base check passes, only Id decides: two periods with the same Id are equal
        /// whatever their service, dates or flags. A null obj1 that passes the base check counts as
        /// equal.
        /// </summary>
        public static bool operator ==(AccountServicePeriod obj1, AccountServicePeriod obj2)
        {
            if ((VersionedBusinessObject)obj1 != (VersionedBusinessObject)obj2)
                return false;
            if (ReferenceEquals(null, obj1))
                return true;

            return (obj1.Id == obj2.Id);
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(AccountServicePeriod obj1, AccountServicePeriod obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion



        
    }
}
