using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Класс, описывающий замещение для физлица
    /// </summary>
    public class PhysicalpersonSubstitution
    {
        /// <summary>
        /// Идентификатор замены
        /// </summary>
        public long SubstitutionId { get; set; }

        /// <summary>
        /// Идентификатор физлица, которое заменяли
        /// </summary>
        public long DropPhysicalpersonId { get; set; }

        /// <summary>
        /// Фамилия имя отчество замещенного физлица
        /// </summary>
        public string FIO { get; set; }

        /// <summary>
        /// Список объектов, в которые вносили изменения
        /// </summary>
        public List<SubstitutionLog> SubstitutionLogs { get; set; } 
    }
}
