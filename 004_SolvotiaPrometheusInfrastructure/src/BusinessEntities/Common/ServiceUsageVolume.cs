/*
 * Holds one service usage volume: account, service and service group ids, a decimal volume, a date
 * and a rate. Each public setter writes its field and marks State as Modified. The constructors
 * and GetObjFromDataReader write the fields directly and leave State as the base set it. The copy
 * constructor backs Clone, and ==, Equals and GetHashCode cover the base versioned part plus all
 * six fields.
 */
using System;
using System.Diagnostics;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Объем потребления услуги.
    /// </summary>
    [Serializable]
    public sealed class ServiceUsageVolume : VersionedBusinessObject
    {
        #region Private members

        /// <summary>
        /// The three ids start at -1, and the reader sets any of them to -1 when its column is
        /// NULL.
        /// </summary>
        long accountId = -1L;
        long serviceId = -1L;
        long serviceGroupId = -1L;
        decimal volume;
        DateTime date;
        decimal rate;

        #endregion Private members

        #region Constructor

        /// <summary>
        /// Инициализирует объем потребления услуги.
        /// </summary>
        public ServiceUsageVolume() : base(-1L)
        {
        }

        /// <summary>
        /// Assigns the six fields without touching State. It chains implicitly to the base
        /// parameterless constructor, not to base(-1L) as the parameterless overload does.
        /// </summary>
        public ServiceUsageVolume(long accountId, long serviceId, long serviceGroupId, decimal volume, DateTime date, decimal rate)
        {
            this.accountId = accountId;
            this.serviceId = serviceId;
            this.serviceGroupId = serviceGroupId;
            this.volume = volume;
            this.date = date;
            this.rate = rate;
        }

        /// <summary>
        /// Создает копию объема потребления услуги.
        /// </summary>
        public ServiceUsageVolume(ServiceUsageVolume obj) : base(obj)
        {
            // The field copies bypass the setters, so creating the copy does not mark it Modified;
            // base(obj) handles the inherited part.
            accountId = obj.accountId;
            serviceId = obj.serviceId;
            serviceGroupId = obj.serviceGroupId;
            volume = obj.volume;
            date = obj.date;
            rate = obj.rate;
        }

        /// <summary>
        /// Builds one volume from the current row. Ids, value, date and rate are written to the
        /// fields, bypassing the setters, so State is not marked Modified. "value",
        /// "date" and "rate" are cast directly, so NULL throws InvalidCastException.
        /// </summary>
        public static ServiceUsageVolume GetObjFromDataReader(System.Data.IDataReader dr)
        {
            ServiceUsageVolume obj = new ServiceUsageVolume();

            for (int j = 0; j < dr.FieldCount; j++)
            {
                switch (dr.GetName(j))
                {
                    case "serviceregistrationid":
                        // The id comes from a serviceregistrationid column, and NULL there gives
                        // -1.
                        obj.Id = dr[j] != DBNull.Value ? (long)dr[j] : -1;
                        break;
                    case "accountid":
                        obj.accountId = dr[j] != DBNull.Value ? (long)dr[j] : -1;
                        break;
                    case "serviceid":
                        obj.serviceId = dr[j] != DBNull.Value ? (long)dr[j] : -1;
                        break;
                    case "servicegroupid":
                        obj.serviceGroupId = dr[j] != DBNull.Value ? (long)dr[j] : -1;
                        break;
                    case "value":
                        obj.volume = (decimal)dr[j];
                        break;
                    case "date":
                        obj.date = (DateTime)dr[j];
                        break;
                    case "rate":
                        obj.rate = (decimal)dr[j];
                        break;
                }
            }

            return obj;
        }

        #endregion Constructor

        #region Public properties

        /// <summary>
        /// Every setter marks State as Modified even when the new value equals the old one, so
        /// assigning a property its own value still flags the object.
        /// </summary>
        public long AccountId
        {
            get
            {
                return accountId;
            }
            set
            {
                accountId = value;
                State = Interface.BusinessEntities.State.Modified;
            }
        }
        public long ServiceId
        {
            get
            {
                return serviceId;
            }
            set
            {
                serviceId = value;
                State = Interface.BusinessEntities.State.Modified;
            }
        }
        public long ServiceGroupId
        {
            get
            {
                return serviceGroupId;
            }
            set
            {
                serviceGroupId = value;
                State = Interface.BusinessEntities.State.Modified;
            }
        }
        /// <summary>
        /// Exposes the volume field, which the reader fills from a column named value.
        /// </summary>
        public decimal Value
        {
            get
            {
                return volume;
            }
            set
            {
                volume = value;
                State = Interface.BusinessEntities.State.Modified;
            }
        }
        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
                State = Interface.BusinessEntities.State.Modified;
            }
        }
        public decimal Rate
        {
            get
            {
                return rate;
            }

            set
            {
                rate = value;
                State = Interface.BusinessEntities.State.Modified;
            }
        }

        #endregion Public properties

        #region Implementation of ICloning

        /// <summary>
        /// Возвращает копию объема потребления услуги.
        /// </summary>
        /// <returns>Клон объекта.</returns>
        public override object Clone()
        {
            return new ServiceUsageVolume(this);
        }


        #endregion Implementation of ICloning

        #region Object Overrides

        /// <summary>
        /// Производит сравнение объема потребления услуги с указанным объектом.
        /// </summary>
        /// <param name="obj">Объект для сравнения.</param>
        /// <returns>Возвращает <value>true</value>, если объемы потребления услуги одинаковы.</returns>
        public override bool Equals(object obj)
        {
            return obj is ServiceUsageVolume && this == (ServiceUsageVolume)obj;
        }

        /// <summary>
        /// Unlike the quota classes, this starts from the base hash and mixes in all six fields,
        /// the same set that == compares after the base check.
        /// </summary>
        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            result = (result * 397) ^ accountId.GetHashCode();
            result = (result * 397) ^ serviceId.GetHashCode();
            result = (result * 397) ^ serviceGroupId.GetHashCode();
            result = (result * 397) ^ volume.GetHashCode();
            result = (result * 397) ^ date.GetHashCode();
            result = (result * 397) ^ rate.GetHashCode();
            return result;
        }

        /// <summary>
        /// Производит сравнение двух одинаковых или разных объемов потребления услуги. 
        /// </summary>
        /// <param name="obj1">Объем потребления услуги.</param>
        /// <param name="obj2">Объем потребления услуги.</param>
        /// <returns>Возвращает <value>True</value>, если объемы потребления услуги одинаковы.</returns>
        public static bool operator ==(ServiceUsageVolume obj1, ServiceUsageVolume obj2)
        {
            // Casting to VersionedBusinessObject makes the call bind to that type's operator, so
            // this operator does not recurse into itself.
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                if ((object)obj1 == null)
                {
                    return true;
                }
                // All six fields must match. Decimals compare by value, so a volume of 1.0 equals
                // one of 1.00.
                return (obj1.accountId == obj2.accountId) &&
                       (obj1.serviceId == obj2.serviceId) &&
                       (obj1.serviceGroupId == obj2.serviceGroupId) &&
                       (obj1.volume == obj2.volume) &&
                       (obj1.date == obj2.date) &&
                       (obj1.rate == obj2.rate);
            }
            return false;
        }

        /// <summary>
        /// Производит сравнение двух одинаковых или разных объемов потребления услуги. 
        /// </summary>
        /// <param name="obj1">Объем потребления услуги.</param>
        /// <param name="obj2">Объем потребления услуги.</param>
        /// <returns>Возвращает <value>False</value>, если объемы потребления услуги одинаковы.</returns>
        [DebuggerStepThrough]
        public static bool operator !=(ServiceUsageVolume obj1, ServiceUsageVolume obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }

}
