/*
 * Contract for a service at a settable Url that returns a profile catalog string for given roles.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
	public interface IProfileCatalogService
	{
		#region Public Properties

		string Url { get; set; }

		#endregion

		#region Public Methods and Operators

		string GetProfileCatalog(string[] roles);

		#endregion
	}
}
