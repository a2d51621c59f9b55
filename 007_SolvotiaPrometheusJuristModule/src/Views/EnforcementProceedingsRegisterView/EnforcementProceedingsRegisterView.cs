/*
 * Runs the screen that keeps registers of statements on the opening of enforcement proceedings. It
 * filters registers by heat region, status and creation period, edits a register's comment,
 * outgoing data, type and status, lists its documents, prints statements through FastReport and
 * writes electronic exchange files. Filter changes start the one-shot tiLoad timer, whose tick
 * reloads the register list through _presenter.SuitService. Selecting a register sets _register,
 * and almost every other handler reads that field. The _fillmode flag is raised while controls are
 * filled from code, so change handlers neither reload the list nor enable saving. The presenter
 * must be injected before OnLoad, because OnLoad calls it first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using BrightIdeasSoftware;
using FastReport;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using System.Drawing;

using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Library;

namespace Solvotia.Prometheus.JuristModule.Views.EnforcementProceedingsRegisterView
{
	using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

	[SmartPart]
	public partial class EnforcementProceedingsRegisterView : PrometheusView, IEnforcementProceedingsRegisterView
	{
        /// <summary>
        /// Three-state result of asking whether the selected register's sanction type can be
        /// exported electronically. EtUnknown means no register or no type is known.
        /// OnSanctionTypeChanged compares the new value with _sEMode to decide whether the export
        /// controls must be rebuilt.
        /// </summary>
        private enum EExportableType
        {
            EtUnknown = 0,
            EtExportable = 1,
            EtNotExportable = 2
        }

        /// <summary>
        /// Print setting values grouped by sub-category. Fill_PrintSettings creates exactly the
        /// keys "header", "petitionary", "signer" and "performer" when a register is selected and
        /// leaves the dictionary empty otherwise. FIll_SettingValues then maps each key to its
        /// combo box.
        /// </summary>
        private readonly Dictionary<string, List<JuristSettingValue>> _repValues = new Dictionary<string, List<JuristSettingValue>>();
        /// <summary>
        /// The exportable mode applied most recently. OnSanctionTypeChanged skips re-layout while
        /// it equals the newly computed mode, unless the call is forced or the mode is EtUnknown.
        /// </summary>
        private EExportableType _sEMode = EExportableType.EtUnknown;
        /// <summary>
        /// Replaced by a new Report on every UpdateReportViewer call. The preview control shows the
        /// last one prepared.
        /// </summary>
        private Report frReport = null;
        /// <summary>
        /// True while the view fills controls itself. The filter handlers then leave the timer off,
        /// the edit handlers leave Save alone, and Fill_Register keeps the content grid and report
        /// tab when no register is selected.
        /// </summary>
        private bool _fillmode;
        /// <summary>
        /// Holds the report page so it can be taken out of and put back into tcRegistryContent. A
        /// page removed from TabPages is no longer reachable through the control.
        /// </summary>
        private TabPage _tpReport;
        /// <summary>
        /// Sanction types loaded once, without the one described as "Обычный платёж". Used for the
        /// type menu, the type cell editor and the export mode.
        /// </summary>
        private List<SanctionType> _scTypes;
	    /// <summary>
	    /// Exchange statuses loaded with the flag true. They are the only choices in the document
	    /// grid's status editor, and a document's status must be among them before editing can
	    /// start.
	    /// </summary>
	    private List<EDExchangeStatus> _edExWorkStatuses;
        /// <summary>
        /// Exchange statuses loaded with the flag false. btDropOnce_Click searches them for the
        /// first status flagged as revoked or as exported.
        /// </summary>
        private List<EDExchangeStatus> _edAllStatuses;

        /// <summary>
        /// The register selected in dlvRegisters, or null when none is selected. Fill_Register sets
        /// it; RefreshRegister replaces it with the refreshed object.
        /// </summary>
        private EnforcementProceedingsRegister _register;

		// Ссылка на презентер
		private EnforcementProceedingsRegisterViewPresenter _presenter;

		/// <summary>
		/// Конструктор класса EnforcementProceedingsRegisterView
		/// </summary>
		public EnforcementProceedingsRegisterView()
		{
			// Must run first, since every following line touches controls it creates.
			InitializeComponent();
            // Owner drawing makes the tab control raise DrawItem for each header, which
            // tcRegistryContent_DrawItem handles.
            tcRegistryContent.DrawMode = TabDrawMode.OwnerDrawFixed;
            tcRegistryContent.DrawItem += tcRegistryContent_DrawItem;
            // Prepares the content grid's first column as an image-only status marker before any
            // data is shown.
            AspectDLV(dlvContent);
		}

		/// <summary>
		/// ObjectBuilder injects a new presenter through this setter. The setter links the
		/// presenter back to this view, so it has to run before OnLoad.
		/// </summary>
		[CreateNew]
		public EnforcementProceedingsRegisterViewPresenter Presenter
		{
			set
			{
				_presenter = value;
				_presenter.View = this;
			}
		}

        /// <summary>
        /// Draws each tab header with its text centred. The header font starts at the tab control's
        /// size and drops one point per pass until the measured width fits the bounds minus one
        /// pixel. For example, a caption measuring 120 px in a 110 px header is re-measured at size
        /// minus 1, minus 2 and so on, until it is at most 109 px. Only the selected tab gets the
        /// light panel background.
        /// </summary>
        private void tcRegistryContent_DrawItem(object sender, DrawItemEventArgs e)
        {
            var tab = tcRegistryContent;
            var drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            // The page font is reset to full size on every paint, so a caption that became
            // shorter, such as a smaller document count, grows back.
            tab.TabPages[e.Index].Font = new Font(tab.Font.FontFamily, tab.Font.Size, FontStyle.Regular);
            var g = tab.CreateGraphics();
            var measWidth = Convert.ToInt32(g.MeasureString(tab.TabPages[e.Index].Text, tab.TabPages[e.Index].Font).Width);
            // Number of points subtracted on the next pass.
            var i = 1;
            while (measWidth > e.Bounds.Width - 1)
            {
                tab.TabPages[e.Index].Font = new Font(tab.Font.FontFamily, tab.Font.Size - i, FontStyle.Regular);
                measWidth = Convert.ToInt32(g.MeasureString(tab.TabPages[e.Index].Text, tab.TabPages[e.Index].Font).Width);
                i++;
            }
            // Only the selected tab gets the fill; other tabs keep the background the control has
            // already painted.
            if (e.Index == tab.SelectedIndex)
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(239, 247, 253)), e.Bounds);
            e.Graphics.DrawString(tab.TabPages[e.Index].Text, tab.TabPages[e.Index].Font, Brushes.Black, e.Bounds, drawFormat);
        }

		/// <summary>
		/// Событие инициализации представления
		/// </summary>
		/// <param name="e">Аргументы события</param>
		protected override void OnLoad(EventArgs e)
		{
			// Сообщаем презентеру что представление загружается
			_presenter.OnViewReady();
			
			// The presenter is told first, so its services are ready before PrepareView queries
			// them.
			base.OnLoad(e);
            // The view title is taken from the title label, so it matches the header shown on
            // screen.
            base.ViewTitle = lblTitle.Text;
            PrepareView();
		}

        /// <summary>
        /// Hides the report tab. The Contains guard makes repeated calls harmless.
        /// </summary>
        private void RemoveTabPage()
        {
            if (!tcRegistryContent.TabPages.Contains(_tpReport)) return;
            tcRegistryContent.TabPages.RemoveAt(tcRegistryContent.TabPages.IndexOf(_tpReport));
        }

        /// <summary>
        /// Shows the report tab. Because Add appends, it always comes after the content tab, and
        /// the guard prevents a second copy.
        /// </summary>
        private void InsertTabPage()
        {
            if (tcRegistryContent.TabPages.Contains(_tpReport)) return;
            tcRegistryContent.TabPages.Add(_tpReport);
        }

        /// <summary>
        /// Fills every filter and lookup while _fillmode is true. The SelectedIndexChanged and
        /// ValueChanged events raised by filling therefore do not start the timer. The timer is
        /// started once at the end, so the first register load happens one interval (250 ms) after
        /// the view appears.
        /// </summary>
        private void PrepareView()
        {
            _fillmode = true;
            // Must be set before the first RemoveTabPage call, because both tab helpers work
            // through this field.
            _tpReport = tpReport;
            RemoveTabPage();
            dlvRegisters.ShowItemToolTips = true;
            // Register rows show a tooltip naming the register's creator only while Ctrl is held
            // during the hover. Returning null suppresses the tooltip.
            dlvRegisters.CellToolTipGetter = (col, x) =>
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    var i = (EnforcementProceedingsRegister)x;
                    return $"Реестр создал: {i.epr_user}";
                }
                return null;
            };
            // Heat regions and statuses must be in their combos before Get_Registers runs, since
            // it returns early when either combo has no selection.
            Fill_ServiceGroups();
            Fill_RegisterStatuses();
            Fill_Period();
            Fill_SanctionTypes();
            // With no register selected this gives EtUnknown, which hides the export button and
            // collapses the exchange-status column to zero width.
            OnSanctionTypeChanged(null);
            tiLoad.Enabled = true;
            _fillmode = false;
        }

        /// <summary>
        /// The sanction types and both exchange-status lists load only while their fields are null,
        /// so the service is asked once per view. If the service returns no sanction types, the
        /// method returns early and does not load the exchange statuses on that call either.
        /// </summary>
        private void Fill_SanctionTypes()
        {
            if (_scTypes == null)
            {
                var scTypes = _presenter.SuitService.GetSanctionTypes(false);

                if (scTypes == null || scTypes.Count() <= 0)
                    return;

                // Types are excluded by their description text, so a type whose description
                // differs even slightly stays in the list.
                var normalTypes = scTypes.Where(I => !I.Description.Equals("Обычный платёж"));
                _scTypes = normalTypes.ToList();
                
                // Removes the menu items built in the designer, whose Tag values are strings.
                // cmsType_Click casts every Tag to SanctionType, so only the items added below may
                // remain.
                cmsType.Items.Clear();
                foreach (var item in _scTypes)
                {
                    var miX = new ToolStripMenuItem(item.Description) { Tag = item };
                    miX.Click += cmsType_Click;
                    cmsType.Items.Add(miX);
                }
            }          

		    // Both lists are loaded lazily and independently of the sanction-type cache.
		    if (_edExWorkStatuses == null) 
                _edExWorkStatuses = _presenter.SuitService.GetEDExchangeStatuses(true);

            if (_edAllStatuses == null)
                _edAllStatuses = _presenter.SuitService.GetEDExchangeStatuses(false);
        }

        /// <summary>
        /// Fills the heat-region filter and preselects the region the setting service reports as
        /// current. IndexOf relies on HeatRegion equality; with no match nothing is selected and
        /// the register list stays empty. The combo is disabled when there is only one region. If
        /// the list is null or empty, the combo stays empty.
        /// </summary>
        private void Fill_ServiceGroups()
        {
            cbHeatRegion.Items.Clear();
            List<HeatRegion> heatlist = _presenter.SettingService.GetHeatRegionList();
            HeatRegion serviceZone = _presenter.SettingService.GetHeatRegion();
            if (heatlist != null && heatlist.Count > 0)
            {
                cbHeatRegion.Items.AddRange(heatlist.ToArray());
                int index = heatlist.IndexOf(serviceZone);
                if (index >= 0) cbHeatRegion.SelectedIndex = index;
                cbHeatRegion.Enabled = heatlist.Count > 1;
            }
        }

        /// <summary>
        /// Fills the status filter and inserts a synthetic "Все" entry at index 0. Its fields are
        /// whatever the default constructor leaves, and they are what gets passed as the filter
        /// when it is chosen. The initial selection is the first status that is first but not last
        /// in the workflow. Without such a status, nothing is selected and Get_Registers returns
        /// early.
        /// </summary>
        private void Fill_RegisterStatuses()
        {
            cbStatus.Items.Clear();
            List<EnforcementProceedingsRegisterStatus> eprs = _presenter.SuitService.GetEnforcementProceedingsRegisterStatuses();
            if (eprs != null && eprs.Count > 0)
            {
                cbStatus.Items.AddRange(eprs.ToArray());
            }
            EnforcementProceedingsRegisterStatus eprs0 = new EnforcementProceedingsRegisterStatus();
            eprs0.status_description = "Все";
            cbStatus.Items.Insert(0, eprs0);
            // Picks the default filter status: flagged first and not flagged last.
            var eprs1 = eprs.FirstOrDefault(item => item.is_first.Equals(true) && item.is_last.Equals(false));
            if (eprs1 != null)
            {
                cbStatus.SelectedIndex = cbStatus.Items.IndexOf(eprs1);
            }
        }

        /// <summary>
        /// The period begins one month before BegOfMonth of the current moment and ends at
        /// EndOfMonth of it, so it covers the previous and the current period. Assigning a value
        /// outside a picker's MinDate/MaxDate would throw.
        /// </summary>
        private void Fill_Period()
        {
            dtpCreateBegin.Value = _presenter.SuitService.BegOfMonth(DateTime.Now).AddMonths(-1);
            dtpCreateEnd.Value = _presenter.SuitService.EndOfMonth(DateTime.Now);
        }

        /// <summary>
        /// One-shot timer: it turns itself off before loading. Setting Enabled on a timer that is
        /// already running does not restart it, so several filter changes within 250 ms produce a
        /// single load.
        /// </summary>
        private void tiLoad_Tick(object sender, EventArgs e)
        {
            tiLoad.Enabled = false;
            Get_Registers();
        }

        /// <summary>
        /// Reloads the register list for the current filters. The selection handler is called
        /// directly after clearing, so _register and the dependent buttons, comment and print
        /// settings go back to the no-selection state before the new data arrives.
        /// </summary>
        private void Get_Registers()
        {
            dlvRegisters.ClearObjects();
            dlvRegisters_SelectedIndexChanged(dlvRegisters, new EventArgs());
            if (cbHeatRegion.SelectedItem == null) return;
            if (cbStatus.SelectedItem == null) return;
            // New registers may only be created while the status filter shows a first-in-workflow
            // status. The synthetic "Все" entry enables creation only if its default is_first is
            // true.
            btCreateRegister.Enabled = ((EnforcementProceedingsRegisterStatus)cbStatus.SelectedItem).is_first;
            // The service receives the region Id, the filter's status_id and both picker dates as
            // the creation period.
            List<EnforcementProceedingsRegister> enfRegLst = _presenter.SuitService.GetEnforcementProceedingsRegisters(((HeatRegion)cbHeatRegion.SelectedItem).Id, ((EnforcementProceedingsRegisterStatus)cbStatus.SelectedItem).status_id, dtpCreateBegin.Value, dtpCreateEnd.Value);
            // A null or empty result leaves the list cleared, so the grid shows its empty-list
            // message.
            if (enfRegLst != null && enfRegLst.Count > 0)
            {
                dlvRegisters.Objects = enfRegLst;
            }
        }

        /// <summary>
        /// Any heat-region or status change schedules a reload, unless the change came from code
        /// filling the controls.
        /// </summary>
        private void cbSelectedIndexChanged(object sender, EventArgs e)
        {
            tiLoad.Enabled = !_fillmode;
        }

        /// <summary>
        /// Changing either date of the creation period schedules a reload in the same way.
        /// </summary>
        private void dtpValueChanged(object sender, EventArgs e)
        {
            tiLoad.Enabled = !_fillmode;
        }

        /// <summary>
        /// Loads the selected register into the panels first, then finds its sanction type by
        /// epr_type_id. OnSanctionTypeChanged then decides whether the export button and the
        /// exchange-status column are shown.
        /// </summary>
        private void dlvRegisters_SelectedIndexChanged(object sender, EventArgs e)
        {
            Fill_Register();
            var sanctionType = _register == null ? null : _scTypes.FirstOrDefault(item => item.Id.Equals(_register.epr_type_id));
            OnSanctionTypeChanged(sanctionType);
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, deleting a document is allowed when one is
        /// selected and the register is either in its first status or already exported. The button
        /// reads "Отзыв" only for an exported register in its last status; otherwise it reads
        /// "Удалить". Open and single print need only a selected document.
        /// </summary>
        private void dlvContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            OLVListItem item = this.dlvContent.SelectedItem;
            btDropOnce.Enabled = _register != null && _register.epr_status.is_first && item != null
                || _register != null && _register.is_ed_exported && item != null;
            this.btOpenOnce.Enabled = btPrintOnce.Enabled = !(item == null);
            this.btDropOnce.Text = _register != null && _register.epr_status.is_first ? "Удалить"
                : _register != null && _register.epr_status.is_last && _register.is_ed_exported ? "Отзыв" : "Удалить";
        }

        /// <summary>
        /// Copies the grid selection into _register and sets the dependent controls from it. The
        /// status button works only after the first status, and Save stays off until an edit
        /// handler turns it on. With no register and outside fill mode, the content grid is
        /// cleared, and the report tab is hidden unless removeTab is false, as RefreshRegister
        /// passes. Registers past their first status load their documents at once; first-status
        /// registers wait for the "Вывести" button.
        /// </summary>
        private void Fill_Register(bool removeTab = true)
        {
            _register = dlvRegisters.SelectedItem == null ? null : (EnforcementProceedingsRegister)dlvRegisters.SelectedItem.RowObject;
            tpContent.Text = $@"Содержимое {(_register == null ? "- не выбран реестр" : $"({_register.epr_doc_count} документов)")}";
            btDropRegister.Enabled = _register != null;
            // Equivalent to: enabled only when a register is selected and its status is not the
            // first.
            btStatus.Enabled = _register == null ? false : _register.epr_status.is_first ? false : true;
            btSaveRegister.Enabled = false;
            btPrint.Enabled = _register != null;
            miRefresch.Enabled = _register != null;
            SetComment();
            // Must come after btStatus.Enabled is set above, because Fill_StatusMenu returns early
            // while the button is disabled.
            Fill_StatusMenu();
            Fill_PrintSettings();
            gbContButtons.Enabled = _register != null;
            if (_register == null && !_fillmode)
            {
                dlvContent.ClearObjects();
                this.btShowLinkedItems.Text = "Вывести";
                this.btOpenOnce.Enabled = btPrintOnce.Enabled = this.btDropOnce.Enabled = false;
                if (removeTab) RemoveTabPage();
            }
            if (_register != null && !_register.epr_status.is_first)
            {
                ShowLinkedItems();
            }
        }

        /// <summary>
        /// Rebuilds the print setting choices for _register. Everything is reset and disabled
        /// first, and the transfer date defaults to two days after now. For a selected register the
        /// four lists are created and the first setting category for the register's source id and
        /// "EnforcementProceedingStatements" is read. The settings controls are enabled as soon as
        /// a category exists, even if it has no values. FIll_SettingValues always runs, so the
        /// combos are also emptied when no register is selected.
        /// </summary>
        private void Fill_PrintSettings()
        {
            _repValues.Clear();
            dtpTransferDate.Value = DateTime.Now.AddDays(2);
            dtpTransferDate.Enabled = false;
            lbPerformDate.Enabled = false;
            SetPrintSettingsEnabled(false);
            if (_register != null)
            {
                _repValues.Add("header", new List<JuristSettingValue>());
                _repValues.Add("petitionary", new List<JuristSettingValue>());
                _repValues.Add("signer", new List<JuristSettingValue>());
                _repValues.Add("performer", new List<JuristSettingValue>());
                // Once this item is enabled, the "Настройки" button shows the settings menu
                // instead of opening the editor directly.
                miRefresch.Enabled = true;
                dtpTransferDate.Enabled = true;
                lbPerformDate.Enabled = true;
                List<JuristSettingCategory> lSetCat = _presenter.SuitService.GetJuristSettingCategories(_register.epr_source_id, "EnforcementProceedingStatements");
                if (lSetCat != null && lSetCat.Count > 0)
                {
                    List<JuristSettingValue> lSetVal = _presenter.SuitService.GetSettingValues(lSetCat[0].msc_id, _register.epr_source_id, "", true);
                    if (lSetVal != null && lSetVal.Count > 0)
                    {
                        foreach (JuristSettingValue item in lSetVal)
                        {
                            // Each value's sub-category must be one of the four keys created
                            // above; the dictionary indexer throws KeyNotFoundException for any
                            // other key.
                            _repValues[item.msv_sub_category].Add(item);
                        }
                    }
                    SetPrintSettingsEnabled(true);
                }
            }
            FIll_SettingValues();
        }

        /// <summary>
        /// Refills the four print combos and picks a selection for each. A value stored earlier for
        /// the register's sub-category wins, matched by msv_id; otherwise the item flagged
        /// msv_is_default is chosen. If a stored value exists but matches no item, the selection
        /// stays empty and the default is not used. For example, stored signer id 7 with list items
        /// 5 and 6 leaves cbSigner unselected even if item 5 is the default.
        /// </summary>
        private void FIll_SettingValues()
        {
            cbHeader.Items.Clear();
            cbPetitionary.Items.Clear();
            cbSigner.Items.Clear();
            cbPerformer.Items.Clear();
            // -1 asks for the stored print values when no register is selected.
            var rV = _presenter.SuitService.GetEnforcementRegisterPrintValues(_register == null ? -1 : _register.epr_id);
            foreach (var list in _repValues)
            {
                ComboBox comboBox = null;
                // Fill_PrintSettings creates only these four keys, so comboBox is set for every
                // entry reached here.
                switch (list.Key)
                {
                    case "header":
                        comboBox = cbHeader;
                        break;
                    case "petitionary":
                        comboBox = cbPetitionary;
                        break;
                    case "signer":
                        comboBox = cbSigner;
                        break;
                    case "performer":
                        comboBox = cbPerformer;
                        break;
                }

                comboBox.Items.AddRange(list.Value.ToArray());
                var item = list.Value.FirstOrDefault(item1 => item1.msv_is_default.Equals(true));
                if (rV != null && rV.Count > 0)
                {
                    // Only the stored value of this key's sub-category is considered.
                    var rvX = rV.FirstOrDefault(rv => rv.msv_sub_category.Equals(list.Key));
                    if (rvX != null)
                        item = list.Value.FirstOrDefault(item1 => item1.msv_id.Equals(rvX.msv_id));
                }
                if (item != null)
                {
                    // IndexOf finds the item because it is the same instance that was just added
                    // from list.Value.
                    comboBox.SelectedIndex = comboBox.Items.IndexOf(item);
                }
            }
        }

        /// <summary>
        /// Labels, combos and the transfer-date picker are switched together, so a partly enabled
        /// settings block cannot occur through this method.
        /// </summary>
        private void SetPrintSettingsEnabled(bool stEnabled)
        {
            lbHeader.Enabled = lbPetitionary.Enabled = lbSigner.Enabled = lbPerformer.Enabled = cbHeader.Enabled = cbPetitionary.Enabled = cbSigner.Enabled = cbPerformer.Enabled = dtpTransferDate.Enabled = lbPerformDate.Enabled = stEnabled;
        }

        /// <summary>
        /// Builds cmsStatus from the filter statuses whose status_id is greater than the register's
        /// current one, then adds an undo item for registers past their first status.
        /// btStatus_Click clears and rebuilds this menu from the service before showing it, so this
        /// version is replaced on every click.
        /// </summary>
        private void Fill_StatusMenu()
        {
            cmsStatus.Items.Clear();
            if (_register == null || !btStatus.Enabled) return;
            List<EnforcementProceedingsRegisterStatus> status = cbStatus.Items.Cast<EnforcementProceedingsRegisterStatus>().ToList();
            foreach (EnforcementProceedingsRegisterStatus item in status)
            {
                if (item.status_id > _register.epr_status_id)
                {
                    var miX = new ToolStripMenuItem(item.status_description) { Tag = item };
                    miX.Click += mi_StatusClick;
                    cmsStatus.Items.Add(miX);
                }
            }
            if (!_register.epr_status.is_first)
            {
                // The undo item carries a synthetic status with status_id -1. mi_StatusClick does
                // not look at the id: it chooses undo only from the is_first and is_last flags of
                // the Tag.
                var erpsUndo = new EnforcementProceedingsRegisterStatus { status_description = @"Отменить текущее состояние", status_id = -1 };
                var miUndo = new ToolStripMenuItem(erpsUndo.status_description) { Tag = erpsUndo };
                miUndo.ForeColor = Color.DarkRed;
                miUndo.Click += mi_StatusClick;
                cmsStatus.Items.Add(miUndo);
            }
        }

        /// <summary>
        /// Shows the register's comment, outgoing number and date, or clears and disables them when
        /// no register is selected. The filled branch raises _fillmode so the change handlers do
        /// not enable Save. Afterwards it restores the previous value rather than false, so a call
        /// during an outer fill leaves fill mode on.
        /// </summary>
        private void SetComment()
        {
            if (_register == null)
            {
                tbRegisterComment.Text = string.Empty;
                tbOutgoingNumber.Text = string.Empty;
                // No guard is needed here: with no register the grid has no selected item, so the
                // change handlers skip their work.
                dtpOutgoingDate.Value = DateTime.Now;
                gbRegisterComment.Enabled = tbOutgoingNumber.Enabled = lbOutgoingNumber.Enabled = lbOutgoingDate.Enabled = false;
            }
            else
            {
                var fm = _fillmode;
                _fillmode = true;

                tbRegisterComment.Text = _register.epr_comment;
                gbRegisterComment.Enabled = tbOutgoingNumber.Enabled = lbOutgoingNumber.Enabled = lbOutgoingDate.Enabled = true;
                tbOutgoingNumber.Text = _register.epr_outgoing_number;
                // A stored date outside the picker's MinDate/MaxDate would make this assignment
                // throw.
                dtpOutgoingDate.Value = _register.epr_outgoing_date;

                _fillmode = fm;
            }
        }

        /// <summary>
        /// Save is enabled when the comment differs from the value stored on the selected row
        /// object or when that register is still new. Create is always set to the opposite, so a
        /// register cannot be created while unsaved edits exist.
        /// </summary>
        private void tbRegisterComment_TextChanged(object sender, EventArgs e)
        {
            if (_fillmode) return;
            if (this.dlvRegisters.SelectedItem != null)
            {
                EnforcementProceedingsRegister erp = (EnforcementProceedingsRegister)this.dlvRegisters.SelectedItem.RowObject;
                btSaveRegister.Enabled = !erp.epr_comment.Equals(tbRegisterComment.Text) || erp.is_new;
                btCreateRegister.Enabled = !btSaveRegister.Enabled;
            }
        }

        /// <summary>
        /// Same rule as the comment handler, applied to the outgoing number.
        /// </summary>
        private void tbOutgoingNumber_TextChanged(object sender, EventArgs e)
        {
            if (_fillmode) return;
            if (this.dlvRegisters.SelectedItem != null)
            {
                EnforcementProceedingsRegister erp = (EnforcementProceedingsRegister)this.dlvRegisters.SelectedItem.RowObject;
                btSaveRegister.Enabled = !erp.epr_outgoing_number.Equals(tbOutgoingNumber.Text) || erp.is_new;
                btCreateRegister.Enabled = !btSaveRegister.Enabled;
            }
        }

        /// <summary>
        /// Same rule, applied to the outgoing date; DateTime.Equals compares the full value
        /// including the time part.
        /// </summary>
        private void dtpOutgoingDate_ValueChanged(object sender, EventArgs e)
        {
            if (_fillmode) return;
            if (this.dlvRegisters.SelectedItem != null)
            {
                EnforcementProceedingsRegister erp = (EnforcementProceedingsRegister)this.dlvRegisters.SelectedItem.RowObject;
                btSaveRegister.Enabled = !erp.epr_outgoing_date.Equals(dtpOutgoingDate.Value) || erp.is_new;
                btCreateRegister.Enabled = !btSaveRegister.Enabled;
            }
        }

        /// <summary>
        /// Saves the comment and outgoing fields to a clone of the selected register. The value
        /// returned by ApplyEnforcementProceedingsRegister is not used here: the edited clone
        /// itself replaces the original row at the same index, and reselecting it refreshes the
        /// panels through the selection handler.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (_fillmode) { return; }
            if (dlvRegisters.SelectedItem != null)
            {
                EnforcementProceedingsRegister erp = (EnforcementProceedingsRegister)dlvRegisters.SelectedItem.RowObject;
                EnforcementProceedingsRegister newErp = erp.Clone();
                newErp.epr_comment = tbRegisterComment.Text;
                newErp.epr_outgoing_number = tbOutgoingNumber.Text;
                newErp.epr_outgoing_date = dtpOutgoingDate.Value;
                bool res = false;
                _presenter.SuitService.ApplyEnforcementProceedingsRegister(newErp, out res);
                if (res && newErp != null)
                {
                    List<EnforcementProceedingsRegister> erpList = (List<EnforcementProceedingsRegister>)dlvRegisters.Objects;
                    int idx = erpList.IndexOf(erp);
                    erpList.RemoveAt(idx);
                    erpList.Insert(idx, newErp);
                    dlvRegisters.Objects = erpList;
                    dlvRegisters.SelectedIndex = dlvRegisters.IndexOf(newErp);
                    Informant.ShowApply("Реестр сохранён");
                }
            }
        }

        /// <summary>
        /// Opens the type menu just under the button's bottom-left corner, at (1, Height - 1).
        /// </summary>
        private void ChooseRegisterType()
        {
            btCreateRegister.ContextMenuStrip.Show(btCreateRegister, new Point(1, btCreateRegister.Height - 1));
        }

        /// <summary>
        /// Creates a register of the sanction type held in the clicked item's Tag, for the heat
        /// region chosen in the filter, in the first workflow status. The service returns the
        /// stored register, which is appended to the grid's list, selected and focused. The
        /// selection handler then loads its panels.
        /// </summary>
        private void cmsType_Click(object sender, EventArgs e)
        {
            HeatRegion heat = (HeatRegion) cbHeatRegion.SelectedItem;
            List<EnforcementProceedingsRegisterStatus> status = cbStatus.Items.Cast<EnforcementProceedingsRegisterStatus>().ToList();
            SanctionType type = (SanctionType) (sender as ToolStripMenuItem).Tag;
            if (Informant.ShowQuestion($"Создать новый реестр печати?{Environment.NewLine}{type.Description}") != DialogResult.Yes)
            {
                return;
            }
            // The initial status is the first filter entry flagged is_first; epr_source_id is the
            // heat region id, which Fill_PrintSettings later uses to look up settings.
            var newRegister = new EnforcementProceedingsRegister
            {
                epr_source_id = heat.Id,
                epr_status = status.FirstOrDefault(item => item.is_first.Equals(true)),
                epr_type_id = type.Id
            };
            // Objects is null when the grid has never been given a list, so a new list is used in
            // that case.
            List<EnforcementProceedingsRegister> erpList =
                dlvRegisters.Objects == null
                    ? new List<EnforcementProceedingsRegister>()
                    : (List<EnforcementProceedingsRegister>) dlvRegisters.Objects;
            bool newRes = false;
            newRegister = _presenter.SuitService.ApplyEnforcementProceedingsRegister(newRegister, out newRes);
            if (newRes && newRegister != null)
            {
                erpList.Add(newRegister);
                dlvRegisters.Objects = erpList;
                dlvRegisters.Select();
                dlvRegisters.SelectedIndex = dlvRegisters.IndexOf(newRegister);
                dlvRegisters.FocusedObject = newRegister;
                Informant.ShowApply("Реестр создан");
            }
        }

        /// <summary>
        /// Only opens the type menu; the register is created in cmsType_Click. A heat region must
        /// be selected, since the new register takes its id. ToList never returns null, so the
        /// status check always passes.
        /// </summary>
        private void btCreate_Click(object sender, EventArgs e)
        {
            if (cbHeatRegion.SelectedItem == null) { return; }
            List<EnforcementProceedingsRegisterStatus> status = cbStatus.Items.Cast<EnforcementProceedingsRegisterStatus>().ToList();
            if (status != null)
            {
                ChooseRegisterType();
            }
        }

        /// <summary>
        /// Deletes the selected register by epr_id after confirmation. The row is removed from the
        /// grid's list only when the service reports success.
        /// </summary>
        private void btDropRegister_Click(object sender, EventArgs e)
        {
            if (this.dlvRegisters.SelectedItem == null) return;
            EnforcementProceedingsRegister erp =
                (EnforcementProceedingsRegister) this.dlvRegisters.SelectedItem.RowObject;
            if (Informant.ShowQuestion(@"Подтвердите удаление:", $"Удалить реестр печати?", DialogType.Yes_No) !=
                DialogResult.Yes) return;
            bool res = _presenter.SuitService.DropEnforcementProceedingsRegister(erp.epr_id);
            if (res)
            {
                List<EnforcementProceedingsRegister> erpList = (List<EnforcementProceedingsRegister>)this.dlvRegisters.Objects;
                erpList.Remove(erp);
                dlvRegisters.Objects = erpList;
                dlvRegisters.Select();
                Informant.ShowApply("Реестр удалён");
            }
        }

        /// <summary>
        /// With no register selected, miRefresch is disabled, so the button goes straight to the
        /// settings editor. With a register, it offers the editor and a reload of the settings.
        /// </summary>
        private void btPrintSetting_Click(object sender, EventArgs e)
        {
            if (!miRefresch.Enabled) { miOpenSettings_Click(sender, e); return; }
            cmsSettings.Show((Button)sender, new Point(1, ((Button)sender).Height - 1));
        }

        private void miOpenSettings_Click(object sender, EventArgs e)
        {
            // Opens the module settings view through the presenter; -1 is passed as the content
            // argument.
            _presenter.SwitchContent(Constants.ViewNames.ViewId("JuristEditorSettingsView|Настройки модуля «Юрист»"), -1);
        }

        /// <summary>
        /// Re-reads the settings, for example after editing them in the settings view, without
        /// reselecting the register.
        /// </summary>
        private void miRefresch_Click(object sender, EventArgs e)
        {
            Fill_PrintSettings();
        }

        /// <summary>
        /// Dispatches a status menu click. A Tag flagged both first and last runs the undo; any
        /// other Tag moves the register forward.
        /// </summary>
        private void mi_StatusClick(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
                return;
            var erps = (EnforcementProceedingsRegisterStatus)((ToolStripMenuItem)sender).Tag;
            if (erps.is_first && erps.is_last)
                UndoCurrentStatus();
            else
                SetNextStatus(erps);
        }

        private void btShowLinkedItems_Click(object sender, EventArgs e)
        {
            ShowLinkedItems();
        }

        /// <summary>
        /// Loads the documents of _register, which must not be null here. On success the grid shows
        /// them, the button caption changes to "Обновить", and the register's cached document count
        /// and the tab caption are updated to the number actually returned.
        /// </summary>
        private void ShowLinkedItems()
        {
            bool res = false;
            List<EnforcementProceedingDocument> documents = _presenter.SuitService.GetEnforcementProceedingDocuments(out res, _register.epr_id);
            if (res && documents != null)
            {
                dlvContent.Objects = documents;
                btShowLinkedItems.Text = "Обновить";

                _register.epr_doc_count = documents.Count;
                tpContent.Text = $@"Содержимое {(_register == null ? "- не выбран реестр" : $"({_register.epr_doc_count} документов)")}";
            }
        }

        /// <summary>
        /// Opens the selected document's suit in the suit view. The exception is when the column
        /// under the mouse is the editable exchange-status column: then the call toggles a cell
        /// edit instead. Double-click and Enter also reach this method.
        /// </summary>
        private void btOpenOnce_Click(object sender, EventArgs e)
        {
			OLVListItem item = this.dlvContent.SelectedItem;
			if (item == null) return;

            // HotColumnIndex is the column under the mouse pointer, not necessarily the one that
            // was clicked.
            if (dlvContent.HotColumnIndex.Equals(col_doc_exchange_status_description.Index) && col_doc_exchange_status_description.IsEditable)
            {
                if (dlvContent.IsCellEditing)
                {
                    dlvContent.FinishCellEdit(false);
                }
                else
                {
                    dlvContent.StartCellEdit(item, col_doc_exchange_status_description.Index);
                }

                return;
            }
            long suit_id = ((EnforcementProceedingDocument)item.RowObject).suit_id;
			_presenter.SwitchContent(Constants.ViewNames.ViewId("SuitView|Информация о исковом документе"), suit_id);
        }


        /// <summary>
        /// Puts a refreshed copy of _register into the list. Without an argument the copy is
        /// fetched from the service. If the status did not change, the row is swapped in place at
        /// the same index. If it changed, the status filter is moved to the new status, the list is
        /// reloaded, and the register is found again by epr_id and reselected. In both paths
        /// _fillmode is held so nothing is cleared and no timer reload starts meanwhile.
        /// </summary>
        private void RefreshRegister(EnforcementProceedingsRegister newRegister=null)
        {
            
            bool res = true;
            if (newRegister == null) { newRegister = _presenter.SuitService.RefreshEnforcementProceedingsRegister(_register, out res); }
            if (!res || newRegister == null) { return; }
            if (_register.epr_status_id.Equals(newRegister.epr_status_id))
            {
                // While _fillmode is true, selection changes raised below do not clear the content
                // grid or hide the report tab.
                _fillmode = true;
                dlvRegisters.BeginUpdate();
                List<EnforcementProceedingsRegister> erpList = (List<EnforcementProceedingsRegister>)dlvRegisters.Objects;
                int newIdx = erpList.IndexOf(_register);
                erpList.Remove(_register);
                erpList.Insert(newIdx, newRegister);
                dlvRegisters.Objects = erpList;
                dlvRegisters.SelectedIndex = newIdx;
                _register = newRegister;
                tpContent.Invalidate();
                dlvRegisters.EndUpdate();
                _fillmode = false;
            }
            else
            {
                _fillmode = true;
                // FindString does a case-insensitive prefix match, so the first status whose
                // description starts with the new description is chosen. The SelectedIndexChanged
                // event does not start the timer in fill mode; Get_Registers is called directly
                // instead.
                cbStatus.SelectedIndex = cbStatus.FindString(newRegister.epr_status.status_description);
                Get_Registers();
                _register = newRegister.Clone();
                List<EnforcementProceedingsRegister> erpList = (List<EnforcementProceedingsRegister>) dlvRegisters.Objects;
                // If the register falls outside the reloaded list, for example because of the
                // period filter, the search yields null, IndexOf gives -1, and ActivateRow does
                // nothing.
                this.ActivateRow(dlvRegisters, erpList.IndexOf(erpList.FirstOrDefault(item => item.epr_id.Equals(_register.epr_id))));
                // false keeps the report tab, so a report printed just before the status change
                // stays visible.
                Fill_Register(false);
                ShowLinkedItems();
                _fillmode = false;
            }
        }

        /// <summary>
        /// Re-reads the documents of one suit in the current register and merges them into the
        /// grid. With an empty result, every row of that suit is removed. Otherwise each fetched
        /// document replaces the row with the same suit_id and writ_id at its position, or is
        /// appended. Rows of that suit that were not fetched are then removed. For example, rows
        /// (5,1) and (5,2) with only (5,2) fetched leave a refreshed (5,2) and drop (5,1).
        /// </summary>
        public void UpdateDocument(long suit_id)
        {
            // Without a loaded content list there is nothing to merge into.
            if (dlvContent.Objects == null) return;
            bool res = false;
            List<EnforcementProceedingDocument> docsList = (List<EnforcementProceedingDocument>)dlvContent.Objects;
            List<EnforcementProceedingDocument> tempDocs = _presenter.SuitService.GetEnforcementProceedingDocuments(out res, _register.epr_id, suit_id);
            if (res && tempDocs != null)
            {
                // The selected row index is saved before RefreshRegister, which may reload and
                // reselect the grids.
                int currentIdx = dlvContent.SelectedIndex;
                RefreshRegister();
                if (tempDocs.Count.Equals(0))
                {
                    docsList.RemoveAll(item => item.suit_id.Equals(suit_id));
                }
                else
                {
                    foreach (EnforcementProceedingDocument document in tempDocs)
                    {
                        EnforcementProceedingDocument oldDoc = docsList.FirstOrDefault(
                            item => item.suit_id.Equals(document.suit_id) && item.writ_id.Equals(document.writ_id));
                        if (oldDoc == null)
                        {
                            docsList.Add(document);
                        }
                        else
                        {
                            int oldDocIdx = docsList.IndexOf(oldDoc);
                            docsList.Remove(oldDoc);
                            docsList.Insert(oldDocIdx, document);
                        }
                    }
                    // This pass only runs when some row of the suit remains after the replacements
                    // above.
                    if (docsList.Exists(item => item.suit_id.Equals(suit_id)))
                    {
                        List<EnforcementProceedingDocument> delDocs = new List<EnforcementProceedingDocument>();
                        List<EnforcementProceedingDocument> temp =
                            docsList.Where(item => item.suit_id.Equals(suit_id)).ToList();
                        foreach (EnforcementProceedingDocument document in temp)
                        {
                            if (!tempDocs.Exists(
                                item => item.suit_id.Equals(document.suit_id) && item.writ_id.Equals(document.writ_id)
                                )
                            ) { delDocs.Add(document); }
                        }

                        if (delDocs.Count > 0)
                        {
                            foreach (EnforcementProceedingDocument document in delDocs)
                            {
                                docsList.RemoveAll(
                                    item => item.suit_id.Equals(document.suit_id) && item.writ_id.Equals(document.writ_id)
                                );
                            }
                        }
                    }
                }

                dlvContent.Objects = docsList;
                ActivateRow(dlvContent, currentIdx);
            }
        }

		/// <summary>
		/// On the exchange-status column of a register in its last status, a double-click works
		/// like the drop/revoke button. Anywhere else it opens the document.
		/// </summary>
		private void dlvContent_DoubleClick(object sender, EventArgs e)
        {
            if (dlvContent.HotColumnIndex.Equals(col_doc_exchange_status_description.Index) && _register.epr_status.is_last)
            {
                btDropOnce_Click(sender, e);
            }
            else
            {
                btOpenOnce_Click(sender, e);
            }
        }

        /// <summary>
        /// Enter opens the selected document, as the open button does.
        /// </summary>
        private void dlvContent_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                btOpenOnce_Click(sender, e);
            }
        }

        /// <summary>
        /// Turns the first grid column into an image-only marker. Its text is always empty. The
        /// image getter returns -1, meaning no image, when the document's doc_status_id is among
        /// the ids listed for the register's current status description; otherwise it returns image
        /// 0 from SmallImageList. The id lists differ for registers with is_ossp set. Status
        /// descriptions not named in the switch never set the flag.
        /// </summary>
        private void AspectDLV(ObjectListView olvGrid)
        {
            var col = (OLVColumn)olvGrid.Columns[0];
            col.AspectGetter = delegate(object x)
            {
                return "";
            };
            col.ImageGetter = delegate (object x)
            {
                var document = (EnforcementProceedingDocument)x;
                // A row without a document shows no image.
                if(document == null)
                    return -1;
                bool isWarning = false;
                if (_register.is_ossp)
                {
                    switch (_register.epr_status.status_description)
                    {
                        case "Сформирован":
                            isWarning = document.doc_status_id == 21 || document.doc_status_id == 14;
                            break;
                        case "Передан исполнителю":
                            isWarning = document.doc_status_id == 16;
                            break;
                        case "Открыто исполнительное производство":
                            isWarning = document.doc_status_id == 18;
                            break;
                    } 
                }
                else
                {

                    switch (_register.epr_status.status_description)
                    {
                        case "Сформирован":
                            isWarning = document.doc_status_id == 21 || document.doc_status_id == 14;
                            break;
                        case "Передан на удержание":
                            isWarning = document.doc_status_id == 15;
                            break;
                    }
                }
                return isWarning ? -1 : 0;
            };

            ChangeHotStyle(olvGrid);
        }

        /// <summary>
        /// Switches the grid to translucent hot-item and selection drawing with the explorer theme
        /// off; full-row selection is needed for the hot row to span all columns.
        /// </summary>
        private void ChangeHotStyle(ObjectListView olvGrid)
        {
            olvGrid.UseTranslucentHotItem = true;
            olvGrid.UseHotItem = true;
            olvGrid.FullRowSelect = true;
            olvGrid.UseExplorerTheme = false;
            olvGrid.UseTranslucentSelection = true;
        }

        /// <summary>
        /// Has two modes. For an exported register in its last status, it toggles the document's
        /// exchange status: a document that was exported gets the first status flagged as revoked,
        /// and any other gets the first status flagged as exported. The row is replaced with the
        /// document the service returns. Otherwise it asks for confirmation and removes the
        /// document's link from the register. On success the row is removed, the register is
        /// refreshed, and the same row position is reselected.
        /// </summary>
        private void btDropOnce_Click(object sender, EventArgs e)
        {
            if (dlvContent.SelectedItem == null) return;
            EnforcementProceedingDocument dShow = (EnforcementProceedingDocument)this.dlvContent.SelectedItem.RowObject;
            // The position is saved before removal, so the next document takes the selection;
            // ActivateRow clamps it when the last row was removed.
            int cumulativeRow = dlvContent.SelectedIndex;
            bool res = false;
            if (_register.is_ed_exported && _register.epr_status.is_last)
            {
                var status = dShow.doc_exchange_status.is_doc_exported
                    ? _edAllStatuses.FirstOrDefault(item => item.is_doc_revoked.Equals(true))
                    : _edAllStatuses.FirstOrDefault(item => item.is_doc_exported.Equals(true));
                var newDoc = new EnforcementProceedingDocument()
                {
                    suit_id = dShow.suit_id,
                    writ_id = dShow.writ_id,
                    physicalperson_id = dShow.physicalperson_id,
                    link_id = dShow.link_id,
                    doc_exchange_status_id = status.id
                };
                var newRes = _presenter.SuitService.EnforcementProceedingDocumentModify(this._register.epr_id, newDoc);
                if (newRes == null)
                {
                    return;
                }
                List<EnforcementProceedingDocument> edpList = dlvContent.Objects == null
                    ? new List<EnforcementProceedingDocument>()
                    : (List<EnforcementProceedingDocument>)dlvContent.Objects;
                int idx = edpList.IndexOf(dShow);
                edpList.RemoveAt(idx);
                edpList.Insert(idx, newRes);
                dlvContent.Objects = edpList;
                dlvContent.SelectedIndex = dlvContent.IndexOf(newRes);
            }
            else
            {
                if (Informant.ShowQuestion(@"Подтвердите:",
                        $"Исключить документ №:{(dShow.writ_id.Equals(-1L) ? dShow.suit_id : dShow.writ_id)} из реестра?", DialogType.Yes_No) != DialogResult.Yes)
                    return;

                res = _presenter.SuitService.DropEnforcementProceedingsSuitLink(
                    new EnforcementProceedingsSuitLink()
                    {
                        link_register_id = _register.epr_id,
                        link_suit_id = dShow.suit_id,
                        link_writ_id = dShow.writ_id,
                        link_physicalperson_id = dShow.physicalperson_id
                    }
                );
            }
            
            // res stays false in the exchange-status branch, so this removal runs only after a
            // successful link drop.
            if (res)
            {
                dlvContent.BeginUpdate();
                List<EnforcementProceedingDocument> docLst = (List<EnforcementProceedingDocument>)this.dlvContent.Objects;
                docLst.Remove(dShow);
                dlvContent.Objects = docLst;
                dlvContent.EndUpdate();
                RefreshRegister();
                ActivateRow(dlvContent, cumulativeRow);
                Informant.ShowApply("Документ исключен из реестра.");
            }
        }

        /// <summary>
        /// Selects, focuses and scrolls to the row at index, clamped to the last row. For example,
        /// index 7 in a grid of 5 rows selects row 4. An empty grid or a negative index leaves the
        /// grid unchanged.
        /// </summary>
        private void ActivateRow(ObjectListView dlv, int index)
        {
            if (dlv.Items.Count > 0 && index >= 0)
            {
                dlv.BeginUpdate();
                dlv.SelectedIndex = index > dlv.Items.Count - 1 ? dlv.Items.Count - 1 : index;
                dlv.Select();
                dlv.Focus();
                dlv.TopItem = dlv.Items[dlv.SelectedIndex];
                dlv.Items[dlv.SelectedIndex].Focused = true;
                dlv.Items[dlv.SelectedIndex].Selected = true;
                dlv.EndUpdate();
            }
        }

        /// <summary>
        /// Prints the whole register. The parameters are [epr_id, -1, -1, header id, petitionary
        /// id, signer id, performer id], with -1 for an empty combo; the two -1 values where
        /// btPrintOnce passes suit and writ ids select every document. For a register in its first
        /// status the user is asked whether to record the printing. That flag and the transfer date
        /// go to the service. After a recorded print the register is refreshed and the export mode
        /// is re-evaluated with force.
        /// </summary>
        private void GenerateReport()
        {
            frViewer.StatusbarVisible = false;
            frViewer.ToolbarVisible = false;
            this.RemoveTabPage();
            long[] parameters = new long[]{
                        _register.epr_id, -1, -1
                        , cbHeader.SelectedItem == null ? -1 : ((JuristSettingValue)cbHeader.SelectedItem).msv_id
                        , cbPetitionary.SelectedItem == null ? -1 : ((JuristSettingValue)cbPetitionary.SelectedItem).msv_id
                        , cbSigner.SelectedItem == null ? -1 : ((JuristSettingValue)cbSigner.SelectedItem).msv_id
                        , cbPerformer.SelectedItem == null ? -1 : ((JuristSettingValue)cbPerformer.SelectedItem).msv_id
                    };
            bool fToRegister = false;
            if (_register.epr_status.is_first)
            {
                fToRegister = Informant.ShowQuestion(@"Внимание", $"Фиксировать факт печати?{Environment.NewLine}По истечении некоторого времени данные о фактическом балансе исполнительного документа могут отличаться от сумм, указанных в заявлении!", DialogType.Yes_No) == DialogResult.Yes;
            }
            bool res = false;

            DataTable repTable = _presenter.SuitService.EnforcementProceedingsReport(parameters, fToRegister, dtpTransferDate.Value, out res);
            if (res)
            {
                UpdateReportViewer(repTable);
                if (fToRegister)
                {
                    EnforcementProceedingsRegister newRegister = _presenter.SuitService.RefreshEnforcementProceedingsRegister(_register, out res);
                    if (res && newRegister != null)
                    {
                        RefreshRegister(newRegister);
                        var sanctionType = _scTypes.FirstOrDefault(item => item.Id.Equals(_register.epr_type_id));
                        // Forced, so the export controls follow the refreshed register even when
                        // the exportable mode itself did not change.
                        OnSanctionTypeChanged(sanctionType, true);
                    }
                }
            }
        }

        /// <summary>
        /// Prints every document of the selected register; nothing happens without a selection.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            if (this._register == null) return;
            GenerateReport();
        }

        /// <summary>
        /// Prints the selected document only, passing its suit and writ ids in positions 1 and 2.
        /// It never records the printing and calls UpdateReportViewer without totals. The report
        /// tab is hidden before the checks, so it disappears even when nothing is printed.
        /// </summary>
        private void btPrintOnce_Click(object sender, EventArgs e)
        {
            frViewer.StatusbarVisible = false;
            frViewer.ToolbarVisible = false;
            RemoveTabPage();
            if (this._register == null) return;
            if (this.dlvContent.SelectedItem == null) return;
            var doc = (EnforcementProceedingDocument)this.dlvContent.SelectedItem.RowObject;
            long[] parameters = new long[]{
                        _register.epr_id, doc.suit_id, doc.writ_id
                        , cbHeader.SelectedItem == null ? -1 : ((JuristSettingValue)cbHeader.SelectedItem).msv_id
                        , cbPetitionary.SelectedItem == null ? -1 : ((JuristSettingValue)cbPetitionary.SelectedItem).msv_id
                        , cbSigner.SelectedItem == null ? -1 : ((JuristSettingValue)cbSigner.SelectedItem).msv_id
                        , cbPerformer.SelectedItem == null ? -1 : ((JuristSettingValue)cbPerformer.SelectedItem).msv_id
                    };
            bool res = false;

            DataTable repTable = _presenter.SuitService.EnforcementProceedingsReport(parameters, false, dtpTransferDate.Value, out res);
            if (res)
            {
                UpdateReportViewer(repTable, false);
            }
        }

        /// <summary>
        /// Builds and shows the report in the preview tab. With useTotals false, the pages
        /// "pageShortBank", "pageLong" and "pageShort" are deleted. With totals, registers with
        /// is_ossp set lose "pageShortBank" and the rest lose "pageLong" and "pageShort". The data
        /// must be registered as "epReport" to match the template. Only when Prepare succeeds does
        /// the tab reappear, with its toolbar and a file name built from the region, register id
        /// and date.
        /// </summary>
        private void UpdateReportViewer(DataTable repTable, bool useTotals = true)
        {
            frReport = new Report();
            frReport.Refresh();
            // The template is an embedded resource of the module assembly, loaded from the
            // application's base directory.
            Stream repFile = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll")).GetManifestResourceStream("Solvotia.Prometheus.JuristModule.ReportTemplates.EnforcementProceedingsRegister.frx");
            // A missing resource name makes GetManifestResourceStream return null, and loading
            // cannot proceed without the stream.
            frReport.Load(repFile);
            // Pages are copied to a list first so deleting them does not change the collection
            // being searched. Each page name used below must exist in the template.
            List<ReportPage> repPageLst = frReport.Pages.Cast<ReportPage>().ToList();
            if (!useTotals)
            {
                repPageLst.FirstOrDefault(page => page.Name.Equals("pageShortBank")).Delete();
                repPageLst.FirstOrDefault(page => page.Name.Equals("pageLong")).Delete();
                repPageLst.FirstOrDefault(page => page.Name.Equals("pageShort")).Delete();
            }
            else
            {
                if (_register.is_ossp)
                {
                    repPageLst.FirstOrDefault(page => page.Name.Equals("pageShortBank")).Delete();
                }
                else
                {
                    repPageLst.FirstOrDefault(page => page.Name.Equals("pageLong")).Delete();
                    repPageLst.FirstOrDefault(page => page.Name.Equals("pageShort")).Delete();
                }
            }
            frReport.RegisterData(repTable, "epReport");
            frReport.Preview = frViewer;
            if (frReport.Prepare())
            {
                InsertTabPage();
                frViewer.StatusbarVisible = true;
                frViewer.ToolbarVisible = true;
                frReport.FileName = $"Реестр заявлений ИП ({((HeatRegion)cbHeatRegion.SelectedItem).FilialName} - {_register.epr_id} от {_register.epr_date.ToShortDateString()})";
                frReport.ShowPrepared(false, this);
                tcRegistryContent.SelectedTab = this._tpReport;
            }
        }

        /// <summary>
        /// Rebuilds the status menu from the service: statuses offered after the current one that
        /// have a higher status_id, plus an undo item. Fill_Register enables this button only for
        /// registers past their first status, so the undo item is always added and the menu has at
        /// least one item. With exactly one item, meaning no forward status, the undo runs straight
        /// away (still with confirmation); otherwise the menu opens under the button.
        /// </summary>
        private void btStatus_Click(object sender, EventArgs e)
        {

            if (_register == null || !btStatus.Enabled) return;
            cmsStatus.Items.Clear();
            List<EnforcementProceedingsRegisterStatus> status =
                _presenter.SuitService.GetEnforcementProceedingsRegisterStatuses(_register.epr_status.next_status_id, _register.epr_type_id, false);
            foreach (EnforcementProceedingsRegisterStatus item in status)
            {
                if (item.status_id > _register.epr_status_id)
                {
                    ToolStripMenuItem miX = new ToolStripMenuItem(item.status_description);
                    miX.Tag = item;
                    miX.Click += mi_StatusClick;
                    cmsStatus.Items.Add(miX);
                }
            }

            if (!_register.epr_status.is_first)
            {
                EnforcementProceedingsRegisterStatus erpsUndo = new EnforcementProceedingsRegisterStatus();
                erpsUndo.status_description = @"Отменить текущее состояние";
                erpsUndo.status_id = -1;
                ToolStripMenuItem miUndo = new ToolStripMenuItem(erpsUndo.status_description);
                miUndo.Tag = erpsUndo;
                miUndo.ForeColor = Color.DarkRed;
                miUndo.Click += mi_StatusClick;
                cmsStatus.Items.Add(miUndo);
            }
            if (cmsStatus.Items.Count == 0) return;
            if (cmsStatus.Items.Count == 1)
            {
                mi_StatusClick(cmsStatus.Items[0], new EventArgs());
                return;
            }
            cmsStatus.Show((Button)sender, new Point(1, ((Button)sender).Height - 1));
        }

        /// <summary>
        /// Rolls back the current status after confirmation. The service is called with the
        /// register, the current time and false; a successful result goes to RefreshRegister, which
        /// moves the filter to the resulting status.
        /// </summary>
        private void UndoCurrentStatus()
        {
            if (_register == null) return;
            if (Informant.ShowQuestion(@"Подтвердите откат состояния:", $"Вы действительно хотите отменить состояние «{_register.epr_status.status_description}»?", DialogType.Yes_No) != DialogResult.Yes) return;
            bool res = false;
            EnforcementProceedingsRegister updRegister = _presenter.SuitService.FixEnforcementProceedingsRegister(_register, DateTime.Now, false, out res);
            if (res && updRegister != null)
            {
                RefreshRegister(updRegister);
            }
        }

        /// <summary>
        /// Moves the register to its next status after confirmation. The chosen status is used only
        /// in the question: the service receives the register, the current time and true, and
        /// determines the result itself.
        /// </summary>
        private void SetNextStatus(EnforcementProceedingsRegisterStatus status)
        {
            if (_register == null) return;
            if (Informant.ShowQuestion(@"Подтвердите установку состояния:", $"Вы действительно хотите установить состояние «{status.status_description}»?", DialogType.Yes_No_Warning) != DialogResult.Yes) return;
            bool res = false;
            EnforcementProceedingsRegister updRegister = _presenter.SuitService.FixEnforcementProceedingsRegister(_register, DateTime.Now, true, out res);
            if (res && updRegister != null)
            {
                RefreshRegister(updRegister);
            }
        }
        /// <summary>
        /// Opens the user manual page for this view.
        /// </summary>
        private void btManual_Click(object sender, EventArgs e)
        {
            Constants.UserManual.OpenUserManual(Constants.UserManual.ManualEnforcementProceedingsRegister);
        }

        /// <summary>
        /// Hides the view through the base class.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Only the type column can be edited, and only for a register in its first status. The
        /// editor is a drop-down list of _scTypes, already opened, preselected with the register's
        /// type when epr_type_id is positive, and as wide as its longest entry.
        /// </summary>
        private void dlvRegisters_CellEditStarting(object sender, CellEditEventArgs e)
        {
            if (!e.Column.Equals(col_epr_short_name))
            {
                e.Cancel = true;
                return;
            }

            var item =(EnforcementProceedingsRegister)e.RowObject;
            long type_id = item == null ? -1 : item.epr_type_id;
            bool is_first = item == null ? false : item.epr_status.is_first;
            if (item == null || !is_first)
            {
                e.Cancel = true;
                return;
            }

            ComboBox comboBox = new ComboBox();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(_scTypes.ToArray());
            comboBox.Parent = this.dlvRegisters;
            comboBox.Bounds = e.CellBounds;
            comboBox.DropDownWidth = GetLongestItemLength(comboBox);
            comboBox.DroppedDown = true;
            comboBox.SelectedIndex = type_id > 0 ? this._scTypes.IndexOf(this._scTypes.FirstOrDefault(I => I.Id.Equals(type_id))) : -1;

            e.Control = comboBox;
        }

        /// <summary>
        /// Only the exchange-status column can be edited, and only when the document's current
        /// status description is among the work statuses. The editor offers those statuses,
        /// preselected by doc_exchange_status_id when positive.
        /// </summary>
        private void dlvContent_CellEditStarting(object sender, CellEditEventArgs e)
        {
            if (!e.Column.Equals(col_doc_exchange_status_description))
            {
                e.Cancel = true;
                return;
            }

            var doc =(EnforcementProceedingDocument)e.RowObject;
            if (doc == null || !_edExWorkStatuses.Any(item => item.description.Equals(doc.doc_exchange_status.description)))
            {
                e.Cancel = true;
                return;
            }

            var comboBox = new ComboBox()
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Items = { },
                Parent = this.dlvContent,
                Bounds = e.CellBounds
            };
            comboBox.Items.AddRange(_edExWorkStatuses.ToArray());
            comboBox.DropDownWidth = GetLongestItemLength(comboBox);
            comboBox.DroppedDown = true;
            comboBox.SelectedIndex = doc.doc_exchange_status_id > 0 ? this._edExWorkStatuses.IndexOf(this._edExWorkStatuses.FirstOrDefault(I => I.id.Equals(doc.doc_exchange_status_id))) : -1;

            e.Control = comboBox;
        }

        /// <summary>
        /// Stores the status chosen in the editor. The document's doc_exchange_status_id is set
        /// before the service call, and the row is replaced with the returned document only when
        /// the service returns one. Choosing the current status, having no selection, or using any
        /// other editor cancels the edit.
        /// </summary>
        private void dlvContent_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.Control is ComboBox && (e.Column).Equals(col_doc_exchange_status_description) && !e.Cancel)
            {
                var status = (EDExchangeStatus)((ComboBox)e.Control).SelectedItem;

                if (status == null)
                {
                    e.Cancel = true;
                    return;
                }

                var doc = (EnforcementProceedingDocument)e.RowObject;
                if (doc != null && doc.doc_exchange_status_id != status.id)
                {
                    doc.doc_exchange_status_id = status.id;

                    var newDoc = _presenter.SuitService.EnforcementProceedingDocumentModify(this._register.epr_id, doc);

                    if (newDoc != null)
                    {
                        var documents = dlvContent.Objects == null
                            ? new List<EnforcementProceedingDocument>()
                            : (List<EnforcementProceedingDocument>) dlvContent.Objects;
                        var docIdx = documents.IndexOf(doc);
                        documents.RemoveAt(docIdx);
                        documents.Insert(docIdx, newDoc);

                        dlvContent.Objects = documents;
                        dlvContent.SelectedIndex = dlvContent.IndexOf(newDoc);
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows or hides the electronic-exchange controls for the selected register. The button is
        /// visible when the type is exportable and the register is either in its first status or
        /// exported and in its last status. Column 1 is set to 120 px or to 0 to hide it. The
        /// caption reads "ЭД отзыв" in the second case and "ЭД заявка" otherwise. For example, an
        /// exportable type at first status shows "ЭД заявка" with the column at 120.
        /// </summary>
        private void OnSanctionTypeChanged(SanctionType sType, bool forcibly = false)
        {
            var exPType = ((_register == null
                ||
                sType == null) ? EExportableType.EtUnknown
                : _scTypes.FirstOrDefault(item => item.Id.Equals(sType.Id)).Exportable ? EExportableType.EtExportable : EExportableType.EtNotExportable);
            // When the mode is unchanged and not forced, a status change does not update the
            // button; GenerateReport therefore passes forcibly.
            if (forcibly || !exPType.Equals(_sEMode) || exPType.Equals(EExportableType.EtUnknown))
            {
                var exportable = exPType.Equals(EExportableType.EtExportable) && _register != null && (_register.epr_status.is_first || (_register.epr_status.is_last && _register.is_ed_exported));
                btExport.Visible = exportable;
                _sEMode = exPType;
                dlvContent.Columns[1].Width = exportable ? 120 : 0;
                if (exportable)
                {
                    btExport.Text = _register.epr_status.is_last && _register.is_ed_exported ? "ЭД отзыв" : "ЭД заявка";
                }
                // Exchange statuses can be edited only while the register is in its first status
                // and already exported.
                col_doc_exchange_status_description.IsEditable = _register != null && (_register.epr_status.is_first && _register.is_ed_exported);
            }
        }

        /// <summary>
        /// Saves a new sanction type chosen in the type cell. The register's epr_type_id is changed
        /// on the row object before the service call. On success the returned register replaces the
        /// row, and the export mode is re-evaluated for the new type. An unchanged type, an empty
        /// choice or another editor cancels the edit.
        /// </summary>
        private void dlvRegisters_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.Control  is ComboBox && e.Column .Equals( col_epr_short_name) && !e.Cancel)
            {
                SanctionType stype = (SanctionType)((ComboBox)e.Control).SelectedItem;

                if (stype == null)
                {
                    e.Cancel = true;
                    return;
                }

                EnforcementProceedingsRegister register = (EnforcementProceedingsRegister)e.RowObject;
                if (register != null && register.epr_type_id != stype.Id)
                {
                    bool res = false;
                    register.epr_type_id = stype.Id;
                    EnforcementProceedingsRegister newRegister = _presenter.SuitService.ApplyEnforcementProceedingsRegister(register, out res);
                    if (res && newRegister != null)
                    {
                        List<EnforcementProceedingsRegister> registerList = dlvRegisters.Objects == null ? new List<EnforcementProceedingsRegister>() : (List<EnforcementProceedingsRegister>)dlvRegisters.Objects;
                        var idx = registerList.IndexOf(register);
                        registerList.RemoveAt(idx);
                        registerList.Insert(idx, newRegister);
                        dlvRegisters.Objects = registerList;
                        dlvRegisters.SelectedIndex = dlvRegisters.IndexOf(newRegister);
                        OnSanctionTypeChanged(stype);
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns the widest item text in pixels, measured in the combo's font, for use as the
        /// drop-down width. An empty combo gives 0.
        /// </summary>
        private int GetLongestItemLength(ComboBox list)
        {
            int longestWidth = 0;

            for (int i = 0; i < list.Items.Count; i++)
            {
                var g = list.CreateGraphics();
                int w = System.Convert.ToInt32(g.MeasureString(list.Items[i].ToString(), list.Font).Width);
                if (w > longestWidth)
                {
                    longestWidth = w;
                }
            }
            return longestWidth;
        }

        /// <summary>
        /// Registers in their first status get an exchange request file; all others get a recall
        /// file.
        /// </summary>
        private void btExport_Click(object sender, EventArgs e)
        {
            if (_register.epr_status.is_first)
            {
                PrepareRequest();
            }
            else
            {
                PrepareRecovery();
            }
        }

        /// <summary>
        /// Writes an electronic request file after confirmation. The service prepares the lines
        /// before the folder is chosen, so cancelling the folder dialog leaves the register
        /// unrefreshed. The refreshed register supplies the file name, and the lines are written
        /// with Encoding.Default into the chosen folder, replacing any file of the same name. The
        /// register and its documents are then reloaded.
        /// </summary>
        private void PrepareRequest()
        {
            if (_register == null) return;
            if (Informant.ShowQuestion("Подготовить заявку на взыскание в виде электронного документа?") != DialogResult.Yes)
                return;
            var res = false;
            List<string> lines = _presenter.SuitService.PrepareRequestSbEdEnforcementProceedings(_register.epr_id, out res);
            if (!res || lines == null)
            {
                Informant.ShowWarning("Экспорт не выполнен!");
                return;
            }

            if (fbDialog.ShowDialog() != DialogResult.OK) return;

            var newRegister = _presenter.SuitService.RefreshEnforcementProceedingsRegister(_register, out res);

            if (res && newRegister != null)
            {
                File.WriteAllLines($@"{fbDialog.SelectedPath}\{newRegister.epr_exchange_file}", lines.ToArray(), Encoding.Default);
                Informant.ShowInformation("Экспорт данных завершен.");
                RefreshRegister(newRegister);
                ShowLinkedItems();
            }
        }

        /// <summary>
        /// Writes an electronic recall file after confirmation. Its name is "o" followed by the
        /// register's exchange file name without its first character; for example "abc.txt" becomes
        /// "obc.txt". The name comes from _register as it is held now, and the register is not
        /// refreshed after writing.
        /// </summary>
        private void PrepareRecovery()
        {
            if (_register == null) return;
            if (Informant.ShowQuestion("Подготовить отзыв взыскания в виде электронного документа?") != DialogResult.Yes)
                return;
            var res = false;
            List<string> lines = _presenter.SuitService.PrepareRecoverySbEdEnforcementProceedings(_register.epr_id, out res);
            if (!res || lines == null)
            {
                Informant.ShowWarning("Экспорт не выполнен!");
                return;
            }
            var fileName = $"o{_register.epr_exchange_file.Substring(1)}";
            if (fbDialog.ShowDialog() != DialogResult.OK) return;

            File.WriteAllLines($@"{fbDialog.SelectedPath}\{fileName}", lines.ToArray(), Encoding.Default);
            Informant.ShowInformation("Экспорт данных завершен.");
        }

    }
}
