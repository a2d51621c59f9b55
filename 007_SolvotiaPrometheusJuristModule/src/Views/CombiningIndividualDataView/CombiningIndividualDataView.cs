/*
 * Lets a user merge physical-person records into one lead record. A search in the text box picks
 * the lead, which is shown in the upper panel, and the presenter is then asked for similar
 * records. Each similar record gets a toggle button in the lower panel, and the checked one is
 * shown in detail beside the buttons. The lead, the list of similar records and the checked record
 * are shared state, and the button order matches the list order. The presenter must be injected
 * before the view loads, because OnLoad calls it first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using ReplicaPhysicalperson = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.ReplicaPhysicalperson;

namespace Solvotia.Prometheus.JuristModule.Views.CombiningIndividualDataView
{
    /// <summary>
    /// Upper panel idOwner shows the lead record and offers Combine, Refresh and Save. Lower panel
    /// idResult shows the checked duplicate and offers making it the lead or dropping it from the
    /// list.
    /// </summary>
    [SmartPart]
    public class CombiningIndividualDataView : PrometheusView, ICombiningIndividualDataView
    {
        #region Исходные поля

        /// <summary>
        /// Lead record, set only through Physicaplerson so the panel, text box and duplicate search
        /// stay in step.
        /// </summary>
        private ReplicaPhysicalperson _physicalperson;

        /// <summary>
        /// Records the presenter reported as similar to the lead. Item i belongs to the i-th button
        /// in pnButtons, so write it through _similiarList so the buttons are rebuilt.
        /// </summary>
        private List<ReplicaPhysicalperson> _similiarPersons;

        /// <summary>
        /// Duplicate checked in the lower panel, or null after the buttons are rebuilt with no
        /// selection.
        /// </summary>
        private ReplicaPhysicalperson _resultPerson;

        /// <summary>
        /// Injected through the Presenter setter before OnLoad runs.
        /// </summary>
        private CombiningIndividualDataViewPresenter _presenter;

        #endregion

        private IContainer components;
        private Label lblTitle;
        private Panel pnViewTitle;
        private GroupBox gbOwnerRecord;
        private Panel pnOwnerData;
        private ButtonTextBox btbEtalon;
        private PnIndividualData idOwner;
        private Panel pnResult;
        private GroupBox gbResult;
        private PnIndividualData idResult;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel pnButtons;
        private ContextMenuStrip cmsSearsch;
        private ToolStripMenuItem miFindPhysicalPerson;
        private ToolStripMenuItem miPhysicalPersonSearchParameter;
        private Button btnOpenCombineViewManual;
        private Button btHide;

        /// <summary>
        /// The setter always rebuilds the buttons, even when the same list instance is assigned
        /// again, as idResult_ClickDelete does.
        /// </summary>
        private List<ReplicaPhysicalperson> _similiarList 
        {
            get
            {
                return _similiarPersons;
            }
            set
            {
                _similiarPersons = value;
                FillDuplicates();
            }
        }

        /// <summary>
        /// Resets the result state, then creates one toggle button per similar record and selects
        /// the first. Example: three records give buttons at Top 3, 24 and 45, each 21 pixels high.
        /// </summary>
        private void FillDuplicates()
        {
            _resultPerson = null;
            
            pnButtons.Visible            = false;
            idResult.Visible             = false;
            SetPanelButtonsVisibled(false, ShowButtonsMode.sbmBottom);
            idOwner.ButtonTopEnabled = false;

            int count = pnButtons.Controls.Count;
            // Disposing a control removes it from Controls, so the loop goes backwards to avoid
            // skipping entries.
            for (int i = count - 1; i >= 0; i--)
            {
                pnButtons.Controls[i].Dispose();
            }

            // With no duplicates the buttons panel stays hidden and the lead's Combine button
            // stays disabled.
            if (_similiarPersons.Count == 0)
            {
                return;
            }

            int buttonTop    = 0;
            foreach (ReplicaPhysicalperson persona in _similiarPersons)
            {
                // Button appearance makes the radio buttons look like toggles. Setting Parent adds
                // them in list order, which GetResultedIndex relies on.
                RadioButton buttonSimiliarPhysicalperson = new RadioButton
                {
                    Appearance    = Appearance.Button,
                    Parent        = pnButtons,
                    AutoSize      = false,
                    BackColor     = Color.FromArgb(203, 228, 252),
                    Left          = 3,
                    Top           = buttonTop * 21 + 3,
                    Height        = 21,
                    Width         = pnButtons.Width - 6,
                    Anchor        = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    Tag           = persona,
                    Text          = persona.ToString(),
                    AutoEllipsis  = true,
                    TabStop       = true
                };

                buttonSimiliarPhysicalperson.Click += SimiliarBox_Click;
                buttonTop++;
            }
            pnButtons.Visible            = true;
            idOwner.ButtonTopEnabled = true;
            // Setting Checked in code raises no Click, so the handler is called directly to show
            // the first duplicate.
            RadioButton button = (RadioButton)pnButtons.Controls[0];
            button.Checked = true;
            SimiliarBox_Click(button, null);
        }

        /// <summary>
        /// Setting the lead loads it into idOwner and puts its trimmed full name in the text box.
        /// Refresh is enabled only for a non-null lead, and Save follows the panel's modified flag.
        /// A null value clears the panel but does not search, so the duplicate list is left as it
        /// was. Errors are shown and the cursor is reset afterwards.
        /// </summary>
        public ReplicaPhysicalperson Physicaplerson 
        {
            get
            {
                return _physicalperson;
            }
            set 
            {
                Cursor                    = Cursors.WaitCursor;
                _physicalperson           = value;
                try
                {
                    idOwner.LastChargeDate     = _presenter.SettingService.GetLastChargeDate;
                    idOwner.Physicaplerson     = _physicalperson;
                    btbEtalon.Text             = _physicalperson == null ? "" :  _physicalperson.GetFIO().Trim();
                    btbEtalon.SelectAll();

                    SetPanelButtonsVisibled(_physicalperson != null, ShowButtonsMode.sbmTop);
                    
                    idOwner.ButtonCenterEnabled = _physicalperson != null;
                    idOwner.ButtonBottomEnabled = idOwner.IsModified;

                    if (_physicalperson != null)
                    {
                        SearchPhysicalPersonDublicates();
                    }
                }
                catch (Exception error)
                {
                    Informant.ShowError(error, "developer@company.example");
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Default search is by full name, matching the beginning. It is replaced only when the
        /// parameter dialog closes with OK.
        /// </summary>
        private PhysicalPersonSearchParameter _searchParameter = new PhysicalPersonSearchParameter
        {
            SearchBy = ESearchBy.sbFio,
            SearchCriterion = ESearchCriterion.scBegin
        };

        public CombiningIndividualDataView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OnViewReady runs before base.OnLoad, so the presenter must already be set. Both panels
        /// then get the presenter's services, handlers are attached, and the form is reset to an
        /// empty duplicate list.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);

            base.ViewTitle         = lblTitle.Text;
            btbEtalon.ClickButton += btbEtalon_ClickButton;

            idOwner.BackColor       = BackColor;
            idOwner.SuitService     = _presenter.SuitService;
            idOwner.AcccounPickerService = _presenter.AcccounPickerService;
            idOwner.AccountService  = _presenter.AccountService;
            idOwner.PhysicalPersonService = _presenter.PhysicalPersonService;

            idResult.BackColor      = BackColor;
            idResult.SuitService    = _presenter.SuitService;
            idResult.AcccounPickerService = _presenter.AcccounPickerService;
            idResult.AccountService = _presenter.AccountService;
            idResult.PhysicalPersonService = _presenter.PhysicalPersonService;

            idOwner.ClickCenterButton += idOwner_ClickCenterButton;
            idOwner.ClickTopButton    += idOwner_ClickTopButton;
            idOwner.ClicBottomButton  += idOwner_ClicBottomButton;
            idOwner.DropSubstitution  += idOwner_DropSubstitution;
            idOwner.DblSuitClick      += idOwner_DblSuitClick;
            
            idResult.ClickTopButton   += idResult_ClickTopButton;

            pnButtons.BackColor      = BackColor;

            FillFormControls();
        }

        /// <summary>
        /// The sender is the clicked suit item. Its id is looked up through the presenter, and the
        /// suit opens only if found.
        /// </summary>
        void idOwner_DblSuitClick(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (!(sender is WSuit))
            {
                return;
            }

            WSuit suit = (WSuit)sender;
            Suit s = _presenter.GetSuit(suit.suit_id);
            if (s != null)
            {
                _presenter.ShowSuit(s);
            }
        }

        /// <summary>
        /// The sender is the dropped record. A clone becomes the new lead through the same path as
        /// a search selection, which also runs the duplicate search.
        /// </summary>
        void idOwner_DropSubstitution(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (!(sender is PhysicalPerson))
            {
                return;
            }

            PhysicalPerson enterpeter_phisic_person = (PhysicalPerson)((PhysicalPerson)sender).Clone();

            idOwner.Physicaplerson = null;

            btbEtalon_ItemSelected(btbEtalon, new Infrastructure.Components.Structures.ItemSelectedEventArgs
            {
                Index = 0,
                Item = new ReplicaPhysicalperson(enterpeter_phisic_person)
            });
        }

        /// <summary>
        /// Proceeds only when the panel is valid and the user answers Yes. After a successful save
        /// the lead is reloaded from the service, so the panel shows the stored state and the
        /// duplicates are searched again.
        /// </summary>
        void idOwner_ClicBottomButton(object sender, EventArgs e)
        {
            if (!idOwner.IsValid)
            {
                return;
            }

            if (Informant.ShowQuestion("Сохранение записи физлица", "Сохранить изменения?", DialogType.YesNoCancel) !=
                DialogResult.Yes)
            {
                return;
            }

            try
            {
                if (_presenter.SavePhysicalperson(idOwner.Physicaplerson))
                {
                    Physicaplerson = new ReplicaPhysicalperson(_presenter.SuitService.GetPhysicalPerson(idOwner.Physicaplerson.Id));
                    Informant.ShowApply("Сохранение записи физлица", "Изменения сохранены!");
                }
            }
            catch (Exception error)
            {
                Informant.ShowError(error, "developer@company.example");
            }
        }

        /// <summary>
        /// Drops merged record ids from the text box's cached search results so they cannot be
        /// picked again. Each id removes at most its first match.
        /// </summary>
        private void RemoveFromBtbEtalon(List<long> similiarPersonsId)
        {
            List<object> items = btbEtalon.Items;
            if (items == null)
            {
                return;
            }

            if (items.Count == 0)
            {
                return;
            }

            int idx;
            for (int i = 0; i <= similiarPersonsId.Count - 1; i++)
            {
                idx = items.FindIndex(persona => (persona as ReplicaPhysicalperson).Id == similiarPersonsId[i]);
                if (idx >= 0)
                {
                    items.RemoveAt(idx);
                }
            }

            btbEtalon.Items = items;
        }

        /// <summary>
        /// Sends the lead id together with every id still in the duplicate list, not just the
        /// checked one. On success the cached results are pruned and the lead is reloaded.
        /// </summary>
        void idOwner_ClickTopButton(object sender, EventArgs e)
        {
            if (Informant.ShowQuestion("Подтвердите...", "Выполнить объединение?", DialogType.YesNo) != DialogResult.Yes)
            {
                return;
            }

            if (_presenter.CombineSimiliarPhysicalpersons(idOwner.Physicaplerson.Id, _similiarList.Select(persona => persona.Id).ToArray()))
            {
                RemoveFromBtbEtalon((from persona in _similiarList
                                     select persona.Id).ToList());

                Physicaplerson = new ReplicaPhysicalperson(_presenter.SuitService.GetPhysicalPerson(Physicaplerson.Id));
                SearchPhysicalPersonDublicates();

                Informant.ShowApply("Объединеие успешно завершено.");
            }
        }

        /// <summary>
        /// Returns the position of the checked toggle in pnButtons, or -1 when none is checked. The
        /// cast in foreach holds because FillDuplicates adds only radio buttons there.
        /// </summary>
        private int GetResultedIndex()
        {
            int idx = -1;
            foreach (RadioButton button in pnButtons.Controls)
            {
                if (button.Checked)
                {
                    idx = pnButtons.Controls.IndexOf(button);
                    break;
                }
            }
            
            return idx;
        }

        /// <summary>
        /// Reloads the checked duplicate from the service and makes it the lead, as if it had been
        /// chosen from the search results.
        /// </summary>
        void idResult_ClickTopButton(object sender, EventArgs e)
        {
            int idx = GetResultedIndex();

            if (idx < 0)
            {
                return;
            }

            if (_resultPerson == null)
            {
                return;
            }

            PhysicalPerson p = _presenter.SuitService.GetPhysicalPerson(_resultPerson.Id);
            if (p != null)
            {
                btbEtalon_ItemSelected(btbEtalon, new Infrastructure.Components.Structures.ItemSelectedEventArgs
                {
                    Index = 0,
                    Item = new ReplicaPhysicalperson(p)
                });
            }
        }

        /// <summary>
        /// When the lead has unsaved edits, only a Yes answer goes on. The lead is then reloaded
        /// from the service, which discards the edits and sets Save by the new modified state.
        /// </summary>
        void idOwner_ClickCenterButton(object sender, EventArgs e)
        {
            if (idOwner.IsModified)
            {
                if (Informant.ShowQuestion("В Н И М А Н И Е!", string.Format("Запись физлица {0}{1}{0}модифицирована!{0}Отменить введённые Вами изменения?", Environment.NewLine, Physicaplerson.GetFIO()), DialogType.YesNoCancel) != DialogResult.Yes)
                {
                    return;
                }
            }

            PhysicalPerson p = _presenter.SuitService.GetPhysicalPerson(Physicaplerson.Id);
            if (p == null)
            {
                return;
            }

            idOwner.Physicaplerson = p;
            idOwner.ButtonBottomEnabled = idOwner.IsModified;
        }

        /// <summary>
        /// Assigning an empty list clears the buttons and the result panel through the
        /// _similiarList setter, and every panel button is hidden.
        /// </summary>
        private void FillFormControls()
        {
            _similiarList        = new List<ReplicaPhysicalperson>();
            SetPanelButtonsVisibled(false, ShowButtonsMode.cbmAll);

            btbEtalon.Focus();
        }

        /// <summary>
        /// sbmTop changes the lead panel's three buttons, sbmBottom changes the result panel's top
        /// and center buttons, and cbmAll changes both. Buttons outside the chosen mode keep their
        /// current visibility. Example: (true, sbmBottom) shows Lead and Delete and leaves idOwner
        /// as it was. The result panel's bottom button is always hidden.
        /// </summary>
        private void SetPanelButtonsVisibled(bool visibleButtons, ShowButtonsMode byPanel=ShowButtonsMode.cbmAll)
        {
            idOwner.ButtonTopVisible     = (byPanel == ShowButtonsMode.sbmTop || byPanel == ShowButtonsMode.cbmAll) ? visibleButtons : idOwner.ButtonTopVisible;
            idOwner.ButtonBottomVisible  = (byPanel == ShowButtonsMode.sbmTop || byPanel == ShowButtonsMode.cbmAll) ? visibleButtons : idOwner.ButtonBottomVisible;
            idOwner.ButtonCenterVisible  = (byPanel == ShowButtonsMode.sbmTop || byPanel == ShowButtonsMode.cbmAll) ? visibleButtons : idOwner.ButtonCenterVisible;

            idResult.ButtonTopVisible    = (byPanel == ShowButtonsMode.sbmBottom || byPanel == ShowButtonsMode.cbmAll) ? visibleButtons : idResult.ButtonTopVisible;
            idResult.ButtonCenterVisible = (byPanel == ShowButtonsMode.sbmBottom || byPanel == ShowButtonsMode.cbmAll) ? visibleButtons : idResult.ButtonCenterVisible;
            idResult.ButtonBottomVisible = false;
        }
          
        /// <summary>
        /// Empty text opens the search parameter dialog. Cached results are offered for choosing.
        /// Otherwise the search menu opens under the box, aligned to its right edge.
        /// </summary>
        void btbEtalon_ClickButton(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(btbEtalon.Text.Trim()))
            {
                ShowPhysicalpersonSearchParameters();
                return;
            }

            if (btbEtalon.Items != null)
            {
                if (btbEtalon.Items.Count > 0)   
                {
                    btbEtalon.ShowItemsToChoose(btbEtalon.Items);
                }
                else
                {
                    btbEtalon.ContextMenuStrip.Show(btbEtalon, new Point(btbEtalon.Width - cmsSearsch.Width, btbEtalon.Height - 1));
                }
            }
            else
            {
                btbEtalon.ContextMenuStrip.Show(btbEtalon, new Point(btbEtalon.Width - cmsSearsch.Width, btbEtalon.Height - 1));
            }
        }

        /// <summary>
        /// The dialog starts from the current parameter, and its result is adopted only on OK.
        /// </summary>
        private void ShowPhysicalpersonSearchParameters()
        {
            _searchMenu dlgSearchMenu = new _searchMenu();

            dlgSearchMenu.SearchParameter = _searchParameter;
            dlgSearchMenu.ShowDialog(this);

            if (dlgSearchMenu.DialogResult == DialogResult.OK)
            {
                _searchParameter = dlgSearchMenu.SearchParameter;
            }

            dlgSearchMenu = null;
        }

        /// <summary>
        /// Builds the condition from the typed text and the current parameter. No result shows a
        /// warning, a single result becomes the lead at once, and several are offered for choosing.
        /// </summary>
        void miFindPhysicalPerson_Click(object sender, EventArgs e)
        {
            if (btbEtalon.Text.Trim().Length == 0)
            {
                return;
            }

            List<ReplicaPhysicalperson> dbl
                = _presenter.SearchPhysicalpersons(_searchParameter.GetConditionStr(btbEtalon.Text));

            if (dbl == null || dbl.Count() == 0)
            {
                Informant.ShowWarning("Ничего не найдено!");
                return;
            }

            if (dbl.Count() == 1)
            {
                btbEtalon_ItemSelected(btbEtalon, new Infrastructure.Components.Structures.ItemSelectedEventArgs
                                                   {
                                                       Index = 0,
                                                       Item = dbl.ToArray()[0]
                                                   });
            }
            else
            {
                btbEtalon.ShowItemsToChoose(dbl.Cast<object>().ToList());
            }
        }

        void miPhysicalPersonSearchParameter_Click(object sender, EventArgs e)
        {
            ShowPhysicalpersonSearchParameters();
        }
        
        /// <summary>
        /// The lead is set even for a null item, which clears it. After a pick, searches by
        /// sbCodeKasko or sbInnSeries switch to sbIncludeNumberDoc for the following searches.
        /// </summary>
        void btbEtalon_ItemSelected(object sender, Infrastructure.Components.Structures.ItemSelectedEventArgs e)
        {
            Physicaplerson = (ReplicaPhysicalperson)e.Item;
            if (e.Item == null)
            {
                return;
            }
            if (_searchParameter.SearchBy == ESearchBy.sbCodeKasko || _searchParameter.SearchBy == ESearchBy.sbInnSeries)
            {
                _searchParameter.SearchBy = ESearchBy.sbIncludeNumberDoc;
            }
        }

        /// <summary>
        /// Needs a non-null lead. On failure the previous duplicate list stays and the error is
        /// shown.
        /// </summary>
        void SearchPhysicalPersonDublicates()
        {
            Cursor        = Cursors.WaitCursor;
            try
            {
                _similiarList = _presenter.FindSimiliarPhysicalpersons(_physicalperson.Id);
            }
            catch (Exception error)
            {
                Informant.ShowError(error);
                Cursor = Cursors.Default;
            }
            Cursor        = Cursors.Default;
        }

        /// <summary>
        /// Enter runs the search, and marking it handled stops further key processing.
        /// </summary>
        private void btbEtalon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                miFindPhysicalPerson_Click(sender, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Save stays enabled exactly while the lead panel reports changes.
        /// </summary>
        void idOwner_ItemModify(object sender, ItemModifyEventArgs e)
        {
            idOwner.ButtonBottomEnabled = e.modifyed;
        }
        
        /// <summary>
        /// The button's tag holds the similar record. That record fills the detail panel and
        /// becomes _resultPerson, and the lower buttons are shown.
        /// </summary>
        void SimiliarBox_Click(object sender, EventArgs e)
        {
            idResult.LastChargeDate   = _presenter.SettingService.GetLastChargeDate;
            idResult.Physicaplerson   = (PhysicalPerson)(sender as RadioButton).Tag;
            SetPanelButtonsVisibled(true, ShowButtonsMode.sbmBottom);
            idResult.Visible          = true;
            _resultPerson             = (ReplicaPhysicalperson)(sender as RadioButton).Tag;
        }

        /// <summary>
        /// Removes the checked duplicate from the list only, with no presenter call, so the next
        /// Combine skips it. Example: deleting index 1 of three leaves two buttons, and the first
        /// is checked.
        /// </summary>
        void idResult_ClickDelete(object sender, EventArgs e)
        {
            int idx = GetResultedIndex();

            if (idx < 0)
            {
                return;
            }

            _similiarPersons.RemoveAt(idx);
            _similiarList = _similiarPersons;
        }

        void btnOpenCombineViewManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForCombiningIndividualDataView);
        }

        /// <summary>
        /// Clears the lead, resets the duplicate list and buttons, then hides the view.
        /// </summary>
        void btHide_Click(object sender, EventArgs e)
        {
            Physicaplerson = null;
            FillFormControls();
            HideView();
        }
        
        /// <summary>
        /// The presenter is disposed together with the view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top group holds the search box, the Close and Manual buttons, and idOwner. The
        /// bottom group splits about 72 to 28 percent between idResult and the scrolling pnButtons.
        /// The text box, the lead's modify event and the result's Delete button are wired here; the
        /// rest is wired in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblTitle = new Label();
            pnViewTitle = new Panel();
            gbOwnerRecord = new GroupBox();
            btHide = new Button();
            btnOpenCombineViewManual = new Button();
            btbEtalon = new ButtonTextBox(components);
            cmsSearsch = new ContextMenuStrip(components);
            miFindPhysicalPerson = new ToolStripMenuItem();
            miPhysicalPersonSearchParameter = new ToolStripMenuItem();
            pnOwnerData = new Panel();
            idOwner = new PnIndividualData();
            pnResult = new Panel();
            gbResult = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            idResult = new PnIndividualData();
            pnButtons = new Panel();
            pnViewTitle.SuspendLayout();
            gbOwnerRecord.SuspendLayout();
            cmsSearsch.SuspendLayout();
            pnOwnerData.SuspendLayout();
            pnResult.SuspendLayout();
            gbResult.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblTitle.ForeColor = Color.Navy;
            lblTitle.Location = new Point(0, 0);
            lblTitle.Margin = new Padding(10, 10, 3, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(271, 22);
            lblTitle.TabIndex = 6;
            lblTitle.Text = "Объединение данных физлиц";
            // 
            // pnViewTitle
            // 
            pnViewTitle.Controls.Add(gbOwnerRecord);
            pnViewTitle.Dock = DockStyle.Top;
            pnViewTitle.Location = new Point(0, 22);
            pnViewTitle.Name = "pnViewTitle";
            pnViewTitle.Size = new Size(1054, 322);
            pnViewTitle.TabIndex = 7;
            // 
            // gbOwnerRecord
            // 
            gbOwnerRecord.BackColor = Color.FromArgb(239, 247, 253);
            gbOwnerRecord.Controls.Add(btHide);
            gbOwnerRecord.Controls.Add(btnOpenCombineViewManual);
            gbOwnerRecord.Controls.Add(btbEtalon);
            gbOwnerRecord.Controls.Add(pnOwnerData);
            gbOwnerRecord.Dock = DockStyle.Fill;
            gbOwnerRecord.Location = new Point(0, 0);
            gbOwnerRecord.Name = "gbOwnerRecord";
            gbOwnerRecord.Size = new Size(1054, 322);
            gbOwnerRecord.TabIndex = 0;
            gbOwnerRecord.TabStop = false;
            gbOwnerRecord.Text = " Ведущая запись - физическое лицо, к которому следует объединить данные";
            // 
            // btHide
            // 
            btHide.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btHide.Location = new Point(851, 17);
            btHide.Name = "btHide";
            btHide.Size = new Size(93, 23);
            btHide.TabIndex = 1;
            btHide.Text = "Закрыть";
            btHide.UseVisualStyleBackColor = true;
            btHide.Click += btHide_Click;
            // 
            // btnOpenCombineViewManual
            // 
            btnOpenCombineViewManual.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOpenCombineViewManual.Location = new Point(950, 17);
            btnOpenCombineViewManual.Name = "btnOpenCombineViewManual";
            btnOpenCombineViewManual.Size = new Size(93, 23);
            btnOpenCombineViewManual.TabIndex = 2;
            btnOpenCombineViewManual.Text = "Инструкция";
            btnOpenCombineViewManual.UseVisualStyleBackColor = true;
            btnOpenCombineViewManual.Click += btnOpenCombineViewManual_Click;
            // 
            // btbEtalon
            // 
            btbEtalon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btbEtalon.BackColor = Color.WhiteSmoke;
            btbEtalon.ButtonBackColor = Color.FromArgb(203, 228, 252);
            btbEtalon.CharacterCasing = CharacterCasing.Upper;
            btbEtalon.ContextMenuStrip = cmsSearsch;
            btbEtalon.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            btbEtalon.Location = new Point(13, 19);
            btbEtalon.MenuBackColor = Color.WhiteSmoke;
            btbEtalon.MenuForeColor = Color.Black;
            btbEtalon.MenuHigBackColor = Color.FromArgb(203, 228, 252);
            btbEtalon.MenuHigForeColor = Color.MidnightBlue;
            btbEtalon.Name = "btbEtalon";
            btbEtalon.Size = new Size(832, 21);
            btbEtalon.TabIndex = 0;
            btbEtalon.UseItemsHeigth = true;
            btbEtalon.ItemSelected += btbEtalon_ItemSelected;
            btbEtalon.KeyDown += btbEtalon_KeyDown;
            // 
            // cmsSearsch
            // 
            cmsSearsch.Items.AddRange(new ToolStripItem[] { miFindPhysicalPerson, miPhysicalPersonSearchParameter });
            cmsSearsch.Name = "cmsSearsch";
            cmsSearsch.Size = new Size(172, 48);
            // 
            // miFindPhysicalPerson
            // 
            miFindPhysicalPerson.Name = "miFindPhysicalPerson";
            miFindPhysicalPerson.Size = new Size(171, 22);
            miFindPhysicalPerson.Text = "Найти";
            miFindPhysicalPerson.Click += miFindPhysicalPerson_Click;
            // 
            // miPhysicalPersonSearchParameter
            // 
            miPhysicalPersonSearchParameter.Name = "miPhysicalPersonSearchParameter";
            miPhysicalPersonSearchParameter.Size = new Size(171, 22);
            miPhysicalPersonSearchParameter.Text = "Параметр поиска";
            miPhysicalPersonSearchParameter.Click += miPhysicalPersonSearchParameter_Click;
            // 
            // pnOwnerData
            // 
            pnOwnerData.Controls.Add(idOwner);
            pnOwnerData.Dock = DockStyle.Bottom;
            pnOwnerData.Location = new Point(3, 48);
            pnOwnerData.Name = "pnOwnerData";
            pnOwnerData.Size = new Size(1048, 271);
            pnOwnerData.TabIndex = 14;
            // 
            // idOwner
            // 
            idOwner.ButtonBottomCaption = "Сохранить";
            idOwner.ButtonCenterCaption = "Обновить";
            idOwner.ButtonTopCaption = "Объединить";
            idOwner.Dock = DockStyle.Fill;
            idOwner.Location = new Point(0, 0);
            idOwner.Name = "idOwner";
            idOwner.Size = new Size(1048, 271);
            idOwner.TabIndex = 0;
            idOwner.ItemModify += idOwner_ItemModify;
            // 
            // pnResult
            // 
            pnResult.Controls.Add(gbResult);
            pnResult.Dock = DockStyle.Fill;
            pnResult.Location = new Point(0, 344);
            pnResult.Name = "pnResult";
            pnResult.Size = new Size(1054, 302);
            pnResult.TabIndex = 8;
            // 
            // gbResult
            // 
            gbResult.Controls.Add(tableLayoutPanel1);
            gbResult.Dock = DockStyle.Fill;
            gbResult.Location = new Point(0, 0);
            gbResult.Name = "gbResult";
            gbResult.Size = new Size(1054, 302);
            gbResult.TabIndex = 1;
            gbResult.TabStop = false;
            gbResult.Text = " Результат поиска ";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 71.94244F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.05755F));
            tableLayoutPanel1.Controls.Add(idResult, 0, 0);
            tableLayoutPanel1.Controls.Add(pnButtons, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(1048, 283);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // idResult
            // 
            idResult.ButtonBottomCaption = "Пустая";
            idResult.ButtonBottomVisible = false;
            idResult.ButtonCenterCaption = "Удалить";
            idResult.ButtonCenterEnabled = true;
            idResult.ButtonTopCaption = "Ведущая";
            idResult.ButtonTopEnabled = true;
            idResult.Dock = DockStyle.Fill;
            idResult.Location = new Point(3, 3);
            idResult.Name = "idResult";
            idResult.Size = new Size(747, 277);
            idResult.TabIndex = 2;
            idResult.ClickCenterButton += idResult_ClickDelete;
            // 
            // pnButtons
            // 
            pnButtons.AutoScroll = true;
            pnButtons.Dock = DockStyle.Fill;
            pnButtons.Location = new Point(756, 3);
            pnButtons.Name = "pnButtons";
            pnButtons.Size = new Size(289, 277);
            pnButtons.TabIndex = 2;
            // 
            // CombiningIndividualDataView
            // 
            Controls.Add(pnResult);
            Controls.Add(pnViewTitle);
            Controls.Add(lblTitle);
            Name = "CombiningIndividualDataView";
            Size = new Size(1054, 646);
            pnViewTitle.ResumeLayout(false);
            gbOwnerRecord.ResumeLayout(false);
            gbOwnerRecord.PerformLayout();
            cmsSearsch.ResumeLayout(false);
            pnOwnerData.ResumeLayout(false);
            pnResult.ResumeLayout(false);
            gbResult.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// ObjectBuilder creates a new presenter for each view, and the setter links it back to
        /// this view.
        /// </summary>
        [CreateNew]
        public CombiningIndividualDataViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Chooses which panel's buttons SetPanelButtonsVisibled changes: the lead panel, the
        /// result panel, or both.
        /// </summary>
        private enum ShowButtonsMode
        {
            sbmTop, 
            sbmBottom, 
            cbmAll
        }
    }
}
