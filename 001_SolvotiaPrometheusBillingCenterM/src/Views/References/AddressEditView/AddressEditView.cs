/*
 * Lets the user pick an address in addressPanel and then add child addresses one or two levels
 * below it, add a batch of entries from a number range or a ';'-separated list, delete the address
 * with its nested ones, edit its print text, or move accounts between two addresses chosen in
 * apFirstAddress and apSecondAddress. The injected presenter supplies every service call. OnLoad
 * wires the panels and runs SelectedAddressChangedHandler once, and later selections rerun it to
 * enable the controls that fit the selected type. IsNewAddresValid fills _addressFlats, which
 * btnSave_Click then reads, so validation must run before saving. _addressSelected holds the last
 * selected address, and the print-text save writes into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddressEditView {

    [SmartPart]
    public partial class AddressEditView : PrometheusView, IAddressEditView {
        /// <summary>
        /// Disposed in the Dispose override of the designer part of this class.
        /// </summary>
        private AddressEditViewPresenter _presenter;

        /// <summary>
        /// ObjectBuilder creates a new presenter and passes it through this setter. The setter
        /// links the presenter back to this view, so the presenter can reach the view before OnLoad
        /// calls OnViewReady.
        /// </summary>
        [CreateNew]
        public AddressEditViewPresenter Presenter {
            set {
                _presenter = value;
                _presenter.View = this;
            }
        }

        private const string AddressObjectAddText = " + добавить";
        private const string AddressObjectAddEmpty = " пропустить";
        #region Properties

        /// <summary>
        /// Rebuilt as a new list on every IsNewAddresValid call and consumed by the batch branch of
        /// btnSave_Click.
        /// </summary>
        private List<String> _addressFlats = new List<String>();

        /// <summary>
        /// Replaced with addressPanel.SelectedAddress on every selection change. It is the object
        /// that btnlAddrees2PrintAdd_Click saves the print text into.
        /// </summary>
        private Address _addressSelected = new Address();
        private Address _addressNew = new Address();
        #endregion

        public AddressEditView() {
            InitializeComponent();
        }

        #region Constructable overrides

        protected override void OnLoad(EventArgs e) {
            _presenter.OnViewReady();
            base.OnLoad(e);
            base.ViewTitle = labelTitle.Text;
            // The chained assignment gives all four panels the same setting service instance. This
            // is done before the handlers are attached and before the first handler call below.
            addressPanel.ServiceSettingService = apFirstAddress.ServiceSettingService = apSecondAddress.ServiceSettingService = addressPanel2Print.ServiceSettingService = _presenter.WorkItem.Services.Get<ISettingService>();

            // The data source service is cast to IAddressPanelService. If the registered service
            // does not implement that interface, this line throws InvalidCastException.
            addressPanel.AddressService = apFirstAddress.AddressService = apSecondAddress.AddressService = addressPanel2Print.AddressService = (IAddressPanelService)_presenter.WorkItem.Services.Get<IUiDataSourceService>();


            addressPanel.SelectedAddressChanged += SelectedAddressChangedHandler;
            apFirstAddress.SelectedAddressChanged += addressChangePanelsSelectedAddressChangedHandler;
            apSecondAddress.SelectedAddressChanged += addressChangePanelsSelectedAddressChangedHandler;

            addressPanel.IsDisplayAllAddress = apFirstAddress.IsDisplayAllAddress = apSecondAddress.IsDisplayAllAddress = true;
            // Called directly with a null sender to set up the combos, text boxes and radio
            // buttons for the panel's initial selection.
            SelectedAddressChangedHandler(null, new EventArgs());

            rbAddLevel.Checked = true;

            // These run after the handler, so the change button and the print panel always start
            // disabled, even if the handler enabled the print panel. btnlAddrees2PrintAdd is not
            // reset here.
            btnChangeAddress.Enabled = false;
            addressPanel2Print.Enabled = false;
        }

        /// <summary>
        /// Refills the type combos with types one and two levels below the selected type and clears
        /// both text boxes. It then reloads the print text and picks one of three control layouts
        /// by the numeric type of the selection.
        /// </summary>
        public void SelectedAddressChangedHandler(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;

            FillAddressObjectTypes(cbAddressTypes, tbAddress, 1);
            FillAddressObjectTypes(cbAddressTypesInOne, tbAddressInOne, 2);

            _addressSelected = addressPanel.SelectedAddress;
            _addressSelected.AddressObject2Print = _presenter.GetAddressObjectService.GetAddress2Print(_addressSelected);

            // Type 125 allows no additions, only editing of the print text. Radio buttons are
            // disabled but keep their Checked state, which is why the save and validation code
            // test Enabled together with Checked.
            if (addressPanel.SelectedAddress.Type == 125) {
                tbAddress.Enabled = false;
                rbAddLevel.Enabled = false;
                rbAddLevelInOne.Enabled = false;
                rbFlatInterval.Enabled = false;
                rbFlatList.Enabled = false;

                RbAddFlatChanged(false, false);
                RbAddLevelChanged(false, false);
                addressPanel2Print.Enabled = true;
                addressPanel2Print.SelectedText = addressPanel.SelectedAddress.AddressObject2Print;
                btnlAddrees2PrintAdd.Enabled = true;
            }
            else if (addressPanel.SelectedAddress.Type == 123 ||
                addressPanel.SelectedAddress.Type == 126) {
                    tbAddress.Enabled = false;
                    rbAddLevel.Enabled = false;
                    rbAddLevelInOne.Enabled = false;
                    rbFlatInterval.Enabled = true;
                    rbFlatList.Enabled = true;
                // Setting Checked raises CheckedChanged only if the value actually changes. The
                // explicit RbAddFlatChanged call below therefore covers the case where the radio
                // was already checked.
                rbFlatInterval.Checked = true;

                RbAddLevelChanged(false, false);
                RbAddFlatChanged(true, false);
                addressPanel2Print.Enabled = true;
                addressPanel2Print.SelectedText = addressPanel.SelectedAddress.AddressObject2Print;
                btnlAddrees2PrintAdd.Enabled = true;
            }
            else {
                rbAddLevel.Enabled = true;
                rbAddLevelInOne.Enabled = true;
                rbFlatInterval.Enabled = false;
                rbFlatList.Enabled = false;

                // Same reason as the flat branch: the RbAddLevelChanged call below still runs when
                // rbAddLevel was already checked and no event fires.
                rbAddLevel.Checked = true;

                RbAddLevelChanged(true, false);
                RbAddFlatChanged(false, false);
                addressPanel2Print.Enabled = false;
                btnlAddrees2PrintAdd.Enabled = false;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enables the change button only when both panels hold type-125 addresses whose texts
        /// differ. These are the same texts later passed to MoveAccountsBetweenTwoAddresses.
        /// </summary>
        public void addressChangePanelsSelectedAddressChangedHandler(object sender, EventArgs e) {
            btnChangeAddress.Enabled = 
                ((apFirstAddress.SelectedAddress.Type == 125) &&
                (apSecondAddress.SelectedAddress.Type == 125) &&
                (apFirstAddress.SelectedText != apSecondAddress.SelectedText));
        }
        #endregion

        #region Events

        /// <summary>
        /// Builds each name as "{parent}, {ShortName}{Comma} {text}". For example, parent "P",
        /// ShortName "S", Comma "C" and text " N " give "P, SC N", because the text is trimmed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;

            AddressObjectType addressObjectType = new AddressObjectType();
            Address resultAddress = new Address();

            // Must run before the branches below, because it fills the _addressFlats list that the
            // batch branch iterates.
            if (IsNewAddresValid()) {
                if (rbAddLevel.Checked && rbAddLevel.Enabled) {
                    addressObjectType = (AddressObjectType)cbAddressTypes.SelectedItem;
                    string addressObjectName = string.Format("{0}, {1}{2} {3}", addressPanel.SelectedAddress.AddressObject,
                                                addressObjectType.ShortName, addressObjectType.Comma, tbAddress.Text.Trim());
                    
                    resultAddress.AddressObject = addressObjectName;
                    resultAddress.Type = addressObjectType.AddressObjectTypeid;

                    resultAddress = _presenter.GetAddressObjectService.AddAddressObject(resultAddress);
                } else if (rbAddLevelInOne.Checked && rbAddLevelInOne.Enabled) {
                    addressObjectType = (AddressObjectType)cbAddressTypesInOne.SelectedItem;
                    string addressObjectName = string.Format("{0}, {1}{2} {3}", addressPanel.SelectedAddress.AddressObject,
                                                addressObjectType.ShortName, addressObjectType.Comma, tbAddressInOne.Text.Trim());

                    resultAddress.AddressObject = addressObjectName;
                    resultAddress.Type = addressObjectType.AddressObjectTypeid;

                    resultAddress = _presenter.GetAddressObjectService.AddAddressObject(resultAddress);
                }
                else {
                    addressObjectType = _presenter.GetAddressObjectService.GetAddressObjectTypeById(125);
                    foreach (string flat in _addressFlats) {
                        string addressObjectName = string.Format("{0}, {1}{2} {3}", addressPanel.SelectedAddress.AddressObject,
                                                addressObjectType.ShortName, addressObjectType.Comma, flat);
                        resultAddress = new Address();
                        resultAddress.AddressObject = addressObjectName;
                        resultAddress.Type = addressObjectType.AddressObjectTypeid;
                        // Each result overwrites resultAddress. In a batch, only the last created
                        // entry decides the warning and the new selection below.
                        resultAddress = _presenter.GetAddressObjectService.AddAddressObject(resultAddress);
                    }
                }

                // An empty AddressObject in the returned address is reported as an already
                // existing address.
                if (string.IsNullOrEmpty(resultAddress.AddressObject)) {
                    Informant.ShowWarning(
                        "Добавление адреса не выполнено, так как уже есть такой адрес",
                        ButtonsSet.Ok);
                }
                else {
                    ClearFlatControls();
                    addressPanel.SelectedAddress = resultAddress;

                    ResetAddressChangePanels();
                }
            }

            Cursor.Current = Cursors.Default;
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;

            // {0} inserts line breaks around the quoted address text in the confirmation question.
            string message = string.Format("Вы действительно хотите удалить адрес{0}'{1}',{0}со всеми вложенными адресами? Продолжить?",
                    Environment.NewLine, addressPanel.SelectedText);
            DialogResult dr = Informant.ShowQuestion(message);
            if (dr == DialogResult.Yes) {
                List<Infrastructure.Interface.BusinessEntities.Utility.ErrorObjectFromDb> result =
                    _presenter.GetAddressObjectService.DeleteAddressObject(addressPanel.SelectedAddress);

                message = string.Empty;
                // Collects one ErrorValue line per returned entry. Any entry with a negative
                // ErrorSordId clears the text and stops the loop, and the deletion is then
                // reported as done. For example, entries (1,"a"),(2,"b") block the deletion with
                // two reasons. Entries (1,"a"),(-1,…) and an empty list both count as success.
                foreach (Infrastructure.Interface.BusinessEntities.Utility.ErrorObjectFromDb emp in result) {
                    if (emp.ErrorSordId < 0) {
                        message = string.Empty;
                        break;
                    }
                    message = message + Environment.NewLine + emp.ErrorValue;
                }

                if (!string.IsNullOrEmpty(message)) {
                    Informant.ShowCancel("Удаление отменено.",
                        string.Format("Удаление адреса запрещено!{0}причины:{0}{1}", Environment.NewLine, message),
                        ButtonsSet.Ok);
                }
                else {
                    Informant.ShowApply("Удаление выполнено",
                        string.Format("Адрес, со всеми вложенными адресами, '{0}' удален.",
                        addressPanel.SelectedText));
                    addressPanel.SelectDefaultAddress();
                    ResetAddressChangePanels();
                }
            }
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Logic
        /// <summary>
        /// Each failed check appends a line to the message, so the user sees all problems at once.
        /// Because &amp;&amp; binds tighter than ||, each condition reads as (level mode and its
        /// check) or (level-in-one mode and its check).
        /// </summary>
        private bool IsNewAddresValid() {
            string message = "";
            _addressFlats = new List<string>();
            if ((rbAddLevel.Enabled) && (rbAddLevel.Checked) && (cbAddressTypes.SelectedIndex < 0) ||
                (rbAddLevelInOne.Enabled) && (rbAddLevelInOne.Checked) && (cbAddressTypesInOne.SelectedIndex < 0)) {
                message += string.Format("Не указан тип создаваемого адреса{0}", Environment.NewLine);
            }

            if ((rbAddLevel.Enabled) && (rbAddLevel.Checked) && (tbAddress.Text.Trim().Length < 1) ||
                (rbAddLevelInOne.Enabled) && (rbAddLevelInOne.Checked) && (tbAddressInOne.Text.Trim().Length < 1)) {
                message += string.Format("Длина нового адреса <1 символа{0}", Environment.NewLine);
            }

            if ((rbFlatInterval.Enabled) && (rbFlatInterval.Checked)) {
                // Equal start and end are rejected, so a single entry can only be added through
                // the list mode. The loop still fills the list when the range is invalid, but the
                // method then returns false.
                if (numFlatPeriodStart.Value >= numFlatPeriodEnd.Value) {
                    message += string.Format("Некорректно указан интервал квартир{0}", Environment.NewLine);
                }
                // Inclusive range. Start 3 and end 5 add "3", "4", "5". The designer limits both
                // values to 1..10000.
                for (int i = (int)numFlatPeriodStart.Value; i <= numFlatPeriodEnd.Value; i++) {
                    _addressFlats.Add(i.ToString());
                }
            }
            else if ((rbFlatList.Enabled) && (rbFlatList.Checked)) {
                // RemoveEmptyEntries drops only empty pieces. Whitespace pieces are dropped by the
                // trim check below. For example, "1; 2;; ;3a" gives "1", "2", "3a". An input like
                // " ; " passes the length check but yields no entries, which the count check below
                // catches.
                String[] flatList = tbFlatList.Text.Trim().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (flatList.Length < 1) {
                    message += string.Format("Некорректно указан квартиры в списке (разделитель ';').{0}", Environment.NewLine);
                }

                foreach (string flat in flatList) {
                    if (flat.Trim().Length > 0) {
                        _addressFlats.Add(flat.Trim());
                    }
                }
            }
            
            // The count check applies only when both batch radios are enabled, which happens only
            // in the 123/126 layout.
            if ((rbFlatInterval.Enabled) && (rbFlatList.Enabled) && (_addressFlats.Count < 1)) {
                message += string.Format("Должна быть указана хоть одна квартира.{0}", Environment.NewLine);
            }

            if (!string.IsNullOrEmpty(message)) {
                Informant.ShowWarning(message, ButtonsSet.Ok);
                return false;
            }
                
            return true;
        }
        /// <summary>
        /// Clears the items and the text before refilling, so types from a previous selection do
        /// not remain. incrementLevel is the depth below the selected type that the service is
        /// asked for: 1 or 2.
        /// </summary>
        private void FillAddressObjectTypes(ComboBox comboBox, TextBox textBox, int incrementLevel) {
            comboBox.Items.Clear();
            comboBox.Text = string.Empty;

            foreach (AddressObjectType addressObjectType in
                            _presenter.GetAddressObjectService.GetAddressObjectLevelTypesOfType(
                                            addressPanel.SelectedAddress.Type, incrementLevel)) {
                comboBox.Items.Add(addressObjectType);
            }

            textBox.Text = string.Empty;
        }

        /// <summary>
        /// Resets both range values to their Minimum, which the designer sets to 1, and empties the
        /// list box.
        /// </summary>
        private void ClearFlatControls() {
            numFlatPeriodStart.Value = numFlatPeriodStart.Minimum;
            numFlatPeriodEnd.Value = numFlatPeriodEnd.Minimum;
            tbFlatList.Text = "";
        }
        #endregion

        #region Control events methods
        #region КНОПКИ ВЫБОРА ОПЕРАЦИИ

        /// <summary>
        /// CheckedChanged also fires on the radio that is being unchecked. Each handler here reacts
        /// only when its own radio becomes checked.
        /// </summary>
        private void rbAddLevel_CheckedChanged(object sender, EventArgs e) {
            if (rbAddLevel.Checked) {
                RbAddLevelChanged(true, false);
            }
        }

        private void rbAddLevelInOne_CheckedChanged(object sender, EventArgs e) {
            if (rbAddLevelInOne.Checked) {
                RbAddLevelChanged(false, true);
            }
        }

        /// <summary>
        /// Enables exactly one combo and text box pair. Passing (false, false) disables both pairs.
        /// </summary>
        private void RbAddLevelChanged(bool isAddLevel, bool isAddLevelInOne) {

            cbAddressTypes.Enabled = isAddLevel;
            tbAddress.Enabled = isAddLevel;

            cbAddressTypesInOne.Enabled = isAddLevelInOne;
            tbAddressInOne.Enabled = isAddLevelInOne;
        }

        private void rbFlatInterval_CheckedChanged(object sender, EventArgs e) {
            if (rbFlatInterval.Checked) {
                RbAddFlatChanged(true, false);
            }
        }

        private void rbFlatList_CheckedChanged(object sender, EventArgs e) {
            if (rbFlatList.Checked) {
                RbAddFlatChanged(false, true);
            }
        }

        /// <summary>
        /// Enables the range inputs or the list box to match the batch mode. Passing (false, false)
        /// disables all of them.
        /// </summary>
        private void RbAddFlatChanged(bool isAddFlatInterval, bool isAddFlatList) {
            numFlatPeriodStart.Enabled = isAddFlatInterval;
            numFlatPeriodEnd.Enabled = isAddFlatInterval;
            tbFlatList.Enabled = isAddFlatList;
        }
        #endregion

        /// <summary>
        /// Refreshes the setting service's heat region list, then assigns the main panel's text to
        /// itself so its setter runs again with the current text. Both change panels go back to
        /// their default addresses.
        /// </summary>
        private void ResetAddressChangePanels() {
            _presenter.GetSettingService.UpdateHeatRegionList();
            addressPanel.SelectedText = addressPanel.SelectedText;
            apFirstAddress.SelectDefaultAddress();
            apSecondAddress.SelectDefaultAddress();
        }

        private void cbAddressTypes_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void cbAddressTypes_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                tbAddress.Focus();
            }
        }

        /// <summary>
        /// Shared by several inputs. Enter only moves focus to Save; it does not click the button.
        /// </summary>
        private void toSave_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                btnSave.Focus();
            }
        }

        private void cbAddressTypesInOne_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                tbAddressInOne.Focus();
            }
        }

        private void numFlatPeriodStart_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                numFlatPeriodEnd.Focus();
            }
        }

        /// <summary>
        /// Returns at once unless the user confirms the change from the first address to the
        /// second.
        /// </summary>
        private void btnChangeAddress_Click(object sender, EventArgs e) {
            if (!MessageBoxConstant.ChangeConfirm("адрес \"" + apFirstAddress.SelectedText+"\"", "адрес \"" + apSecondAddress.SelectedText + "\"")) {
                return;
            }
            try {
                string strErr = _presenter.WorkItem.Services.Get<ISettingService>().MoveAccountsBetweenTwoAddresses(apFirstAddress.SelectedText, apSecondAddress.SelectedText);
                // Only an exact empty string counts as success. A non-empty message, a null return
                // or an exception all end in ChangeAbort.
                if (strErr == string.Empty) {
                    MessageBoxConstant.ChangeCompleted("адресов");
                    ResetAddressChangePanels();
                }
                else {
                    MessageBoxConstant.ChangeAbort("адресов", strErr);
                }
            }
            catch (Exception ex) {
                MessageBoxConstant.ChangeAbort("адресов",ex.Message);
            }
        }

        private void btHide_Click(object sender, EventArgs e) {
            this.HideView();
        }

        /// <summary>
        /// Returns at once unless the user confirms the print-text edit.
        /// </summary>
        private void btnlAddrees2PrintAdd_Click(object sender, EventArgs e) {
            if (!MessageBoxConstant.SaveEditConfirm("", groupBoxAddress2print.Text)) {
                return;
            }
            // Writes the panel text into the address captured at the last selection change, not
            // into a freshly read one.
            _addressSelected.AddressObject2Print = addressPanel2Print.SelectedText;
            string strErr=_presenter.GetAddressObjectService.SaveAddress2Print(_addressSelected);
            // Unlike the move above, a null result counts as success here as well as an empty one.
            if (string.IsNullOrEmpty(strErr))
            { MessageBoxConstant.AddCompleted("адреса для печати"); }
            else
            { MessageBoxConstant.AddAbort("адреса для печати", strErr);}
        }
        #endregion
    }

}
