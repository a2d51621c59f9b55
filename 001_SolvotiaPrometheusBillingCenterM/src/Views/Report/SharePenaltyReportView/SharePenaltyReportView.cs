/*
 * Shows the penalty write-off report for a chosen month. Unlike the sibling report views, the
 * month starts at the current calendar month rather than at the last charge date. No heat region
 * is passed to the presenter or used in the save-as name. The presenter is injected through the
 * setter, and it must be set before the view loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SharePenaltyReportView
{
    /// <summary>
    /// Информация о списании пени по акции
    /// </summary>
    [SmartPart]
    public partial class SharePenaltyReportView : PrometheusView, ISharePenaltyReportView
    {
        private const string RequestedReportName = "SharePenaltyReport";
        private SharePenaltyReportViewPresenter _presenter;

        public SharePenaltyReportView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public SharePenaltyReportViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            Base.ControlDateTimeLimitSet(dtReportMonth);
            // The day is set to 1, so the value always stands for a whole month.
            dtReportMonth.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The title is the label text followed by the month in brackets as yyyy-MM; the
            // presenter's result is not read here.
            _presenter.GetSharePenaltyReport(string.Format("{0} ({1})", labelTitle.Text, dtReportMonth.Value.ToString("yyyy-MM")), dtReportMonth.Value);
            Cursor.Current = Cursors.Default;
        }

        public void UpdateReportViewer(DataSet dataSet)
        {
            // The save-as name is the title and the yyyy-MM month, with no region prefix.
            ReportViewerFiller.Fill(reportViewer, RequestedReportName, dataSet, labelTitle.Text + "_" + dtReportMonth.Value.ToString("yyyy-MM"));
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
