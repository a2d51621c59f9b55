namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Subcategory of a setting. Equality uses the id and both descriptions, but not
    /// mssc_use_template.
    /// </summary>
    public class JuristSettingValueSubCategory
    {
        /// <summary>
        /// Уникальный идентификатор (инциндекс) настроек на языке приложения
        /// </summary>
        public string mssc_id
        {
            get;
            set;
        }
        /// <summary>
        /// Описание назначения юридической переменной
        /// </summary>
        public string mssc_description
        {
            get;
            set;
        }
        /// <summary>
        /// Описание производного(вторичного) значения юридической переменной
        /// </summary>
        public string mssc_slave_description
        {
            get;
            set;
        }
        public bool mssc_use_template
        {
            get;
            set;
        }
        /// <summary>
        /// Display text is the description, so it can be null.
        /// </summary>
        public override string ToString()
        {
            return mssc_description;
        }
        #region Сравнение переменных при отладке

        /// <summary>
        /// Сравнение категории
        /// </summary>
        /// <param name="obj"></param> 
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return obj is JuristSettingValueSubCategory &&
                   mssc_id == (obj as JuristSettingValueSubCategory).mssc_id &&
                   mssc_description == (obj as JuristSettingValueSubCategory).mssc_description &&
                   mssc_slave_description == (obj as JuristSettingValueSubCategory).mssc_slave_description;
        }

        /// <summary>
        /// Придумать уникальный хэш для категории 
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // A null string field adds 0, as Equals takes nulls too.
            var result = 0;
            result = (result * 397) ^ (mssc_id != null ? mssc_id.GetHashCode() : 0);
            result = (result * 397) ^ (mssc_description != null ? mssc_description.GetHashCode() : 0);
            result = (result * 397) ^ (mssc_slave_description != null ? mssc_slave_description.GetHashCode() : 0);
            return result;
        }
        #endregion
    }
}
