/*
 * Builds user operation reports for a date range: the report type, the user text and the two dates
 * go to the presenter, and the returned data is bound to the grid. OnLoad fills the report types
 * and the users and sets a default range. btnBuildReport_Click checks the range before asking the
 * presenter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersOperationsView
{
    /// <summary>
    /// Reports on what users did: the operations of a period, of one user or of all, one by one
    /// or summed up.
    /// </summary>
    [SmartPart]
    public partial class UsersOperationsView : PrometheusView, IUsersOperationsView
    {
        private UsersOperationsViewPresenter _presenter;

        public UsersOperationsView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public UsersOperationsViewPresenter Presenter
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

            dtPeriodStart.ControlDateTimeLimitSet();
            dtPeriodEnd.ControlDateTimeLimitSet();
            // The default range runs from the first of the current month to today; for example, on
            // 17 March the range is 1 March to 17 March.
            dtPeriodStart.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtPeriodEnd.Value = DateTime.Today;
            cbReportType.Items.AddRange(new object[] { Reports.GetUsersOperations, Reports.GetUsersOperationsAgregate });
            // The first report type is preselected, so SelectedItem is set when a report is built.
            cbReportType.SelectedIndex = 0;
            cbUser.Items.AddRange(_presenter.GetUsers().ToArray());
        }

        private void btnBuildReport_Click(object sender, EventArgs e)
        {
            // The dates are compared by day only, so equal dates pass. The user box text is
            // trimmed and passed as typed, and it may be empty.
            if (dtPeriodEnd.Value.Date < dtPeriodStart.Value.Date)
            {
                MessageBoxConstant.ValidationAbort("формирования отчета", new List<string> { "Окончание периода раньше его начала" });
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            dgvOperations.DataSource = _presenter.GetUsersOperations((string)cbReportType.SelectedItem, dtPeriodStart.Value, dtPeriodEnd.Value, cbUser.Text.Trim());
            Cursor.Current = Cursors.Default;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
