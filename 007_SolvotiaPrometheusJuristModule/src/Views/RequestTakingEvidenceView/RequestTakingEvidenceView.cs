/*
 * Lets the user pick a court type, a court sector and optionally a judge, then builds a document
 * for the active suit and shows it in the embedded preview. On load the presenter is readied
 * first, then one toggle button is built per court type and the first is checked. Checking a type
 * loads its sectors and preselects the suit's current sector. Checking a sector refills the judge
 * list and preselects that sector's judge. Run passes the sector's appeal text and the judge name
 * to the presenter, which prepares and shows the data set.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI.Constants;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.JuristModule.Views.RequestTakingEvidenceView
{
    [SmartPart]
    public partial class RequestTakingEvidenceView : PrometheusView, IRequestTakingEvidenceView
    {
        #region Fields

        #region Declarations

        /// <summary>
        /// Must be set through SetActiveSuit before the view loads, because checking a court type
        /// reads its SuitId.
        /// </summary>
        private Suit _activeSuit = null;
        /// <summary>
        /// Sector behind the checked sector button. It stays null when the button's Tag is not a
        /// JudicialSector, and the report then gets an empty destination.
        /// </summary>
        private JudicialSector _currJudicialSector = null;
        private RequestTakingEvidenceViewPresenter _presenter;
        private DataSet _reportDs = new DataSet();

        #endregion

        #endregion

        #region Constructor
        public RequestTakingEvidenceView()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// The ObjectBuilder creates a new presenter and injects it here, and the setter links the
        /// presenter back to this view.
        /// </summary>
        [CreateNew]
        public RequestTakingEvidenceViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion

        #region EventHandlers

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Has to run before FillJudicialSector, since the presenter fetches the services that
            // the lists are loaded from.
            _presenter.OnViewReady();
            FillJudicialSector();
        }

        /// <summary>
        /// With clearList the combo is emptied and hidden. Otherwise it gets every judge plus a "Не
        /// выводить" entry at index 0, which GenerateReport treats as no judge.
        /// </summary>
        private void FillJudgesList(bool clearList = false)
        {
            cmbJudges.Items.Clear();
            //Учитываем вариант, когда нам не нужно выводить судьи, 
            //например если формируем документ для вышестоящего суда со списком из множества нижестоящих судов
            if (clearList)
            {
                cmbJudges.Visible = false;
                return;
            }
            var judges = _presenter.GetJudges();
            foreach (var judge in judges)
            {
                // The Judge objects themselves are stored, so that IndexOf can later find a
                // sector's judge among them.
                cmbJudges.Items.Add(judge);
            }

            //если индекс 0 выбран, то программа выдаст ошибку, поэтому добавляем сразу пустой элемент
            cmbJudges.Items.Insert(0, new Judge() { judge_id = -2, judge_name = "Не выводить" });

            if (cmbJudges.Items.Count > 0)
            {
                cmbJudges.Visible = true;
                // Index 0 is the placeholder entry inserted above.
                cmbJudges.SelectedIndex = 0;
            }
            return;

        }

        /// <summary>
        /// Создание RadioButton[] для объектов
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parent"></param>
        /// <param name="sufix"></param>
        /// <param name="items"></param>
        /// <param name="onButtonCheck"></param>
        private void CreateObjectRadioButton<T>(Panel parent, string sufix, List<T> items, EventHandler onButtonCheck)
        {
            // Goes from last to first, because disposing a control removes it from the parent's
            // collection and shifts the later indexes.
            for (int i = parent.Controls.Count - 1; i >= 0; i--)
            {
                parent.Controls[i].Dispose();
            }

            // Buttons are stacked 23 pixels apart from a top margin of 4, so the item with i0 = 2
            // gets Top = 50. Each is named rb{sufix}_{i0}, and that name is how a button is found
            // again by list index.
            RadioButton[] to_buttons = new RadioButton[items.Count];
            int i0 = 0;
            foreach (T t in items)
            {
                to_buttons[i0] = new RadioButton()
                {
                    Appearance = Appearance.Button,
                    Parent = parent,
                    AutoSize = false,
                    FlatStyle = FlatStyle.Flat,
                    Left = 4,
                    Top = (i0 * 23) + 4,
                    Height = 23,
                    Width = parent.Width - 8,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    Tag = t,
                    Text = t.ToString(),
                    AutoEllipsis = true,
                    TabStop = true,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Cursor = Cursors.Hand,
                    Name = string.Format("rb{0}_{1}", sufix, i0),
                    Padding = new Padding(0, 0, 0, 0)
                };
                // With Appearance.Button, a checked button is shown with this back colour.
                to_buttons[i0].FlatAppearance.CheckedBackColor = PrometheusColor.AddressPanelBackColor;
                i0++;
                // i0 was already incremented, so i0 - 1 is the button just created.
                to_buttons[i0 - 1].Click += new EventHandler(onButtonCheck);
            }
        }

        public void FillJudicialSector()
        {
            var allJudicialSectorTypes = _presenter.GetAllJudicialSectorTypes();

            //fill panel jsType
            this.CreateObjectRadioButton(pnJsType, "JudicialSectorType", allJudicialSectorTypes,
                     new System.EventHandler(JudicialSectorTypes_Check));

            // Buttons are added to the panel in list order, so Controls[0] is the first type.
            // Setting Checked does not raise Click, so the handler is called directly.
            if (allJudicialSectorTypes.Count > 0)
            {
                RadioButton btn = (RadioButton)pnJsType.Controls[0];
                btn.Checked = true;
                JudicialSectorTypes_Check(btn, new EventArgs());
            }
        }

        private void JudicialSectorTypes_Check(object sender, EventArgs e)
        {
            // The type's id and the suit id are used to fetch the suit's current sector of this
            // type.
            if (!(sender is RadioButton)) return;

           
            // Текущий судебный участок
            var currentSector = _presenter.GetCurrentJudicialSector(_activeSuit.SuitId, ((sender as RadioButton).Tag as JudicialSectorType).jst_id);
            // Судебные участки по типу суда
            var sectors = _presenter.SetJudicialSectorsByJudicialSectorType(((sender as RadioButton).Tag as JudicialSectorType).jst_id);

            // Hides the judge list until a sector is checked. If no sector gets selected, the
            // combo keeps SelectedIndex -1 and the report gets no judge.
            FillJudgesList(true);

            //setControl
            this.CreateObjectRadioButton(pnJSector, "JudicialSector", sectors,
                     new System.EventHandler(JudicialSector_Check));
            // IndexOf returns -1 when the current sector is not in the list. The lookup then asks
            // for "rbJudicialSector_-1", finds nothing, and no sector is checked.
            int currentSectorIndex = sectors.IndexOf(currentSector);
            RadioButton rb = (RadioButton)pnJSector.Controls[string.Format("rbJudicialSector_{0}", currentSectorIndex)];
            if (rb != null)
            {
                rb.Checked = true;
                // Raised by hand for the same reason as with the type buttons: setting Checked
                // fires no Click.
                JudicialSector_Check(rb, new EventArgs());
            }
                
        }

        private void JudicialSector_Check(object sender, EventArgs e)
        {
            if (!(sender is RadioButton)) return;

            var rb = (RadioButton)sender;
            if (rb.Tag == null)
            {
                _currJudicialSector = null;
                return;
            }
            else
            {
                if (!(rb.Tag is JudicialSector))
                {
                    _currJudicialSector = null;
                    return;
                }
                else
                {
                    _currJudicialSector = (JudicialSector)rb.Tag;
                }

            }

            int currentJudgeIndex = 0;

            //fill cmbJudges
            FillJudgesList(false);
           
            // With no judge on the sector, index 0 (the "Не выводить" placeholder) stays selected.
            // If the judge is not found among the items, IndexOf gives -1 and no item is selected.
            if (_currJudicialSector.judge != null)
            {
                currentJudgeIndex = cmbJudges.Items.IndexOf(_currJudicialSector.judge);
            }
            cmbJudges.SelectedIndex = currentJudgeIndex;
        }

        #endregion
        #region Members

        /// <summary>
        /// Сеттер активного иска
        /// </summary>
        /// <param name="suit">Иск юр отдела</param>
        public void SetActiveSuit(Suit suit)
        {
            _activeSuit = suit;
        }
        
        public void GenerateReport()
        {
            // The presenter reads ActiveSuit while preparing the data set, so it is handed over
            // first.
            _presenter.ActiveSuit = _activeSuit;

            Cursor.Current = Cursors.WaitCursor;
            
            // Index 0 is the placeholder and -1 means nothing is selected, and both yield an empty
            // judge name.
            string judge = cmbJudges.SelectedIndex <= 0 ? string.Empty : ((Judge)cmbJudges.SelectedItem).judge_name;
            // The destination is the sector's js_appeal, or empty when there is no sector or no
            // appeal text.
            string destination = _currJudicialSector == null ? string.Empty : (_currJudicialSector.js_appeal ?? string.Empty);

            try
            {
                _reportDs = _presenter.PrepareDataSet(destination, judge);
                // A null data set leaves the preview as it was.
                if (_reportDs != null)
                {
                    _presenter.ShowReport(_reportDs, frViewer);
                }
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex, "developer@vendor.example");
            }
            // The catch does not rethrow, so the cursor is reset after both success and error.
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #endregion

        #region Events
        private void btRun_Click(object sender, EventArgs e)
        {
            GenerateReport();
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            // Shows the suit view, refilled with the presenter's ActiveSuit, and then hides this
            // view.
            _presenter.SwitchContent(ViewNames.ViewId("SuitView|Информация о исковом документе"));
            HideView();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
        #endregion
    }
}
