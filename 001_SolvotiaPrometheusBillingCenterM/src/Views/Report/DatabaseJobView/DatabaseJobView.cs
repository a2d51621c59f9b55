/*
 * Lets a user pick a stored database job, fill in its typed parameters and run it. FillJobList
 * loads the custom reports of one category into the jobs list. Each selection change clears the
 * detail pane, and FillJobParameters loads that job's parameters into the grid, prefilled with
 * prompts or auto-filled values; RefreshDetailPart then restacks the controls. runJobClick
 * validates the parameter rows, puts typed literals built from them into the stored query's $1,
 * $2… slots, runs it through the presenter and shows the output lines. Each run that succeeds or
 * fails with an Npgsql error is logged with the user name and parameter values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using BrightIdeasSoftware;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DatabaseJobView
{
    /// <summary>
    /// A composite UI smart part. Every service call in this view goes through the injected
    /// presenter's WorkItem.
    /// </summary>
    [SmartPart]
    public class DatabaseJobView : PrometheusView, IDatabaseJobView
    {
        /// <summary>
        /// The Windows user name in lower case, set in OnLoad. ReportLogSave uses it as the context
        /// of each log record.
        /// </summary>
        private string UserName { get; set; }
        private DatabaseJobViewPresenter _presenter;

        public DatabaseJobView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder creates a new presenter and assigns it here. The setter also points the
        /// presenter back at this view so it can drive it.
        /// </summary>
        [CreateNew]
        public DatabaseJobViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        /// <summary>
        /// The presenter is notified before the base load runs. The job list is filled last, and
        /// filling it also selects the first job.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = lbTitle.Text;
            UserName = Environment.UserName.ToLower();
            FillJobList();
        }

        /// <summary>
        /// Hides the output area and rebuilds the jobs list from every custom report whose category
        /// matches the database-job category.
        /// </summary>
        private void FillJobList()
        {
            status.Text = "";
            labelOutput.Visible = false;
            output.Visible = false;
            var dataTable = _presenter.WorkItem.Services.Get<IReportService>().GetCustomReports();
            var jobList = new List<DatabaseJob>();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Only rows whose categoryid text equals the configured category name become jobs.
                // All other reports are skipped.
                if (dataTable.Rows[i]["categoryid"].ToString() == Base.CustomReportDatabaseJobCategoryName)
                {
                    var dj = new DatabaseJob();
                    // The fields are read by column position: 0 is the id, 1 the name, 2 the
                    // query, 3 the description and 5 the category. Column 4 is not read.
                    dj.ReportName = dataTable.Rows[i].ItemArray[1].ToString();
                    dj.ReportId = (int)dataTable.Rows[i].ItemArray[0];
                    dj.ReportQuery = dataTable.Rows[i].ItemArray[2].ToString();
                    dj.ReportDescription = dataTable.Rows[i].ItemArray[3].ToString();
                    dj.ReportCategory = dataTable.Rows[i].ItemArray[5].ToString();
                    jobList.Add(dj);
                }
            }
            jobs.BeginUpdate();
            jobs.ClearObjects();
            jobs.Objects = jobList;
            jobs.EndUpdate();
            // When the list is not empty, selecting the first item lets the selection handler fill
            // the description and parameter grid for it.
            if (jobs.GetItemCount() >= 1)
            {
                jobs.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Binds the selected job's parameter table to the grid and fills each value cell with a
        /// prompt or an auto-filled value. With no selection, it only hides the grid.
        /// </summary>
        private void FillJobParameters()
        {
            parametersGrid.RowHeadersVisible = false;
            if (jobs.SelectedObject != null)
            {
                int reportId = ((DatabaseJob)jobs.SelectedObject).ReportId;
                var dataTable = _presenter.WorkItem.Services.Get<IReportService>().GetCustomReportParameters(reportId);
                // The columns are renamed by position so they show readable headers. Column 1's
                // new name is used again below to set its width.
                dataTable.Columns[0].ColumnName = "Тип параметра-код";
                dataTable.Columns[1].ColumnName = "Тип";
                dataTable.Columns[2].ColumnName = "Наименование";
                dataTable.Columns[3].ColumnName = "Значение";
                if (dataTable.Rows.Count >= 1)
                {
                    parametersGrid.Visible = true;
                    labelPar.Text = "Параметры:";
                }
                else
                {
                    parametersGrid.Visible = false;
                    labelPar.Text = "Параметры: нет";
                }
                // Binding raises DataBindingComplete, which marks the auto-filled types read-only
                // and selects the first editable value cell before the loop below runs.
                parametersGrid.DataSource = dataTable;
                DgvReportParametersSettings();
                // Overwrites whatever value came from the table with the prompt for the row's
                // type, or with the current region code for REGIONCODEAUTOFILL rows.
                foreach (DataGridViewRow row in parametersGrid.Rows)
                {
                    var type = (string)row.Cells[parColumn.code].Value;
                    row.Cells[parColumn.value].Value = GetMessageByType(type);
                }
                parametersGrid.AutoResizeColumns();
                parametersGrid.Columns[parColumn.code].Visible = false;
                parametersGrid.Columns["Тип"].Width = 40;
                RefreshDetailPart();
            }
            else
            {
                parametersGrid.Visible = false;
                labelPar.Text = "Параметры: нет";
            }
        }

        /// <summary>
        /// Stacks the detail controls top to bottom with 5-pixel gaps, because the description and
        /// grid heights change with each job.
        /// </summary>
        private void RefreshDetailPart()
        {
            description.Size = description.GetPreferredSize(Size.Empty);
            description.Refresh();
            
            // Example: with the description at Y 25 and 120 pixels tall, the label lands at Y 150
            // and the grid just below the label.
            labelPar.Location = new Point(labelPar.Location.X, description.Location.Y + description.Height + 5);
            parametersGrid.Location = new Point(parametersGrid.Location.X, labelPar.Location.Y + labelPar.Height + 5);
            
            if (parametersGrid.Visible)
            {
                // The grid is sized to fit all its visible rows plus the header, so it never
                // scrolls inside itself.
                parametersGrid.Height = parametersGrid.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + parametersGrid.ColumnHeadersHeight + 2;
                parametersGrid.Width = parametersGrid.Columns.Cast<DataGridViewColumn>().Sum(column => column.Width) + parametersGrid.RowHeadersWidth + 2;
                runJob.Location = new Point(runJob.Location.X, parametersGrid.Location.Y + parametersGrid.Height + 5);
                status.Location = new Point(status.Location.X, runJob.Location.Y + 3);
            }
            else
            {
                // With a zero-height grid, the run button sits 5 pixels below the grid's top edge,
                // just under the label.
                parametersGrid.Height = 0;
                parametersGrid.Width = 0;
                runJob.Location = new Point(runJob.Location.X, parametersGrid.Location.Y + parametersGrid.Height + 5);
                status.Location = new Point(status.Location.X, runJob.Location.Y + 3);
            }

            labelOutput.Location = new Point(labelOutput.Location.X, runJob.Location.Y + runJob.Height + 5);
            output.Location = new Point(output.Location.X, labelOutput.Location.Y + labelOutput.Height + 5);
            // The output box takes the full width of the panel and the height left below its own
            // top.
            output.Width = splitContainer1.Panel2.Width;
            output.Height = splitContainer1.Panel2.Height - output.Location.Y;
        }

        /// <summary>
        /// Returns false if any checked row holds an invalid value. Invalid cells are reset to
        /// their prompt in red, and valid ones are turned black again.
        /// </summary>
        private bool CheckAllParameters()
        {
            bool result = true;
            foreach (DataGridViewRow row in parametersGrid.Rows)
            {
                var type = (string)row.Cells[parColumn.code].Value;
                object parameterValue = row.Cells[parColumn.value].Value;
                // These three types are read-only auto-filled cells, so they are never validated.
                if (type == "REGIONCODEAUTOFILL" || type == "COMPANYPATH" || type == "ADDRESS")
                {
                    continue;
                }
                if (!CheckParameter(type, parameterValue))
                {
                    result = false;
                    row.Cells[parColumn.value].Value = GetMessageByType(type);
                    row.Cells[parColumn.value].Style.ForeColor = Color.Red;
                }
                else
                {
                    row.Cells[parColumn.value].Style.ForeColor = Color.Black;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Reports whether the cell text parses as the given type. TEXT, ADDRESS and COMPANYPATH
        /// always pass, and any other unknown type fails.
        /// </summary>
        private bool CheckParameter(string type, object parameterValue)
        {
            bool result = false;
            string s = parameterValue.ToString();
            int i;
            DateTime d;
            bool b;
            switch (type)
            {
                case "INT":
                case "REGIONCODEAUTOFILL":
                    result = Int32.TryParse(s, out i);
                    break;
                case "DATE":
                    // An exact day.month.year pattern: "01.07.2012" passes, but "1.7.2012" and
                    // "2012-07-01" fail.
                    result = DateTime.TryParseExact(s, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
                    break;
                case "BOOL":
                    // Accepts "true" or "false" in any letter case. An untouched prompt text
                    // therefore fails.
                    result = Boolean.TryParse(s, out b);
                    break;
                case "ADDRESS":
                case "COMPANYPATH":
                case "TEXT":
                    result = true;
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Supplies the initial value cell text. Most types get a prompt, REGIONCODEAUTOFILL gets
        /// the real region code from the setting service, and unknown types get a message naming
        /// the type.
        /// </summary>
        private string GetMessageByType(string type)
        {
            string result;
            switch (type)
            {
                case "INT":
                    result = "Введите целое число(например 1)";
                    break;
                case "DATE":
                    result = "Введите дату в формате ДД.ММ.ГГГГ(День-Месяц-Год, например 01.07.2012)";
                    break;
                case "TEXT":
                    result = "Введите строку";
                    break;
                case "BOOL":
                    result = "Введите true - да, false - нет";
                    break;
                case "REGIONCODEAUTOFILL":
                    result = _presenter.WorkItem.Services.Get<ISettingService>().GetHeatRegion().RegionCode;
                    break;
                default:
                    result = "Неизвестный тип параметра(" + type + ")";
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Turns a cell value into a PostgreSQL escape-string literal with a cast, or into an empty
        /// string for types not listed here.
        /// </summary>
        private string ConvertParameterForQuery(string type, object parameterValue)
        {
            // Backslashes and single quotes are doubled for the E'...' syntax.
            parameterValue = parameterValue.ToString().Replace("\\", "\\\\").Replace("'", "''");
            string result;
            switch (type)
            {
                case "INT":
                case "DATE":
                case "TEXT":
                case "BOOL":
                    // Example: TEXT with value O'Neil becomes E'O''Neil'::TEXT, and INT 5 becomes
                    // E'5'::INT.
                    result = "E'" + parameterValue + "'::" + type;
                    break;
                case "REGIONCODEAUTOFILL":
                    result = "E'" + parameterValue + "'::text";
                    break;
                default:
                    // ADDRESS, COMPANYPATH and unknown types yield an empty string, so their
                    // placeholder in the query is replaced by nothing.
                    result = "";
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Locks the grid layout and leaves only the value column editable. Columns 1 and 2 take
        /// the header style, so they read as labels.
        /// </summary>
        private void DgvReportParametersSettings()
        {
            parametersGrid.AllowUserToAddRows = false;
            parametersGrid.AllowUserToOrderColumns = false;
            parametersGrid.AllowUserToResizeColumns = false;
            parametersGrid.AllowUserToResizeRows = false;
            parametersGrid.Columns[1].ReadOnly = true;
            parametersGrid.Columns[2].ReadOnly = true;
            parametersGrid.Columns[1].FillWeight = 1;
            parametersGrid.Columns[2].FillWeight = 3;
            parametersGrid.Columns[3].FillWeight = 4;
            parametersGrid.MultiSelect = false;
            parametersGrid.Columns[1].DefaultCellStyle = parametersGrid.ColumnHeadersDefaultCellStyle;
            parametersGrid.Columns[2].DefaultCellStyle = parametersGrid.ColumnHeadersDefaultCellStyle;
        }
        
        /// <summary>
        /// Writes one log record for the run, then one record per parameter row.
        /// </summary>
        private void ReportLogSave(int isError, string errorString)
        {
            int id = ((DatabaseJob)jobs.SelectedObject).ReportId;
            string context = UserName;
            // A single timestamp is reused for the run record and every parameter record, which
            // ties them together.
            DateTime date = DateTime.Now;
            _presenter.WorkItem.Services.Get<IReportService>().AddCustomReportsLog(id, context, date, errorString);            
            foreach (DataGridViewRow row in parametersGrid.Rows)
            {
                // Read with as, so a value cell that does not hold a string is logged as null.
                string parameterValue = row.Cells[parColumn.value].Value as string;
                string parameterDesc = (string)row.Cells[parColumn.desc].Value;
                _presenter.WorkItem.Services.Get<IReportService>().AddCustomReportsLogParameters(id, context, date, parameterDesc, parameterValue);
            }
        }

        #region Form events functions

        private void dgvReportParameters_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Clears the red marking CheckAllParameters left on an invalid cell once the user
            // starts editing it.
            parametersGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Black;
        }
        
        private void dgvReportParameters_SelectionChanged(object sender, EventArgs e)
        {

        }
        
        private void dgvReportParameters_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                dgvReportParameters_SelectionChanged(sender, e);
            }
        }
        
        /// <summary>
        /// Runs the selected job. The query is built and executed only when CheckAllParameters
        /// passes; otherwise a warning is shown.
        /// </summary>
        private void runJobClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string queryString = ((DatabaseJob)jobs.SelectedObject).ReportQuery;
            // Check parameters:
            var paramsOk = CheckAllParameters();
            if (paramsOk)
            {
                var paramValues = new List<string>();
                // Grid row order decides the slots: the first row fills $1, the second $2, and so
                // on.
                foreach (DataGridViewRow row in parametersGrid.Rows)
                {
                    paramValues.Add(ConvertParameterForQuery((string)row.Cells[parColumn.code].Value,
                                                             row.Cells[parColumn.value].Value));
                }
                // Example: with two values, $1 and $2 are replaced, while $3 and $10 stay as
                // written because their numbers exceed the count.
                queryString = Regex.Replace(queryString, @"\$(\d+)", m =>
                {
                    int paramNumber;
                    if (Int32.TryParse(m.Groups[1].Value, NumberStyles.None, CultureInfo.InvariantCulture, out paramNumber)
                        && paramNumber >= 1 && paramNumber <= paramValues.Count)
                    {
                        return paramValues[paramNumber - 1];
                    }
                    return m.Value;
                });
                status.Text = "Запущено " + DateTime.Now;
                try
                {
                    output.Text = "";
                    // Each returned line is appended with a line break.
                    List<string> outputLines = _presenter.RunJob(queryString);
                    foreach (string f in outputLines)
                    {
                        output.Text += f + Environment.NewLine;
                    }
                    
                    labelOutput.Visible = true;
                    output.Visible = true;
                    
                    // If the text is nothing but a single "\n" once spaces are trimmed, a fixed
                    // success message is shown instead.
                    if(output.Text.Trim(new[]{' '}) == "\n")
                        output.Text = "Выполнено без ошибок.";
                    
                    status.Text = "Завершено " + DateTime.Now;
                    
                    // The log is saved after a successful run and also in the catch below with the
                    // error message. Any other exception type skips logging.
                    ReportLogSave(0, string.Empty);
                }
                catch (NpgsqlException exc)
                {
                    Cursor.Current = Cursors.Default;
                    Informant.ShowError(exc);
                    ReportLogSave(1, exc.Message);
                }
            }
            else
            {
                // Re-applies the grid settings and clears a lone selected cell before warning the
                // user.
                DgvReportParametersSettings();
                
                if (parametersGrid.SelectedCells.Count == 1)
                {
                    parametersGrid.SelectedCells[0].Selected = false;
                }
                
                Cursor.Current = Cursors.Default;
                Informant.ShowWarning("Не все параметры заполнены верно!", ButtonsSet.Ok);
            }
            Cursor.Current = Cursors.Default;
        }
        
        private void FilterList(ObjectListView dataListView, String s)
        {
            DoFilter(dataListView, s, 0);
        }
 
        /// <summary>
        /// matchKind 0 filters by substring, 1 by prefix and 2 by regex. Empty text or another kind
        /// clears both the filter and the highlighting.
        /// </summary>
        private void DoFilter(ObjectListView olv, String txt, int matchKind)
        {
            TextMatchFilter filter = null;
            if (!String.IsNullOrEmpty(txt))
            {
                switch (matchKind)
                {
                    case 0:
                        filter = TextMatchFilter.Contains(olv, txt);
                        break;
                    case 1:
                        filter = TextMatchFilter.Prefix(olv, txt);
                        break;
                    case 2:
                        filter = TextMatchFilter.Regex(olv, txt);
                        break;
                }
            }
            if (filter == null)
                olv.DefaultRenderer = null;
            else
                olv.DefaultRenderer = new HighlightTextRenderer(filter);

            // Some lists have renderers that are decorated with filtering information.
            // If our list has such a renderer, update it.
            var highlightingRenderer = olv.GetColumn(0).Renderer as HighlightTextRenderer;
            if (highlightingRenderer != null)
                highlightingRenderer.Filter = filter;

            // The same filter object both hides non-matching rows and drives the match
            // highlighting.
            olv.AdditionalFilter = filter;
        }
        
        /// <summary>
        /// Resets the whole detail pane first, so a stale job's description, parameters and output
        /// never stay visible when nothing is selected.
        /// </summary>
        private void olvReportList_SelectedIndexChanged(object sender, EventArgs e)
        {
            description.Text = "";
            labelOutput.Visible = false;
            output.Visible = false;
            runJob.Enabled = false;
            status.Text = "";
            parametersGrid.Visible = false;
            labelPar.Text = "Параметры: нет";
            if (jobs.SelectedObject != null)
            {
                // Layout is suspended while the description and grid change, then
                // RefreshDetailPart runs inside FillJobParameters.
                splitContainer1.Panel2.SuspendLayout();
                description.Text = ((DatabaseJob)jobs.SelectedObject).ReportDescription;
                FillJobParameters();
                runJob.Enabled = true;
                splitContainer1.Panel2.ResumeLayout();
                
            }
            else
            {
                RefreshDetailPart();
            }
        }
        
        /// <summary>
        /// Sorting may change the selected item, so the detail pane is rebuilt.
        /// </summary>
        private void olvReportList_AfterSorting(object sender, AfterSortingEventArgs e)
        {
            olvReportList_SelectedIndexChanged(this, e);
        }

        private void tbFilterData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The filter is applied only on Enter. The first remaining job is then selected, and
            // the handler is called directly so the detail pane follows.
            if (e.KeyChar == '\r')
            {
                FilterList(jobs, filter.Text);
                if (jobs.GetItemCount() >= 1)
                {
                    jobs.SelectedIndex = 0;
                    olvReportList_SelectedIndexChanged(this, new EventArgs());
                }
            }
        }

        private void filter_Enter(object sender, EventArgs e)
        {
            // The grey " поиск..." text serves as a placeholder. It is cleared and the font made
            // bold when the box gets focus.
            if (filter.Text == " поиск...")
            {
                filter.ForeColor = Color.Black;
                filter.Font = new Font(filter.Font, FontStyle.Bold);
                filter.Text = "";
            }
        }

        private void filter_Leave(object sender, EventArgs e)
        {
            // When the box is left blank or holds only spaces, the placeholder text, grey colour
            // and regular font are restored.
            if (filter.Text.Trim(new[] { ' ' }) == "")
            {
                filter.ForeColor = Color.LightGray;
                filter.Font = new Font(filter.Font, FontStyle.Regular);
                filter.Text = " поиск...";
            }
        }

        /// <summary>
        /// Runs after each binding. Every value cell is made editable first, so read-only flags
        /// from a previous job do not carry over.
        /// </summary>
        private void parametersGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            bool firstEditabledCellFound = false;
            foreach (DataGridViewRow row in parametersGrid.Rows)
            {
                var type = (string)row.Cells[parColumn.code].Value;
                row.Cells[parColumn.value].ReadOnly = false;
                // Auto-filled rows are locked and styled like headers.
                if (type == "REGIONCODEAUTOFILL" || type == "COMPANYPATH" || type == "ADDRESS")
                {
                    row.Cells[parColumn.value].ReadOnly = true;
                    row.Cells[parColumn.value].Style = parametersGrid.ColumnHeadersDefaultCellStyle;
                    continue;
                }
                // Only the first editable value cell is selected, so typing can start there.
                if (!firstEditabledCellFound)
                {
                    row.Cells[parColumn.value].Selected = true;
                    firstEditabledCellFound = true;
                }
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion
        
        #region Designer generated code

        /// <summary>
        /// Also disposes the presenter this view owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private Label lbTitle;
        private ObjectListView jobs;
        private OLVColumn reportName;
        private TextBox filter;
        private DataGridView parametersGrid;
        private Button runJob;
        private Label status;
        private SplitContainer splitContainer1;
        private Label labelPar;
        private Label labelDescription;
        private RichTextBox description;
        private Label labelOutput;
        private RichTextBox output;
        private Button btHide;

        /// <summary>
        /// The grid column positions as bound from the parameter table. All cell lookups above
        /// depend on this order matching what GetCustomReportParameters returns.
        /// </summary>
        public class parColumn
        {
            public static int code = 0;
            public static int type = 1;
            public static int desc = 2;
            public static int value = 3;
        }

        /// <summary>
        /// Builds the initial layout and wires the event handlers above. RefreshDetailPart later
        /// moves the detail controls at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            filter = new TextBox();
            jobs = new ObjectListView();
            reportName = new OLVColumn();
            lbTitle = new Label();
            parametersGrid = new DataGridView();
            runJob = new Button();
            status = new Label();
            splitContainer1 = new SplitContainer();
            output = new RichTextBox();
            labelOutput = new Label();
            labelPar = new Label();
            labelDescription = new Label();
            description = new RichTextBox();
            btHide = new Button();
            ((ISupportInitialize)jobs).BeginInit();
            ((ISupportInitialize)parametersGrid).BeginInit();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // filter
            // 
            filter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            filter.BorderStyle = BorderStyle.None;
            filter.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            filter.ForeColor = SystemColors.InactiveBorder;
            filter.Location = new Point(99, 3);
            filter.Name = "filter";
            filter.Size = new Size(147, 19);
            filter.TabIndex = 62;
            filter.Text = " поиск...";
            filter.Enter += filter_Enter;
            filter.KeyPress += tbFilterData_KeyPress;
            filter.Leave += filter_Leave;
            // 
            // jobs
            // 
            jobs.AllColumns.Add(reportName);
            jobs.CellEditUseWholeCell = false;
            jobs.Columns.AddRange(new[] { reportName });
            jobs.Cursor = Cursors.Default;
            jobs.Dock = DockStyle.Fill;
            jobs.FullRowSelect = true;
            jobs.GridLines = true;
            jobs.HideSelection = false;
            jobs.Location = new Point(0, 0);
            jobs.MultiSelect = false;
            jobs.Name = "jobs";
            jobs.ShowGroups = false;
            jobs.Size = new Size(249, 528);
            jobs.TabIndex = 61;
            jobs.UseCompatibleStateImageBehavior = false;
            jobs.UseFiltering = true;
            jobs.UseOverlays = false;
            jobs.View = View.Details;
            jobs.AfterSorting += olvReportList_AfterSorting;
            jobs.SelectedIndexChanged += olvReportList_SelectedIndexChanged;
            // 
            // reportName
            // 
            reportName.AspectName = "ReportName";
            reportName.Groupable = false;
            reportName.Text = "Наименование";
            reportName.Width = 3000;
            // 
            // lbTitle
            // 
            lbTitle.AutoSize = true;
            lbTitle.Font = new Font("Arial", 14.25F);
            lbTitle.ForeColor = Color.Navy;
            lbTitle.Location = new Point(6, 6);
            lbTitle.Margin = new Padding(10, 10, 3, 0);
            lbTitle.Name = "lbTitle";
            lbTitle.Size = new Size(194, 22);
            lbTitle.TabIndex = 42;
            lbTitle.Text = "Запуск обработок БД";
            // 
            // parametersGrid
            // 
            parametersGrid.BackgroundColor = SystemColors.ControlLightLight;
            parametersGrid.BorderStyle = BorderStyle.None;
            parametersGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            parametersGrid.GridColor = SystemColors.ControlText;
            parametersGrid.Location = new Point(6, 175);
            parametersGrid.Name = "parametersGrid";
            parametersGrid.Size = new Size(544, 109);
            parametersGrid.TabIndex = 1;
            parametersGrid.CellBeginEdit += dgvReportParameters_CellBeginEdit;
            parametersGrid.DataBindingComplete += parametersGrid_DataBindingComplete;
            parametersGrid.SelectionChanged += dgvReportParameters_SelectionChanged;
            parametersGrid.KeyUp += dgvReportParameters_KeyUp;
            // 
            // runJob
            // 
            runJob.Enabled = false;
            runJob.Location = new Point(6, 290);
            runJob.Name = "runJob";
            runJob.Size = new Size(71, 23);
            runJob.TabIndex = 2;
            runJob.Text = "Выполнить";
            runJob.UseVisualStyleBackColor = true;
            runJob.Click += runJobClick;
            // 
            // status
            // 
            status.AutoSize = true;
            status.Location = new Point(83, 295);
            status.Name = "status";
            status.Size = new Size(78, 13);
            status.TabIndex = 4;
            status.Text = "статус задачи";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(0, 31);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(filter);
            splitContainer1.Panel1.Controls.Add(jobs);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(output);
            splitContainer1.Panel2.Controls.Add(labelOutput);
            splitContainer1.Panel2.Controls.Add(labelPar);
            splitContainer1.Panel2.Controls.Add(labelDescription);
            splitContainer1.Panel2.Controls.Add(description);
            splitContainer1.Panel2.Controls.Add(parametersGrid);
            splitContainer1.Panel2.Controls.Add(runJob);
            splitContainer1.Panel2.Controls.Add(status);
            splitContainer1.Size = new Size(806, 528);
            splitContainer1.SplitterDistance = 249;
            splitContainer1.TabIndex = 62;
            // 
            // output
            // 
            output.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            output.BackColor = SystemColors.ControlLightLight;
            output.BorderStyle = BorderStyle.FixedSingle;
            output.Location = new Point(6, 347);
            output.Name = "output";
            output.ReadOnly = true;
            output.Size = new Size(544, 178);
            output.TabIndex = 9;
            output.Text = "";
            // 
            // labelOutput
            // 
            labelOutput.AutoSize = true;
            labelOutput.Location = new Point(3, 331);
            labelOutput.Name = "labelOutput";
            labelOutput.Size = new Size(62, 13);
            labelOutput.TabIndex = 8;
            labelOutput.Text = "Результат:";
            // 
            // labelPar
            // 
            labelPar.AutoSize = true;
            labelPar.Location = new Point(2, 159);
            labelPar.Name = "labelPar";
            labelPar.Size = new Size(69, 13);
            labelPar.TabIndex = 7;
            labelPar.Text = "Параметры:";
            // 
            // labelDescription
            // 
            labelDescription.AutoSize = true;
            labelDescription.Location = new Point(3, 9);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(60, 13);
            labelDescription.TabIndex = 6;
            labelDescription.Text = "Описание:";
            // 
            // description
            // 
            description.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            description.BackColor = SystemColors.ControlLightLight;
            description.BorderStyle = BorderStyle.None;
            description.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            description.Location = new Point(6, 25);
            description.Name = "description";
            description.ReadOnly = true;
            description.Size = new Size(544, 120);
            description.TabIndex = 5;
            description.Text = "";
            // 
            // btHide
            // 
            btHide.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btHide.Location = new Point(730, 5);
            btHide.Name = "btHide";
            btHide.Size = new Size(71, 23);
            btHide.TabIndex = 10;
            btHide.Text = "Закрыт&ь";
            btHide.UseVisualStyleBackColor = true;
            btHide.Click += btHide_Click;
            // 
            // DatabaseJobView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btHide);
            Controls.Add(splitContainer1);
            Controls.Add(lbTitle);
            Name = "DatabaseJobView";
            Size = new Size(806, 559);
            ((ISupportInitialize)jobs).EndInit();
            ((ISupportInitialize)parametersGrid).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
