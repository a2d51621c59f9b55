namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Value type, whose msvt_type string is the format that JuristSettingValue.Parce interprets,
    /// for example "decimal[10.2]".
    /// </summary>
    public class JuristSettingValueType
    {
        /// <summary>
        /// Идентификатор (Значение) типа (id_группы)
        /// </summary> 
        public string msvt_type
        {
            get;
            set;
        }

        /// <summary>
        /// Описание обозначаемое типом (captin_id)
        /// </summary>
        public string msvt_type_caption
        {
            get;
            set;
        }
        public override string ToString()
        {
            return msvt_type_caption;
        }

        #region Сравнение 
        /// <summary>
        /// Придумать уникальный хэш для типа
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // A null field throws.
            var result = 0;
            result = (result * 397) ^ msvt_type.GetHashCode();
            result = (result * 397) ^ msvt_type_caption.GetHashCode();
            return result;
        }
        /// <summary>
        /// Сравнение типа
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return obj is JuristSettingValueType &&
                   msvt_type == (obj as JuristSettingValueType).msvt_type &&
                   msvt_type_caption == (obj as JuristSettingValueType).msvt_type_caption;
        }

        #endregion Сравнение
    }
}
