/*
 * Contract that turns an XML string into an array of CompositeUI module info objects.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
	using Microsoft.Practices.CompositeUI.Configuration;

	public interface ISolutionProfileParser
	{
		#region Public Methods and Operators

		IModuleInfo[] Parse(string xml);

		#endregion
	}
}
