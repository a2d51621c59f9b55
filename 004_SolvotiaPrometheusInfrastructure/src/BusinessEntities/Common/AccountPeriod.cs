/*
 * Holds one period of an account's characteristics: total, living and corner-room areas, with
 * start and end dates, an optional settlement document id and a note. An instance starts either
 * from the default constructor's placeholder values or from GetObjFromDataReader, which overwrites
 * them with the reader's current row. Clone goes through the copy constructor. Instances sort by
 * PeriodStartDate. Equality and hashing cover the same value fields on top of the base class
 * comparison.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    #region Using

    using System;
    using System.Data;
    #endregion


    /// <summary> Описывает период очередности изменения характеристик лицевого счета </summary>
    public sealed class AccountPeriod : VersionedBusinessObject
    {
        #region .ctor

        /// <summary>
        /// Builds a new record with placeholders: -1 in AccountId and TransactionRegisterId means
        /// none, the period opens at the current date and time, and it runs to the shared maximum
        /// date.
        /// </summary>
        public AccountPeriod()
            : base(-1)
        {
            AccountId = -1;
            PeriodStartDate = DateTime.Now;
            PeriodEndDate = Constants.Base.DatePeriodMax;
            TransactionRegisterId = -1;
            Note = string.Empty;
            DocumentPeriod = new DocumentPeriod();
        }

        /// <summary>
        /// DocumentPeriod is assigned by reference, so the copy and the source share one
        /// DocumentPeriod object.
        /// </summary>
        public AccountPeriod(AccountPeriod obj)
            : base(obj)
        {
            AccountId = obj.AccountId;
            Square = obj.Square;
            LivingSquare = obj.LivingSquare;
            CornerRoomSquare = obj.CornerRoomSquare;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            TransactionRegisterId = obj.TransactionRegisterId;
            Note = obj.Note;
            DocumentPeriod = obj.DocumentPeriod;
        }

        /// <summary>
        /// Matches each column of the reader's current row by name. Columns with no case are
        /// skipped, and fields whose column is absent keep the default constructor's values. Only
        /// transactionregisterid and document_period_id accept DBNull, mapping it to -1; a DBNull
        /// in any other listed column makes its cast throw InvalidCastException.
        /// </summary>
        public static AccountPeriod GetObjFromDataReader(IDataReader dr)
        {
            var result = new AccountPeriod();
            for (var i = 0; i < dr.FieldCount; i++)
            
                switch (dr.GetName(i))
                {
                    case "accountperiodid":
                        result.Id = (long)dr[i];
                        break;
                    case "accountid":
                        result.AccountId = (long)dr[i];
                        break;
                    case "square":
                        result.Square = (decimal)dr[i];
                        break;
                    case "livingsquare":
                        result.LivingSquare = (decimal)dr[i];
                        break;
                    case "cornerroomsquare":
                        result.CornerRoomSquare = (decimal)dr[i];
                        break;
                    case "periodstartdate":
                        result.PeriodStartDate = (DateTime)dr[i];
                        break;
                    case "periodenddate":
                        result.PeriodEndDate = (DateTime)dr[i];
                        break;
                    case "transactionregisterid":
                        result.TransactionRegisterId = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;
                    case "note":
                        result.Note = (string)dr[i];
                        break;
                    case "document_period_id":
                        result.DocumentPeriod = new DocumentPeriod(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case "version":
                        result.Version = (DateTime)dr[i];
                        break;
                }
            return result;
        }
        #endregion

        #region Properties

        public long AccountId { get; set; }

        /// <summary>Общая площадь жилого помещения(только для жилищного фонда)</summary>
        public decimal Square { get; set; }

        /// <summary>Жилая площадь(только для жилищного фонда)</summary>
        public decimal LivingSquare { get; set; }

        /// <summary>Площадь угловых комнат(только для жилищного фонда)</summary>
        public decimal CornerRoomSquare { get; set; }

        public DateTime PeriodStartDate { get; set; }

        public DateTime PeriodEndDate { get; set; }

        /// <summary>Код расчетного документа, по которому проводилось изменение характеристик ЛС(TransactionRegisterId.Id)</summary>
        public long TransactionRegisterId { get; set; }

        public string Note { get; set; }

        public DocumentPeriod DocumentPeriod { get; set; }

        /// <summary>
        /// True for any TransactionRegisterId other than -1, so 0 also counts as a recalculation
        /// even though GetTransactionRegisterIdToString shows it as empty.
        /// </summary>
        public bool IsRecalculation
        {
            get
            {
                return TransactionRegisterId != -1 ? true : false;
            }
        }

        public DebitType DebitType { get; set; }

        /// <summary>
        /// An id of 42 gives "42 (…)", where the bracketed part is a short form of Version produced
        /// by Constants.Base.GetShortDateByDispayLimit. Any id below 1, including the -1 default,
        /// yields an empty string.
        /// </summary>
        public string GetTransactionRegisterIdToString
        {
            get
            {
                return TransactionRegisterId >= 1 ? 
                    string.Format("{0} ({1})",
                                  TransactionRegisterId,
                                  Constants.Base.GetShortDateByDispayLimit(Version))
                    : "";
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Orders only by PeriodStartDate, so two periods with equal starts compare as 0 whatever
        /// their other fields. A null argument or one of another type fails the type test and
        /// throws ArgumentException.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj is AccountPeriod)
            {
                var comparedObject = (AccountPeriod)obj;

                return PeriodStartDate.CompareTo(comparedObject.PeriodStartDate);
            }
            throw (new ArgumentException("Object is not an AccountPeriod."));
        }

        public override object Clone()
        {
            return new AccountPeriod(this);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Delegates to the == operator so both agree on which fields count; null or another type
        /// gives false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (obj is AccountPeriod) && (this == (AccountPeriod)obj);
        }

        /// <summary>
        /// Mixes the base hash with each field that == compares: the running value is multiplied by
        /// 397 and XOR-ed with the next field's hash, and unchecked lets it wrap on overflow. For
        /// example, a running value of 1 and AccountId 5 give 397 ^ 5 = 392. DocumentPeriod and
        /// DebitType take no part, as in the operator.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ AccountId.GetHashCode();
                hashCode = (hashCode * 397) ^ Square.GetHashCode();
                hashCode = (hashCode * 397) ^ LivingSquare.GetHashCode();
                hashCode = (hashCode * 397) ^ CornerRoomSquare.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodStartDate.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodEndDate.GetHashCode();
                hashCode = (hashCode * 397) ^ TransactionRegisterId.GetHashCode();
                hashCode = (hashCode * 397) ^ (Note != null ? Note.GetHashCode() : 0);
                return hashCode;
            }
        }
        #endregion

        #region Operators

        /// <summary>
        /// Returns false if the base comparison reports a difference. If that comparison passes and
        /// obj1 is null, the pair counts as equal. Otherwise the account, the three areas, both
        /// dates, the settlement document id and the note must all match.
        /// </summary>
        public static bool operator ==(AccountPeriod obj1, AccountPeriod obj2)
        {
            if ((VersionedBusinessObject)obj1 != (VersionedBusinessObject)obj2)
                return false;
            if (ReferenceEquals(null, obj1))
                return true;

            return (obj1.AccountId == obj2.AccountId) &&
                   (obj1.Square == obj2.Square) &&
                   (obj1.LivingSquare == obj2.LivingSquare) &&
                   (obj1.CornerRoomSquare == obj2.CornerRoomSquare) &&
                   (obj1.PeriodStartDate == obj2.PeriodStartDate) &&
                   (obj1.PeriodEndDate == obj2.PeriodEndDate) &&
                   (obj1.TransactionRegisterId == obj2.TransactionRegisterId) &&
                   (obj1.Note == obj2.Note);
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(AccountPeriod obj1, AccountPeriod obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion
    }
}
