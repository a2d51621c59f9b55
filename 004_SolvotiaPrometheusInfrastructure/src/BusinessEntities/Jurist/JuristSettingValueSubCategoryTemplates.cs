namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Template parameter belonging to a subcategory, linked through msst_mssc_id.
    /// </summary>
    public class JuristSettingValueSubCategoryTemplates
    {
        /// <summary>
        /// Идентификатор параметра шаблона 
        /// </summary>
        public string msst_str_id
        {
            get;
            set;
        }
        /// <summary>
        /// Идентификатор под-категории которой принадлежит данный шаблон параметров
        /// </summary>
        public string msst_mssc_id
        {
            get;
            set;
        }
        /// <summary>
        /// Описание шаблона 
        /// </summary>
        public string msst_description
        {
            get;
            set;
        }
    }
}
