/*
 * Three report types with explicit values 0 to 2; srtHeatRegion is the default.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public enum SuitWorkReportType
    {
        srtHeatRegion = 0,
        srtAddress = 1,
        srtAddressGroup = 2
    }
}
