using System;
using System.Collections.Generic;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty
{

    /// <summary>
    /// Производственный календарь для расчета пени
    /// </summary>
    public class ProductionCalendar
    {
        #region Поля-свойства

        /// <summary>
        /// Год
        /// </summary>
        private int year { get; set; }

        /// <summary>
        /// Год
        /// </summary>
        public int Year
        {
            get { return year; }
            set
            {
                if (year != value)
                {
                    year = value;
                }
            }
        }
        
        
        /// <summary>
        /// Месяц
        /// </summary>
        private int month { get; set; }

        /// <summary>
        /// Месяц
        /// </summary>
        public int Month
        {
            get { return month; }
            set
            {
                if (month != value)
                {
                    month = value;
                }
            }
        }
        
        
        /// <summary>
        /// Рабочие дни месяца
        /// </summary>
        private int[] workers { get; set; }

        /// <summary>
        /// Рабочие дни месяца
        /// </summary>
        public int[] Workers
        {
            get { return workers; }
            set
            {
                if (workers != value)
                {
                    workers = value;
                }
            }
        }
        
        
        /// <summary>
        /// Праздники (не совпадающие)
        /// </summary>
        private int[] holidays { get; set; }

        /// <summary>
        /// Праздники (не совпадающие)
        /// </summary>
        public int[] Holidays
        {
            get { return holidays; }
            set
            {
                if (holidays != value)
                {
                    holidays = value;
                }
            }
        }
        
        
        /// <summary>
        /// Сокращенные рабочие дни
        /// </summary>
        private int[] pre_holidays { get; set; }

        /// <summary>
        /// Сокращенные рабочие дни
        /// </summary>
        public int[] PreHolidays
        {
            get { return pre_holidays; }
            set
            {
                if (pre_holidays != value)
                {
                    pre_holidays = value;
                }
            }
        }
        

        #endregion



        /// <summary>
        /// Добавить в массив целых
        /// </summary>
        /// <param name="array">массив целых</param>
        /// <param name="day">добавляемый день</param>
        /// <returns>новый массив целых</returns>
        private int[] AddArrayItem(int[] array, int day)
        {
            List<int> list = new List<int>();
            list.AddRange(array);
            list.Add(day);
            list.Sort();
            return list.ToArray();
        }

        /// <summary>
        /// Новый массив целых
        /// </summary>
        /// <returns>массив целых</returns>
        private int[] NewArray()
        {
            List<int> list = new List<int>();
            return list.ToArray();
        }


        /// <summary>
        /// Builds the calendar for the current month with every day marked as a working day and no
        /// holidays.
        /// </summary>
        public ProductionCalendar()
        {
            DateTime dt = DateTime.Now;
            
            Year = dt.Year;
            Month = dt.Month;
            
            Workers = NewArray();
            Holidays = NewArray();
            PreHolidays = NewArray();

            //по умолчанию заполняем все дни месяца рабочими
            DateTime eom = new DateTime(dt.Year, dt.Month, 1).AddMonths(1).AddDays(-1); // определяем количество рабочих дней в месяце (по дефолту все будут рабочими)
            // eom.Day is the length of the month, e.g. 29 for February 2024, so Workers becomes
            // 1..29.
            for (int i = 0; i < eom.Day; i++)
            {
                // Each call copies and re-sorts the array, so Workers stays sorted in ascending
                // order.
                Workers = AddArrayItem(Workers, i + 1);
            }
        }

        /// <summary>
        /// Same as the parameterless constructor, but for the month of the given date; the day and
        /// time of the date are ignored.
        /// </summary>
        public ProductionCalendar(DateTime date)
        {
            Year = date.Year;
            Month = date.Month;

            Workers = NewArray();
            Holidays = NewArray();
            PreHolidays = NewArray();

            //по умолчанию заполняем все дни месяца рабочими
            DateTime eom = new DateTime(date.Year, date.Month, 1).AddMonths(1).AddDays(-1); // определяем количество рабочих дней в месяце (по дефолту все будут рабочими)
            for (int i = 0; i < eom.Day; i++)
            {
                Workers = AddArrayItem(Workers, i + 1);
            }
        }

        /// <summary>
        /// Сравнение массивов целых по значению
        /// </summary>
        private static bool ArraysEqual(int[] a, int[] b)
        {
            if (a == b) return true;
            if (a == null || b == null) return false;
            return a.SequenceEqual(b);
        }

        //сравнение
        public override bool Equals(Object obj)
        {
            //Если параметр object, равен null, вернуть false.
            if (!(obj is ProductionCalendar)) return false;

            ProductionCalendar pc = (ProductionCalendar)obj;

            // Arrays are compared element by element, so two calendars with equal day lists are
            // equal. GetHashCode is not overridden here.
            return (pc.Year == Year)
                && (pc.Month == Month)
                && ArraysEqual(pc.Workers, Workers)
                && ArraysEqual(pc.Holidays, Holidays)
                && ArraysEqual(pc.PreHolidays, PreHolidays);
        }
    }
}
