namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Класс, описывающий объекты системы, которые были изменены при замещении физлица. 
    /// </summary>
    public class SubstitutionLog
    {
        /// <summary>
        /// Идентификатор записи журнала замены
        /// </summary>
        public long SubstitutionLogId { get; set; }

        /// <summary>
        /// Название таблицы, в которую внесены замены
        /// </summary>
        public string SubstitutionType { get; set; }

        /// <summary>
        /// Путь к изменяемому реквизиту
        /// </summary>
        public string SubstitutionRoute { get; set; }

        /// <summary>
        /// Идентификатор в таблице, в которую внесены замены (ККУ, ЛС, доверенность и прочее)
        /// </summary>
        public long SubstitutionRecId { get; set; }

        /// <summary>
        /// Описание записи (ФИО ЛС, наименование доверенности и прочее)
        /// </summary>
        public string SubstitutionRecDescription { get; set; }

        /// <summary>
        /// Строковое представление объекта
        /// </summary>
        public override string ToString()
        {
            // Only the table name is shown, so several log entries for the same table display
            // identically.
            return SubstitutionType;
        }
    }
}
