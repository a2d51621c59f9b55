/*
 * Output targets 0 to 4; somNoOut, 0, is what an unset field holds.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public enum ESuitOutMode
    {
        somNoOut = 0,
        somPrinter = 1,
        somPDF = 2,
        somViewer = 3,
        somExcel = 4
    }
}
