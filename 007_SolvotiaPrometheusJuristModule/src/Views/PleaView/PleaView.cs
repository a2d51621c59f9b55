/*
 * Lets the user choose a court type, court sector, judge, document templates and a date basis for
 * the active suit, then builds the report data through the presenter and shows it in the
 * FastReport preview. The choices cascade: FillJudicialSector builds court type buttons, a type
 * click builds the sector buttons, and a sector click fills the judge list. SetActiveSuit must run
 * before FillJudicialSector or any report, because both read _activeSuit and the template combos
 * it fills. GenerateReport arms a one-shot timer whose tick calls ShowReport. ShowReport first
 * saves any changed template or sector choice through the presenter and then prepares the dataset.
 */
using System;
using System.Collections.Generic;
using Solvotia.Prometheus.JuristModule.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using System.Linq;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.UI.Constants;
using System.Drawing;
using Solvotia.Prometheus.JuristModule.Views.SuitView;
namespace Solvotia.Prometheus.JuristModule.Views.PleaView
{
    [SmartPart]
    public partial class PleaView : PrometheusView, IPleaView
    {
        private readonly string _importednumber = string.Empty;
        /// <summary>
        /// The suit the view works on. ShowReport replaces it with the suit returned by each
        /// UpdateSuitAttributeValue call, so later comparisons see the saved values.
        /// </summary>
        private Suit _activeSuit;
        private DataSet _reportDataSet;

        /// <summary>
        /// Cleared and refilled by SetActiveSuit, so it holds only the current suit.
        /// </summary>
        private readonly IList<Suit> _accountNumberList = new List<Suit>();

        /// <summary>
        /// The sector chosen by the sector buttons. It is set to null while a new court type
        /// rebuilds the sector list, or when a clicked button's Tag is not a JudicialSector.
        /// ShowReport reads it for the appeal and signer fields.
        /// </summary>
        private JudicialSector _currJudicialSector;
        private PleaViewPresenter _presenter;

        public PleaView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder injects a new presenter here, and the setter links it back to this view.
        /// This must happen before OnLoad, which calls _presenter.OnViewReady.
        /// </summary>
        [CreateNew]
        public PleaViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();

            base.OnLoad(e);
            Text = "Исковой пакет документов № <Нет иска>";
        }

