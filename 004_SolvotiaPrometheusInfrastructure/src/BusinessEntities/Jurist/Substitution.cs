using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Класс, описывающий замену физлица
    /// </summary>
    public class Substitution
    {
        /// <summary>
        /// Идентификатор замены физлица
        /// </summary>
        public long SubstitutionId
        {
            get;
            set;
        }

        /// <summary>
        /// Идентификатор физлица, на которое произведено замещение
        /// </summary>
        public long PhysicalpersonId
        {
            // This is the person who takes the place of every person listed in Substitutions.
            get;
            set;
        }

        /// <summary>
        /// Дата действия
        /// </summary>
        public DateTime EventDate
        {
            get;
            set;
        }

        /// <summary>
        /// Оператор, внесший запись
        /// </summary>
        public string EventUser
        {
            get;
            set;
        }

        /// <summary>
        /// Список замещаемых физиц
        /// </summary>
        public List<PhysicalpersonSubstitution> Substitutions { get; set; }
    }
}
