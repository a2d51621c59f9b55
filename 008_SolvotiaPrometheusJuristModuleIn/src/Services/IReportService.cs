/*
 * Declares the jurist module's reporting contract. The query methods build ADO.NET DataTables from
 * account and service-group ids, date ranges, string filters, id arrays and boolean flags. The
 * Load methods act on a WinForms ReportViewer that the caller passes in, so they fill an existing
 * viewer and do not create one. Several queries take an optional suit or person id that falls back
 * to -1 when omitted. The write-off queries take a DocumentPeriod, and one of them has a separate
 * variant for printing.
 */
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using System;
using System.Data;
namespace Solvotia.Prometheus.JuristModule.Interface.Services
{
    public interface IReportService
    {
        /// <summary>
        /// The begin and end dates bound the period, the fraction is passed as two separate ints,
        /// numerator and denominator, and suitid falls back to -1.
        /// </summary>
        DataTable GetChargePenalty(long accountId, long servicegroupId, DateTime begin, DateTime end, int numerator, int denominator, long suitid = -1);

        DataTable GetChargePayment(long accountId, long servicegroupId, DateTime start, DateTime end, bool isServiceCombined, DateTime actualDate, long physicalpersonId = -1);

        DataTable GetPleaAccountView(DateTime dateshear, long accountId, long serviceGroupId, long suitId = -1);

        DataTable GetSuitWorkData(DateTime month, SuitWorkReportAddressGroup addressGroup);

        DataTable GetSuitPaymentsData(DateTime start, DateTime end, long[] idStates);

        DataTable GetDebtWorAnalysisReport(String reportFiltter, bool totalReport);

        DataTable GetPaymentsBySanctionType(DateTime monthStart, DateTime monthEnd, bool Consolidated, string address, long accountId,
                                            bool useFreeDocs, bool ignSubsidy);

        DataTable GetReturnWithoutPerforming(string address, bool useCurrBalance);

        DataTable GetReturnWithout4Performing(string address, bool useCurrBalance, DateTime begin, DateTime end);

        void SetEmbeddedReportsPath(string reportsPath);

        String GetEmbeddedReportsPath();

        void LoadReport(ReportViewer reportViewer, String reportName);

        void LoadSubReport(ReportViewer reportViewer, String embeddedSubReportName, String reportFileName);

        void LoadBillingSubReport(ReportViewer reportViewer, string embeddedSubReportName, string reportFileName);

        void LoadSubReportPart(ReportViewer reportViewer, String embeddedReportPathPrefix, String embeddedReportName,
                                String subReportPartType, String heatRegionCode);

        DataTable GetWriteoffDocumentDetails(DocumentPeriod writeoffDocument);

        DataTable GetWriteoffOrderDetails(DocumentPeriod writeoffOrder);
        /// <summary>
        /// Takes the same DocumentPeriod argument as GetWriteoffDocumentDetails but is a separate
        /// call that returns its own table for printing.
        /// </summary>
        DataTable GetWriteoffDocumentDetails4Print(DocumentPeriod writeoffDocument);

        DataTable GetDebtByLawsuitInfoReport(string reportFilter);
    }
}
