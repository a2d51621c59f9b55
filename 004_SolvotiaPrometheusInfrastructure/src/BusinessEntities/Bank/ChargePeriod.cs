/*
 * Holds a charge period as a year, a month and two pairs of start and end dates, stored in plain
 * fields behind get/set properties. The class has no base type and compares by value: the copy
 * constructor, which Clone uses, copies all six fields. ==, Equals and GetHashCode all work on
 * those same six fields, so two periods that compare equal also get the same hash.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    /// <summary>
    /// Класс, отражающий период юридического и субъетивного начислений
    /// </summary>
    public sealed class ChargePeriod
    {
        #region constructors

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public ChargePeriod()
        {            
        }


        /// <summary>
        /// Конструктор для заполнения
        /// </summary>
        public ChargePeriod(int year, int month, DateTime startDate, DateTime endDate, DateTime periodEndDate, DateTime periodStartDate)
        {
            // The parameter order does not follow the field pairs: periodEndDate comes before
            // periodStartDate, so callers must pass the period end first.
            this.year = year;
            this.month = month;
            this.startDate = startDate;
            this.endDate = endDate;
            this.periodEndDate = periodEndDate;
            this.periodStartDate = periodStartDate;
        }

        /// <summary>
        /// Конструктор, который принимает в качестве параметра объект
        /// </summary>
        public ChargePeriod(ChargePeriod obj)
        {
            // Copies each of the six fields; int and DateTime are value types, so the copy shares
            // no state with obj. A null obj throws NullReferenceException.
            this.year = obj.year;
            this.month = obj.month;
            this.startDate = obj.startDate;
            this.endDate = obj.endDate;
            this.periodEndDate = obj.periodEndDate;
            this.periodStartDate = obj.periodStartDate;
        }

        #endregion

        #region public properties

        /// <summary>
        /// Год
        /// </summary>
        public int Year
        {
            get { return year; }
            set { year = value; }
        }

        /// <summary>
        /// Месяц
        /// </summary>
        public int Month
        {
            get { return month; }
            set { month = value; }
        }

        /// <summary>
        /// Дата начала действия периода
        /// </summary>
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        /// <summary>
        /// Дата окончания действия периода
        /// </summary>
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        /// <summary>
        /// Дата окончания периода
        /// </summary>
        public DateTime PeriodEndDate
        {
            get { return periodEndDate; }
            set { periodEndDate = value; }
        }

        /// <summary>
        /// Дата начала периода
        /// </summary>
        public DateTime PeriodStartDate
        {
            get { return periodStartDate; }
            set { periodStartDate = value; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Клонирование объекта
        /// </summary>
        public object Clone()
        {
            return new ChargePeriod(this);
        }

        /// <summary>
        /// Перегруженный метод класса object
        /// </summary>
        public override bool Equals(object obj)
        {
            // The is-check rejects null and other types before the cast, then == decides, so
            // Equals and the operator always agree.
            return (obj is ChargePeriod && this == (ChargePeriod)obj);
        }

        /// <summary>
        /// Перегруженный метод класса object
        /// </summary>
        public override int GetHashCode()
        {

            // Starting from 0 makes the first step just the year's hash. For year 2020 and month 3
            // this gives 2020, then 2020 * 397 = 801940, and 801940 XOR 3 = 801943. The four dates
            // are then mixed in the same way.
            int hashCode = 0;

            hashCode = (hashCode * 397) ^ this.year.GetHashCode();
            hashCode = (hashCode * 397) ^ this.month.GetHashCode();
            hashCode = (hashCode * 397) ^ this.startDate.GetHashCode();
            hashCode = (hashCode * 397) ^ this.endDate.GetHashCode();
            hashCode = (hashCode * 397) ^ this.periodEndDate.GetHashCode();
            hashCode = (hashCode * 397) ^ this.periodStartDate.GetHashCode();

            return hashCode;
        }

        #endregion

        #region operators

        /// <summary>
        /// Метод сравнение объектов для оператора =
        /// </summary>
        public static bool operator ==(ChargePeriod obj1, ChargePeriod obj2)
        {
            // The same instance, or two nulls, are equal at once. If exactly one side is null, the
            // check below is skipped and the result is false.
            if (ReferenceEquals(obj1, obj2))
                return true;
            if (!ReferenceEquals(null, obj1) && !ReferenceEquals(null, obj2))
            {
                // All six fields must match. DateTime equality compares ticks only, so two dates
                // with the same ticks but a different Kind count as equal.
                return (
                        (obj1.year == obj2.year) &&
                        (obj1.month == obj2.month) &&
                        (obj1.startDate == obj2.startDate) &&
                        (obj1.endDate == obj2.endDate) &&
                        (obj1.periodEndDate == obj2.periodEndDate) &&
                        (obj1.periodStartDate == obj2.periodStartDate)
                       );
            }

            return false;
        }

        /// <summary>
        /// Метод сравнение объектов для оператора!=
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(ChargePeriod obj1, ChargePeriod obj2)
        {
            return (!(obj1 == obj2));
        }

        #endregion 

        #region private members

        /// <summary>
        /// With the parameterless constructor these fields stay at 0 and DateTime.MinValue until
        /// set.
        /// </summary>
        int year;
        
        int month;
        
        DateTime startDate;
        
        DateTime endDate;
        
        DateTime periodEndDate;
        
        DateTime periodStartDate;
        
        #endregion 
    }
}
