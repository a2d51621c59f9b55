/*
 * Shows one suit record and lets the user edit it: header and balance text boxes, a comment box,
 * and a document-schema tree whose top-level nodes depend on the suit type. Selecting a tree node
 * opens a matching detail panel inside gbWork. FillFormControls starts a full load through
 * loadSuit, which reads the state catalog, court decision, balances, writs or enforcement
 * proceedings, histories and defendants from the presenter and its SuitService, then builds each
 * branch of the tree. Detail panels report saves through callbacks such as OnApplySuitHistory,
 * OnApplyCourtDecision and OnApplyWrits, which reload only the affected data and refill the
 * matching branches. _isChanged records that a write happened, so that leaving the view asks the
 * presenter to reload the registry row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.JuristModule.ModuleDockingControls;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls;

namespace Solvotia.Prometheus.JuristModule.Views.SuitView
{
    /// <summary>
    /// Вью на форму просмотра Иска.
    /// </summary>
    [SmartPart]
    public partial class SuitView : PrometheusView, ISuitView
    {
        /// <summary>
        /// The suit on display. It stays null until FillFormControls receives a non-null suit.
        /// Several handlers (refresh, delete, comment save) read its SuitId without a null check,
        /// so they rely on a suit having been loaded first.
        /// </summary>
        private Suit _suit = null;

        // Контрол-просмотр тока выбранного элемента схемы документа
        private UserControl _currentPanel = null;

        // Текущий узел дерева схемы документа
        private TreeNode _currentNode = null;

        /// <summary>
        /// Defendants of the suit as returned by the presenter. FillDefendants iterates it
        /// directly, so loadSuitDefendants must run before the tree is filled. The same list goes
        /// to the main-data panel and to the defendant selection inside OnCheckNewSuitState.
        /// </summary>
        private List<SuitDefendant> _suitDefendants = null;

        // Список истории состояний иска
        private List<SuitHistory> _suitHistories = null;

        // Список исполнительных листов по иску
        private List<WritOfExecutory> _suitExWrits = null;

        // Список исполнительных производств по исковому заявлению
        private List<EnforcementProceeding> _suitEnProceedings = null;

        /// <summary>
        /// Catalog of every suit state, loaded at the start of loadSuit. SetButtonsEnabled,
        /// btDelete_Click and ApplySuitHistory turn text keys such as "deleted" into numeric state
        /// ids by searching this list. Each key they look up must exist in the catalog, because the
        /// result's suit_state_id is read without a check.
        /// </summary>
        private List<SuitState> _allSuitStates = null;
        /// <summary>
        /// Set after every successful write. loadSuit resets it to false, so handlers that reload
        /// the whole form set it again afterwards. btReturn_Click asks the presenter to reload the
        /// registry row only while this is true.
        /// </summary>
        private bool _isChanged = false;

        // Текущее решение суда
        private SuitCourtDecision _courtDecision;

        /// <summary>
        /// Injected through the Presenter setter. The designer part's Dispose disposes it together
        /// with the components.
        /// </summary>
        private SuitViewPresenter _presenter;

        /// <summary>
        /// Конструктор
        /// </summary>
        public SuitView()
            : base()
        {
            // Builds the designer layout. The five tree nodes it creates are discarded by
            // PrepareMainNodes on the first load.
            InitializeComponent();
        }

        /// <summary>
        /// The ObjectBuilder CreateNew attribute makes the container build a fresh presenter for
        /// this view and pass it through this write-only property.
        /// </summary>
        [CreateNew]
        public SuitViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Gives the presenter its back-reference to the view. This must happen before
                // OnLoad calls OnViewReady.
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // OnViewReady runs before base.OnLoad, so the presenter's start-up work finishes
            // before any Load event subscribers run. ViewTitle is then copied from lbTitle, which
            // SetCaption will already have set if a suit was loaded during that call.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = lbTitle.Text;
        }

        /// <summary>
        /// Заполнение реквизитов формы из объекта заявления (иска)
        /// </summary>
        /// <param name="suit">Иск</param>
        public void FillFormControls(Suit suit)
        {
            // A null suit leaves the form as it is; no controls are cleared.
            if (suit == null)
                return;
            _suit = suit;
            // Every call performs a complete reload: it resets the tree, reloads all lists and
            // reselects the main node.
            loadSuit();
        }

        /// <summary>
        /// Выделение в панели схемы документа нужного объекта (исполнительного листа)
        /// </summary>
        /// <param name="writ"></param>
        public void SelectWrit(WritOfExecutory writ)
        {
            // Selects a writ node so that the tree's AfterSelect handler opens that writ. Any
            // exception, such as a null writ or a child tag of another type, is shown as a warning
            // instead of being thrown.
            try
            {
                // The "tnWwritOfExecution" key is added only for plea statements in
                // PrepareMainNodes, so for other suit types the method returns without doing
                // anything.
                if (tvSuitShema.Nodes["tnWwritOfExecution"] == null)
                    return;
                // Only first-level children of the writ branch are searched, and they are matched
                // by writ_id. Each child's Tag is cast to WritOfExecutory; FillExecutionWrits puts
                // a writ in every first-level tag.
                TreeNode node = tvSuitShema.Nodes["tnWwritOfExecution"].Nodes.Cast<TreeNode>().FirstOrDefault(_n => ((WritOfExecutory)_n.Tag).writ_id==writ.writ_id);
                if (node != null)
                    tvSuitShema.SelectedNode = node;
            }
            catch (Exception ex)
            {
                Informant.ShowWarning("Ошибка при выборе исполнительного листа", "Ошибка при выборе исполнительного листа. " + ex.Message, ButtonsSet.OK);
            }
        }

        #region Функции формирования схемы документа
        /// <summary>
        /// Подготовка структуры представления схемы документа.
        /// </summary>
        private void PrepareMainNodes()
        {
            // Clearing _currentNode makes the next AfterSelect treat every top node as new, so a
            // detail panel is always rebuilt after a reload.
            _currentNode = null;
            // Removes both the designer's nodes and the previous suit's nodes. The keys added
            // below are the ones each Fill method looks up with IndexOfKey.
            tvSuitShema.Nodes.Clear();

            if (_suit == null)
                return;

            // The node texts double as switch labels in tvSuitShema_AfterSelect, so changing a
            // text here requires matching changes there.
            tvSuitShema.Nodes.Add("tnMain", "Основное");
            // A suffix is added when defendants are not explicitly assigned. AfterSelect has a
            // case for both the plain text and the suffixed text.
            tvSuitShema.Nodes.Add("tnDefendants", String.Format("Ответчики{0}", _suit.DefendantsIsAssigned ? String.Empty : " (расчётные значения!)"));
            // The label depends on the SuitType string: "suit statement" gives the court decision
            // label and any other value gives the court order label. Both labels open the same
            // decision panel.
            tvSuitShema.Nodes.Add("tnCourtDecision", _suit.SuitType == "suit statement" ? "Решение суда" : "Судебный приказ");
            // Plea statements get a writs branch and writ statements get an enforcement proceeding
            // branch. History is always added last.
            if (_suit.suitType == ESuitType.estPleaStatement)
                tvSuitShema.Nodes.Add("tnWwritOfExecution", "Исполнительные листы");
            if (_suit.suitType == ESuitType.estWritStatement)
                tvSuitShema.Nodes.Add("tnEnforcementProceeding", "Исполнительное производство");
            tvSuitShema.Nodes.Add("tnSuitHistory", "История состояний");
        }

        /// <summary>
        /// Заполнение схемы документа
        /// </summary>
        private void Fill_tvSuitShema()
        {
            // Each Fill method looks up its own root node by key and rebuilds only that branch.
            // The two type checks mirror the ones in PrepareMainNodes, so only the branch that
            // exists is filled.
            FillMainSuitData();
            FillDefendants();
            FillCourtDecision();
            FillSuitHistories();
            if (_suit.suitType == ESuitType.estPleaStatement)
                FillExecutionWrits();
            if (_suit.suitType == ESuitType.estWritStatement)
                FillEnforcementProceeding();
        }

        /// <summary>
        /// Заполнение схемы документа данными основного объекта
        /// </summary>
        private void FillMainSuitData()
        {
            if (_suit == null)
                return;
            // The index lookup relies on PrepareMainNodes having created the "tnMain" node.
            var nodeRoot = tvSuitShema.Nodes[tvSuitShema.Nodes.IndexOfKey("tnMain")];
            if (nodeRoot == null)
                return;
            // BeginUpdate and EndUpdate stop the tree from redrawing while the branch is cleared
            // and rebuilt.
            tvSuitShema.BeginUpdate();
            nodeRoot.Nodes.Clear();

            // When a court department is set, the first sector returned for it is shown. If the
            // service returns no sectors, or no department is set, a placeholder sector with id -1
            // is shown instead.
            if (_suit.CourtDepartmentId > 0)
            {
                var sectors = _presenter.SuitService.GetJudicialSectors(-1, _suit.CourtDepartmentId);
                var sector = sectors != null && sectors.Count() > 0 ? sectors.ToArray()[0] : new JudicialSector(-1){js_description="<Судебный участок не указан>"};
                var child = nodeRoot.Nodes.Add(sector.js_description);
                // The JudicialSector tag, including the placeholder's, is what
                // tvSuitShema_DoubleClick checks before offering the list of sectors. This lets
                // the user pick a sector even when none is set yet.
                child.Tag = sector;
            }
            else
            {
                var sector = new JudicialSector(-1) { js_description = "<Судебный участок не указан>" };
                var child = nodeRoot.Nodes.Add(sector.js_description);
                child.Tag = sector;
            }
            TreeNode node;
            // These children carry no Tag. Selecting any of them still opens the main panel,
            // because AfterSelect chooses the panel by the top-level node.
            node = nodeRoot.Nodes.Add(String.Format("ID {0}", _suit.SuitId.ToString()));
            node = nodeRoot.Nodes.Add(String.Format("Создан {0} ({1})", _suit.CreatedDate.ToShortDateString(), _suit.CreatedBy));
            node = nodeRoot.Nodes.Add(String.Format("Период с {0} по {1}", _suit.FirstPaymentPeriodStart.ToShortDateString(), _suit.FirstPaymentPeriodEnd.ToShortDateString()));
            node.Nodes.Add(_suit.FirstPaymentPeriodStart.ToShortDateString());
            node.Nodes.Add(_suit.FirstPaymentPeriodEnd.ToShortDateString());
            // The full price is the sum of the initial debt, penalty and duty. For example, 1000 +
            // 50 + 200 gives "Полная цена: 1250 руб.". The values use their default string form,
            // with no fixed format.
            node = nodeRoot.Nodes.Add(String.Format("Полная цена: {0} руб.", _suit.FirstDebtSum + _suit.FirstPenalty + _suit.FirstDutySum));
            node.Nodes.Add(String.Format("Реализация: {0} руб.", _suit.FirstDebtSum));
            node.Nodes.Add(String.Format("Пеня: {0} руб.", _suit.FirstPenalty));
            node.Nodes.Add(String.Format("Накладные: {0} руб.", _suit.FirstDutySum));
            // The current state text is the last child of the main branch.
            node = nodeRoot.Nodes.Add(_suit.SuitState);
            nodeRoot.Expand();
            tvSuitShema.EndUpdate();
        }

        /// <summary>
        /// Заполнение схемы документа ответчиками
        /// </summary>
        private void FillDefendants()
        {
            if (_suit == null)
                return;
            var nodeRoot = tvSuitShema.Nodes[tvSuitShema.Nodes.IndexOfKey("tnDefendants")];
            if (nodeRoot == null)
                return;
            tvSuitShema.BeginUpdate();
            nodeRoot.Nodes.Clear();
            // _suitDefendants is not null-checked here. Each child shows the defendant's ToString
            // text and keeps the defendant object in its Tag for AfterSelect.
            foreach (var d in _suitDefendants)
            {
                var child = nodeRoot.Nodes.Add(d.ToString());
                child.Tag = d;
            }
            // A branch with no children is shown in gray. The same rule applies to the decision
            // and history branches.
            nodeRoot.ForeColor = nodeRoot.Nodes.Count == 0 ? Color.Gray : Color.Black;
            nodeRoot.Expand();
            tvSuitShema.EndUpdate();
        }

        /// <summary>
        /// Заполнение схемы документа данными о решении суда
        /// </summary>
        private void FillCourtDecision()
        {
            if (_suit == null)
                return;
            var nodeRoot = tvSuitShema.Nodes[tvSuitShema.Nodes.IndexOfKey("tnCourtDecision")];
            if (nodeRoot == null)
                return;
            tvSuitShema.BeginUpdate();
            nodeRoot.Nodes.Clear();
            // When there is no decision, the branch stays empty and gray. Its Tag is set only when
            // a decision exists.
            if (_courtDecision != null)
            {
                nodeRoot.Tag = _courtDecision;
                // The decision gets a single child node with the details as grandchildren.
                // OnApplyCourtDecision later selects Nodes[0] of this root, which is this node.
                var node = nodeRoot.Nodes.Add(_courtDecision.ToString());
                TreeNode child;
                child = node.Nodes.Add(String.Format("Дата вынесения решения {0}", _courtDecision.decision_date_court.ToShortDateString()));
                child = node.Nodes.Add(String.Format("Получено {0}", _courtDecision.decision_date_receipt.ToShortDateString()));
                child = node.Nodes.Add(String.Format("Внесено {0}", _courtDecision.decision_date_change.ToShortDateString()));
                child = node.Nodes.Add(String.Format("Дело № {0}", _courtDecision.decision_number_case_court));
                // The punishment type line appears only for the "suit statement" type string.
                if(_suit.SuitType == "suit statement")
                    child = node.Nodes.Add(String.Format("Вид взыскания {0}", _courtDecision.decision_punishment_type.punishment_type_description));
                // The amounts are formatted with "0.00". For example, debt 1000, penalty 50.5 and
                // duty 200 give "Полная цена решения 1250.50 руб.".
                child = node.Nodes.Add(String.Format("Полная цена решения {0} руб.", (_courtDecision.decision_debt + _courtDecision.decision_penalty + _courtDecision.decision_duty).ToString("0.00")));
                child.Nodes.Add(String.Format("Реализация {0} руб.", _courtDecision.decision_debt.ToString("0.00")));
                child.Nodes.Add(String.Format("Пеня {0} руб.", _courtDecision.decision_penalty.ToString("0.00")));
                child.Nodes.Add(String.Format("Судебные расходы {0} руб.", _courtDecision.decision_duty.ToString("0.00")));
            }
            nodeRoot.ForeColor = nodeRoot.Nodes.Count == 0 ? Color.Gray : Color.Black;
            nodeRoot.Expand();
            tvSuitShema.EndUpdate();
        }

        /// <summary>
        /// Заполнение схемы документа информацией об истории состояния иска
        /// </summary>
        /// <param name="h"></param>
        private void FillSuitHistories(SuitHistory h = null)
        {
            if (_suit == null)
                return;
            var nodeRoot = tvSuitShema.Nodes[tvSuitShema.Nodes.IndexOfKey("tnSuitHistory")];
            if (nodeRoot == null)
                return;
            tvSuitShema.BeginUpdate();
            nodeRoot.Nodes.Clear();

            // When the history list is null, EndUpdate still has to be called before the early
            // return, or the tree would stay frozen.
            if (_suitHistories == null)
            {
                tvSuitShema.EndUpdate();
                return;
            }
            foreach (var _h in _suitHistories)
            {
                var child = nodeRoot.Nodes.Add(_h.ToString());
                child.Tag = _h;
                // Histories marked as removed stay in the list and are shown in dark red.
                if (_h.history_removed)
                    child.ForeColor = Color.DarkRed;
            }
            nodeRoot.ForeColor = nodeRoot.Nodes.Count == 0 ? Color.Gray : Color.Black;
            nodeRoot.Expand();
            // When a history is given, the node whose tag Equals it is selected. The selection
            // raises AfterSelect and opens that history's panel.
            if (h != null)
            {
                foreach (TreeNode node in nodeRoot.Nodes)
                {
                    var _h = (SuitHistory)node.Tag;
                    if (_h.Equals(h))
                    {
                        tvSuitShema.SelectedNode = node;
                        break;
                    }
                }
            }
            tvSuitShema.EndUpdate();
        }

        /// <summary>
        /// Заполнение схемы документа информацией об исполнительных листах
        /// </summary>
        private void FillExecutionWrits()
        {
            if (_suit == null)
                return;
            var nodeRoot = tvSuitShema.Nodes[tvSuitShema.Nodes.IndexOfKey("tnWwritOfExecution")];
            if (nodeRoot == null)
                return;
            tvSuitShema.BeginUpdate();
            nodeRoot.Nodes.Clear();

            // A null list turns the branch gray. A non-null list turns it black even when empty,
            // unlike the other branches, which go by child count.
            if (_suitExWrits == null)
            {
                nodeRoot.ForeColor = Color.Gray;
                tvSuitShema.EndUpdate();
                return;
            }
            nodeRoot.ForeColor = Color.Black;
            foreach (var w in _suitExWrits)
            {
                var child = nodeRoot.Nodes.Add(w.ToString());
                child.Tag = w;
                // Writs whose state key is "deleted" are shown in dark red.
                if (w.writ_state.str_id == "deleted")
                    child.ForeColor = Color.DarkRed;
                // Each writ's own histories become untagged grandchildren. Selecting one passes
                // its null Tag to ShowExecutionWrits through the writs case in AfterSelect.
                foreach (var h in w.writ_histories)
                {
                    var innerChild = child.Nodes.Add(h.ToString());
                    if (h.history_removed)
                        innerChild.ForeColor = Color.DarkRed;
                }
            }
            nodeRoot.Expand();
            tvSuitShema.EndUpdate();
        }

        /// <summary>
        /// Заполнение схемы документа информацией об исполнительном производстве
        /// </summary>
        /// <param name="e"></param>
        private void FillEnforcementProceeding(EnforcementProceeding e = null)
        {
            if (_suit == null)
                return;
            var nodeRoot = tvSuitShema.Nodes[tvSuitShema.Nodes.IndexOfKey("tnEnforcementProceeding")];
            if (nodeRoot == null)
                return;
            tvSuitShema.BeginUpdate();
            nodeRoot.Nodes.Clear();

            // Only a non-empty list fills the branch; a null or empty list leaves it gray.
            if (_suitEnProceedings != null && _suitEnProceedings.Count > 0)
            {
                nodeRoot.ForeColor = Color.Black;
                string nodeName;
                TreeNode child;
                foreach (var p in _suitEnProceedings)
                {
                    // Each label combines the performer's description with the transfer date, for
                    // example "<performer> от 01.02.2020".
                    nodeName = String.Format("{0} от {1}", p.proceeding_performer.Description, p.proceeding_date_transfer.ToShortDateString());
                    child = nodeRoot.Nodes.Add(nodeName);
                    child.Tag = p;
                    // A proceeding is shown in dark red when its state key is "deleted" or when
                    // its removed flag is set.
                    if (p.proceeding_state.str_id == "deleted" || p.proceeding_removed)
                        child.ForeColor = Color.DarkRed;
                }
                nodeRoot.Expand();
                tvSuitShema.EndUpdate();
                // In this branch EndUpdate has already run, so the selection below draws and
                // raises AfterSelect normally. A match is found with Equals against each child's
                // EnforcementProceeding tag.
                if (e != null)
                {
                    foreach (TreeNode node in nodeRoot.Nodes)
                    {
                        var _h = (EnforcementProceeding)node.Tag;
                        if (_h.Equals(e))
                        {
                            tvSuitShema.SelectedNode = node;
                            break;
                        }
                    }
                }
            }
            else
            {
                nodeRoot.ForeColor = Color.Gray;
                tvSuitShema.EndUpdate();
            }
        }

        #endregion

        /// <summary>
        /// Builds the header text from the suit and the current court decision, and mirrors it into
        /// ViewTitle.
        /// </summary>
        private void SetCaption()
        {
            if (_suit == null)
            {
                // A null suit produces a spaced-out error caption and skips the ViewTitle update.
                lbTitle.Text = "О Ш И Б К А   П О И С К А   З А П И С И   З А Я В Л Е Н И Я!";
                return;
            }
            // The first letter of SuitTypeDescription is upper-cased, so the description must be
            // at least one character long. The share text is added only when the numerator and
            // denominator differ. For example, 1 and 2 give "Доля ответственности 1/2", while 2
            // and 2 give nothing.
            lbTitle.Text = String.Format(
                "{0}{1} № {2} от {3} {4}",
                _suit.SuitTypeDescription.Substring(0, 1).ToUpper(), _suit.SuitTypeDescription.Substring(1), _suit.SuitId, _suit.CreatedDate.ToShortDateString(),
                 _suit.Numerator.Equals(_suit.Denominator) ? String.Empty : String.Format("Доля ответственности {0}/{1}", _suit.Numerator, _suit.Denominator)
            );
            // When the decision has a case number, it is appended in parentheses. This is why the
            // decision must be loaded before SetCaption runs.
            if (_courtDecision != null && !String.IsNullOrEmpty(_courtDecision.decision_number_case_court))
                lbTitle.Text = String.Format("{0} (Дело {1})", lbTitle.Text, _courtDecision.decision_number_case_court);
            ViewTitle = lbTitle.Text;
        }

        /// <summary>
        /// Заполнить контролы формы данными из объекта иска
        /// </summary>
        private void loadSuit()
        {
            _allSuitStates = new List<SuitState>();
            // The state catalog is read first because SetButtonsEnabled, at the end of this
            // method, searches it.
            _allSuitStates = _presenter.SuitService.GetSuitsStates(false).ToList();
            // Resets the tree and _currentNode before any branch is filled.
            PrepareMainNodes();
            // One color from the service, chosen by IsOldSuit, is given to all three controls
            // through a chained assignment.
            pnButtons.BackColor = lbTitle.BackColor = gbSuitBalance.BackColor = _presenter.SuitService.GetBackgroundColor(_suit.IsOldSuit);
            // These menu settings matter only until btnPrint_Click first clears the menu and
            // rebuilds its items.
            miPrintStatement.Text = _suit.suitType == ESuitType.estPleaStatement ? "Сформировать исковое заявление" : "Сформировать заявление о вынесении судебного приказа";
            miRequestTakingEvidence.Visible = _suit.suitType == ESuitType.estPleaStatement;
            tbAccount.Text = _suit.Number;
            tbAddress.Text = _suit.Address;
            tbServiceGroupName.Text = _suit.ServiceGroupName;
            // Setting the text raises TextChanged. The text then equals _suit.Comments, so the
            // save button ends up disabled.
            tbSuitComment.Text = _suit.Comments;
            // The decision is loaded before loadSuitAllPricess, because that method calls
            // SetCaption, which reads the case number from _courtDecision.
            loadCourtDecision();
            loadSuitAllPricess();
            // Only the list for the current suit type is loaded. The other list keeps whatever
            // value it already had.
            if(_suit.suitType.Equals(ESuitType.estPleaStatement))
                LoadExecutionWrits();
            if (_suit.suitType.Equals(ESuitType.estWritStatement))
                LoadEnforcementProceedings();
            LoadSuitHistories();
            // Defendants must be loaded before Fill_tvSuitShema, because FillDefendants iterates
            // the list without a null check.
            loadSuitDefendants();
            Fill_tvSuitShema();
            // Selecting the main node raises AfterSelect. Since _currentNode was cleared, the main
            // data panel is always rebuilt here.
            tvSuitShema.SelectedNode = tvSuitShema.Nodes[tvSuitShema.Nodes.IndexOfKey("tnMain")];
            tvSuitShema.Focus();
            SetButtonsEnabled();
            // Cleared last, because nothing in a plain load is a user change.
            _isChanged = false;
        }

        /// <summary>
        /// Sets which buttons are visible or enabled by comparing the suit's state id with ids
        /// taken from _allSuitStates by key. It is called again after every state change or delete
        /// attempt.
        /// </summary>
        private void SetButtonsEnabled() 
        {
            // кнопка "Создать иск" - доступна для судебного приказа в состояниях "отказ в принятии заявления", "отказ в иске" и "определение об отмене приказа"
            btCreateSuitStatement.Visible =
                (_suit.SuitStateId == _allSuitStates.Find(_st => _st.str_id == "refuse accept statement").suit_state_id ||
                _suit.SuitStateId == _allSuitStates.Find(_st => _st.str_id == "suit denied").suit_state_id ||
                _suit.SuitStateId == _allSuitStates.Find(_st => _st.str_id == "determination abolish the writ").suit_state_id)
                && _suit.suitType == ESuitType.estWritStatement;
            // после удаления иска все другие элементы управления недоступны для использования
            bool enableSuit = _suit.SuitStateId != _allSuitStates.Find(_st => _st.str_id == "deleted").suit_state_id;
            // Printing, deleting and the comment box are all blocked once the suit is in the
            // "deleted" state.
            btnPrint.Enabled = enableSuit;
            // Deletion is additionally blocked when the service reports that a write-off has
            // already been done for this document.
            btDelete.Enabled = enableSuit && !_presenter.SuitService.ThisDocumentIsDidWriteOff(_suit.SuitId);
            gbSuitComment.Enabled = enableSuit;
            // кнопка "Вернуть приказ" - если иск создан по документу "заявление судебного приказа" и его состояние ещё "документы для иска"
            btReturnWrit.Visible =
                _suit.suitType.Equals(ESuitType.estPleaStatement) && _suit.FromWritStatementId > 0 &&
                (_suit.SuitStateId == _allSuitStates.Find(_st => _st.str_id == "created").suit_state_id ||
                _suit.SuitStateId == _allSuitStates.Find(_st => _st.str_id == "documents ready").suit_state_id ||
                _suit.SuitStateId == _allSuitStates.Find(_st => _st.str_id == "check documents").suit_state_id ||
                _suit.SuitStateId == _allSuitStates.Find(_st => _st.str_id == "returned for revision").suit_state_id ||
                _suit.SuitStateId == _allSuitStates.Find(_st => _st.str_id == "state tax paid").suit_state_id ||
                _suit.SuitStateId == _allSuitStates.Find(_st => _st.str_id == "documents in court").suit_state_id ||
                _suit.SuitStateId == _allSuitStates.Find(_st => _st.str_id == "refuse accept statement").suit_state_id);
        }
        /// <summary>
        /// Информация о решении суда по иску
        /// </summary>
        private void loadCourtDecision() 
        {
            // Stores the suit's current decision. It is read by SetCaption, FillCourtDecision, the
            // main data panel and the state-cancellation logic in OnCheckNewSuitState.
            _courtDecision = _presenter.GetSuitCourtDecision(_suit.SuitId, true);
        }

        /// <summary>
        /// Загрузка информации по задолженности из объекта обслуживания данного иска
        /// (всё по всем группам услуг указанного лицевого счета - для отображения в заголовке формы)
        /// </summary>
        private void loadSuitAllPricess()
        {
            // Zero shows the placeholder "-= нет =-". Any other value uses grouped formatting, so
            // 1234567.5 shows as 1,234,567.50, with the separators taken from the current culture.
            tbSuitDebtBalance.Text = _suit.Balance == 0 ? "-= нет =-" : _suit.Balance.ToString("###,###,##0.00");
            tbSuitDutyBalance.Text = _suit.duty_balance == 0 ? "-= нет =-" : _suit.duty_balance.ToString("###,###,##0.00");
            tbSuitPenaltyBalance.Text = _suit.penalty_balance == 0 ? "-= нет =-" : _suit.penalty_balance.ToString("###,###,##0.00");
            // The text color is black for a positive balance, red for a negative one and green for
            // zero. The same rule is used for duty and penalty.
            tbSuitDebtBalance.ForeColor = _suit.Balance > 0M ? Color.Black : _suit.Balance < 0 ? Color.Red : Color.Green;
            tbSuitDutyBalance.ForeColor = _suit.duty_balance > 0M ? Color.Black : _suit.duty_balance < 0 ? Color.Red : Color.Green;
            tbSuitPenaltyBalance.ForeColor = _suit.penalty_balance > 0M ? Color.Black : _suit.penalty_balance < 0 ? Color.Red : Color.Green;
            // SetCaption is called here, so every balance reload also refreshes the header.
            SetCaption();
        }

        /// <summary>
        /// Список ответчиков по иску
        /// </summary>
        private void loadSuitDefendants()
        {
            // The loaders below only store presenter results; the matching Fill methods draw them
            // into the tree.
            _suitDefendants = _presenter.GetSuitDefendants(_suit);
        }

        /// <summary>
        /// История состояний иска
        /// </summary>
        private void LoadSuitHistories()
        {
            _suitHistories = _presenter.GetSuitHistories(_suit.SuitId);
        }

        /// <summary>
        /// Список исполнительных листов по иску
        /// </summary>
        private void LoadExecutionWrits() 
        {
            // Used only for plea statements. The tree uses each writ's writ_state and nested
            // writ_histories.
            _suitExWrits = _presenter.GetSuitExecutionWrits(_suit.SuitId, false);
        }

        /// <summary>
        /// Список исполнительных производств по иску
        /// </summary>
        private void LoadEnforcementProceedings()
        {
            // Used only for writ statements. OnApplySuitHistory may later update this list in
            // place.
            _suitEnProceedings = _presenter.GetEnforcementProceedings(_suit.SuitId);
        }

        // Кнопка "Печать" - вызов контекстного меню
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The print menu is rebuilt on each click, so the designer's menu items are replaced.
            // Clear removes the previous items together with their handlers.
            if (_suit == null)
                return;
            var bt = (Button)sender;
            if (_suit.suitType.Equals(ESuitType.estPleaStatement))
            {
                bt.ContextMenuStrip.Items.Clear();
                var tsmi = new ToolStripMenuItem() { Text = "Сформировать исковое заявление" };
                tsmi.Click += new EventHandler(miPrintStatement_Click);
                bt.ContextMenuStrip.Items.Add(tsmi);
                tsmi = new ToolStripMenuItem() { Text = "Ходатайство об истребовании доказательств" };
                tsmi.Click += new EventHandler(miRequestTakingEvidence_Click);
                bt.ContextMenuStrip.Items.Add(tsmi);
                // The menu opens just under the button's bottom-left corner, at (1, Height - 1)
                // relative to the button.
                bt.ContextMenuStrip.Show(this.btnPrint, new Point(1, btnPrint.Height - 1));
            }
            else
            {
                // Writ statements first initialize the presenter's plea settings when they exist.
                if (_presenter.pleaSettings != null)
                    _presenter.pleaSettings.initialize();
                // When the settings are missing or CourtOrderLock is set, the menu is skipped and
                // the plea document view opens directly. Otherwise the user can choose between the
                // statement and the court order.
                if (_presenter.pleaSettings == null || (_presenter.pleaSettings != null && _presenter.pleaSettings.CourtOrderLock))
                    _presenter.SwitchContent(ViewNames.ViewId("PleaView|Исковой пакет документов"), _suit);
                else
                {
                    bt.ContextMenuStrip.Items.Clear();
                    var tsmi = new ToolStripMenuItem() { Text = "Сформировать заявление о вынесении судебного приказа" };
                    tsmi.Click += new EventHandler(miPrintStatement_Click);
                    bt.ContextMenuStrip.Items.Add(tsmi);
                    tsmi = new ToolStripMenuItem() { Text = "Сформировать судебный приказ" };
                    tsmi.Click += new EventHandler(miPrintCourtOrder_Click);
                    bt.ContextMenuStrip.Items.Add(tsmi);
                    bt.ContextMenuStrip.Show(this.btnPrint, new Point(1, btnPrint.Height - 1));
                }
            }
        }

        // Вызов окна с пакетом документов об истребовании доказательств
        private void miRequestTakingEvidence_Click(object sender, EventArgs e)
        {
            // The three menu handlers each switch to a different document view and pass the
            // current suit to it.
            _presenter.SwitchContent(ViewNames.ViewId("RequestTakingEvidenceView|Ходатайство об истребовании доказательств"), _suit);
        }

        //Вызов окна с пакетом документов искового заявления
        private void miPrintStatement_Click(object sender, EventArgs e)
        {
            _presenter.SwitchContent(ViewNames.ViewId("PleaView|Исковой пакет документов"), _suit);
        }

        //Вызов окна с печатью судебного приказа
        private void miPrintCourtOrder_Click(object sender, EventArgs e)
        {
            _presenter.SwitchContent(ViewNames.ViewId("CourtOrderView|Форма печати судебного приказа"), _suit);
        }

        /// <summary>
        /// Кнопка "Вернуть" - закрытие формы и возврат назад в реестр
        /// </summary>
        private void btReturn_Click(object sender, EventArgs e)
        {
            // A non-empty Tag names the view to return to; otherwise the suit registry view is
            // used.
            _presenter.SwitchContent(
                this.Tag == null || String.IsNullOrEmpty(this.Tag.ToString()) ? 
                ViewNames.ViewId("SuitRegistryView|Реестр исков") : this.Tag.ToString()
                );
            // The registry row is reloaded only after a change, and only while a suit is still
            // held. The same Tag, or an empty string, tells the presenter which view to update.
            if (_isChanged && _suit != null)
                _presenter.ReloadSuitItem(_suit.SuitId, this.Tag == null ? String.Empty : this.Tag.ToString());
            // The view is hidden after the content switch.
            HideView();
        }

        /// <summary>
        /// Кнопка "Обновить" - чтение записи из БС и заполнение панелей формы
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the suit by id. A successful read goes through the full FillFormControls
            // path.
            _suit = _presenter.SuitService.GetSuit(_suit.SuitId);
            if (_suit != null)
                FillFormControls(_suit);
            else
            {
                // The record is gone, so the view returns. Because _suit is now null,
                // btReturn_Click skips its registry reload and only switches back and hides.
                Informant.ShowWarning("Запись не найдена", String.Format("Документ не найден!{0}Возможно данный документ был удалён.", Environment.NewLine), ButtonsSet.OK);
                _isChanged = true;
                btReturn_Click(this, new EventArgs());
            }
        }

        // Кнопка "Вернуть приказ" - возврат к состоянию "документы для иска"
        private void btReturnWrit_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, then the presenter returns the id of the suit that replaces
            // this one; an id of 0 or less means nothing changed.
            if (Informant.ShowQuestion("Подтвердите удаление", String.Format("Вернуть судебный приказ?{0}История иска сохранена НЕ БУДЕТ.", Environment.NewLine), DialogType.YesNo) != DialogResult.Yes)
                return;
            Cursor.Current = Cursors.WaitCursor;
            var id = _presenter.ReturnWritBySuitStatement(_suit.SuitId);
            try
            {
                if (id > 0)
                {
                    _suit = _presenter.SuitService.GetSuit(id);
                    FillFormControls(_suit);
                    // The flag is set after FillFormControls, because loadSuit resets it to false.
                    _isChanged = true;
                    Informant.ShowApply("Замена заявления успешно завершена.");
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Кнопка "Удалить" - удаление записи иска
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            // Two ways to delete, chosen by state id order. States whose id is below the "state
            // tax paid" id are deleted outright. Later states are moved to "deleted" through a
            // history entry with a reason. This depends on state ids being ordered along the
            // workflow.
            if (Informant.ShowQuestion("Внимание!", "Удалить иск?", DialogType.YesNo) == DialogResult.Yes)
            {
                bool ok = false;
                // undelete - удаление за ошибкой документа (ошибочно создан, нет пени и т.д)
                if (_suit.SuitStateId < _allSuitStates.First(_st => _st.str_id == "state tax paid").suit_state_id)
                {
                    try
                    {
                        // A thrown exception is shown to the user, and ok stays false, so the view
                        // stays open.
                        ok = _presenter.DeleteSuit(_suit.SuitId);
                    }
                    catch (Exception ex)
                    {
                        Informant.ShowError(ex);
                    }
                }
                // delete - спец.документ об удалении(нужно указать причину-основание)
                else
                {
                    string s = String.Empty;
                    // Cancelling the reason prompt aborts the deletion without any change.
                    if (!Informant.InputString("Укажите причину-основание для удаления:", ref s))
                        return;
                    var hRemove = new SuitHistory()
                    {
                        history_suit_id = _suit.SuitId,
                        history_suit_state_id = _allSuitStates.First(_st => _st.str_id == "deleted").suit_state_id,
                        history_comment = s
                    };
                    // This path leaves ok false. ApplySuitHistory already reloads the suit and the
                    // buttons through OnApplySuitHistory, and the view stays open in the deleted
                    // state.
                    ApplySuitHistory(hRemove);
                }
                // After an outright delete, with no return Tag the registry row is removed; with a
                // Tag the row in that view is reloaded. In both cases the view is then hidden.
                if (ok)
                {
                    if (this.Tag == null || String.IsNullOrEmpty(this.Tag.ToString()))
                    {
                        _presenter.SwitchContent(ViewNames.ViewId("SuitRegistryView|Реестр исков"));
                        _presenter.RemoveSuitItem(_suit.SuitId);
                    }
                    else
                    {
                        _presenter.SwitchContent(this.Tag.ToString());
                        _presenter.ReloadSuitItem(_suit.SuitId, this.Tag.ToString());
                    }
                    HideView();
                    return;
                }
                // Disables controls when the suit has reached the "deleted" state.
                SetButtonsEnabled();
            }
        }

        #region События изменения панели комментариев ----------------------------------
        private void tbSuitComment_TextChanged(object sender, EventArgs e)
        {
            // The button is enabled only while the text differs from the stored comment. Typing
            // the original text back disables it again.
            btApplySuitComment.Enabled = tbSuitComment.Text != _suit.Comments;
        }

        private void btApplySuitComment_Click(object sender, EventArgs e)
        {
            // The comment is written as the "COMMENT" attribute. Only on success is the local copy
            // updated and the handler re-run, which disables the button because the texts now
            // match.
            if (_presenter.UpdateSuitAttrbuteValue(_suit.SuitId, "COMMENT", tbSuitComment.Text))
            {
                _suit.Comments = tbSuitComment.Text;
                tbSuitComment_TextChanged(sender, e);
                _isChanged = true;
            }
        }
        #endregion ---------------------------------------------------------------------

        /// <summary>
        /// Поиск топ узла в ветви дерева схемы
        /// </summary>
        /// <param name="_node"></param>
        /// <returns></returns>
        private TreeNode GetTopNode(TreeNode _node)
        {
            // Climbs Parent links until level 0. For example, a writ history at level 2 goes to
            // its writ at level 1, then to the writs root at level 0.
            tvSuitShema.BeginUpdate();
            var topNode = _node;
            while (topNode.Level != 0)
                topNode = topNode.Parent;
            tvSuitShema.EndUpdate();
            return topNode;
        }

        /// <summary>
        /// Уничтожение текущей панели-контрола просмотра выбранного элемента в схеме документа
        /// </summary>
        private void DropCurrentPanel()
        {
            // Hides the panel and shows the placeholder before disposing it. Disposing a control
            // also removes it from gbWork's Controls.
            if (_currentPanel != null)
            {
                _currentPanel.Visible = false;
                lbEmpty.Visible = true;
                _currentPanel.Dispose();
                _currentPanel = null;
            }
        }

        #region Обработка выбора в дереве схемы документа -------------------------
        /// <summary>
        /// Decides from the selected node's top-level branch whether to keep the current detail
        /// panel or build a new one, then builds the panel that matches the branch text.
        /// </summary>
        private void tvSuitShema_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (_suit == null) return;
            if (e.Node == null) return;
            var topNode = GetTopNode(e.Node);
            // When the top branch is unchanged, the panel is kept in these cases: defendants for
            // the same person or an untagged node, history or proceeding for the item already
            // shown, and any other branch that already has a panel. That last rule is why clicking
            // different children under "Основное" does not rebuild the main panel.
            if (_currentNode == topNode)
            {
                if (topNode.Text.Contains("Ответчики"))
                {
                    if (e.Node.Tag == null)
                        return;
                    // This comparison assumes that the current panel under the defendants branch
                    // is a PnIndividualData and that the node tag can be cast to PhysicalPerson.
                    if (_currentPanel != null && ((PhysicalPerson)e.Node.Tag).Equals(((PnIndividualData)_currentPanel).Physicaplerson))
                        return;
                }
                else if (topNode.Text == "История состояний")
                {
                    if (e.Node.Tag != null && _currentPanel != null && _currentPanel is mdcSuitOtherStateData && ((SuitHistory)e.Node.Tag).Equals(((mdcSuitOtherStateData)_currentPanel).SuitHistory))
                        return;
                }
                else if (topNode.Text == "Исполнительное производство")
                {
                    if (e.Node.Tag != null && _currentPanel != null && _currentPanel is mdcEnforcementProceeding && ((EnforcementProceeding)e.Node.Tag).Equals(((mdcEnforcementProceeding)_currentPanel).EnforcementItem))
                        return;
                }
                else if (_currentPanel != null)
                    return;
            }
            // The previous panel is disposed before the new one is built, so only one panel lives
            // in gbWork at a time.
            _currentNode = topNode;
            DropCurrentPanel();
            Cursor = Cursors.WaitCursor;
            try
            {
                // The cases match the node texts set in PrepareMainNodes. A branch root with no
                // Tag, or a text without a case, leaves the empty placeholder shown.
                switch (topNode.Text)
                {
                    case "Основное":
                        ShowSuitMainData();
                        break;
                    case "Ответчики":
                    case "Ответчики (расчётные значения!)":
                        if (e.Node.Tag == null)
                            break;
                        ShowSuitDefendant(e.Node.Tag as ReplicaPhysicalperson);
                        break;
                    case "Исполнительное производство":
                        if (e.Node.Tag == null)
                            break;
                        ShowEnforcementProceeding(e.Node.Tag as EnforcementProceeding);
                        break;
                    case "Решение суда":
                        // Both decision labels open the panel for the current decision; nothing
                        // opens when there is none.
                        if (_courtDecision == null)
                            break;
                        ShowSuitCourtDecision(_courtDecision);
                        break;
                    case "Судебный приказ":
                        if (_courtDecision == null)
                            break;
                        ShowSuitCourtDecision(_courtDecision);
                        break;
                    case "Исполнительные листы":
                        // With no writ children or no writ list, nothing opens. Otherwise the
                        // selected node's Tag goes to the writ panel, and it is null for the root
                        // and for nested writ histories.
                        if (topNode.Nodes.Count == 0 || _suitExWrits == null)
                            break;
                        ShowExecutionWrits((WritOfExecutory)(e.Node.Tag));
                        break;
                    case "История состояний":
                        // The history root opens the full history list. A tagged history opens the
                        // decision or the proceeding it refers to, or a single-state panel.
                        if (e.Node.Tag == null)
                            ShowSuitHistories();
                        else
                        {
                            var history = (SuitHistory)e.Node.Tag;
                            if (history.history_is_court_decision)
                            {
                                try
                                {
                                    // The history id is used to fetch the decision it refers to.
                                    // The panel opens in history mode, where closing only
                                    // refocuses the tree. Errors are reported without leaving the
                                    // handler.
                                    var courtDecision = _presenter.GetSuitCourtDecision(history.history_id, false);
                                    if (courtDecision != null)
                                        ShowSuitCourtDecision(courtDecision, true);
                                }
                                catch (Exception ex)
                                {
                                    _presenter.ShowErrorMessage(ex);
                                }
                            }
                            else if (history.history_is_enforcement_proceeding)
                            {
                                try
                                {
                                    // The history id is also used as the proceeding id for this
                                    // lookup.
                                    var e_p = _presenter.SuitService.GetEnforcementProceeding(history.history_id, false, true);
                                    if (e_p != null)
                                        ShowEnforcementProceeding(e_p);
                                }
                                catch (Exception ex)
                                {
                                    _presenter.ShowErrorMessage(ex);
                                }
                            }
                            else
                                ShowChoosingHistory(history);
                        }
                        break;
                }
                Cursor = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                // The cursor is restored on both the normal and the error path.
                Cursor = Cursors.Default;
                _presenter.ShowErrorMessage(ex);
            }
        }

        // Показать панель основных данных по иску
        private void ShowSuitMainData() 
        {
            var mdc = new mdcSuitMainData();
            mdc.Parent = gbWork;
            mdc.Dock = DockStyle.Fill;
            // The main panel receives the suit, the service, the decision and the defendants, plus
            // callbacks for defendant list edits and for choosing a new state.
            mdc.FillSuitMainDataPanel(
                _suit, _presenter.SuitService, _courtDecision, _suitDefendants, 
                new EventHandler<DefendantesListUpdatingArgs>(OnDefendantesListUpdate),
                new EventHandler<EventArgs>(OnCheckNewSuitState)
            );
            mdc.Show();
            // The expression always evaluates to false, so the placeholder is hidden behind the
            // new panel. Each Show method below does the same.
            lbEmpty.Visible = lbEmpty.Visible && false;
            _currentPanel = mdc;
        }

        // Показать панель данных ответчика
        private void ShowSuitDefendant(ReplicaPhysicalperson person)
        {
            var pn = new PnIndividualData();
            // The panel stays hidden while its services and buttons are set up. Its Save button
            // stays disabled until ItemModify reports a change.
            pn.Visible = false;
            pn.Parent = gbWork;
            pn.Dock = DockStyle.Fill;
            pn.AcccounPickerService = _presenter.AcccounPickerService;
            pn.SuitService = (ISuitService)_presenter.SuitService;
            pn.AccountService = _presenter.AccountService;
            pn.PhysicalPersonService = _presenter.PhysicalPersonService;
            pn.LastChargeDate = _presenter.AcccounPickerService.GetLastChargeDate;
            pn.ButtonBottomVisible = false;
            pn.ButtonCenterVisible = false;
            pn.ButtonTopCaption = "Сохранить";
            pn.ButtonTopEnabled = false;
            pn.ClickTopButton += new EventHandler(SuitView_ClickTopButton);
            pn.ItemModify += new EventHandler<ItemModifyEventArgs>(SuitView_ItemModify);
            pn.Show();
            // The person is assigned after Show.
            pn.Physicaplerson = person;
            lbEmpty.Visible = lbEmpty.Visible && false;
            _currentPanel = pn;
        }

        // Показать решение суда
        private void ShowSuitCourtDecision(SuitCourtDecision courtDecision, bool history = false)
        {
            mdcSuitCourtDecisionData mdc;
            // In history mode, closing only refocuses the tree. Otherwise closing disposes the
            // panel and reselects the node through OnCloseChildPanel.
            if (history)
                mdc = new mdcSuitCourtDecisionData(_suit, _presenter.SuitService, courtDecision, null, new EventHandler(OnCloseHistoryChildPanel), new EventHandler<SuitDecisionApplyArgs>(OnApplyCourtDecision));
            else
                mdc = new mdcSuitCourtDecisionData(_suit, _presenter.SuitService, courtDecision, null, new EventHandler(OnCloseChildPanel), new EventHandler<SuitDecisionApplyArgs>(OnApplyCourtDecision));
            mdc.Visible = false;
            mdc.Parent = gbWork;
            mdc.Dock = DockStyle.Fill;
            mdc.Show();
            lbEmpty.Visible = lbEmpty.Visible && false;
            _currentPanel = mdc;
        }

        // Показать дело на принудительное исполнение
        private void ShowEnforcementProceeding(EnforcementProceeding item)
        {
            // The proceeding panel receives the state catalog. Its apply callback is
            // OnApplySuitHistory, and closing only refocuses the tree.
            var mdc = new mdcEnforcementProceeding(_suit, _allSuitStates, _presenter.SuitService, item, new EventHandler<SuitHistoryApplyArgs>(OnApplySuitHistory), new EventHandler(OnCloseHistoryChildPanel));
            mdc.Visible = false;
            mdc.Parent = gbWork;
            mdc.Dock = DockStyle.Fill;
            mdc.Show();
            lbEmpty.Visible = lbEmpty.Visible && false;
            _currentPanel = mdc;
        }

        // Показать отдельное состояние иска
        private void ShowChoosingHistory(SuitHistory suitHistory, bool isNewState = false)
        {
            mdcSuitOtherStateData mdc;
            // A new, unsaved state gets a close callback so the panel can be dismissed. Existing
            // histories open without one.
            if(isNewState)
                mdc =new mdcSuitOtherStateData(_suit, _presenter.SuitService, suitHistory, new EventHandler<SuitHistoryApplyArgs>(OnApplySuitHistory), new EventHandler(OnCloseChildPanel));
            else
                mdc = new mdcSuitOtherStateData(_suit, _presenter.SuitService, suitHistory, new EventHandler<SuitHistoryApplyArgs>(OnApplySuitHistory));
            mdc.Visible = false;
            mdc.Parent = gbWork;
            mdc.Dock = DockStyle.Fill;
            mdc.Show();
            lbEmpty.Visible = lbEmpty.Visible && false;
            _currentPanel = mdc;
        }

        // Показать отдельный исполнительный лист
        private void ShowExecutionWrits(WritOfExecutory exWrit, bool isNewState = false)
        {
            try
            {
                // The writ panel also receives the presenter. Errors while building it are
                // reported instead of thrown.
                var mdc = new mdcExecutionWrits(_suit, _presenter.SuitService, new EventHandler(OnApplyWrits), new EventHandler(OnCloseChildPanel), exWrit) { suitViewPresenter = _presenter };
                mdc.Visible = false;
                mdc.Parent = gbWork;
                mdc.Dock = DockStyle.Fill;
                mdc.Show();
                lbEmpty.Visible = lbEmpty.Visible && false;
                _currentPanel = mdc;
            }
            catch (Exception ex)
            {
                _presenter.ShowErrorMessage(ex);
            }
        }

        // Показать историю состояний иска
        private void ShowSuitHistories()
        {
            // Shows the whole history list; its apply callback is also OnApplySuitHistory.
            var mdc = new mdcSuitHistories(_suit, _presenter.SuitService, _suitHistories, new EventHandler<SuitHistoryApplyArgs>(OnApplySuitHistory));
            mdc.Visible = false;
            mdc.Parent = gbWork;
            mdc.Dock = DockStyle.Fill;
            mdc.Show();
            lbEmpty.Visible = lbEmpty.Visible && false;
            _currentPanel = mdc;
        }
        #endregion ----------------------------------------------------------------

        #region Обработка событий панели просмотра и изменения ---------------------
        /// <summary>
        /// Обработка изменения данных в исполнительных листах
        /// </summary>
        private void OnApplyWrits(object sender, EventArgs e)
        {
            // After a writ change the suit and the writ branch are reloaded, then the view is
            // marked as changed.
            ReloadPleaStatementInfo();
            _isChanged = true;
        }

        /// <summary>
        /// Обработка изменения состояний по иску
        /// </summary>
        private void OnApplySuitHistory(object sender, SuitHistoryApplyArgs e)
        {
            // Refreshes the view after a saved history. A null item, for example from a failed
            // lookup in ApplyEnforcementProceeding, is ignored.
            if (e.Item == null)
                return;
            // The suit is always reloaded, because a new state changes its state id, balances and
            // text.
            _suit = _presenter.SuitService.GetSuit(_suit.SuitId);
            FillMainSuitData();
            if (_currentPanel != null && _currentPanel is mdcSuitMainData)
                (_currentPanel as mdcSuitMainData).Suit = _suit;
            // Without RefreshAll the local lists are patched in place instead of being re-read.
            if (!e.RefreshAll)
            {
                if (_suitHistories == null)
                    _suitHistories = new List<SuitHistory>();
                // A known history_id replaces the entry at the same position. A new history with
                // no proceeding goes to the front; for example, ids [7, 5, 3] plus 9 become [9, 7,
                // 5, 3].
                int i = _suitHistories.FindIndex(h => h.history_id == e.Item.history_id);
                if (i >= 0)
                {
                    _suitHistories.RemoveAt(i);
                    _suitHistories.Insert(i, e.Item);
                }
                else
                    if (e.EnforcementItem == null)
                        _suitHistories.Insert(0, e.Item);
                    else
                    {
                        // A new history that carries a proceeding updates _suitEnProceedings
                        // instead of the history list: a known proceeding is replaced in place, a
                        // new one is inserted first. This list must already be loaded.
                        i = _suitEnProceedings.FindIndex(ep => ep.proceeding_id == e.EnforcementItem.proceeding_id);
                        if (i >= 0)
                        {
                            _suitEnProceedings.RemoveAt(i);
                            _suitEnProceedings.Insert(i, e.EnforcementItem);
                        }
                        else
                            _suitEnProceedings.Insert(0, e.EnforcementItem);
                    }
            }
            else
            {
                // RefreshAll reloads the decision, histories and proceedings from the service
                // instead of patching them.
                loadCourtDecision();
                FillCourtDecision();
                LoadSuitHistories();
                LoadEnforcementProceedings();
            }
            loadSuitAllPricess();
            // A removed item is not reselected, so no panel opens for a deleted entry.
            FillSuitHistories(e.Item.history_removed ? null : e.Item);
            if (_suit.suitType == ESuitType.estWritStatement)
                FillEnforcementProceeding(e.Item.history_removed ? null : e.EnforcementItem);
            if (_suit.suitType == ESuitType.estPleaStatement)
            {
                // Writs are always re-read for plea statements, since a state change can affect
                // them.
                LoadExecutionWrits();
                FillExecutionWrits();
            }
            SetButtonsEnabled();
            _isChanged = true;
        }

        /// <summary>
        /// Обработка изменения состояний по иску
        /// </summary>
        private bool DoApplySuitState(SuitHistory oldHistory, SuitHistory newHistory)
        {
            // Special path for the "documents to withdrawal" state, which is linked to write-off
            // registers. A new history needs an unapproved register chosen by the user. An
            // existing one asks for confirmation first when the suit is already in a register.
            bool retValue = false;
            if (oldHistory.is_new)
            {
                var docService = _presenter.documentService;
                // Registers of the given document type, from DateTime.MinValue to now and for the
                // suit's service group. A null result counts as empty, and approved registers are
                // filtered out.
                var docs = (docService.GetDocumentsByFilters(new DocumentType() { Id = 3, Name = "Реестр на списание на основании постановлений ОСП" }, false, DateTime.MinValue, DateTime.Now, String.Empty, _suit.ServiceGroupId) ?? new List<DocumentPeriod>()).Where(doc => !doc.IsApproved).ToList();
                if (docs.Count > 0)
                {
                    DocumentPeriod docPeriod = null;
                    // All three steps must succeed: a register chosen, a non-null register, and
                    // the state applied with it. Only then is the result true and the view
                    // refreshed.
                    if (_presenter.ChooseDocumentPeriod(docs, out docPeriod) && docPeriod != null && _presenter.ApplySuitState(oldHistory, out newHistory, docPeriod))
                    {
                        retValue = true;
                        OnApplySuitHistory(null, new SuitHistoryApplyArgs() { Item = newHistory });
                    }
                }
                else
                {
                    Informant.ShowWarning("Не обнаружены реестры списания на основании постановлений ОСП", ButtonsSet.OK);
                    return false;
                }
            }
            else
            {
                // When the suit already appears in a register, the user is warned that cancelling
                // removes it from there, and may stop.
                if (_presenter.SuitService.DocumentExist(_suit.SuitId))
                {
                    if (Informant.ShowQuestion(
                        "Подтвердите отмену состояния:", 
                        String.Format("{0}{1}{2}", "Омена данного состояния повлечёт удаление данного документа из реестра на списание!", Environment.NewLine, "Продолжить?"), 
                        DialogType.YesNo) != DialogResult.Yes)
                        return false;
                }
                if (_presenter.ApplySuitState(oldHistory, out newHistory))
                {
                    retValue = true;
                    OnApplySuitHistory(null, new SuitHistoryApplyArgs() { Item = newHistory });
                }
            }
            return retValue;
        }

        /// <summary>
        /// Обработка изменения состояний по иску
        /// </summary>
        private bool ApplySuitHistory(SuitHistory suitHistory)
        {
            // Saves one history entry and returns whether it was saved. Callers use the result;
            // OnCheckNewSuitState restores history_removed when it is false.
            bool retValue = false;
            if (suitHistory == null)
                return false;
            SuitHistory newHistory = (SuitHistory)suitHistory.Clone();
            // The "documents to withdrawal" state goes through DoApplySuitState. Every other state
            // is applied directly, and the saved copy is passed to OnApplySuitHistory.
            if (suitHistory.history_suit_state_id == _allSuitStates.First(st => st.str_id == "documents to withdrawal").suit_state_id)
                retValue = DoApplySuitState(suitHistory, newHistory);
            else if (_presenter.ApplySuitState(suitHistory, out newHistory))
            {
                OnApplySuitHistory(null, new SuitHistoryApplyArgs() { Item = newHistory });
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// Обработка изменения решения суда (добавление/правка)
        /// </summary>
        private void ApplySuitCourtDecision(SuitCourtDecision courtDecision)
        {
            if (courtDecision == null)
                return;
            SuitCourtDecision newCourtDecision = (SuitCourtDecision)courtDecision.Clone();
            // On success, the saved copy from the presenter, not the input, drives the refresh.
            if (_presenter.ApplyCourtDecision(courtDecision, out newCourtDecision))
                OnApplyCourtDecision(null, new SuitDecisionApplyArgs { Item = newCourtDecision });
        }

        /// <summary>
        /// Обработка изменения исполнительного производства (добавление/правка)
        /// </summary>
        private void ApplyEnforcementProceeding(SuitHistory item)
        {
            if (item == null)
                return;
            // Loads the proceeding whose id equals the history id, copies the history's removed
            // flag onto it and saves it.
            EnforcementProceeding _ep = _presenter.SuitService.GetEnforcementProceeding(item.history_id, false, true);
            if (_ep != null)
            {
                bool ret = false;
                _ep.proceeding_removed = item.history_removed;
                _ep = _presenter.SuitService.ApplyEnforcementProceeding(_ep, out ret);
                if (ret && _ep != null)
                {
                    // Re-reads the suit's histories and picks the one with the proceeding's id and
                    // type "enforcement_proceeding". When none matches, FirstOrDefault gives null
                    // and OnApplySuitHistory ignores it.
                    var histories = _presenter.SuitService.GetSuitHistories(_ep.proceeding_suit_id);
                    if (histories != null)
                        OnApplySuitHistory(null, new SuitHistoryApplyArgs { Item = histories.FirstOrDefault(h => h.history_id.Equals(_ep.proceeding_id) && h.history_type.Equals("enforcement_proceeding")) });
                }
            }
        }
        
        /// <summary>
        /// Обработка закрытия панели просмотра по истории
        /// </summary>
        private void OnCloseHistoryChildPanel(object sender, EventArgs e)
        {
            // History-mode panels close by returning focus to the tree; the panel itself stays in
            // place.
            tvSuitShema.Focus();
        }

        /// <summary>
        /// Обработка изменения решения суда (добавление/правка)
        /// </summary>
        private void OnApplyCourtDecision(object sender, SuitDecisionApplyArgs e)
        {
            if (e.Item == null)
                return;
            if (e.Item == null)
                return;
            // The suit, balances, decision, main branch, decision branch and history list are all
            // reloaded, since a decision can change each of them.
            _suit = _presenter.SuitService.GetSuit(_suit.SuitId);
            loadSuitAllPricess();
            _courtDecision = _presenter.GetSuitCourtDecision(_suit.SuitId, true);
            FillMainSuitData();
            FillCourtDecision();
            if (_currentPanel != null && _currentPanel is mdcSuitMainData)
            {
                (_currentPanel as mdcSuitMainData).Suit = _suit;
                (_currentPanel as mdcSuitMainData).CourtDecision = _courtDecision;
            }
            _suitHistories = _presenter.GetSuitHistories(_suit.SuitId);
            FillSuitHistories();
            if (_courtDecision != null)
            {
                var item = e.Item;
                // When the saved decision is the current one, _currentNode is set to the decision
                // root before its first child is selected. AfterSelect then sees the same top
                // branch and keeps an open panel instead of rebuilding it.
                if (item.Equals(_courtDecision))
                {
                    var nodeRoot = tvSuitShema.Nodes[tvSuitShema.Nodes.IndexOfKey("tnCourtDecision")];
                    if (nodeRoot == null)
                        return;
                    _currentNode = nodeRoot;
                    // Nodes[0] exists because FillCourtDecision adds a child whenever
                    // _courtDecision is not null.
                    tvSuitShema.SelectedNode = _currentNode.Nodes[0];
                }
            }
            SetButtonsEnabled();
            _isChanged = true;
        }

        /// <summary>
        /// Обработка закрытия текущей панели просмотра выбранного объекта
        /// </summary>
        private void OnCloseChildPanel(object sender, EventArgs e)
        {
            // Only UserControl senders are handled. A closing writ panel sends the view back to
            // the main branch; other panels reopen their own branch.
            if (sender == null)
                return;
            if (!(sender is UserControl))
                return;
            if (sender is mdcExecutionWrits)
                _currentNode = tvSuitShema.Nodes[tvSuitShema.Nodes.IndexOfKey("tnMain")];
            DropCurrentPanel();
            tvSuitShema.Focus();
            tvSuitShema.SelectedNode = _currentNode;
            // The handler is called directly, because assigning a node that is already selected
            // raises no AfterSelect. With no panel left, the branch is rebuilt, and a null
            // _currentNode makes AfterSelect return.
            tvSuitShema_AfterSelect(this, new TreeViewEventArgs(_currentNode));
        }

        /// <summary>
        /// Обработка обновления записи на панели просмотра и редактирования физлица
        /// </summary>
        private void SuitView_ItemModify(object sender, ItemModifyEventArgs e)
        {
            // Keeps the Save button in line with the panel's modified state.
            if (_currentPanel is PnIndividualData)
                (_currentPanel as PnIndividualData).ButtonTopEnabled = e.modifyed;
        }

        /// <summary>
        /// Обработка события нажатия кнопки "Сохранить" - сохранение панели просмотра и редактирования физлица
        /// </summary>
        private void SuitView_ClickTopButton(object sender, EventArgs e)
        {
            var pn = _currentPanel as PnIndividualData;
            // Invalid input, or any answer other than Yes (No or Cancel), stops the save.
            if (!pn.IsValid)
                return;
            if (Informant.ShowQuestion("Сохранение записи физлица", "Сохранить изменения?", DialogType.YesNoCancel) != DialogResult.Yes)
                return;
            try
            {
                if (_presenter.SavePhysicalperson(pn.Physicaplerson))
                {
                    // After saving, the person is re-read from the service into the panel. The
                    // defendants are then reloaded and redrawn so the tree shows the saved data.
                    pn.Physicaplerson = new ReplicaPhysicalperson(_presenter.SuitService.GetPhysicalPerson(pn.Physicaplerson.Id));
                    pn.ButtonTopEnabled = pn.IsModified;
                    loadSuitDefendants();
                    FillDefendants();
                    _isChanged = true;
                    Informant.ShowApply("Сохранение записи физлица", "Изменения сохранены.");
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex, "support@vendor.example");
            }
        }
        #endregion -------------------------------------------------------------------

        /// <summary>
        /// Перезагурзка информации по обслуживанию
        /// </summary>
        private void ReloadPleaStatementInfo()
        {
            // Reloads the suit and, for plea statements, the writ branch, then updates whichever
            // detail panel is open.
            _suit = _presenter.SuitService.GetSuit(_suit.SuitId);
            if (_suit.suitType == ESuitType.estPleaStatement)
            {
                LoadExecutionWrits();
                FillExecutionWrits();
            }
            FillMainSuitData();

            if (_currentPanel != null)
            {
                if (_currentPanel is mdcSuitMainData)
                {
                    (_currentPanel as mdcSuitMainData).Suit = _suit;
                }
                else if (_currentPanel is mdcExecutionWrits)
                {
                    var nodeRoot = tvSuitShema.Nodes[tvSuitShema.Nodes.IndexOfKey("tnWwritOfExecution")];
                    if (nodeRoot == null)
                        return;
                    // _currentNode is set before the first writ is selected, so AfterSelect keeps
                    // the open writ panel. At least one writ child must exist.
                    _currentNode = nodeRoot;
                    tvSuitShema.SelectedNode = _currentNode.Nodes[0];
                }
            }
        }

        /// <summary>
        /// Изменение состояния иска из панели основных атрибутов
        /// </summary>
        private void OnCheckNewSuitState(object sender, EventArgs e)
        {
            // The main panel passes the chosen SuitState as sender. Choosing the suit's current
            // state, when that state has for_return_prior set, cancels it; choosing any other
            // state starts setting it.
            if (_suit == null)
                return;
            if (_presenter.SuitService == null) return;
            var state = (SuitState)sender;
            if (state == null)
                return;
            // Последнее состояние - отмена
            if (state.suit_state_id == _suit.SuitStateId && state.for_return_prior)
            {
                // отмена состояния "Получен исполнительный лист" - физическое удаление всех исполнительных листов и связанных с ними элементов
                if (state.str_id == "obtained writ of execution" && _suit.suitType == ESuitType.estPleaStatement)
                {
                    // The description shown depends on suit type. This branch only runs for
                    // suit statements, so state.description is what is used.
                    if (Informant.ShowQuestion("В Н И М А Н И Е!!!", String.Format("Отмена состояния \"{0}\"{1}спровоцирует физическое удаление исполнительных листов!{1}Продолжить отмену?", _suit.suitType == ESuitType.estPleaStatement ? state.description : state.description_writ, Environment.NewLine), DialogType.YesNo) != DialogResult.Yes)
                        return;
                    // Cancelling "obtained writ of execution" on a plea statement deletes every
                    // writ. The suit and writ branch are reloaded only when that succeeds.
                    if (_presenter.DropAllWritsOfExecution(_suit.SuitId))
                    {
                        ReloadPleaStatementInfo();
                        _isChanged = true;
                        Informant.ShowApply("Удаление выполнено успешно.");
                    }
                }
                // отмена всех состояний кроме "Получен исполнительный лист"
                else
                {
                    // On a plea statement with any writ not in the "deleted" state, other states
                    // can only be cancelled from the writ panel.
                    if (_suitExWrits != null && _suitExWrits.Where(_w => _w.writ_state.str_id != "deleted").Count() > 0 && _suit.suitType == ESuitType.estPleaStatement)
                    {
                        Informant.ShowWarning(String.Format("Отмена состояния \"{0}\"{1}возможна лишь из панели исполнительных листов!", state.description, Environment.NewLine), ButtonsSet.OK);
                        return;
                    }
                    if (Informant.ShowQuestion("Подтвердите отмену состояния:", String.Format("Отменить состояние \"{0}\"?", state.description)) != DialogResult.Yes)
                        return;
                    // Among non-removed histories in the current state, the one with the highest
                    // history_id is cancelled. For example, ids 4, 11 and 8 give 11.
                    var suitHistoryList = _suitHistories.FindAll(_wh => _wh.history_suit_state_id == _suit.SuitStateId && !_wh.history_removed);
                    if (suitHistoryList != null && suitHistoryList.Count > 0)
                    {
                        SuitHistory item = suitHistoryList.FirstOrDefault(_sh => _sh.history_id == suitHistoryList.Max(_mh => _mh.history_id));
                        if (item != null)
                        {
                            if (item.history_is_court_decision)
                            {
                                // A decision history is cancelled through the current
                                // _courtDecision rather than through the history item, so a
                                // decision must be loaded.
                                _courtDecision.decision_removed = true;
                                ApplySuitCourtDecision(_courtDecision);
                            }
                            else if (item.history_is_enforcement_proceeding)
                            {
                                item.history_removed = true;
                                ApplyEnforcementProceeding(item);
                            }
                            else
                            {
                                // The removed flag is set before saving and reset when the save
                                // fails, so the local list matches what was stored.
                                item.history_removed = true;
                                if (!ApplySuitHistory(item))
                                    item.history_removed = false;
                            }
                        }
                        else
                            Informant.ShowCancel("Ошибка", String.Format("Ошибка поиска состояния \"{0}\" второго уровня", state.description), ButtonsSet.OK);
                    }
                    else
                        Informant.ShowCancel("Ошибка", String.Format("Ошибка поиска состояния \"{0}\" первого уровня", state.description), ButtonsSet.OK);
                }
            }
            // Установка нового состояния
            else
            {
                // Setting a new state requires a Yes; Cancel and No both stop.
                if (Informant.ShowQuestion("Подтвердите установку состояния:", String.Format("Установить состояние \"{0}\"?", state.description), DialogType.YesNoCancel) != DialogResult.Yes)
                    return;
                // These two states open an entry panel instead of writing a history directly. A
                // writ statement getting a writ of execution, or a plea getting a court decision,
                // opens an empty decision form. A plea getting a writ of execution opens an empty
                // writ panel. Other combinations only drop the current panel.
                if (state.str_id == "obtained writ of execution" || state.str_id == "obtained court decision")
                {
                    DropCurrentPanel();
                    switch (_suit.suitType)
                    { 
                        case ESuitType.estWritStatement:
                            switch (state.str_id)
                            { 
                                case "obtained writ of execution":
                                    ShowSuitCourtDecision(new SuitCourtDecision() { decision_suit_id = _suit.SuitId });
                                    break;
                            }
                            break;
                        case ESuitType.estPleaStatement:
                            switch (state.str_id)
                            {
                                case "obtained court decision":
                                    ShowSuitCourtDecision(new SuitCourtDecision() { decision_suit_id = _suit.SuitId });
                                    break;
                                case "obtained writ of execution":
                                    ShowExecutionWrits(null, true);
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    /*
                     * Записываем выбранное состояние, контролируя возможность его установки
                     */
                    if (state.suit_state_id == 15 || state.suit_state_id == 16)
                    {
                        // Defendant selection loop for the two state ids checked above. Each pass
                        // re-reads the candidate defendants. A loop that assigns defendants runs
                        // again only when ApplySuitDefendants succeeds; choosing from the list
                        // always ends the method with a return.
                        bool ok = false;
                        List<SuitDefendant> sdList = null;
                        do
                        {
                            ok = false;
                            var ssdsList = _presenter.SuitService.GetSuitDefendantToSelectFromSuitList(new long[] { _suit.SuitId }, out ok);
                            // A failed or null lookup ends the method silently. Having no
                            // candidates and no defendants shows a warning.
                            if (!ok) // Если сбой операции
                                return;
                            if (ssdsList == null) // Если ни одного значения по данному иску в спехе не найдено (ИРРЕАЛЬНЫЙ ВАРИАНТ)
                                return;
                            if (ssdsList.Count <= 0 && (_suitDefendants == null || _suitDefendants.Count == 0))
                            {
                                Informant.ShowWarning("Не обнаружено ни одного должника!", ButtonsSet.OK);
                                return;
                            }
                            bool chooseFromList = true;
                            List<SuitDefendant> shows = null;
                            // With no candidates and a state id at or above 14 for writ statements
                            // (10 otherwise), the defendants with defendant_id -1 are collected.
                            // If every defendant is such a computed entry, for example 3 of 3,
                            // chooseFromList becomes false and the user is asked to assign
                            // defendants.
                            if (ssdsList.Count <= 0 && _suit.SuitStateId >= (_suit.suitType == ESuitType.estWritStatement ? 14 : 10))
                            {
                                shows = new List<SuitDefendant>();
                                foreach (var sd in _suitDefendants)
                                {
                                    if (sd.defendant_id.Equals(-1))
                                        shows.Add(sd);
                                }
                                chooseFromList = !shows.Count.Equals(_suitDefendants.Count);
                            }
                            // The assign branch seeds the dialog with the computed defendants. The
                            // picked entries become explicit defendants with no writ (-1), not
                            // owners, not manual, and a 1/1 share; the loop condition then saves
                            // them.
                            if (!chooseFromList)
                            {
                                if (Informant.ShowQuestion(String.Format("К данному документу ответчики не назначены явно, используются расчётные данные по периоду документа (ответственный и зарегистрированные в период документа)!{0}Назначить ответчиков?", Environment.NewLine)) != DialogResult.Yes)
                                    return;
                                fmChooseDefendant fm2 = new fmChooseDefendant();
                                fm2.SetFromSuitDefendants(shows);
                                fm2.Text = "Укажите физлиц(о), которые являются ответчиком по текущему документу. отказ - кл.\"Esc\":";
                                fm2.ShowDialog(Application.OpenForms[0]);
                                // A null result means the dialog was dismissed; the state change
                                // is abandoned with a warning.
                                if (fm2.SuitDefendantList == null)
                                {
                                    Informant.ShowWarning(String.Format("{0}{1}{2}", "Выбор не выполнен!", Environment.NewLine, "Переход отменен..."), ButtonsSet.OK);
                                    return;
                                }
                                sdList = new List<SuitDefendant>();
                                foreach (var ssds in fm2.SuitDefendantList)
                                {
                                    SuitDefendant sd = new SuitDefendant(ssds.defendant_id) { Id = ssds.physicalperson_id, suit_id = ssds.suit_id, writ_id = -1, is_owner = false, is_manual = false, numerator_property = 1, denominator_property = 1 };
                                    sdList.Add(sd);
                                }
                            }
                            else
                            {
                                fmChooseDefendant fm2 = new fmChooseDefendant();
                                fm2.SuitDefendantList = ssdsList;
                                fm2.Text = "Укажите должника из списка, отказ - кл. \"Esc\":";
                                fm2.ShowDialog(Application.OpenForms[0]);
                                if (fm2.SuitDefendantList == null)
                                {
                                    Informant.ShowWarning(String.Format("{0}{1}{2}", "Выбор не выполнен!", Environment.NewLine, "Переход отменен..."), ButtonsSet.OK);
                                    return;
                                }
                                // Builds an unsaved proceeding in the chosen state, with the
                                // change date set to now and the transfer date to the previous
                                // day. The suit's balances are copied: balance 1500, duty 300 and
                                // penalty 75 become debt 1500, duty 300 and penalty 75.
                                var ep = new EnforcementProceeding() { proceeding_suit_id = _suit.SuitId, proceeding_state=state.Clone(state), proceeding_date_change= DateTime.Now, proceeding_date_transfer=DateTime.Now.AddDays(-1), proceeding_duty=_suit.duty_balance, proceeding_penalty=_suit.penalty_balance, proceeding_debt=_suit.Balance };
                                ep.proceeding_defendantes = new List<SuitDefendant>();
                                foreach (var item in fm2.SuitDefendantList)
                                {
                                    // Each chosen person is matched to a defendant by Id or,
                                    // failing that, through a guardianship list. In the
                                    // guardianship case the shared defendant object's
                                    // physicalperson_id is overwritten with the chosen person's
                                    // id.
                                    var sd = _suitDefendants.FirstOrDefault(_s => _s.Id == item.physicalperson_id);
                                    if (sd != null)
                                        ep.proceeding_defendantes.Add(sd);
                                    else
                                    {
                                        sd = _suitDefendants.FirstOrDefault(_s => _s.guardianships != null && _s.guardianships.Contains(item.physicalperson_id));
                                        if (sd != null)
                                        {
                                            sd.physicalperson_id = item.physicalperson_id;
                                            ep.proceeding_defendantes.Add(sd);
                                        }
                                    }
                                }
                                // Nothing is saved here. The proceeding is opened in its panel,
                                // whose apply callback is OnApplySuitHistory.
                                fm2.Dispose();
                                DropCurrentPanel();
                                ShowEnforcementProceeding(ep);
                                return;
                            }
                        } while (_presenter.SuitService.ApplySuitDefendants(_suit.SuitId, sdList, -1, DefendentApplyMode.edamBySuit));
                    }
                    else
                    {
                        // Any other state becomes a history entry dated now.
                        var suitHistory = new SuitHistory()
                        {
                            history_suit_id = _suit.SuitId,
                            history_suit_state_id = state.suit_state_id,
                            history_state_change_date = DateTime.Now,
                            history_suit_state_caption = state.description
                        };
                        // States with a date or link caption open a new-state panel so the user
                        // can fill those values, with the date prefilled to now. Other states are
                        // saved immediately.
                        if (!String.IsNullOrEmpty(state.state_date_title) || !String.IsNullOrEmpty(state.state_link_title))
                        {
                            suitHistory.history_value_caption = state.state_link_title;
                            suitHistory.history_value_date_caption = state.state_date_title;
                            if (!String.IsNullOrEmpty(state.state_date_title))
                                suitHistory.history_value_date = DateTime.Now;
                            DropCurrentPanel();
                            ShowChoosingHistory(suitHistory, true);
                        }
                        else
                            ApplySuitHistory(suitHistory);
                    }
                }
            }
        }

        /// <summary>
        /// When the new defendant list is saved, it replaces the local list and the branch is
        /// redrawn. When it is not, the old list is pushed back into the current panel, which is
        /// assumed to be the main data panel.
        /// </summary>
        private void OnDefendantesListUpdate(object sender, DefendantesListUpdatingArgs e)
        {
            if (_presenter.ApplySuitDefendants(_suit.SuitId, e.list))
            {
                _suitDefendants = e.list;
                FillDefendants();
                _isChanged = true;
            }
            else
                (_currentPanel as mdcSuitMainData).Items = _suitDefendants;
        }

        // Кнопка создания иска
        private void btCreateSuitStatement_Click(object sender, EventArgs e)
        {
            // Creates a plea statement from this writ statement, ending at the month chosen in
            // CheckPeriod. A returned id of 0 or less leaves the form unchanged.
            if (Informant.ShowQuestion("Подтвердите удаление", "Создать исковое заявление?", DialogType.YesNo) != DialogResult.Yes)
                return;
            bool checkResult = false;
            DateTime[] checkPeriod = CheckPeriod(out checkResult);
            if (!checkResult)
                return;
            Cursor.Current = Cursors.WaitCursor;
            var id = _presenter.CreateSuitByWritStatement(_suit.SuitId, checkPeriod[1]);
            try
            {
                if (id > 0)
                {
                    _suit = _presenter.SuitService.GetSuit(id);
                    FillFormControls(_suit);
                    // Set after FillFormControls, because loadSuit clears it.
                    _isChanged = true;
                    Informant.ShowApply("Замена заявления успешно завершена.");
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Double-clicking the judicial sector node, which carries a JudicialSector tag, opens a
        /// menu of all sectors at the node's top-left corner. A new menu is built each time, and
        /// other nodes lose any menu they had.
        /// </summary>
        private void tvSuitShema_DoubleClick(object sender, EventArgs e)
        {
            if (sender != null&&sender is TreeView)
            {
                var tView=(TreeView)sender;
                var node = tView.SelectedNode;
                if (node == null)
                    return;
                node.ContextMenuStrip = null;
                if (node.Tag != null && node.Tag is JudicialSector)
                {
                    ContextMenuStrip ms = new ContextMenuStrip();
                    var sectors = _presenter.SuitService.GetJudicialSectors();
                    if (sectors != null && sectors.Count() > 0)
                    {
                        ToolStripItem tsmi;
                        foreach (var sector in sectors)
                        {
                            tsmi = ms.Items.Add(sector.js_description);
                            tsmi.Tag = sector;
                            tsmi.Click += new EventHandler(ts_Click);
                        }
                    }
                    node.ContextMenuStrip = ms;
                    ms.Show(tvSuitShema, new Point(node.Bounds.X, node.Bounds.Y));
                }
            }
        }

        /// <summary>
        /// Saves the chosen sector's js_id, as text, into the suit's "judicial sector" attribute
        /// after confirmation. Then it re-reads the suit and redraws the main branch.
        /// </summary>
        void ts_Click(object sender, EventArgs e)
        {
            var item = (ToolStripItem)sender;
            if (item.Tag == null)
                return;
            if (!(item.Tag is JudicialSector))
                return;
            if (Informant.ShowQuestion(String.Format("Установить судебный участок «{0}»?", ((JudicialSector)item.Tag).js_description)) != DialogResult.Yes)
                return;
            if (_presenter.SuitService.UpdateSuitAttributeValue(_suit.SuitId, "judicial sector", ((JudicialSector)item.Tag).js_id.ToString()))
            {
                _suit = _presenter.SuitService.GetSuit(_suit.SuitId);
                if (_suit != null)
                    FillMainSuitData();
                else
                {
                    // When the suit cannot be re-read, the view returns to the previous screen in
                    // the same way as btnRefresh_Click.
                    Informant.ShowWarning("Запись не найдена", String.Format("Документ не найден!{0}Возможно данный документ был удалён.", Environment.NewLine), ButtonsSet.OK);
                    _isChanged = true;
                    btReturn_Click(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Asks for the end month of the new statement, starting from the suit's payment period. ok
        /// is true only when the dialog returns OK. Otherwise the suit's own period is returned,
        /// and callers ignore it.
        /// </summary>
        private DateTime[] CheckPeriod(out bool ok) 
        {
            ok = false;
            DateTime[] ret = null;
            var fm = new CheckPeriodDialog(_suit.PaymentPeriodStart, _suit.PaymentPeriodEnd, new Point(0, 0), String.Format("Укажите конечный месяц задолженности по формируемому исковому заявлению.{0}Начальный месяц будет расчитан на текущий момент по фактическому наличию задолжненности.{0}Месяц не должен участвовать в других активных документах!", Environment.NewLine), false, false, false, true);
            if (fm.ShowDialog(Application.OpenForms[0]) == DialogResult.OK)
            {
                ok = true;
                ret = new DateTime[] { fm.BeginPeriod, fm.EndPeriod };
            }
            else
                ret = new DateTime[] { _suit.PaymentPeriodStart, _suit.PaymentPeriodEnd };
            // The dialog is disposed whether it was accepted or not, after its period values have
            // been copied.
            fm.Dispose();
            return ret;
        }

    }
}
