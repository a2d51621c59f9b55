/*
 * Holds one audit record for a period: the period id plus the event time, user, period status and
 * change text, all kept as strings. GetObjFromDataReader builds an instance from the reader's
 * current row by matching column names. The == operator and GetHashCode both use the id, user,
 * time and status together with the base class part, and neither of them looks at Changes.
 */
using System;
using System.Data;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Audit
{
    /// <summary>
    /// Класс отражающий запись аудита
    /// </summary>
    [Serializable]
    public sealed class AuditPeriodHistory : VersionedBusinessObject
    {
        #region constructors

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public AuditPeriodHistory()
            : base(-1)
        {
            // The three strings start empty rather than null so that GetHashCode, which calls
            // GetHashCode on each of them, works on a freshly built instance. Changes is left
            // null.
            this.EventTime = string.Empty;
            this.EventUser = string.Empty;
            this.PeriodStatus = string.Empty;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Метод заполняет объект из DataReader
        /// </summary>
        public static AuditPeriodHistory GetObjFromDataReader(IDataReader dr)
        {
            var obj = new AuditPeriodHistory();
            // Columns are matched by name, so their order does not matter. Names not listed are
            // ignored, a column that is absent keeps the constructor default, and a repeated name
            // lets its last occurrence win.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "period_id":
                        {
                            // Each cast is a direct unboxing, so the column must already hold
                            // exactly that type: period_id must come back as a 64-bit integer. A
                            // DBNull in any of these columns throws InvalidCastException.
                            obj.Id = (long)dr[i];
                            break;
                        }
                    case "event_time":
                        {
                            obj.EventTime = (string)dr[i];
                            break;
                        }
                    case "event_user":
                        {
                            obj.EventUser = (string)dr[i];
                            break;
                        }
                    case "period_status":
                        {
                            obj.PeriodStatus = (string)dr[i];
                            break;
                        }
                    case "changes":
                        {
                            obj.Changes = (string)dr[i];
                            break;
                        }
                }
            }

            return obj;
        }

        /// <summary>
        /// Клонирование объекта
        /// </summary>
        public override object Clone()
        {
            return new AuditPeriodHistory();
        }

        /// <summary>
        /// Перегруженный метод класса object
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return Equals(obj as AuditPeriodHistory);
        }

        /// <summary>
        /// Перегруженный метод класса object
        /// </summary>
        public override int GetHashCode()
        {
            // Starts from the base class hash and folds in user, time, status and id by
            // multiplying by 397 and XOR-ing. These are the same fields the == operator compares.
            int hashCode = base.GetHashCode();
            hashCode = (hashCode * 397) ^ EventUser.GetHashCode();
            hashCode = (hashCode * 397) ^ EventTime.GetHashCode();
            hashCode = (hashCode * 397) ^ PeriodStatus.GetHashCode();
            hashCode = (hashCode * 397) ^ Id.GetHashCode();
            return hashCode;
        }



        #endregion

        #region public properties

        /// <summary>
        /// Пользователь, выполнивший событие
        /// </summary>
        public string EventUser
        {
            get;
            set;
        }
 
        /// <summary>
        /// Время события
        /// </summary>
        public string EventTime
        {
            get;
            set;
        }

        /// <summary>
        /// Статус периода
        /// </summary>
        public string PeriodStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Изменения
        /// </summary>
        public string Changes
        {
            get;
            set;
        }
       
        #endregion

        #region operators

        /// <summary>
        /// Метод сравнение объектов для оператора =
        /// </summary>
        public static bool operator ==(AuditPeriodHistory obj1, AuditPeriodHistory obj2)
        {

            // Casting both sides to VersionedBusinessObject calls the base class operator; writing
            // obj1 == obj2 here would call this operator again and recurse. The fields below are
            // compared only when that base check passes.
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                // If the base check accepted the pair and obj1 is null, the result is true without
                // reading any member of obj1.
                if (ReferenceEquals(null, obj1))
                    return true;
                // Changes is not compared, so two records that differ only in their change text
                // count as equal.
                return ((obj1.Id == obj2.Id)
                     && (obj1.EventUser == obj2.EventUser)
                     && (obj1.EventTime == obj2.EventTime)
                     && (obj1.PeriodStatus == obj2.PeriodStatus));
            }

            return false;
        }

        /// <summary>
        /// Метод сравнение объектов для оператора!=
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(AuditPeriodHistory obj1, AuditPeriodHistory obj2)
        {
            // Defined through ==, so the two operators always give opposite answers.
            return (!(obj1 == obj2));
        }

        #endregion 
    }
}
