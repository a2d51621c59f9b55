/*
 * Runs a three-level workflow of account lists for forced service disconnection, from building a
 * list to signing it, viewing its warnings and exporting it. The filter group turns the chosen
 * address or address group, service, multiplier and date into a Debtor4gvsParameter, and the
 * report service saves it as a first-level list. The first tab lists the sets saved for a month.
 * Double-clicking a set loads its account rows, at the highest level that has rows, into the
 * second tab, where operators sign rows one at a time. The presenter fetches the warning data and
 * hands it back through UpdateReportViewer. All handlers share the current set in
 * _debtor4GvsParameter, the current row in _debtor4GvsValue and the _Editable lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.Debtor4gvsView
{
    [SmartPart]
    public partial class Debtor4gvsView : PrometheusView, IDebtor4gvsView
    {
        /// <summary>
        /// Filled in OnLoad from the Windows login name in lower case, and written into the
        /// signature column after a successful signing so the row shows its signer without a
        /// reload.
        /// </summary>
        private string UserName { get; set; }

        /// <summary>
        /// Set only by FillWarning. UpdateReportViewer uses it both to locate the embedded report
        /// and as the name of the first report data source, so the two must agree.
        /// </summary>
        private string _requestedReportName = "";
        private string _reportSaveAsName = "";
        /// <summary>
        /// These three texts go into cbWarningType in this order, so SelectedIndex + 1 is the
        /// warning level (1, 2 or 3) passed to the report service and the presenter.
        /// </summary>
        private string _warningType1 = "Первичные предупреждения об отключении";
        private string _warningType2 = "Вторичные предупреждения об отключении";
        private string _warningType3 = "Переданные в ТИ об отключении";
        /// <summary>
        /// True once a signature has been set or removed. Returning to the first tab then reloads
        /// the set list so its signed counts are current, and the reload clears it.
        /// </summary>
        private bool Edit_Signature;
        /// <summary>
        /// Replaced on every FillDebtor4gvsValues call with a set holding only the table now shown,
        /// which is what btnSaveExcel_Click exports.
        /// </summary>
        private DataSet _dsExcelExport = new DataSet();

        /// <summary>
        /// Written by IsValidateFilters, which first clears both, so at most one of them is
        /// non-empty, matching the checked radio button.
        /// </summary>
        private string _address;
        private string _addressGroup;
        /// <summary>
        /// False when the shown level already has a next level built (level 1 with secondary rows,
        /// or level 2 with rows of the third level). Signing buttons then stay disabled.
        /// </summary>
        private bool _Editable = true;
        /// <summary>
        /// Taken from whichever address panel was validated last; it scopes both the saved list and
        /// the monthly set query.
        /// </summary>
        private HeatRegion _heatRegion;
        private PhysicalFilter _physicalFilter;
        private ListViewColumnSorter _lvwColumnSorterParameter;
        private ListViewColumnSorter _lvwColumnSorterValues;
        /// <summary>
        /// The set the second tab works on. A fresh instance with IsNew true stands for "no set
        /// selected".
        /// </summary>
        private Debtor4gvsParameter _debtor4GvsParameter;
        /// <summary>
        /// The row that the signing buttons act on, built from the row id kept in the list item's
        /// Tag.
        /// </summary>
        private Debtor4gvsValue _debtor4GvsValue;
        /// <summary>
        /// Loaded once in OnLoad. Loaded sets get their Service replaced by the matching entry from
        /// here, so the service name can be shown.
        /// </summary>
        private List<Service> _serviceList;
        private Debtor4gvsViewPresenter _presenter;

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is readied before anything below asks it for services.
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            _presenter.OnViewReady();

            Base.ControlDateTimeLimitSet(dtDateShear);
            Base.ControlDateTimeLimitSet(dtParametersFilter);

            cbPhysicalGroup.Items.AddRange(Base.GetPhysicalTypes());
            // Setting the index raises cbPhysicalGroup_SelectedIndexChanged, which stores the
            // first entry in _physicalFilter before any generate or list call needs it.
            cbPhysicalGroup.SelectedIndex = 0;

            dtDateShear.Value = DateTime.Now;
            // The month filter starts at the first day of the previous month. AddMonths carries
            // the year, so in January it gives December of the year before.
            dtParametersFilter.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);

            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            UserName = Environment.UserName.ToLower();
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            _debtor4GvsParameter = new Debtor4gvsParameter();
            // Checking the address option raises rbAddress_CheckedChanged, which enables the
            // single-address panel and disables the group panel.
            rbAddress.Checked = true;

            cbWarningType.Items.Add(_warningType1);
            cbWarningType.Items.Add(_warningType2);
            cbWarningType.Items.Add(_warningType3);

            _lvwColumnSorterParameter = new ListViewColumnSorter();
            lvDebtor4gvsParameters.ListViewItemSorter = _lvwColumnSorterParameter;
            _lvwColumnSorterValues = new ListViewColumnSorter();
            lvDebtor4gvsValues.ListViewItemSorter = _lvwColumnSorterValues;

            _debtor4GvsParameter = new Debtor4gvsParameter();

            // Only three services are offered, in a fixed order, and the first (the hot-water
            // entry) is preselected.
            _serviceList = _presenter.GetServiceService.GetServiceses().ToList();
            cbGroupOfService.Items.Add(_serviceList.Find(s => s.Id == Service.ServiceId4HotWater));
            cbGroupOfService.Items.Add(_serviceList.Find(s => s.Id == Service.ServiceId4Sewage));
            cbGroupOfService.Items.Add(_serviceList.Find(s => s.Id == Service.ServiceId4ColdWater));
            cbGroupOfService.SelectedIndex = 0;

            cbMultiFlatFilter.Items.AddRange(Base.FillBooleanFilters());
            cbMultiFlatFilter.SelectedIndex = 0;

            // Shows the empty starting set, so the header boxes on the second tab start blank and
            // the signing buttons start disabled.
            FillParameterDetail();
            ClearValueDetail();
        }

        public Debtor4gvsView()
        {
            // Builds the designer controls only; all data loading waits for OnLoad.
            InitializeComponent();
        }

        /// <summary>
        /// Saves a new first-level list from the filters, then reloads the month's sets and opens
        /// the new one.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // A date in the future is pulled back to now before it is stored as DateShear.
            if (dtDateShear.Value > DateTime.Now)
            {
                dtDateShear.Value = DateTime.Now;
            }
            if (IsValidateFilters())
            {
                _debtor4GvsParameter = new Debtor4gvsParameter();
                _debtor4GvsParameter.Address = _address;
                _debtor4GvsParameter.AddressGroup = _addressGroup;
                _debtor4GvsParameter.PhysicalFilter = _physicalFilter;
                _debtor4GvsParameter.HeatRegion = _heatRegion;
                _debtor4GvsParameter.Multiplier = (long)numDebtorMultiplier.Value;
                _debtor4GvsParameter.DateShear = dtDateShear.Value;
                _debtor4GvsParameter.Service = (Service)cbGroupOfService.SelectedItem;
                _debtor4GvsParameter.MultiflatFilter = Base.GetBooleanFilters(cbMultiFlatFilter);

                Cursor.Current = Cursors.WaitCursor;
                DataTable dt = _presenter.GetReportService.SaveDebtor4gvs(_debtor4GvsParameter);

                // A result without columns is treated as a failed save, and the view stays as it
                // was.
                if (dt.Columns.Count < 1)
                {
                    MessageBoxConstant.AddAbort("списка лицевых с первичными предупреждениями об отключении услуги",
                        "Произошла ошибка в функции сохранения списка лицевых в базе данных");
                    return;
                }
                else
                {
                    // The first row carries both an error text and the new id. The text is shown
                    // when it is non-empty, yet the id is still read and stored.
                    if (dt.Rows.Count > 0)
                    {
                        string messageText = dt.Rows[0]["error_text"].ToString();
                        if (!string.IsNullOrEmpty(messageText))
                        {
                            MessageBoxConstant.AddAbort("списка лицевых с первичными предупреждениями об отключении услуги", messageText);
                        }

                        long _id = Convert.ToInt64(dt.Rows[0]["id"].ToString());
                        _debtor4GvsParameter.Id = _id;
                    }
                }

                // Moves the month filter to the month of the list date; for example, a list date
                // on the 17th gives the 1st of that month. The reload then marks as selected the
                // item whose Id matches the new set, and the double-click handler opens that
                // selection.
                dtParametersFilter.Value = new DateTime(dtDateShear.Value.Year, dtDateShear.Value.Month, 1);
                btnGetDebtor4gvsParameters_Click(null, new EventArgs());
                lvDebtor4gvsParameters_DoubleClick(null, new EventArgs());

                Cursor.Current = Cursors.Default;
            }
            Cursor.Current = Cursors.Default;
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPhysicalGroup.SelectedItem != null)
            {
                _physicalFilter = (PhysicalFilter)cbPhysicalGroup.SelectedItem;
            }
        }

        /// <summary>
        /// Chooses the report template for a level and asks the presenter for its data. Level 1
        /// with the sign checkbox ticked gives "DebtorWarning4gvsFirstWithSign". Any level other
        /// than 1 or 2 only clears the viewer.
        /// </summary>
        private void FillWarning(int level)
        {
            // The format puts the list date first and the line break after it.
            string execComment = string.Format("Оплаты по состоянию на {1} {0}", Environment.NewLine,
                dtDateShear.Value.ToString("yyyy-MM-dd"));

            string warningName = cbWarningType.SelectedItem.ToString();
            if (level == 1)
            {
                _requestedReportName = "DebtorWarning4gvsFirst";
            }
            else if (level == 2)
            {
                _requestedReportName = "DebtorWarning4gvsSecond";
            }
            else
            {
                reportViewer.Reset();
                return;
            }
            _requestedReportName += cbShowTemplateWithSign.Checked ? "WithSign" : "";
            // The save-as name is the warning type with every word capitalised, an underscore and
            // the list date, and it later becomes part of the report display name.
            _reportSaveAsName = string.Format("{0}_{1}",
                UtilityBillingCenter.UppercaseFirstForAll(warningName, ' ', true),
                dtDateShear.Value.ToString("yyyy-MM-dd"));

            _presenter.GetDebtor4gvsWarning(warningName, execComment, _debtor4GvsParameter, cbWarningType.SelectedIndex+1);
        }

        private void FillDebtor4gvsValues(int warningLevel)
        {
            // Loads the rows of one level for the current set, sets the edit lock, refreshes the
            // export data and finally the warning report.
            DataTable dt = _presenter.GetReportService.GetDebtor4gvsValues(_debtor4GvsParameter, warningLevel);
            // Level 1 with RowsLevel2 = 3 locks signing, and so does level 2 when RowsLevel3 > 0.
            // Level 3 is always left editable.
            if (warningLevel == 1 && _debtor4GvsParameter.RowsLevel2 > 0)
            {
                _Editable = false;
            }
            else if (warningLevel == 2 && _debtor4GvsParameter.RowsLevel3 > 0)
            {
                _Editable = false;
            }
            else
            {
                _Editable = true;
            }

            _dsExcelExport = new DataSet();
            _dsExcelExport.Tables.Add(dt);

            lvDebtor4gvsValues.Items.Clear();
            foreach (DataRow rw in dt.Rows)
            {
                // Sub-item order follows the column order. Index 4 (the signer) is what the
                // signing logic and FindNext test, so it must stay fourth after the account
                // number.
                var lvItem = new ListViewItem(rw["fullnumber"].ToString());
                lvItem.SubItems.Add(rw["fio"].ToString());
                lvItem.SubItems.Add(rw["address"].ToString());
                lvItem.SubItems.Add(rw["balance"].ToString());
                lvItem.SubItems.Add(rw["signature_user"].ToString());
                lvItem.SubItems.Add(rw["version"].ToString());
                lvItem.SubItems.Add(rw["debtor_4gvs_values_id"].ToString());
                // The Tag holds the row id as a long, which
                // lvDebtor4gvsValues_SelectedIndexChanged turns back into a Debtor4gvsValue.
                lvItem.Tag = Convert.ToInt64(rw["debtor_4gvs_values_id"].ToString());
                lvDebtor4gvsValues.Items.Add(lvItem);
            }
            FillWarning(warningLevel);
        }

        private void StateDebtor4gvsParameters()
        {
            // The next-level buttons need a saved set. Signing buttons wait until a row is picked.
            btnSaveWarning2.Enabled = !_debtor4GvsParameter.IsNew;
            btnSaveWarning3.Enabled = !_debtor4GvsParameter.IsNew;
            btnDeleteSignature.Enabled = false;
            btnSetSignature.Enabled = btnNext.Enabled = false;
        }

        /// <summary>
        /// Reloads the sets saved for the month in the filter. Filters are validated first because
        /// that is where _heatRegion is taken from.
        /// </summary>
        private void btnGetDebtor4gvsParameters_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsValidateFilters())
            {
                lvDebtor4gvsParameters.Items.Clear();
                List<Debtor4gvsParameter> lst = _presenter.GetReportService.GetDebtor4gvsParameters(_heatRegion, dtParametersFilter.Value);

                foreach (Debtor4gvsParameter parameter in lst)
                {
                    // Swaps the loaded service for the matching entry of _serviceList, so that
                    // Service.Name is available for the row and for the second tab.
                    parameter.Service = _serviceList.Find(s => s.Id == parameter.Service.Id);
                    ListViewItem lvItem = new ListViewItem(parameter.Id.ToString());
                    lvItem.SubItems.Add(parameter.Service.Name);
                    lvItem.SubItems.Add(Base.FindRusName4BooleanFilters(parameter.MultiflatFilter));
                    lvItem.SubItems.Add(string.IsNullOrEmpty(parameter.Address) ? parameter.AddressGroup : parameter.Address);
                    lvItem.SubItems.Add(parameter.PhysicalFilter.ToString());
                    lvItem.SubItems.Add(parameter.Multiplier.ToString());
                    lvItem.SubItems.Add(parameter.DateShear.ToShortDateString());
                    lvItem.SubItems.Add(parameter.OpenedUser);
                    lvItem.SubItems.Add(parameter.Opened.ToShortDateString());
                    lvItem.SubItems.Add(parameter.RowsLevel1.ToString());
                    lvItem.SubItems.Add(parameter.SignatureLevel1.ToString());
                    lvItem.SubItems.Add(parameter.RowsLevel2.ToString());
                    lvItem.SubItems.Add(parameter.SignatureLevel2.ToString());
                    lvItem.SubItems.Add(parameter.RowsLevel3.ToString());
                    lvItem.Tag = parameter;
                    // Keeps the current set selected after a reload, which lets callers follow the
                    // reload with the double-click handler to reopen it.
                    if (parameter.Id == _debtor4GvsParameter.Id)
                    {
                        lvItem.Selected = true;
                    }

                    lvDebtor4gvsParameters.Items.Add(lvItem);
                }
                // A current set that was never saved is replaced by a fresh empty one.
                if (_debtor4GvsParameter.IsNew)
                {
                    _debtor4GvsParameter = new Debtor4gvsParameter();
                }
                // Counts were just reloaded, so no signing edits remain pending.
                Edit_Signature = false;
                StateDebtor4gvsParameters();
            }
            Cursor.Current = Cursors.Default;
        }
        //Выбран параметр первичного предупреждения
        private void lvDebtor4gvsParameters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting or clearing a set resets the current row, relabels the delete button for
            // the highest level present and clears the second tab.
            if (lvDebtor4gvsParameters.SelectedItems.Count > 0)
            {
                _debtor4GvsParameter = (Debtor4gvsParameter)lvDebtor4gvsParameters.SelectedItems[0].Tag;
            }
            else
            {
                _debtor4GvsParameter = new Debtor4gvsParameter();
                tbParameterID.Text = "";
            }

            _debtor4GvsValue = new Debtor4gvsValue();
            if (_debtor4GvsParameter.RowsLevel3 > 0)
            {
                // The label without its leading "Удалить " word is also the text shown in the
                // delete confirmation.
                btnDeleteParameters.Text = "Удалить список направлений в ТИ";
            }
            else if (_debtor4GvsParameter.RowsLevel2 > 0)
            {
                btnDeleteParameters.Text = "Удалить список вторичных предупреждений";
            }
            else
            {
                btnDeleteParameters.Text = "Удалить список первичных предупреждений";
            }
            FillParameterDetail();
            ClearValueDetail();
            StateDebtor4gvsParameters();
        }

        /// <summary>
        /// Opens the current set on the second tab at its highest level; other handlers call this
        /// with a null sender after a reload.
        /// </summary>
        private void lvDebtor4gvsParameters_DoubleClick(object sender, EventArgs e)
        {
            if (lvDebtor4gvsParameters.SelectedItems.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                // For example, RowsLevel2 = 5 and RowsLevel3 = 0 give level 2, which is combo
                // index 1.
                int level = _debtor4GvsParameter.RowsLevel3 > 0 ? 3 : (_debtor4GvsParameter.RowsLevel2 > 0 ? 2 : 1);
                // If the combo already shows that level, setting the index again would raise no
                // change event, so the rows are loaded directly. Otherwise the index change raises
                // cbWarningType_SelectedIndexChanged, which loads them.
                if (cbWarningType.SelectedIndex == level - 1)
                {
                    FillDebtor4gvsValues(cbWarningType.SelectedIndex + 1);
                }
                else
                {
                    cbWarningType.SelectedIndex = level - 1;
                }
                FillWarning(level);
                if (tabControlBase.SelectedIndex != 1)
                {
                    // Tab 1 is the account list.
                    tabControlBase.SelectTab(1);
                }
                Cursor.Current = Cursors.Default;
            }
            else
            {
                _debtor4GvsParameter = new Debtor4gvsParameter();
            }

            _debtor4GvsValue = new Debtor4gvsValue();
        }

        /// <summary>
        /// Deletes the current set through the report service after confirmation. An empty note
        /// means success and triggers a reload of the month list.
        /// </summary>
        private void btnDeleteParameters_Click(object sender, EventArgs e)
        {
            if (MessageBoxConstant.DeleteConfirm(btnDeleteParameters.Text.Replace("Удалить ", "")))
            {
                Cursor.Current = Cursors.WaitCursor;
                
                string Note = _presenter.GetReportService.DeleteDebtor4gvsParameter(_debtor4GvsParameter);
                if (Note != String.Empty)
                {
                    MessageBoxConstant.DeleteAbort("строки", Note);
                }
                else
                {
                    MessageBoxConstant.DeleteCompleted("строки");
                    btnGetDebtor4gvsParameters_Click(null, new EventArgs());
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the shown rows to an .xlsx file, named after the warning type and list date, in a
        /// folder the user picks.
        /// </summary>
        private void btnSaveExcel_Click(object sender, EventArgs e)
        {
            if (_debtor4GvsParameter.IsNew || lvDebtor4gvsValues.Items.Count <= 0)
            {
                MessageBoxConstant.ExportToFileAbort("Нет записей для сохранения");
                return;
            }

            string saveAsName = string.Format("{0}_{1}",
                                 UtilityBillingCenter.UppercaseFirstForAll(cbWarningType.SelectedItem.ToString(), ' ', true),
                                 dtDateShear.Value.ToString("yyyy-MM-dd"));

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The path is put in the read-only box first because the export reads it from
                // there.
                tbFileName.Text = folderBrowserDialog.SelectedPath + "\\" + saveAsName + ".xlsx";
                try
                {
                    _presenter.GetExcelService.Ds2Excel(tbFileName.Text, _dsExcelExport, true);
                    MessageBoxConstant.ExportToFileComplete(tbFileName.Text);
                }
                catch (Exception exc)
                {
                    // On failure the path box is cleared so it does not point to a file that was
                    // not written.
                    if (!string.IsNullOrEmpty(tbFileName.Text))
                    {
                        tbFileName.Text = string.Empty;
                    }
                    MessageBoxConstant.ExportToFileAbort(exc.Message);
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks the current row as signed. On success only the list cell is updated, no reload is
        /// done, and focus moves to "Следующий" for the next row.
        /// </summary>
        private void btnSetSignature_Click(object sender, EventArgs e)
        {
            _debtor4GvsValue.Signature = true;
            string Note = _presenter.GetReportService.SaveDebtor4GvsValuesSignature(_debtor4GvsValue);
            // Set even when the save returns a note, so the first tab reloads its counts either
            // way.
            Edit_Signature = true;
            if (Note == string.Empty)
            {
                lvDebtor4gvsValues.SelectedItems[0].SubItems[4].Text = UserName;
                btnNext.Focus();
            }
        }

        /// <summary>
        /// Removes the signature of the current row. On success the row can be signed again only
        /// while the level is still editable.
        /// </summary>
        private void btnDeleteSignature_Click(object sender, EventArgs e)
        {
            _debtor4GvsValue.Signature = false;
            Edit_Signature = true;
            string Note = _presenter.GetReportService.SaveDebtor4GvsValuesSignature(_debtor4GvsValue);
            if (Note == string.Empty)
            {
                lvDebtor4gvsValues.SelectedItems[0].SubItems[4].Text = "";
                btnNext.Enabled = btnSetSignature.Enabled = _Editable;
                btnDeleteSignature.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the picked account and enables signing when its signer cell is empty, or removing
        /// the signature when it is filled; both need _Editable.
        /// </summary>
        private void lvDebtor4gvsValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvDebtor4gvsValues.SelectedItems.Count > 0)
            {
                tbAccountFullNumber.Text = lvDebtor4gvsValues.SelectedItems[0].SubItems[0].Text;
                tbFio.Text = lvDebtor4gvsValues.SelectedItems[0].SubItems[1].Text;
                btnSetSignature.Enabled = btnNext.Enabled = _Editable && string.IsNullOrEmpty(lvDebtor4gvsValues.SelectedItems[0].SubItems[4].Text);
                btnDeleteSignature.Enabled = _Editable && !btnSetSignature.Enabled;
                // The Tag holds the row id stored by FillDebtor4gvsValues.
                _debtor4GvsValue = new Debtor4gvsValue(Convert.ToInt64(lvDebtor4gvsValues.SelectedItems[0].Tag));
            }
            else
            {
                _debtor4GvsValue = new Debtor4gvsValue();
                ClearValueDetail();
            }
        }

        /// <summary>
        /// Starts the search after the current row.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            FindNext(true);
        }

        /// <summary>
        /// Builds the secondary list from a set that has at least one signed first-level row. The
        /// designer keeps this button hidden.
        /// </summary>
        private void btnWarning2_Click(object sender, EventArgs e)
        {
            if (_debtor4GvsParameter.SignatureLevel1 > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                // && binds tighter than ||, so this goes ahead with no prompt when no secondary
                // rows exist. With rows of the third level it asks to overwrite both lists, with
                // only secondary rows it asks to overwrite those, and refusing either prompt does
                // nothing.
                if (_debtor4GvsParameter.RowsLevel2 == 0
                    || (_debtor4GvsParameter.RowsLevel3 > 0
                        && MessageBoxConstant.SaveConfirm("список лицевых переданных в ТИ об отключении услуги и список вторичных предупреждений",
                        string.Format("Уже есть список по отключению, при сохранении, {0}"
                        , "существующие записи, будут удалены.\r\n\r\n ")))
                    || _debtor4GvsParameter.RowsLevel3 == 0 && _debtor4GvsParameter.RowsLevel2 > 0
                        && MessageBoxConstant.SaveConfirm("список вторичных предупреждений",
                        string.Format("Уже есть список вторичных предупреждений, при сохранении, {0}"
                        , "существующие записи, будут удалены. \r\n\r\n")))
                {
                    string Note = _presenter.GetReportService.SaveDebtor4GvsValuesNextLevel(_debtor4GvsParameter, 2);
                    if (Note == String.Empty)
                    {
                        MessageBoxConstant.AddCompleted("вторичных предупреждений");
                        // Reload then reopen, so the set is shown again at its new highest level.
                        btnGetDebtor4gvsParameters_Click(null, new EventArgs());
                        lvDebtor4gvsParameters_DoubleClick(null, new EventArgs());
                    }
                    else
                    {
                        MessageBoxConstant.AddAbort("вторичных предупреждений", Note);
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            else
            {
                MessageBoxConstant.AddAbort("вторичных предупреждений", "Нет ни одного подписанного первичного предупреждения");
            }
        }

        /// <summary>
        /// Builds level 2 and then level 3 in one go from a set with signed first-level rows,
        /// asking before it overwrites existing secondary rows.
        /// </summary>
        private void btnSaveWarning3_Click(object sender, EventArgs e)
        {
            if (_debtor4GvsParameter.SignatureLevel1 > 0)
            {
                if (_debtor4GvsParameter.RowsLevel2 == 0
                    || (_debtor4GvsParameter.RowsLevel2 > 0
                        && MessageBoxConstant.SaveConfirm("список лицевых переданных в ТИ об отключении услуги",
                        string.Format("Уже есть список по отключению, при сохранении, {0}"
                        , "существующие записи, будут удалены.\r\n\r\n"))))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string Note = _presenter.GetReportService.SaveDebtor4GvsValuesNextLevel(_debtor4GvsParameter, 2);
                    if (Note == String.Empty)
                    {
                        // Level 3 is requested only after level 2 returned no note, so a failed
                        // second step leaves level 2 already rebuilt.
                        Note = _presenter.GetReportService.SaveDebtor4GvsValuesNextLevel(_debtor4GvsParameter, 3);
                        if (Note == String.Empty)
                        {
                            MessageBoxConstant.AddCompleted("списка лицевых переданных в ТИ об отключении услуги");
                            btnGetDebtor4gvsParameters_Click(null, new EventArgs());
                            lvDebtor4gvsParameters_DoubleClick(null, new EventArgs());
                        }
                        else
                        {
                            MessageBoxConstant.AddAbort("списка лицевых переданных в ТИ об отключении услуги", Note);
                        }
                    }
                    else
                    {
                        MessageBoxConstant.AddAbort("списка лицевых переданных в ТИ об отключении услуги", Note);
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                MessageBoxConstant.AddAbort("списка лицевых переданных в ТИ об отключении услуги",
                    "Нет ни одного подписанного вторичного предупреждения");
            }
        }

        /// <summary>
        /// Loads the rows of the chosen level. No row is selected after the reload, so the signing
        /// buttons and row boxes are reset.
        /// </summary>
        private void cbWarningType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDebtor4gvsValues(cbWarningType.SelectedIndex + 1);
            btnDeleteSignature.Enabled = false;
            btnSetSignature.Enabled = false;
            btnNext.Enabled = false;
            ClearValueDetail();
        }

        /// <summary>
        /// Shows the fixed description of the eight workflow steps.
        /// </summary>
        private void btnHelper_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("1. Формировать список должников по условию:" + Environment.NewLine +
                "долг по Услуге на дату больше чем начисление по нормативу за последние два месяца. И не имеет соглашения о рассрочке." +
                " Услуга включена или выключенна сезонно." + Environment.NewLine + Environment.NewLine +
                "2. По данному списку формировать Предупреждение об отключении услуги. На страницу две копии," +
                " отрывная часть с подписью потребителя возвращается в РКЦ." + Environment.NewLine + Environment.NewLine +
                "3. О получении предупреждения вносится информация в реестр по которому они печатались." + Environment.NewLine + Environment.NewLine +
                "4 Формируется второй список по условию: Есть подписанное предупреждение, нет соглашения о рассрочке и есть долг услуге." +
                Environment.NewLine + Environment.NewLine +
                "5. По второму списку печатается извещение.На страницу две копии, отрывная часть с подписью потребителя" +
                " возвращается в РКЦ."+ Environment.NewLine + Environment.NewLine +
                "6. О получении извещения вносится информация в реестр по которому они печатались." + Environment.NewLine + Environment.NewLine +
                "7. Формируется список для направления в ТИ по условию: существует подписанное извещение, нет соглашения о рассрочке," +
                " есть долг услуге." + Environment.NewLine + Environment.NewLine +
                "8. По информации от ТИ закрывается период включенной услуги.");
        }

        /// <summary>
        /// Explains the multiplier: an account is a debtor when the normative charge times the
        /// multiplier is below the debt and no instalment agreement exists.
        /// </summary>
        private void btnHelperMultiplier_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Этот параметр используется для определения должника: \'расчет по нормативу\'*\'Множитель норматива\'<\'сумма долга\' при условии отсутствия Соглашения о рассрочке платежей");
        }

        private void lvDebtor4gvsValues_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter records the clicked column and flips the order on a repeated click of the
            // same column before the list is sorted again.
            _lvwColumnSorterValues.ColumnSorted(e);

            // Perform the sort with these new sort options.
            lvDebtor4gvsValues.Sort();
        }

        private void lvDebtor4gvsParameters_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Same column-sort step as the value list, using the sorter of the set list.
            _lvwColumnSorterParameter.ColumnSorted(e);

            // Perform the sort with these new sort options.
            lvDebtor4gvsParameters.Sort();
        }

        /// <summary>
        /// Clears rows and report so nothing from the previous set stays visible, then fills the
        /// read-only header boxes from the current set.
        /// </summary>
        private void FillParameterDetail()
        {
            lvDebtor4gvsValues.Items.Clear();
            reportViewer.Reset();

            // An unsaved set shows an empty id instead of its default value.
            tbParameterID.Text = _debtor4GvsParameter.IsNew ? "" : _debtor4GvsParameter.Id.ToString();
            tbParameterOpenedUser.Text = _debtor4GvsParameter.OpenedUser;
            tbParameterService.Text = _debtor4GvsParameter.Service.Name;
            tbParameterAddress.Text = string.IsNullOrEmpty(_debtor4GvsParameter.Address) ? _debtor4GvsParameter.AddressGroup : _debtor4GvsParameter.Address;
        }

        /// <summary>
        /// Empties the row boxes and disables all three signing buttons until a row is picked.
        /// </summary>
        private void ClearValueDetail()
        {
            tbAccountFullNumber.Text = "";
            tbFio.Text = "";
            btnDeleteSignature.Enabled = false;
            btnSetSignature.Enabled = false;
            btnNext.Enabled = false;
        }

        /// <summary>
        /// Selects the next unsigned row after the current one, wrapping once to the top. Example:
        /// 5 rows, row 3 selected and row 4 signed; the first pass finds nothing, row 0 is
        /// selected, and the second pass scans from index 0 inclusive.
        /// </summary>
        private void FindNext(Boolean isFirst)
        {
            for (int i = lvDebtor4gvsValues.SelectedItems[0].Index + ((isFirst) ? 1 : 0); i < lvDebtor4gvsValues.Items.Count; i++)
            {
                if (string.IsNullOrEmpty(lvDebtor4gvsValues.Items[i].SubItems[4].Text))
                {
                    lvDebtor4gvsValues.EnsureVisible(i);
                    // MultiSelect is off, so this replaces the old selection. The selection event
                    // then updates _debtor4GvsValue and the buttons.
                    lvDebtor4gvsValues.Items[i].Selected = true;
                    btnSetSignature.Focus();
                    return;
                }
            }

            if (isFirst)
            {
                lvDebtor4gvsValues.Items[0].Selected = true;
                FindNext(false);
            }
            else
            {
                // Reached only after the second pass from the top found no unsigned row.
                Informant.ShowInformation("Все подписаны");
                btnSetSignature.Enabled = btnNext.Enabled = false;
                btnDeleteSignature.Enabled = _Editable;
            }
        }

        /// <summary>
        /// Receives the warning data for the template picked by FillWarning: table 0 is bound under
        /// the template name and table 1 as "tCommon".
        /// </summary>
        public void UpdateReportViewer(DataSet dataSet)
        {
            reportViewer.Reset();
            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("DebtorWarning", _requestedReportName);
            reportViewer.LocalReport.EnableExternalImages = true;
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));
            reportViewer.RefreshReport();
            // The region code and the save-as name become the report display name, which the
            // viewer offers as the default export file name.
            reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
            reportViewer.ZoomMode = ZoomMode.Percent;
            reportViewer.ZoomPercent = 100;
        }

        /// <summary>
        /// Unchecking also raises CheckedChanged, so only the newly checked button acts.
        /// </summary>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressPanel1.Focus();
            }
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressGroupPanel1.Focus();
            }
        }

        /// <summary>
        /// Enables only the panel of the chosen address mode, so IsValidateFilters reads the
        /// matching one.
        /// </summary>
        private void SetRadioButtonChanged(Boolean isAddress, Boolean isAddressGroup)
        {
            addressPanel1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        /// <summary>
        /// Checks the filters, collects one message per missing filter and shows them together. It
        /// also sets _address or _addressGroup and _heatRegion as side effects.
        /// </summary>
        private Boolean IsValidateFilters()
        {
            string lComment = "";
            _address = _addressGroup = "";
            DateTime now = DateTime.Now;
            if (dtParametersFilter.Value > now)
            {
                // A future month filter is pulled back to now.
                dtParametersFilter.Value = now;
            }
            if (cbGroupOfService.SelectedIndex < 0)
            {
                lComment = lComment + Filters.GetErrorTextIfFilterNotSelect(labelGroupOfService.Text);
            }
            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(addressPanel1.SelectedText))
                {
                    _address = addressPanel1.SelectedText;
                    // The heat region is taken only when an address is chosen.
                    _heatRegion = addressPanel1.CurrentHeatRegion;
                }
                else
                {
                    lComment = lComment + Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else if (rbAddressGroup.Checked)
            {
                _addressGroup = addressGroupPanel1.SelectedAddressGroupText;
                // The group panel's heat region is taken even when no group is chosen.
                _heatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (string.IsNullOrEmpty(_addressGroup))
                {
                    lComment = lComment + Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }
            if (!string.IsNullOrEmpty(lComment))
            {
                Informant.ShowWarning(lComment);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reloads the set list when returning to tab 0 after signing edits. Entering the account
        /// tab with an empty list opens the current set.
        /// </summary>
        private void tabControlBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlBase.SelectedIndex == 0 && Edit_Signature)
            {
                btnGetDebtor4gvsParameters_Click(null, new EventArgs());
            }
            if (lvDebtor4gvsValues.Items.Count == 0 && tabControlBase.SelectedIndex == 1)
            {
                lvDebtor4gvsParameters_DoubleClick(null, new EventArgs());
            }
        }

        private void lvDebtor4gvsValues_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row moves focus to "Подписать".
            btnSetSignature.Focus();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            // Closes the view through the base view.
            HideView();
        }

        private void btnHelter4SaveWarning_Click(object sender, EventArgs e)
        {
            // Shows a fixed note that secondary warnings are now built automatically with the list
            // of the third level.
            Informant.ShowInformation("С Февраля 2017 года после подписания первичных предупреждений будет формировать список для направления в ТИ" +
            " (вторичные предупреждения формируются автоматически)");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view also disposes the presenter it was given.
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// [CreateNew] makes ObjectBuilder inject a new presenter when the view is built, and the
        /// setter links it back to this view before OnLoad uses it.
        /// </summary>
        [CreateNew]
        public Debtor4gvsViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

    }
}