        /// <summary>
        /// With clearList set, the judge list is emptied and hidden and the current sector is
        /// forgotten. Otherwise the presenter's judges are loaded and a "do not output" entry with
        /// judge_id -2 is put at index 0. ShowReport treats index 0 as no judge.
        /// </summary>
        private void FillJudgesList(bool clearList = false)
        {
            cmbJudges.Items.Clear();
            if (clearList)
            {
                _currJudicialSector = null;
                cmbJudges.Visible = false;
                return;
            }
            var items = _presenter.GetJudges();            
            foreach (var item in items)
            {
                cmbJudges.Items.Add(item);
            }
            cmbJudges.Items.Insert(0, new Judge { judge_id = -2, judge_name = "Не выводить" });
            if (cmbJudges.Items.Count > 0)
            {
                cmbJudges.Visible = true;
                cmbJudges.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds a panel as a stack of radio buttons drawn as buttons, one per item, each with
        /// the item in Tag and its ToString as the text.
        /// </summary>
        private void CreateObjectRadioButton<T>(Panel parent, string sufix, List<T> items, EventHandler onButtonCheck)
        {
            // clear 
            for (int i = parent.Controls.Count - 1; i >= 0; i--)
            {
                parent.Controls[i].Dispose();
            }
            int position = 0;
            RadioButton rb;
            // generate checkbox which mean judicial sector type
            foreach (T typeSector in items)
            {
                rb = new RadioButton();
                rb.Appearance = Appearance.Button;
                rb.Parent = parent;
                rb.AutoSize = false;
                rb.FlatStyle = FlatStyle.Flat;
                rb.Left = 4;
                // Buttons are 23 px apart with a 4 px top margin: the third item (position 2) gets
                // Top 50.
                rb.Top = position * 23 + 4;
                rb.Height = 23;
                rb.Width = parent.Width - 8;
                rb.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                rb.Tag = typeSector;
                rb.Text = typeSector.ToString();
                rb.AutoEllipsis = true;
                rb.TabStop = true;
                rb.TextAlign = ContentAlignment.MiddleCenter;
                rb.Cursor = Cursors.Hand;
                // The name encodes the position, e.g. "rbJudicialSector_3".
                // JudicialSectorTypes_Check finds a sector's button by this name.
                rb.Name = String.Format("rb{0}_{1}", sufix, position);
                rb.Padding = new Padding(0, 0, 0, 0);               
                rb.FlatAppearance.CheckedBackColor = PrometheusColor.AddressPanelBackColor;
                position++;
                // Click is wired rather than CheckedChanged, so setting Checked in code does not
                // run the handler. Callers invoke it directly after checking a button.
                rb.Click += new EventHandler(onButtonCheck);
            }
        }

        /// <summary>
        /// Builds the court type buttons and checks the type of the sector stored for the active
        /// suit, running its handler to cascade into sectors and judges. When no sector is stored,
        /// the first type button is checked instead.
        /// </summary>
        public void FillJudicialSector()
        {  
            var jstypes = _presenter.GetAllJudicialSectorTypes();
            // generate checkbox which mean judicial sector type
            CreateObjectRadioButton<JudicialSectorType>(pnJsType, "JudicialSectorType", jstypes, JudicialSectorTypes_Check);

            var saved = _presenter.GetCurrentJudicialSector(_activeSuit.SuitId); // get activ checkbox from data base
            if (jstypes.Count > 0 && saved != null)
            {
                foreach (RadioButton rb in pnJsType.Controls)
                {
                    var sjt = (JudicialSectorType)rb.Tag;
                    if (sjt != null)
                    {
                        if (sjt.jst_id.Equals(saved.js_type_id))
                        {
                            rb.Checked = true;
                            JudicialSectorTypes_Check(rb, new EventArgs());                           
                        }
                    }
                }
            }
            else
            {
                var rb = (RadioButton)pnJsType.Controls[0];
                rb.Checked = true;
                JudicialSectorTypes_Check(rb, new EventArgs());
                saved = null;
            }           
        }

        /// <summary>
        /// Loads the stored sector for the suit within the clicked type and the list of sectors of
        /// that type, clears the judge list, and rebuilds the sector buttons.
        /// </summary>
        private void JudicialSectorTypes_Check(object sender, EventArgs e)
        {
            if (!(sender is RadioButton)) return;
            var judicialSector = _presenter.GetCurrentJudicialSector(_activeSuit.SuitId, ((JudicialSectorType)(sender as RadioButton).Tag).jst_id);            
            var gjss = _presenter.SetJudicialSectorsByJudicialSectorType(((JudicialSectorType)(sender as RadioButton).Tag).jst_id);
            
            FillJudgesList(true);
            CreateObjectRadioButton<JudicialSector>(pnJSector, "JudicialSector", gjss, JudicialSector_Check);
            // The stored sector is located by its index in the list. When IndexOf gives -1, no
            // button is named "rbJudicialSector_-1", the lookup yields null, and no sector is
            // checked, so the judge list stays hidden.
            var rb = (RadioButton)pnJSector.Controls[String.Format("rbJudicialSector_{0}", gjss.IndexOf(judicialSector))];
            if (rb != null)
            {
                rb.Checked = true;
                JudicialSector_Check(rb, new EventArgs());
            }
        }

        /// <summary>
        /// Remembers the clicked sector, refills the judges and preselects the sector's own judge.
        /// If that judge is not in the list, IndexOf gives -1 and the selection is cleared, which
        /// ShowReport also treats as no judge.
        /// </summary>
        private void JudicialSector_Check(object sender, EventArgs e)
        {
            if (!(sender is RadioButton)) return;
            var rb = (RadioButton)sender;
            if (rb.Tag == null)
            {
                _currJudicialSector = null;
                return;
            }
            if (!(rb.Tag is JudicialSector))
            {
                _currJudicialSector = null;
                return;
            }
            _currJudicialSector = (JudicialSector)rb.Tag;
            int index = 0;
            FillJudgesList();
            if (_currJudicialSector.judge != null)
            {
                index = cmbJudges.Items.IndexOf(_currJudicialSector.judge);
            }
            cmbJudges.SelectedIndex = index;
        }

        /// <summary>
        /// Clears the preview and enables timPrepare (300 ms). Its tick disables the timer before
        /// calling ShowReport, so each call builds the report once, on a later message loop pass
        /// rather than inside the caller.
        /// </summary>
        public void GenerateReport()
        {
            frViewer.Clear();
            timPrepare.Enabled = true;
        }

        /// <summary>
        /// Gathers the judge and sector texts, saves changed choices, prepares the dataset for the
        /// chosen date and template settings, and patches the signer and judge fields before
        /// handing the data to the presenter for display.
        /// </summary>
        void ShowReport()
        {                                    
            Cursor.Current = Cursors.WaitCursor;
            _presenter.vSuit = _activeSuit;
            // Slot 0 holds the judge name, slot 1 the sector's appeal text, and slots 2 and 3 the
            // statement and debt signers. The signers are filled only when the appeal text is
            // present.
            var judAttributes = new string[4] { string.Empty, string.Empty, string.Empty, string.Empty };
            judAttributes[0] = cmbJudges.SelectedIndex <= 0 ? string.Empty : ((Judge)cmbJudges.SelectedItem).judge_name;
            judAttributes[1] = _currJudicialSector == null ? string.Empty : (_currJudicialSector.js_appeal ?? string.Empty);
            if (!string.IsNullOrEmpty(judAttributes[1]))
            {
                judAttributes[2] = _currJudicialSector == null ? string.Empty : _currJudicialSector.js_statement_signer;
                judAttributes[3] = _currJudicialSector == null ? string.Empty : _currJudicialSector.js_debt_signer;
            }
            // Each template combo is compared with the suit's stored template id, and only a
            // differing one is written back. This needs FillTemplates to have selected an item in
            // every combo.
            if (_activeSuit.DeclarativeTemplate != ((JuristSettingValue)cbDeclarative.SelectedItem).msv_id)
            {
                _activeSuit = _presenter.UpdateSuitAttributeValue(_activeSuit.SuitId, "declarative template", ((JuristSettingValue)cbDeclarative.SelectedItem).msv_id.ToString());
            }
            if (_activeSuit.PetitionaryTemplate != ((JuristSettingValue)cbPetitionary.SelectedItem).msv_id)
            {
                _activeSuit = _presenter.UpdateSuitAttributeValue(_activeSuit.SuitId, "petitionary template", ((JuristSettingValue)cbPetitionary.SelectedItem).msv_id.ToString());
            }
            if (_activeSuit.AttachTemplate != ((JuristSettingValue)cbAttach.SelectedItem).msv_id)
            {
                _activeSuit = _presenter.UpdateSuitAttributeValue(_activeSuit.SuitId, "attach template", ((JuristSettingValue)cbAttach.SelectedItem).msv_id.ToString());
            }
            if (_currJudicialSector != null)
            {
                if (_currJudicialSector.js_id != _activeSuit.CourtDepartmentId)
                {
                    _activeSuit = _presenter.UpdateSuitAttributeValue(_activeSuit.SuitId, "judicial sector", _currJudicialSector.js_id.ToString());
                }
            }
            // "На сегодня" computes figures as of now; "На дату формирования" uses the suit's
            // creation date.
            var currDate = rbNow.Checked ? DateTime.Now : _activeSuit.CreatedDate;
            _reportDataSet = _presenter.PrepareDataSet(cbCombineServicesOnOff.Checked, currDate);            
            if (_reportDataSet.Tables["tPleaAccount"] != null)
            {
                var signerTable = _reportDataSet.Tables["tPleaAccount"];
                // Only the first row of tPleaAccount is patched. For example, appeal "A" with the
                // "do not output" judge gives judge_data "A" followed by a newline and an empty
                // name. No appeal gives an empty judge_data.
                if (!judAttributes[3].Equals(string.Empty))
                {
                    signerTable.Rows[0]["signer_part"] = _currJudicialSector.js_statement_signer;
                    signerTable.Rows[0]["bill_part"] = _currJudicialSector.js_debt_signer;
                }
                signerTable.Rows[0]["judge_data"] = judAttributes[1].Equals(string.Empty)? 
                    string.Empty : 
                    string.Format("{0}{1}{2}", judAttributes[1], Environment.NewLine, judAttributes[0]);
            }
            if (_reportDataSet != null)
            {
                _presenter.ShowReport(_reportDataSet, frViewer);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds the report immediately, without going through the timer.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Stores the suit, passes it to the presenter, puts the suit id in the caption and reloads
        /// the template combos so they show this suit's saved choices.
        /// </summary>
        public void SetActiveSuit(Suit suit)
        {
            _activeSuit = suit;
            _presenter.vSuit = _activeSuit;
            _accountNumberList.Clear();
            _accountNumberList.Add(_activeSuit);
            Text = String.Format("Исковой пакет документов № {0}", (_activeSuit != null ? _activeSuit.SuitId.ToString() : "<Нет иска>"));

            FillTemplates();
        }

        /// <summary>
        /// Sorts the presenter's templates into the three combos by the prefix of msv_sub_category
        /// before its first underscore, e.g. "attach_x" goes to cbAttach. Default templates are
        /// inserted at index 0, so a later default goes ahead of an earlier one. Then each combo
        /// selects the suit's saved template by msv_id.
        /// </summary>
        private void FillTemplates()
        {
            cbDeclarative.Items.Clear();
            cbPetitionary.Items.Clear();
            cbAttach.Items.Clear();
            var templates = _presenter.GetSettingValueTemplates();
            foreach (var item in templates)
            {
                var currIndex = item.msv_sub_category.IndexOf("_");
                var partName = item.msv_sub_category.Substring(0, currIndex);
                switch (partName)
                {
                    case "declarative":
                        if (item.msv_is_default)
                        {
                            cbDeclarative.Items.Insert(0, item);
                        }
                        else
                        {
                            cbDeclarative.Items.Add(item);
                        }
                        break;
                    case "petitionary":
                        if (item.msv_is_default)
                        {
                            cbPetitionary.Items.Insert(0, item);
                        }
                        else
                        {
                            cbPetitionary.Items.Add(item);
                        }
                        break;
                    case "attach":
                        if (item.msv_is_default)
                        {
                            cbAttach.Items.Insert(0, item);
                        }
                        else
                        {
                            cbAttach.Items.Add(item);
                        }
                        break;
                    default:
                        break;
                }
            }
            var index = cbDeclarative.Items.Cast<JuristSettingValue>().ToList().IndexOf(
                cbDeclarative.Items.Cast<JuristSettingValue>().ToList().Find(v => v.msv_id.Equals(_activeSuit.DeclarativeTemplate))
                );
            // Find returns null when no template matches, IndexOf(null) gives -1, and the combo
            // falls back to its first item.
            cbDeclarative.SelectedIndex = index < 0 ? 0 : index;
            index = cbPetitionary.Items.Cast<JuristSettingValue>().ToList().IndexOf(
                cbPetitionary.Items.Cast<JuristSettingValue>().ToList().Find(v => v.msv_id.Equals(_activeSuit.PetitionaryTemplate))
                );
            cbPetitionary.SelectedIndex = index < 0 ? 0 : index;
            index = cbAttach.Items.Cast<JuristSettingValue>().ToList().IndexOf(
                cbAttach.Items.Cast<JuristSettingValue>().ToList().Find(v => v.msv_id.Equals(_activeSuit.AttachTemplate))
                );
            cbAttach.SelectedIndex = index < 0 ? 0 : index;
        }

        public Suit GetActiveSuit()
        {
            return _activeSuit;
        }
        

        /// <summary>
        /// Hands the active suit to the suit view and hides this view.
        /// </summary>
        private void btReturn_Click(object sender, EventArgs e)
        {
            _presenter.SwitchContent(
                    ViewNames.ViewId("SuitView|Информация о исковом документе"),
                    _activeSuit);
            HideView();
        }

        private void timPrepare_Tick(object sender, EventArgs e)
        {
            timPrepare.Enabled = false;
            ShowReport();
        }

        private void btToSettings_Click(object sender, EventArgs e)
        {
            // Opens the settings menu just under the button's left edge, in button coordinates.
            cmsSettings.Show((Button)sender, new Point(1, ((Button)sender).Height - 1));
        }

        private void miOpenSettings_Click(object sender, EventArgs e)
        {
            _presenter.SwitchContent(ViewNames.ViewId("JuristEditorSettingsView|Настройки модуля «Юрист»"), true);                   
        }
        
        /// <summary>
        /// Reloads the templates, e.g. after editing them in the settings view, and reselects the
        /// suit's saved ones.
        /// </summary>
        private void miRefresch_Click(object sender, EventArgs e)
        {
            FillTemplates();
        }

        /// <summary>
        /// Clears the preview before hiding, so a reopened view does not show the previous report.
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            frViewer.Clear();
            HideView();
        }
    }
}
