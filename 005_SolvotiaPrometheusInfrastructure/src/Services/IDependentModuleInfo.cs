/*
 * Extends CompositeUI module info with a name and a list of dependency strings.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
	using System.Collections.Generic;

	using Microsoft.Practices.CompositeUI.Configuration;

	public interface IDependentModuleInfo : IModuleInfo
	{
		#region Public Properties

		IList<string> Dependencies { get; }

		string Name { get; }

		#endregion
	}
}
