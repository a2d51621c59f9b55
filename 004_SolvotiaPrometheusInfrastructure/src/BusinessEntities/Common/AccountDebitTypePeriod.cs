/*
 * Records which debit type an account has from PeriodStartDate to PeriodEndDate, with a note.
 * GetObjFromDataReader fills a default instance from the current row of a data reader by column
 * name, and Clone uses the copy constructor. Equality and the hash use the base
 * VersionedBusinessObject result together with Id, AccountId and PeriodStartDate only. Two periods
 * that differ just in debit type, end date or note therefore compare equal under == when the base
 * agrees.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary> Тип задолжности лицевого счета </summary>
    public sealed class AccountDebitTypePeriod : VersionedBusinessObject
    {
        #region конструкторы

        /// <summary> Конструктор    </summary>
        public AccountDebitTypePeriod() : this(-1)
        {
        }

        /// <summary> Конструктор    </summary>
        /// <param name="id"> Идентификатор объекта </param>
        public AccountDebitTypePeriod(long id) : base(id)
        {
            // The start defaults to midnight on the first day of the current month, so a call late
            // in a month still gives the 1st. The end defaults to the Base.DatePeriodMax constant.
            // AccountId is left at 0.
            DebitType = new DebitType();
            Note = "";
            PeriodStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            PeriodEndDate = Base.DatePeriodMax;
        }

        /// <summary> Конструктор копирования</summary>
        /// <param name="obj"> Исходный объект</param>
        public AccountDebitTypePeriod(AccountDebitTypePeriod obj) : base(obj)
        {
            // Assigns every property this class declares, plus Version, after base(obj).
            AccountId = obj.AccountId;
            Note = obj.Note;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            DebitType = obj.DebitType;
            Version = obj.Version;
        }

        #endregion

        #region методы

        /// <summary> Создание объекта на основе штатного возвращаемого объекта из БД</summary>
        /// <param name="dr"> Класс представляющий читателя потока данных</param>
        public static AccountDebitTypePeriod GetObjFromDataReader(IDataReader dr)
        {
            // Reads only the current row, so Read must already have been called. Columns that
            // match no case are ignored, and missing ones leave the constructor defaults in place.
            var period = new AccountDebitTypePeriod();
            for (var i = 0; i < dr.FieldCount; i++)
            {
                var name = dr.GetName(i);
                switch (name)
                {
                    case @"account_debittype_period_id":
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
                    case @"debittypeid":
                        // Only debittypeid tolerates NULL, which becomes a DebitType built with
                        // -1. The id, account, date, note and version columns must be non-NULL and
                        // of the exact type, or unboxing throws InvalidCastException.
                        period.DebitType = new DebitType(DBNull.Value != dr[i] ? (long) dr[i] : -1);
                        break;
                    case @"note":
                        period.Note = (string) dr[i];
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

        /// <summary> Тип задолжности </summary>
        public DebitType DebitType { get; set; }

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
            return new AccountDebitTypePeriod(this);
        }

        public override bool Equals(object obj)
        {
            // The is test is false for null and for other types. Otherwise the result comes from
            // the == operator below.
            return obj is AccountDebitTypePeriod && this == (AccountDebitTypePeriod) obj;
        }

        /// <summary>
        /// Mixes the base hash with Id, AccountId and PeriodStartDate, the same three values ==
        /// compares, using multiply-by-397 and XOR. Unchecked lets the product wrap.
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

        public static bool operator ==(AccountDebitTypePeriod obj1, AccountDebitTypePeriod obj2)
        {
            // The casts run the base VersionedBusinessObject operator first, and the three fields
            // are compared only if it reports equality. A null obj1 at that point yields true
            // before any field is read.
            if ((VersionedBusinessObject) obj1 == (VersionedBusinessObject) obj2)
            {
                if (ReferenceEquals((VersionedBusinessObject) obj1, null)) return true;
                return obj1.Id == obj2.Id && obj1.AccountId == obj2.AccountId &&
                       obj1.PeriodStartDate == obj2.PeriodStartDate;
            }
            return false;
        }

        /// <summary>
        /// DebuggerStepThrough lets the debugger skip this one-line negation of ==.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(AccountDebitTypePeriod obj1, AccountDebitTypePeriod obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
