/*
 * Edits the per-period house description records of the billing module: lists them, fills the
 * editor from a selected record, validates and saves or deletes it. The presenter is injected and
 * supplies the address, setting and address-object services used everywhere below. Almost all
 * state lives in _addressHouseDetailCurrent. The list selection, the New button and the
 * recalculation button set that record. FillAddressHouseDetail copies it into the controls, and
 * ValidateServiceControls copies the controls back before saving. Editability depends on comparing
 * the record's Version with the last-charge date read in OnLoad. Records not newer than that date
 * stay read-only, and only recalculation entries can be added for them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddressHouseDetailView
{
    using Infrastructure.Interface.Constants;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using System.Drawing;

    [SmartPart]
    public partial class AddressHouseDetailView : PrometheusView, IAddressHouseDetailView
    {
        /// <summary>
        /// Record shown in the editor, or null when nothing is being edited. Saving, deleting and
        /// reloading the list all set it back to null.
        /// </summary>
        private AddressHouseDetail _addressHouseDetailCurrent;
        private DateTime _lcd; // Дата последнего начисления
        private AddressHouseDetailViewPresenter _presenter;
        public AddressHouseDetailView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder builds a new presenter when the view is created and passes it through this
        /// setter. The setter links the presenter back to this view, so _presenter is available by
        /// the time OnLoad runs.
        /// </summary>
        [CreateNew]
        public AddressHouseDetailViewPresenter ViewPresenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// The presenter is told the view is ready before the base load runs. The rest of the load
        /// wires services and fills lookups, so the handlers below depend on these steps having
        /// happened.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // The limits are applied to all three pickers before their values are assigned below.
            Base.ControlDateTimeLimitSet(dtBuildDate);
            Base.ControlDateTimeLimitSet(dtPeriodStart);
            Base.ControlDateTimeLimitSet(dtPeriodEnd);
            // Build date and period start default to the first day of the current month, e.g. 1
            // March for any day in March. Period end defaults to the open-ended maximum date.
            dtBuildDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtPeriodStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtPeriodEnd.Value = Base.DatePeriodMax;

            // Both address panels get the same setting and address services. The house panel also
            // gets a change handler.
            addressPanelFilter.ServiceSettingService = _presenter.GetSettingService;
            addressPanelFilter.AddressService = _presenter.GetAcccounPickerService;
            addressPanelHouse.ServiceSettingService = _presenter.GetSettingService;
            addressPanelHouse.AddressService = _presenter.GetAcccounPickerService;
            addressPanelHouse.SelectedAddressChanged += AddressPanelChangedAddress;

            cbMaterialType.Items.AddRange(_presenter.GetAddressObjectService.GetMaterialType(true).ToArray());
            // No record is current yet, so this disables the whole editor. Because isEnable is
            // false, the recalculation-button expression never dereferences the null record.
            StateAddressHouseDetailEdit(false);
            // Each boolean filter combo gets the same items and starts on the "all" entry, so the
            // first list load is unfiltered.
            cbHotWaterFilter.Items.AddRange(Base.FillBooleanFilters());
            cbHotWaterFilter.SelectedItem = Base.RusNameAll;
            cbSelfManagementFilter.Items.AddRange(Base.FillBooleanFilters());
            cbSelfManagementFilter.SelectedItem = Base.RusNameAll;
            cbMultiFlatFilter.Items.AddRange(Base.FillBooleanFilters());
            cbMultiFlatFilter.SelectedItem = Base.RusNameAll;
            cbHouseAdministrationType.Items.AddRange(_presenter.GetAddressObjectService.GetHouseAdministrationTypes().ToArray());
            // The first administration type is preselected. A new record therefore passes the
            // "must be defined" check unless the user clears it.
            cbHouseAdministrationType.SelectedIndex = 0;

            // Read last, so until load finishes the last-charge date is DateTime's default. All
            // editability and colour rules compare against this value.
            _lcd = _presenter.GetSettingService.GetLastChargeDate;


        }

        #region Call Backs

        public void AddressPanelChangedAddress(object sender, EventArgs e)
        {
        }

        #endregion

        #region Events

        #region lvAddressHouseDetail
        private void lvAddressHouseDetail_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when a row is selected. Clearing the selection leaves the current record
            // and the editor unchanged.
            if (lvAddressHouseDetail.SelectedItems.Count > 0)
            {
                // The row object is the AddressHouseDetail added to the list. The address panel is
                // set from it before the fields are filled and editing is enabled. Record rules
                // can still turn editing off.
                _addressHouseDetailCurrent = (AddressHouseDetail)lvAddressHouseDetail.SelectedItem.RowObject;
                addressPanelHouse.SelectedText = _addressHouseDetailCurrent.Address;
                FillAddressHouseDetail();
                StateAddressHouseDetailEdit(true);
            }
        }

        private void lvAddressHouseDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies the list contents to the clipboard.
            if (e.Control && (e.KeyCode == Keys.C))
            {
                Base.CopyListViewToClipboard(lvAddressHouseDetail);
            }
        }

        private void lvAddressHouseDetail_Resize(object sender, EventArgs e)
        {
            // Column 0 takes whatever width is left after a 24-pixel allowance and the widths of
            // columns 1 to 7. With the designer widths and a 1025-wide list this gives 1025 - 24 -
            // 593 = 408.
            lvAddressHouseDetail.Columns[0].Width = lvAddressHouseDetail.Width - 24 -
                                                    lvAddressHouseDetail.Columns[1].Width - lvAddressHouseDetail.Columns[2].Width -
                                                    lvAddressHouseDetail.Columns[3].Width - lvAddressHouseDetail.Columns[4].Width -
                                                    lvAddressHouseDetail.Columns[5].Width - lvAddressHouseDetail.Columns[6].Width -
                                                    lvAddressHouseDetail.Columns[7].Width;
        }

        #endregion

        #region Data handling
        private void btnUpdateList_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown only while the list reloads.
            Cursor.Current = Cursors.WaitCursor;
            FillAddressHouseDetailsList();
            Cursor.Current = Cursors.Default;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // A fresh record is displayed. FillAddressHouseDetail sets only the period pickers for
            // a new record, so the other controls keep their previous values as defaults.
            _addressHouseDetailCurrent = new AddressHouseDetail();
            FillAddressHouseDetail();
            StateAddressHouseDetailEdit(true);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletion needs a current record whose Version is after the last-charge date. The
            // confirmation dialog appears only when both conditions hold, because &&
            // short-circuits.
            if ((_addressHouseDetailCurrent != null) && (_addressHouseDetailCurrent.Version > _lcd)
                && MessageBoxConstant.DeleteConfirm())
            {
                // The service returns an empty string on success and error text otherwise.
                string errorMessage = _presenter.GetAddressObjectService.DeleteAddressHouseDetail(_addressHouseDetailCurrent);
                if (errorMessage != string.Empty)
                {
                    MessageBoxConstant.DeleteAbort(
                        string.Format("данных о доме ({0})", _addressHouseDetailCurrent.Address),
                        errorMessage);
                    // On failure the record stays current and the editor keeps its state, so the
                    // user can retry.
                    return;
                }
                MessageBoxConstant.DeleteCompleted(string.Format("данных о доме ({0})", _addressHouseDetailCurrent.Address));
                // After success the editor is cleared and disabled, and the list is reloaded from
                // the service.
                _addressHouseDetailCurrent = null;
                StateAddressHouseDetailEdit(false);
                FillAddressHouseDetailsList();
            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved without a current record. Validation also copies the control values
            // into the record.
            if ((_addressHouseDetailCurrent == null) ||
                (!ValidateServiceControls()))
                return;
            // The same service call is made for new, existing and recalculation records.
            string errorMessage = _presenter.GetAddressObjectService.AddAddressHouseDetail(_addressHouseDetailCurrent);
            if (errorMessage != string.Empty)
            {
                MessageBoxConstant.AddAbort(string.Format("данных о доме ({0})", _addressHouseDetailCurrent.Address), errorMessage);
                return;
            }
            MessageBoxConstant.AddCompleted(string.Format("данных о доме ({0})", _addressHouseDetailCurrent.Address));
            // A successful save ends editing and reloads the list, which again sets the current
            // record to null.
            _addressHouseDetailCurrent = null;
            StateAddressHouseDetailEdit(false);
            FillAddressHouseDetailsList();
        }


        private void StateAddressHouseDetailEdit(bool isEnable)
        {
            // ed is the requested state, forced to false when there is no record, when the
            // record's Version is on or before the last-charge date, or when it is a
            // recalculation. Example: with the last charge at 31 May, a record versioned 10 June
            // is editable, while one versioned 1 May is read-only.
            bool ed = isEnable;
            if ((_addressHouseDetailCurrent == null) ||
                (_addressHouseDetailCurrent.Version <= _lcd) || _addressHouseDetailCurrent.IsRecalculation)
                ed = false;

            addressPanelHouse.Enabled = ed;
            dtBuildDate.Enabled = ed;
            numQuantityFloors.Enabled = ed;
            dtPeriodStart.Enabled = ed;
            dtPeriodEnd.Enabled = ed;

            numSquareCommonEstate.Enabled = ed;
            numSquareCommonEstateElectr.Enabled = ed;
            chbHotWater.Enabled = ed;
            chbSelfManagement.Enabled = ed;
            chbMultiFlat.Enabled = ed;
            tbDescription.Enabled = ed;
            tbBaseDocument.Enabled = ed;
            cbMaterialType.Enabled = ed;
            cbHouseAdministrationType.Enabled = ed;

            chbIsSingleComponentHotwater.Enabled = ed;
            chbIsChargeWithFactor.Enabled = ed;
            chbIsExistAbilityOdpu1.Enabled = ed;
            chbIsExistAbilityOdpu3.Enabled = ed;
            chbIsExistAbilityOdpu8.Enabled = ed;
            chbIsExistAbilityOdpu307.Enabled = ed;
            chbIsProtocol1.Enabled = ed;
            chbIsProtocol3.Enabled = ed;
            chbIsProtocol8.Enabled = ed;
            chbIsProtocol307.Enabled = ed;
            chbIsHousingEstate.Enabled = ed;
            chbIsCommunalHouse.Enabled = ed;
            chbIsCommunityHouse.Enabled = ed;
            chbIsMultiflatWithBoiler.Enabled = ed;
            chbIsDecrepitHouse.Enabled = ed;
            chbIsElectricityLess5Kwt.Enabled = ed;
            chbIsHeatLess200Kcalh.Enabled = ed;
            chbIsOpenHeatWater.Enabled = ed;
            // The hot-water filter belongs to the list filter, not the editor, so it stays enabled
            // whatever ed is.
            cbHotWaterFilter.Enabled = true;

            tlServiceProvider.Enabled = ed;
            lblServiceProviderName.Enabled = ed;
            tbServiceProviderName.Enabled = ed;


            // Delete needs an explicit request, a record with a positive Id, and a Version after
            // the last-charge date. It does not depend on ed, so it ignores the recalculation
            // flag.
            btnDelete.Enabled = isEnable && (_addressHouseDetailCurrent != null) &&
                                (_addressHouseDetailCurrent.Id > 0) &&
                                (_addressHouseDetailCurrent.Version > _lcd);
            btnSave.Enabled = ed;
            // Recalculation can be added only for a stored record that charging has already
            // covered, which is the opposite of the editable case. The && short-circuit on
            // isEnable keeps a null record from being dereferenced.
            btnNewRec.Enabled = isEnable && ((!_addressHouseDetailCurrent.IsNew) && (_addressHouseDetailCurrent.Version <= _lcd));
        }

        private bool ValidateServiceControls()
        {
            // Errors accumulate in message, one line each, so the user sees every problem in a
            // single warning.
            string message = "";
            if (addressPanelHouse.IsHouseAddressSelected || addressPanelHouse.IsFlatOrPrivateHouseSelected)
            {
                // The address is taken from the panel only when the record's Id is negative. Other
                // records keep their existing address.
                if (_addressHouseDetailCurrent.Id < 0)
                    _addressHouseDetailCurrent.Address = addressPanelHouse.SelectedText;
            }
            else
                message += string.Format("В качестве адеса должен быть выбран дом или квартира{0}", "\r\n");
            // Label captions are reused in the messages with the colon removed.
            if (dtBuildDate.Value > DateTime.Today)
                message += string.Format("{1} должна быть меньше сегоднего числа{0}", "\r\n", labelBuildDate.Text.Replace(":", ""));
            if (numQuantityFloors.Value < 1)
                message += string.Format("{1} должно быть больше нуля{0}", "\r\n", labelQuantityFloors.Text.Replace(":", ""));
            if (numSquareCommonEstate.Value < 0)
                message += string.Format("{1} не может быть отрицательной {0}", "\r\n", labelSquareCommonEstate.Text.Replace(":", ""));
            if (numSquareCommonEstateElectr.Value < 0)
                message += string.Format("{1} не может быть отрицательной {0}", "\r\n", labelSquareCommonEstateElectr.Text.Replace(":", ""));
            // A normal record must start after the last-charge date. A new recalculation record
            // skips this check and may start in an already charged period.
            if (!_addressHouseDetailCurrent.IsNewRecalculation)
                if (dtPeriodStart.Value.Date <= _presenter.GetSettingService.GetLastChargeDate)
                    message += string.Format("{1} должна быть больше даты последнего начисления '{2}'{0}", "\r\n", labelPeriod.Text.Replace(":", ""), _presenter.GetSettingService.GetLastChargeDate);
            if (dtPeriodStart.Value.Date > dtPeriodEnd.Value.Date)
                message += string.Format("Начало периода не должно быть больше даты окончания периода{0}", "\r\n");
            // The casts yield null when nothing is selected, which is what the two null checks
            // test.
            var materialType = (MaterialType)cbMaterialType.SelectedItem;
            if (materialType == null)
                message += string.Format("{1} должен быть определен{0}", "\r\n", labelMaterialType.Text.Replace(":", ""));
            var houseAdministrationType = (HouseAdministrationType)cbHouseAdministrationType.SelectedItem;
            if (houseAdministrationType == null)
                message += string.Format("{1} должен быть определен{0}", "\r\n", labelHouseAdministrationType.Text.Replace(":", ""));

            // All control values are written into the record before the error check. A failed
            // validation therefore still leaves the in-memory record changed, and only the save is
            // skipped.
            _addressHouseDetailCurrent.BuildDate = dtBuildDate.Value;
            _addressHouseDetailCurrent.QuantityFloors = (int)numQuantityFloors.Value;
            _addressHouseDetailCurrent.SquareCommonEstate = numSquareCommonEstate.Value;
            _addressHouseDetailCurrent.SquareCommonEstateElectr = numSquareCommonEstateElectr.Value;
            _addressHouseDetailCurrent.HotWater = chbHotWater.Checked;
            _addressHouseDetailCurrent.SelfManagement = chbSelfManagement.Checked;
            _addressHouseDetailCurrent.IsMultiflat = chbMultiFlat.Checked;
            _addressHouseDetailCurrent.BaseDocument = tbBaseDocument.Text;
            _addressHouseDetailCurrent.MaterialType = materialType;
            _addressHouseDetailCurrent.HouseAdministrationType = houseAdministrationType;
            _addressHouseDetailCurrent.Description = tbDescription.Text;

            // Unlike the build date, the period pickers are stored as picked.
            _addressHouseDetailCurrent.PeriodStartDate = dtPeriodStart.Value;
            _addressHouseDetailCurrent.PeriodEndDate = dtPeriodEnd.Value;

            _addressHouseDetailCurrent.IsSingleComponentHotwater = chbIsSingleComponentHotwater.Checked;
            _addressHouseDetailCurrent.IsChargeWithFactor = chbIsChargeWithFactor.Checked;
            _addressHouseDetailCurrent.IsExistAbilityOdpu1 = chbIsExistAbilityOdpu1.Checked;
            _addressHouseDetailCurrent.IsExistAbilityOdpu3 = chbIsExistAbilityOdpu3.Checked;
            _addressHouseDetailCurrent.IsExistAbilityOdpu8 = chbIsExistAbilityOdpu8.Checked;
            _addressHouseDetailCurrent.IsExistAbilityOdpu307 = chbIsExistAbilityOdpu307.Checked;
            _addressHouseDetailCurrent.IsProtocol1 = chbIsProtocol1.Checked;
            _addressHouseDetailCurrent.IsProtocol3 = chbIsProtocol3.Checked;
            _addressHouseDetailCurrent.IsProtocol8 = chbIsProtocol8.Checked;
            _addressHouseDetailCurrent.IsProtocol307 = chbIsProtocol307.Checked;
            _addressHouseDetailCurrent.IsHousingEstate = chbIsHousingEstate.Checked;
            _addressHouseDetailCurrent.IsCommunalHouse = chbIsCommunalHouse.Checked;
            _addressHouseDetailCurrent.IsCommunityHouse = chbIsCommunityHouse.Checked;
            _addressHouseDetailCurrent.IsMultiflatWithBoiler = chbIsMultiflatWithBoiler.Checked;
            _addressHouseDetailCurrent.IsDecrepitHouse = chbIsDecrepitHouse.Checked;
            _addressHouseDetailCurrent.IsElectricityLess5Kwt = chbIsElectricityLess5Kwt.Checked;
            _addressHouseDetailCurrent.IsHeatLess200Kcalh = chbIsHeatLess200Kcalh.Checked;
            _addressHouseDetailCurrent.IsOpenHeatWater = chbIsOpenHeatWater.Checked;

            _addressHouseDetailCurrent.ServiceProviderName = tbServiceProviderName.Text;
            _addressHouseDetailCurrent.ServiceProviderHeatingContract = tbServiceProviderHeatingContract.Text;
            _addressHouseDetailCurrent.ServiceProviderColdWaterContract = tbServiceProviderColdWaterContract.Text;


            // Any accumulated error blocks saving. The hot-water comparison below runs only for
            // otherwise valid input.
            if (message != string.Empty)
            {
                Informant.ShowWarning(message);
                return false;
            }
            //Если свойство "ГВС однокомпонентная" отличается от предыдущего периода,
            //то послать пользователю уведомление.
            List<AddressHouseDetail> adrHouses =
                _presenter.GetAddressObjectService.GetAddressHouseDetails(new FiltersGroup
                                                                              {
                                                                                  Address = addressPanelHouse.SelectedText,
                                                                                  IsSelfManagement = -1,
                                                                                  IsHotWater = -1,
                                                                                  IsMultiflat = -1
                                                                              });
            // All records for the house panel's address are fetched with the three flag filters
            // set to -1.
            if (adrHouses.Count > 0)
            {

                // The current record is compared with the latest other record that starts earlier.
                // Example: with periods from January, March and May and May being saved, the March
                // record is compared. The Id test excludes the saved record itself.
                List<AddressHouseDetail> ahdOrder = adrHouses.Where(ahd => ahd.PeriodStartDate < _addressHouseDetailCurrent.PeriodStartDate && !(ahd.Id == _addressHouseDetailCurrent.Id)).OrderBy(ahd => ahd.PeriodStartDate).ToList();
                if (ahdOrder.Count > 0)
                {
                    // A difference only shows a warning. The method still returns true and the
                    // save proceeds.
                    if (ahdOrder.Last().IsSingleComponentHotwater != _addressHouseDetailCurrent.IsSingleComponentHotwater)
                    {
                        
                       MessageBoxConstant.HelpInformation("Предупреждение", string.Format("Свойство \"ГВС однокомпонентная\" сохраняемого периода{0}отличается от предыдущего периода (c {1}),{0}что может повлиять на начисления коэффициентных ГВС услуг{0}по данному адресу.{0}" +
                       "Вследствие этого перед начислением, пожалуйста, убедитесь{0}в правильности изменения данного свойства дома","\r\n", ahdOrder.Last().PeriodStartDate.ToShortDateString()));
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Заполняем список информации по домам
        /// </summary>
        private void FillAddressHouseDetailsList()
        {
            // Reloading drops the current record, so any unsaved edit is no longer tied to the
            // editor.
            _addressHouseDetailCurrent = null;
            lvAddressHouseDetail.Items.Clear();
            // The filter combines the filter panel's address with the three yes/no/all combos.
            var filters = new FiltersGroup();
            filters.Address = addressPanelFilter.SelectedText;
            filters.IsSelfManagement = Base.GetBooleanFilters(cbSelfManagementFilter);
            filters.IsHotWater = Base.GetBooleanFilters(cbHotWaterFilter);
            filters.IsMultiflat = Base.GetBooleanFilters(cbMultiFlatFilter);
            var adrHouses = _presenter.GetAddressObjectService.GetAddressHouseDetails(filters);
            // The ObjectListView is cleared and the new rows are added between BeginUpdate and
            // EndUpdate.
            lvAddressHouseDetail.ClearObjects();
            lvAddressHouseDetail.Refresh();
            lvAddressHouseDetail.BeginUpdate();
            // With "all periods" every record is shown. Otherwise only records flagged IsLast are
            // shown.
            foreach (var ahd in adrHouses)
                if (rbAll.Checked || (rbCurrentYear.Checked && ahd.IsLast))
                    lvAddressHouseDetail.AddObject(ahd);
           
            lvAddressHouseDetail.EndUpdate();
        }

        /// <summary>
        /// Заполняем поля данных по дому 
        /// </summary>
        private void FillAddressHouseDetail()
        {
            // Only the period pickers are set for every record, including new ones.
            dtPeriodStart.Value = _addressHouseDetailCurrent.PeriodStartDate;
            // The end date is cut to the first of its month to match the month-and-year picker.
            // For example, 31 Dec 2016 becomes 1 Dec 2016.
            dtPeriodEnd.Value = new DateTime(_addressHouseDetailCurrent.PeriodEndDate.Year, _addressHouseDetailCurrent.PeriodEndDate.Month, 1);

            // A new record leaves the remaining controls as they were, so their values carry over
            // from whatever was last displayed.
            if (!_addressHouseDetailCurrent.IsNew)
            {
                dtBuildDate.Value = _addressHouseDetailCurrent.BuildDate;
                numQuantityFloors.Value = _addressHouseDetailCurrent.QuantityFloors;
                numSquareCommonEstate.Value = _addressHouseDetailCurrent.SquareCommonEstate;
                numSquareCommonEstateElectr.Value = _addressHouseDetailCurrent.SquareCommonEstateElectr;
                chbHotWater.Checked = _addressHouseDetailCurrent.HotWater;
                chbSelfManagement.Checked = _addressHouseDetailCurrent.SelfManagement;
                chbMultiFlat.Checked = _addressHouseDetailCurrent.IsMultiflat;
                tbDescription.Text = _addressHouseDetailCurrent.Description;
                tbBaseDocument.Text = _addressHouseDetailCurrent.BaseDocument;
                // Selection assigns the record's own objects. The combo shows them only if they
                // match items loaded in OnLoad.
                cbMaterialType.SelectedItem = _addressHouseDetailCurrent.MaterialType;
                cbHouseAdministrationType.SelectedItem = _addressHouseDetailCurrent.HouseAdministrationType;

                chbIsSingleComponentHotwater.Checked = _addressHouseDetailCurrent.IsSingleComponentHotwater;
                chbIsChargeWithFactor.Checked = _addressHouseDetailCurrent.IsChargeWithFactor;
                chbIsExistAbilityOdpu1.Checked = _addressHouseDetailCurrent.IsExistAbilityOdpu1;
                chbIsExistAbilityOdpu3.Checked = _addressHouseDetailCurrent.IsExistAbilityOdpu3;
                chbIsExistAbilityOdpu8.Checked = _addressHouseDetailCurrent.IsExistAbilityOdpu8;
                chbIsExistAbilityOdpu307.Checked = _addressHouseDetailCurrent.IsExistAbilityOdpu307;
                chbIsProtocol1.Checked = _addressHouseDetailCurrent.IsProtocol1;
                chbIsProtocol3.Checked = _addressHouseDetailCurrent.IsProtocol3;
                chbIsProtocol8.Checked = _addressHouseDetailCurrent.IsProtocol8;
                chbIsProtocol307.Checked = _addressHouseDetailCurrent.IsProtocol307;
                chbIsHousingEstate.Checked = _addressHouseDetailCurrent.IsHousingEstate;
                chbIsCommunalHouse.Checked = _addressHouseDetailCurrent.IsCommunalHouse;
                chbIsCommunityHouse.Checked = _addressHouseDetailCurrent.IsCommunityHouse;
                chbIsMultiflatWithBoiler.Checked = _addressHouseDetailCurrent.IsMultiflatWithBoiler;
                chbIsDecrepitHouse.Checked = _addressHouseDetailCurrent.IsDecrepitHouse;
                chbIsElectricityLess5Kwt.Checked = _addressHouseDetailCurrent.IsElectricityLess5Kwt;
                chbIsHeatLess200Kcalh.Checked = _addressHouseDetailCurrent.IsHeatLess200Kcalh;
                chbIsOpenHeatWater.Checked = _addressHouseDetailCurrent.IsOpenHeatWater;

                tbServiceProviderName.Text = _addressHouseDetailCurrent.ServiceProviderName;
                tbServiceProviderHeatingContract.Text = _addressHouseDetailCurrent.ServiceProviderHeatingContract;
                tbServiceProviderColdWaterContract.Text = _addressHouseDetailCurrent.ServiceProviderColdWaterContract;
            }
        }
        #endregion

        /// <summary>
        /// This fires both when rbAll is checked and when it is unchecked. It therefore covers
        /// switching in either direction, and rbCurrentYear needs no handler of its own.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            lvAddressHouseDetail.Items.Clear();
            FillAddressHouseDetailsList();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            // HideView hides the view; the editor state stays unchanged here.
            HideView();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // This is a fixed help text on when raising factors do not apply. It is shown with the
            // button caption as the dialog title.
            string helpMess = "Повышающие коэффициенты к размеру платы за коммунальные услуги по холодному, горячему водоснабжению, электрической энергии, тепловой энергии в виду отсутствия соответствующих формул не применяются в следующих случаях:\r\n" +
            "1.\tдля жилых домов (домовладений, постройках на земельных участвках);\r\n2.\tдля коммунальных квартир;\r\n" +
            "3.\tдля общежитий квартирного, гостиничного, секционного типа;\r\n" +
            "4.\tдля коммунальной услуги горячего водоснабжения при нецентрализованной системе горячего водоснабжения (бойлера в многоквартирных домах).\r\n\r\n" +
            "Также повышающие коэффициенты не применяются ввиду отсутствия требования об оснащении приборами учёта:\r\n" +
            "1.\tветхих, аварийных объектов, объектов, подлежащих сносу или капитальному ремонту до 1 января 2013 года (по информации, указанной в технической документации дома или в соответствующем уведомлении органа местного самоуправления);\r\n" +
            "2.\tобъектов, мощность потребления электрической энергии которых составляет менее чем пять киловатт – в отношении электрической энергии (по информации, указанной в технической документации дома или в соответствующем уведомлении органа местного самоуправления);\r\n" +
            "3.\tобъектов, максимальный объём потребления тепловой энергии которых составляет менее двух десятых гигакалории в час – в отношении тепловой энергии (по информации, указанной в технической документации дома или в соответствующем уведомлении органа местного самоуправления).\r\n\r\n" +
            "При наличии технической возможности установки прибора учёта при двухкомпонентном тарифе на горячую воду повышающий коэффициент применяется только к нормативу потребления горячей воды (то есть к компоненту на теплоноситель) ввиду отсутствия обязанности собственника устанавливать индивидуальный прибор учета горячей воды в части измерения расхода тепловой энергии на ее приготовление. В таком случае расчёт платы производится по формуле 23(1) Постановления Правительства РФ от 06.05.2011 г.     № 354 (ред. от 29.06.2016 г. № 603):\r\n"; 

            MessageBoxConstant.HelpInformation(btnHelp.Text,helpMess);
        }

        private void helpIsOpenHeatWater_Click(object sender, EventArgs e)
        {
            // The title and first line are the checkbox caption, followed by two explanatory
            // paragraphs separated by a blank line.
            Informant.ShowInformation(chbIsOpenHeatWater.Text,
                string.Format("{1}{0}{2}{0}{0}{3}", "\r\n", chbIsOpenHeatWater.Text,
                "Этот флаг информирует, что в течение отопительного периода (сезона) показание счетчика по Отоплению будет автоматически рассчитываться в зависимости от «раздельного» объёма тепловой энергии на нагрев воды (ГВС) и общего объёма тепловой энергии общедомового прибора учета ('Отопление' и 'Подогрев воды')",
                "Более подробно ТЗ описано в документе на форме 'Начисления' в файле 'Инструкция - начисление.docx'"));
        }

        private void btnServiceProviderHelp_Click(object sender, EventArgs e)
        {
            // This fixed text explains how the service-provider fields are used on the printed
            // receipt.
            Informant.ShowInformation("Информация по исполнителю услуг", "Исполнитель услуг, а так же заключенные с ним договора" + "\r\n" +
                                         "(если таковые присутствуют) в соответствии с пунктом №69" + "\r\n" +
                                         "(подпункт \"б\") постановления Правительства РФ №354" + "\r\n" +
                                         "обязательно должны быть отображены в квитанции." + "\r\n" +
                                         "Поэтому для домов, обслуживающихся УК или ТСЖ должны быть" + "\r\n" +
                                         "заполнены соответствующие поля на данной форме, кроме случая," + "\r\n" +
                                         "когда дом не является многоквартирным, т.к. тогда данные" + "\r\n" +
                                         "об исполнителе услуг в квитанции отображаться не должны совсем." + "\r\n" + "\r\n" +
                                         "Если дом многоквартирный и не обслуживается УК или ТСЖ, либо" + "\r\n" +
                                         "обслуживается УК или ТСЖ, но собственники на общем собрании" + "\r\n" +
                                         "приняли решение о переходе на \"прямые договоры\"" + "\r\n" +
                                         "с ОАО \"Энергоресурс\" в порядке ст. 157.2 ЖК РФ," + "\r\n" +
                                         "то исполнителем услуг будет указано ОАО \"Энергоресурс\"." + "\r\n" +
                                         "во всех остальных случаях будут выводиться указанные данные." + "\r\n" + "\r\n" +
                                         "Информация об исполнителе услуг в квитанции" + "\r\n" +
                                         "будет отображаться в верхней ее части (\"под сайтом\")");
        }

        #endregion

        private void lvAddressHouseDetail_FormatRow(object sender, BrightIdeasSoftware.FormatRowEventArgs e)
        {
            // Rows are coloured by comparing them with the last-charge date. Recalculation rows
            // are dark red once covered by a charge and dark green before that. Other rows that
            // start on or before that date are black. The rest keep the list's default colour.
            var ahd = (AddressHouseDetail)e.Item.RowObject;
            if (ahd.IsRecalculation)
                e.Item.ForeColor = ahd.Version <= _lcd ? Color.DarkRed : Color.DarkGreen;
            else if (ahd.PeriodStartDate <= _lcd) e.Item.ForeColor = Color.Black;
        }

        private void btnNewRec_Click(object sender, EventArgs e)
        {
            // Recalculation starts from a blank record flagged IsNewRecalculation, which lets
            // validation accept a start date inside charged periods.
            _addressHouseDetailCurrent = new AddressHouseDetail();
            _addressHouseDetailCurrent.IsNewRecalculation = true;
            // The controls are not refilled, so the disabled fields still show the previously
            // selected record. Validation copies those values into the new entry.
            StateAddressHouseDetailEdit(false);
            // Only the period, the texts, the common-estate area and Save are re-enabled on top of
            // the fully disabled editor.
            dtPeriodStart.Enabled = true;
            dtPeriodEnd.Enabled = true;
            tbDescription.Enabled = true;
            tbBaseDocument.Enabled = true;
            numSquareCommonEstate.Enabled = true;
            btnSave.Enabled = true;
        }



    }
}
