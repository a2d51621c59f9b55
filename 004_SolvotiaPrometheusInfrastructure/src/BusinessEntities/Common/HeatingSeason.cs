/*
 * Stores a heating season period for an address at a given hierarchy level, with a note, the
 * changing user and the CreatedAfterDbClose flag. GetObjFromDataReader reads a row over the
 * constructor defaults and substitutes boundary dates for null date columns. Two display
 * properties format the period and the change author. Equality and hashing both use the address
 * object, Id and both dates, checked after the plain BusinessObject comparison.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public sealed class HeatingSeason : VersionedBusinessObject
    {
        #region .ctor

        /// <summary>
        /// Defaults the start to October 1 of the current year and the end to the shared maximum
        /// date; AddressLevel -1 marks no level.
        /// </summary>
        public HeatingSeason()
        {
            Address = string.Empty;
            AddressGroup = string.Empty;
            AddressLevel = -1;
            AddressObject = string.Empty;
            PeriodStartDate = new DateTime(DateTime.Now.Year, 10, 1); //первое число октября текущего года
            PeriodEndDate = Constants.Base.DatePeriodMax;
            Note = string.Empty;
        }
        

        /// <summary>
        /// Copy constructor for the address fields, the period, the note and the backdating flag.
        /// </summary>
        public HeatingSeason(HeatingSeason obj)
            : base(obj)
        {
            Address = obj.Address;
            AddressGroup = obj.AddressGroup;
            AddressLevel = obj.AddressLevel;
            AddressObject = obj.AddressObject;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            Note = obj.Note;
            CreatedAfterDbClose = obj.CreatedAfterDbClose;
        }

        /// <summary>
        /// Null-tolerant columns take fallbacks: the address texts become empty, a null start date
        /// becomes Constants.Base.DatePeriodStart, and a null end date or version becomes
        /// Constants.Base.DatePeriodMax. heating_season_id, address_level, created_after_db_close
        /// and note are cast directly and throw on DBNull. No column feeds AddressGroup, so it
        /// keeps its empty default.
        /// </summary>
        public static HeatingSeason GetObjFromDataReader(IDataReader dr)
        {
            var result = new HeatingSeason();
            for (var i = 0; i < dr.FieldCount; i++)
                
                switch (dr.GetName(i))
                {
                    case "heating_season_id":
                        result.Id = (long) dr[i];
                        break;
                    case "address_level":
                        result.AddressLevel = (long) dr[i];
                        break;

                   case ("address"):
                       result.Address = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;

                    case ("addressobjectid"):
                        result.AddressObject = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;

                    case ("periodstartdate"):
                        result.PeriodStartDate = dr[i] != DBNull.Value ? (DateTime) dr[i] : Constants.Base.DatePeriodStart;
                        break;
                    case ("periodenddate"):
                        result.PeriodEndDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Constants.Base.DatePeriodMax;
                        break;

                    case ("event_user"):
                       result.EventUser = dr[i] != DBNull.Value ? (string)dr[i] : string.Empty;
                        break;

                    case ("created_after_db_close"):
                        result.CreatedAfterDbClose = (bool) dr[i];
                        break;

                    case ("version"):
                        // A null version becomes the maximum period date, which
                        // GetEventUserAndTime then shows as the change date.
                        result.Version = dr[i] != DBNull.Value ? (DateTime)dr[i] : Constants.Base.DatePeriodMax;
                        break;
                  
                    case ("note"):
                        result.Note = (string) dr[i];
                        break;

                }
            return result;
        }
        #endregion

        #region Properties

        public long AddressLevel { get; set; }
        /// <summary>Адрес (или другой текст, соответствующий уровню, т.е. улица, населенный пункт, район,..)</summary>
        public string Address { get; set; }

        /// <summary>Код иерархии</summary>
        public string AddressGroup { get; set; }

        /// <summary>Код объекта</summary>
        public string AddressObject { get; set; }

        public DateTime PeriodStartDate { get; set; }

        public DateTime PeriodEndDate { get; set; }

        /// <summary>Примечание</summary>
        public string Note { get; set; }

        ///<summary>Представление информации о периоде в виде строки</summary>
        public string GetPeriod
        {
            // The format of the two-date text comes entirely from Constants.Base.GetPeriod.
            get { return Constants.Base.GetPeriod(PeriodStartDate, PeriodEndDate); }
        }

        ///<summary>Представление информации о пользователе, изменившем запись и времени изменения записи</summary>
        public string GetEventUserAndTime
        {
            // Yields the user text followed by Version's short date in parentheses, formatted by
            // the current culture.
            get { return EventUser + " (" + Version.ToShortDateString() + ")"; }
        }

        ///<summary>Создана ли запись о начале отопительного сезона задним числом </summary>
        public bool CreatedAfterDbClose { get; set; }

        #endregion
        #region Overrides
        public override object Clone()
        {
            return new HeatingSeason(this);
        }

        public override bool Equals(Object obj)
        {
            return (obj is HeatingSeason) && (this == (HeatingSeason)obj);
        }

        /// <summary>
        /// Hashes the same four fields that == compares, with a null AddressObject counted as 0, so
        /// objects equal under == get equal hashes whenever their base hashes agree.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ (AddressObject != null ? AddressObject.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Id.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodStartDate.GetHashCode();
                hashCode = (hashCode * 397) ^ PeriodEndDate.GetHashCode();
                return hashCode;
            }
        }
        #endregion

        #region Operators

        /// <summary>
        /// After the base BusinessObject check, requires equal AddressObject, Id and both dates;
        /// Address, AddressLevel, Note and the flag are not compared.
        /// </summary>
        public static bool operator ==(HeatingSeason obj1, HeatingSeason obj2)
        {
            if ((BusinessObject)obj1 != (BusinessObject)obj2)
                return false;
            if (ReferenceEquals(null, obj1))
                return true;

            return (obj1.AddressObject == obj2.AddressObject) &&
                   (obj1.Id == obj2.Id) &&
                   (obj1.PeriodStartDate == obj2.PeriodStartDate) &&
                   (obj1.PeriodEndDate == obj2.PeriodEndDate);
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(HeatingSeason obj1, HeatingSeason obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion

        /// <summary>
        /// A public static field, not a constant, holding a Russian-language display name; any
        /// assignment to it changes the value for every caller.
        /// </summary>
        public static string RusName = "период отопительного сезона";
    }
}
