/*
 * String constants that name the module assembly file and its .frx report templates, all written
 * as dotted paths under the module namespace.
 */
namespace Solvotia.Prometheus.JuristModule.Constants
{
    public static class ReportTemplateNames
    {
        public const string JuristModuleName = "Solvotia.Prometheus.JuristModule.dll";
        /// <summary>
        /// Unlike the other templates, the Plea template sits under an extra PleaFrx segment.
        /// </summary>
        public const string Plea = "Solvotia.Prometheus.JuristModule.ReportTemplates.PleaFrx.Plea.frx";
        public const string DebtByLawsuitInfoReport = "Solvotia.Prometheus.JuristModule.ReportTemplates.DebtByLawsuitInfoReport.frx";
        public const string EnforcementProceedingsRegister = "Solvotia.Prometheus.JuristModule.ReportTemplates.EnforcementProceedingsRegister.frx";
        public const string CourtOrderReport = "Solvotia.Prometheus.JuristModule.ReportTemplates.CourtOrder.frx";
        public const string SuitDelayReport = "Solvotia.Prometheus.JuristModule.ReportTemplates.SuitDelayReport.frx";
        public const string ReturnWithoutPerforming = "Solvotia.Prometheus.JuristModule.ReportTemplates.ReturnWithoutPerformingReport.frx";
        /// <summary>
        /// The constant's name puts 4 before Performing, while its value puts 4 after Performing.
        /// </summary>
        public const string ReturnWithout4Performing = "Solvotia.Prometheus.JuristModule.ReportTemplates.ReturnWithoutPerforming4Report.frx";
    }
}
