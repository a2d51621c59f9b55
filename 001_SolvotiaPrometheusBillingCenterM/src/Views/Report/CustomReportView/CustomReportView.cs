/*
 * Runs stored reports chosen from a list and shows their rows in a grid. OnLoad fills the list
 * from the presenter, and selecting the first item builds the parameter panel. Each selection
 * rebuilds one input per parameter, keeping _parameters and _inputs matched by index. Generate
 * writes the input values back into the parameter objects and asks the presenter to run the
 * report. The presenter then sends the result to ShowReportData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DatabaseJobView;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Report;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CustomReportView
{
    /// <summary>
    /// Генератор отчетов: runs a stored report with the values of its parameters and shows its
    /// rows.
    /// </summary>
    [SmartPart]
    public partial class CustomReportView : PrometheusView, ICustomReportView
    {
        private CustomReportViewPresenter _presenter;
        /// <summary>
        /// The order matches the list box, so item i in lbReports is report i here.
        /// </summary>
        private List<DatabaseJob> _reports = new List<DatabaseJob>();
        /// <summary>
        /// Replaced on every selection; Generate writes the entered values into these objects.
        /// </summary>
        private List<CustomReportParameter> _parameters = new List<CustomReportParameter>();

        /// <summary>
        /// The input of each parameter, in the order of _parameters.
        /// </summary>
        private readonly List<Control> _inputs = new List<Control>();

        public CustomReportView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public CustomReportViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Lets the presenter call ShowReportData.
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            _reports = _presenter.GetReports();
            foreach (DatabaseJob report in _reports)
            {
                lbReports.Items.Add(report.ReportName);
            }
            if (lbReports.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which builds the parameter panel;
                // with no reports nothing is selected.
                lbReports.SelectedIndex = 0;
            }
        }

        private void lbReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelParameters.Controls.Clear();
            // Cleared together with the panel so the old inputs cannot pair with the new report's
            // parameters by index.
            _inputs.Clear();
            dgvReportData.DataSource = null;
            // Generate is off with no selection, because btnGenerate_Click indexes _reports by
            // SelectedIndex.
            btnGenerate.Enabled = lbReports.SelectedIndex >= 0;
            if (lbReports.SelectedIndex < 0)
            {
                tbDescription.Text = "";
                return;
            }

            DatabaseJob report = _reports[lbReports.SelectedIndex];
            tbDescription.Text = report.ReportDescription;
            _parameters = _presenter.GetParameters(report.ReportId);
            // One row a parameter: its name, then a date picker for a date, a text box for the
            // rest; the region code is filled in and fixed.
            for (int i = 0; i < _parameters.Count; i++)
            {
                // Rows are 26 px apart from a top of 3, so i = 2 gives an input at 55 and its
                // label at 58.
                int top = 3 + i * 26;
                panelParameters.Controls.Add(new Label { Text = _parameters[i].ParameterName, Location = new Point(3, top + 3), Size = new Size(240, 20) });
                Control input;
                if (_parameters[i].TypeIsDate)
                {
                    var picker = new DateTimePicker { Name = "dtParameter" + i };
                    _parameters[i].SetDateControl(picker);
                    // A month shows as month and year; any other date in the short form.
                    picker.Format = string.IsNullOrEmpty(picker.CustomFormat) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
                    input = picker;
                }
                else
                {
                    // On Generate the box text is copied back into ComtrolValue, so a read-only
                    // value goes out exactly as it was filled in.
                    input = new TextBox { Text = _parameters[i].ComtrolValue, ReadOnly = _parameters[i].TypeIsHeatRegion };
                }
                input.Location = new Point(250, top);
                input.Size = new Size(200, 20);
                panelParameters.Controls.Add(input);
                // Added in parameter order, so _inputs[i] belongs to _parameters[i].
                _inputs.Add(input);
            }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // A date goes to the query in the ISO form, which the database reads whatever its
            // date style.
            for (int i = 0; i < _parameters.Count; i++)
            {
                var picker = _inputs[i] as DateTimePicker;
                // A picker set to the 5th of March gives "yyyy-03-05"; a text box passes its text
                // as typed.
                _parameters[i].ComtrolValue = picker != null ? picker.Value.ToString("yyyy-MM-dd") : _inputs[i].Text;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The lowercased Windows user name goes with the request; an empty result means
            // success.
            string error = _presenter.RunReport(_reports[lbReports.SelectedIndex], _parameters, Environment.UserName.ToLower());
            Cursor.Current = Cursors.Default;
            if (!string.IsNullOrEmpty(error))
            {
                Informant.ShowWarning(error, ButtonsSet.Ok);
            }
        }

        public void ShowReportData(DataTable dataTable)
        {
            // Rebinding replaces any rows shown before.
            dgvReportData.DataSource = dataTable;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
