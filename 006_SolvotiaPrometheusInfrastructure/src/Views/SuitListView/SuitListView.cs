/*
 * A WinForms smart-part view for searching and handling a list of suits. It reads the filter
 * controls (address panel, date interval, radio groups, status and sector combos), turns them into
 * a parameter string through the presenter, and hands that to cdSuitListManager, which holds and
 * shows the rows. A search first filters the rows already loaded and only then falls back to a
 * database reload, keeping a snapshot so it can roll back when nothing is found. SearchMode,
 * _dropMode, _owexMode and listIsUpdated together decide which action buttons are enabled. The
 * presenter must be injected before OnLoad, which uses it to fill the combos and set the defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using System.IO;
using System.Drawing;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView
{
    [SmartPart]
    public class SuitListView :PrometheusView, ISuitListView
    {
        #region Переменные

        /// <summary>
        /// Number of rows currently checked in the list; ShowSuitsCnt hides its label pair while
        /// this is zero.
        /// </summary>
        int _checkedCnt = 0;
        /// <summary>
        /// Number of rows in the list; ShowSuitsCnt hides its label pair while this is zero.
        /// </summary>
        int _count = 0;

        /// <summary>
        /// Current date-interval mode. It is changed only through SetDefaultMode. esmDisabled turns
        /// the date pickers off and makes btnSearch go straight to the database.
        /// </summary>
        ESearchMode SearchMode;
        /// <summary>
        /// Set by cbSuitStates_SelectedIndexChanged when the selected status id is 1 or 2; lets the
        /// delete button and row checkboxes be enabled.
        /// </summary>
        bool _dropMode = false;
        /// <summary>
        /// Local half of the registry flag. The listIsUpdated setter ORs it with
        /// cdSuitListManager.OwexMode. ReloadSuits resets it to false.
        /// </summary>
        bool _owexMode = false;

        /// <summary>
        /// Whether the rows on screen come from a reload made under the current settings; see the
        /// listIsUpdated property for its effect on the buttons.
        /// </summary>
        bool _listIsUpdated = false;

        private SuitListViewPresenter _presenter = null;

        #endregion

        #region Дополнительные методы

        /// <summary>
        /// Shows, hides and sizes the count strip from _count and _checkedCnt. For example, with
        /// _count = 5, _checkedCnt = 0 and label widths 79 and 49, the width is 79 + 49 + 3 = 131.
        /// Left is then gbOthers.Left + gbOthers.Width - 137, which keeps the strip's right edge 6
        /// px inside the right edge of gbOthers.
        /// </summary>
        void ShowSuitsCnt()
        {
            ssCount.Visible = !_count.Equals(0) || !_checkedCnt.Equals(0);
            
            stAll.Visible=stlAll.Visible = !_count.Equals(0);
            stChecked.Visible = stlChecked.Visible = !_checkedCnt.Equals(0);
            stlAll.Text = _count.ToString();
            stlChecked.Text = _checkedCnt.ToString();

            if (ssCount.Visible)
            {
                // Each label pair adds its width only when its count is non-zero. The extra 3 px
                // is padding.
                ssCount.Width = (_count.Equals(0) ? 0 : stAll.Width + stlAll.Width) + (_checkedCnt.Equals(0) ? 0 :  stChecked.Width + stlChecked.Width) +3;

                ssCount.Left = gbOthers.Left + gbOthers.Width - (ssCount.Width + 6);
            }
        }

        /// <summary>
        /// Every change to a count goes through these setters so that the strip is redrawn at once.
        /// </summary>
        public void SetAllCount(int count)
        {
            _count = count;
            ShowSuitsCnt();
        }

        public void SetCheckedCount(int count)
        {
            _checkedCnt=count;
            ShowSuitsCnt();
        }

        public DateTime SuitDateBeg
        {
            get
            {
                return dtpIntervalFrom.Value;
            }
            set
            {
                dtpIntervalFrom.Value = value;
            }
        }

        public DateTime SuitDateEnd
        {
            get
            {
                return dtpIntervalTo.Value;
            }
            set
            {
                dtpIntervalTo.Value = value;
            }
        }

        public string Address
        {
            get
            {
                return addressPanel.AddressObjectId;
            }
        }

        #endregion

        #region Конструктор и Dispose

        public SuitListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The presenter is disposed before the designer components, and both only on an explicit
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Реализация интерфейса

        private bool _dockTabsVisible = true;
        
        /// <summary>
        /// ObjectBuilder injects a new presenter here because of [CreateNew]. The setter links the
        /// presenter back to this view. OnLoad and most public methods dereference _presenter, so
        /// they must not run before this injection.
        /// </summary>
        [CreateNew]
        public SuitListViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Starts true and is set to false by every user action (search, clear, reload, export).
        /// While it is true, ShowSuitsList says nothing when it receives an empty result.
        /// </summary>
        bool ToggleCreated = true;

        /// <summary>
        /// OnViewReady runs before base.OnLoad raises Load. The address panel is wired afterwards.
        /// The dates set here replace the designer's 1753/9998 values with the last 30 days up to
        /// today. Reapplying dockTabsVisible pushes the initial value into the list manager. The
        /// mode must be set before the combos are filled, because filling cbSuitStates fires its
        /// SelectedIndexChanged handler.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();

            base.OnLoad(e);

            rbOldMethod.BackColor = _presenter.SetBackgroundColor(true);
            addressPanel.HeatRegions = _presenter.WorkItem.Services.Get<ISettingService>().GetHeatRegionList();
            addressPanel.HeatRegion = _presenter.WorkItem.Services.Get<ISettingService>().GetHeatRegion();
            addressPanel.SuitService = _presenter.WorkItem.Services.Get<ISuitService>();
            addressPanel.HeatRegionChanged += new EventHandler<Interface.BusinessEntities.Jurist.HeatRegionItemChangedArgs>(addressPanelHeatRegionChanged);

            dtpIntervalFrom.Value = DateTime.Today - TimeSpan.FromDays(30);
            dtpIntervalTo.Value = DateTime.Today;
            cdSuitListManager.ViewPresenter = _presenter;

            dockTabsVisible = this._dockTabsVisible;

            SetDefaultMode(ESearchMode.esmCreating);
            LoadSuitStatuses();
            LoadJudicialSectors();

            if (textBoxSuitFilterData.Visible)
                textBoxSuitFilterData.Focus();
        }

        void addressPanelHeatRegionChanged(object sender, HeatRegionItemChangedArgs e)
        {
            // Keeps the presenter's source id in step with the heat region picked in the address
            // panel.
            _presenter.CurrentSourceId = e.HeatRegion.Id;
        }

        /// <summary>
        /// Queries again with the current dates, parameter string and filter text, then refreshes
        /// the count. Excel export is enabled only when rows came back. Setting listIsUpdated to
        /// true re-evaluates the delete and registry buttons.
        /// </summary>
        void UpdateSuitsList()
        {
            cdSuitListManager.UpdateSuitList(dtpIntervalFrom.Value, dtpIntervalTo.Value, getParamsLine(), textBoxSuitFilterData.Text);
            SetAllCount(cdSuitListManager.Count());
            btnExportToExcel.Enabled = cdSuitListManager.Count() > 0;
            listIsUpdated = true;
        }

        /// <summary>
        /// Отображаем список исков 
        /// </summary>
        /// <param name="suits">Список исков</param>
        public void ShowSuitsList(IEnumerable<Suit> suits)
        {
            // A null list leaves the previous count in place; only a real list resets it.
            if (suits != null)
                SetAllCount( suits.Count() );

            // On a null or empty result the manager is not called, so it keeps its previous rows.
            // Disabled mode is switched back to creating, and the rollback message appears only
            // after a user action has cleared ToggleCreated.
            if (suits == null || !suits.Any())
            {
                if (SearchMode.Equals(ESearchMode.esmDisabled))
                    SetDefaultMode(ESearchMode.esmCreating);

                if (!ToggleCreated)
                    Informant.ShowInformation("Результат поиска", string.Format("По установленным параметрам ничего не найдено.{0}{1}", Environment.NewLine, "Будет выполнен откат поиска."));

                return;
            }
            cdSuitListManager.ShowSuitsList(suits);
        }

        /// <summary>
        /// Метод для применения темплейта фильтра из вне окна
        /// </summary>
        /// <param name="filterText"></param>
        public void ApplyFilter(string filterText)
        {
            // PerformClick runs the same path as pressing the search button, including its
            // local-filter-then-database fallback.
            this.textBoxSuitFilterData.Text = filterText;
            this.btnSearch.PerformClick();
        }

        public void ClearFilter()
        {
            this.textBoxSuitFilterData.Text = string.Empty;
            this.btnSearch.PerformClick();
        }

        public void SetSource(long sourceId)
        {
            this._presenter.CurrentSourceId = sourceId;
        }

        public void LockFilter()
        {
            this.textBoxSuitFilterData.Enabled = false;
            this.btnSearch.Enabled = false;
            this.btnClearFilter.Enabled = false;
        }

        public void UnlockFilter()
        {
            this.textBoxSuitFilterData.Enabled = true;
            this.btnSearch.Enabled = true;
            // Clear is re-enabled only when there is text to clear.
            this.btnClearFilter.Enabled = (textBoxSuitFilterData.Text != string.Empty);
        }

        public void HideFilter()
        {
            this.panelFilter.Hide();
        }

        public void ShowFilter()
        {
            this.panelFilter.Show();
        }

        public void EnableSuitsListRefresh()
        {
            this.btnReloadSuits.Enabled = true;
        }

        public void DisableSuitsListRefresh()
        {
            this.btnReloadSuits.Enabled = false;
        }

        public void RefreshItem(Suit suitToRefresh, Suit newSuit)
        {
            this.cdSuitListManager.RefreshItem(suitToRefresh, newSuit, true);
        }

        public void RefreshItemBalance(Suit suitToRefresh, Suit newSuit)
        {
            this.cdSuitListManager.RefreshItemBalance(suitToRefresh, newSuit);
        }

        public void RemoveItem(long suitId)
        {
            this.cdSuitListManager.RemoveItem(suitId);
        }

        public void SetEmptyListMessage(string message)
        {
            this.cdSuitListManager.SetEmptyListMessage(message);
        }

        /// <summary>
        /// These methods subscribe outside handlers to the presenter's events, not to controls on
        /// this view.
        /// </summary>
        public void AddHandlerListUpdate(SuitViewDelegates.SuitListEvent eventHandler)
        {
            this._presenter.OnListUpdate += eventHandler;
        }

        public void AddHandlerDoubleClick(SuitViewDelegates.SuitListEvent eventHandler)
        {
            this._presenter.OnDoubleClick += eventHandler;
        }

        public void RemoveHandlerDoubleClick(SuitViewDelegates.SuitListEvent eventHandler)
        {
            this._presenter.OnDoubleClick -= eventHandler;
        }

        public void AddHandlerRowSelect(SuitViewDelegates.SuitListEvent eventHandler)
        {
            this._presenter.OnRowSelect += eventHandler;
        }

        #endregion

        #region Обработка нажатий

        /// <summary>
        /// Snapshots the current results first so they can be restored. In any mode other than
        /// disabled it filters in memory; if nothing matches, it clears the filter, switches to
        /// disabled and reloads from the database. Example: in creating mode the pattern "123"
        /// matches no loaded row and the reload returns 0 rows. The user is told, the mode goes
        /// back to creating and the snapshot is restored. When rows are found, the snapshot is
        /// dropped.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ToggleCreated = false;

            ESearchMode prevSearchMode=SearchMode;
            cdSuitListManager.CloneOldSearcResults();

            // An empty pattern stops here, after the snapshot was taken but before anything else
            // changes.
            if (textBoxSuitFilterData.Text.Length == 0)
            {
                Informant.ShowWarning("Укажите шаблон для поиска!", ButtonsSet.OK);
                return;
            }

            if (!SearchMode.Equals(ESearchMode.esmDisabled) )
            {
                FilterList(textBoxSuitFilterData.Text);

                if (cdSuitListManager.Count() == 0)
                {
                    cdSuitListManager.ClearFilter();
                    SetDefaultMode(ESearchMode.esmDisabled);
                    UpdateSuitsList();
                }
            }
            else
            {
                cdSuitListManager.ClearFilter();
                UpdateSuitsList();
            }

            if (cdSuitListManager.Count() == 0)
            {
                Informant.ShowInformation(string.Format("По запросу ничего не найдено.{0}Выполняю откат к предыдущему результату.", Environment.NewLine));

                // Only a mode switched by the fallback above is undone.
                if(prevSearchMode!=SearchMode)
                    SetDefaultMode(prevSearchMode);

                cdSuitListManager.SetOldSearcResults();
            }
            else
                cdSuitListManager.ClearOldSearcResults();
            
            SetAllCount(cdSuitListManager.Count());
        }

        /// <summary>
        /// Clear is enabled only when a non-empty pattern was applied.
        /// </summary>
        private void FilterList(string s)
        {
            DoFilter(s);
            btnClearFilter.Enabled = !string.IsNullOrEmpty(s);
        }

        private void DoFilter(string s)
        {
            cdSuitListManager.ApplyFilter(s);
            // Export follows the filtered row count.
            btnExportToExcel.Enabled = cdSuitListManager.Count()>0;
        }

        private void textBoxSuitFilterData_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter behaves like the search button. The null EventArgs is fine because
            // btnSearch_Click does not read it.
            if (e.KeyCode == Keys.Return)
                btnSearch_Click(sender, null);
        }

        /// <summary>
        /// Clears the text and the in-memory filter only; no database query is made.
        /// </summary>
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            ToggleCreated = false;
            textBoxSuitFilterData.Text = string.Empty;
            cdSuitListManager.ClearFilter();
            btnClearFilter.Enabled = false;
        }

        /// <summary>
        /// With an interval mode active, status mode needs a status beyond index 0, the "all
        /// states" entry. If none is chosen, the list is opened for the user and no reload happens.
        /// Otherwise the pattern is cleared before reloading. In disabled mode with an empty
        /// pattern and an address above Flat level, the user must agree to a date-interval search,
        /// which resets the mode to creating. In disabled mode with a pattern or a Flat address,
        /// the query runs with the pattern as it is.
        /// </summary>
        private void ReloadSuits(object sender, EventArgs e)
        {
            _owexMode=ToggleCreated = false;

            if (!SearchMode.Equals(ESearchMode.esmDisabled))
            {
                if (SearchMode.Equals(ESearchMode.esmStatus) && cbSuitStates.SelectedIndex <= 0)
                {
                    Informant.ShowWarning("Не достаточно параметров!", string.Format("Выбран режим: «Статус документа по интервалу»{0}Укажите требуемый статус!", Environment.NewLine), ButtonsSet.OK);
                    cbSuitStates.Focus();
                    cbSuitStates.DroppedDown = true;
                    return;
                }

                btnClearFilter_Click(sender, e);
            }
            else if (string.IsNullOrEmpty(textBoxSuitFilterData.Text) && addressPanel.Level != EnumAddressLevel.Flat)
            {
                if (Informant.ShowQuestion(string.Format("Строка шаблона поиска искового пуста!{0}{1}", Environment.NewLine, "Выполнить поиск по интервалу дат?")) != DialogResult.Yes)
                {
                    textBoxSuitFilterData.Focus();
                    return;
                }

                btnClearFilter_Click(sender, e);
                SetDefaultMode(ESearchMode.esmCreating);
            }

            UpdateSuitsList();
        }

        private void btnReloadSuits_Click(object sender, EventArgs e)
        {
            ReloadSuits(sender, e);
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Opens the export menu centred horizontally on the cursor, 9 px above it.
            cmsExcelMenu.Show(new System.Drawing.Point( Cursor.Position.X - btnExportToExcel.Width/2, Cursor.Position.Y - 9));
        }

        /// <summary>
        /// An existing target file is deleted first. If that fails, the error is shown and nothing
        /// is exported. When mode is true only the file name is passed; otherwise the current
        /// dates, parameter string and pattern go with it.
        /// </summary>
        private void ToExcel(bool mode)
        {
            ToggleCreated = false;

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            if (File.Exists(saveFileDialog1.FileName))
                try
                {
                    File.Delete(saveFileDialog1.FileName);
                }
                catch (Exception exc)
                {
                    Informant.ShowError(exc, "support@helpdesk.example");
                    return;
                }

            if (mode)
                cdSuitListManager.ExportToExcelEX(saveFileDialog1.FileName);
            else
                cdSuitListManager.ExportToExcel(saveFileDialog1.FileName, SuitDateBeg, SuitDateEnd, getParamsLine(), textBoxSuitFilterData.Text);
        }

        private void miDefault_Click(object sender, EventArgs e)
        {
            ToExcel(false);
        }

        private void miSpeed_Click(object sender, EventArgs e)
        {
            ToExcel(true);
        }
        #endregion

        #region Вспомогательные процедуры и функции

        // Загружаем список статусов
        private void LoadSuitStatuses()
        {
            // Index 0 is this placeholder with id 100. getParamsLine passes that id when it is
            // selected, and ReloadSuits treats index 0 as "no status chosen" in status mode.
            SuitState allStates = new SuitState();
            allStates.suit_state_id = 100;
            allStates.description = "Все состояния";
            cbSuitStates.Items.Add(allStates);

            var values = _presenter.GetAllSuitStates();
            // The selection is set only when real statuses exist. Selecting index 0 fires
            // cbSuitStates_SelectedIndexChanged, which resets the drop and registry flags. With no
            // statuses the index stays -1, and getParamsLine falls back to a new SuitState.
            if (values != null && values.Count() > 0)
            {
                cbSuitStates.Items.AddRange(values.ToArray());
                cbSuitStates.SelectedIndex = 0;
            }
        }
        // Загружаем список судебных участков
        void LoadJudicialSectors()
        {
            // Placeholder with id -1 for both the sector and its type. getParamsLine uses index 0
            // whenever the sector checkbox is cleared.
            JudicialSector judicialSector=new JudicialSector(-1) { judicialSectorType = new JudicialSectorType(-1) };
            judicialSector.js_description = "Все участки";
            cbJudicialSectors.Items.Add(judicialSector);

            IEnumerable<JudicialSector> sectors = _presenter.GetAllJudicialSectors();
            if (sectors != null && sectors.Count() > 0)
            {
                cbJudicialSectors.Items.AddRange(sectors.ToArray());
                cbJudicialSectors.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Repeating the current mode is a no-op. The four date controls are enabled for every mode
        /// except esmDisabled. checkRb syncs the radio buttons; rbi_CheckedChanged passes false so
        /// the handler does not set the radio buttons a second time.
        /// </summary>
        private void SetDefaultMode(ESearchMode mode, bool checkRb=true)
        {
            if (SearchMode.Equals(mode))
                return;

            SearchMode=mode;
            lbIntervalFrom.Enabled=lbIntervalTo.Enabled=dtpIntervalFrom.Enabled=dtpIntervalTo.Enabled=!mode.Equals(ESearchMode.esmDisabled);

            if (checkRb)
            {
                switch (mode)
                {
                    case ESearchMode.esmDisabled:
                        {
                            rbiDisabled.Checked=true;
                            break;
                        }
                    case ESearchMode.esmCreating:
                        {
                            rbiCreating.Checked = true;
                            break;
                        }
                    case ESearchMode.esmStatus:
                        {
                            rbiStatus.Checked=true;
                            break;
                        }
                }
            }
        }

        #endregion

        private void cbUseJudicialSector_CheckedChanged(object sender, EventArgs e)
        {
            // The sector list is usable only while its checkbox is checked.
            cbJudicialSectors.Enabled = (sender as CheckBox).CheckState.Equals(CheckState.Checked);
        }

        /// <summary>
        /// Builds the query parameters through the presenter. The "all" radio buttons are not
        /// passed; they are the case where both other flags of their group are false. The sector
        /// comes from the combo only when its checkbox is checked; otherwise index 0, the id -1
        /// placeholder, is used.
        /// </summary>
        private string getParamsLine()
        {
            SuitState suitState = new SuitState();
            if(cbSuitStates.SelectedIndex!=-1)
                suitState = cbSuitStates.Items[cbSuitStates.SelectedIndex] as SuitState;

            JudicialSector judicialSector = cbJudicialSectors.Items[(cbUseJudicialSector.Checked ? cbJudicialSectors.SelectedIndex : 0)] as JudicialSector;

            return _presenter.GetSuitFilterString(addressPanel.AddressObjectId, rbOldMethod.Checked, rbSystemMethod.Checked, rbClosedAccounts.Checked, rbOpenedAccounts.Checked, SearchMode, judicialSector.js_id, suitState.suit_state_id);
        }

        /// <summary>
        /// Pushes the value into the list manager. When true, it restores the saved info panel and
        /// checks rbAllMethods. OnCloseView saves the panel under the same condition.
        /// </summary>
        public bool dockTabsVisible
        {
            get
            {
                return _dockTabsVisible;
            }
            set
            {
                this._dockTabsVisible = value;

                cdSuitListManager.DockTabsVisible = this._dockTabsVisible;
                if (value)
                {
                    cdSuitListManager.DeserializeInfoPanel();

                    rbAllMethods.Checked = true;
                }
            }
        }

        public void UpdateSuitInfoPanel(Suit _suit)
        {
            cdSuitListManager.UpdateSuitInfoPanel(_suit);
        }

        public void OnCloseView()
        {
            if (_dockTabsVisible)
            {
                cdSuitListManager.SerializeInfoPanel();
            }
        }

        /// <summary>
        /// Setting this recomputes the action buttons. Delete needs an updated list, drop mode and
        /// at least one row. Registry needs an updated list, either registry flag and at least one
        /// row. Row checkboxes are on when the list is updated and either drop or manager registry
        /// mode is on. Example: status id 2, then a reload with 10 rows enables delete.
        /// </summary>
        public bool listIsUpdated 
        {
            get
            {
                return _listIsUpdated;
            }
            set
            {
                _listIsUpdated = value;
                cdSuitListManager.listIsUpdated = _listIsUpdated;

                btDropSuits.Enabled = _listIsUpdated && _dropMode && cdSuitListManager.Count() > 0;
                btOwex.Enabled = _listIsUpdated && (_owexMode || cdSuitListManager.OwexMode) && cdSuitListManager.Count() > 0;

                cdSuitListManager.SetCheckedList(_listIsUpdated && (_dropMode || cdSuitListManager.OwexMode));
            }
        }

        private void cbSuitStates_SelectedIndexChanged(object sender, EventArgs e)
        {
            SuitState ss = cbSuitStates.SelectedItem as SuitState;

            if (ss == null)
                return;

            // Resetting first disables delete and registry until the next reload, since the rows
            // on screen were fetched under the previous status.
            listIsUpdated = false;

            long suitStateId = ss.suit_state_id;
            // Ids 1 and 2 enable drop mode; ids 14, 15 and 21 enable registry mode in the manager.
            // Any other id, including the placeholder 100, clears both.
            _dropMode = (suitStateId >= 1 && suitStateId <= 2);
            cdSuitListManager.DropMode = _dropMode;
            cdSuitListManager.OwexMode = (suitStateId == 14 || suitStateId == 15 || suitStateId == 21);
        }

        private void btDropSuits_Click(object sender, EventArgs e)
        {
            string errorText = string.Empty;

            // The list is reloaded after a full or partial delete. A failure with no error text
            // changes nothing.
            if (cdSuitListManager.DropSuits(out errorText))
            {
                UpdateSuitsList();
                Informant.ShowApply("Иски успешно удалены.");
            }
            else if (!string.IsNullOrEmpty(errorText))
            {
                UpdateSuitsList();
                Informant.ShowWarning("ВНИМАНИЕ!", string.Format("Ошибки при удалении документов:{0}{1}", Environment.NewLine, errorText), ButtonsSet.OKCancel);
            }
        }

        /// <summary>
        /// The setter enables btOwex directly, without the list-updated and row-count checks that
        /// the listIsUpdated setter applies.
        /// </summary>
        public bool OwexMode 
        {
            get
            {
                return (_owexMode);
            }
            set
            {
                _owexMode = value;
                btOwex.Enabled = (_owexMode);
            }
        }

        protected override void HideView()
        {
            // Runs the panel's HeatRegion setter again with its current value. Passing null to
            // ShowSuitsList then empties the list before the base class hides the view.
            addressPanel.HeatRegion = addressPanel.HeatRegion;
            cdSuitListManager.ShowSuitsList(null);
            base.HideView();
        }
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void btOwex_Click(object sender, EventArgs e)
        {
            cdSuitListManager.LinkSuitToEnforcementRegistry();
         }

        private void rbi_CheckedChanged(object sender, EventArgs e)
        {
            string rbid = (string)((RadioButton)sender).Tag;
            // The Tag "disabled" selects esmDisabled and "status" selects esmStatus; any other
            // tag, such as "creating", selects esmCreating. The handler runs for both the button
            // being checked and the one being unchecked.
            ESearchMode sm = rbid.Equals("disabled")? ESearchMode.esmDisabled : rbid.Equals("status")? ESearchMode.esmStatus : ESearchMode.esmCreating;
            SetDefaultMode(sm, false);
        }
        #region smart-part designer

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolTip toolTipSearch;
		private System.Windows.Forms.Panel panelFilter;
		private System.Windows.Forms.GroupBox gbSettings;
		private System.Windows.Forms.Button btnClearFilter;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Button btnReloadSuits;
		private System.Windows.Forms.TextBox textBoxSuitFilterData;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.GroupBox gbxDebtors;
		private System.Windows.Forms.DateTimePicker dtpIntervalFrom;
		private System.Windows.Forms.Label lbIntervalTo;
		private System.Windows.Forms.DateTimePicker dtpIntervalTo;
		private System.Windows.Forms.Button btnExportToExcel;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.RadioButton rbOldMethod;
		private System.Windows.Forms.RadioButton rbSystemMethod;
		private System.Windows.Forms.RadioButton rbAllMethods;
		private System.Windows.Forms.GroupBox gbMethods;
		private System.Windows.Forms.GroupBox gbAccountState;
		private System.Windows.Forms.RadioButton rbClosedAccounts;
		private System.Windows.Forms.RadioButton rbAllAccounts;
		private System.Windows.Forms.RadioButton rbOpenedAccounts;
		private System.Windows.Forms.GroupBox gbOthers;
		private System.Windows.Forms.ComboBox cbSuitStates;
		/// <summary>
		/// Holds the loaded rows. Filtering, snapshots, export, deletion and the info panel all go
		/// through this control.
		/// </summary>
		private SuitListViewDockControls.cdSuitListManager cdSuitListManager;
		private SuitListViewAddressPanel.SuitListViewAddressPanel addressPanel;
		private System.Windows.Forms.Button btDropSuits;
		private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.ComboBox cbJudicialSectors;
        private System.Windows.Forms.CheckBox cbUseJudicialSector;
        private System.Windows.Forms.Label lbSuitState;
        private System.Windows.Forms.Button btOwex;
        /// <summary>
        /// Strip that ShowSuitsCnt sizes and anchors to the right edge of gbOthers.
        /// </summary>
        private System.Windows.Forms.StatusStrip ssCount;
        private System.Windows.Forms.ToolStripStatusLabel stAll;
        private System.Windows.Forms.ToolStripStatusLabel stlAll;
        private System.Windows.Forms.ToolStripStatusLabel stChecked;
        private System.Windows.Forms.ToolStripStatusLabel stlChecked;
        private System.Windows.Forms.GroupBox gbInterval;
        private System.Windows.Forms.Label lbIntervalFrom;
        private System.Windows.Forms.RadioButton rbiStatus;
        private System.Windows.Forms.RadioButton rbiCreating;
        private System.Windows.Forms.RadioButton rbiDisabled;
        /// <summary>
        /// Menu opened by the Excel button. Its two items call ToExcel with false and true.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsExcelMenu;
        private System.Windows.Forms.ToolStripMenuItem miDefault;
        private System.Windows.Forms.ToolStripMenuItem miSpeed;

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripProfessionalRenderer toolStripProfessionalRenderer1 = new System.Windows.Forms.ToolStripProfessionalRenderer();
            this.toolTipSearch = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxSuitFilterData = new System.Windows.Forms.TextBox();
            this.rbClosedAccounts = new System.Windows.Forms.RadioButton();
            this.rbAllAccounts = new System.Windows.Forms.RadioButton();
            this.rbOpenedAccounts = new System.Windows.Forms.RadioButton();
            this.rbOldMethod = new System.Windows.Forms.RadioButton();
            this.rbAllMethods = new System.Windows.Forms.RadioButton();
            this.rbSystemMethod = new System.Windows.Forms.RadioButton();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnReloadSuits = new System.Windows.Forms.Button();
            this.btDropSuits = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.cbUseJudicialSector = new System.Windows.Forms.CheckBox();
            this.btOwex = new System.Windows.Forms.Button();
            this.rbiDisabled = new System.Windows.Forms.RadioButton();
            this.rbiStatus = new System.Windows.Forms.RadioButton();
            this.rbiCreating = new System.Windows.Forms.RadioButton();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.gbInterval = new System.Windows.Forms.GroupBox();
            this.lbIntervalFrom = new System.Windows.Forms.Label();
            this.dtpIntervalFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpIntervalTo = new System.Windows.Forms.DateTimePicker();
            this.lbIntervalTo = new System.Windows.Forms.Label();
            this.ssCount = new System.Windows.Forms.StatusStrip();
            this.stAll = new System.Windows.Forms.ToolStripStatusLabel();
            this.stlAll = new System.Windows.Forms.ToolStripStatusLabel();
            this.stChecked = new System.Windows.Forms.ToolStripStatusLabel();
            this.stlChecked = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbOthers = new System.Windows.Forms.GroupBox();
            this.cbJudicialSectors = new System.Windows.Forms.ComboBox();
            this.lbSuitState = new System.Windows.Forms.Label();
            this.cbSuitStates = new System.Windows.Forms.ComboBox();
            this.gbAccountState = new System.Windows.Forms.GroupBox();
            this.gbMethods = new System.Windows.Forms.GroupBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.gbxDebtors = new System.Windows.Forms.GroupBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cmsExcelMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.miSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.cdSuitListManager = new Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls.cdSuitListManager();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewAddressPanel.SuitListViewAddressPanel();
            this.panelFilter.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.gbInterval.SuspendLayout();
            this.ssCount.SuspendLayout();
            this.gbOthers.SuspendLayout();
            this.gbAccountState.SuspendLayout();
            this.gbMethods.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.gbxDebtors.SuspendLayout();
            this.cmsExcelMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTipSearch
            // 
            this.toolTipSearch.IsBalloon = true;
            this.toolTipSearch.ShowAlways = true;
            this.toolTipSearch.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipSearch.ToolTipTitle = "Реестр исков";
            // 
            // textBoxSuitFilterData
            // 
            this.textBoxSuitFilterData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxSuitFilterData.Location = new System.Drawing.Point(5, 108);
            this.textBoxSuitFilterData.Name = "textBoxSuitFilterData";
            this.textBoxSuitFilterData.Size = new System.Drawing.Size(273, 20);
            this.textBoxSuitFilterData.TabIndex = 0;
            this.toolTipSearch.SetToolTip(this.textBoxSuitFilterData, "Укажите часть строки из любой колонки, которые отображаются в списке ниже, и нажм" +
        "ите Enter");
            this.textBoxSuitFilterData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSuitFilterData_KeyDown);
            // 
            // rbClosedAccounts
            // 
            this.rbClosedAccounts.AutoSize = true;
            this.rbClosedAccounts.Location = new System.Drawing.Point(17, 49);
            this.rbClosedAccounts.Name = "rbClosedAccounts";
            this.rbClosedAccounts.Size = new System.Drawing.Size(77, 17);
            this.rbClosedAccounts.TabIndex = 2;
            this.rbClosedAccounts.TabStop = true;
            this.rbClosedAccounts.Tag = "1";
            this.rbClosedAccounts.Text = "Закрытые";
            this.rbClosedAccounts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipSearch.SetToolTip(this.rbClosedAccounts, "Искать исключительно среди закрытых (не рабочих) лицевых счетов.\r\nИспользуйте кно" +
        "пку \"Обновить список\".");
            this.rbClosedAccounts.UseVisualStyleBackColor = false;
            // 
            // rbAllAccounts
            // 
            this.rbAllAccounts.AutoSize = true;
            this.rbAllAccounts.Checked = true;
            this.rbAllAccounts.Location = new System.Drawing.Point(17, 13);
            this.rbAllAccounts.Name = "rbAllAccounts";
            this.rbAllAccounts.Size = new System.Drawing.Size(44, 17);
            this.rbAllAccounts.TabIndex = 0;
            this.rbAllAccounts.TabStop = true;
            this.rbAllAccounts.Tag = "2";
            this.rbAllAccounts.Text = "Все";
            this.rbAllAccounts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipSearch.SetToolTip(this.rbAllAccounts, "Искать среди всех лицевых счетов вне зависимости от их текущего состояния.\r\nИспол" +
        "ьзуйте кнопку \"Обновить список\".");
            this.rbAllAccounts.UseVisualStyleBackColor = true;
            // 
            // rbOpenedAccounts
            // 
            this.rbOpenedAccounts.AutoSize = true;
            this.rbOpenedAccounts.Location = new System.Drawing.Point(17, 31);
            this.rbOpenedAccounts.Name = "rbOpenedAccounts";
            this.rbOpenedAccounts.Size = new System.Drawing.Size(77, 17);
            this.rbOpenedAccounts.TabIndex = 1;
            this.rbOpenedAccounts.TabStop = true;
            this.rbOpenedAccounts.Tag = "0";
            this.rbOpenedAccounts.Text = "О&ткрытые";
            this.rbOpenedAccounts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipSearch.SetToolTip(this.rbOpenedAccounts, "Искать исключительно среди рабочих (действующих) лицевых счетов.\r\nИспользуйте кно" +
        "пку \"Обновить список\".");
            this.rbOpenedAccounts.UseVisualStyleBackColor = false;
            // 
            // rbOldMethod
            // 
            this.rbOldMethod.AutoSize = true;
            this.rbOldMethod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbOldMethod.Location = new System.Drawing.Point(8, 49);
            this.rbOldMethod.Name = "rbOldMethod";
            this.rbOldMethod.Size = new System.Drawing.Size(160, 17);
            this.rbOldMethod.TabIndex = 2;
            this.rbOldMethod.Tag = "1";
            this.rbOldMethod.Text = "Р&учные/импортированные";
            this.toolTipSearch.SetToolTip(this.rbOldMethod, "Искать среди импортированных и(или) ручных исков.\r\nИспользуйте кнопку \"Обновить с" +
        "писок\".");
            this.rbOldMethod.UseVisualStyleBackColor = false;
            // 
            // rbAllMethods
            // 
            this.rbAllMethods.AutoSize = true;
            this.rbAllMethods.Checked = true;
            this.rbAllMethods.Location = new System.Drawing.Point(8, 13);
            this.rbAllMethods.Name = "rbAllMethods";
            this.rbAllMethods.Size = new System.Drawing.Size(44, 17);
            this.rbAllMethods.TabIndex = 0;
            this.rbAllMethods.TabStop = true;
            this.rbAllMethods.Tag = "2";
            this.rbAllMethods.Text = "Вс&е";
            this.toolTipSearch.SetToolTip(this.rbAllMethods, "Искать иски вне зависимости от технологии создания.\r\nИспользуйте кнопку \"Обновит" +
        "ь список\"\r\n");
            this.rbAllMethods.UseVisualStyleBackColor = true;
            // 
            // rbSystemMethod
            // 
            this.rbSystemMethod.AutoSize = true;
            this.rbSystemMethod.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.rbSystemMethod.Location = new System.Drawing.Point(8, 29);
            this.rbSystemMethod.Name = "rbSystemMethod";
            this.rbSystemMethod.Size = new System.Drawing.Size(83, 17);
            this.rbSystemMethod.TabIndex = 1;
            this.rbSystemMethod.Tag = "0";
            this.rbSystemMethod.Text = "Си&стемные";
            this.toolTipSearch.SetToolTip(this.rbSystemMethod, "Искать среди исков созданных по дебеторке.\r\nИспользуйте кнопку \"Обновить список\"");
            this.rbSystemMethod.UseVisualStyleBackColor = false;
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btnExportToExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExportToExcel.Location = new System.Drawing.Point(522, 107);
            this.btnExportToExcel.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(76, 23);
            this.btnExportToExcel.TabIndex = 8;
            this.btnExportToExcel.Text = "Excel";
            this.toolTipSearch.SetToolTip(this.btnExportToExcel, "Сохранить (экспортировать) текущий набор исков в таблицу MS Excel.");
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btnClearFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearFilter.Enabled = false;
            this.btnClearFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClearFilter.Location = new System.Drawing.Point(362, 107);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(76, 23);
            this.btnClearFilter.TabIndex = 7;
            this.btnClearFilter.Text = "Очистить";
            this.toolTipSearch.SetToolTip(this.btnClearFilter, "Очистить шаблон поиска, указанного в поле слева.");
            this.btnClearFilter.UseVisualStyleBackColor = false;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(282, 107);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Искать";
            this.toolTipSearch.SetToolTip(this.btnSearch, "Искать по шаблону, указанному слева.\r\nЕсли иск в текущем наборе не будет найден,\r" +
        "\nбудет выполнен запрос из базы даных по\r\nустановленным Вами параметрам поиска.");
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnReloadSuits
            // 
            this.btnReloadSuits.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnReloadSuits.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReloadSuits.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReloadSuits.Location = new System.Drawing.Point(442, 107);
            this.btnReloadSuits.Name = "btnReloadSuits";
            this.btnReloadSuits.Size = new System.Drawing.Size(76, 23);
            this.btnReloadSuits.TabIndex = 2;
            this.btnReloadSuits.Text = "Обновить";
            this.toolTipSearch.SetToolTip(this.btnReloadSuits, "Выполнить запрос из базы данных по установленным Вами параметрам.");
            this.btnReloadSuits.UseVisualStyleBackColor = false;
            this.btnReloadSuits.Click += new System.EventHandler(this.btnReloadSuits_Click);
            // 
            // btDropSuits
            // 
            this.btDropSuits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btDropSuits.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropSuits.Enabled = false;
            this.btDropSuits.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDropSuits.Location = new System.Drawing.Point(602, 107);
            this.btDropSuits.Margin = new System.Windows.Forms.Padding(2);
            this.btDropSuits.Name = "btDropSuits";
            this.btDropSuits.Size = new System.Drawing.Size(76, 23);
            this.btDropSuits.TabIndex = 9;
            this.btDropSuits.Text = "Удалить";
            this.toolTipSearch.SetToolTip(this.btDropSuits, "Пакетное (одиночное) удаление исков");
            this.btDropSuits.UseVisualStyleBackColor = false;
            this.btDropSuits.Click += new System.EventHandler(this.btDropSuits_Click);
            // 
            // btHide
            // 
            this.btHide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHide.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btHide.Location = new System.Drawing.Point(762, 107);
            this.btHide.Margin = new System.Windows.Forms.Padding(2);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(76, 23);
            this.btHide.TabIndex = 11;
            this.btHide.Text = "Закрыт&ь";
            this.toolTipSearch.SetToolTip(this.btHide, "Закрыть форму");
            this.btHide.UseVisualStyleBackColor = false;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // cbUseJudicialSector
            // 
            this.cbUseJudicialSector.AutoSize = true;
            this.cbUseJudicialSector.Location = new System.Drawing.Point(6, 22);
            this.cbUseJudicialSector.Name = "cbUseJudicialSector";
            this.cbUseJudicialSector.Size = new System.Drawing.Size(71, 17);
            this.cbUseJudicialSector.TabIndex = 0;
            this.cbUseJudicialSector.Text = "Уч&асток:";
            this.toolTipSearch.SetToolTip(this.cbUseJudicialSector, "При установленном флажке поиск выполняется среди указанных судебных участков.");
            this.cbUseJudicialSector.UseVisualStyleBackColor = true;
            this.cbUseJudicialSector.CheckedChanged += new System.EventHandler(this.cbUseJudicialSector_CheckedChanged);
            // 
            // btOwex
            // 
            this.btOwex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btOwex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOwex.Enabled = false;
            this.btOwex.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btOwex.Location = new System.Drawing.Point(682, 107);
            this.btOwex.Margin = new System.Windows.Forms.Padding(2);
            this.btOwex.Name = "btOwex";
            this.btOwex.Size = new System.Drawing.Size(76, 23);
            this.btOwex.TabIndex = 10;
            this.btOwex.Text = "Реестр";
            this.toolTipSearch.SetToolTip(this.btOwex, "Включить в реестр печати\r\nзаявления о возбуждении исполнительного производства");
            this.btOwex.UseVisualStyleBackColor = false;
            this.btOwex.Click += new System.EventHandler(this.btOwex_Click);
            // 
            // rbiDisabled
            // 
            this.rbiDisabled.AutoSize = true;
            this.rbiDisabled.Location = new System.Drawing.Point(8, 49);
            this.rbiDisabled.Name = "rbiDisabled";
            this.rbiDisabled.Size = new System.Drawing.Size(75, 17);
            this.rbiDisabled.TabIndex = 2;
            this.rbiDisabled.Tag = "disabled";
            this.rbiDisabled.Text = "Отключен";
            this.toolTipSearch.SetToolTip(this.rbiDisabled, "Фильтр \"Интервал\" - отключен\r\nактуален при поиске документа по шаблону");
            this.rbiDisabled.UseVisualStyleBackColor = true;
            this.rbiDisabled.CheckedChanged += new System.EventHandler(this.rbi_CheckedChanged);
            // 
            // rbiStatus
            // 
            this.rbiStatus.AutoSize = true;
            this.rbiStatus.Location = new System.Drawing.Point(8, 31);
            this.rbiStatus.Name = "rbiStatus";
            this.rbiStatus.Size = new System.Drawing.Size(140, 17);
            this.rbiStatus.TabIndex = 1;
            this.rbiStatus.Tag = "status";
            this.rbiStatus.Text = "Пребывания в статусе";
            this.toolTipSearch.SetToolTip(this.rbiStatus, "Выполняется выборка всех документов\r\nимеющие (имевших) в указанный интервал\r\nдат у" +
        "казанный статус");
            this.rbiStatus.UseVisualStyleBackColor = true;
            this.rbiStatus.CheckedChanged += new System.EventHandler(this.rbi_CheckedChanged);
            // 
            // rbiCreating
            // 
            this.rbiCreating.AutoSize = true;
            this.rbiCreating.Checked = true;
            this.rbiCreating.Location = new System.Drawing.Point(8, 13);
            this.rbiCreating.Name = "rbiCreating";
            this.rbiCreating.Size = new System.Drawing.Size(104, 17);
            this.rbiCreating.TabIndex = 0;
            this.rbiCreating.TabStop = true;
            this.rbiCreating.Tag = "creating";
            this.rbiCreating.Text = "Формирования";
            this.toolTipSearch.SetToolTip(this.rbiCreating, "Выполняется выборка всех документов\r\nсформированных в указанный интервал дат\r\nи и" +
        "меющие текущий указанный статус\r\nна текущий момент");
            this.rbiCreating.UseVisualStyleBackColor = true;
            this.rbiCreating.CheckedChanged += new System.EventHandler(this.rbi_CheckedChanged);
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.gbSettings);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(1097, 134);
            this.panelFilter.TabIndex = 16;
            // 
            // gbSettings
            // 
            this.gbSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbSettings.Controls.Add(this.gbInterval);
            this.gbSettings.Controls.Add(this.ssCount);
            this.gbSettings.Controls.Add(this.btOwex);
            this.gbSettings.Controls.Add(this.btHide);
            this.gbSettings.Controls.Add(this.btDropSuits);
            this.gbSettings.Controls.Add(this.addressPanel);
            this.gbSettings.Controls.Add(this.gbOthers);
            this.gbSettings.Controls.Add(this.gbAccountState);
            this.gbSettings.Controls.Add(this.gbMethods);
            this.gbSettings.Controls.Add(this.btnExportToExcel);
            this.gbSettings.Controls.Add(this.btnClearFilter);
            this.gbSettings.Controls.Add(this.btnSearch);
            this.gbSettings.Controls.Add(this.btnReloadSuits);
            this.gbSettings.Controls.Add(this.textBoxSuitFilterData);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSettings.Location = new System.Drawing.Point(0, 0);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(1097, 134);
            this.gbSettings.TabIndex = 0;
            this.gbSettings.TabStop = false;
            // 
            // gbInterval
            // 
            this.gbInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbInterval.Controls.Add(this.rbiDisabled);
            this.gbInterval.Controls.Add(this.lbIntervalFrom);
            this.gbInterval.Controls.Add(this.rbiStatus);
            this.gbInterval.Controls.Add(this.rbiCreating);
            this.gbInterval.Controls.Add(this.dtpIntervalFrom);
            this.gbInterval.Controls.Add(this.dtpIntervalTo);
            this.gbInterval.Controls.Add(this.lbIntervalTo);
            this.gbInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbInterval.Location = new System.Drawing.Point(5, 35);
            this.gbInterval.Name = "gbInterval";
            this.gbInterval.Size = new System.Drawing.Size(273, 70);
            this.gbInterval.TabIndex = 3;
            this.gbInterval.TabStop = false;
            this.gbInterval.Text = " Интервал документа";
            // 
            // lbIntervalFrom
            // 
            this.lbIntervalFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbIntervalFrom.AutoSize = true;
            this.lbIntervalFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbIntervalFrom.Location = new System.Drawing.Point(155, 23);
            this.lbIntervalFrom.Name = "lbIntervalFrom";
            this.lbIntervalFrom.Size = new System.Drawing.Size(14, 13);
            this.lbIntervalFrom.TabIndex = 6;
            this.lbIntervalFrom.Text = "с";
            // 
            // dtpIntervalFrom
            // 
            this.dtpIntervalFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpIntervalFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpIntervalFrom.Location = new System.Drawing.Point(174, 18);
            this.dtpIntervalFrom.Name = "dtpIntervalFrom";
            this.dtpIntervalFrom.Size = new System.Drawing.Size(93, 20);
            this.dtpIntervalFrom.TabIndex = 3;
            this.dtpIntervalFrom.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // dtpIntervalTo
            // 
            this.dtpIntervalTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpIntervalTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpIntervalTo.Location = new System.Drawing.Point(174, 38);
            this.dtpIntervalTo.Name = "dtpIntervalTo";
            this.dtpIntervalTo.Size = new System.Drawing.Size(93, 20);
            this.dtpIntervalTo.TabIndex = 4;
            this.dtpIntervalTo.Value = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            // 
            // lbIntervalTo
            // 
            this.lbIntervalTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbIntervalTo.AutoSize = true;
            this.lbIntervalTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbIntervalTo.Location = new System.Drawing.Point(149, 43);
            this.lbIntervalTo.Name = "lbIntervalTo";
            this.lbIntervalTo.Size = new System.Drawing.Size(21, 13);
            this.lbIntervalTo.TabIndex = 5;
            this.lbIntervalTo.Text = "по";
            // 
            // ssCount
            // 
            this.ssCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ssCount.AutoSize = false;
            this.ssCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ssCount.Dock = System.Windows.Forms.DockStyle.None;
            this.ssCount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stAll,
            this.stlAll,
            this.stChecked,
            this.stlChecked});
            this.ssCount.Location = new System.Drawing.Point(847, 107);
            this.ssCount.Name = "ssCount";
            this.ssCount.Size = new System.Drawing.Size(244, 23);
            this.ssCount.SizingGrip = false;
            this.ssCount.TabIndex = 29;
            // 
            // stAll
            // 
            this.stAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.stAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.stAll.Name = "stAll";
            this.stAll.Size = new System.Drawing.Size(79, 18);
            this.stAll.Text = "Документов:";
            // 
            // stlAll
            // 
            this.stlAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.stlAll.ForeColor = System.Drawing.Color.Lime;
            this.stlAll.Name = "stlAll";
            this.stlAll.Size = new System.Drawing.Size(49, 18);
            this.stlAll.Text = "100000";
            // 
            // stChecked
            // 
            this.stChecked.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.stChecked.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.stChecked.Name = "stChecked";
            this.stChecked.Size = new System.Drawing.Size(65, 18);
            this.stChecked.Text = "отмечено:";
            // 
            // stlChecked
            // 
            this.stlChecked.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.stlChecked.ForeColor = System.Drawing.Color.Lime;
            this.stlChecked.Name = "stlChecked";
            this.stlChecked.Size = new System.Drawing.Size(49, 18);
            this.stlChecked.Text = "100000";
            // 
            // gbOthers
            // 
            this.gbOthers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOthers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbOthers.Controls.Add(this.cbJudicialSectors);
            this.gbOthers.Controls.Add(this.cbUseJudicialSector);
            this.gbOthers.Controls.Add(this.lbSuitState);
            this.gbOthers.Controls.Add(this.cbSuitStates);
            this.gbOthers.Location = new System.Drawing.Point(557, 35);
            this.gbOthers.Name = "gbOthers";
            this.gbOthers.Size = new System.Drawing.Size(534, 70);
            this.gbOthers.TabIndex = 6;
            this.gbOthers.TabStop = false;
            this.gbOthers.Text = " Дополнительно ";
            // 
            // cbJudicialSectors
            // 
            this.cbJudicialSectors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbJudicialSectors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJudicialSectors.Enabled = false;
            this.cbJudicialSectors.FormattingEnabled = true;
            this.cbJudicialSectors.Location = new System.Drawing.Point(83, 18);
            this.cbJudicialSectors.MaximumSize = new System.Drawing.Size(400, 0);
            this.cbJudicialSectors.Name = "cbJudicialSectors";
            this.cbJudicialSectors.Size = new System.Drawing.Size(400, 21);
            this.cbJudicialSectors.TabIndex = 1;
            // 
            // lbSuitState
            // 
            this.lbSuitState.AutoSize = true;
            this.lbSuitState.Location = new System.Drawing.Point(6, 45);
            this.lbSuitState.Name = "lbSuitState";
            this.lbSuitState.Size = new System.Drawing.Size(44, 13);
            this.lbSuitState.TabIndex = 10;
            this.lbSuitState.Text = "Статус:";
            // 
            // cbSuitStates
            // 
            this.cbSuitStates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSuitStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSuitStates.FormattingEnabled = true;
            this.cbSuitStates.Location = new System.Drawing.Point(83, 41);
            this.cbSuitStates.Name = "cbSuitStates";
            this.cbSuitStates.Size = new System.Drawing.Size(445, 21);
            this.cbSuitStates.TabIndex = 2;
            this.cbSuitStates.SelectedIndexChanged += new System.EventHandler(this.cbSuitStates_SelectedIndexChanged);
            // 
            // gbAccountState
            // 
            this.gbAccountState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbAccountState.Controls.Add(this.rbClosedAccounts);
            this.gbAccountState.Controls.Add(this.rbAllAccounts);
            this.gbAccountState.Controls.Add(this.rbOpenedAccounts);
            this.gbAccountState.Location = new System.Drawing.Point(278, 35);
            this.gbAccountState.Name = "gbAccountState";
            this.gbAccountState.Size = new System.Drawing.Size(105, 70);
            this.gbAccountState.TabIndex = 4;
            this.gbAccountState.TabStop = false;
            this.gbAccountState.Text = " Лицевые счета ";
            // 
            // gbMethods
            // 
            this.gbMethods.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbMethods.Controls.Add(this.rbOldMethod);
            this.gbMethods.Controls.Add(this.rbAllMethods);
            this.gbMethods.Controls.Add(this.rbSystemMethod);
            this.gbMethods.Location = new System.Drawing.Point(383, 35);
            this.gbMethods.Name = "gbMethods";
            this.gbMethods.Size = new System.Drawing.Size(174, 70);
            this.gbMethods.TabIndex = 5;
            this.gbMethods.TabStop = false;
            this.gbMethods.Text = " Вид документа ";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.gbxDebtors);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 134);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1097, 381);
            this.panelMain.TabIndex = 17;
            // 
            // gbxDebtors
            // 
            this.gbxDebtors.Controls.Add(this.cdSuitListManager);
            this.gbxDebtors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxDebtors.Location = new System.Drawing.Point(0, 0);
            this.gbxDebtors.Name = "gbxDebtors";
            this.gbxDebtors.Size = new System.Drawing.Size(1097, 381);
            this.gbxDebtors.TabIndex = 15;
            this.gbxDebtors.TabStop = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xlsx";
            this.saveFileDialog1.FileName = "реестр исков.xlsx";
            this.saveFileDialog1.Filter = "Файлы Excel (*.xlsx;*.xls)|*.xlsx;*.xls";
            // 
            // cmsExcelMenu
            // 
            this.cmsExcelMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDefault,
            this.miSpeed});
            this.cmsExcelMenu.Name = "contextMenuStrip1";
            this.cmsExcelMenu.Size = new System.Drawing.Size(320, 70);
            // 
            // miDefault
            // 
            this.miDefault.Name = "miDefault";
            this.miDefault.Size = new System.Drawing.Size(319, 22);
            this.miDefault.Text = "Обычный реестр (выполнить запрос)";
            this.miDefault.Click += new System.EventHandler(this.miDefault_Click);
            // 
            // miSpeed
            // 
            this.miSpeed.Name = "miSpeed";
            this.miSpeed.Size = new System.Drawing.Size(319, 22);
            this.miSpeed.Text = "Текущее содержимое окна (ускоренный вывод)";
            this.miSpeed.Click += new System.EventHandler(this.miSpeed_Click);
            // 
            // cdSuitListManager
            // 
            this.cdSuitListManager.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.cdSuitListManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cdSuitListManager.DockTabsVisible = true;
            this.cdSuitListManager.DropMode = false;
            this.cdSuitListManager.listIsUpdated = false;
            this.cdSuitListManager.Location = new System.Drawing.Point(3, 16);
            this.cdSuitListManager.Name = "cdSuitListManager";
            this.cdSuitListManager.OwexMode = false;
            toolStripProfessionalRenderer1.RoundedEdges = true;
            this.cdSuitListManager.Renderer = toolStripProfessionalRenderer1;
            this.cdSuitListManager.Size = new System.Drawing.Size(1091, 362);
            this.cdSuitListManager.TabIndex = 2;
            this.cdSuitListManager.ViewPresenter = null;
            // 
            // addressPanel
            // 
            this.addressPanel.AddressObjectId = "";
            this.addressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.addressPanel.HeatRegion = null;
            this.addressPanel.HeatRegions = null;
            this.addressPanel.Location = new System.Drawing.Point(4, 10);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(1087, 22);
            this.addressPanel.SuitService = null;
            this.addressPanel.TabIndex = 12;
            // 
            // SuitListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFilter);
            this.Name = "SuitListView";
            this.Size = new System.Drawing.Size(1097, 515);
            this.panelFilter.ResumeLayout(false);
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.gbInterval.ResumeLayout(false);
            this.gbInterval.PerformLayout();
            this.ssCount.ResumeLayout(false);
            this.ssCount.PerformLayout();
            this.gbOthers.ResumeLayout(false);
            this.gbOthers.PerformLayout();
            this.gbAccountState.ResumeLayout(false);
            this.gbAccountState.PerformLayout();
            this.gbMethods.ResumeLayout(false);
            this.gbMethods.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.gbxDebtors.ResumeLayout(false);
            this.cmsExcelMenu.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion

        #endregion
    }
}
