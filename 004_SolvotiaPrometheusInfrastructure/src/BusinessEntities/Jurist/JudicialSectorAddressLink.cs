namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Объект связи судебных участков и адресов
    /// </summary>
    public class JudicialSectorAddressLink
    {
        #region Члены доступа внутренним данным

        /// <summary>
        /// Идентификатор связки
        /// </summary>
        public long addrlink_id { get; set; }

        /// <summary>
        /// Глобальный идентификатор адреса
        /// </summary>
        public string addrlink_addressobjectid { get; set; }

        /// <summary>
        /// Судебный участок.
        /// </summary>
        private JudicialSector _addrlink_judicial_sector;

        /// <summary>
        /// Setting the sector also sets addrlink_js_id, to -1 for null or to the sector's js_id
        /// otherwise. The id has no setter, so this property is the only way to change it.
        /// </summary>
        public JudicialSector addrlink_judicial_sector
        {
            get { return _addrlink_judicial_sector; }
            set 
            { 
                _addrlink_judicial_sector = value;
                // The id is captured at the moment of assignment. Changing js_id on the same
                // sector object later does not update addrlink_js_id.
                if (_addrlink_judicial_sector == null)
                    _addrlink_js_id = -1;
                else
                    _addrlink_js_id = _addrlink_judicial_sector.js_id;
            }
        }


        private long _addrlink_js_id= -1;

        /// <summary>
        /// Идентификатор судебного участка
        /// </summary>
        public long addrlink_js_id
        {
            get { return _addrlink_js_id; }
        }

        /// <summary>
        /// Новая запись
        /// </summary>
        public bool is_new
        {
            // An id of -1 marks an unsaved record, and the default constructor produces exactly
            // that.
            get { return this.addrlink_id == -1; }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Сравнивает идентификаторы объектов судебного участка и адреса.
        /// </summary>
        /// <param name="obj">Объект для сравнения.</param>
        /// <result>Равны ли объекты.</result>
        public override bool Equals(object obj)
        {
            // Sectors are compared through JudicialSector.Equals, which checks every sector field.
            // Two links to the same sector id with different sector details are therefore not
            // equal.
            return ((obj is JudicialSectorAddressLink) &&
                (this.addrlink_id == (obj as JudicialSectorAddressLink).addrlink_id) &&
                (this.addrlink_addressobjectid == (obj as JudicialSectorAddressLink).addrlink_addressobjectid) &&
                object.Equals(this.addrlink_judicial_sector, (obj as JudicialSectorAddressLink).addrlink_judicial_sector));
        }

        /// <summary>
        /// Считает хэш-код объекта.
        /// </summary>
         /// <result>Хэш-код объекта.</result>
       public override int GetHashCode()
        {
            int result = 0;
            // Each field is folded in with the common multiply-by-397-and-xor step. The int
            // multiplication wraps silently on overflow.
            result = (result * 397) ^ this.addrlink_id.GetHashCode();
            result = (result * 397) ^ (this.addrlink_addressobjectid != null ? this.addrlink_addressobjectid.GetHashCode() : 0);
            result = (result * 397) ^ (this.addrlink_judicial_sector != null ? this.addrlink_judicial_sector.GetHashCode() : 0);
            return result;
        }

        /// <summary>
        /// Переопределяет стандартный метод преобразования в строку.
        /// </summary>
        /// <returns>Строковое представление объекта.</returns>
        public override string ToString()
        {
            // Shows only the address object id, not the sector.
            return string.Format("{0}", this.addrlink_addressobjectid);
        }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Конструктор класса по умолчанию.
        /// </summary>
        public JudicialSectorAddressLink()
            : this(-1)
        {
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="id">Идентификатор объекта.</param>
        public JudicialSectorAddressLink(long id)
        {
            this.addrlink_id = id;
            this.addrlink_addressobjectid = string.Empty;
            // This goes through the property setter so addrlink_js_id is also set to -1 at
            // construction.
            this.addrlink_judicial_sector = null;
        }

        #endregion

    }
}
