/*
 * Lets a user pick an account, choose one of its volume-based services, and add, edit or delete
 * dated usage readings for it, then optionally build a one-shot bill in an embedded report viewer.
 * Picking an account in the picker caches the account data in fields and fills the service list.
 * Selecting a service loads its readings, and selecting a reading compares its date with the last
 * charge date to decide whether it can be changed. Four StateFormUsageVolumes methods switch which
 * inputs are enabled, and the Add and Edit states set the flag that Save uses to choose between
 * creating and updating. The presenter must be injected before OnLoad, since loading and every
 * data call go through its services.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Reflection;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServiceUsageVolumesView
{
    [SmartPart]
    public partial class ServiceUsageVolumesView : PrometheusView, IServiceUsageVolumesView
    {
        /// <summary>
        /// Set only through the injected Presenter property. OnLoad and every handler dereference
        /// it, so the view cannot work without injection.
        /// </summary>
        private ServiceUsageVolumesViewPresenter _presenter;

        #region Для формирования квитанции
        /// <summary>
        /// Set to true by StateFormUsageVolumesAdd and to false by StateFormUsageVolumesEdit.
        /// StateFormUsageVolumesView leaves it unchanged. Save reads it to choose between adding a
        /// reading and updating the selected one.
        /// </summary>
        private bool _isNewUsageVolume = false;
        /// <summary>
        /// Loaded when an account is selected. Its Id keys the service list, the readings query and
        /// each new reading.
        /// </summary>
        private Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.Account _acc;
        /// <summary>
        /// Copy of the picker's full number. Only its FullNumber is used, as the key for the bill
        /// report.
        /// </summary>
        private AccountFullNumber _accFN;
        /// <summary>
        /// Address object from the picker. Rate lookups in Save and in the calculate button are
        /// keyed by it together with the service id and the date.
        /// </summary>
        private string _address;
        /// <summary>
        /// Holds the selected service's Tag converted to long. It stays zero until a service is
        /// first selected.
        /// </summary>
        private long _serviceId = 0;
        private long _serviceGroupId = 0;
        /// <summary>
        /// Captured when an account is selected and passed to the bill report. The date checks in
        /// the other handlers read the picker's current heat region directly instead.
        /// </summary>
        private HeatRegion _heatRegion;

        private DataTable _billData = null;
        private DateTime _billDate;
        #endregion

        public ServiceUsageVolumesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CreateNew has the ObjectBuilder container create a fresh presenter and pass it to this
        /// setter, which links the presenter back to this view.
        /// </summary>
        [CreateNew]
        public ServiceUsageVolumesViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
                
        /// <summary>
        /// Only positive account ids are applied. Auto-show of the account list is switched off
        /// while the number is assigned and switched back on afterwards, so setting it from code
        /// does not pop up the list.
        /// </summary>
        public void ShowServiceUsageVolumes(AccountFullNumber account)
        {
            if (account.AccountId > 0)
            {
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;
            }
        }

        /// <summary>
        /// OnViewReady runs before the base load. The picker gets its data source from the work
        /// item's IUiDataSourceService, cast to IAccountPickerService, before its selection events
        /// are subscribed. The form starts locked with billing disabled until an account and a
        /// service are chosen.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);

            base.ViewTitle = this.labelTitle.Text;

            Base.ControlDateTimeLimitSet(dtUsageVolumeDate);
            
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.WorkItem.Services.Get<IUiDataSourceService>();

            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AccountPickerAddressChangedHandler;
            accountPicker1.SetAccountNumberFocus();

            this.lvServices.ShowItemToolTips = true;
            this.lvUsageVolumes.ShowItemToolTips = true;
            StateFormUsageVolumesLock();
            this.btnFormBill.Enabled = false;
        }
        
        /// <summary>
        /// The presenter navigates back only when an account is selected. The view is hidden in
        /// either case.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (accountPicker1.AccountFullNumber != null)
            {
                _presenter.GoBack(accountPicker1.AccountFullNumber);
            }
            HideView();
        }
        
        /// <summary>
        /// Any exception while loading the account or reading the picker is shown as an
        /// account-not-found warning. The cursor is reset on both paths.
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _acc = _presenter.GetAccountService.GetAccountById(accountPicker1.AccountFullNumber.AccountId);
                _accFN = accountPicker1.AccountFullNumber;
                _address = accountPicker1.SelectedAddress.AddressObject;
                _serviceGroupId = accountPicker1.AccountFullNumber.ServiceGroupId;
                _heatRegion = accountPicker1.CurrentHeatRegion;

                FillServiceList();
            }
            catch
            {
                Informant.ShowWarning("Лицевой счет не найден.");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// An address change empties both lists and the inputs and locks the form. The cached
        /// account fields keep their values until the next account selection.
        /// </summary>
        public void AccountPickerAddressChangedHandler(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ClearForm();
            StateFormUsageVolumesLock();
            this.btnFormBill.Enabled = false;

            Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// The Tag holds the service id as a string, set in FillServiceList, and is converted back
        /// here. Loading the readings leaves the form in the add state. The bill button is enabled
        /// only for service id 80, so selecting service 70, for example, disables it.
        /// </summary>
        private void lvServices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvServices.SelectedItems.Count > 0)
            {
                _serviceId = Convert.ToInt64(lvServices.SelectedItems[0].Tag);
                FillUsageVolumes();
                StateFormUsageVolumesAdd();
                if (_serviceId == 80)
                {
                    this.btnFormBill.Enabled = true;
                }
                else {
                    this.btnFormBill.Enabled = false;
                }
            }
            else
            {
                lvUsageVolumes.Items.Clear();
                StateFormUsageVolumesLock();
                this.btnFormBill.Enabled = false;
            }

        }
        /// <summary>
        /// A reading dated after the last charge date for the heat region can be edited only for
        /// service 70. For any other service it is shown read-only, but Delete stays enabled.
        /// Readings on or before that date are read-only with Delete disabled. For example, a
        /// reading one day after the last charge date opens in the Edit state for service 70 and in
        /// the View state with Delete for service 80. Clearing the selection returns the form to
        /// the add state.
        /// </summary>
        private void lvUsageVolumes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvUsageVolumes.SelectedItems.Count > 0)
            {
                ServiceUsageVolume serviceUsageVolume = (ServiceUsageVolume)lvUsageVolumes.SelectedItems[0].Tag;

                dtUsageVolumeDate.Value = serviceUsageVolume.Date;
                numUsageVolume.Value = serviceUsageVolume.Value;
                if (serviceUsageVolume.Date > _presenter.GetSettingService.GetLastChargeDateByHeatRegion(accountPicker1.CurrentHeatRegion))
                {
                    if (_serviceId == 70)
                    {
                        StateFormUsageVolumesEdit();
                    }
                    else
                    {
                        StateFormUsageVolumesView();
                        btnUsageVolumeDelete.Enabled = true;
                    }
                }
                else
                {
                    StateFormUsageVolumesView();
                }
            }
            else
            {
                StateFormUsageVolumesAdd();
            }
        }
        private void btnUsageVolumeAdd_Click(object sender, EventArgs e)
        {
            StateFormUsageVolumesAdd();
        }
        /// <summary>
        /// Deletes the first selected reading. Delete is enabled only in states reached while a
        /// reading is selected. The list is reloaded even if the delete fails, and the report
        /// viewer is reset so that a bill built from the old readings is no longer shown.
        /// </summary>
        private void btnUsageVolumeDelete_Click(object sender, EventArgs e)
        {
            if (Constants.MessageBoxConstant.DeleteConfirm())
            {
                try
                {
                    _presenter.GetAccountService.DeleteServiceUsageVolume((ServiceUsageVolume)lvUsageVolumes.SelectedItems[0].Tag);
                }
                catch (Exception ex)
                {
                    Informant.ShowError(ex);
                }
                FillUsageVolumes();
                rvBill.Reset();
            }
        }
        /// <summary>
        /// The rate for the chosen date is looked up before validation. The date must be strictly
        /// after the last charge date, and the value must be above zero. With a zero rate, only an
        /// existing reading whose date is unchanged can be saved: its value is updated and its
        /// stored rate is kept. New readings and date changes get a warning instead. With a nonzero
        /// rate, a new reading is added with that rate, or a copy of the selected one is updated
        /// and re-rated only when its full DateTime differs.
        /// </summary>
        private void btnUsageVolumeSave_Click(object sender, EventArgs e)
        {
            decimal rate = _presenter.GetRateService.GetRateQuantity(_address, _serviceId, dtUsageVolumeDate.Value);
            ServiceUsageVolume serviceUsageVolume = (_isNewUsageVolume) ? null : (ServiceUsageVolume)lvUsageVolumes.SelectedItems[0].Tag;
            if (dtUsageVolumeDate.Value.Date <= _presenter.GetSettingService.GetLastChargeDateByHeatRegion(accountPicker1.CurrentHeatRegion))
            {
                Informant.ShowWarning("Дата показания должна быть больше даты последнего начисления!");
            }
            else if (numUsageVolume.Value <= 0)
            {
                Informant.ShowWarning("Показание должно быть больше 0!");
            }
            else if (rate == 0)
            {
                if (_isNewUsageVolume || serviceUsageVolume.Date != dtUsageVolumeDate.Value)
                {
                    Informant.ShowWarning("Не задан тариф для услуги на дату показания!");
                }
                else
                {
                    ServiceUsageVolume serviceUsageVolumeNew = new ServiceUsageVolume(serviceUsageVolume);
                    serviceUsageVolumeNew.Value = Convert.ToDecimal(numUsageVolume.Value);
                    serviceUsageVolumeNew.Date = dtUsageVolumeDate.Value;
                    this._presenter.GetAccountService.UpdateServiceUsageVolume(serviceUsageVolumeNew, -1);
                    FillUsageVolumes();
                }
            }
            else
            {
                if (_isNewUsageVolume)
                {
                    ServiceUsageVolume serviceUsageVolumeNew = new ServiceUsageVolume();
                    serviceUsageVolumeNew.AccountId = _acc.Id;
                    serviceUsageVolumeNew.ServiceId = _serviceId;
                    serviceUsageVolumeNew.ServiceGroupId = this._serviceGroupId;
                    serviceUsageVolumeNew.Value = Convert.ToDecimal(numUsageVolume.Value);
                    serviceUsageVolumeNew.Date = dtUsageVolumeDate.Value;
                    serviceUsageVolumeNew.Rate = rate;
                    try
                    {
                        this._presenter.GetAccountService.AddServiceUsageVolume(serviceUsageVolumeNew, -1);
                    }
                    catch (Exception ex)
                    {
                        Informant.ShowError(ex);
                    }
                }
                else
                {
                    ServiceUsageVolume serviceUsageVolumeNew = new ServiceUsageVolume(serviceUsageVolume);
                    serviceUsageVolumeNew.Value = Convert.ToDecimal(numUsageVolume.Value);
                    serviceUsageVolumeNew.Date = dtUsageVolumeDate.Value;
                    if (serviceUsageVolume.Date != dtUsageVolumeDate.Value)
                    {
                        serviceUsageVolumeNew.Rate = rate;
                    }
                    this._presenter.GetAccountService.UpdateServiceUsageVolume(serviceUsageVolumeNew, -1);
                }
                FillUsageVolumes();
            }
        }
        /// <summary>
        /// Turns a payment amount into a volume: the amount divided by the rate, truncated rather
        /// than rounded to four decimals, which matches numUsageVolume's DecimalPlaces. For
        /// example, 100.00 at rate 3 gives 1000000 / 3 = 333333.33…, truncated to 333333, then
        /// divided by 10000 to give 33.3333.
        /// </summary>
        private void btnCalcUsageVolume_Click(object sender, EventArgs e)
        {
            if (numPaymtAmt.Value <= 0)
            {
                Informant.ShowWarning("Сумма должна быть больше 0!");
            }
            else
            {
                decimal rate = _presenter.GetRateService.GetRateQuantity(_address, _serviceId, dtUsageVolumeDate.Value);
                if (rate == 0)
                {
                    Informant.ShowWarning("Не задан тариф для услуги на дату показания!");
                }
                else
                {
                    numUsageVolume.Value = Math.Truncate((numPaymtAmt.Value * 10000m / rate)) / 10000m;
                }
            }
        }

        private void btnFormBill_Click(object sender, EventArgs e)
        {
            formBill();
        }
        
        /// <summary>
        /// Lock state: every input and button is disabled. It is used whenever no service is
        /// selected.
        /// </summary>
        private void StateFormUsageVolumesLock()
        {
            this.numUsageVolume.Enabled = false;
            this.dtUsageVolumeDate.Enabled = false;
            this.numPaymtAmt.Enabled = false;
            this.btnCalcUsageVolume.Enabled = false;
            this.btnUsageVolumeNew.Enabled = false;
            this.btnUsageVolumeDelete.Enabled = false;
            this.btnUsageVolumeSave.Enabled = false;
        }
        
        /// <summary>
        /// Edit state: all inputs are enabled, the payment amount is cleared, and the flag is
        /// cleared so that Save updates the selected reading.
        /// </summary>
        private void StateFormUsageVolumesEdit()
        {
            this._isNewUsageVolume = false;
            numPaymtAmt.Value = 0;
            this.numUsageVolume.Enabled = true;
            this.dtUsageVolumeDate.Enabled = true;
            this.numPaymtAmt.Enabled = true;
            this.btnCalcUsageVolume.Enabled = true;
            this.btnUsageVolumeNew.Enabled = true;
            this.btnUsageVolumeDelete.Enabled = true;
            this.btnUsageVolumeSave.Enabled = true;
        }
        
        /// <summary>
        /// View state: only New stays enabled. The payment amount is cleared and the new-reading
        /// flag is left as it was.
        /// </summary>
        private void StateFormUsageVolumesView()
        {
            numPaymtAmt.Value = 0;
            this.numUsageVolume.Enabled = false;
            this.dtUsageVolumeDate.Enabled = false;
            this.numPaymtAmt.Enabled = false;
            this.btnCalcUsageVolume.Enabled = false;
            this.btnUsageVolumeNew.Enabled = true;
            this.btnUsageVolumeDelete.Enabled = false;
            this.btnUsageVolumeSave.Enabled = false;
        }
        
        /// <summary>
        /// Add state: the flag is set so that Save creates a reading, and the inputs are reset.
        /// Delete is disabled because no reading is the target.
        /// </summary>
        private void StateFormUsageVolumesAdd()
        {
            this._isNewUsageVolume = true;
            ClearFormUsageVolumes();
            this.numUsageVolume.Enabled = true;
            this.dtUsageVolumeDate.Enabled = true;
            this.numPaymtAmt.Enabled = true;
            this.btnCalcUsageVolume.Enabled = true;
            this.btnUsageVolumeNew.Enabled = true;
            this.btnUsageVolumeDelete.Enabled = false;
            this.btnUsageVolumeSave.Enabled = true;
        }

        /// <summary>
        /// Queries services by account id and service group, storing each serviceid as a string in
        /// the item Tag. No service is selected after the refill, so the readings list is emptied
        /// and the form is locked.
        /// </summary>
        private void FillServiceList()
        {
            lvServices.Items.Clear();
            DataTable tblData = this._presenter.GetAccountService.GetVolumeServiceList(this._acc.Id, this._serviceGroupId);

            ListViewItem item;
            foreach (DataRow drService in tblData.Rows)
            {
                item = lvServices.Items.Add(drService["name"].ToString());
                item.Tag = drService["serviceid"].ToString();
            }
            lvUsageVolumes.Items.Clear();
            StateFormUsageVolumesLock();
            this.btnFormBill.Enabled = false;
        }

        /// <summary>
        /// Each item's Tag holds the reading object itself, which selection, delete, save and bill
        /// building all read back. The method ends in the add state, so after any save or delete
        /// the form is ready for a new reading.
        /// </summary>
        private void FillUsageVolumes()
        {
            lvUsageVolumes.Items.Clear();
            ListViewItem item;
            foreach (ServiceUsageVolume serviceUsageVolume in _presenter.GetAccountService.GetServiceUsageVolumes(this._acc.Id, _serviceId, _serviceGroupId))
            {
                item = lvUsageVolumes.Items.Add(serviceUsageVolume.Date.ToShortDateString());
                item.SubItems.Add(serviceUsageVolume.Value.ToString("0.0000"));
                item.Tag = serviceUsageVolume;
                item.ToolTipText = string.Format("serviceRegistrationId: {0}", serviceUsageVolume.Id);
            }
            StateFormUsageVolumesAdd();
        }

        private void ClearForm()
        {
            lvServices.Items.Clear();
            lvUsageVolumes.Items.Clear();
            ClearFormUsageVolumes();
        }
        /// <summary>
        /// Resets the date to today and both numeric fields to zero.
        /// </summary>
        private void ClearFormUsageVolumes()
        {
            dtUsageVolumeDate.Value = DateTime.Today;
            numUsageVolume.Value = 0;
            numPaymtAmt.Value = 0;
        }
        /// <summary>
        /// The bill date is the selected reading's date, or today when none is selected. Data is
        /// fetched before the viewer is reset. The main and subreport definitions are then loaded
        /// and the data is bound under the name BillOneShot. The display name is built from the
        /// month and year of the bill date. On any exception the cursor is restored and the error
        /// is shown.
        /// </summary>
        private void formBill()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (lvUsageVolumes.SelectedItems.Count > 0)
                {
                    ServiceUsageVolume serviceUsageVolume = (ServiceUsageVolume)lvUsageVolumes.SelectedItems[0].Tag;
                    _billDate = serviceUsageVolume.Date;
                }
                else
                {
                    _billDate = DateTime.Today;
                }
                _billData = this._presenter.GetReportService.GetBillOneShotReceipt(this._accFN.FullNumber, _billDate, _heatRegion);

                rvBill.Reset();
                rvBill.ProcessingMode = ProcessingMode.Local;

                // The report definitions are read as embedded resources of the module assembly,
                // loaded from the application's base directory. The
                // subreport name passed to LoadSubreportDefinition must match the name the main
                // report uses for it.
                using (Stream manifestResourceStream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill", "BillOneShot")))
                {
                    // Rewinds the resource stream to its start before the report definition reads
                    // it.
                    manifestResourceStream.Position = 0L;
                    rvBill.LocalReport.LoadReportDefinition(manifestResourceStream);
                    using (Stream manifestResourceStream2 = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(ReportConstants.GetReportLocation("Bill", "BillOneShot_base")))
                    {
                        rvBill.LocalReport.LoadSubreportDefinition("BillOneShot_base", manifestResourceStream2);
                    }
                }
                // Supplies per-account rows each time the report renders an instance of the
                // subreport.
                rvBill.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;
                rvBill.LocalReport.DataSources.Add(new ReportDataSource("BillOneShot", _billData));
                rvBill.SetDisplayMode(DisplayMode.PrintLayout);
                rvBill.RefreshReport();
                rvBill.LocalReport.DisplayName = UtilityBillingCenter.UppercaseFirstForAll(string.Format("Квитанция за {0}", _billDate.ToString("MM-yyyy")));
                rvBill.ZoomMode = ZoomMode.Percent;
                rvBill.ZoomPercent = 100;

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }
        }
        private DataTable _subreportData = null;
        /// <summary>
        /// Runs once for each subreport instance. It builds a new table with the same column names
        /// and types as _billData and copies the rows whose bill_accountId equals the subreport's
        /// parameter. Each call replaces _subreportData.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            _subreportData = new DataTable();
            for (int j = 0; j < _billData.Columns.Count; j++)
            {
                _subreportData.Columns.Add(_billData.Columns[j].ColumnName, _billData.Columns[j].DataType);
            }
            // matchedAccountId holds the last matched bill_accountId. Once a match has been seen, the first
            // non-matching row ends the scan, which assumes rows for one account are contiguous in
            // _billData. If they are not, later rows for that account are never copied.
            long matchedAccountId = 0;
            foreach (DataRow datarow in _billData.Rows)
            {
                // The cast to long requires bill_accountId to be an Int64 column. The parameter's
                // first value is converted again on every row.
                if ((long)datarow["bill_accountId"] == Convert.ToInt64(e.Parameters["bill_accountId"].Values[0]))
                {
                    DataRow subreportRow = _subreportData.NewRow();
                    for (int j = 0; j < _billData.Columns.Count; j++)
                    {
                        subreportRow[_billData.Columns[j].ColumnName] = datarow[_billData.Columns[j].ColumnName];
                    }
                    _subreportData.Rows.Add(subreportRow);
                    matchedAccountId = (long)datarow["bill_accountId"];
                    
                }
                else if (matchedAccountId > 0)
                {
                    break;
                }
            }
            // The subreport's data source is registered under the same name as the main report's.
            e.DataSources.Add(new ReportDataSource("BillOneShot", _subreportData));
        }

        /// <summary>
        /// Hides the view without the presenter navigation that the back button performs.
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            this.HideView();
        }
    }
}
