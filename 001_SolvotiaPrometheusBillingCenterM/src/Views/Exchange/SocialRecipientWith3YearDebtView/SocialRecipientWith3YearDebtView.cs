/*
 * Builds and exports a report of social-payment recipients with debt. Generate asks the report
 * service for a table filtered by the address panel text, the heat region, the chosen month and
 * the hidden minimum-sum control, then shows it in the ReportViewer together with a title table.
 * The table is also kept in _report. Save writes that same stored table to a DBF file in a folder
 * the user picks, so Generate must run first. The presenter, injected through the Presenter
 * setter, supplies every service used here.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using System.Data;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SocialRecipientWith3YearDebtView
{
    [SmartPart]
    public partial class SocialRecipientWith3YearDebtView : PrometheusView, ISocialRecipientWith3YearDebtView
    {
        SocialRecipientWith3YearDebtViewPresenter _presenter;

        public SocialRecipientWith3YearDebtView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder creates a new presenter for this view and passes it here. The setter links
        /// the presenter back to the view, and Dispose releases the presenter together with the
        /// other components.
        /// </summary>
        [CreateNew]
        public SocialRecipientWith3YearDebtViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// The presenter's OnViewReady runs before base.OnLoad. The month picker is then set to the
        /// first day of the month of the last charge date. The address panel gets the presenter's
        /// setting and address services so it can offer addresses.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);

            Text = "Приложение № 5 (SZD). Список получателей соцвыплаты, имеющих задолженность...";
            Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtMonth); 
            dtMonth.Value = new DateTime(_presenter.GetSettingService.GetLastChargeDate.Year,
                                         _presenter.GetSettingService.GetLastChargeDate.Month,
                                         1);

            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = _presenter.GetAcccounPickerService;

        }

        /// <summary>
        /// The name built here becomes the viewer's display name, which the viewer offers when
        /// exporting. {1:00} pads the month to two digits, so March gives 03, followed directly by
        /// the four-digit year.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            string name = string.Format("{0}_Приложение № 5(SZD)_от {1:00}{2}.DBF",
                                        _presenter.GetSettingService.GetHeatRegion().RegionCode,
                                        dtMonth.Value.Month,
                                        dtMonth.Value.Year);

            string title = string.Format("{0} (по {1:00}.{2})", labelMainTitle.Text, dtMonth.Value.Month, dtMonth.Value.Year);
            _reportSaveAsName = string.Format(UtilityBillingCenter.UppercaseFirstForAll(name, ' ', true));
            // This name selects the embedded report definition in UpdateReportViewer and also
            // names the first data source, so it must match the dataset name inside that
            // definition.
            _requestedReportName = "SocialRecipientWith3YearDebt";

            // The result is kept in _report because SaveToDbf later reads its rows directly.
            // numSumDebt is hidden in the designer, so the user cannot change the value passed
            // from it.
            _report = _presenter.GetReportService.GetSocialRecipientWith3YearDebt(addressPanel.SelectedText, 
                                                                                  _presenter.GetSettingService.GetHeatRegion(), 
                                                                                  Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMin, 
                                                                                  dtMonth.Value, 
                                                                                  numSumDebt.Value, 
                                                                                  3);

            // Table order matters: UpdateReportViewer binds Tables[0] as the report data and
            // Tables[1] as tCommon.
            var reportDataSet = new DataSet();
            reportDataSet.Tables.Add(_report);
            reportDataSet.Tables.Add(ReportCommonTable.GetTitle(title));
            UpdateReportViewer(reportDataSet);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.btnSaveDbf.Focus();

        }

        /// <summary>
        /// Reset clears the previous report and its data sources, so repeated Generate clicks do
        /// not stack sources. Any failure while loading or rendering is shown through
        /// Informant.ShowError instead of propagating.
        /// </summary>
        public void UpdateReportViewer(System.Data.DataSet dataSet)
        {
            try
            {
                reportViewer.Reset();
                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;

                ((System.Collections.ObjectModel.Collection<ReportDataSource>)(reportViewer.LocalReport.DataSources)).Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
                ((System.Collections.ObjectModel.Collection<ReportDataSource>)(reportViewer.LocalReport.DataSources)).Add(new ReportDataSource("tCommon", dataSet.Tables[1]));
                reportViewer.RefreshReport();
                reportViewer.LocalReport.DisplayName = _reportSaveAsName;
                reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
                reportViewer.ZoomPercent = 100;
                
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Shows a fixed explanation of how recipients are selected; it does not affect the report.
        /// </summary>
        private void bntHelp3_Click(object sender, EventArgs e)
        {
            
            Informant.ShowInformation("Пояснение к отчету.",
                "В соответствии с требованиями соглашения № 1/2013 от 08.05.2013 и соглашения № 41/3 от 25.04.2011 выбираются получатели соцвыплаты, " +
                "то есть активные лицевые на выбранную дату,\r\nу которых есть положительные начисления по соцвыплате\r\nза 3 месяца от выбранной даты).\r\n" +
                "Получатели имеют задолженность больше суммы начислений\r\nза 2 последних начисленных месяца по услугам отопления и горячего водоснабжения.\r\n" +
                "Соглашение о задолженности учитывается если выбранный месяц попадает в период соглашения. И если соглашение заключено\r\nв следующем периоде.\r\n" +
                "Данные для анализа получены из дебиторки.\r\n"); 
        }

        /// <summary>
        /// The chosen folder is kept in the read-only tbFileName, and SaveToDbf builds the path
        /// from it. Cancelling the dialog writes nothing.
        /// </summary>
        private void btnSaveDbf_Click(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = fbd.SelectedPath;
                SaveToDbf();
            }
        }

        /// <summary>
        /// Writes _report to a file named SZD, then the region code, an underscore, the two-digit
        /// month, the year and .DBF, placed in the folder from tbFileName. If Generate has not run,
        /// _report is null, and the resulting exception goes to Informant.ShowError. So does a
        /// missing column or a DBNull in square, debtorbalance or contractexists.
        /// </summary>
        private void SaveToDbf()
        {
            try
            {
                string filename = string.Format("SZD{0}_{1:00}{2}.DBF",
                            _presenter.GetSettingService.GetHeatRegion().RegionCode,
                            dtMonth.Value.Month,
                            dtMonth.Value.Year);

                filename = tbFileName.Text + "\\"+ filename;

                var dbfObject = new DbfObject(filename);

                // Creating header items collection
                var headerItems = new DbfHeaderItem(DbfFieldType.DbfChar, "NOMERLS", 12, 0);
                var headerItem2 = new DbfHeaderItem(DbfFieldType.DbfChar, "FAMILIYA", 100, 0);
                var headerItem3 = new DbfHeaderItem(DbfFieldType.DbfChar, "IMYA", 100, 0);
                var headerItem4 = new DbfHeaderItem(DbfFieldType.DbfChar, "OTCHESTVO", 100, 0);
                var headerItem5 = new DbfHeaderItem(DbfFieldType.DbfChar, "NASPUNKT", 100, 0);
                var headerItem6 = new DbfHeaderItem(DbfFieldType.DbfChar, "ULICA", 100, 0);
                var headerItem7 = new DbfHeaderItem(DbfFieldType.DbfChar, "DOM", 100, 0);
                var headerItem8 = new DbfHeaderItem(DbfFieldType.DbfChar, "KORPUS", 100, 0);
                var headerItem9 = new DbfHeaderItem(DbfFieldType.DbfChar, "KVARTIRA", 100, 0);
                var headerItem10 = new DbfHeaderItem(DbfFieldType.DbfNumerical, "PLOSHAD", 6, 2);

                // Character columns are 100 wide except NOMERLS at 12. PLOSHAD holds 6 digits with
                // 2 decimals, SUMDOLG holds 12 with 2, and SOGLASHENIE holds a single digit.
                var headerItem11 = new DbfHeaderItem(DbfFieldType.DbfNumerical, "SUMDOLG", 12, 2);
                var headerItem12 = new DbfHeaderItem(DbfFieldType.DbfNumerical, "SOGLASHENIE", 1, 0);

                // Columns follow the order in which they are added to HeaderItems, and each row
                // below must add its fields in that same order.
                dbfObject.HeaderItems.Add(headerItems);
                dbfObject.HeaderItems.Add(headerItem2);
                dbfObject.HeaderItems.Add(headerItem3);
                dbfObject.HeaderItems.Add(headerItem4);
                dbfObject.HeaderItems.Add(headerItem5);
                dbfObject.HeaderItems.Add(headerItem6);
                dbfObject.HeaderItems.Add(headerItem7);
                dbfObject.HeaderItems.Add(headerItem8);
                dbfObject.HeaderItems.Add(headerItem9);
                dbfObject.HeaderItems.Add(headerItem10);
                dbfObject.HeaderItems.Add(headerItem11);
                dbfObject.HeaderItems.Add(headerItem12);


                // Creating data rows
                foreach (DataRow dr in _report.Rows)
                {
                    // Each field points at its column's header object through Type. Values are
                    // read from the report table by column name, so a renamed column in the
                    // service's table throws here.
                    var fieldItem = new DbfFieldItem { Value = dr["accountfullnumber"], Type = headerItems };
                    var fieldItem2 = new DbfFieldItem { Value = dr["surname"], Type = headerItem2 };
                    var fieldItem3 = new DbfFieldItem { Value = dr["name"], Type = headerItem3 };
                    var fieldItem4 = new DbfFieldItem { Value = dr["middlename"], Type = headerItem4 };
                    var fieldItem5 = new DbfFieldItem { Value = dr["city"], Type = headerItem5 };
                    var fieldItem6 = new DbfFieldItem { Value = dr["street"], Type = headerItem6 };
                    var fieldItem7 = new DbfFieldItem { Value = dr["house"], Type = headerItem7 };
                    // KORPUS is always written as an empty string and is not read from the report
                    // table.
                    var fieldItem8 = new DbfFieldItem { Value = "", Type = headerItem8 };
                    var fieldItem9 = new DbfFieldItem { Value = dr["flat"], Type = headerItem9 };
                    var fieldItem10 = new DbfFieldItem { Value = Convert.ToDecimal(dr["square"]), Type = headerItem10 };

                    var fieldItem11 = new DbfFieldItem { Value = Convert.ToDecimal(dr["debtorbalance"]), Type = headerItem11 };
                    // contractexists is converted to an integer to fit the one-digit SOGLASHENIE
                    // column.
                    var fieldItem12 = new DbfFieldItem { Value = Convert.ToInt32(dr["contractexists"]), Type = headerItem12 };

                    var row = new DbfRowItem();
                    row.Fields.Add(fieldItem);
                    row.Fields.Add(fieldItem2);
                    row.Fields.Add(fieldItem3);
                    row.Fields.Add(fieldItem4);
                    row.Fields.Add(fieldItem5);
                    row.Fields.Add(fieldItem6);
                    row.Fields.Add(fieldItem7);
                    row.Fields.Add(fieldItem8);
                    row.Fields.Add(fieldItem9);
                    row.Fields.Add(fieldItem10);

                    row.Fields.Add(fieldItem11);
                    row.Fields.Add(fieldItem12);

                    dbfObject.RowItems.Add(row);
                }

                // Saving file
                dbfObject.Save();

                // The confirmation appears only after Save returns without throwing.
                Informant.ShowApply("Выгрузка файла SZD завершена.");
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Hides the view through the base HideView.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
