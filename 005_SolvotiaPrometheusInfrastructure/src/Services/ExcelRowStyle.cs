/*
 * Three row styles, numbered 0 to 2: default, bad and attention.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
	public enum ExcelRowStyle
	{
		ersDefault = 0,
		ersBad = 1,
		ersAttention = 2
	}
}
