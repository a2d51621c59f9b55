/*
 * Records an account's ownership form from PeriodStartDate to PeriodEndDate, together with a note
 * and the DocumentPeriod it rests on. GetObjFromDataReader fills a default instance from the
 * current row of a reader by column name. The document period is handed the whole reader so that
 * it can read its own columns. Clone uses the copy constructor. Equality and the hash rely on the
 * base VersionedBusinessObject plus Id, AccountId and PeriodStartDate only.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary> Форма собственности лицевого счета </summary>
    public sealed class AccountOwnershipformPeriod : VersionedBusinessObject
    {
        #region конструкторы

        /// <summary> Конструктор    </summary>
        public AccountOwnershipformPeriod() : this(-1)
        {
        }

        /// <summary>
        /// A public instance field whose initializer runs before any constructor body, so the id
        /// constructor below always builds OwnershipForm from 5.
        /// </summary>
        public long _defaultId = 5;

        /// <summary> Конструктор    </summary>
        /// <param name="id"> Идентификатор объекта </param>
        public AccountOwnershipformPeriod(long id) : base(id)
        {
            // The start is the full current date and time, not the start of a day or month. The
            // end is Base.DatePeriodMax, and DocumentPeriod starts with id -1. AccountId stays 0.
            OwnershipForm = new OwnershipForm(_defaultId);
            Note = "";
            PeriodStartDate = DateTime.Now;
            PeriodEndDate = Base.DatePeriodMax;
            DocumentPeriod = new DocumentPeriod(-1);
        }

        /// <summary> Конструктор копирования</summary>
        /// <param name="obj"> Исходный объект</param>
        public AccountOwnershipformPeriod(AccountOwnershipformPeriod obj) : base(obj)
        {
            // Assigns every property this class declares, plus Version. _defaultId is not copied,
            // but its initializer has already set it to 5 on the copy.
            AccountId = obj.AccountId;
            Note = obj.Note;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            OwnershipForm = obj.OwnershipForm;
            Version = obj.Version;
            DocumentPeriod = obj.DocumentPeriod;
        }

        #endregion

        #region методы

        /// <summary> Создание объекта на основе штатного возвращаемого объекта из БД</summary>
        /// <param name="dr"> Класс представляющий читателя потока данных</param>
        public static AccountOwnershipformPeriod GetObjFromDataReader(IDataReader dr)
        {
            // Reads only the current row. Unmatched columns are ignored, and missing ones keep the
            // constructor defaults.
            var period = new AccountOwnershipformPeriod();
            for (var i = 0; i < dr.FieldCount; i++)
            {
                var name = dr.GetName(i);
                switch (name)
                {
                    case @"account_ownershipform_period_id":
                        period.Id = (long) dr[i];
                        break;
                    case @"accountid":
                        period.AccountId = (long) dr[i];
                        break;
                    case @"periodstartdate":
                        period.PeriodStartDate = (DateTime) dr[i];
                        break;
                    case @"periodenddate":
                        period.PeriodEndDate = (DateTime) dr[i];
                        break;
                    case @"ownershipformid":
                        // A NULL ownershipformid becomes an OwnershipForm built with -1, replacing
                        // the default built from _defaultId.
                        period.OwnershipForm = new OwnershipForm(DBNull.Value != dr[i]
                                                                     ? (long) dr[i]
                                                                     : -1);
                        break;
                    case @"note":
                        // Unlike ownershipformid, note must be non-NULL, or the string cast throws
                        // InvalidCastException.
                        period.Note = (string) dr[i];
                        break;
                    case @"document_period_id":
                        // Passes the whole reader rather than column i, so
                        // DocumentPeriod.GetObjFromDataReader reads its own columns from the same
                        // current row. The value of this column serves only to trigger that call.
                        period.DocumentPeriod = DocumentPeriod.GetObjFromDataReader(dr);
                        break;
                    case @"version":
                        period.Version = (DateTime) dr[i];
                        break;
                }
            }
            return period;
        }

        #endregion

        #region свойства

        /// <summary> Форма собственности </summary>
        public OwnershipForm OwnershipForm { get; set; }
        
        public DocumentPeriod DocumentPeriod { get;set;}
        
        /// <summary> Примечание </summary>
        public string Note { get; set; }

        /// <summary> Идентификатор объекта </summary>
        public long AccountId { get; set; }

        /// <summary> Дата начала периода </summary>
        public DateTime PeriodStartDate { get; set; }

        /// <summary> Дата окончания периода </summary>
        public DateTime PeriodEndDate { get; set; }

        #endregion

        #region IObservable implementation 

        public override object Clone()
        {
            return new AccountOwnershipformPeriod(this);
        }

        public override bool Equals(object obj)
        {
            return obj is AccountOwnershipformPeriod && this == (AccountOwnershipformPeriod) obj;
        }

        /// <summary>
        /// Uses the same three values that == compares, mixed into the base hash by multiply-by-397
        /// and XOR. Unchecked lets the product wrap.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = base.GetHashCode();
                result = (result*397) ^ Id.GetHashCode();
                result = (result*397) ^ AccountId.GetHashCode();
                result = (result*397) ^ PeriodStartDate.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// The casts run the base operator first. A null obj1 that the base considers equal yields
        /// true before any field is read.
        /// </summary>
        public static bool operator ==(AccountOwnershipformPeriod obj1, AccountOwnershipformPeriod obj2)
        {
            if ((VersionedBusinessObject) obj1 == (VersionedBusinessObject) obj2)
            {
                if (ReferenceEquals((VersionedBusinessObject) obj1, null)) return true;
                // OwnershipForm, DocumentPeriod, Note and PeriodEndDate do not take part, so
                // periods differing only in these compare equal when the base agrees.
                return obj1.Id == obj2.Id && obj1.AccountId == obj2.AccountId &&
                       obj1.PeriodStartDate == obj2.PeriodStartDate;
            }
            return false;
        }

        /// <summary>
        /// DebuggerStepThrough lets the debugger skip this negation of ==.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(AccountOwnershipformPeriod obj1, AccountOwnershipformPeriod obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
