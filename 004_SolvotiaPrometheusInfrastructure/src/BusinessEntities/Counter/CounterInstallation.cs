/*
 * Represents one counter installation: a house counter bound to a service, with an amount, an
 * area, a start month and a month count, plus account totals read with it. An object is built with
 * defaults, by copying another instance, or from a data reader row whose columns are matched by
 * name, and Clone goes through the copy constructor. Equality combines the base
 * VersionedBusinessObject comparison with the counter, service, month count and start month. The
 * hash mixes the base hash with the counter id, the service id and the start month.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Counter
{
    /// <summary>
    /// Установка счетчика. Соответствует БД таблице "счетчик" и отношению "установка счетчика".
    /// класс представления доменного объекта "Установка счетчика" предметной области
    /// </summary>
    public class CounterInstallation : VersionedBusinessObject
    {
        /// <summary>
        /// The object and its placeholder counter and service get id -1, the same value
        /// GetObjFromDataReader uses when an id column is null.
        /// </summary>
        public CounterInstallation()
            : base(-1)
        {
            HouseCounter = new HouseCounter(-1);
            Service = new Service(-1);
            Note = String.Empty;
            // The start month is day 1 of the month the constructor runs in, with a zero time of
            // day, whatever the current day is.
            StartChargeMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            CountMonth = 60;
        }

        //конструктор копирования, логически корректно было бы сделать protected, но для соблюдения общих правил 
        //делаем public
        public CounterInstallation(CounterInstallation obj)
            : base(obj)
        {
            HouseCounter = obj.HouseCounter;
            Service = obj.Service;
            InstallationAmount = obj.InstallationAmount;
            SquareAll = obj.SquareAll;
            StartChargeMonth = obj.StartChargeMonth;
            CountMonth = obj.CountMonth;
            Note = obj.Note;
        }

        public HouseCounter HouseCounter { get; set; }
        public Service Service { get; set; }
        public decimal InstallationAmount { get; set; }
        public decimal SquareAll { get; set; }
        public DateTime StartChargeMonth { get; set; }
        public int CountMonth { get; set; }
        public string Note { get; set; }
        public int AccountCount { get; set; }
        public decimal AccountDebt { get; set; }

        public override Object Clone()
        {
            return (new CounterInstallation(this));
        }

        public override bool Equals(Object obj)
        {
            // Equals defers to the == operator, so both use the same fields. An argument of any
            // other type, including null, gives false.
            return ((obj is CounterInstallation) && (this == (CounterInstallation)obj));
        }

        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            // Multiplication binds tighter than XOR, so each step is (hash * 397) ^ next.
            // HouseCounter and Service must not be null here, or this throws
            // NullReferenceException.
            hash = hash * 397 ^ HouseCounter.Id.GetHashCode();
            hash = hash * 397 ^ Service.Id.GetHashCode();
            hash = hash * 397 ^ StartChargeMonth.GetHashCode();
            return hash;
        }

        #region Операторы сравнения
        public static bool operator ==(CounterInstallation obj1, CounterInstallation obj2)
        {
            // If the base objects are equal: both null gives true, otherwise compare the own fields.
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                // The cast to Object makes this a reference check, so it does not call this
                // operator again recursively.
                if ((Object)obj1 == null)
                {
                    return (true);
                }
                //ИД функционально вычислим, поэтому не учитываем
                //во избежание неприятностей коллекциях не учитывается версия
                return ((Common.Counter)obj1.HouseCounter == obj2.HouseCounter) && (obj1.Service == obj2.Service)
                    && (obj1.CountMonth == obj2.CountMonth) && (obj1.StartChargeMonth == obj2.StartChargeMonth);
            }

            return (false);
        }
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(CounterInstallation obj1, CounterInstallation obj2)
        {
            // This negates == so the two operators always agree.
            return !(obj1 == obj2);
        }
        #endregion

        /// <summary>
        /// вычитывает объет из записи таблицы данных с помощью DataReader
        /// </summary>
        public static CounterInstallation GetObjFromDataReader(IDataReader dr)
        {
            // The row starts from the default constructor, so a column missing from the reader
            // keeps its default, such as CountMonth 60 or the current month start.
            CounterInstallation obj = new CounterInstallation();

            // Columns are matched by name rather than by position, so their order does not matter,
            // and the switch ignores names it does not list.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                string nameField = dr.GetName(i);
                switch (nameField)
                {
                    case "counter_installation_id":
                        // Only the id columns are checked for DBNull, which maps to -1. The other
                        // casts are unboxing or reference casts, so a DBNull value, or a number of
                        // another type such as Int64 for an int field, throws
                        // InvalidCastException.
                        obj.Id = (dr[i] != System.DBNull.Value) ? (Int64)dr[i] : -1;
                        break;
                    case "counterid":
                        // A null counterid still yields a HouseCounter object with id -1, not a
                        // null reference, so GetHashCode and == can dereference it.
                        obj.HouseCounter = new HouseCounter((dr[i] != System.DBNull.Value) ? (Int64)dr[i] : -1);
                        break;
                    case "installation_amount":
                        obj.InstallationAmount = (decimal)dr[i];
                        break;
                    case "square_all":
                        obj.SquareAll = (decimal)dr[i];
                        break;
                    case "count_month":
                        obj.CountMonth = (int)dr[i];
                        break;
                    case "start_charge_month":
                        obj.StartChargeMonth = (DateTime)dr[i];
                        break;
                    case "serviceid":
                        obj.Service = new Service((dr[i] != System.DBNull.Value) ? (Int64)dr[i] : -1);
                        break;
                    case "note":
                        obj.Note = (string)dr[i];
                        break;
                    case "account_count":
                        obj.AccountCount = (int)dr[i];
                        break;
                    case "account_debt":
                        obj.AccountDebt = (decimal)dr[i];
                        break;
                    case "version":
                        obj.Version = (DateTime)dr[i];
                        break;
                }
            }
            return obj;
        }
    }
}
