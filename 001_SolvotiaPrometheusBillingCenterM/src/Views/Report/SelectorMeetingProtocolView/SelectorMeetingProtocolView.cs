/*
 * Collects a date period, an address from the address panel and an only-active flag, asks the
 * presenter to build the report data, and shows it in a local report viewer. The presenter builds
 * a two-table DataSet and calls back UpdateReportViewer, which reads _requestedReportName and
 * _reportSaveAsName, so the click handler sets both before calling the presenter.
 */
using System;
using System.Data;

using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SelectorMeetingProtocolView
{
    [SmartPart]
    public partial class SelectorMeetingProtocolView : PrometheusView, ISelectorMeetingProtocolView
{
    private SelectorMeetingProtocolViewPresenter _presenter;

    // имя запрашиваемого отчета
    private string _requestedReportName = "";

    /// <summary>
    /// Title-cased report title, prefixed with the branch code to form the report's display name.
    /// </summary>
    private string _reportSaveAsName = "";

    //--------------------------------------------------
    // Constructors
    //--------------------------------------------------
    public SelectorMeetingProtocolView()
    {
        InitializeComponent();
    }
    //------------------------------
    [CreateNew]
    public SelectorMeetingProtocolViewPresenter Presenter
    {
        set
        {
            _presenter = value;
            // Back-link that the presenter uses to call UpdateReportViewer.
            _presenter.View = this;
        }
    }
    //------------------------------
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        ViewTitle = labelTitle.Text;
        _presenter.OnViewReady();

        // Defaults the end of the period to the first day of the previous month: in March it
        // becomes 1 February, in January 1 December of the prior year.
        dtPeriodEnd.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);

        cbOnlyActive.Checked = true;
        

        // The address panel gets its settings and data services here, after the presenter has been
        // injected and made ready.
        addressPanel.ServiceSettingService = _presenter.WorkItem.Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.ISettingService>();
        addressPanel.AddressService =
            (IAddressPanelService)_presenter.WorkItem.Services.Get<Prometheus.Infrastructure.Interface.Services.Common.IUiDataSourceService>();
    }
    //------------------------------

    private void btnGenerate_Click(object sender, EventArgs e)
    {
                Cursor.Current = Cursors.WaitCursor;

                // An inverted period only shows a warning; equal dates are accepted.
                if (dtPeriodStart.Value > dtPeriodEnd.Value)
                {
                    Informant.ShowWarning("Некорректно указан период"); 
                }
                else
                {
                    string reportTitleName = string.Format("Отчет к протоколу селекторного совещания за период с {0} по {1}",
                    dtPeriodStart.Value.ToString("dd-MM-yyyy"),
                    dtPeriodEnd.Value.ToString("dd-MM-yyyy"));

                    _reportSaveAsName = UtilityBillingCenter.UppercaseFirstForAll( reportTitleName, ' ', true );

                    _requestedReportName = @"SelectorMeetingProtocol";

                    _presenter.GetSelectorMeetingProtocol_SocialAggregation(reportTitleName, dtPeriodStart.Value, dtPeriodEnd.Value, addressPanel.SelectedText, cbOnlyActive.Checked);
                }

        Cursor.Current = Cursors.Default;
    }
    
    public void UpdateReportViewer(DataSet dataSet)
    {
        // Reset clears the data sources of the previous run so that repeated generation does not
        // add them again.
        reportViewer.Reset();

        reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
        
        reportViewer.LocalReport.EnableExternalImages = true;
        // Table 0 is bound under the requested report name and table 1 as tCommon, matching the
        // order in which the presenter adds them.
        reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(_requestedReportName, dataSet.Tables[0]));
        reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("tCommon", dataSet.Tables[1]));
        reportViewer.RefreshReport();

        reportViewer.LocalReport.DisplayName = _presenter.GetBranchCode() + "_" +_reportSaveAsName;
        reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;

        reportViewer.ZoomPercent = 150;
    }

    private void btHide_Click(object sender, EventArgs e)
    {
        HideView();
    }

    }
}
