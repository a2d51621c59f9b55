/*
 * Lets the user edit who owns the dwelling of the current account, with each owner's share,
 * ownership dates and ownership document. Setting CurrentAccount clears the form and reloads the
 * document combo and owner list through the presenter. Selecting a row copies that owner into the
 * editor controls. ReadOwnerData writes edits back into the shared _currOwner and flags it
 * is_modify. btApply_Click runs Verified over every row, sends each modified owner to the
 * presenter and rebinds the list with the returned objects. The combo's last item is a marker
 * entry that opens a borderless form built in code for entering a new document; its OK handler
 * saves the document and selects it.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ApartmentOwnersView
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.IO;
    using System.Diagnostics;
    using BrightIdeasSoftware;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;
    using Infrastructure.Interface;

    using Infrastructure.Interface.BusinessEntities;
    using Infrastructure.Interface.BusinessEntities.Admin;
    using Infrastructure.Interface.BusinessEntities.Common;
    using Infrastructure.Interface.BusinessEntities.Jurist;
    using Infrastructure.UI.Views.DockingControls;
    using Infrastructure.Components;
    using Infrastructure.Components.Structures;

    using System.Linq;

    [SmartPart]
    public partial class ApartmentOwnersView : PrometheusView, IApartmentOwnersView
    {
        #region Сервис

        /// <summary>
        /// Set only through the Presenter setter. Every data call in this view goes through it, so
        /// nothing that reads data may run before the setter has run.
        /// </summary>
        private ApartmentOwnersViewPresenter _presenter;

        /// <summary>
        /// The ObjectBuilder attribute has the container build a fresh presenter and pass it in
        /// here when the view is built.
        /// </summary>
        [CreateNew]
        public ApartmentOwnersViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Back-reference so the presenter can call the IApartmentOwnersView members of
                // this instance.
                _presenter.View = this;
            }
        }

        #endregion
        
        /// <summary>
        /// Account whose owners are shown; ClearForm resets it to null.
        /// </summary>
        private AccountFullNumber _account = null;
        public AccountFullNumber CurrentAccount
        {
            get { return _account; }
            set
            {
                // Assigning the account that is already set does nothing, so the list is not
                // reloaded. To force a reload, assign null first.
                if (_account != value)
                {
                    // ClearForm runs before the new value is stored because ClearForm itself sets
                    // _account to null; in the reverse order the new account would be wiped.
                    ClearForm();
                    _account = value;
                    // Only a non-null account with a positive AccountId loads data. An account
                    // with AccountId 0, for example, leaves the form cleared and the list empty.
                    if (_account != null && _account.AccountId > 0)
                    {
                        labelTitle.Text = string.Format("Права владения жилым помещением: {0}", _account.AddressObjectId);
                        // FillDocuments reads _account, so it has to come after the assignment
                        // above.
                        FillDocuments(true);
                        FillOwnershipData();
                    }
                }
            }
        }

        /// <summary>
        /// Ownership document types, loaded once in OnLoad. FillDocuments uses them to name each
        /// listed document, and the new-document form offers them in its type combo.
        /// </summary>
        private List<DocumentType> _documentTypes = new List<DocumentType>();
        /// <summary>
        /// Default search: by full name, matching the beginning of the text. The dialog behind
        /// miPhysicalPersonSearchParameter can replace this.
        /// </summary>
        private PhysicalPersonSearchParameter _searchParameter = new PhysicalPersonSearchParameter { SearchBy = ESearchBy.ESearchByFullName, SearchCriterion = ESearchCriterion.ESearchCriterionBegin};

        /// <summary>
        /// Set to true on a left-button press on the editor form's caption and back to false on
        /// release.
        /// </summary>
        private bool _mDown;

        #region Работа с формой

        public ApartmentOwnersView()
        {
            InitializeComponent();
            // Whenever the search box gains focus, the keyboard input language is switched (see
            // btbChoosePhysicalperson_GotFocus).
            btbChoosePhysicalperson.GotFocus += btbChoosePhysicalperson_GotFocus;
        }

        /// <summary>
        /// The services come from the presenter, which is injected after construction, so the
        /// panel's services and the document types are wired here rather than in the constructor.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            // Starts with the person-search strip hidden.
            PrepareView();
            // Runs with whatever account is set at load time, which may still be null.
            FillOwnershipData();
            // The individual-data panel gets its services from the presenter rather than resolving
            // them itself.
            pnIndividualData.LastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            pnIndividualData.SuitService = _presenter.GetSuitService;
            pnIndividualData.AcccounPickerService = _presenter.GetAcccounPickerService;
            pnIndividualData.AccountService = _presenter.GetAccountService;
            pnIndividualData.PhysicalPersonService = _presenter.GetPhysicalPersonService;
            // The search box's button is handled by btbChoosePhysicalperson_ClickButton.
            btbChoosePhysicalperson.ClickButton += btbChoosePhysicalperson_ClickButton;

            var hl = _presenter.GetDocumentService.GetDocumentTypes();
            if (hl != null)
            {
                // Keeps only the types flagged as ownership documents. These are the only types
                // FillDocuments can name and the only ones the new-document form offers.
                var lst = hl.FindAll((DocumentType docType) => docType.IsOwnership.Equals(true));
                if (lst != null
                    && lst.Count > 0)
                {

                    _documentTypes.AddRange(lst.ToArray());
                }
            }
        }

        /// <summary>
        /// Handles the search box's button. With blank text it opens the search-parameter dialog.
        /// If earlier results are held in Items, it shows them again for picking. Otherwise it
        /// drops the cmsSearsch menu (Find / search parameter) under the box.
        /// </summary>
        void btbChoosePhysicalperson_ClickButton(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(btbChoosePhysicalperson.Text.Trim()))
            {
                miPhysicalPersonSearchParameter_Click(miPhysicalPersonSearchParameter, new System.EventArgs());
                return;
            }
            if (btbChoosePhysicalperson.Items != null)
            {
                if (btbChoosePhysicalperson.Items.Count > 0)
                {
                    btbChoosePhysicalperson.ShowItemsToChoose(btbChoosePhysicalperson.Items);
                }
                else
                {
                    // X = box width minus menu width lines up the right edges, and Y = height - 1
                    // places the menu just under the box. For a 916-wide box and a 162-wide menu
                    // the menu opens at x = 754.
                    btbChoosePhysicalperson.ContextMenuStrip.Show(btbChoosePhysicalperson, new System.Drawing.Point(btbChoosePhysicalperson.Width - cmsSearsch.Width, btbChoosePhysicalperson.Height - 1));
                }
            }
            else
            {
                btbChoosePhysicalperson.ContextMenuStrip.Show(btbChoosePhysicalperson, new System.Drawing.Point(btbChoosePhysicalperson.Width - cmsSearsch.Width, btbChoosePhysicalperson.Height - 1));
            }
        }
        #region События кнопок управления формой

        /// <summary>
        /// With no Tag the view hides itself and clears its data. With any Tag it asks the
        /// presenter to return to the previous view and keeps its data.
        /// </summary>
        private void btHide_Click(object sender, System.EventArgs e)
        {
            if (Tag == null)
            {
                HideView();
                ClearForm();
            }
            else { _presenter.GoToPreviousView(); }
        }

        #endregion

        #endregion

        /// <summary>
        /// _currOwner has to be null before ShowSelectedOwner runs, so the editor falls back to its
        /// defaults and stays disabled. The search strip is hidden, which also empties its text.
        /// </summary>
        public void ClearForm()
        {
            _account = null;
            dlvData.ClearObjects();
            ShowOrHideChoosePhysicalperson(false);
            _currOwner = null;
            ShowSelectedOwner();
        }
        #region Назначения

        private void PrepareView()
        {
            ShowOrHideChoosePhysicalperson(false);
        }

        /// <summary>
        /// Measures the string in the control's font, rounds it to an int and adds 5 pixels of
        /// padding. FillDocuments uses it to widen the drop-down list to its longest entry.
        /// </summary>
        private int Calc_TextWidth(Control control, string data)
        {
            int ret = 0;
            System.Drawing.Graphics graphics = control.CreateGraphics();
            ret = System.Convert.ToInt32(graphics.MeasureString(data, control.Font).Width) + 5;     
            return ret;
        }
        /// <summary>
        /// Загрузка списка документов
        /// </summary>
        private void FillDocuments(bool findByOwner = true)
        {
            // The combo is emptied before the account check. With no account it stays completely
            // empty, without even the new-document entry.
            cbDocuments.Items.Clear();
            // The drop-down width starts at the combo's own width and can only grow.
            int dropDownWidth = cbDocuments.Width;

            if (_account == null) { return; }
            // Asks only for documents of this account that are flagged as ownership documents. A
            // null answer is treated as an empty list.
            var docs = _presenter.GetDocumentService.GetDocumentsByFilters(new DocumentPeriodFilter(_account) {IsOwnership = true});
            if (docs == null) { docs = new List<DocumentPeriod>(); }
            // If no types have been loaded, documents keep their own type names and the drop-down
            // width is not measured.
            if (_documentTypes.Count > 0 && docs != null)
            {
                int width;
                foreach (var doc in docs)
                {
                    var typeDoc = _documentTypes.FirstOrDefault(ty => ty.Id.Equals(doc.Type.Id));
                    // The type name comes from the ownership types loaded in OnLoad. A document
                    // whose type is not among them gets an empty type name.
                    doc.Type.Name = typeDoc != null ? typeDoc.Name : string.Empty;
                    doc.HeatRegion = _account.HeatRegion;
                    // Each entry is measured by its ToString(), which is also what
                    // cbDocuments_DrawItem paints. The widest entry sets DropDownWidth.
                    width = Calc_TextWidth(cbDocuments, doc.ToString());
                    dropDownWidth = width > dropDownWidth ? width : dropDownWidth;
                }
            }
            // The marker entry is always appended last. cbDocumentType_SelectedIndexChanged,
            // btnFileView_Click and cbDocuments_DrawItem all recognise it by index Items.Count -
            // 1, so nothing may be added after it.
            docs.Add(new DocumentPeriod{Name = "Ввести новый документ..."});
            cbDocuments.Items.AddRange(docs.ToArray());
            if (_currOwner != null)
            {
                // With findByOwner, the current owner's stored document is selected. If that
                // document is no longer listed, IndexOf(null) gives -1 and the selection is
                // cleared.
                if (findByOwner && _currOwner.own_document_period_id > 0)
                {
                    cbDocuments.SelectedIndex = docs.IndexOf(docs.FirstOrDefault(item => item.Id.Equals(_currOwner.own_document_period_id)));
                }
            }
            cbDocuments.DropDownWidth = dropDownWidth;
        }
        /// <summary>
        /// Показать/Скрыть поиск и выбор физлица
        /// </summary>
        /// <param name="show"></param>
        private void ShowOrHideChoosePhysicalperson(bool show = false)
        {
            // The height changes only when visibility actually flips, so repeated calls do not
            // keep resizing pnData. With the 37-pixel strip, 330 becomes 367 on show and returns
            // to 330 on hide.
            if (pnChoosePhysicalperson.Visible != show)
            {
                pnChoosePhysicalperson.Visible = show;
                pnData.Height = show ? pnData.Height + pnChoosePhysicalperson.Height : pnData.Height - pnChoosePhysicalperson.Height;
            }
            // Showing puts the caret in the search box; hiding also discards any typed text.
            if (show) { btbChoosePhysicalperson.Focus(); }
            else { btbChoosePhysicalperson.Text = string.Empty; }
        }

        /// <summary>
        /// Each menu item built in miSOFromRegistration_Click carries its PhysicalPerson in Tag.
        /// The item goes through the same path as a search hit.
        /// </summary>
        void miChoosePerson_Click(object sender, System.EventArgs e)
        {
            btbChoosePhysicalperson_ItemSelected(sender, new ItemSelectedEventArgs { Item = ((ToolStripMenuItem)sender).Tag });
        }

        #endregion

        #region Обработка собственников

        /// <summary>
        /// A null answer from the presenter leaves whatever the list already shows.
        /// </summary>
        private void FillOwnershipData()
        {
            var owners = _presenter.GetApartmentOwners(_account);
            if (owners != null) { dlvData.Objects = owners; }
        }

        /// <summary>
        /// Выбранный собственник
        /// </summary>
        private ApartmentOwner _currOwner = null;
        /// <summary>
        /// Поместить информацию о выбранном собственнике в элементы управления
        /// </summary>
        private void ShowSelectedOwner()
        {
            // Documents are refilled first so that the combo can select this owner's document. The
            // share and date controls are then loaded from the owner, or reset when there is none:
            // share 1/1 (each control's Minimum), start today, end 3001-01-01 (the picker's
            // MaxDate). A NumericUpDown throws when assigned a value outside 1..999, so stored
            // shares must lie in that range.
            var isOwner = _currOwner != null;
            Cursor.Current = Cursors.WaitCursor;
            FillDocuments(true);
            pnDataEditor.Enabled = isOwner;
            pnIndividualData.Enabled = isOwner;
            pnIndividualData.Physicaplerson = _currOwner;
            nuOwnNumeratorProperty.Value = isOwner ? _currOwner.own_numerator_property : nuOwnNumeratorProperty.Minimum;
            nuOwnDenominatorProperty.Value = isOwner ? _currOwner.own_denominator_property : nuOwnDenominatorProperty.Minimum;
            dtOwnStartDate.Value = isOwner ? _currOwner.own_start_date : System.DateTime.Now;
            dtOwnEndtDate.Value = isOwner ? _currOwner.own_end_date : System.DateTime.Parse("3001-01-01");
            SetControlsEnabled();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Разрешить управлять элементами выбора документа, доли и датой по новому документу
        /// </summary>
        private void SetControlsEnabled()
        {
            // With no owner, the enabled state is left as it was. ShowSelectedOwner has already
            // disabled the whole editor panel in that case.
            if (_currOwner == null) { return; }

            // Document, share and start date are editable for a new owner, or for one whose
            // document was created in the current charge month or later. && binds tighter than ||,
            // so a new owner needs no document at all.
            var enabled = _currOwner.is_new || _currOwner.document_period != null && _currOwner.document_period.CreateMonth >= _presenter.GetCurrentChargeMonth();
            cbDocuments.Enabled = enabled;
            nuOwnNumeratorProperty.Enabled = enabled;
            nuOwnDenominatorProperty.Enabled = enabled;
            dtOwnStartDate.Enabled = enabled;
            // For a new owner the end date follows the flag above. For an existing owner it is
            // editable once the owner is modified, or whenever start and end differ. An unmodified
            // owner whose start equals end therefore has the end date locked.
            enabled = _currOwner.is_new ? enabled : _currOwner.is_modify || !_currOwner.own_start_date.Equals(_currOwner.own_end_date);
            dtOwnEndtDate.Enabled = enabled;
        }

        /// <summary>
        /// Добавить нового собственника
        /// </summary>
        private void btOwnerAdd_Click(object sender, System.EventArgs e)
        {
            // Pending edits of the current owner are read back first, with a confirmation
            // question. The menu then offers three sources for the new owner.
            ReadOwnerData();
            cmsSearschOptions.Show(((Button)sender), new System.Drawing.Point(1, ((Button)sender).Height - 1));
        }

        private void miSOFromOthers_Click(object sender, System.EventArgs e)
        {
            ShowOrHideChoosePhysicalperson(true);
        }

        private void miSOFromRegistration_Click(object sender, System.EventArgs e)
        {
            // No registered persons: a notice and nothing else. Exactly one: that person is added
            // at once. Several: a pop-up menu with one item per person.
            var persons = _presenter.GetPhysicalpersonsOnRegistrations();
            if (persons.Count.Equals(0)) { Informant.ShowInformation("По данному лицевому счёту нет зарегистрированных лиц!"); return; }
            if (persons.Count.Equals(1)) { btbChoosePhysicalperson_ItemSelected(sender, new ItemSelectedEventArgs { Item = persons[0] }); return; }
            //указан хотя бы один зарегистрированный по выбранному лицевому
            var miPersons = new ContextMenuStrip();
            foreach (var vPp in persons)
            {
                // The menu text comes from ReplicaPhysicalperson's ToString(). The Tag keeps the
                // original PhysicalPerson that is added.
                var prep = new ReplicaPhysicalperson(vPp);
                var miPerson = new ToolStripMenuItem(prep.ToString());
                miPerson.Tag = vPp;
                miPerson.Click += miChoosePerson_Click;
                miPersons.Items.Add(miPerson);
            }
            // The pop-up opens under the Add button, where the options menu appeared.
            miPersons.Show(btOwnerAdd, new System.Drawing.Point(1, btOwnerAdd.Height - 1));
        }

        private void miSOFromAccountOwner_Click(object sender, System.EventArgs e)
        {
            // Without an account there is nothing to look up, and AddNewApartmentOwner needs
            // _account anyway.
            if (_account == null) { return; }
            var person = _presenter.GetResponsiblePerson();
            if (person == null) { Informant.ShowInformation("По данному лицевому счёту ответственный не указан!"); return; }
            btbChoosePhysicalperson_ItemSelected(sender, new ItemSelectedEventArgs { Item = person });
        }

        private void miPhysicalPersonSearchParameter_Click(object sender, System.EventArgs e)
        {
            // Modal dialog working on the current parameter. The returned parameter is kept only
            // when the user presses OK.
            var sm = new _searchMenu();
            sm.SearchParameter = _searchParameter;
            sm.ShowDialog(this);
            if (sm.DialogResult == DialogResult.OK) { _searchParameter = sm.SearchParameter; }
            sm = null;
        }

        private void miFindPhysicalPerson_Click(object sender, System.EventArgs e)
        {
            // Blank text does nothing. One hit is added straight away. Several hits go to the
            // box's own pick list, whose ItemSelected event leads back to
            // btbChoosePhysicalperson_ItemSelected.
            if (btbChoosePhysicalperson.Text.Trim().Length == 0) { return; }
            var pps = _presenter.SearchPhysicalpersons(_searchParameter.GetConditionStr(btbChoosePhysicalperson.Text));
            if (pps == null || pps.Count() == 0) { Informant.ShowWarning("Ничего не найдено!"); return; }
            if (pps.Count() == 1)
            {
                btbChoosePhysicalperson_ItemSelected(btbChoosePhysicalperson, new ItemSelectedEventArgs { Index = 0, Item = pps.ToArray()[0] });
                return;
            }
            btbChoosePhysicalperson.ShowItemsToChoose(pps.Cast<object>().ToList());
        }

        void btbChoosePhysicalperson_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter runs the search. Handled stops further processing of the key.
            if (e.KeyCode == Keys.Return)
            {
                miFindPhysicalPerson_Click(sender, null);
                e.Handled = true;
            }
        }

        void btbChoosePhysicalperson_GotFocus(object sender, System.EventArgs e)
        {
            // On every focus the input language is set to the ru-RU layout, if the system has one
            // installed.
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("ru-RU"));
        }
        /// <summary>
        /// Every source passes a PhysicalPerson in Item (search results, menu Tag, registered or
        /// responsible person), and the cast relies on that. The chosen person is wrapped as a new
        /// ApartmentOwner, the search strip is hidden and the owner is appended.
        /// </summary>
        void btbChoosePhysicalperson_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (e.Item == null) { return; }
            var newOwner = new ApartmentOwner((PhysicalPerson)e.Item);
            ShowOrHideChoosePhysicalperson(false);
            Invalidate();
            AddNewApartmentOwner(newOwner);
            // A search by birth date or birth place falls back to full name after each pick. Other
            // search settings persist.
            if (_searchParameter.SearchBy == (ESearchBy.ESearchByBithDate) || _searchParameter.SearchBy == (ESearchBy.ESearchByBithPlace)) { _searchParameter.SearchBy = ESearchBy.ESearchByFullName; }
        }

        /// <summary>
        /// Добавить нового собственника в список собственников данного лицевого счёта
        /// </summary>
        /// <param name="newOwner"></param>
        private void AddNewApartmentOwner(ApartmentOwner newOwner)
        {
            // The duplicate check matches only rows that have the same Id and are also is_new. A
            // saved row for the same person does not block adding them again.
            if (newOwner == null) { return; }
            var owners = (List<ApartmentOwner>)dlvData.Objects;
            if (owners != null && owners.Exists(persona => persona.Id.Equals(newOwner.Id) && persona.is_new.Equals(true)))
            {
                Informant.ShowCancel(string.Format("Физлицо {0} - уже в составе собственников!", newOwner.fio));
                return;
            }

            // A death date at or before now asks for confirmation, and anything other than Yes
            // cancels the add.
            if (newOwner.DeathDate <= System.DateTime.Now) //умерший? нет, спросить!
            {
                if (Informant.ShowQuestion("Внимание!", string.Format("{0} отмечен как умерший.{1}Дата смерти {2}.{1}Продолжить?", newOwner.fio, System.Environment.NewLine, newOwner.DeathDate.ToLongDateString()), DialogType.DELETION) != DialogResult.Yes) { return; }
            }

            owners = owners == null ? new List<ApartmentOwner>() : owners;
            // The default share is 1 over the new row count: with two owners already listed, the
            // newcomer gets 1/3. The existing owners' shares are not touched.
            newOwner.own_numerator_property = 1;
            newOwner.own_denominator_property = owners.Count + 1;
            // Needs a current account. Callers reach this only after an account has been set.
            newOwner.own_account_id = _account.AccountId;
            newOwner.own_start_date = System.DateTime.Now;
            newOwner.own_end_date = System.DateTime.Parse("3001-01-01");
            owners.Add(newOwner);
            dlvData.Objects = owners;
            // Selecting the new last row raises SelectedIndexChanged, which makes the newcomer
            // _currOwner and loads it into the editor.
            ActivateRow(dlvData, owners.Count - 1);
        }

        private void ActivateRow(ObjectListView dlv, int index)
        {
            // Acts only when index is the last row or beyond; beyond is clamped to the last row.
            // With 4 rows, index 3 selects row 3, index 5 selects row 3, and index 1 does nothing.
            if (dlv.Items.Count > 0 && index >= 0 && index + 1 >= dlv.Items.Count)
            {
                // BeginUpdate/EndUpdate hold off repainting while the selection and scroll
                // position change.
                dlv.BeginUpdate();
                dlv.SelectedIndex = index > dlv.Items.Count - 1 ? dlv.Items.Count - 1 : index;
                dlv.TopItem = dlv.Items[dlv.SelectedIndex];
                dlv.Items[dlv.SelectedIndex].Focused = true;
                dlv.Items[dlv.SelectedIndex].Selected = true;
                dlv.EndUpdate();
            }
        }

        /// <summary>
        /// Выбор другого собственника
        /// </summary>
        private void dlvData_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When a selection arrives with no row selected, the old owner's edits are read back
            // (with a question) and the owner is forgotten. A different selected row replaces
            // _currOwner with that row's object. The editor, buttons and search strip are then
            // brought in line.
            var item = dlvData.SelectedItem;
            if (item == null && _currOwner != null) { ReadOwnerData(); _currOwner = null; }
            else if (item != null && _currOwner != (PhysicalPerson)item.RowObject) { _currOwner = (ApartmentOwner)item.RowObject; }
            ShowSelectedOwner();
            SetButtonsEnabled();
            ShowOrHideChoosePhysicalperson(false);
        }

        private void SetButtonsEnabled()
        {
            // Save is enabled whenever any row is is_modify. Delete follows the same current-month
            // rule as SetControlsEnabled and needs a current owner.
            var has = GetModifiedRecordsCnt() > 0;
            var enabled = _currOwner != null && (_currOwner.is_new || _currOwner.document_period != null && _currOwner.document_period.CreateMonth >= _presenter.GetCurrentChargeMonth());
            btDrop.Enabled = enabled;
            btApply.Enabled = has;
        }

        /// <summary>
        /// Количество измененных записей
        /// </summary>
        /// <returns></returns>
        private int GetModifiedRecordsCnt()
        {
            // The cast requires dlvData.Objects to be a List<ApartmentOwner>. Every Objects
            // assignment in this view must keep it one, since several methods cast it back this
            // way.
            int ret = 0;
            var owners = (List<ApartmentOwner>)dlvData.Objects;
            foreach (var owner in owners) { if (owner.is_modify) { ret++; } }
            return ret;
        }
        /// <summary>
        /// Внесение изменений в параметры собственника
        /// </summary>
        private void ReadOwnerData(bool fromButton = false)
        {
            // Builds a clone holding the editor's values and compares it with _currOwner using
            // ApartmentOwner.Equals. Only when they differ, and after a Yes unless fromButton is
            // set, are the five fields copied into _currOwner and is_modify set.
            if (_currOwner == null) { return; }
            var updOwner = (ApartmentOwner)_currOwner.Clone();
            updOwner.own_start_date = dtOwnStartDate.Value;
            updOwner.own_end_date = dtOwnEndtDate.Value;
            // The controls allow only 1..999, which fits in Int16.
            updOwner.own_numerator_property = decimal.ToInt16(nuOwnNumeratorProperty.Value);
            updOwner.own_denominator_property = decimal.ToInt16(nuOwnDenominatorProperty.Value);
            // With nothing selected in the combo, the owner keeps its previous document.
            updOwner.document_period = cbDocuments.SelectedItem == null ? _currOwner.document_period : (DocumentPeriod) cbDocuments.SelectedItem;
            if (!updOwner.Equals(_currOwner))
            {
                if (!fromButton && Informant.ShowQuestion("Внимание!", "Применить внесённые изменения?") != DialogResult.Yes) { return; }

                var owners = (List<ApartmentOwner>)dlvData.Objects;
                var index = -1;
                // The row is found from the list selection first. Failing that, a row must match
                // on both own_id and own_physicalperson_id.
                if (dlvData.SelectedIndex >= 0) { index = dlvData.SelectedIndex; }
                else
                {
                    for (int i = 0; i < owners.Count; i++)
                    {
                        if (owners[i].own_id.Equals(_currOwner.own_id))
                        {
                            if (owners[i].own_physicalperson_id.Equals(_currOwner.own_physicalperson_id))
                            {
                                index = i;
                                break;
                            }
                        }
                    }
                }

                // The values are written into the existing object instead of swapping in the
                // clone, so the list row and _currOwner stay the same object.
                _currOwner.own_start_date = updOwner.own_start_date;
                _currOwner.own_end_date = updOwner.own_end_date;
                _currOwner.own_numerator_property = updOwner.own_numerator_property;
                _currOwner.own_denominator_property = updOwner.own_denominator_property;
                _currOwner.document_period = updOwner.document_period;

                _currOwner.is_modify = true;
                // If no row matches, the owner is still marked modified, but the list is not
                // redrawn.
                if (index >= 0) { RefreshObject(index); }
            }
        }

        private void btChange_Click(object sender, System.EventArgs e)
        {
            // The editor's Apply button copies edits without the confirmation question.
            ReadOwnerData(true);
        }
        /// <summary>
        /// Обновить данные указанной строки
        /// </summary>
        /// <param name="index">Индекс обновляемой строки</param>
        private void RefreshObject(int index)
        {
            // The handler is detached while the list is rebound, so selection changes during the
            // rebind do not re-enter ReadOwnerData. Afterwards it is called once by hand to
            // refresh the editor and the buttons.
            dlvData.SelectedIndexChanged -= dlvData_SelectedIndexChanged;
            var owners = (List<ApartmentOwner>)dlvData.Objects;
            owners[index] = _currOwner;
            dlvData.Objects = owners;
            ActivateRow(dlvData, index);
            dlvData.SelectedIndexChanged += dlvData_SelectedIndexChanged;
            dlvData_SelectedIndexChanged(dlvData, new System.EventArgs());
        }

        private void btOpenPpEditor_Click(object sender, System.EventArgs e)
        {
            if (_currOwner == null) { return; }
            // Pending edits are read back (with a question) before the person editor opens for the
            // same owner object.
            ReadOwnerData();
            _presenter.OpenPhysicalpersonEditor(_currOwner);
        }

        /// <summary>
        /// Rebuilds the current owner's row from the edited person and carries over the ownership
        /// fields. is_new and is_modify are not copied, so they take whatever the
        /// ApartmentOwner(PhysicalPerson) constructor sets. IndexOf uses ApartmentOwner equality.
        /// If the owner is not found, nothing changes.
        /// </summary>
        public void RefreshCurrentOwner(PhysicalPerson persona)
        {
            if (_currOwner == null) { return; }
            var owners = (List<ApartmentOwner>)dlvData.Objects;
            var ind = owners.IndexOf(_currOwner);
            if (ind < 0) { return; }
            var newOwner = new ApartmentOwner(persona)
            {
                own_id = _currOwner.own_id,
                own_account_id = _currOwner.own_account_id,
                own_document_period_id = _currOwner.own_document_period_id,
                own_start_date = _currOwner.own_start_date,
                own_end_date = _currOwner.own_end_date,
                own_numerator_property = _currOwner.own_numerator_property,
                own_denominator_property = _currOwner.own_denominator_property,
                document_period = _currOwner.document_period
            };
            owners.RemoveAt(ind);
            owners.Insert(ind, newOwner);
            dlvData.Objects = owners;
            ActivateRow(dlvData, ind);
        }

        private void btnFileView_Click(object sender, System.EventArgs e)
        {
            if (_currOwner == null) { return; }
            // No selection, or the marker entry selected, means there is no file to open.
            if (cbDocuments.SelectedIndex < 0 || cbDocuments.SelectedIndex.Equals(cbDocuments.Items.Count - 1))
            {
                return;
            }
            var doc = (DocumentPeriod)cbDocuments.SelectedItem;
            // The stored file name is resolved against the presenter's documents folder. An empty
            // result means no file is attached.
            string fullName = doc.GetFullFileName(_presenter.GetDocumentsFolder());
            if (string.IsNullOrEmpty(fullName)) { Informant.ShowInformation("К этому документу файл не прикреплен"); return; }
            var fileInfo = new System.IO.FileInfo(@fullName);
            // Process.Start opens the file with the program the system associates with it. Any
            // failure is shown instead of propagating.
            try { Process.Start(fileInfo.FullName); }
            catch (System.Exception ex) { Informant.ShowError(ex); }
        }
        #endregion

        #region Элементы управления формой

        #region Элементы управления списком собственников

        #region Элементы управления редактированием собственника

        #region Кнопка "Удалить"

        /// <summary>
        /// Удаление лица из состава собственников
        /// </summary>
        private void btDrop_Click(object sender, System.EventArgs e)
        {
            // Owners whose document was created before the current charge month cannot be removed.
            if (_currOwner == null) { return; }
            if (_currOwner.document_period != null && _currOwner.document_period.CreateMonth < _presenter.GetCurrentChargeMonth())
            {
                Informant.ShowWarning("Не возможно удалить собственника, так как он создан в закрытом периоде.");
                return;
            }

            var lst = new List<ApartmentOwnerSmall>();
            // Checks the owners that would remain with the presenter's validator. The removal is
            // refused when they fail, and the validator's message is shown.
            foreach (var item in dlvData.Objects) { if (!((ApartmentOwner)item).Equals(_currOwner)) { lst.Add(new ApartmentOwnerSmall((ApartmentOwner) item)); } }
            if (lst.Count > 0)
            {
                string validate = _presenter.ApartmentOwnersVerifi(lst);
                if (!string.IsNullOrEmpty(validate))
                {
                    Informant.ShowCancel("Ошибка в данных", string.Format("Невозможно удалить собственника, так как указанные параметры остальных собственников содержат ошибку:{0}{1}", System.Environment.NewLine, validate));
                    return;
                }
            }
            if (Informant.ShowQuestion("Подтвердите удаление:", string.Format("Вы действительно хотите исключить{1}{0}?", _currOwner.fio, System.Environment.NewLine), DialogType.DELETION) != DialogResult.Yes) { return; }
            // Saved owners are deleted through the presenter first. A false result stops here,
            // leaving the list untouched. New owners exist only in the list.
            if (!_currOwner.is_new)
            {
                if (!_presenter.ApartmentOwnerDrop(_currOwner.own_id)) { return; }
            }
            var owners = (List<ApartmentOwner>)dlvData.Objects;
            int ind = -1;
            for (int i = 0; i < owners.Count; i++)
            {
                if (owners[i].own_id.Equals(_currOwner.own_id))
                {
                    if (owners[i].own_physicalperson_id.Equals(_currOwner.own_physicalperson_id))
                    {
                        ind = i;
                        break;
                    }
                }
            }
            // The row is found by own_id together with own_physicalperson_id. After removal,
            // btApply_Click saves any other pending changes; it returns at once when none are
            // modified.
            if (ind > -1)
            {
                owners.RemoveAt(ind);
                dlvData.BeginUpdate();
                dlvData.ClearObjects();
                dlvData.Objects = owners;
                dlvData.EndUpdate();
                btApply_Click(btApply, new System.EventArgs());
            }
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region Элементы управления обработкой документов

        /// <summary>
        /// Choosing the marker entry opens the new-document form. If the marker is still selected
        /// afterwards (cancelled or not saved), the owner's previous document is reselected. The
        /// handler is detached meanwhile so the form does not open again.
        /// </summary>
        private void cbDocumentType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_currOwner == null) { return; }
            int idx = cbDocuments.SelectedIndex;
            if (idx.Equals(cbDocuments.Items.Count - 1))
            {
                // With no ownership types there is nothing to offer in the form, and its type
                // combo could not select index 0.
                if (_documentTypes == null || _documentTypes.Count <= 0) { Informant.ShowWarning("Справочник допустимых документов пуст."); return; }
                PutDocument();//ввод и загрузка нового документа
                idx = cbDocuments.SelectedIndex;
                if (idx.Equals(cbDocuments.Items.Count - 1))
                {
                    cbDocuments.SelectedIndexChanged -= cbDocumentType_SelectedIndexChanged;
                    if (_currOwner != null)
                    {
                        var items = cbDocuments.Items.Cast<DocumentPeriod>();
                        var item = items.FirstOrDefault(ii => ii.Id.Equals(_currOwner.own_document_period_id));
                        cbDocuments.SelectedIndex = item == null ? -1 : cbDocuments.Items.IndexOf(item);
                    }
                    cbDocuments.SelectedIndexChanged += cbDocumentType_SelectedIndexChanged;
                }
            }
            // The file button is enabled only for a real document: some item selected and it is
            // not the marker.
            btnFileView.Enabled = cbDocuments.SelectedIndex >= 0 && !cbDocuments.SelectedIndex.Equals(cbDocuments.Items.Count - 1);
        }

        #endregion

        #region Применение внесённых изменений

        /// <summary>
        /// Returns false without a message when nothing is modified. Otherwise every row, modified
        /// or not, is checked. Messages are appended one per line into error, which is shown once
        /// at the end; an empty error means success.
        /// </summary>
        private bool Verified()
        {
            string error = string.Empty;
            if (GetModifiedRecordsCnt() <= 0) { return false; }
            var owners = (List<ApartmentOwner>)dlvData.Objects;
            // Rows are split into open ones, whose end date is exactly 01.01.3001, and all others.
            var end = owners.Where(item => item.own_end_date.Equals(System.DateTime.Parse("01.01.3001")));
            var notend = owners.Where(item => !item.own_end_date.Equals(System.DateTime.Parse("01.01.3001")));
            if (end != null && end.Count() > 0)
            {
                // An open owner must start before now; a start of tomorrow, for example, is
                // reported.
                if (end.Any(item => item.own_start_date >= System.DateTime.Now)) { error = string.Format("{0}- начало участия в доли собственности указано не верно!", string.IsNullOrEmpty(error) ? string.Empty : string.Format("{0}{1}", error, System.Environment.NewLine)); }
                // A single open owner must hold the whole unit. The check fails unless the share
                // is 1/1, so 1/3 and 2/1 are both refused.
                if (end.Count() == 1 && (end.ToArray()[0].own_numerator_property != 1 || end.ToArray()[0].own_denominator_property != 1)) { error = string.Format("{0}- для единственного собственника доля должна быть равна 1!", string.IsNullOrEmpty(error) ? string.Empty : string.Format("{0}{1}", error, System.Environment.NewLine)); }
                else if (end.Count() > 1) { if (end.Any(item => item.own_numerator_property.Equals(item.own_denominator_property) && item.own_numerator_property != 1)) { error = string.Format("{0}- знаменатели дробной и целой частей права не могут быть идентичны!", string.IsNullOrEmpty(error) ? string.Empty : string.Format("{0}{1}", error, System.Environment.NewLine)); } }
            }
            if (notend != null && notend.Count() > 0)
            {
                // Ended owners must end before now and must not end before they start.
                if (notend.Any(item => item.own_end_date >= System.DateTime.Now)) { error = string.Format("{0}- прекратить участие в собственности текущим числом и далее - НЕДОПУСТИМО!", string.IsNullOrEmpty(error) ? string.Empty : string.Format("{0}{1}", error, System.Environment.NewLine)); }
                if (notend.Any(item => item.own_end_date < item.own_start_date)) { error = string.Format("{0}- период участия в доли собственности указан не верно!", string.IsNullOrEmpty(error) ? string.Empty : string.Format("{0}{1}", error, System.Environment.NewLine)); }
            }

            // Each modified owner needs a document that has a type with Id > 0 and a number. When
            // both are present, the owner's dates are copied into the document's period, even if
            // other checks fail.
            var applyedOwners = owners.Where(item => item.is_modify.Equals(true));
            if (applyedOwners != null && applyedOwners.Count() > 0)
                foreach (var applyedOwner in applyedOwners)
                {
                    var e = true;
                    var docPeriod = applyedOwner.document_period;
                    if (docPeriod == null) { error = string.Format("{0}- не указан документ!", string.IsNullOrEmpty(error) ? string.Empty : string.Format("{0}{1}", error, System.Environment.NewLine)); e = false; }
                    else
                    {
                        if (docPeriod.Type == null || docPeriod.Type.Id <= 0) { error = string.Format("{0}- не указан вид документа!", string.IsNullOrEmpty(error) ? string.Empty : string.Format("{0}{1}", error, System.Environment.NewLine)); e = false; }
                        if (string.IsNullOrEmpty(docPeriod.Number)) { error = string.Format("{0}- не указан номер документа!", string.IsNullOrEmpty(error) ? string.Empty : string.Format("{0}{1}", error, System.Environment.NewLine)); e = false; }
                        if (e)
                        {
                            docPeriod.PeriodStartDate = applyedOwner.own_start_date;
                            docPeriod.PeriodEndDate = applyedOwner.own_end_date;
                        }
                    }
                }

            //проверка перекрывающихся дат по документам собственности
            if (!error.Contains("- не указан документ!"))
            {
                // Rows whose document period has distinct start and end dates are checked together
                // by the presenter for overlaps. This runs only with more than one such row, and
                // is skipped when a document is missing.
                var peryodOwners = owners.Where(item => item.document_period != null && item.document_period.PeriodStartDate != item.document_period.PeriodEndDate);
                if (peryodOwners != null && peryodOwners.Count() > 1)
                {
                    var apList = new List<ApartmentOwnerSmall>();
                    foreach (var provOwners in peryodOwners) { apList.Add(new ApartmentOwnerSmall(provOwners)); }
                    var validateResult = _presenter.ApartmentOwnersVerifi(apList);
                    if (!string.IsNullOrEmpty(validateResult)) { error = string.Format("{0}- {1}", string.IsNullOrEmpty(error) ? string.Empty : string.Format("{0}{1}", error, System.Environment.NewLine), validateResult); }
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                Informant.ShowCancel("Операция не выполнена", string.Format("Онаружены ошибки:{0}{1}", System.Environment.NewLine, error));
            }
            return string.IsNullOrEmpty(error);
        }

        private void btApply_Click(object sender, System.EventArgs e)
        {
            // Pending edits are read back without asking, so the editor's current values take part
            // in the save.
            ReadOwnerData(true);
            if (GetModifiedRecordsCnt() <= 0) { return; }
            var owners = (List<ApartmentOwner>)dlvData.Objects;
            if (Verified())
            {
                var newOwners = new List<ApartmentOwner>();
                var chpers = owners.Where(item => item.is_modify.Equals(true));
                var ind = dlvData.SelectedIndex;
                var ok = true;
                if (chpers != null && chpers.Count() > 0)
                {
                    ApartmentOwner newOwner;
                    // The list is rebuilt in order: modified rows become the objects
                    // ApplyApartmentOwner returns, and the others become clones. The first null
                    // return stops the loop and leaves the displayed list as it was. Rows sent
                    // before it are not undone here.
                    foreach (var chper in owners)
                    {
                        if (chper.is_modify) { newOwner = _presenter.ApplyApartmentOwner(chper); ok = newOwner != null; if (!ok) { break; } newOwners.Add(newOwner); }
                        else { newOwners.Add((ApartmentOwner)chper.Clone()); }
                    }
                    if (ok)
                    {
                        dlvData.BeginUpdate();
                        dlvData.ClearObjects();
                        dlvData.Objects = newOwners;
                        dlvData.EndUpdate();
                        // The previous row index is restored when one was selected. Otherwise the
                        // selection handler is run by hand so the editor and buttons follow the
                        // new objects.
                        if (ind >= 0) { ActivateRow(dlvData, ind); } else { dlvData_SelectedIndexChanged(dlvData, new System.EventArgs()); }
                        Informant.ShowApply("Сохранение выполнено.");
                    }
                }
            }
        }

        #endregion

        private void dlvData_FormatRow(object sender, FormatRowEventArgs e)
        {
            ApartmentOwner hlMod = (ApartmentOwner)e.Item.RowObject;
            // New rows are never grayed.
            if (hlMod == null || hlMod.is_new) { return; }
            // A row is grayed if the person's death date is at or before now, if start equals end,
            // or if ownership ended by now.
            if (hlMod.DeathDate <= System.DateTime.Now || hlMod.own_start_date == hlMod.own_end_date || hlMod.own_end_date <= System.DateTime.Now)
            {
                for (int i = 0; i < e.Item.SubItems.Count; i++)
                {
                    e.Item.SubItems[i].ForeColor = System.Drawing.Color.Gray;
                }
            }
        }

        #region Редактор документов

        /// <summary>
        /// Builds the borderless new-document form in code. Controls are looked up later by Name
        /// through pnFrm.Controls, so these names must match the strings used in
        /// frmEditor_btOk_Cick and frmEditor_btFileLoad_Cick.
        /// </summary>
        private Form CreateEditorForm()
        {
            var frmResult = new Form() { Name = "EditorForm", ClientSize = new System.Drawing.Size(510, 180), FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false, ShowIcon = false, MinimizeBox = false, MaximizeBox = false, ControlBox = false, KeyPreview = true};
            var pnFrm = new Panel() { Parent = frmResult, BorderStyle = BorderStyle.FixedSingle, Dock = DockStyle.Fill, Name = "pnFrm" };
            var pnButtons = new Panel() { Name = "pnButtons", Parent = pnFrm, BackColor = System.Drawing.Color.White, Dock = DockStyle.Bottom, Height = 32 };
            var btOk = new Button() { Parent = pnButtons, Name = "btOk", Location = new System.Drawing.Point(335, 5), Size = new System.Drawing.Size(80, 23), Cursor = Cursors.Hand, FlatStyle = FlatStyle.Flat, Text = "ОК", Anchor = AnchorStyles.Bottom | AnchorStyles.Right, TabIndex = 0 };
            btOk.Click += frmEditor_btOk_Cick;
            var btCancel = new Button() { Parent = pnButtons, Name = "btCancel", Location = new System.Drawing.Point(421, 5), Size = new System.Drawing.Size(80, 23), Cursor = Cursors.Hand, FlatStyle = FlatStyle.Flat, Text = "Отмена", Anchor = AnchorStyles.Bottom | AnchorStyles.Right, TabIndex = 1 };
            // Cancel has no handler; as CancelButton it closes the dialog with a Cancel result.
            frmResult.CancelButton = btCancel;
            var lbFormCaption = new Label() { Parent = pnFrm, Name = "lbFormCaption", BackColor = System.Drawing.Color.FromArgb(203, 228, 252), AutoSize = false, Dock = DockStyle.Top, Font = new System.Drawing.Font("Microsoft Sans Serif", 10F), ForeColor = System.Drawing.Color.Black, Height = 26, Text = "Ввод нового документа:", TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            // The caption label stands in for a title bar on this borderless form.
            lbFormCaption.MouseMove += lbFormCaption_MouseMove;
            lbFormCaption.MouseDown += lbFormCaption_MouseDown;
            lbFormCaption.MouseUp += lbFormCaption_MouseUp;
            var lblDocumentType = new Label { Parent = pnFrm, Name = "lblDocumentType", AutoSize = true, Location = new System.Drawing.Point(11, 47), TabIndex = 0, Text = string.Format("Вид{0}документа:", System.Environment.NewLine), TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            var cbDocumentType = new ComboBox() { Parent = pnFrm, Name = "cbDocumentType", BackColor = System.Drawing.Color.WhiteSmoke, DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(81, 51), Size = new System.Drawing.Size(416, 21), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 1 };
            var lbDocumentNumber = new Label() { Parent = pnFrm, Name = "lblDocumentNumber", AutoSize = true, Location = new System.Drawing.Point(11, 84), TabIndex = 2, Text = "Номер:", TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            var tbDocumentNumber = new TextBox() { Parent = pnFrm, Name = "tbDocumentNumber", Location = new System.Drawing.Point(81, 80), Size = new System.Drawing.Size(153, 20), BackColor = System.Drawing.Color.WhiteSmoke, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 3 };
            var lbDocumentDate = new Label() { Parent = pnFrm, Name = "lbDocumentDate", AutoSize = true, Location = new System.Drawing.Point(297, 84), Text = "Дата документа:", TextAlign = System.Drawing.ContentAlignment.MiddleRight, Anchor = AnchorStyles.Top | AnchorStyles.Right, TabIndex = 4 };
            var dtDocumentDate = new DateTimePicker() { Parent = pnFrm, Name = "dtDocumentDate", Location = new System.Drawing.Point(396, 80), Size = new System.Drawing.Size(101, 20), Anchor = AnchorStyles.Top | AnchorStyles.Right, CalendarForeColor = System.Drawing.SystemColors.InfoText, CalendarMonthBackground = System.Drawing.Color.WhiteSmoke, Format = DateTimePickerFormat.Short, TabIndex = 5 };
            var lbFilePathSource = new Label() { Parent = pnFrm, Name = "lbFilePathSource", AutoSize = true, Location = new System.Drawing.Point(11, 111), Text = "Путь:", TextAlign = System.Drawing.ContentAlignment.MiddleRight, TabIndex = 6 };
            var tbFilePathSource = new TextBox() { Parent = pnFrm, Name = "tbFilePathSource", Location = new System.Drawing.Point(81, 108), Size = new System.Drawing.Size(388, 20), BackColor = System.Drawing.Color.FromArgb(224, 224, 224), TabIndex = 7, TabStop = false, ReadOnly = true, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            var btnFileLoad = new Button() { Parent = pnFrm, Name = "btnFileLoad", Location = new System.Drawing.Point(470, 107), FlatStyle = FlatStyle.Flat, Size = new System.Drawing.Size(27, 21), Text = "...", UseVisualStyleBackColor = true, TabIndex = 8, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnFileLoad.Click += frmEditor_btFileLoad_Cick;
                cbDocumentType.Items.Clear();
                cbDocumentType.Items.AddRange(_documentTypes.ToArray());
                // SelectedIndex = 0 throws on an empty combo. The only caller path, through
                // cbDocumentType_SelectedIndexChanged, checks that _documentTypes is not empty
                // first.
                cbDocumentType.SelectedIndex = 0;
            return frmResult;
        }

        private void lbFormCaption_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Left-button release clears the flag and restores the cursor.
            if (e.Button == MouseButtons.Left)
            {
                _mDown = false;
                Cursor.Current = Cursors.Default;
            }
        }

        private void lbFormCaption_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Left-button press sets the flag and shows the move cursor.
            if (e.Button == MouseButtons.Left)
            {
                _mDown = true;
                Cursor.Current = Cursors.NoMove2D;
            }
        }

        private void lbFormCaption_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // While the left button is held, mouse capture is released and a window message is
            // posted to the form. The caption's parent is pnFrm, and pnFrm's parent is the form.
            if (e.Button != MouseButtons.Left) { return; }
            ReleaseCapture();
            PostMessage((((Control)sender).Parent.Parent).Handle, 0x112, (System.UIntPtr)0xF012, (System.IntPtr)0);
        }
        /// <summary>
        /// Ввод нового документа
        /// </summary>
        private void PutDocument()
        {
            // Runs modally with the first open form as owner. The caller learns the outcome from
            // the combo selection, not from the dialog result.
            using (Form f = CreateEditorForm()) { f.ShowDialog(Application.OpenForms[0]); f.Dispose(); }
        }

        /// <summary>
        /// Native calls used only by lbFormCaption_MouseMove.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        internal static extern bool PostMessage(System.IntPtr hWnd, uint Msg, System.UIntPtr WParam, System.IntPtr LParam);

        /// <summary>
        /// Offers only PDF files and starts in the presenter's documents folder. The chosen full
        /// path goes into the read-only path box, which is a sibling of this button on pnFrm.
        /// </summary>
        private void frmEditor_btFileLoad_Cick(object sender, System.EventArgs e)
        {
            if (_currOwner == null) { return; }
            var ofd = new OpenFileDialog { Filter = "files (*.pdf)|*.PDF", InitialDirectory = _presenter.GetDocumentsFolder() };
            var pn = (Panel)((Control)sender).Parent;
            FileInfo fileInfo;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                fileInfo = new System.IO.FileInfo(ofd.FileName);
                pn.Controls["tbFilePathSource"].Text = fileInfo.FullName;
            }
        }

        /// <summary>
        /// A type, a file and a number are required; each missing item shows its own message and
        /// keeps the dialog open. The new document is stamped with the current charge month, the
        /// heat region and the account's full number, so CurrentAccount must be set.
        /// </summary>
        private void frmEditor_btOk_Cick(object sender, System.EventArgs e)
        {
            var pnFrm = (Panel)((Control)sender).Parent.Parent;
            if (((ComboBox)pnFrm.Controls["cbDocumentType"]).SelectedIndex < 0)
            {
                Informant.ShowCancel("Не указан вид документа."); return;
            }
            if (string.IsNullOrEmpty(pnFrm.Controls["tbFilePathSource"].Text)) { Informant.ShowCancel("Не загружен документ."); return; }
            if (string.IsNullOrEmpty(pnFrm.Controls["tbDocumentNumber"].Text))
            {
                Informant.ShowCancel("Не указан номер документа."); return;
            }
            var docType = (DocumentType)((ComboBox)pnFrm.Controls["cbDocumentType"]).SelectedItem;
            var docPath = pnFrm.Controls["tbFilePathSource"].Text;
            var docNumber = pnFrm.Controls["tbDocumentNumber"].Text;
            var docDate = ((DateTimePicker)pnFrm.Controls["dtDocumentDate"]).Value;
            var newDoc = new DocumentPeriod {Type = docType, SavedFileName = docPath, Number = docNumber, CreateMonth = _presenter.GetCurrentChargeMonth(), HeatRegion = _presenter.GetHeatRegion(), AccountFullNumber = this.CurrentAccount.FullNumber, DocumentDate = docDate};
            // A null result from DocumentApply leaves the dialog open, and this handler shows no
            // message.
            var lstCur = _presenter.DocumentApply(newDoc);
            if (lstCur != null)
            {
                // The combo is refilled without owner preselection, and the saved document is then
                // selected by Id. If it is not listed, IndexOf(null) gives -1. Setting
                // DialogResult closes the modal form.
                FillDocuments(false);
                var lst = cbDocuments.Items.Cast<DocumentPeriod>().ToList();
                cbDocuments.SelectedIndex = lst.IndexOf(lst.FirstOrDefault(item => item.Id.Equals(lstCur.Id)));
                ((Form)pnFrm.Parent).DialogResult = DialogResult.OK;
            }
        }

        #endregion

        /// <summary>
        /// The combo is owner-drawn so the marker entry shows green (lime when highlighted) and
        /// real documents black (white when highlighted). An index of -1 paints only the
        /// background.
        /// </summary>
        private void cbDocuments_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                System.Drawing.Brush brush = ((e.Index.Equals(cbDocuments.Items.Count - 1)) ?
                                                          ((e.State & DrawItemState.Selected) != DrawItemState.Selected ? System.Drawing.Brushes.Green : System.Drawing.Brushes.Lime) : 
                                                          (e.State & DrawItemState.Selected) != DrawItemState.Selected ? System.Drawing.Brushes.Black : System.Drawing.Brushes.White);
                e.Graphics.DrawString(((ComboBox)sender).Items[e.Index].ToString(), ((ComboBox)sender).Font, brush, e.Bounds.X, e.Bounds.Y);
            }
        }
    }
}
