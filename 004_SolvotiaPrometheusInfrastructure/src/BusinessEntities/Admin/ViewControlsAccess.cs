namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Access setting for one named control; by default a control is enabled.
    /// </summary>
    public class ViewControlsAccess
    {
        //! Уникальное наименование контрола на представлении
        public string name { get; set; }
        //! Возможность его использования
        public bool enable { get; set; }
        /// <summary> Конструктор </summary>
        public ViewControlsAccess()
        {
            name = string.Empty;
            enable = true;
        }
    }    
}
