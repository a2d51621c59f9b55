/*
 * Fetches report data by running PostgreSQL stored procedures through the inherited command
 * helpers, and loads RDLC report and subreport definitions from embedded assembly resources into a
 * WinForms ReportViewer. Each data method builds a stored-procedure command and adds typed
 * parameters. Some parameters are added only when an optional id is positive, and some flags
 * choose between two procedure variants. On any exception the method shows the error and returns
 * an empty table, or null in two cases. The resource loaders need SetEmbeddedReportsPath to have
 * run first. Each loader stores the calling assembly in a field that ReadReportData then reads, so
 * that assignment must come before the read. Two interactive routines let the user pick a CSV or
 * Excel debtor list, check its header layout, pass its rows to a SuitService method and write the
 * returned values back into the same file.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Linq;
using System.Threading;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using System.Collections.Generic;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using NpgsqlTypes;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using P = Solvotia.Prometheus.Infrastructure.Library.Services.Constants.SqlParameters;
using Microsoft.Office.Interop.Excel;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Components;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using Excel = Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace Solvotia.Prometheus.JuristModule.Services
{
    /// <summary>
    /// Stateful service: the two fields below are shared by all report loaders, so one instance
    /// keeps the last prefix and caller between calls.
    /// </summary>
    public class ReportService : BasePrometheusService, IReportService
    {

        /// <summary>
        /// Prefix of manifest resource names, for example "X.Reports" in "X.Reports.Debt.rdlc". It
        /// is null until SetEmbeddedReportsPath runs, and LoadReport, LoadSubReport and
        /// LoadSubReportPart throw while it is null.
        /// </summary>
        private string _embeddedReportsPath;
        /// <summary>
        /// Assembly whose manifest resources ReadReportData searches. Each loader assigns it from
        /// GetCallingAssembly immediately before reading.
        /// </summary>
        private Assembly _callingAssembly;

        /// <summary>
        /// Returns null rather than an empty table when the procedure fails, so callers must check
        /// for null. Numerator and denominator go through the same Int32 helper and are added in
        /// that order.
        /// </summary>
        public DataTable GetChargePenalty(long accountId, long servicegroupId, DateTime begin, DateTime end, int numerator, int denominator, long suitid = -1)
        {
            var cmd = GetStoredProcCommand("penalty.penalty_calculations_get");
            cmd.Parameters.Add(P.AddAccountId(accountId));
            cmd.Parameters.Add(P.AddServiceGroupId(servicegroupId));
            cmd.Parameters.Add(P.AddDatePeriodStart(begin));
            cmd.Parameters.Add(P.AddDatePeriodEnd(end));
            cmd.Parameters.Add(P.AddNumberInt32(numerator));
            cmd.Parameters.Add(P.AddNumberInt32(denominator));
            // The default suit id of -1, or any value of zero or below, omits the parameter
            // entirely, so the procedure runs without a suit filter.
            if (suitid>0)
            {
                cmd.Parameters.Add(P.AddSuitId(suitid));
            }
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Like GetChargePenalty, returns null on failure instead of an empty table.
        /// </summary>
        public DataTable GetChargePayment(long accountId, long servicegroupId, DateTime start, DateTime end, bool isServiceCombined, DateTime actualDate, long physicalpersonId = -1)
        {
            // The procedure is chosen by the person id. For example, 42 selects
            // "jurist.get_charge_payment_on_appartment_owner", while the default -1 selects
            // "jurist.get_charge_payment".
            var cmd = GetStoredProcCommand(string.Format("jurist.get_charge_payment{0}", (physicalpersonId>0)?"_on_appartment_owner":string.Empty));
            cmd.Parameters.Add(P.AddAccountId(accountId));
            if (physicalpersonId > 0)
            {
                // The person id is inserted right after the account id, and only for the owner
                // variant. Both variants then receive the same remaining parameters in the same
                // order.
                cmd.Parameters.Add(P.AddPhysicalPersonId(physicalpersonId));
            }
            cmd.Parameters.Add(P.AddServiceGroupId(servicegroupId));
            cmd.Parameters.Add(P.AddDatePeriodStart(start));
            cmd.Parameters.Add(P.AddDatePeriodEnd(end));
            // The combined-service flag is sent through the AddIsCombineHotWater helper, and
            // actualDate follows it as a separate date value.
            cmd.Parameters.Add(P.AddIsCombineHotWater(isServiceCombined));
            cmd.Parameters.Add(P.AddDateValue(actualDate));
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the two methods above, failure yields an empty DataTable. The suit id is added
        /// only when it is positive.
        /// </summary>
        public DataTable GetPleaAccountView(DateTime dateshear, long accountId, long serviceGroupId, long suitId = -1)
        {
            var cmd = GetStoredProcCommand("jurist.get_plea_account");
            cmd.Parameters.Add(P.AddDate(dateshear));
            cmd.Parameters.Add(P.AddAccountId(accountId));
            cmd.Parameters.Add(P.AddServiceGroupId(serviceGroupId));
            if (suitId > 0)
            {
                cmd.Parameters.Add(P.AddSuitId(suitId));
            }
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Only the year and month of the date are sent, as two Int32 values, so the day and time
        /// are ignored. Any day in March sends that year and 3. addressGroup must not be null
        /// because its Filter is read directly.
        /// </summary>
        public DataTable GetSuitWorkData(DateTime month, SuitWorkReportAddressGroup addressGroup)
        {
            var cmd = GetStoredProcCommand("jurist.suit_report");
            cmd.Parameters.Add(P.AddNumberInt32(month.Year));
            cmd.Parameters.Add(P.AddNumberInt32(month.Month));
            cmd.Parameters.Add(P.AddSuitFilterString(addressGroup.Filter));
            try
            {
                var dt = ExecuteDataTable(cmd);
                // Guards against a null result from the helper so callers always get a table.
                return dt ?? new DataTable();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
            
        }

        public DataTable GetPaymentsBySanctionType(DateTime monthStart, DateTime monthEnd, bool Consolidated, string address, long accountId, bool useFreeDocs, bool ignSubsidy)
        {
            // Consolidated selects the summary procedure, and false selects the per-address one.
            // Only the per-address variant receives the address and account parameters below.
            var cmd = GetStoredProcCommand(String.Format("jurist.{0}", Consolidated ? "payments_by_sanction_type_report" : "payments_by_sanction_type_on_address_report"));
            cmd.Parameters.Add(P.AddDatePeriodStart(monthStart));
            cmd.Parameters.Add(P.AddDatePeriodEnd(monthEnd));
            // Both flags use the same AddBooleanValue helper, added useFreeDocs first and
            // ignSubsidy second.
            cmd.Parameters.Add(P.AddBooleanValue(useFreeDocs));
            cmd.Parameters.Add(P.AddBooleanValue(ignSubsidy));
            if (!Consolidated)
            {
                cmd.Parameters.Add(P.AddAddress(address));
                // The account filter is narrower than the address filter and is sent only for a
                // positive id, so a value of zero or below reports the whole address.
                if (accountId > 0)
            {
                cmd.Parameters.Add(P.AddAccountId(accountId));
            }
            }
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        public DataTable GetReturnWithoutPerforming(string address, bool useCurrBalance)
        {
            var cmd = GetStoredProcCommand("jurist.return_without_performing_report");
            cmd.Parameters.Add(P.AddAddress(address));
            cmd.Parameters.Add(P.AddBooleanValue(useCurrBalance));
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        public DataTable GetReturnWithout4Performing(string address, bool useCurrBalance, DateTime begin, DateTime end)
        {
            // Same inputs as GetReturnWithoutPerforming plus a period, but it calls the separate
            // "_subs_report" procedure.
            var cmd = GetStoredProcCommand("jurist.return_without_performing_subs_report");
            cmd.Parameters.Add(P.AddAddress(address));
            cmd.Parameters.Add(P.AddBooleanValue(useCurrBalance));
            cmd.Parameters.Add(P.AddDatePeriodStart(begin));
            cmd.Parameters.Add(P.AddDatePeriodEnd(end));
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        public DataTable GetSuitPaymentsData(DateTime start, DateTime end, long[] idStates)
        {
            var cmd = GetStoredProcCommand("jurist.suit_payments_report");
            // Parameters are built here with explicit names and types instead of through the P
            // helpers. idStates is sent as a PostgreSQL bigint array, and start and end are sent
            // as Date values.
            cmd.Parameters.AddRange(new NpgsqlParameter[] {
                new NpgsqlParameter{ParameterName="p_date_start", NpgsqlDbType=NpgsqlDbType.Date, Value=start},
                new NpgsqlParameter{ParameterName="p_date_end", NpgsqlDbType=NpgsqlDbType.Date, Value=end},
                new NpgsqlParameter{ParameterName="p_id_states", NpgsqlDbType=NpgsqlDbType.Array | NpgsqlDbType.Bigint, Value=idStates},
            });
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        public DataTable GetDebtWorAnalysisReport(string reportFiltter, bool totalReport)
        {
            // totalReport picks the summary procedure. False picks the per-account breakdown. Both
            // receive the same filter string.
            var cmd = GetStoredProcCommand(totalReport ? "jurist.debt_work_analysis_report" : "jurist.debt_work_analysis_report_by_accounts");
            cmd.Parameters.Add(P.AddSuitFilterString(reportFiltter));
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Must be called before LoadReport, LoadSubReport or LoadSubReportPart. The value becomes
        /// the first part of every resource name those methods build.
        /// </summary>
        public void SetEmbeddedReportsPath(string reportsPath)
        {
            _embeddedReportsPath = reportsPath;
        }

        public string GetEmbeddedReportsPath()
        {
            return _embeddedReportsPath;
        }

        /// <summary>
        /// Reads from _callingAssembly, which only the loaders assign, so it must not be called
        /// before one of them sets the field. GetManifestResourceStream returns null for a name
        /// that is not embedded, and the callers turn that into a FileLoadException.
        /// </summary>
        private Stream ReadReportData(string path)
        {
            return _callingAssembly.GetManifestResourceStream(path);
        }
        
        /// <summary>
        /// Builds the resource name "{prefix}.{reportName}.rdlc". For example, prefix "X.Reports"
        /// and name "Debt" give "X.Reports.Debt.rdlc". It reads that resource from the assembly
        /// that called this method and hands the stream to the viewer's local report.
        /// </summary>
        public void LoadReport(ReportViewer reportViewer, string reportName)
        {
            if((_embeddedReportsPath == null)) throw new NullReferenceException("Не инициализировано значение EmbeddedReportsPath!");

            // GetCallingAssembly returns the immediate caller's assembly, so reports are found in
            // the module that asked for them, not in this service's assembly.
            _callingAssembly = Assembly.GetCallingAssembly();

            Stream stream = ReadReportData(string.Format("{0}.{1}.rdlc", _embeddedReportsPath,reportName));

            if(stream == null) throw new FileLoadException(string.Format("error during processing report {0}",reportName));

            reportViewer.LocalReport.LoadReportDefinition(stream);

            // The stream is closed only after LoadReportDefinition has consumed it.
            stream.Close();
        }

        /// <summary>
        /// The resource file name and the subreport name can differ. The subreport is registered
        /// under embeddedSubReportName, which the main report refers to, while the stream comes
        /// from "{prefix}.{reportFileName}.rdlc".
        /// </summary>
        public void LoadSubReport(ReportViewer reportViewer, string embeddedSubReportName, string reportFileName)
        {
            if ((_embeddedReportsPath == null)) throw new NullReferenceException("Не инициализировано значение EmbeddedReportsPath!");

            _callingAssembly = Assembly.GetCallingAssembly();

            Stream stream = ReadReportData(string.Format("{0}.{1}.rdlc", _embeddedReportsPath, reportFileName));

            if (stream == null) throw new FileLoadException(string.Format("error during processing subreport {0}", embeddedSubReportName));

            reportViewer.LocalReport.LoadSubreportDefinition(embeddedSubReportName, stream);

            stream.Close();
        }

        /// <summary>
        /// Walks every assembly loaded in the current AppDomain. It takes the first one whose full
        /// name contains path as a substring and tries the resource there. It stops at that first
        /// match even if the resource is absent, and it returns null when no assembly matches or
        /// the resource is missing.
        /// </summary>
        public Stream ReadReportDataEx(string path, string name)
        {
            Stream stream = null;
            foreach (Assembly assemblyName in AppDomain.CurrentDomain.GetAssemblies())
            {
                var n = assemblyName.FullName;
                if (n.Contains(path))
                {
                    stream = assemblyName.GetManifestResourceStream(name); break;
                }
            }
           return stream;
        }
        /// <summary>
        /// Does not use the configured prefix or the calling assembly. The resource is found
        /// through ReadReportDataEx in whichever loaded assembly's name contains the fixed module
        /// namespace, under "{namespace}.Reports.{reportFileName}.rdlc".
        /// </summary>
        public void LoadBillingSubReport(ReportViewer reportViewer, string embeddedSubReportName, string reportFileName)
        {
            // The caller's prefix is saved here and written back at the end, so later loaders see
            // the value that was set before this call.
            var bu_embeddedReportsPath = _embeddedReportsPath;
            _embeddedReportsPath = "Solvotia.Prometheus.BillingCenterModule";

            
            Stream stream = ReadReportDataEx("Solvotia.Prometheus.BillingCenterModule", string.Format("{0}.Reports.{1}.rdlc", "Solvotia.Prometheus.BillingCenterModule", reportFileName));

            if (stream == null) throw new FileLoadException(string.Format("error during processing report {0}", reportFileName));

            reportViewer.LocalReport.LoadSubreportDefinition(embeddedSubReportName, stream);

            stream.Close();
            _embeddedReportsPath = bu_embeddedReportsPath;
        }
        
        /// <summary>
        /// Looks for a region-specific part first and falls back to a default part. With prefix
        /// "X", path prefix "Bill", part type "Heat" and region "05", it tries
        /// "X.Bill.BySource.R05.Heat_src05.rdlc" and then "X.Bill.Default.Heat.rdlc". If neither
        /// exists, it returns without loading anything and without an error.
        /// </summary>
        public void LoadSubReportPart(ReportViewer reportViewer, string embeddedReportPathPrefix, string embeddedReportName, string subReportPartType, string heatRegionCode)
        {
            if ((_embeddedReportsPath == null)) throw new NullReferenceException("Не инициализировано значение EmbeddedReportsPath!");

            _callingAssembly = Assembly.GetCallingAssembly();

            string[] resNames = _callingAssembly.GetManifestResourceNames();
            // Format argument {3}, the region code, appears twice: once in the folder segment and
            // once as the file-name suffix. {2} is the part type.
            string searchedResourceName = string.Format("{0}.{1}.BySource.R{3}.{2}_src{3}.rdlc", _embeddedReportsPath, embeddedReportPathPrefix, subReportPartType, heatRegionCode);

            // Exact string comparison against the full resource list, so partial or case-different
            // names never match.
            string[] filtredResources = resNames.Where(rn => rn == searchedResourceName).ToArray();
            if (filtredResources.Length > 0)
            {
                string resourceFileName = filtredResources.First();
                Stream stream = ReadReportData(resourceFileName);
                if (stream == null) throw new FileLoadException(string.Format("error during processing resource {0}", resourceFileName));
                // Formatting with "{0}" yields embeddedReportName unchanged, so the part is
                // registered under the name the main report uses, whichever variant was found.
                reportViewer.LocalReport.LoadSubreportDefinition(string.Format("{0}", embeddedReportName), stream);
                stream.Close();
                return;
            }

            // Fallback name without the region code, used only when no region-specific resource
            // exists.
            searchedResourceName = string.Format("{0}.{1}.Default.{2}.rdlc", _embeddedReportsPath, embeddedReportPathPrefix, subReportPartType);
            filtredResources = resNames.Where(rn => rn == searchedResourceName).ToArray();
            if (filtredResources.Length > 0)
            {
                string resourceFileName = filtredResources.First();
                Stream stream = ReadReportData(resourceFileName);
                if (stream == null) throw new FileLoadException(string.Format("error during processing resource {0}", resourceFileName));
                reportViewer.LocalReport.LoadSubreportDefinition(string.Format("{0}", embeddedReportName), stream);
                stream.Close();
                return;
            }
        }

        #region Charge Execution Journal ===========================================================================
        /// <summary>
        /// Only the document's Id is sent. The argument must not be null, and failures return an
        /// empty table.
        /// </summary>
        public DataTable GetWriteoffDocumentDetails(DocumentPeriod writeoffDocument)
        {
            var cmd = GetStoredProcCommand("jurist.get_writeoff_document_details");
            cmd.Parameters.Add(P.AddId(writeoffDocument.Id));

            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Same pattern as GetWriteoffDocumentDetails, with the order's Id sent to its own
        /// procedure.
        /// </summary>
        public DataTable GetWriteoffOrderDetails(DocumentPeriod writeoffOrder)
        {
            var cmd = GetStoredProcCommand("jurist.get_writeoff_order_details");
            cmd.Parameters.Add(P.AddId(writeoffOrder.Id));

            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Print-layout variant of the document details, taking the same single Id parameter.
        /// </summary>
        public DataTable GetWriteoffDocumentDetails4Print(DocumentPeriod writeoffDocument)
        {
            var cmd = GetStoredProcCommand("jurist.get_writeoff_document_details_4print");
            cmd.Parameters.Add(P.AddId(writeoffDocument.Id));

            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }
        #endregion

        public DataTable GetDebtByLawsuitInfoReport(string reportFilter)
        {
            NpgsqlCommand cmd = GetStoredProcCommand("jurist.debt_by_lawsuit_info_report");
            // The filter string is sent as a Varchar named p_filter_str, built directly rather
            // than through a P helper.
            cmd.Parameters.AddRange(new NpgsqlParameter[] { 
                new NpgsqlParameter{ParameterName="p_filter_str", NpgsqlDbType = NpgsqlDbType.Varchar, Value=reportFilter}
            });
            try
            {
                return ExecuteDataTable(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        #region Processing Forestall Enforcements
        /// <summary>
        /// Excel sheet indexes are 1-based. The cast to _Worksheet makes Activate resolve to the
        /// method, because Worksheet also exposes an Activate event. Any failure returns false
        /// instead of throwing.
        /// </summary>
        private bool ExActivateSheet(Workbook book, int index)
        {
            try
            {
                var wsheet = (Worksheet)book.Sheets[index];
                Excel._Worksheet w_sheet = wsheet;
                w_sheet.Activate();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Checks the first CSV line. It needs at least 12 semicolons, and each of the thirteen
        /// fixed column titles must occur exactly once in the header. Each optional trailing title
        /// is then required once only when the semicolon count reaches its threshold, from 13 up to
        /// 19. For example, a header with 14 semicolons must also contain "Долг по делу" and "Долг
        /// по лицевому" once each, but none of the later titles.
        /// </summary>
        private bool ValidSCDFile(string header)
        {
            bool result = false;
            // The separator count stands for the column count minus one, so 12 semicolons mean 13
            // columns.
            int c_par = new Regex(";").Matches(header).Count;
            if (c_par >= 12)
            {
                int rpar3 = new Regex("Номер ИП").Matches(header).Count;
                if (rpar3.Equals(1))
                {
                    int rpar4 = new Regex("Дата возбуждения").Matches(header).Count;
                    if (rpar4.Equals(1))
                    {
                        int rpar6 = new Regex("Тип ИД").Matches(header).Count;
                        if (rpar6.Equals(1))
                        {
                            int rpar7 = new Regex("Номер дела").Matches(header).Count;
                            if (rpar7.Equals(1))
                            {
                                int rpar8 = new Regex("Номер ИД").Matches(header).Count;
                                if (rpar8.Equals(1))
                                {
                                    int rpar9 = new Regex("Дата ИД").Matches(header).Count;
                                    if (rpar9.Equals(1))
                                    {
                                        int rpar10 = new Regex("Должник").Matches(header).Count;
                                        if (rpar10.Equals(1))
                                        {
                                            int rpar12 = new Regex("Др. должника").Matches(header).Count;
                                            if (rpar12.Equals(1))
                                            {
                                                int rpar13 = new Regex("Адрес").Matches(header).Count;
                                                if (rpar13.Equals(1))
                                                {
                                                    int rpar15 = new Regex("Сумма долга").Matches(header).Count;
                                                    if (rpar15.Equals(1))
                                                    {
                                                        int rpar16 = new Regex("Взыскатель").Matches(header).Count;
                                                        if (rpar16.Equals(1))
                                                        {
                                                            int rpar23 = new Regex("ОСП").Matches(header).Count;
                                                            if (rpar23.Equals(1))
                                                            {
                                                                int rpar24 = new Regex("Дата акта").Matches(header).Count;
                                                                if (rpar24.Equals(1))
                                                                {
                                                                    // Each test is skipped when the header has fewer
                                                                    // separators than its threshold, so shorter headers
                                                                    // pass as long as the required titles are present.
                                                                    if (
                                                                            (c_par >= 13 && (new Regex("Долг по делу").Matches(header).Count.Equals(1))) ||
                                                                            c_par < 13
                                                                    )
                                                                    {
                                                                        if (
                                                                                (c_par >= 14 && (new Regex("Долг по лицевому").Matches(header).Count.Equals(1))) ||
                                                                                c_par < 14
                                                                        )
                                                                        {
                                                                            if (
                                                                                    (c_par >= 15 && (new Regex("Лицевой счёт").Matches(header).Count.Equals(1))) ||
                                                                                    c_par < 15
                                                                            )
                                                                            {
                                                                                if (
                                                                                        (c_par >= 16 && (new Regex("Населеный пункт").Matches(header).Count.Equals(1))) ||
                                                                                        c_par < 16
                                                                                )
                                                                                {
                                                                                    if (
                                                                                            (c_par >= 17 && (new Regex("Улица").Matches(header).Count.Equals(1))) ||
                                                                                            c_par < 17
                                                                                    )
                                                                                    {
                                                                                        if (
                                                                                                (c_par >= 18 && (new Regex("Дом").Matches(header).Count.Equals(1))) ||
                                                                                                c_par < 18
                                                                                        )
                                                                                        {
                                                                                            // With fewer than 19 separators the header is
                                                                                            // accepted here. From 19 onward, the last title must
                                                                                            // also appear exactly once.
                                                                                            result = (c_par < 19) ? true : new Regex("Квартира").Matches(header).Count.Equals(1);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
        private string CalculateFileMD5(string fileName)
        {
            var file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            var md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();

            var sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Waits while pumping the window message queue with DoEvents between 1 ms sleeps, so the
        /// form keeps repainting during the pause. Values below 1 return at once.
        /// </summary>
        private void WaitSeconds(int seconds)
        {
            if (seconds < 1) return;
            DateTime _desired = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < _desired)
            {
                System.Threading.Thread.Sleep(1);
                System.Windows.Forms.Application.DoEvents();
            }
        }
        /// <summary>
        /// The user cancelling, an empty file name or a missing file all return silently. An empty
        /// file or a header that fails ValidSCDFile shows a message and stops before the service is
        /// called.
        /// </summary>
        public void ExecuteShowCurrentDebtOfDebtorsList(SuitService suitService)
        {
            var open_file = new System.Windows.Forms.OpenFileDialog();
            open_file.Multiselect = false;
            open_file.Title = "Укажите обрабатываемый файл (отмена кл. <Esc>)";
            open_file.DefaultExt = "csv";
            open_file.Filter = "Text files|*.csv";

            if (open_file.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(open_file.FileName)) return;
            if (!File.Exists(open_file.FileName)) return;
            WaitSeconds(1);

            // Reads and later rewrites the file in Encoding.Default, the system ANSI code page on
            // .NET Framework, so the round trip keeps the same encoding.
            List<string> lines = File.ReadLines(open_file.FileName, Encoding.Default).ToList();
            if (lines.Count.Equals(0))
            {
                Informant.ShowCancel("Установка текущего дебета", "Указанный файл пуст!", ButtonsSet.Ok);
                return;
            }

            if (!ValidSCDFile(lines[0]))
            {
                Informant.ShowCancel("Установка текущего дебета", "Указанный файл не является файлом обмена, или структура файла изменена!", ButtonsSet.Ok);
                return;
            }

            bool retVal = false;
            // All lines, including the header, are passed to the service. The file is overwritten
            // with the returned lines only when the out flag is true. Otherwise nothing is written
            // and no message appears.
            string[] result = suitService.ShowCurrentDebtOfDebtorsList(lines.ToArray(), out retVal);
            if (retVal)
            {
                File.WriteAllLines(open_file.FileName, result, Encoding.Default);
                Informant.ShowApply("Обработка файла завершена.");
            }
        }
        /// <summary>
        /// Drives Excel through COM interop, which needs Excel installed. The routine checks that
        /// row 2 carries nine fixed titles from column 3 onward and reads three cells from each row
        /// starting at row 3. It sends those rows to AddressesSearchOfDebtorsList, writes the first
        /// value of each returned row into column 11 and saves over the original file. The inner
        /// finally closes the workbook and the outer finally quits Excel.
        /// </summary>
        public void ExecuteAddressesSearchOfDebtorsList(SuitService suitService)
        {
            var open_file = new System.Windows.Forms.OpenFileDialog();
            open_file.Multiselect = false;
            open_file.Title = "Укажите обрабатываемый файл (отмена кл. <Esc>)";
            open_file.DefaultExt = "xlsx";
            open_file.Filter = "Excel files|*.xlsx";

            if (open_file.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(open_file.FileName))
            {
                return;
            }

            // Expected titles for cells C2 to K2. Index i maps to column 3+i, so the last title
            // sits in column 11, the same column that receives the results.
            string[] sa_hl = { "номер ип", "дата ип", "долг", "фио должника", "др должника", "марка авто", "год авто", "номер авто", "адрес должника" };
            // Sheet column numbers read from each data row. The switch below is keyed on these
            // values: 3 holds the number, 6 the name and 7 the birth date.
            byte[] c_st = { 3, 6, 7 };
            
            object m_Value = Missing.Value;

            var book_Excel = new ApplicationClass();
            // Turning alerts off lets SaveAs overwrite the existing file and lets Close run
            // without Excel prompting the user.
            book_Excel.DisplayAlerts = false;

            try
            {
                // The third argument opens the workbook writable so it can be saved back. The
                // seventh is IgnoreReadOnlyRecommended set to true.
                var wbook = book_Excel.Workbooks.Open(open_file.FileName, Type.Missing, false, Type.Missing, Type.Missing, Type.Missing, true, Type.Missing, Type.Missing, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                
                try
                {
                    var obook = (Worksheet)wbook.Sheets[1];
                    ExActivateSheet(wbook, 1);
                    // Used-range row count serves as the last row index. With rows 1 and 2 as
                    // header area, a count of 3 or less means at most one data row, and that case
                    // is rejected as not filled.
                    int xls_count = obook.UsedRange.Rows.Count;
                    if (xls_count <= 3)
                    {
                        Informant.ShowCancel("Обработка имущественного списка должников", "Файл не заполнен!", ButtonsSet.Ok);
                        return;
                    }

                    bool check_file = true;
                    string[] debtorRows = new string[0];
                    for (int i = 0; i < sa_hl.Length; i++)
                    {
                        var pre_string = (Excel.Range)obook.Cells[2, 3 + i];
                        // A cell that is not text yields null from the as-cast and fails the
                        // comparison. The first mismatch clears the flag and ends the loop.
                        check_file = ((pre_string.get_Value(Missing.Value) as string) == sa_hl[i]) ? check_file : false; if (!check_file) break;
                    }

                    if (!check_file)
                    {
                        Informant.ShowCancel("Обработка имущественного списка должников", "Указанный файл не является файлом обмена, или структура файла изменена!", ButtonsSet.Ok);
                        return;
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    // Every row from 3 to the used-range count is sent, including blank rows, so
                    // row order here must line up with the write-back loop below.
                    for (int i = 3; i <= xls_count; i++)
                    {
                        var debtor = new bookStructure();

                        for (byte j = 0; j < c_st.Length; j++)
                        {
                            var rng = (Excel.Range)obook.Cells[i, c_st[j]];
                            switch (c_st[j])
                            {
                                case 3: debtor.number_ex = (string)rng.get_Value(Missing.Value); break;
                                case 6: debtor.debtor_fio = (string)rng.get_Value(Missing.Value); break;
                                case 7:
                                    object bornValue = rng.get_Value(Missing.Value);
                                    DateTime born;
                                    // A DateTime cell value is used directly. Text is parsed with
                                    // the current culture. Empty or unparseable values become
                                    // default(DateTime), which bookStructure renders as an empty
                                    // string.
                                    debtor.debtor_born = (bornValue is DateTime) ? (DateTime)bornValue : (bornValue != null && DateTime.TryParse(bornValue.ToString(), out born)) ? born : default(DateTime);
                                    break;
                            }
                        }

                        Array.Resize(ref debtorRows, debtorRows.Length + 1);
                        debtorRows[debtorRows.Length - 1] = debtor.ToString();
                    }

                    if (debtorRows.Length <= 0)
                    {
                        Cursor.Current = Cursors.Default;

                        Informant.ShowCancel("Обработка имущественного списка должников", "Данные для обработки не обнаружены!", ButtonsSet.Ok);
                        return;
                    }

                    // A false out flag means the service could not process the rows. Nothing is
                    // written to the sheet in that case.
                    bool result = false; var dtb = suitService.AddressesSearchOfDebtorsList(debtorRows, out result);
                    if (!result)
                    {
                        Cursor.Current = Cursors.Default;

                        Informant.ShowCancel("Обработка имущественного списка должников", "Ошибка при обработке данных на стороне сервера!", ButtonsSet.Ok);
                        return;
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    // Result row i goes to sheet row i+3, column 11. This assumes the service
                    // returns one row per input row in the same order.
                    for (int i = 0; i < dtb.Rows.Count; i++)
                    {
                        var rng = (Excel.Range)obook.Cells[i + 3, 11];
                        rng.set_Value(Missing.Value, dtb.Rows[i].ItemArray[0]);
                    }

                    // Saves to the same path in the workbook's current format, with shared access
                    // mode.
                    wbook.SaveAs(open_file.FileName, wbook.FileFormat, m_Value, m_Value, m_Value, m_Value, Excel.XlSaveAsAccessMode.xlShared, m_Value, m_Value, m_Value, m_Value, m_Value);

                    Cursor.Current = Cursors.Default;

                    Informant.ShowApply("Обработка файла завершена.");
                }
                catch (Exception eqs)
                {
                    Cursor.Current = Cursors.Default;
                    
                    // Failures after the workbook opened are reported here. The finally below
                    // still closes the workbook, including on the early returns above.
                    Informant.ShowError(eqs, "support@helpdesk.example");
                }
                finally
                {
                    wbook.Close(m_Value, m_Value, m_Value);
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ezq)
            {
                Cursor.Current = Cursors.Default;
                
                Informant.ShowError(ezq, "support@helpdesk.example");
            }
            finally
            {
                // Runs even when Workbooks.Open failed, so the Excel process started above is
                // always told to quit.
                book_Excel.Quit(); book_Excel = null;
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion Processing Forestall Enforcements

        #region Processing Excel Registry
        /// <summary>
        /// One debtor row as sent to AddressesSearchOfDebtorsList. ToString joins the fields with
        /// "~" separators. For example, number "A1", name "B" and an unset birth date give
        /// "number_ex = A1~ debtor_fio = B~ debtor_born = ". A set date is written as a
        /// current-culture short date.
        /// </summary>
        class bookStructure
        {
            public string number_ex { get; set; }
            public string debtor_fio { get; set; }
            public DateTime debtor_born { get; set; }

            public override string ToString()
            {
                return string.Format("number_ex = {0}~ debtor_fio = {1}~ debtor_born = {2}", this.number_ex, this.debtor_fio, this.debtor_born == default(DateTime) ? "" : this.debtor_born.ToShortDateString());
            }
        }
        #endregion Processing Excel Registry
    }
}
