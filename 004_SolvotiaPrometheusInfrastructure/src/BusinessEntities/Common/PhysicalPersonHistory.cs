using System;
using System.Data;

using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Класс - история лицевого счета
    /// </summary>
    public sealed class PhysicalPersonHistory : BusinessObject
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public PhysicalPersonHistory() :
            this(-1)
        { }

        /// <summary>
        /// Конструктор
        /// </summary>
        public PhysicalPersonHistory(long id) :
            base(id)
        {
            // Defaults avoid nulls. -1 marks an unset id and Base.DatePeriodStart marks an unset
            // date, so nested ids can be read without null checks.
            PhysicalPerson = new PhysicalPerson();
            AccountId = -1;
            ValidtillDate = Base.DatePeriodStart;
            ChangeDate = Base.DatePeriodStart;
            ChangebyUser = string.Empty;
            ChangeComment = string.Empty;
            DocumentPeriod = new DocumentPeriod();
        }

        /// <summary>
        /// Конструктор - копирования
        /// </summary>
        public PhysicalPersonHistory(PhysicalPersonHistory obj)
            : base(obj)
        {
            Id = obj.Id;
            PhysicalPerson = obj.PhysicalPerson;
            AccountId = obj.AccountId;
            ValidtillDate = obj.ValidtillDate;
            ChangeDate = obj.ChangeDate;
            ChangebyUser = obj.ChangebyUser;
            ChangeComment = obj.ChangeComment;
            DocumentPeriod = obj.DocumentPeriod;
        }

        /// <summary>
        /// Получить значения объекта из DataReader
        /// </summary>
        /// <param name="dr">IDataReader</param>
        public static PhysicalPersonHistory GetObjFromDataReader(IDataReader dr)
        {
            var obj = new PhysicalPersonHistory();

            // Columns are matched by name. Their order does not matter, unknown columns are
            // ignored, and a column absent from the row keeps the constructor default.
            for (var i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case "physicalpersonhistory_id":
                        // The id column has no DBNull check and must hold a non-null 64-bit value,
                        // because unboxing to long accepts nothing else.
                        obj.Id = (long)dr[i];
                        break;
                    case "physicalpersonid":
                        // The person with the name the row keeps (the name before the change). A
                        // null column gives a PhysicalPerson whose id is -1.
                        obj.PhysicalPerson = PhysicalPerson.GetObjFromDataReader(dr);
                        break;
                    case "accountid":
                        obj.AccountId = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                        break;
                    case "validtilldate":
                        // A null date becomes Base.DatePeriodStart, the same value the constructor
                        // sets, so a null column and a missing column look the same afterwards.
                        obj.ValidtillDate = dr[i] != DBNull.Value ? (System.DateTime)dr[i] : Base.DatePeriodStart;
                        break;
                    case "changebyuser":
                        obj.ChangebyUser = dr[i] != DBNull.Value ? (string)dr[i] : "";
                        break;
                    case "changecomment":
                        obj.ChangeComment = dr[i] != DBNull.Value ? (string)dr[i] : "";
                        break;
                    case "document_period_id":
                        obj.DocumentPeriod = new DocumentPeriod(dr[i] != DBNull.Value ? (long)dr[i] : -1);
                        break;
                    case "changedate":
                        obj.ChangeDate = dr[i] != DBNull.Value ? (System.DateTime)dr[i] : Base.DatePeriodStart;
                        break;
                }

            return obj;
        }

#region Свойства

        /// <summary>
        /// Владелец лицевого счета
        /// </summary>
        public PhysicalPerson PhysicalPerson { get; set; }

        /// <summary>
        /// Номер лицевого счета
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// Дата окончания действия информации о лицевом счете
        /// </summary>
        public System.DateTime ValidtillDate { get; set; }

        /// <summary>
        /// Дата изменения записи
        /// </summary>
        public System.DateTime ChangeDate { get; set; }

        /// <summary>
        /// Имя пользователя, вносившего изменения
        /// </summary>
        public string ChangebyUser { get; set; }

        /// <summary>
        /// Комментарий к последнему внедоговорному изменению
        /// </summary>
        public string ChangeComment { get; set; }

        /// <summary>
        /// Период
        /// </summary>
        public DocumentPeriod DocumentPeriod { get; set; }

#endregion

        /// <summary>
        /// Клонирование объекта
        /// </summary>
        public override object Clone()
        {
            return new PhysicalPersonHistory(this);
        }

        /// <summary>
        /// Переопределение метода Equals для тестирования объекта на равнозначность
        /// </summary>
        /// <param name="obj">объект для тестирования</param>
        public override bool Equals(object obj)
        {
            // Equality goes through operator ==, so Equals and == always agree.
            return obj is PhysicalPersonHistory && this == (PhysicalPersonHistory)obj;
        }

        /// <summary>
        /// Перегрузка метода GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // Equal objects must hash alike, so only fields that == compares belong in this
            // combination.
            var hashCode = base.GetHashCode();

            hashCode = (hashCode * 397) ^ Id.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Переопределение оператора ==
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator ==(PhysicalPersonHistory obj1, PhysicalPersonHistory obj2)
        {
            // The casts make this call the BusinessObject operator; without them the call would
            // resolve to this operator and recurse without end.
            if (!((BusinessObject)obj1 == (BusinessObject)obj2))
                return false;

            // The base check has already passed here. Returning true for a null obj1 keeps obj1.Id
            // below from being read on null.
            if (obj1 is null)
                return true;

            return obj1.Id == obj2.Id;
        }

        /// <summary>
        /// Переопределение оператора !=
        /// </summary>
        /// <param name="obj1">первый объект</param>
        /// <param name="obj2">второй объект</param>
        public static bool operator !=(PhysicalPersonHistory obj1, PhysicalPersonHistory obj2)
        {
            // Defined through == so the two operators cannot disagree.
            return !(obj1 == obj2);
        }
    }
}
