/*
 * Office applications that GetComponentPath maps to executable names.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Utility
{
	public enum OfficeComponent
	{
		Word = 0,
		Excel = 1,
		PowerPoint = 2,
		Outlook = 3
	}
}
