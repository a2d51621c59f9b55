/*
 * Holds one month's figures for a house-level counter (area, quantity, the month and the edit
 * date) as a versioned business object. It is built with defaults, copied, or read from a data
 * reader row, where only the id is known for the linked HouseCounter. Operator == applies the
 * BusinessObject-level comparison and then checks only Id and DetailMonth, so two details that
 * differ in area or quantity still compare equal.
 */
using System;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Помесячная детализация по общедомовому счетчику
    /// </summary>
    public sealed class HouseCounterDetail : VersionedBusinessObject
    {
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public HouseCounterDetail() : base(-1)
        {
            // Both dates start at DateTime.MinValue, and the linked counter is a new one with id
            // -1, so HouseCounter is non-null on a new instance.
            DetailMonth = DateTime.MinValue;
            EditDate = DateTime.MinValue;
            HouseCounter = new HouseCounter(-1);
        }

        /// <summary>
        /// Конструктор по id
        /// </summary>
        /// <param name="id">Id</param>
        public HouseCounterDetail(long id) : base(id)
        {
            DetailMonth = DateTime.MinValue;
            EditDate = DateTime.MinValue;
            HouseCounter = new HouseCounter(-1);
        }

        /// <summary>
        /// конструктор копирования
        /// </summary>
        /// <param name="id">Id</param>
        public HouseCounterDetail(HouseCounterDetail id)
            : base(id)
        {
            // The linked HouseCounter is shared with the source, not copied.
            HouseCounter = id.HouseCounter;
            GeneralSquare = id.GeneralSquare;
            Quantity = id.Quantity;
            DetailMonth = id.DetailMonth;
            EditDate = id.EditDate;
        }

        // получить объект из dr
        public static HouseCounterDetail GetObjFromDataReader(IDataReader dr)
        {
            // Starts from the defaults. Every column handled below is unboxed without a DBNull
            // check, so any column present must be non-null and of exactly the matching type.
            var houseCounterDetail = new HouseCounterDetail();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "housecounterdetailid":
                        houseCounterDetail.Id = (long)dr[i];
                        break;
                    case "counterid":
                        // The row holds only the counter id, so the linked counter is a new
                        // HouseCounter carrying just that id.
                        houseCounterDetail.HouseCounter = new HouseCounter((long)dr[i]);
                        break;
                    case "generalsquare":
                        houseCounterDetail.GeneralSquare = (decimal)dr[i];
                        break;
                    case "quantity":
                        houseCounterDetail.Quantity = (decimal)dr[i];
                        break;
                    case "detail_month":
                        houseCounterDetail.DetailMonth = (DateTime)dr[i];
                        break;
                    case "editdate":
                        houseCounterDetail.EditDate = (DateTime)dr[i];
                        break;
                    case "version":
                        houseCounterDetail.Version = (DateTime)dr[i];
                        break;

                }
            }
            // Columns missing from the row keep the constructor defaults, including the
            // placeholder counter with id -1.
            return houseCounterDetail;
        }

        /// <summary>
        /// Общедомовой счетчик
        /// </summary>
        public HouseCounter HouseCounter { get; set; }

        /// <summary>
        /// Общая площадь
        /// </summary>
        public decimal GeneralSquare { get; set; }

        /// <summary>
        /// Количество
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Месяц записи
        /// </summary>
        public DateTime DetailMonth { get; set; }

        /// <summary>
        /// Дата редактирования
        /// </summary>
        public DateTime EditDate { get; set; }

        // клонирование, для инкапсулированного копирования.
        public override object Clone()
        {
            // Copies through the copy constructor, so the clone shares the linked counter.
            return new HouseCounterDetail(this);
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
                return false;

            // If parameter cannot be cast to HouseCounterDetail return false.
            if (!(obj is HouseCounterDetail))
                return false;

            // Return true if the fields match.
            return this == (HouseCounterDetail)obj;
        }

        /// <summary>
        /// Mixes the base hash with the linked counter's id and the month, multiplying by 397
        /// before each XOR. HouseCounter must be non-null, as all constructors ensure.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            hash = (hash * 397) ^ HouseCounter.Id.GetHashCode();
            hash = (hash * 397) ^ DetailMonth.GetHashCode();
            return hash;
        }

        /// <summary>
        /// The cast to BusinessObject makes the first comparison use the BusinessObject-level ==
        /// rather than this operator, which would otherwise call itself.
        /// </summary>
        public static bool operator ==(HouseCounterDetail obj1, HouseCounterDetail obj2)
        {
            // ReSharper disable once PossibleMistakenCallToGetType.2
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {

                // ReSharper disable once PossibleMistakenCallToGetType.2
                if ((object)obj1 == null)
                    return true;

                // Id is checked again here together with DetailMonth; area, quantity, edit date
                // and the linked counter are not compared.
                return obj1.Id == obj2.Id && obj1.DetailMonth == obj2.DetailMonth;
            }
            return false;
        }

        public static bool operator !=(HouseCounterDetail obj1, HouseCounterDetail obj2)
        {
            // Defined through == so the two operators always agree.
            return !(obj1 == obj2);
        }
    }
}
