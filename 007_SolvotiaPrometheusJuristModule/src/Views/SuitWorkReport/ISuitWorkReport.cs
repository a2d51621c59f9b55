using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.JuristModule.Views.SuitWorkReport
{
    /// <summary>
    ///Интерфейс представления отчет по исковой работе
    /// </summary>
	public interface ISuitWorkReport
	{ 
        /// <summary>
        /// Reloads the address groups the report filters by.
        /// </summary>
        void ReloadAddressGroup();
	}	
}
