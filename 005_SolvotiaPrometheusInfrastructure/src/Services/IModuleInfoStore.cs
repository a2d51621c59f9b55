/*
 * Contract for a source that returns the module list as XML text.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
	public interface IModuleInfoStore
	{
		#region Public Methods and Operators

		string GetModuleListXml();

		#endregion
	}
}
