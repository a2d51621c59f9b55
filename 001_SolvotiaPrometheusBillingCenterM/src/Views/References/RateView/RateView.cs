/*
 * Lets a user browse, add, change and delete rates per service for an address, each linked to a
 * document chosen from a combo box. OnLoad passes the presenter's services to both address panels,
 * caches the services and document types, and switches on the date filter, which triggers the
 * first FillRatesList. FillRatesList rebuilds the grouped list through the presenter's rate
 * service and resets the editor. Selecting a row sets the shared _rate field, and StateEdit opens
 * or locks editor controls by comparing the rate with last charge dates. Save and Delete go
 * through the rate service and reload the list on success.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;


namespace Solvotia.Prometheus.BillingCenterModule.Views.References.RateView
{
    /// <summary>
    /// Редактор тарифов
    /// </summary>
    [SmartPart]
    public partial class RateView : PrometheusView, IRateView
    {
        /// <summary>
        /// Document type passed to GetDocumentsByFilters, so the combo box and validation only see
        /// documents of this type.
        /// </summary>
        private const long RatesDocumentsTypeId = 1;
        /// <summary>
        /// FillRateDetail and FillRatesDocumentsList preselect the first loaded document whose
        /// resolved Type.Id equals this value. If none matches, Find returns null and nothing is
        /// selected.
        /// </summary>
        private const long DefaultDocumentTypeId = 0;

        /// <summary>
        /// Both lists are filled once in OnLoad. FillRatesList, and document type lookups, rely on
        /// them being loaded first.
        /// </summary>
        List<Service> _services;
        List<DocumentType> _documentTypes;

        /// <summary>
        /// Rate currently in the editor. For a saved rate it is the same object stored in the list
        /// row's Tag, so btnSave_Click writes its edits into that row's object before the save
        /// result is known.
        /// </summary>
        Rate _rate;

        private RateViewPresenter _presenter;

        #region Constructor

        public RateView()
        {
            InitializeComponent();
        }

        #endregion

        #region Implementation of IRateView

        /// <summary>
        /// The container builds a new presenter and injects it here. The setter links the presenter
        /// back to this view, and OnLoad needs it in place before it runs.
        /// </summary>
        [CreateNew]
        public RateViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        #endregion

        #region Override Members

        protected override void OnLoad(EventArgs e)
        {
            // Called before base.OnLoad and before any presenter service is read below.
            _presenter.OnViewReady();

            base.OnLoad(e);

            ViewTitle = labelTitle.Text;

            // Filter start is the first day of the previous month. The end is three months later
            // minus one day, so the default filter covers the previous, current and next calendar
            // months.
            dtFilterStart.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            this.dtFilterEnd.Value = dtFilterStart.Value.AddMonths(3).AddDays(-1);

            Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtFilterStart);
            Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtFilterEnd);
            Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodStart);
            Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodEnd);


            // Only the filter panel reloads the list when its address changes. The editor panel is
            // not subscribed, so picking an address there does not refresh anything.
            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = _presenter.GetAcccounPickerService;
            addressPanel.SelectedAddressChanged += AddressPanel_AddressChanged;

            addressPanelEdit.ServiceSettingService = _presenter.GetSettingService;
            addressPanelEdit.AddressService = _presenter.GetAcccounPickerService;

            // Loaded before FillRatesDocumentsList, which resolves each document's Type against
            // _documentTypes.
            _services = _presenter.GetServiceService.GetServiceses().ToList();
            _documentTypes = _presenter.GetDocumentService.GetDocumentTypes();

            FillRatesDocumentsList();

            // The union entry goes first at index 0. FillRatesList treats a selected service with
            // a negative Id as "all services".
            cbFilterService.Items.Add(Infrastructure.Interface.BusinessEntities.Common.Service.GetUnionService());
            cbFilterService.Items.AddRange(_services.OfType<object>().ToArray());
            cbFilterService.UpdateCollectionList();
            // Selecting index 0 does not fill the list yet, because
            // cbFilterService_SelectedIndexChanged skips while listViewRate is empty.
            cbFilterService.SelectedIndex = 0;
            // The designer leaves this box unchecked, so setting it raises CheckedChanged. That
            // enables the date panel and performs the first FillRatesList.
            checkBoxDateFilter.Checked = true;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Copies _rate into the editor controls. The document combo box is rebuilt first, so the
        /// selection is matched by Id among the new items rather than by object reference.
        /// </summary>
        void FillRateDetail()
        {
            List<DocumentPeriod> documents = FillRatesDocumentsListWithoutSelect();
            // A rate with Id below 1 is treated as unsaved. It takes the filter panel's address
            // and the default document type instead of its own values.
            if (_rate.Id < 1)
            {
                addressPanelEdit.SelectedAddress = addressPanel.SelectedAddress;
                cbDocument.SelectedItem = documents.Find(doc => doc.Type.Id == DefaultDocumentTypeId);
            }
            else
            {
                addressPanelEdit.SelectedText = _rate.Address;
                List<DocumentPeriod> listedDocuments = cbDocument.Items.Cast<DocumentPeriod>().ToList();
                cbDocument.SelectedItem = listedDocuments.Find(doc => doc.Id == _rate.DocumentPeriod.Id);
            }
            // The details list is filled by cbDocument_SelectedIndexChanged when the selection is
            // set above. It is resized here to fit that content.
            lvDocumentDetails.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            chkWithVAT.Checked = _rate.WithVAT == Rate.WithVat_Y;

            numRateQuantity.Value = _rate.Quantity;
            numRateQuantityJuridical.Value = _rate.QuantityJuridical;

            dtPeriodStart.Value = _rate.PeriodStartDate;
            dtPeriodEnd.Value = _rate.PeriodEndDate;

            tbNote.Text = _rate.Note;
        }

        /// <summary>
        /// Fetches rates for every service with a positive Id, or only for the selected one, using
        /// the filter address text and a date range. The range is the picker values when the date
        /// filter is on, and Base.DatePeriodStart to Base.DatePeriodMax otherwise.
        /// </summary>
        void FillRatesList()
        {
            DateTime periodStart = Base.DatePeriodStart;
            DateTime periodEnd = Base.DatePeriodMax;

            Service serviceSelected = (Service)cbFilterService.SelectedItem;
            
            List<DocumentPeriod> documents = FillRatesDocumentsListWithoutSelect();

            if (checkBoxDateFilter.Checked)
            {
                periodStart = dtFilterStart.Value;
                periodEnd = dtFilterEnd.Value;
            }

            listViewRate.Items.Clear();

            // Each service gets a list group keyed by its Id. The group's first row is a gray
            // placeholder whose Tag is a Rate carrying only the Service. Double-clicking that
            // placeholder starts a new rate.
            foreach (Service service in _services.Where(service => service.Id > 0))
            {
                if (serviceSelected.Id < 0 || serviceSelected.Id == service.Id)
                {
                    var group = listViewRate.Groups.Add(service.Id.ToString(), service.Name);
                    group.Tag = service;

                    var items = listViewRate.Items.Add(Base.HeaderForAddNew);
                    items.ForeColor = Color.Gray;
                    items.Tag = new Rate {Service = service};
                    items.Group = group;

                    // Rates are requested per service, so one FillRatesList makes one GetRates
                    // call for each shown service.
                    List<Rate> rates = _presenter.GetRateService.GetRates(addressPanel.SelectedText, service.Id,
                                                                          periodStart, periodEnd);

                    foreach (Rate rate in rates)
                    {
                        var itemRate = listViewRate.Items.Add(rate.Address);
                        rate.Service = service;
                        // Sub-items are added in column order: period, rate, juridical rate, VAT,
                        // recalculation, note. Both branches below add exactly one recalculation
                        // cell, which keeps the note in the last column.
                        itemRate.SubItems.Add(rate.GetPeriod);
                        itemRate.SubItems.Add(rate.GetFullQuantity);
                        itemRate.SubItems.Add(rate.GetFullQuantityJuridical);
                        itemRate.SubItems.Add(rate.GetWithVatOrNotRus());
                        
                        // Rows whose address text differs from the filter panel's text are shown
                        // gray and italic.
                        if (rate.Address != addressPanel.SelectedText)
                        {
                            itemRate.ForeColor = Color.Gray;
                            itemRate.Font = new Font(itemRate.Font.Name, itemRate.Font.Size, FontStyle.Italic);
                        }
                        if (rate.IsRecalculation)
                        {
                            // A recalculated rate has its transaction register loaded in full. The
                            // row turns dark red when the register date is on or before the last
                            // charge date, and dark green otherwise; this overrides the gray set
                            // above.
                            var tr = _presenter.GetRegisterService.GetTransactionRegister(rate.TransactionRegister.Id);
                            rate.TransactionRegister = tr;
                            itemRate.SubItems.Add(rate.GetTransactionRegisterIdToString);
                            itemRate.ForeColor = tr.Date <= _presenter.GetSettingService.GetLastChargeDate
                                                     ? Color.DarkRed
                                                     : Color.DarkGreen;
                        }
                        else
                            itemRate.SubItems.Add("");
                        itemRate.SubItems.Add(rate.Note);
                        rate.Service = _services.Find(s => s.Id == rate.Service.Id);
                        // Swaps in the combo box's document instance, whose Type was resolved from
                        // _documentTypes. If the Id is not among the loaded documents, the result
                        // is null.
                        rate.DocumentPeriod = documents.Find(doc => doc.Id == rate.DocumentPeriod.Id);
                        itemRate.Tag = rate; 
                        itemRate.Group = group;
                    }
                }
            }

            // After every reload the editor holds an empty new rate and is locked, so any earlier
            // selection is dropped.
            _rate = new Rate();
            FillRateDetail();
            StateEdit(false, false);
        }

        void FillRatesDocumentsList()
        {
            cbDocument.SelectedItem = FillRatesDocumentsListWithoutSelect().Find(doc => doc.Type.Id == DefaultDocumentTypeId);
        }

        /// <summary>
        /// Clears and refills cbDocument with documents of RatesDocumentsTypeId over the widest
        /// period range. Each Type is replaced by the matching cached DocumentType, or by null if
        /// none has that Id. Returns the list it added.
        /// </summary>
        List<DocumentPeriod> FillRatesDocumentsListWithoutSelect()
        {
            cbDocument.Items.Clear();
            
            List<DocumentPeriod> documents = _presenter.GetDocumentService.GetDocumentsByFilters(
                new DocumentType(RatesDocumentsTypeId), true, Base.DatePeriodMin, Base.DatePeriodMax, "");
            foreach (DocumentPeriod document in documents)
            {
                document.Type = _documentTypes.Find( docType => docType.Id == document.Type.Id );
            }
            cbDocument.Items.AddRange(documents.ToArray());

            return documents;
        }

        protected void AddressPanel_AddressChanged(object sender, EventArgs e)
        {
            FillRatesList();
        }

        #endregion

        /// <summary>
        /// Collects every problem into one message and shows it once. The exception is a selected
        /// document that no longer exists on the server: that case warns at once, reloads the list
        /// and returns false.
        /// </summary>
        private bool ValidateServiceControls()
        {
            // Last charge date for the filter panel's heat region. It is used below to reject an
            // end date placed before it.
            DateTime dtLastCharge = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion);

            List<DocumentPeriod> lstDocumentsTemp = _presenter.GetDocumentService.GetDocumentsByFilters(
                new DocumentType(RatesDocumentsTypeId), true, Base.DatePeriodMin, Base.DatePeriodMax, "");
            DocumentPeriod selectedDocument = (DocumentPeriod)cbDocument.SelectedItem;

            string message = "";
            if (cbDocument.SelectedIndex < 0)
                message += string.Format("Нужно выбрать значение в поле '{1}'{0}", Environment.NewLine, "Документ-обоснование");
            if (selectedDocument != null && lstDocumentsTemp.Exists(doc => doc.Id == selectedDocument.Id) == false)
            {
                var alert = string.Format("Ошибка. На данный момент выбранный для тарифа документ-обоснование был удален. Для продолжения корректной работы приложения список тарифов будет обновлен{0}", Environment.NewLine);
                Informant.ShowWarning(alert);

                FillRatesList();
                return false;
            }
            // Only negative values add a message, so zero passes.
            if (numRateQuantity.Value < 0)
                message += string.Format("Тариф должен быть > 0{0}", Environment.NewLine);
            if (numRateQuantityJuridical.Value < 0)
                message += string.Format("{1} должен быть > 0{0}", Environment.NewLine, labelRateQuantityJuridical.Text);
            // The full period check by the settings service is used for a new rate, for one
            // without a register that starts after the region's last charge, or for one whose
            // register is dated after the last charge date. Its returned text is appended to the
            // message. Other rates only need start not later than end.
            if (_rate.IsNew ||
                _rate.TransactionRegister.IsNew && _rate.PeriodStartDate>_presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion) ||
                !_rate.TransactionRegister.IsNew && _rate.TransactionRegister.Date > _presenter.GetSettingService.GetLastChargeDate)
            {
                message += _presenter.GetSettingService.VerificationPeriodForPrometheus(dtPeriodStart.Value.Date, dtPeriodEnd.Value.Date);
            }
            else
            {
                if (dtPeriodStart.Value.Date > dtPeriodEnd.Value.Date)
                    message += string.Format("'{1}' должна быть <= '{2}'{0}", Environment.NewLine, labelPeriodStart.Text, labelPeriodEnd.Text);
            }
            
            // An existing rate without a register cannot end before the region's last charge. For
            // example, if the last charge is at the end of a month, an end date earlier in that
            // month is refused.
            if (dtPeriodEnd.Value.Date < dtLastCharge && !_rate.IsNew && _rate.TransactionRegister.IsNew)
            {
                message +=
                    string.Format(
                        "Нельзя установить дату окончания периода меньше даты последнего начисления ({1}){0}",
                        Environment.NewLine, dtLastCharge.ToShortDateString());
            }

            if (!string.IsNullOrEmpty(message))
            {
                Informant.ShowWarning(message);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Runs validation, then refuses rates that have a saved transaction register. Otherwise it
        /// copies the editor into _rate and saves it. An empty result string means success and
        /// triggers a reload; any other string is shown as the reason for the abort.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (ValidateServiceControls() == false)
                return;
            if (!_rate.IsNew && !_rate.TransactionRegister.IsNew)
            {
                Informant.ShowCancel(string.Format("Нельзя обновлять, так как есть перерасчеты. TransactionRegisterIdInfo = {0}", _rate.TransactionRegister.Id));
                return;
            }
            _rate.Address = addressPanelEdit.SelectedText;
            _rate.PeriodStartDate = dtPeriodStart.Value;
            _rate.PeriodEndDate = dtPeriodEnd.Value;
            _rate.Quantity = numRateQuantity.Value;
            _rate.QuantityJuridical = numRateQuantityJuridical.Value;
            _rate.WithVAT = chkWithVAT.Checked ? Rate.WithVat_Y : Rate.WithVat_N;
            _rate.DocumentPeriod = (DocumentPeriod)cbDocument.SelectedItem;
            _rate.Note = tbNote.Text;

            var result = "";
            try
            {
                result = _presenter.GetRateService.SaveRate(_rate);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
                return;
            }

            if (result == string.Empty)
            {
                MessageBoxConstant.AddCompleted("тарифа");
                FillRatesList();
            }
            else
                MessageBoxConstant.AddAbort("тарифа", result);
        }

        /// <summary>
        /// The end date has its own switch so that only it can stay editable while everything else
        /// is locked. Save and Cancel are never disabled here.
        /// </summary>
        void StateEdit(bool enable, bool enablePeriodEnd)
        {
            btnDelete.Enabled = enable;

            addressPanelEdit.Enabled = enable;
            numRateQuantity.Enabled = enable;
            numRateQuantityJuridical.Enabled = enable;
            dtPeriodStart.Enabled = enable;
            chkWithVAT.Enabled = enable;
            gbDocumentDetails.Enabled = enable;
            tbNote.ReadOnly = !enable;

            dtPeriodEnd.Enabled = enablePeriodEnd;
        }

        /// <summary>
        /// Only the gray placeholder row, recognised by its Base.HeaderForAddNew text, starts a new
        /// rate. Double-clicking a real rate does nothing beyond the selection.
        /// </summary>
        private void listViewRate_DoubleClick(object sender, EventArgs e)
        {
            if (listViewRate.SelectedItems.Count > 0 && listViewRate.SelectedItems[0].Text == Base.HeaderForAddNew)
                btnAdd_Click(null, new EventArgs());
        }

        /// <summary>
        /// HoverSelection is on in the designer, so hovering a row selects it and loads it into the
        /// editor here.
        /// </summary>
        private void listViewRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewRate.SelectedItems.Count > 0)
            {
                _rate = (Rate)listViewRate.SelectedItems[0].Tag;

                // Fully editable when the rate has no register and starts after the region's last
                // charge, or when its register is dated after the last charge date. A rate
                // spanning the region's last charge date, with start on or before it and end on or
                // after it, gets only its end date opened.
                if (_rate.TransactionRegister.IsNew && _rate.PeriodStartDate > _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion) ||
                    !_rate.TransactionRegister.IsNew && _rate.TransactionRegister.Date > _presenter.GetSettingService.GetLastChargeDate)
                {
                    StateEdit(true, true);
                }
                else
                {
                    StateEdit(false, _rate.PeriodStartDate <= _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion) && _rate.PeriodEndDate >= _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion));
                }
                FillRateDetail();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Unsaved rates, including placeholders, cannot be deleted. An empty result string
            // from DeleteRate means success.
            if (!_rate.IsNew && MessageBoxConstant.DeleteConfirm("тариф"))
            {
                var result = _presenter.GetRateService.DeleteRate(_rate);
                if (result != string.Empty)
                {
                    MessageBoxConstant.DeleteAbort("тариф", result);
                    return;
                }
                MessageBoxConstant.DeleteCompleted("тариф");
                FillRatesList();
                StateEdit(false, false);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A saved rate, or any rate while editing is off, is replaced by a new one for the
            // service of the double-clicked placeholder row. A new rate already being edited keeps
            // what has been typed.
            if (_rate.Id > 0 || !numRateQuantity.Enabled)
            {
                // The service comes from the selected row. listViewRate_DoubleClick only calls
                // this after checking that a row is selected.
                _rate = new Rate
                            {
                                Service = ((Rate)listViewRate.SelectedItems[0].Tag).Service
                            };
                FillRateDetail();
                StateEdit(true, true);
            }
            // Rebuilds the document list and reselects the default-type document in both branches,
            // so a new rate always starts with that document chosen.
            FillRatesDocumentsList();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Discards edits by loading a blank new rate. FillRateDetail then fills it with the
            // filter address.
            _rate = new Rate();

            FillRateDetail();
            StateEdit(false, false);
        }

        private void checkBoxDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers only count when checked; FillRatesList reads this same checkbox to
            // choose the range.
            panelFilterDate.Enabled = checkBoxDateFilter.Checked;
            FillRatesList();
        }

        private void dtFilterDate_ValueChanged(object sender, EventArgs e)
        {
            // Skips until OnLoad has loaded _services, so date values set during loading do not
            // query rates.
            if (_services != null)
                FillRatesList();
        }

        private void cbFilterService_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips while the list is empty, which lets OnLoad set SelectedIndex before the first
            // fill.
            if (listViewRate.Items.Count > 0)
                FillRatesList();
        }

        /// <summary>
        /// Shows the selected document as a single detail row. An end date equal to
        /// Base.DatePeriodMax is shown as Base.SymbolEternity. A null selection leaves the details
        /// empty.
        /// </summary>
        private void cbDocument_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvDocumentDetails.Items.Clear();
            lvDocumentDetails.SuspendLayout();
            lvDocumentDetails.Items.Clear();
            
            var document = (DocumentPeriod) cbDocument.SelectedItem;
            if (document == null)
            {
                lvDocumentDetails.ResumeLayout();
                return;
            }
            ListView.ListViewItemCollection detailItems = lvDocumentDetails.Items;
            // The seven cells follow the column order set in the designer for lvDocumentDetails.
            var item = new ListViewItem(
                new[]
                    {
                        document.Number, document.DocumentDate.ToShortDateString(), document.Name,document.PeriodStartDate.ToShortDateString(),
                        document.PeriodEndDate == Base.DatePeriodMax ? Base.SymbolEternity : document.PeriodEndDate.ToShortDateString(), document.Editable ? "Да" : "Нет",
                        document.Version.ToString()
                    });
            item.Tag = document;
            detailItems.Add(item);
            lvDocumentDetails.ResumeLayout();

            lvDocumentDetails.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void numRateQuantity_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter copies the rate into the juridical rate only while the juridical rate is still
            // zero. For example, typing 12.5 then Enter with the juridical rate at 0 sets it to
            // 12.5; a non-zero juridical rate is kept.
            if (e.KeyCode == Keys.Return && numRateQuantityJuridical.Value == 0)
            {
                numRateQuantityJuridical.Value = numRateQuantity.Value;
                numRateQuantityJuridical.Focus();
            }
        }

        private void numRateQuantityJuridical_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus along the editor, in the order juridical rate, start date, end
            // date, note, Save.
            if (e.KeyCode == Keys.Return)
            {
                dtPeriodStart.Focus();
            }
        }

        private void dtPeriodStart_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dtPeriodEnd.Focus();
            }
        }

        private void dtPeriodEnd_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbNote.Focus();
            }
        }

        private void tbNote_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSave.Focus();
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Also disposes the presenter injected through the Presenter setter, together with the
        /// designer's components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) 
                    _presenter.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
