namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Объект хранения данных о типе судебного участка.
    /// </summary>
    public class JudicialSectorType
    {
        #region Члены доступа внутренним данным

        /// <summary>
        /// Идентификатор типа судебного участка
        /// </summary>
        public long jst_id { get; set; }

        /// <summary>
        /// Название типа судебного участка
        /// </summary>
        public string jst_description { get; set; }

        /// <summary>
        /// Является ли тип мировым.
        /// </summary>
        public bool jst_is_peace { get; set; }

        /// <summary>
        /// Является ли тип районным.
        /// </summary>
        public bool jst_is_district { get; set; }

        /// <summary>
        /// Является ли тип областным.
        /// </summary>
        public bool jst_is_regional { get; set; }

        /// <summary>
        /// Еще не сохраненная запись.
        /// </summary>
        public bool is_new
        {
            // An id of -1 marks an unsaved record, and the default constructor produces exactly
            // that.
            get { return this.jst_id == -1; }
        }

        #endregion


        #region Методы

        /// <summary>
        /// Сравнивает идентификаторы объектов типа судебного участка.
        /// </summary>
        /// <param name="obj">Объект для сравнения.</param>
        /// <result>Равны ли объекты.</result>
        public override bool Equals(object obj)
        {
            // The id, the description and all three court-level flags must match. The flags are
            // independent, so nothing here prevents more than one being true.
            return ((obj is JudicialSectorType) &&
                (this.jst_id == (obj as JudicialSectorType).jst_id) &&
                (this.jst_description == (obj as JudicialSectorType).jst_description) &&
                (this.jst_is_peace == (obj as JudicialSectorType).jst_is_peace) &&
                (this.jst_is_district == (obj as JudicialSectorType).jst_is_district) &&
                (this.jst_is_regional == (obj as JudicialSectorType).jst_is_regional));
        }

        /// <summary>
        /// Считает хэш-код объекта.
        /// </summary>
         /// <result>Хэш-код объекта.</result>
       public override int GetHashCode()
        {
            int result = this.jst_id.GetHashCode();
            // jst_id is part of the hash, as Equals compares it. A null description
            // throws here.
            result = (result * 397) ^ this.jst_description.GetHashCode();
            result = (result * 397) ^ this.jst_is_peace.GetHashCode();
            result = (result * 397) ^ this.jst_is_district.GetHashCode();
            result = (result * 397) ^ this.jst_is_regional.GetHashCode();
            return result;
        }

        /// <summary>
        /// Переопределяет стандартный метод преобразования в строку.
        /// </summary>
        /// <returns>Строковое представление объекта.</returns>
        public override string ToString()
        {
            // Shows the description only. This is the text displayed wherever the type appears in
            // a list.
            return string.Format("{0}", this.jst_description);
        }

        #endregion


        #region Конструкторы

        /// <summary>
        /// Конструктор класса по умолчанию.
        /// </summary>
        public JudicialSectorType()
            : this(-1)
        {
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="id">Идентификатор объекта.</param>
        public JudicialSectorType(long id)
        {
            this.jst_id = id;
            // All three flags start false, so a new type belongs to no court level.
            this.jst_description = string.Empty;
        }

        #endregion

    }
}
