/*
 * Matches exchange-file records (EdvFile and EdvData) against executive documents in the system,
 * using an ObjectListView grid and a FastReport preview. The selected entry in cbFiles drives the
 * view: the first two entries are commands to load a file or refresh the list, later entries are
 * stored files, and ShowWorkPanel rebuilds the work area for the current _edvFile. Loading rows
 * fills dlvData. Selecting a row shows its linked document, defendants and debt structure.
 * Linking, unlinking and saving a partial payment all go through ApplyEdvData, then refresh the
 * row and the good/error counters. Menus export results or unmatched rows, and the report tab
 * validates before it renders a matching act; all data access goes through the presenter set by
 * the Presenter setter before OnLoad runs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Drawing;
using BrightIdeasSoftware;
using FastReport;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Components.Structures;
using VC = Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.JuristModule.ModuleDockingControls;

namespace Solvotia.Prometheus.JuristModule.Views.ExecDocVerificationView
{
    /// <summary>
    /// Keeps one current file (_edvFile) and one current row (_edvData) as view state, and every
    /// handler reads them. Code that changes the file selection should go through ShowWorkPanel,
    /// which also clears the grid and the row details.
    /// </summary>
    [SmartPart]
    public class ExecDocVerificationView : PrometheusView, IExecDocVerificationView
    {
        /// <summary>
        /// Pixel height of each heat region radio button. Fill_ServiceGroups stacks the buttons at
        /// this pitch and sizes pnHeatButtons from it; for example, three regions give tops 3, 26
        /// and 49 and a panel height of 3*23+6 = 75.
        /// </summary>
        private const int heatButtonHeight = 23;

        /// <summary>
        /// Rows with suit_id &gt; 0 as counted by GetEdvData. ShowItemsCount moves one between
        /// goodCnt and errCnt after a link or unlink, so the labels change without reloading the
        /// grid.
        /// </summary>
        private int goodCnt = 0;
        private int errCnt = 0;

        /// <summary>
        /// Pairs of back and fore colours for grid rows, with index 0 as the back colour.
        /// GetErrorIndexTop and GetErrorIndexDown find red rows by comparing BackColor with
        /// colError[0], so the two back colours must stay distinct or navigation stops finding
        /// error rows.
        /// </summary>
        private Color[] colGood = new Color[] { Color.WhiteSmoke, Color.Black };        
        private Color[] colError = new Color[] { Color.LightCoral, Color.WhiteSmoke };

        /// <summary>
        /// Grid column index under the mouse, set by dlvData_HotItemChanged. The value -1 means no
        /// usable cell, and a double-click then does nothing.
        /// </summary>
        int _colAddress = -1;

        /// <summary>
        /// Structure for exporting not verification dates to xlsx file 
        /// </summary>
        class FailVerificationExportInfo
        {
            /// <summary>
            /// Region id passed to GetFailVerificationSuits. miNotVerifications_Click stores -1
            /// here for the all-regions menu item.
            /// </summary>
            public long heat_region_id { get; set; }

            public EdvFile edv_file { get; set; }

            /// <summary>
            /// Captures the file at click time, so the timer tick exports that file even though it
            /// runs later.
            /// </summary>
            public FailVerificationExportInfo(EdvFile edvFile, long heatRegionId)
            {
                heat_region_id = heatRegionId;
                edv_file = edvFile;
            }

            public FailVerificationExportInfo()
            { }
        }

        /// <summary>
        /// Pending request for the not-verified export. miNotVerifications_Click sets it, and
        /// timer1_Tick consumes and clears it.
        /// </summary>
        private FailVerificationExportInfo _failVerificationExportInfo = null;

        /// <summary>
        /// Currently selected exchange file, or null when a command entry or nothing is selected. A
        /// file counts as usable only when its edv_md5 is non-empty.
        /// </summary>
        private EdvFile _edvFile = null;

        /// <summary>
        /// Model of the selected grid row, refreshed by dlvData_SelectedIndexChanged. The editor
        /// buttons and the document search act on it and return early when it is null.
        /// </summary>
        private EdvData _edvData = null;
        
        /// <summary>
        /// Holds the report tab while it is out of tabWorkControl, so InsertTabPage can add the
        /// same page back with its controls.
        /// </summary>
        private TabPage _tpMatchingReport = null;

        /// <summary>
        /// Last report built by UpdateReportViewer; each build replaces it.
        /// </summary>
        private Report frReport = null;

        private ExecDocVerificationViewPresenter _presenter;

        /// <summary>
        /// Text of the grid filter, where empty means no filter. The pop-up query box, F4 and
        /// btFilter all read and write it, so they share one state.
        /// </summary>
        private string _searchStr = string.Empty;

        public ExecDocVerificationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The presenter's ready call comes before the base load. The report tab is removed before
        /// PrepareView, so the view starts with only the verification tab until a file is chosen.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            base.ViewTitle = lblTitle.Text;

            _tpMatchingReport = tpMatchingReport;
            RemoveTabPage();

            PrepareView();
        }

        private void RemoveTabPage()
        {
            // Both helpers check membership first, so repeated calls from ShowWorkPanel neither
            // fail on a missing page nor add a second copy.
            if (!tabWorkControl.TabPages.Contains(_tpMatchingReport)) return;

            tabWorkControl.TabPages.RemoveAt(tabWorkControl.TabPages.IndexOf(_tpMatchingReport));
        }

        private void InsertTabPage()
        {
            if (tabWorkControl.TabPages.Contains(_tpMatchingReport)) return;

            tabWorkControl.TabPages.Add(_tpMatchingReport);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Runs once from OnLoad. It styles the grid, fills the file list and region controls, and
        /// wires the defendants panel, then passes null to ShowDocumentInfo to hide the document
        /// panels.
        /// </summary>
        private void PrepareView()
        {
            dlvData.UseTranslucentHotItem = true;
            dlvData.UseHotItem = true;
            dlvData.FullRowSelect = true;
            dlvData.UseExplorerTheme = false;
            dlvData.UseTranslucentSelection = true;
            
            Fill_cbFiles();
            Fill_ServiceGroups();

            // The panel takes the concrete SuitService type, so the presenter's service is cast to
            // it.
            pnDocDefendantes.SuitService = (SuitService)_presenter.SuitService;
            pnDocDefendantes.OnPhysicalPersonEditorOpenClick += new EventHandler(pnDocDefendantes_OnPhysicalPersonEditorOpenClick);
            ShowDocumentInfo(null);
        }

        void pnDocDefendantes_OnPhysicalPersonEditorOpenClick(object sender, EventArgs e)
        {
            // Shows a wait cursor while the presenter opens the person editor; the finally block
            // restores it even if opening throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _presenter.OpenPhysicalPersonView(pnDocDefendantes.CurrentItem);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds two region selectors from the same list. Flat radio buttons in pnHeatButtons pick
        /// the region whose bailiff links are edited, and cbHeatRegion picks the region for the
        /// report. The settings' own region is preselected in both.
        /// </summary>
        private void Fill_ServiceGroups()
        {
            cbHeatRegion.Items.Clear();
            List<HeatRegion> hrList = _presenter.SettingService.GetHeatRegionList();
            HeatRegion baseRegion = _presenter.SettingService.GetHeatRegion();

            RadioButton rb;
            foreach (HeatRegion h in hrList)
            {
                // Each button keeps its HeatRegion in Tag, and GetCheckedRegion reads it back. Top
                // comes from the list index, so the buttons stack in list order.
                rb = new RadioButton { Appearance = Appearance.Button, Parent = pnHeatButtons, AutoSize = false, BackColor = Color.FromArgb(203, 228, 252), Left = 3, Top = hrList.IndexOf(h) * heatButtonHeight + 3, Height = heatButtonHeight, Width = pnHeatButtons.Width - 6, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Tag = h, Text = h.ToString(), AutoEllipsis = true, TabStop = true, TextAlign = ContentAlignment.MiddleCenter, FlatStyle = FlatStyle.Flat, Cursor = Cursors.Hand };
                rb.Click += new EventHandler(SimiliarBox_Click);
                // Only the region equal to the settings region is checked, which gives the
                // starting radio choice.
                rb.Checked = baseRegion.Equals(h);
            }

            if (hrList != null && hrList.Count > 0)
            {
                cbHeatRegion.Items.AddRange(hrList.ToArray());
                int n = hrList.IndexOf(baseRegion);
                if (n >= 0)
                    cbHeatRegion.SelectedIndex = n;

                // With more than one region, an "Все" entry with id -1 goes first. The base region
                // is then looked up again because the insert shifted every index by one, and the
                // first entry is the fallback.
                if (hrList.Count > 1)
                {
                    cbHeatRegion.Items.Insert(0, new HeatRegion(-1) { Name = "Все" });

                    n = cbHeatRegion.Items.IndexOf(baseRegion);
                    cbHeatRegion.SelectedIndex = n >= 0 ? n : 0;
                }

                // With a single region the combo stays locked to that region.
                cbHeatRegion.Enabled = (hrList.Count > 1);

                // The panel height fits all buttons plus the 3 px margins at top and bottom.
                pnHeatButtons.Height = hrList.Count * heatButtonHeight + 6;
            }
        }

        /// <summary>
        /// Any radio click reloads the bailiff checks for the newly checked region.
        /// </summary>
        private void SimiliarBox_Click(object sender, EventArgs e)
        {
            ShowHeatRegionBailiffs();
        }

        /// <summary>
        /// Reloads the stored files and returns whether the service call succeeded. The two command
        /// entries are inserted at 0 in reverse order, so index 0 is "Загрузить новый файл...",
        /// index 1 is "Обновить список файлов..." and stored files start at index 2.
        /// cbFiles_SelectedIndexChanged and LoadNewFile depend on that layout.
        /// </summary>
        private bool Fill_cbFiles()
        {
            cbFiles.Items.Clear();

            bool opResult = false;
            // A failed call leaves only the two command entries in the list.
            List<EdvFile> edvfList = _presenter.SuitService.GetEdvFiles(out opResult);
            if (opResult)
                cbFiles.Items.AddRange(edvfList.ToArray());

            cbFiles.Items.Insert(0, new EdvFile { edv_name = "Обновить список файлов..." });
            cbFiles.Items.Insert(0, new EdvFile { edv_name = "Загрузить новый файл..." });
            // Clears the selection and calls the handler directly, so its default branch sets
            // _edvFile to null and the work panel is hidden.
            cbFiles.SelectedIndex = -1;

            cbFiles_SelectedIndexChanged(cbFiles, new EventArgs());
            return opResult;
        }

        /// <summary>
        /// Returns the Tag of the first checked radio button, or null when none is checked. Every
        /// control in pnHeatButtons is cast to RadioButton, so only radio buttons may be added to
        /// that panel.
        /// </summary>
        private HeatRegion GetCheckedRegion()
        {
            HeatRegion curRegion = new HeatRegion();

            for (int n = 0; n < pnHeatButtons.Controls.Count; n++)
                if (((RadioButton)pnHeatButtons.Controls[n]).Checked)
                {
                    curRegion = (HeatRegion)((RadioButton)pnHeatButtons.Controls[n]).Tag;
                    return curRegion;
                }

            return null;
        }

        /// <summary>
        /// Rebuilds the work area for _edvFile: it shows or hides the panels and the report tab,
        /// clears the grid and the selection details, and reloads the bailiff lists from the file.
        /// It never loads grid rows itself; that waits for the verification buttons, which is why
        /// btGo and btFilter start disabled.
        /// </summary>
        private void ShowWorkPanel()
        {
            // Command entries have no edv_md5, so they count as no file here.
            bool curFilePatchExists = _edvFile != null && !string.IsNullOrEmpty(_edvFile.edv_md5);

            pnWork.Visible = curFilePatchExists;
            btFilter.Enabled = false;

            btDropFile.Enabled = curFilePatchExists;

            gbHookups.Visible = curFilePatchExists;
            if (curFilePatchExists)
                InsertTabPage();
            else
                RemoveTabPage();

            gbMatchingReportParams.Visible = curFilePatchExists;
            btGo.Enabled = false;

            dlvData.Items.Clear();
            // With the grid now empty, the selection handler disables navigation and clears the
            // document panels.
            dlvData_SelectedIndexChanged(dlvData, new EventArgs());

            if (curFilePatchExists)
            {
                cbBailiffs.Items.Clear();

                clbBailiffs.Items.Clear();
                bool opResult = false;
                // Bailiff names found in the file fill both the check list for region links and
                // the report's bailiff combo.
                List<string> fileBails = _presenter.SuitService.GetFileBailiffs(_edvFile, out opResult);

                if (opResult)
                {
                    clbBailiffs.Items.AddRange(fileBails.ToArray());
                    // Checks are applied only after the items exist, because
                    // ShowHeatRegionBailiffs walks clbBailiffs.Items.
                    ShowHeatRegionBailiffs();
                }

                cbBailiffs.Items.AddRange(fileBails.ToArray());
                // Index 0 "Все" is the default report choice, and its text is passed to the report
                // calls as the bailiff value.
                cbBailiffs.Items.Insert(0, "Все");
                cbBailiffs.SelectedIndex = 0;
            }

            pnVerification.Visible = curFilePatchExists;
            lbInfo.Text = string.Format("ВЫБЕРИТЕ ФАЙЛ ИЗ СПИСКА В ПОЛЕ{0}\"Файл обмена\"{0}ИЛИ ЗАГРУЗИТЕ НОВЫЙ", Environment.NewLine);
        }

        /// <summary>
        /// Checks each bailiff in clbBailiffs when the service lists it for the region, and
        /// unchecks the rest. With no argument the region comes from the radio buttons; nothing
        /// changes when no region is checked or the call fails. SetItemChecked raises ItemCheck for
        /// items whose state changes, so clbBailiffs_ItemCheck runs for those too.
        /// </summary>
        private void ShowHeatRegionBailiffs(HeatRegion heatRegion = null)
        {
            HeatRegion curRegion = heatRegion == null ? GetCheckedRegion() : heatRegion;

            if (curRegion != null)
            {
                bool opResult = false;
                List<string> regionBailiffs = _presenter.SuitService.GetHeatregionBailiffs(curRegion, out opResult);
                if (opResult)
                    for (int i = 0; i < clbBailiffs.Items.Count; i++)
                        clbBailiffs.SetItemChecked(i, regionBailiffs.Exists(s => s.Equals(clbBailiffs.Items[i])));
            }
        }

        /// <summary>
        /// Saves a link change between the clicked bailiff and the checked region before the box
        /// changes. The new state stands only when HeatregionBailiffsUpdate returns true. When it
        /// returns false, or when no region is checked, NewValue is reset to the old state and the
        /// box keeps its previous check.
        /// </summary>
        private void clbBailiffs_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckState curState = e.CurrentValue;
            bool bError = false;

            HeatRegion mainRegion = GetCheckedRegion();
            if (mainRegion != null)
                bError = _presenter.SuitService.HeatregionBailiffsUpdate((string)clbBailiffs.Items[e.Index], mainRegion, (e.NewValue == CheckState.Checked));

            if (bError) return;

            e.NewValue = curState;
            return;
        }

        /// <summary>
        /// Asks for a file and checks its structure. It then either selects an already stored copy
        /// with the same edv_md5, or stores the file and selects it at index 2. It returns true
        /// only when a file ends up selected, and it first clears the selection so the old file is
        /// no longer current.
        /// </summary>
        private bool LoadNewFile()
        {
            cbFiles.SelectedIndex = -1;
            cbFiles_SelectedIndexChanged(cbFiles, new EventArgs());

            if (openFileDlg.ShowDialog() == DialogResult.OK && !String.IsNullOrEmpty(openFileDlg.FileName))
            {
                if (!File.Exists(openFileDlg.FileName)) return false;

                try
                {
                    EdvFile edvF = new EdvFile(openFileDlg.FileName);
                    // Valid() rejects files whose structure does not match, and nothing is sent to
                    // the service for them.
                    if (!edvF.Valid())
                    {
                        Informant.ShowWarning("Проверка файла обмена", "Стурктура файла обмена не соответствует");
                        return false;
                    }

                    // Refresh forces the wait message to paint, because the service calls below
                    // run on the UI thread and nothing repaints until they return.
                    lbInfo.Text = string.Format("ПОДОЖДИТЕ{0}ВЫПОЛНЯЕТСЯ ЗАГРУЗКА ФАЙЛА{0}«{1}»...", Environment.NewLine, edvF.edv_name);
                    lbInfo.Invalidate();
                    Refresh();

                    // The list is reloaded first so the duplicate check compares against the
                    // current stored files.
                    Fill_cbFiles();
                    int n = -1;
                    // Only indices from 2 up are files; for example, with 5 items, entries 2 to 4
                    // are compared by md5.
                    if (cbFiles.Items.Count > 2)
                        for (int i = 2; i < cbFiles.Items.Count; i++)
                        {
                            EdvFile e = (EdvFile)cbFiles.Items[i];
                            if (e.edv_md5.Equals(edvF.edv_md5))
                            {
                                n = i;
                                break;
                            }
                        }

                    // For a duplicate, the stored copy is selected instead of adding the file
                    // again.
                    if (n >= 2)
                    {
                        cbFiles.SelectedIndex = n;
                        cbFiles_SelectedIndexChanged(cbFiles, new EventArgs());
                        return true;
                    }

                    // gbHeats is disabled during AddEdvFile, so the file combo and the delete
                    // button cannot be used during the upload.
                    gbHeats.Enabled = false;
                    bool brez = _presenter.SuitService.AddEdvFile(edvF);
                    gbHeats.Enabled = true;
                    cbFiles.Focus();

                    if (brez)
                    {
                        // edv_data is dropped before the object is kept as a list entry;
                        // GetEdvData later fetches the rows through the service.
                        edvF.edv_data = null;

                        // Inserted at 2, the first file slot, right after the two command entries.
                        cbFiles.Items.Insert(2, edvF);
                        cbFiles.SelectedIndex = 2;
                        cbFiles_SelectedIndexChanged(cbFiles, new EventArgs());
                    }

                    lbInfo.Text = string.Format("ВЫБЕРИТЕ ФАЙЛ ИЗ СПИСКА В ПОЛЕ{0}\"Файл обмена\"{0}ИЛИ ЗАГРУЗИТЕ НОВЫЙ", Environment.NewLine);
                    return brez;
                }
                catch (IOException ex)
                {
                    Informant.ShowWarning(ex.Message);
                    return false;
                }
                catch (Exception ex)
                {
                    Informant.ShowError(ex);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Dispatches on the fixed layout from Fill_cbFiles. Index 0 loads a new file and 1 reloads
        /// the list; any other index, -1 included, makes the selected item the current file.
        /// </summary>
        private void cbFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbFiles.SelectedIndex)
            {
                case 0:
                    // ShowWorkPanel runs here before the dialog. After a successful load it runs
                    // again, once _edvFile is the file LoadNewFile selected.
                    ShowWorkPanel();

                    bool bopResult = LoadNewFile();
                    if (bopResult) ShowWorkPanel();
                    break;

                case 1:
                    // Cleared before the list reload, so no panel refers to a file that may no
                    // longer be in the list.
                    _edvFile = null;
                    ShowWorkPanel();

                    if (Fill_cbFiles())
                        Informant.ShowInformation("Список файлов обмена обновлен.");
                    break;

                default:
                    _edvFile = (EdvFile)cbFiles.SelectedItem;

                    ShowWorkPanel();
                    break;
            }
        }

        /// <summary>
        /// Owner drawing tells commands from files by colour: index 0 is blue, index 1 green and
        /// files black. Selected entries use a lighter or white brush so they stay readable on the
        /// highlight.
        /// </summary>
        private void cbFiles_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Brush br;
                switch (e.Index)
                {
                    case 0:
                        br = (e.State & DrawItemState.Selected) != DrawItemState.Selected ? Brushes.Blue : Brushes.Cyan;
                        break;
                    case 1:
                        br = (e.State & DrawItemState.Selected) != DrawItemState.Selected ? Brushes.Green : Brushes.Lime;
                        break;
                    default:
                        br = (e.State & DrawItemState.Selected) != DrawItemState.Selected ? Brushes.Black : Brushes.White;
                        break;
                }

                e.Graphics.DrawString(((ComboBox)sender).Items[e.Index].ToString(), ((ComboBox)sender).Font, br, e.Bounds.X, e.Bounds.Y);
            }
        }

        /// <summary>
        /// Deletes the current stored file after confirmation. The name is saved first because
        /// _edvFile is cleared before the message. On success the entry is removed at
        /// SelectedIndex, which is the current file's slot.
        /// </summary>
        private void btDropFile_Click(object sender, EventArgs e)
        {
            if (_edvFile == null) return;
            if (string.IsNullOrEmpty(_edvFile.edv_md5)) return;

            if (Informant.ShowQuestion("Подтвердите удаление", string.Format("Удалить файл «{0}»?", _edvFile.edv_name)) == DialogResult.Yes)
            {
                string sFileName = _edvFile.edv_name;

                if (_presenter.SuitService.DeleteEdvFile(_edvFile))
                {
                    cbFiles.Items.RemoveAt(cbFiles.SelectedIndex);

                    _edvFile = null;
                    // Clearing the selection and calling the handler hides the work panel through
                    // the default branch.
                    cbFiles.SelectedIndex = -1;
                    cbFiles_SelectedIndexChanged(cbFiles, new EventArgs());
                    Informant.ShowInformation(string.Format("Файл «{0}» - удалён.", sFileName));
                }
            }
        }

        /// <summary>
        /// Loads the rows of _edvFile into the grid. With search true (the auto button) the service
        /// also looks for matching documents, and cbIgnoreManuals is passed along. It then recounts
        /// goodCnt and errCnt from suit_id, selects the first row and enables filtering and export.
        /// </summary>
        private void GetEdvData(bool search)
        {
            // Switches to the grid tab and clears the old rows before the service call.
            tabWorkControl.SelectedIndex = 0;
            btFilter.Enabled = false;
            dlvData.BeginUpdate();
            dlvData.Items.Clear();

            if (_edvFile == null) return;

            goodCnt = 0;
            errCnt = 0;
            lbLogErrCnt.Text = string.Empty;
            lbLogOkCnt.Text = string.Empty;
            
            bool opResult = false;
            List<EdvData> edvDataList = _presenter.SuitService.GetEdvData(_edvFile, search, out opResult, cbIgnoreManuals.Checked);
            // The grid gets the list only when the call succeeded.
            if (opResult) dlvData.Objects = edvDataList;

            dlvData.EndUpdate();
            dlvData.Select();

            if (edvDataList.Count > 0)
            {
                foreach (EdvData edv in edvDataList)
                {
                    // A row counts as good when suit_id > 0; for example, suit ids 12, -1 and 7
                    // give 2 good and 1 error.
                    goodCnt += edv.suit_id > 0 ? 1 : 0;
                    errCnt += edv.suit_id > 0 ? 0 : 1;
                }

                lbLogErrCnt.Text = errCnt.ToString();
                lbLogOkCnt.Text = goodCnt.ToString();

                // Selecting row 0 raises dlvData_SelectedIndexChanged, which loads that row's
                // linked document.
                dlvData.Items[0].Selected = true;
                // More than two rows are needed, which matches the guard in ShowQueryDialog.
                btFilter.Enabled = edvDataList.Count > 2;
            }
            
            btGo.Enabled = edvDataList.Count > 0;
        }

        private void btNoVerification_Click(object sender, EventArgs e)
        {
            GetEdvData(false);
        }

        private void btAutoVerification_Click(object sender, EventArgs e)
        {
            GetEdvData(true);
        }

        /// <summary>
        /// Colours each row from its model, using colError for error rows and colGood for the rest.
        /// Navigation later reads these colours back from the items.
        /// </summary>
        private void dlvData_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;

            bool redRow = EdvDataInErrors((EdvData)e.Model);

            Color color = redRow ? colError[0] : colGood[0];
            Color wicolor = redRow ? colError[1] : colGood[1];

            e.Item.BackColor = color;
            e.Item.ForeColor = wicolor;
        }

        /// <summary>
        /// Scans upward from the row above the selection for the nearest red row and returns its
        /// index, or -1 if there is none. It relies on FormatRow having set BackColor.
        /// </summary>
        private int GetErrorIndexTop()
        {
            int n = -1;
            for (int i = dlvData.SelectedIndex - 1; i >= 0; i--)
            {
                if (dlvData.Items[i].BackColor.Equals(colError[0]))
                {
                    n = i;
                    break;
                }
            }

            return n;
        }

        /// <summary>
        /// Downward twin of GetErrorIndexTop. For example, with row 4 selected and red rows at 2
        /// and 9, this returns 9 and the upward scan returns 2.
        /// </summary>
        private int GetErrorIndexDown()
        {
            int n = -1;
            for (int i = dlvData.SelectedIndex + 1; i < dlvData.Items.Count; i++)
            {
                if (dlvData.Items[i].BackColor.Equals(colError[0]))
                {
                    n = i;
                    break;
                }
            }

            return n;
        }

        /// <summary>
        /// Central refresh after any selection change. It updates the navigation buttons, makes the
        /// selected row _edvData, scrolls it into view when it is near an edge, and shows its
        /// linked document. The link, unlink and save handlers call it directly after replacing a
        /// row's model.
        /// </summary>
        private void dlvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Home and End are enabled unless the selection is already at that end. Prior and Next
            // depend on a red row existing in that direction.
            btHome.Enabled = dlvData.SelectedIndex > 0;
            btEnd.Enabled = dlvData.SelectedIndex < dlvData.Items.Count - 1;
            btPrior.Enabled = GetErrorIndexTop() >= 0;
            btNext.Enabled = GetErrorIndexDown() > 0;

            btbDocument.Enabled = false;

            OLVListItem item = GetCurrentDataRow();
            if (item != null) _edvData = (EdvData)item.RowObject;
            else _edvData = null;

            if (item == null)
            {
                ShowConnectedDocument(-1);
            }
            else
            {
                // A row whose top lies within one row height of the top or bottom edge is scrolled
                // to the top. For example, with 17 px rows in a 275 px list, Y ≤ 17 or Y ≥ 258
                // triggers it.
                int n = item.Position.Y;

                int u = item.Bounds.Height;
                if (n <= u || n >= dlvData.Size.Height - u)
                {
                    dlvData.BeginUpdate();
                    dlvData.Select();
                    dlvData.Focus();
                    dlvData.TopItem = item;
                    dlvData.EndUpdate();
                }

                item.Focused = true;
                item.Selected = true;

                if (_edvData != null)
                {
                    // The editor shows the row's stored partial payment.
                    nePartialPayment.Value = _edvData.partial_payment;
                    // The document id is writ_id when set, else suit_id, and the row's
                    // type_exec_doc tells the service which kind of document to fetch.
                    ShowConnectedDocument(_edvData.writ_id.Equals(-1L) ? _edvData.suit_id : _edvData.writ_id, _edvData.type_exec_doc);
                }

                btbDocument.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the search box items and the document panels, then loads the document with the
        /// given id and type. Id -1 means the row has no link, so focus goes to the search box with
        /// its text selected for a new query. A null result from the service leaves the panels
        /// hidden.
        /// </summary>
        private void ShowConnectedDocument(long exDocId, string exDocType = "")
        {
            btbDocument.Items = null;
            ShowDocumentInfo(null);

            if (!exDocId.Equals(-1L))
            {
                bool opResult = false;
                ExecutiveDoc exDoc = _presenter.SuitService.GetExecutiveDocument(exDocId, exDocType, out opResult);
                if (exDoc != null)
                {
                    btbDocument.Items = new List<object> { exDoc };
                    // Keeping the document in Items lets the box button reopen it without a new
                    // search; see btbDocument_ClickButton.
                    btbDocument.Item = exDoc;

                    ShowDocumentInfo(exDoc);
                }
            }
            else
            {
                btbDocument.Focus();
                btbDocument.SelectAll();
            }
        }

        /// <summary>
        /// Null hides and blanks the panels; a document fills lvDocInfo, the defendants panel and
        /// lvAccountDS. Rows are addressed by index, fixed by the designer at ten rows in lvDocInfo
        /// and nine in lvAccountDS. Adding or reordering designer rows must be matched here.
        /// </summary>
        private void ShowDocumentInfo(ExecutiveDoc exDoc)
        {
            tcDocInfo.Visible = !(exDoc == null);
            gbEditor.Visible = !(exDoc == null);

            pnDocDefendantes.AccountId = 0;
            pnDocDefendantes.Items = null;
            pnDocDefendantes.Refresh();
            
            // Every value cell is blanked first, so no field from the previous document remains.
            for (int i = 0; i < lvDocInfo.Items.Count; i++) 
                lvDocInfo.Items[i].SubItems[1].Text = string.Empty;

            for (int i = 0; i < lvAccountDS.Items.Count; i++)
                lvAccountDS.Items[i].SubItems[1].Text = string.Empty;

            if (exDoc != null)
            {
                lvDocInfo.Items[0].SubItems[1].Text = exDoc.doc_type;
                // For "Исполнительный лист" this row shows the document's own id; for other types
                // it shows the suit id.
                lvDocInfo.Items[1].SubItems[1].Text = exDoc.doc_type.Equals("Исполнительный лист") ? exDoc.doc_id.ToString() : exDoc.doc_suit_id.ToString();
                lvDocInfo.Items[2].SubItems[1].Text = exDoc.doc_number;
                lvDocInfo.Items[3].SubItems[1].Text = exDoc.doc_demand_address;
                lvDocInfo.Items[4].SubItems[1].Text = exDoc.doc_account_number;
                lvDocInfo.Items[5].SubItems[1].Text = string.Format("Всего: {0}; реализация: {1}; судебные расходы: {2}; пеня: {3};", exDoc.doc_worth.ToString("0.00"), exDoc.doc_debt.ToString("0.00"), exDoc.doc_duty.ToString("0.00"), exDoc.doc_penalty.ToString("0.00"));
                lvDocInfo.Items[6].SubItems[1].Text = string.Format("Всего: {0}; реализация: {1}; судебные расходы: {2}; пеня: {3};", exDoc.doc_balance, exDoc.doc_debt_balance.ToString("0.00"), exDoc.doc_duty_balance.ToString("0.00"), exDoc.doc_penalty_balance.ToString("0.00"));
                lvDocInfo.Items[7].SubItems[1].Text = string.Format("с {0} по {1};", exDoc.doc_begin_date.ToShortDateString(), exDoc.doc_end_date.ToShortDateString());
                lvDocInfo.Items[8].SubItems[1].Text = exDoc.doc_state;
                // Shows "Нет" when the document is manual and "Да" otherwise.
                lvDocInfo.Items[9].SubItems[1].Text = exDoc.doc_is_manual ? "Нет" : "Да";

                pnDocDefendantes.AccountId = exDoc.doc_account_id;

                IEnumerable<SuitDefendant> suitDefendats = _presenter.SuitService.GetSuitDefendants(exDoc.doc_suit_id);
                if (suitDefendats != null && suitDefendats.Count() > 0)
                {
                    if (exDoc.doc_type.Equals("Исполнительный лист"))
                    {
                        // For a writ, only defendants tied to this writ or to no writ (-1) are
                        // shown. Other types show all defendants of the suit.
                        IEnumerable<SuitDefendant> writDef = suitDefendats.Where(d => d.writ_id == exDoc.doc_id || d.writ_id.Equals(-1L));
                        if (writDef != null)
                            pnDocDefendantes.Items = writDef.ToList<SuitDefendant>();
                    }
                    else
                        pnDocDefendantes.Items = suitDefendats.ToList<SuitDefendant>();

                    pnDocDefendantes.Refresh();
                }

                bool opResult = false;
                AccountDebtStructure adStructure = _presenter.SuitService.GetAccountDebtStructure(exDoc.doc_account_id, out opResult);
                if (opResult && adStructure != null)
                {
                    // Zero amounts stay blank rather than showing 0.00, while the period row is
                    // always filled.
                    if (adStructure.debt != 0) lvAccountDS.Items[0].SubItems[1].Text = adStructure.debt.ToString("0.00");
                    if (adStructure.tekschy != 0) lvAccountDS.Items[1].SubItems[1].Text = adStructure.tekschy.ToString("0.00");
                    if (adStructure.overdue_no_waste != 0) lvAccountDS.Items[2].SubItems[1].Text = adStructure.overdue_no_waste.ToString("0.00");
                    if (adStructure.overdue_waste != 0) lvAccountDS.Items[3].SubItems[1].Text = adStructure.overdue_waste.ToString("0.00");
                    if (adStructure.dead_no_waste != 0) lvAccountDS.Items[4].SubItems[1].Text = adStructure.dead_no_waste.ToString("0.00");
                    if (adStructure.dead_waste != 0) lvAccountDS.Items[5].SubItems[1].Text = adStructure.dead_waste.ToString("0.00");
                    if (adStructure.imported_balance != 0) lvAccountDS.Items[6].SubItems[1].Text = adStructure.imported_balance.ToString("0.00");
                    lvAccountDS.Items[7].SubItems[1].Text = string.Format("с {0} по {1}", adStructure.first_month.ToShortDateString(), adStructure.last_month.ToShortDateString());
                    if (adStructure.monthes_count != 0) lvAccountDS.Items[8].SubItems[1].Text = adStructure.monthes_count.ToString("0");
                }
            }
        }

        private void btHome_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises dlvData_SelectedIndexChanged, which refreshes the
            // panels and scrolls the row into view.
            dlvData.SelectedIndex = 0;
        }

        private void btPrior_Click(object sender, EventArgs e)
        {
            // Moves to the nearest red row above; the button is enabled only when GetErrorIndexTop
            // finds one.
            dlvData.SelectedIndex = GetErrorIndexTop();
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            dlvData.SelectedIndex = GetErrorIndexDown();
        }

        private void btEnd_Click(object sender, EventArgs e)
        {
            dlvData.SelectedIndex = dlvData.Items.Count - 1;
        }

        /// <summary>
        /// Tracks which cell the mouse is over, so a double-click can copy its text. Only hits on
        /// cell text or image count. For dlvData only columns 2, 3 and 5 are kept, which in the
        /// designer's order are the case number, the document number and the debtor.
        /// </summary>
        private void dlvData_HotItemChanged(object sender, HotItemChangedEventArgs e)
        {
            if (sender == null)
            {
                _colAddress = -1;
                return;
            }

            switch (e.HotCellHitLocation)
            {
                case HitTestLocation.Text:
                case HitTestLocation.Image:
                    _colAddress = e.HotColumnIndex;
                    break;
                default:
                    _colAddress = -1;
                    break;
            }

            if (_colAddress == -1) return;

            if (sender.Equals(dlvData))
            {
                _colAddress = _colAddress == 2 || _colAddress == 3 || _colAddress == 5 ? _colAddress : -1;
            }
        }

        private OLVListItem GetCurrentDataRow() 
        {
            return dlvData.SelectedItem;
        }

        /// <summary>
        /// A row is an error when it has no suit (suit_id -1), or when its type is "Исполнительный
        /// лист" and it has no writ (writ_id -1). For example, suit 15 with writ -1 is an error for
        /// that type but fine for any other type.
        /// </summary>
        private bool EdvDataInErrors(EdvData edvData)
        {
            return edvData.suit_id.Equals(-1L) ? true : (edvData.writ_id.Equals(-1L) && edvData.type_exec_doc.Equals("Исполнительный лист"));
        }

        /// <summary>
        /// For an unlinked row, copies the hovered cell into the search box and drops the cached
        /// items. The next Enter or button press then runs a fresh search with that text.
        /// </summary>
        private void dlvData_DoubleClick(object sender, EventArgs e)
        {
            if (_colAddress.Equals(-1)) return;

            OLVListItem item = GetCurrentDataRow();
            if (item == null) return;

            EdvData edvD = (EdvData)item.RowObject;
            if (edvD == null) return;

            if (EdvDataInErrors(edvD))
            {
                btbDocument.Items = null;
                btbDocument.Text = item.SubItems[_colAddress].Text;
                btbDocument.Focus();
            }
        }

        /// <summary>
        /// Unlinks the current row after confirmation: both ids become -1 and the partial payment
        /// 0. The service saves the row and returns the stored version, which replaces the grid
        /// model. The confirm text reads btbDocument.Item, so a document must be shown;
        /// ShowItemsCount(false) then moves one row from good to error.
        /// </summary>
        private void btDisconnect_Click(object sender, EventArgs e)
        {
            OLVListItem item = GetCurrentDataRow();
            if (item == null) return;
            if (_edvData == null) return;

            if (Informant.ShowQuestion("Подтвердите:", string.Format("Удалить связь ИП № {0} к документу № {1}?", _edvData.number_exec_production, ((ExecutiveDoc)btbDocument.Item).doc_id)) == DialogResult.Yes)
            {
                _edvData.suit_id = -1;
                _edvData.writ_id = -1;
                _edvData.partial_payment = 0;

                bool opResult = false;
                EdvData edvD = _presenter.SuitService.ApplyEdvData(_edvData, out opResult);
                if (opResult && edvD != null)
                {
                    // Replacing RowObject and refreshing the item runs FormatRow again, so the row
                    // turns red.
                    item.RowObject = edvD;
                    dlvData.RefreshItem(item);

                    dlvData_SelectedIndexChanged(dlvData, new EventArgs());
                    ShowItemsCount(false);
                }
            }
        }

        /// <summary>
        /// Saves the editor amount as the row's partial payment through the same ApplyEdvData path.
        /// The counters stay as they are because the link does not change.
        /// </summary>
        private void btSumSave_Click(object sender, EventArgs e)
        {
            OLVListItem item = GetCurrentDataRow();
            if (item == null) return;
            if (_edvData == null) return;

            _edvData.partial_payment = nePartialPayment.Value;

            bool opResult = false;
            EdvData edvD = _presenter.SuitService.ApplyEdvData(_edvData, out opResult);
            if (opResult && edvD != null)
            {
                item.RowObject = edvD;
                dlvData.RefreshItem(item);

                dlvData_SelectedIndexChanged(dlvData, new EventArgs());
                Informant.ShowInformation("Обновлено.");
            }
        }

        /// <summary>
        /// Enter in the search box runs the search, and Handled stops the key from going further.
        /// </summary>
        private void btbDocument_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                FindExecutiveDocument();
            }
        }

        /// <summary>
        /// Searches documents with the typed text and the current file's edv_md5, and lists the
        /// results in the box's drop-down. Blank text does nothing, and an empty result shows a
        /// warning.
        /// </summary>
        private void FindExecutiveDocument()
        {
            if (btbDocument.Text.Trim().Length == 0) return;

            bool opResult = false;
            List<ExecutiveDoc> exDocs = _presenter.SuitService.FindExecutiveDocument(btbDocument.Text, _edvFile.edv_md5, out opResult);
            if (opResult)
            {
                if (exDocs == null || exDocs.Count() == 0)
                {
                    Informant.ShowWarning("Ничего не найдено!");
                    return;
                }

                btbDocument.ShowItemsToChoose(exDocs.Cast<object>().ToList<object>());
            }
        }

        /// <summary>
        /// Links the chosen document to the current row. The document type must equal the row's
        /// type_exec_doc, or nothing is saved. The writ id is kept only for "Исполнительный лист";
        /// other types store -1.
        /// </summary>
        private void btbDocument_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (e.Item == null) return;
            
            OLVListItem item = GetCurrentDataRow();
            if (item == null) return;
            if (_edvData == null) return;

            ExecutiveDoc exDoc = (ExecutiveDoc)e.Item;

            if(!exDoc.doc_type.Equals(_edvData.type_exec_doc))
            {
                Informant.ShowWarning(string.Format("Вид исполнительного документа не совпадает!{0}ОСП: {1}{0}Указан: {2}{0}Связь не выполнена.", Environment.NewLine, _edvData.type_exec_doc, exDoc.doc_type));
                return;
            }

            // Read before the refresh calls below change tcDocInfo.Visible. Hidden panels mean the
            // row had no linked document, and only then does the link move a count from error to
            // good.
            bool edvDataChanged = !tcDocInfo.Visible;

            _edvData.suit_id = exDoc.doc_suit_id;
            _edvData.writ_id = exDoc.doc_type.Equals("Исполнительный лист") ? exDoc.doc_id : -1L;
            // The partial payment is the debt not covered by the document balance, floored at 0.
            // For example, debt 1000 with balance 400 gives 600, and balance 1200 gives 0.
            _edvData.partial_payment = exDoc.doc_balance > _edvData.debt_amount ? 0 : _edvData.debt_amount - exDoc.doc_balance;

            bool opResult = false;
            EdvData edvD = _presenter.SuitService.ApplyEdvData(_edvData, out opResult);
            if (opResult && edvD != null)
            {
                item.RowObject = edvD;
                dlvData.RefreshItem(item);

                dlvData_SelectedIndexChanged(dlvData, new EventArgs());
                // Shown directly from the chosen document after the selection refresh.
                ShowDocumentInfo(exDoc);

                if (edvDataChanged) ShowItemsCount(true);
            }
        }

        /// <summary>
        /// Moves one row between the counters: true means error to good, false the reverse. For
        /// example, 10 good and 3 errors become 11 and 2 with true.
        /// </summary>
        private void ShowItemsCount(bool to)
        {
            goodCnt += to ? 1 : -1;
            errCnt += to ? -1 : 1;

            lbLogOkCnt.Text = goodCnt.ToString();
            lbLogErrCnt.Text = errCnt.ToString();
        }

        /// <summary>
        /// Reopens the cached list when the box already holds documents; otherwise runs a search.
        /// </summary>
        private void btbDocument_ClickButton(object sender, EventArgs e)
        {
            if (btbDocument.Items != null && btbDocument.Items.Count > 0)
            {
                btbDocument.ShowItemsToChoose(btbDocument.Items);
                return;
            }

            FindExecutiveDocument();
        }

        /// <summary>
        /// Builds a menu of export scopes: one item per region with its own id, then a separator,
        /// an all-regions item with id -2 when there is more than one region, and the full file
        /// with id -1. Each item carries its HeatRegion in Tag for miExportVerifications_Click.
        /// </summary>
        private void cmiExportResults_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            List<HeatRegion> hrList = _presenter.SettingService.GetHeatRegionList();

            foreach (HeatRegion hr in hrList)
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem { Text = hr.Name, Tag = hr };
                tsmi.Click += new EventHandler(miExportVerifications_Click);
                cms.Items.Add(tsmi);
            }

            cms.Items.Add("-");

            if (hrList.Count > 1)
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem { Text = "Все тепловые районы, включенные в проверку", Tag = new HeatRegion { Id = -2, Name = "Все тепловые районы включенные в проверку" } };
                tsmi.Click += new EventHandler(miExportVerifications_Click);
                cms.Items.Add(tsmi);
            }

            ToolStripMenuItem tsmiAll = new ToolStripMenuItem { Text = "Полный файл сверки", Tag = new HeatRegion { Id = -1, Name = "Полный файл сверки" } };
            tsmiAll.Click += new EventHandler(miExportVerifications_Click);
            cms.Items.Add(tsmiAll);

            cms.Show(btGo.PointToScreen(btGo.Location));
        }

        /// <summary>
        /// Asks the service for the export lines of the current file and scope, then writes them to
        /// a file the user picks.
        /// </summary>
        private void miExportVerifications_Click(object sender, EventArgs e)
        {
            if (_edvFile == null) return;

            HeatRegion heatRegion = (HeatRegion)((ToolStripMenuItem)sender).Tag;
            if (heatRegion == null) return;

            if (Informant.ShowQuestion("Подтвердите", string.Format("Режим: {0}.{1}Выгрузить результат сверки?", heatRegion.Name, Environment.NewLine), DialogType.YesNoCancel) == DialogResult.Yes)
            {
                bool opResult = false;
                string[] expResult = _presenter.SuitService.EdvDataExport(_edvFile, heatRegion.Id, out opResult);

                if (opResult)
                {
                    string fileName = _edvFile.edv_name;
                    // Except for the full file, the region name goes before the extension; for
                    // example, "obmen.csv" with a region named "North" becomes "obmen -
                    // North.csv".
                    if (!heatRegion.Id.Equals(-1L)) fileName = string.Format("{0} - {1}{2}", fileName.Replace(Path.GetExtension(fileName), string.Empty), heatRegion.Name, Path.GetExtension(fileName));

                    saveFileDialog.FileName = fileName;
                    saveFileDialog.Title = "Укажите путь для сохранения файла обмена:";
                    if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

                    // Lines are written with Encoding.Default, so the bytes follow the machine's
                    // default encoding.
                    File.WriteAllLines(saveFileDialog.FileName, expResult, Encoding.Default);
                    Informant.ShowInformation("Экспорт данных завершен.");
                }
            }
        }

        /// <summary>
        /// Builds the same region menu for the not-verified export, but here the all-regions item
        /// has a null Tag and goes on top. miNotVerifications_Click turns null into -1, so here -1
        /// means all regions, unlike the -1 full-file id in the results menu.
        /// </summary>
        private void cmiNotVerifications_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            List<HeatRegion> hrList = _presenter.SettingService.GetHeatRegionList();

            foreach (HeatRegion hr in hrList)
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem { Text = hr.Name, Tag = hr };
                tsmi.Click += new EventHandler(miNotVerifications_Click);
                cms.Items.Add(tsmi);
            }

            if (hrList.Count > 1)
            {
                ToolStripMenuItem tsmiAll = new ToolStripMenuItem { Text = "Все тепловые районы, включенные в проверку", Tag = null };
                tsmiAll.Click += new EventHandler(miNotVerifications_Click);
                cms.Items.Insert(0, tsmiAll);
            }

            cms.Show(btGo.PointToScreen(btGo.Location));
        }

        /// <summary>
        /// Only records the request and starts the timer; the export itself runs on the next tick,
        /// after this click handler has returned.
        /// </summary>
        private void miNotVerifications_Click(object sender, EventArgs e)
        {
            if (_edvFile == null) return;
            object heatRegion = ((ToolStripMenuItem)sender).Tag;

            _failVerificationExportInfo = new FailVerificationExportInfo(_edvFile, (HeatRegion)heatRegion == null ? -1 : ((HeatRegion)heatRegion).Id);
            timer.Enabled = true;
        }

        /// <summary>
        /// Opens the export menu at btGo; its two items lead to the menu handlers above.
        /// </summary>
        private void btGo_Click(object sender, EventArgs e)
        {
            cmsExport.Show(btGo.PointToScreen(btGo.Location));
        }

        /// <summary>
        /// Disabled first, so the tick runs once per request. It fetches the unmatched suits as a
        /// table and, when there are rows, saves them to Excel through the presenter under a name
        /// the user confirms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer.Enabled = false;

            if (_failVerificationExportInfo == null) return;
            if (_failVerificationExportInfo.edv_file == null) return;

            bool opResult = false;
            System.Data.DataTable dt = _presenter.SuitService.GetFailVerificationSuits(_failVerificationExportInfo.edv_file, out opResult, _failVerificationExportInfo.heat_region_id);
            if (opResult && dt.Rows.Count > 0)
            {
                saveFileDialog.Title = string.Format("Укажите имя файла (выгружено {0} строк):", dt.Rows.Count.ToString());
                // The name pattern is "(file name)-dd-MM-yyyy-Не_участвуют_в_сверке.xlsx", with
                // day and month padded to two digits by hand; for example, day 5 becomes 05.
                saveFileDialog.FileName = string.Format("({5})-{0}{1}-{2}{3}-{4}-Не_участвуют_в_сверке.xlsx", DateTime.Now.Day < 10 ? "0" : "", DateTime.Now.Day.ToString(), DateTime.Now.Month < 10 ? "0" : "", DateTime.Now.Month.ToString(), DateTime.Now.Year.ToString(), _failVerificationExportInfo.edv_file.edv_name);
                if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

                _presenter.ExportToExcel(dt, saveFileDialog.FileName);
            }

            _failVerificationExportInfo = null;
        }

        private void btHelp_Click(object sender, EventArgs e)
        {
            VC.UserManual.OpenUserManual(VC.UserManual.ManualExecDocVerification);
        }

        /// <summary>
        /// F3 opens the filter box and F4 clears the filter.
        /// </summary>
        private void dlvData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F3)
            {
                ShowQueryDialog();
                return;
            }

            if (e.KeyData == Keys.F4)
            {
                _searchStr = string.Empty;
                SetFilter();
                return;
            }
        }

        /// <summary>
        /// Shows a borderless pop-up with a text box centred over the grid. Each keystroke updates
        /// _searchStr and the filter at once. The pop-up closes on Escape, Enter or losing focus
        /// and keeps the filter. Nothing happens with two rows or fewer.
        /// </summary>
        private void ShowQueryDialog()
        {
            ObjectListView lv = dlvData;
            if (lv.Items.Count <= 2) return;

            Form dqForm = new Form();

            dqForm.Owner = Application.OpenForms[0];
            dqForm.Visible = false;
            dqForm.FormBorderStyle = FormBorderStyle.None;
            dqForm.StartPosition = FormStartPosition.Manual;
            dqForm.KeyPreview = true;
            dqForm.ShowInTaskbar = false;
            dqForm.Padding = new Padding(0);
            dqForm.BackColor = Color.FromArgb(50, 197, 253);

            TextBox tqBox = new TextBox();
            tqBox.Parent = dqForm;
            tqBox.BackColor = Color.WhiteSmoke;
            tqBox.Location = new Point(3, 3);
            tqBox.Width = 250;

            // The form is the text box plus a 3 px border on each side; for example, a width of
            // 250 gives 256.
            dqForm.Size = new Size(tqBox.Width + 6, tqBox.Height + 6);
            tqBox.Location = new Point(3, 3);

            dqForm.Deactivate += new EventHandler(dqForm_Deactivate);
            dqForm.KeyDown += new KeyEventHandler(dqForm_KeyDown);

            tqBox.Text = _searchStr;
            tqBox.TextChanged += new EventHandler(tqBox_TextChanged);

            Point ctlPoint = pnVerificationData.PointToScreen(lv.Location);
            // Centred horizontally over the grid and raised 16 px from vertical centre. For
            // example, a grid 774 wide and a form 256 wide give an X offset of 259.
            ctlPoint.X = ctlPoint.X + (int)Math.Truncate((double)(lv.Width - dqForm.Width) / 2);
            ctlPoint.Y = ctlPoint.Y - 16 + (int)Math.Truncate((double)(lv.Height - dqForm.Height) / 2);
            dqForm.Location = ctlPoint;

            dqForm.Show();
        }

        private void dqForm_Deactivate(object sender, EventArgs e)
        {
            (sender as Form).Close();
        }

        private void dqForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape || e.KeyData == Keys.Return)
                (sender as Form).Close();
        }

        private void tqBox_TextChanged(object sender, EventArgs e)
        {
            _searchStr = (sender as TextBox).Text;
            SetFilter();
        }

        /// <summary>
        /// Applies _searchStr as a contains-text filter over the grid and highlights matches. Empty
        /// text sets a null filter, which shows all rows. The renderer is replaced every time so
        /// the highlight follows the current filter.
        /// </summary>
        private void SetFilter()
        {
            TextMatchFilter filter = null;
            if (!string.IsNullOrEmpty(_searchStr)) filter = TextMatchFilter.Contains(dlvData, _searchStr);

            dlvData.ModelFilter = filter;
            dlvData.DefaultRenderer = new HighlightTextRenderer(filter) { FillBrush = new SolidBrush(Color.FromArgb(50, 197, 253)) };
        }

        /// <summary>
        /// Toggles the filter: opens the query box when no filter is set, otherwise clears it.
        /// </summary>
        private void btFilter_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_searchStr))
            {
                ShowQueryDialog();
                return;
            }

            _searchStr = string.Empty;
            SetFilter();
        }

        /// <summary>
        /// Resets the viewer and hides its bars, then builds the act only if validation finds no
        /// errors.
        /// </summary>
        private void btMatchingReport_Click(object sender, EventArgs e)
        {
            frViewer.StatusbarVisible = false;
            frViewer.ToolbarVisible = false;
            frViewer.Clear();
            frViewer.UIStyle = FastReport.Utils.UIStyle.Office2013;
            frViewer.Refresh();

            if (ValidatEdvMatching()) ReportEdvMatching();
        }

        /// <summary>
        /// Runs the service check for the chosen bailiff and region. It returns true only when the
        /// call succeeded and returned an empty table. With error rows it shows them as a report
        /// and warns, on failure it shows a cancel message, and a null table gives false with no
        /// message.
        /// </summary>
        private bool ValidatEdvMatching()
        {
            bool opResult = false;
            bool noErrors = false;

            // The combo's "Все" entry passes region id -1.
            System.Data.DataTable edvMatchingError = _presenter.SuitService.EdvMatchingValidation(_edvFile, (string)cbBailiffs.SelectedItem, ((HeatRegion)cbHeatRegion.SelectedItem).Id, out opResult);
            if (opResult && edvMatchingError != null && edvMatchingError.Rows.Count > 0)
            {
                UpdateReportViewer(edvMatchingError, "EdvMatchingValidation", new List<string> { (string)cbBailiffs.SelectedItem });

                Informant.ShowWarning("ВНИМАНИЕ!", string.Format("Обнаружены ошибки в данных!{0}Устраните их и повторите попытку.", Environment.NewLine));
                return noErrors;
            }

            if (!opResult)
            {
                Informant.ShowCancel("Невозможно выполнить проверку данных!");
                return noErrors;
            }

            if (opResult && edvMatchingError != null && edvMatchingError.Rows.Count == 0)
                noErrors = true;

            return noErrors;
        }

        /// <summary>
        /// Builds the act table and shows it with the bailiff and the current long date as
        /// parameters. A table without columns is not shown, and only a failed call gets a message.
        /// </summary>
        private void ReportEdvMatching()
        {
            bool opResult = false;
            System.Data.DataTable edvMatchingTab = _presenter.SuitService.EdvMatchingReport(_edvFile, (string)cbBailiffs.SelectedItem, cbIgnoreWhenEmpty.Checked, ((HeatRegion)cbHeatRegion.SelectedItem).Id, out opResult);
            if (opResult && edvMatchingTab != null && edvMatchingTab.Columns.Count > 0)
            {
                UpdateReportViewer(edvMatchingTab, "EdvMatchingReport", new List<string> { (string)cbBailiffs.SelectedItem, DateTime.Now.ToLongDateString() });
                return;
            }

            if (!opResult) Informant.ShowCancel("Невозможно выполнить формирование акта!");
        }

        /// <summary>
        /// Loads a FastReport template embedded in the module assembly and binds the table under
        /// the name "Report". It sets reportParameter_0, reportParameter_1 and so on from the list
        /// in order, then renders into frViewer. The resource name is
        /// Solvotia.Prometheus.JuristModule.ReportTemplates.&lt;name&gt;.frx, so templates must be
        /// embedded under that namespace.
        /// </summary>
        private void UpdateReportViewer(System.Data.DataTable repTable, string resourceName, List<string> repParameters)
        {
            if (repTable == null) return;
            
            repTable.TableName = "Report";
            
            if (repTable.Rows.Count <= 0)
            {
                Informant.ShowWarning("Нет данных для отчёта!");
                return;
            }

            frReport = new Report();
            frReport.Refresh();

            string resourcePath = string.Format("{0}.{1}.frx", "Solvotia.Prometheus.JuristModule.ReportTemplates", resourceName);
            // The assembly is loaded by path from the application base directory.
            Stream stream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll")).GetManifestResourceStream(resourcePath);

            frReport.Load(stream);
            frReport.RegisterData(repTable, "Report");

            for (int i = 0; i < repParameters.Count; i++) 
                frReport.SetParameterValue(string.Format("reportParameter_{0}", i), repParameters[i]);

            frReport.Preview = frViewer;
            // The bars are shown only when Prepare succeeds; ShowPrepared then draws into
            // frViewer, which was set as the report's Preview.
            if (frReport.Prepare())
            {
                frViewer.StatusbarVisible = true;
                frViewer.ToolbarVisible = true;

                frReport.ShowPrepared(false, this);
            }
        }

        /// <summary>
        /// Disposes the presenter along with the designer components when disposing.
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
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel pnViewTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnBailiffs;
        private System.Windows.Forms.GroupBox gbWorkButtons;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btGo;
        private System.Windows.Forms.GroupBox gbHeats;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.ComboBox cbFiles;
        private System.Windows.Forms.Panel pnWork;
        private System.Windows.Forms.Button btDropFile;
        private System.Windows.Forms.GroupBox gbHookups;
        private System.Windows.Forms.Panel pnHeatButtons;
        private System.Windows.Forms.CheckedListBox clbBailiffs;
        private System.Windows.Forms.Panel pnBailiffsData;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnVerification;
        private System.Windows.Forms.GroupBox gbVerification;
        private System.Windows.Forms.CheckBox cbIgnoreManuals;
        private System.Windows.Forms.Button btNoVerification;
        private System.Windows.Forms.Button btAutoVerification;
        private System.Windows.Forms.Panel pnVerificationData;
        private System.Windows.Forms.Panel pnVerificationWork;
        private BrightIdeasSoftware.ObjectListView dlvData;
        private BrightIdeasSoftware.OLVColumn number_exec_production;
        private BrightIdeasSoftware.OLVColumn date_exec_production;
        private BrightIdeasSoftware.OLVColumn number_court;
        private BrightIdeasSoftware.OLVColumn number_exec_doc;
        private BrightIdeasSoftware.OLVColumn debtor;
        private BrightIdeasSoftware.OLVColumn debt_amount;
        private BrightIdeasSoftware.OLVColumn debtor_birth_day;
        private BrightIdeasSoftware.OLVColumn type_exec_doc;
        private BrightIdeasSoftware.OLVColumn claimant;
        private BrightIdeasSoftware.OLVColumn partial_payment;
        private BrightIdeasSoftware.OLVColumn bailiffs_department;
        private System.Windows.Forms.GroupBox gbNavigation;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.Button btPrior;
        private System.Windows.Forms.Button btEnd;
        private System.Windows.Forms.Button btHome;
        private System.Windows.Forms.Label lbLog2;
        private System.Windows.Forms.Label lbLog1;
        private System.Windows.Forms.Label lbLogErrCnt;
        private System.Windows.Forms.Label lbLogOkCnt;
        private System.Windows.Forms.GroupBox gbSearch;
        private Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox btbDocument;
        private System.Windows.Forms.Label lbDocument;
        private System.Windows.Forms.TabControl tcDocInfo;
        private System.Windows.Forms.TabPage tpDocDetails;
        private System.Windows.Forms.ListView lvDocInfo;
        private System.Windows.Forms.ColumnHeader colDataTitle;
        private System.Windows.Forms.ColumnHeader colData;
        private System.Windows.Forms.TabPage tpDefendants;
        private System.Windows.Forms.TabPage tpAccountDebt;
        private Solvotia.Prometheus.JuristModule.ModuleDockingControls.mdcSuitDefendantesList pnDocDefendantes;
        private System.Windows.Forms.ListView lvAccountDS;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox gbEditor;
        private System.Windows.Forms.Button btDisconnect;
        private System.Windows.Forms.Button btSumSave;
        private System.Windows.Forms.Label label1;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit nePartialPayment;
        private System.Windows.Forms.ContextMenuStrip cmsExport;
        private System.Windows.Forms.ToolStripMenuItem cmiExportResults;
        private System.Windows.Forms.ToolStripMenuItem cmiNotVerifications;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btHelp;
        private System.Windows.Forms.Button btFilter;
        private System.Windows.Forms.TabControl tabWorkControl;
        private System.Windows.Forms.TabPage tpVerification;
        private System.Windows.Forms.TabPage tpMatchingReport;
        private System.Windows.Forms.GroupBox gbMatchingReportParams;
        private System.Windows.Forms.CheckBox cbIgnoreWhenEmpty;
        private System.Windows.Forms.ComboBox cbBailiffs;
        private System.Windows.Forms.Label lbBailiffs;
        private FastReport.Preview.PreviewControl frViewer;
        private System.Windows.Forms.ComboBox cbHeatRegion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btMatchingReport;
        private System.Windows.Forms.Label lbInfo;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecDocVerificationView));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Вид документа", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "ID", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Номер", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Адрес претензии", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Лицевой счет", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Цена документа", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Текущий баланс", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Период задолженности", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Текущее состояние", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Системный ", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Всего дебет", System.Drawing.SystemColors.WindowText, System.Drawing.Color.Azure, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.SystemColors.WindowText, System.Drawing.Color.Azure, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Текущий", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.Color.MidnightBlue, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Просроченный не  отработанный", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FloralWhite, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.Color.MidnightBlue, System.Drawing.Color.FloralWhite, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Просроченный отработанный", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.Color.MidnightBlue, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Мертвый не отрабоотанный", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FloralWhite, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.Color.MidnightBlue, System.Drawing.Color.FloralWhite, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Мертвый отработанный", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.Color.MidnightBlue, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Импортированный", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FloralWhite, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.Color.MidnightBlue, System.Drawing.Color.FloralWhite, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Период задолженности", System.Drawing.SystemColors.WindowText, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.Color.MidnightBlue, System.Drawing.Color.WhiteSmoke, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Всего периодов", System.Drawing.SystemColors.WindowText, System.Drawing.Color.FloralWhite, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Не известно", System.Drawing.Color.MidnightBlue, System.Drawing.Color.FloralWhite, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))))}, -1);
            this.pnViewTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnBailiffs = new System.Windows.Forms.Panel();
            this.gbHookups = new System.Windows.Forms.GroupBox();
            this.pnBailiffsData = new System.Windows.Forms.Panel();
            this.clbBailiffs = new System.Windows.Forms.CheckedListBox();
            this.pnHeatButtons = new System.Windows.Forms.Panel();
            this.gbHeats = new System.Windows.Forms.GroupBox();
            this.btDropFile = new System.Windows.Forms.Button();
            this.cbFiles = new System.Windows.Forms.ComboBox();
            this.pnVerification = new System.Windows.Forms.Panel();
            this.gbVerification = new System.Windows.Forms.GroupBox();
            this.cbIgnoreManuals = new System.Windows.Forms.CheckBox();
            this.btNoVerification = new System.Windows.Forms.Button();
            this.btAutoVerification = new System.Windows.Forms.Button();
            this.gbWorkButtons = new System.Windows.Forms.GroupBox();
            this.btHelp = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.btGo = new System.Windows.Forms.Button();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.pnWork = new System.Windows.Forms.Panel();
            this.pnVerificationData = new System.Windows.Forms.Panel();
            this.dlvData = new BrightIdeasSoftware.ObjectListView();
            this.number_exec_production = new BrightIdeasSoftware.OLVColumn();
            this.date_exec_production = new BrightIdeasSoftware.OLVColumn();
            this.number_court = new BrightIdeasSoftware.OLVColumn();
            this.number_exec_doc = new BrightIdeasSoftware.OLVColumn();
            this.debt_amount = new BrightIdeasSoftware.OLVColumn();
            this.debtor = new BrightIdeasSoftware.OLVColumn();
            this.debtor_birth_day = new BrightIdeasSoftware.OLVColumn();
            this.type_exec_doc = new BrightIdeasSoftware.OLVColumn();
            this.claimant = new BrightIdeasSoftware.OLVColumn();
            this.partial_payment = new BrightIdeasSoftware.OLVColumn();
            this.bailiffs_department = new BrightIdeasSoftware.OLVColumn();
            this.pnVerificationWork = new System.Windows.Forms.Panel();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.gbEditor = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nePartialPayment = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.btDisconnect = new System.Windows.Forms.Button();
            this.btSumSave = new System.Windows.Forms.Button();
            this.tcDocInfo = new System.Windows.Forms.TabControl();
            this.tpDocDetails = new System.Windows.Forms.TabPage();
            this.lvDocInfo = new System.Windows.Forms.ListView();
            this.colDataTitle = new System.Windows.Forms.ColumnHeader();
            this.colData = new System.Windows.Forms.ColumnHeader();
            this.tpDefendants = new System.Windows.Forms.TabPage();
            this.pnDocDefendantes = new Solvotia.Prometheus.JuristModule.ModuleDockingControls.mdcSuitDefendantesList();
            this.tpAccountDebt = new System.Windows.Forms.TabPage();
            this.lvAccountDS = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lbDocument = new System.Windows.Forms.Label();
            this.btbDocument = new Solvotia.Prometheus.Infrastructure.Components.ButtonTextBox(this.components);
            this.gbNavigation = new System.Windows.Forms.GroupBox();
            this.btFilter = new System.Windows.Forms.Button();
            this.lbLogErrCnt = new System.Windows.Forms.Label();
            this.lbLogOkCnt = new System.Windows.Forms.Label();
            this.lbLog2 = new System.Windows.Forms.Label();
            this.lbLog1 = new System.Windows.Forms.Label();
            this.btNext = new System.Windows.Forms.Button();
            this.btPrior = new System.Windows.Forms.Button();
            this.btEnd = new System.Windows.Forms.Button();
            this.btHome = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.cmsExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiExportResults = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiNotVerifications = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cbIgnoreWhenEmpty = new System.Windows.Forms.CheckBox();
            this.btMatchingReport = new System.Windows.Forms.Button();
            this.tabWorkControl = new System.Windows.Forms.TabControl();
            this.tpVerification = new System.Windows.Forms.TabPage();
            this.lbInfo = new System.Windows.Forms.Label();
            this.tpMatchingReport = new System.Windows.Forms.TabPage();
            this.frViewer = new FastReport.Preview.PreviewControl();
            this.gbMatchingReportParams = new System.Windows.Forms.GroupBox();
            this.cbHeatRegion = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbBailiffs = new System.Windows.Forms.ComboBox();
            this.lbBailiffs = new System.Windows.Forms.Label();
            this.pnViewTitle.SuspendLayout();
            this.pnBailiffs.SuspendLayout();
            this.gbHookups.SuspendLayout();
            this.pnBailiffsData.SuspendLayout();
            this.gbHeats.SuspendLayout();
            this.pnVerification.SuspendLayout();
            this.gbVerification.SuspendLayout();
            this.gbWorkButtons.SuspendLayout();
            this.pnWork.SuspendLayout();
            this.pnVerificationData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlvData)).BeginInit();
            this.pnVerificationWork.SuspendLayout();
            this.gbSearch.SuspendLayout();
            this.gbEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nePartialPayment)).BeginInit();
            this.tcDocInfo.SuspendLayout();
            this.tpDocDetails.SuspendLayout();
            this.tpDefendants.SuspendLayout();
            this.tpAccountDebt.SuspendLayout();
            this.gbNavigation.SuspendLayout();
            this.cmsExport.SuspendLayout();
            this.tabWorkControl.SuspendLayout();
            this.tpVerification.SuspendLayout();
            this.tpMatchingReport.SuspendLayout();
            this.gbMatchingReportParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnViewTitle
            // 
            this.pnViewTitle.Controls.Add(this.lblTitle);
            this.pnViewTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnViewTitle.Location = new System.Drawing.Point(0, 0);
            this.pnViewTitle.Name = "pnViewTitle";
            this.pnViewTitle.Size = new System.Drawing.Size(1061, 26);
            this.pnViewTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(383, 22);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Сверка исполнительных производств ОСП";
            // 
            // pnBailiffs
            // 
            this.pnBailiffs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnBailiffs.Controls.Add(this.gbHookups);
            this.pnBailiffs.Controls.Add(this.gbHeats);
            this.pnBailiffs.Controls.Add(this.pnVerification);
            this.pnBailiffs.Controls.Add(this.gbWorkButtons);
            this.pnBailiffs.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnBailiffs.Location = new System.Drawing.Point(0, 26);
            this.pnBailiffs.Name = "pnBailiffs";
            this.pnBailiffs.Size = new System.Drawing.Size(273, 574);
            this.pnBailiffs.TabIndex = 1;
            // 
            // gbHookups
            // 
            this.gbHookups.Controls.Add(this.pnBailiffsData);
            this.gbHookups.Controls.Add(this.pnHeatButtons);
            this.gbHookups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHookups.Location = new System.Drawing.Point(0, 46);
            this.gbHookups.Name = "gbHookups";
            this.gbHookups.Size = new System.Drawing.Size(273, 405);
            this.gbHookups.TabIndex = 8;
            this.gbHookups.TabStop = false;
            this.gbHookups.Text = " Связи тепловой район - ОСП ";
            this.gbHookups.Visible = false;
            // 
            // pnBailiffsData
            // 
            this.pnBailiffsData.AutoScroll = true;
            this.pnBailiffsData.Controls.Add(this.clbBailiffs);
            this.pnBailiffsData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBailiffsData.Location = new System.Drawing.Point(3, 104);
            this.pnBailiffsData.Name = "pnBailiffsData";
            this.pnBailiffsData.Padding = new System.Windows.Forms.Padding(3);
            this.pnBailiffsData.Size = new System.Drawing.Size(267, 298);
            this.pnBailiffsData.TabIndex = 4;
            // 
            // clbBailiffs
            // 
            this.clbBailiffs.BackColor = System.Drawing.Color.WhiteSmoke;
            this.clbBailiffs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbBailiffs.CheckOnClick = true;
            this.clbBailiffs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbBailiffs.FormattingEnabled = true;
            this.clbBailiffs.Location = new System.Drawing.Point(3, 3);
            this.clbBailiffs.Name = "clbBailiffs";
            this.clbBailiffs.Size = new System.Drawing.Size(261, 292);
            this.clbBailiffs.TabIndex = 4;
            this.toolTip.SetToolTip(this.clbBailiffs, "Укажите связи между отделами службы приставов и тепловым районом,\r\nУстановив флаж" +
        "ок на соответствующем наименовании ОСП");
            this.clbBailiffs.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbBailiffs_ItemCheck);
            // 
            // pnHeatButtons
            // 
            this.pnHeatButtons.AutoScroll = true;
            this.pnHeatButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnHeatButtons.Location = new System.Drawing.Point(3, 16);
            this.pnHeatButtons.Name = "pnHeatButtons";
            this.pnHeatButtons.Size = new System.Drawing.Size(267, 88);
            this.pnHeatButtons.TabIndex = 3;
            // 
            // gbHeats
            // 
            this.gbHeats.Controls.Add(this.btDropFile);
            this.gbHeats.Controls.Add(this.cbFiles);
            this.gbHeats.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbHeats.Location = new System.Drawing.Point(0, 0);
            this.gbHeats.Name = "gbHeats";
            this.gbHeats.Size = new System.Drawing.Size(273, 46);
            this.gbHeats.TabIndex = 2;
            this.gbHeats.TabStop = false;
            this.gbHeats.Text = " Файл обмена ";
            // 
            // btDropFile
            // 
            this.btDropFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDropFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropFile.Enabled = false;
            this.btDropFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDropFile.Image = ((System.Drawing.Image)(resources.GetObject("btDropFile.Image")));
            this.btDropFile.Location = new System.Drawing.Point(246, 16);
            this.btDropFile.Name = "btDropFile";
            this.btDropFile.Size = new System.Drawing.Size(21, 21);
            this.btDropFile.TabIndex = 1;
            this.toolTip.SetToolTip(this.btDropFile, "Нажмите для удаления файла обмена.\r\nРезультат сверки также будет удалён!");
            this.btDropFile.UseVisualStyleBackColor = true;
            this.btDropFile.Click += new System.EventHandler(this.btDropFile_Click);
            // 
            // cbFiles
            // 
            this.cbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFiles.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbFiles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFiles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbFiles.Location = new System.Drawing.Point(8, 16);
            this.cbFiles.Name = "cbFiles";
            this.cbFiles.Size = new System.Drawing.Size(234, 21);
            this.cbFiles.TabIndex = 0;
            this.toolTip.SetToolTip(this.cbFiles, "Выберите файл из списка.\r\nИли выберите \"Загрузить новый файл...\" для загрузки нов" +
        "ого файла.\r\nИли выберите \"Обновить список файлов...\" для обновления списка заг" +
        "руженных файлов.");
            this.cbFiles.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbFiles_DrawItem);
            this.cbFiles.SelectedIndexChanged += new System.EventHandler(this.cbFiles_SelectedIndexChanged);
            // 
            // pnVerification
            // 
            this.pnVerification.Controls.Add(this.gbVerification);
            this.pnVerification.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnVerification.Location = new System.Drawing.Point(0, 451);
            this.pnVerification.Name = "pnVerification";
            this.pnVerification.Size = new System.Drawing.Size(273, 80);
            this.pnVerification.TabIndex = 0;
            this.pnVerification.Visible = false;
            // 
            // gbVerification
            // 
            this.gbVerification.Controls.Add(this.cbIgnoreManuals);
            this.gbVerification.Controls.Add(this.btNoVerification);
            this.gbVerification.Controls.Add(this.btAutoVerification);
            this.gbVerification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVerification.Location = new System.Drawing.Point(0, 0);
            this.gbVerification.Name = "gbVerification";
            this.gbVerification.Size = new System.Drawing.Size(273, 80);
            this.gbVerification.TabIndex = 8;
            this.gbVerification.TabStop = false;
            this.gbVerification.Text = "Сверка";
            // 
            // cbIgnoreManuals
            // 
            this.cbIgnoreManuals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIgnoreManuals.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbIgnoreManuals.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbIgnoreManuals.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(200, 255, 250);
            this.cbIgnoreManuals.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIgnoreManuals.Location = new System.Drawing.Point(8, 18);
            this.cbIgnoreManuals.Name = "cbIgnoreManuals";
            this.cbIgnoreManuals.Size = new System.Drawing.Size(258, 24);
            this.cbIgnoreManuals.TabIndex = 0;
            this.cbIgnoreManuals.Text = "Игнорировать \"ручные\" документы";
            this.cbIgnoreManuals.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.cbIgnoreManuals, "Используйте этот режим для игнорирования \"ручных\" документов\r\nпри операции автома" +
        "тического поиска соответствий ИД --> ИП");
            this.cbIgnoreManuals.UseVisualStyleBackColor = true;
            // 
            // btNoVerification
            // 
            this.btNoVerification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btNoVerification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNoVerification.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btNoVerification.Location = new System.Drawing.Point(140, 48);
            this.btNoVerification.Name = "btNoVerification";
            this.btNoVerification.Size = new System.Drawing.Size(126, 23);
            this.btNoVerification.TabIndex = 2;
            this.btNoVerification.Text = "Вывести";
            this.toolTip.SetToolTip(this.btNoVerification, "Нажмите для вывода содержимого файла без автоматического поиска\r\nсоответствий ИД" +
        " --> ИП");
            this.btNoVerification.UseVisualStyleBackColor = true;
            this.btNoVerification.Click += new System.EventHandler(this.btNoVerification_Click);
            // 
            // btAutoVerification
            // 
            this.btAutoVerification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAutoVerification.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btAutoVerification.Location = new System.Drawing.Point(8, 48);
            this.btAutoVerification.Name = "btAutoVerification";
            this.btAutoVerification.Size = new System.Drawing.Size(126, 23);
            this.btAutoVerification.TabIndex = 1;
            this.btAutoVerification.Text = "Автоматически";
            this.toolTip.SetToolTip(this.btAutoVerification, "Нажмите для автоматического поиска соответствий ИД --> ИП");
            this.btAutoVerification.UseVisualStyleBackColor = true;
            this.btAutoVerification.Click += new System.EventHandler(this.btAutoVerification_Click);
            // 
            // gbWorkButtons
            // 
            this.gbWorkButtons.Controls.Add(this.btHelp);
            this.gbWorkButtons.Controls.Add(this.btClose);
            this.gbWorkButtons.Controls.Add(this.btGo);
            this.gbWorkButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbWorkButtons.Location = new System.Drawing.Point(0, 531);
            this.gbWorkButtons.Name = "gbWorkButtons";
            this.gbWorkButtons.Size = new System.Drawing.Size(273, 43);
            this.gbWorkButtons.TabIndex = 7;
            this.gbWorkButtons.TabStop = false;
            // 
            // btHelp
            // 
            this.btHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btHelp.Location = new System.Drawing.Point(8, 13);
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(80, 23);
            this.btHelp.TabIndex = 0;
            this.btHelp.Text = "Инструкция";
            this.toolTip.SetToolTip(this.btHelp, "Нажмите для получения подробной информации\r\nо работе с формой и её возможностя" +
        "х.");
            this.btHelp.UseVisualStyleBackColor = true;
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btClose.Location = new System.Drawing.Point(186, 13);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(80, 23);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "Закрыть";
            this.toolTip.SetToolTip(this.btClose, "Закрывает форму");
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btGo
            // 
            this.btGo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGo.Enabled = false;
            this.btGo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btGo.Location = new System.Drawing.Point(97, 13);
            this.btGo.Name = "btGo";
            this.btGo.Size = new System.Drawing.Size(80, 23);
            this.btGo.TabIndex = 1;
            this.btGo.Text = "Выгрузить";
            this.toolTip.SetToolTip(this.btGo, "Нажмите для выгрузки результата сверки ИД");
            this.btGo.UseVisualStyleBackColor = true;
            this.btGo.Click += new System.EventHandler(this.btGo_Click);
            // 
            // openFileDlg
            // 
            this.openFileDlg.DefaultExt = "*.csv";
            this.openFileDlg.Filter = "Текстовые файлы|*.txt; *.csv";
            this.openFileDlg.ShowReadOnly = true;
            this.openFileDlg.Title = "Укажите файл обмена";
            // 
            // pnWork
            // 
            this.pnWork.Controls.Add(this.pnVerificationData);
            this.pnWork.Controls.Add(this.pnVerificationWork);
            this.pnWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnWork.Location = new System.Drawing.Point(0, 0);
            this.pnWork.Name = "pnWork";
            this.pnWork.Size = new System.Drawing.Size(774, 548);
            this.pnWork.TabIndex = 3;
            this.pnWork.Visible = false;
            // 
            // pnVerificationData
            // 
            this.pnVerificationData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnVerificationData.Controls.Add(this.dlvData);
            this.pnVerificationData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnVerificationData.Location = new System.Drawing.Point(0, 0);
            this.pnVerificationData.Name = "pnVerificationData";
            this.pnVerificationData.Size = new System.Drawing.Size(774, 275);
            this.pnVerificationData.TabIndex = 1;
            // 
            // dlvData
            // 
            this.dlvData.AllColumns.Add(this.number_exec_production);
            this.dlvData.AllColumns.Add(this.date_exec_production);
            this.dlvData.AllColumns.Add(this.number_court);
            this.dlvData.AllColumns.Add(this.number_exec_doc);
            this.dlvData.AllColumns.Add(this.debt_amount);
            this.dlvData.AllColumns.Add(this.debtor);
            this.dlvData.AllColumns.Add(this.debtor_birth_day);
            this.dlvData.AllColumns.Add(this.type_exec_doc);
            this.dlvData.AllColumns.Add(this.claimant);
            this.dlvData.AllColumns.Add(this.partial_payment);
            this.dlvData.AllColumns.Add(this.bailiffs_department);
            this.dlvData.AlternateRowBackColor = System.Drawing.Color.White;
            this.dlvData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvData.CellEditUseWholeCell = false;
            this.dlvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.number_exec_production,
            this.date_exec_production,
            this.number_court,
            this.number_exec_doc,
            this.debt_amount,
            this.debtor,
            this.debtor_birth_day,
            this.type_exec_doc,
            this.claimant,
            this.partial_payment,
            this.bailiffs_department});
            this.dlvData.Cursor = System.Windows.Forms.Cursors.Default;
            this.dlvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvData.EmptyListMsg = "Исполнительные документы не найдены";
            this.dlvData.FullRowSelect = true;
            this.dlvData.GridLines = true;
            this.dlvData.HideSelection = false;
            this.dlvData.Location = new System.Drawing.Point(0, 0);
            this.dlvData.MenuLabelColumns = "Колонки";
            this.dlvData.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvData.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvData.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvData.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvData.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvData.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvData.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvData.MenuLabelUnsort = "Убрать сортировку";
            this.dlvData.MultiSelect = false;
            this.dlvData.Name = "dlvData";
            this.dlvData.OverlayText.Text = "";
            this.dlvData.SelectAllOnControlA = false;
            this.dlvData.SelectColumnsOnRightClick = false;
            this.dlvData.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.dlvData.ShowGroups = false;
            this.dlvData.ShowItemToolTips = true;
            this.dlvData.Size = new System.Drawing.Size(774, 275);
            this.dlvData.SortGroupItemsByPrimaryColumn = false;
            this.dlvData.TabIndex = 12;
            this.dlvData.UseCompatibleStateImageBehavior = false;
            this.dlvData.UseFiltering = true;
            this.dlvData.UseHotItem = true;
            this.dlvData.View = System.Windows.Forms.View.Details;
            this.dlvData.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvData_FormatRow);
            this.dlvData.HotItemChanged += new System.EventHandler<BrightIdeasSoftware.HotItemChangedEventArgs>(this.dlvData_HotItemChanged);
            this.dlvData.SelectedIndexChanged += new System.EventHandler(this.dlvData_SelectedIndexChanged);
            this.dlvData.DoubleClick += new System.EventHandler(this.dlvData_DoubleClick);
            this.dlvData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlvData_KeyDown);
            // 
            // number_exec_production
            // 
            this.number_exec_production.AspectName = "number_exec_production";
            this.number_exec_production.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.number_exec_production.Text = "Номер ИП";
            this.number_exec_production.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.number_exec_production.Width = 100;
            // 
            // date_exec_production
            // 
            this.date_exec_production.AspectName = "date_exec_production";
            this.date_exec_production.AspectToStringFormat = "{0:d}";
            this.date_exec_production.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.date_exec_production.Text = "Дата возбуждения";
            this.date_exec_production.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.date_exec_production.Width = 85;
            this.date_exec_production.WordWrap = true;
            // 
            // number_court
            // 
            this.number_court.AspectName = "number_court";
            this.number_court.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.number_court.Text = "Номер дела";
            this.number_court.Width = 90;
            // 
            // number_exec_doc
            // 
            this.number_exec_doc.AspectName = "number_exec_doc";
            this.number_exec_doc.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.number_exec_doc.Text = "Номер ИД";
            this.number_exec_doc.Width = 100;
            // 
            // debt_amount
            // 
            this.debt_amount.AspectName = "debt_amount";
            this.debt_amount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.debt_amount.Text = "Долг";
            this.debt_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.debt_amount.Width = 90;
            // 
            // debtor
            // 
            this.debtor.AspectName = "debtor";
            this.debtor.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.debtor.Text = "Должник";
            this.debtor.Width = 250;
            // 
            // debtor_birth_day
            // 
            this.debtor_birth_day.AspectName = "debtor_birth_day";
            this.debtor_birth_day.AspectToStringFormat = "{0:d}";
            this.debtor_birth_day.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.debtor_birth_day.Text = "Дата рождения";
            this.debtor_birth_day.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.debtor_birth_day.Width = 85;
            // 
            // type_exec_doc
            // 
            this.type_exec_doc.AspectName = "type_exec_doc";
            this.type_exec_doc.Text = "Тип ИД";
            this.type_exec_doc.Width = 125;
            // 
            // claimant
            // 
            this.claimant.AspectName = "claimant";
            this.claimant.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.claimant.Text = "Взыскатель";
            this.claimant.Width = 300;
            // 
            // partial_payment
            // 
            this.partial_payment.AspectName = "partial_payment";
            this.partial_payment.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.partial_payment.Text = "Сумма частичной оплаты";
            this.partial_payment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.partial_payment.Width = 90;
            // 
            // bailiffs_department
            // 
            this.bailiffs_department.AspectName = "bailiffs_department";
            this.bailiffs_department.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bailiffs_department.Text = "ОСП";
            this.bailiffs_department.Width = 230;
            // 
            // pnVerificationWork
            // 
            this.pnVerificationWork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnVerificationWork.Controls.Add(this.gbSearch);
            this.pnVerificationWork.Controls.Add(this.gbNavigation);
            this.pnVerificationWork.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnVerificationWork.Location = new System.Drawing.Point(0, 275);
            this.pnVerificationWork.Name = "pnVerificationWork";
            this.pnVerificationWork.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pnVerificationWork.Size = new System.Drawing.Size(774, 273);
            this.pnVerificationWork.TabIndex = 0;
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.gbEditor);
            this.gbSearch.Controls.Add(this.tcDocInfo);
            this.gbSearch.Controls.Add(this.lbDocument);
            this.gbSearch.Controls.Add(this.btbDocument);
            this.gbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSearch.Location = new System.Drawing.Point(109, 0);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(665, 273);
            this.gbSearch.TabIndex = 1;
            this.gbSearch.TabStop = false;
            // 
            // gbEditor
            // 
            this.gbEditor.Controls.Add(this.label1);
            this.gbEditor.Controls.Add(this.nePartialPayment);
            this.gbEditor.Controls.Add(this.btDisconnect);
            this.gbEditor.Controls.Add(this.btSumSave);
            this.gbEditor.Location = new System.Drawing.Point(561, 36);
            this.gbEditor.Name = "gbEditor";
            this.gbEditor.Size = new System.Drawing.Size(102, 235);
            this.gbEditor.TabIndex = 4;
            this.gbEditor.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 39);
            this.label1.TabIndex = 5;
            this.label1.Text = "Сумма частичной оплаты:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nePartialPayment
            // 
            this.nePartialPayment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nePartialPayment.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.nePartialPayment.DecimalPlaces = 2;
            this.nePartialPayment.ForeColor = System.Drawing.Color.Black;
            this.nePartialPayment.Location = new System.Drawing.Point(6, 180);
            this.nePartialPayment.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nePartialPayment.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nePartialPayment.Name = "nePartialPayment";
            this.nePartialPayment.Size = new System.Drawing.Size(88, 20);
            this.nePartialPayment.TabIndex = 1;
            this.nePartialPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.nePartialPayment, "Укажите сумму частичной оплаты по ИД и нажмите кн. \"Сохранить\"");
            this.nePartialPayment.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // btDisconnect
            // 
            this.btDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDisconnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDisconnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDisconnect.Location = new System.Drawing.Point(6, 11);
            this.btDisconnect.Name = "btDisconnect";
            this.btDisconnect.Size = new System.Drawing.Size(88, 23);
            this.btDisconnect.TabIndex = 0;
            this.btDisconnect.Text = "Отвязать";
            this.toolTip.SetToolTip(this.btDisconnect, "Нажмите для удаления соответствия ИД к текущему ИП");
            this.btDisconnect.UseVisualStyleBackColor = true;
            this.btDisconnect.Click += new System.EventHandler(this.btDisconnect_Click);
            // 
            // btSumSave
            // 
            this.btSumSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSumSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSumSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSumSave.Location = new System.Drawing.Point(6, 207);
            this.btSumSave.Name = "btSumSave";
            this.btSumSave.Size = new System.Drawing.Size(88, 23);
            this.btSumSave.TabIndex = 2;
            this.btSumSave.Text = "Сохранить";
            this.toolTip.SetToolTip(this.btSumSave, "Нажмите для сохранения суммы частичной оплаты по ИД\r\n");
            this.btSumSave.UseVisualStyleBackColor = true;
            this.btSumSave.Click += new System.EventHandler(this.btSumSave_Click);
            // 
            // tcDocInfo
            // 
            this.tcDocInfo.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcDocInfo.Controls.Add(this.tpDocDetails);
            this.tcDocInfo.Controls.Add(this.tpDefendants);
            this.tcDocInfo.Controls.Add(this.tpAccountDebt);
            this.tcDocInfo.Location = new System.Drawing.Point(3, 41);
            this.tcDocInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tcDocInfo.Name = "tcDocInfo";
            this.tcDocInfo.Padding = new System.Drawing.Point(20, 3);
            this.tcDocInfo.SelectedIndex = 0;
            this.tcDocInfo.Size = new System.Drawing.Size(556, 229);
            this.tcDocInfo.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcDocInfo.TabIndex = 3;
            this.tcDocInfo.Visible = false;
            // 
            // tpDocDetails
            // 
            this.tpDocDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpDocDetails.Controls.Add(this.lvDocInfo);
            this.tpDocDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tpDocDetails.Location = new System.Drawing.Point(4, 25);
            this.tpDocDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tpDocDetails.Name = "tpDocDetails";
            this.tpDocDetails.Size = new System.Drawing.Size(548, 200);
            this.tpDocDetails.TabIndex = 0;
            this.tpDocDetails.Text = "Основное";
            this.toolTip.SetToolTip(this.tpDocDetails, "Основные реквизиты \"привязанного\" ИД");
            // 
            // lvDocInfo
            // 
            this.lvDocInfo.AutoArrange = false;
            this.lvDocInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvDocInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDocInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDataTitle,
            this.colData});
            this.lvDocInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDocInfo.FullRowSelect = true;
            this.lvDocInfo.GridLines = true;
            this.lvDocInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvDocInfo.HideSelection = false;
            listViewItem1.UseItemStyleForSubItems = false;
            listViewItem2.UseItemStyleForSubItems = false;
            listViewItem3.UseItemStyleForSubItems = false;
            listViewItem4.UseItemStyleForSubItems = false;
            listViewItem5.UseItemStyleForSubItems = false;
            listViewItem6.UseItemStyleForSubItems = false;
            listViewItem7.UseItemStyleForSubItems = false;
            listViewItem8.UseItemStyleForSubItems = false;
            listViewItem9.UseItemStyleForSubItems = false;
            listViewItem10.UseItemStyleForSubItems = false;
            this.lvDocInfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10});
            this.lvDocInfo.LabelWrap = false;
            this.lvDocInfo.Location = new System.Drawing.Point(0, 0);
            this.lvDocInfo.MultiSelect = false;
            this.lvDocInfo.Name = "lvDocInfo";
            this.lvDocInfo.Size = new System.Drawing.Size(548, 200);
            this.lvDocInfo.TabIndex = 4;
            this.lvDocInfo.UseCompatibleStateImageBehavior = false;
            this.lvDocInfo.View = System.Windows.Forms.View.Details;
            // 
            // colDataTitle
            // 
            this.colDataTitle.Width = 135;
            // 
            // colData
            // 
            this.colData.Width = 425;
            // 
            // tpDefendants
            // 
            this.tpDefendants.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpDefendants.Controls.Add(this.pnDocDefendantes);
            this.tpDefendants.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tpDefendants.Location = new System.Drawing.Point(4, 25);
            this.tpDefendants.Margin = new System.Windows.Forms.Padding(0);
            this.tpDefendants.Name = "tpDefendants";
            this.tpDefendants.Size = new System.Drawing.Size(548, 200);
            this.tpDefendants.TabIndex = 1;
            this.tpDefendants.Text = "Ответчики";
            this.toolTip.SetToolTip(this.tpDefendants, "Ответчики по ИД - возможен вызов редактора физлиц.");
            // 
            // pnDocDefendantes
            // 
            this.pnDocDefendantes.AutoChooseAccountDefendantes = false;
            this.pnDocDefendantes.AutoScroll = true;
            this.pnDocDefendantes.ButtonAddEnable = false;
            this.pnDocDefendantes.ButtonClearEnable = false;
            this.pnDocDefendantes.ButtonDropEnable = false;
            this.pnDocDefendantes.ButtonsFlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.pnDocDefendantes.ButtonsVisible = true;
            this.pnDocDefendantes.Caption = "";
            this.pnDocDefendantes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDocDefendantes.Location = new System.Drawing.Point(0, 0);
            this.pnDocDefendantes.Name = "pnDocDefendantes";
            this.pnDocDefendantes.Size = new System.Drawing.Size(548, 200);
            this.pnDocDefendantes.TabIndex = 1;
            // 
            // tpAccountDebt
            // 
            this.tpAccountDebt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpAccountDebt.Controls.Add(this.lvAccountDS);
            this.tpAccountDebt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tpAccountDebt.Location = new System.Drawing.Point(4, 25);
            this.tpAccountDebt.Margin = new System.Windows.Forms.Padding(0);
            this.tpAccountDebt.Name = "tpAccountDebt";
            this.tpAccountDebt.Size = new System.Drawing.Size(548, 200);
            this.tpAccountDebt.TabIndex = 2;
            this.tpAccountDebt.Text = "Структура ДЗ";
            this.toolTip.SetToolTip(this.tpAccountDebt, "Текущая структура ДЗ по лицевому счёту ИД");
            // 
            // lvAccountDS
            // 
            this.lvAccountDS.AutoArrange = false;
            this.lvAccountDS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lvAccountDS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvAccountDS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvAccountDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAccountDS.FullRowSelect = true;
            this.lvAccountDS.GridLines = true;
            this.lvAccountDS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvAccountDS.HideSelection = false;
            listViewItem11.UseItemStyleForSubItems = false;
            listViewItem12.UseItemStyleForSubItems = false;
            listViewItem13.UseItemStyleForSubItems = false;
            listViewItem14.UseItemStyleForSubItems = false;
            listViewItem15.UseItemStyleForSubItems = false;
            listViewItem16.UseItemStyleForSubItems = false;
            listViewItem17.UseItemStyleForSubItems = false;
            listViewItem19.UseItemStyleForSubItems = false;
            this.lvAccountDS.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18,
            listViewItem19});
            this.lvAccountDS.LabelWrap = false;
            this.lvAccountDS.Location = new System.Drawing.Point(0, 0);
            this.lvAccountDS.MultiSelect = false;
            this.lvAccountDS.Name = "lvAccountDS";
            this.lvAccountDS.Size = new System.Drawing.Size(548, 200);
            this.lvAccountDS.TabIndex = 5;
            this.lvAccountDS.UseCompatibleStateImageBehavior = false;
            this.lvAccountDS.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 360;
            // 
            // columnHeader2
            // 
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 200;
            // 
            // lbDocument
            // 
            this.lbDocument.Location = new System.Drawing.Point(12, 17);
            this.lbDocument.Name = "lbDocument";
            this.lbDocument.Size = new System.Drawing.Size(39, 12);
            this.lbDocument.TabIndex = 1;
            this.lbDocument.Text = "Поиск";
            // 
            // btbDocument
            // 
            this.btbDocument.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btbDocument.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.btbDocument.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btbDocument.Location = new System.Drawing.Point(53, 13);
            this.btbDocument.MenuBackColor = System.Drawing.Color.WhiteSmoke;
            this.btbDocument.MenuForeColor = System.Drawing.Color.Black;
            this.btbDocument.MenuHigBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.btbDocument.MenuHigForeColor = System.Drawing.Color.MidnightBlue;
            this.btbDocument.Name = "btbDocument";
            this.btbDocument.Size = new System.Drawing.Size(606, 21);
            this.btbDocument.TabIndex = 0;
            this.toolTip.SetToolTip(this.btbDocument, resources.GetString("btbDocument.ToolTip"));
            this.btbDocument.UseItemsHeigth = true;
            this.btbDocument.ItemSelected += new System.EventHandler<Solvotia.Prometheus.Infrastructure.Components.Structures.ItemSelectedEventArgs>(this.btbDocument_ItemSelected);
            this.btbDocument.ClickButton += new System.EventHandler(this.btbDocument_ClickButton);
            this.btbDocument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btbDocument_KeyDown);
            // 
            // gbNavigation
            // 
            this.gbNavigation.Controls.Add(this.btFilter);
            this.gbNavigation.Controls.Add(this.lbLogErrCnt);
            this.gbNavigation.Controls.Add(this.lbLogOkCnt);
            this.gbNavigation.Controls.Add(this.lbLog2);
            this.gbNavigation.Controls.Add(this.lbLog1);
            this.gbNavigation.Controls.Add(this.btNext);
            this.gbNavigation.Controls.Add(this.btPrior);
            this.gbNavigation.Controls.Add(this.btEnd);
            this.gbNavigation.Controls.Add(this.btHome);
            this.gbNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbNavigation.Location = new System.Drawing.Point(7, 0);
            this.gbNavigation.Name = "gbNavigation";
            this.gbNavigation.Size = new System.Drawing.Size(102, 273);
            this.gbNavigation.TabIndex = 0;
            this.gbNavigation.TabStop = false;
            // 
            // btFilter
            // 
            this.btFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFilter.Enabled = false;
            this.btFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btFilter.Location = new System.Drawing.Point(7, 99);
            this.btFilter.Name = "btFilter";
            this.btFilter.Size = new System.Drawing.Size(88, 23);
            this.btFilter.TabIndex = 16;
            this.btFilter.Text = "Фильтр";
            this.toolTip.SetToolTip(this.btFilter, "Нажмите для поиска данных в сетке (кл. F3)\r\nили для отключения фильтра (кл. F4)" +
        "\r\n");
            this.btFilter.UseVisualStyleBackColor = false;
            this.btFilter.Click += new System.EventHandler(this.btFilter_Click);
            // 
            // lbLogErrCnt
            // 
            this.lbLogErrCnt.AutoSize = true;
            this.lbLogErrCnt.Location = new System.Drawing.Point(49, 185);
            this.lbLogErrCnt.Name = "lbLogErrCnt";
            this.lbLogErrCnt.Size = new System.Drawing.Size(13, 13);
            this.lbLogErrCnt.TabIndex = 6;
            this.lbLogErrCnt.Text = "0";
            this.toolTip.SetToolTip(this.lbLogErrCnt, "Всего отсутствует соответствий");
            // 
            // lbLogOkCnt
            // 
            this.lbLogOkCnt.AutoSize = true;
            this.lbLogOkCnt.Location = new System.Drawing.Point(49, 163);
            this.lbLogOkCnt.Name = "lbLogOkCnt";
            this.lbLogOkCnt.Size = new System.Drawing.Size(13, 13);
            this.lbLogOkCnt.TabIndex = 5;
            this.lbLogOkCnt.Text = "0";
            this.toolTip.SetToolTip(this.lbLogOkCnt, "Всего соответствий");
            // 
            // lbLog2
            // 
            this.lbLog2.BackColor = System.Drawing.Color.LightCoral;
            this.lbLog2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLog2.Location = new System.Drawing.Point(27, 182);
            this.lbLog2.Name = "lbLog2";
            this.lbLog2.Size = new System.Drawing.Size(16, 16);
            this.lbLog2.TabIndex = 4;
            this.toolTip.SetToolTip(this.lbLog2, "Всего отсутствует соответствий");
            // 
            // lbLog1
            // 
            this.lbLog1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbLog1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLog1.Location = new System.Drawing.Point(27, 160);
            this.lbLog1.Name = "lbLog1";
            this.lbLog1.Size = new System.Drawing.Size(16, 16);
            this.lbLog1.TabIndex = 1;
            this.toolTip.SetToolTip(this.lbLog1, "Всего соответствий");
            // 
            // btNext
            // 
            this.btNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNext.Enabled = false;
            this.btNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btNext.Location = new System.Drawing.Point(7, 70);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(88, 23);
            this.btNext.TabIndex = 2;
            this.btNext.Text = "Следующая";
            this.toolTip.SetToolTip(this.btNext, "Нажмите для перемещения к следующему ИП не имеющего соответствия с ИД");
            this.btNext.UseVisualStyleBackColor = true;
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // btPrior
            // 
            this.btPrior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrior.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPrior.Enabled = false;
            this.btPrior.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btPrior.Location = new System.Drawing.Point(7, 41);
            this.btPrior.Name = "btPrior";
            this.btPrior.Size = new System.Drawing.Size(88, 23);
            this.btPrior.TabIndex = 1;
            this.btPrior.Text = "Предыдущая";
            this.toolTip.SetToolTip(this.btPrior, "Нажмите для перемещения к предыдущему ИП не имеющего соответствия с ИД");
            this.btPrior.UseVisualStyleBackColor = true;
            this.btPrior.Click += new System.EventHandler(this.btPrior_Click);
            // 
            // btEnd
            // 
            this.btEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEnd.Enabled = false;
            this.btEnd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btEnd.Location = new System.Drawing.Point(7, 243);
            this.btEnd.Name = "btEnd";
            this.btEnd.Size = new System.Drawing.Size(88, 23);
            this.btEnd.TabIndex = 3;
            this.btEnd.Text = "Конец";
            this.toolTip.SetToolTip(this.btEnd, "Нажмите для перемещения к последнему ИП не имеющего соответствия с ИД");
            this.btEnd.UseVisualStyleBackColor = true;
            this.btEnd.Click += new System.EventHandler(this.btEnd_Click);
            // 
            // btHome
            // 
            this.btHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHome.Enabled = false;
            this.btHome.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btHome.Location = new System.Drawing.Point(7, 12);
            this.btHome.Name = "btHome";
            this.btHome.Size = new System.Drawing.Size(88, 23);
            this.btHome.TabIndex = 0;
            this.btHome.Text = "Начало";
            this.toolTip.SetToolTip(this.btHome, "Нажмите для перемещения к первому ИП не имеющего соответствия с ИД");
            this.btHome.UseVisualStyleBackColor = true;
            this.btHome.Click += new System.EventHandler(this.btHome_Click);
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Location = new System.Drawing.Point(273, 26);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 574);
            this.splitter1.TabIndex = 69;
            this.splitter1.TabStop = false;
            // 
            // cmsExport
            // 
            this.cmsExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiExportResults,
            this.cmiNotVerifications});
            this.cmsExport.Name = "cmsExport";
            this.cmsExport.ShowImageMargin = false;
            this.cmsExport.Size = new System.Drawing.Size(176, 48);
            // 
            // cmiExportResults
            // 
            this.cmiExportResults.Name = "cmiExportResults";
            this.cmiExportResults.Size = new System.Drawing.Size(175, 22);
            this.cmiExportResults.Text = "Результат сверки";
            this.cmiExportResults.Click += new System.EventHandler(this.cmiExportResults_Click);
            // 
            // cmiNotVerifications
            // 
            this.cmiNotVerifications.Name = "cmiNotVerifications";
            this.cmiNotVerifications.Size = new System.Drawing.Size(175, 22);
            this.cmiNotVerifications.Text = "Не прошедшие проверку";
            this.cmiNotVerifications.Click += new System.EventHandler(this.cmiNotVerifications_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xls";
            this.saveFileDialog.Filter = "Excel files|*.xls";
            // 
            // timer
            // 
            this.timer.Interval = 300;
            this.timer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 1500;
            this.toolTip.IsBalloon = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Сверка исполнительных документов ОСП";
            // 
            // cbIgnoreWhenEmpty
            // 
            this.cbIgnoreWhenEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIgnoreWhenEmpty.AutoSize = true;
            this.cbIgnoreWhenEmpty.Checked = true;
            this.cbIgnoreWhenEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIgnoreWhenEmpty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbIgnoreWhenEmpty.Enabled = false;
            this.cbIgnoreWhenEmpty.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(250)))));
            this.cbIgnoreWhenEmpty.Location = new System.Drawing.Point(13, 70);
            this.cbIgnoreWhenEmpty.Name = "cbIgnoreWhenEmpty";
            this.cbIgnoreWhenEmpty.Size = new System.Drawing.Size(217, 17);
            this.cbIgnoreWhenEmpty.TabIndex = 9;
            this.cbIgnoreWhenEmpty.Text = "Игнорировать документы без связей";
            this.cbIgnoreWhenEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.cbIgnoreWhenEmpty, "Не выводить в акт сверки записи, не имеющие соответствий\r\nпо базе данных ИС \"Пром" +
        "етей\"");
            this.cbIgnoreWhenEmpty.UseVisualStyleBackColor = true;
            this.cbIgnoreWhenEmpty.Visible = false;
            // 
            // btMatchingReport
            // 
            this.btMatchingReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMatchingReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btMatchingReport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btMatchingReport.Location = new System.Drawing.Point(667, 65);
            this.btMatchingReport.Name = "btMatchingReport";
            this.btMatchingReport.Size = new System.Drawing.Size(95, 25);
            this.btMatchingReport.TabIndex = 12;
            this.btMatchingReport.Text = "С&формировать";
            this.toolTip.SetToolTip(this.btMatchingReport, "Нажмите для формирования акта сверки");
            this.btMatchingReport.UseVisualStyleBackColor = true;
            this.btMatchingReport.Click += new System.EventHandler(this.btMatchingReport_Click);
            // 
            // tabWorkControl
            // 
            this.tabWorkControl.Controls.Add(this.tpVerification);
            this.tabWorkControl.Controls.Add(this.tpMatchingReport);
            this.tabWorkControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWorkControl.Location = new System.Drawing.Point(279, 26);
            this.tabWorkControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabWorkControl.Name = "tabWorkControl";
            this.tabWorkControl.SelectedIndex = 0;
            this.tabWorkControl.Size = new System.Drawing.Size(782, 574);
            this.tabWorkControl.TabIndex = 70;
            // 
            // tpVerification
            // 
            this.tpVerification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpVerification.Controls.Add(this.pnWork);
            this.tpVerification.Controls.Add(this.lbInfo);
            this.tpVerification.Location = new System.Drawing.Point(4, 22);
            this.tpVerification.Margin = new System.Windows.Forms.Padding(0);
            this.tpVerification.Name = "tpVerification";
            this.tpVerification.Size = new System.Drawing.Size(774, 548);
            this.tpVerification.TabIndex = 0;
            this.tpVerification.Text = "Сверка";
            // 
            // lbInfo
            // 
            this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbInfo.ForeColor = System.Drawing.Color.DarkGray;
            this.lbInfo.Location = new System.Drawing.Point(192, 238);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(390, 72);
            this.lbInfo.TabIndex = 4;
            this.lbInfo.Text = "ВЫБЕРИТЕ ФАЙЛ ИЗ СПИСКА В ПОЛЕ\r\n\"Файл обмена\"\r\nИЛИ ЗАГРУЗИТЕ НОВЫЙ";
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpMatchingReport
            // 
            this.tpMatchingReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpMatchingReport.Controls.Add(this.frViewer);
            this.tpMatchingReport.Controls.Add(this.gbMatchingReportParams);
            this.tpMatchingReport.Location = new System.Drawing.Point(4, 22);
            this.tpMatchingReport.Name = "tpMatchingReport";
            this.tpMatchingReport.Padding = new System.Windows.Forms.Padding(3);
            this.tpMatchingReport.Size = new System.Drawing.Size(774, 548);
            this.tpMatchingReport.TabIndex = 1;
            this.tpMatchingReport.Text = "Акт сверки";
            // 
            // frViewer
            // 
            this.frViewer.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frViewer.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            this.frViewer.Clouds = default(FastReport.PreviewClouds);
            this.frViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frViewer.Font = new System.Drawing.Font("Tahoma", 8F);
            this.frViewer.Location = new System.Drawing.Point(3, 99);
            this.frViewer.Name = "frViewer";
            this.frViewer.PageOffset = new System.Drawing.Point(10, 10);
            this.frViewer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frViewer.Size = new System.Drawing.Size(768, 446);
            this.frViewer.StatusbarVisible = false;
            this.frViewer.TabIndex = 2;
            this.frViewer.ToolbarVisible = false;
            // 
            // gbMatchingReportParams
            // 
            this.gbMatchingReportParams.Controls.Add(this.btMatchingReport);
            this.gbMatchingReportParams.Controls.Add(this.cbHeatRegion);
            this.gbMatchingReportParams.Controls.Add(this.label2);
            this.gbMatchingReportParams.Controls.Add(this.cbIgnoreWhenEmpty);
            this.gbMatchingReportParams.Controls.Add(this.cbBailiffs);
            this.gbMatchingReportParams.Controls.Add(this.lbBailiffs);
            this.gbMatchingReportParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMatchingReportParams.Location = new System.Drawing.Point(3, 3);
            this.gbMatchingReportParams.Name = "gbMatchingReportParams";
            this.gbMatchingReportParams.Size = new System.Drawing.Size(768, 96);
            this.gbMatchingReportParams.TabIndex = 1;
            this.gbMatchingReportParams.TabStop = false;
            this.gbMatchingReportParams.Text = " Параметры: ";
            this.gbMatchingReportParams.Visible = false;
            // 
            // cbHeatRegion
            // 
            this.cbHeatRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHeatRegion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegion.FormattingEnabled = true;
            this.cbHeatRegion.Location = new System.Drawing.Point(162, 40);
            this.cbHeatRegion.Name = "cbHeatRegion";
            this.cbHeatRegion.Size = new System.Drawing.Size(600, 21);
            this.cbHeatRegion.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Тепловой район:";
            // 
            // cbBailiffs
            // 
            this.cbBailiffs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBailiffs.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbBailiffs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBailiffs.FormattingEnabled = true;
            this.cbBailiffs.Location = new System.Drawing.Point(162, 15);
            this.cbBailiffs.Name = "cbBailiffs";
            this.cbBailiffs.Size = new System.Drawing.Size(600, 21);
            this.cbBailiffs.TabIndex = 8;
            // 
            // lbBailiffs
            // 
            this.lbBailiffs.AutoSize = true;
            this.lbBailiffs.Location = new System.Drawing.Point(10, 19);
            this.lbBailiffs.Name = "lbBailiffs";
            this.lbBailiffs.Size = new System.Drawing.Size(148, 13);
            this.lbBailiffs.TabIndex = 7;
            this.lbBailiffs.Text = "Отдел судебных приставов:";
            // 
            // ExecDocVerificationView
            // 
            this.Controls.Add(this.tabWorkControl);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnBailiffs);
            this.Controls.Add(this.pnViewTitle);
            this.Name = "ExecDocVerificationView";
            this.Size = new System.Drawing.Size(1061, 600);
            this.pnViewTitle.ResumeLayout(false);
            this.pnViewTitle.PerformLayout();
            this.pnBailiffs.ResumeLayout(false);
            this.gbHookups.ResumeLayout(false);
            this.pnBailiffsData.ResumeLayout(false);
            this.gbHeats.ResumeLayout(false);
            this.pnVerification.ResumeLayout(false);
            this.gbVerification.ResumeLayout(false);
            this.gbWorkButtons.ResumeLayout(false);
            this.pnWork.ResumeLayout(false);
            this.pnVerificationData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlvData)).EndInit();
            this.pnVerificationWork.ResumeLayout(false);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.gbEditor.ResumeLayout(false);
            this.gbEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nePartialPayment)).EndInit();
            this.tcDocInfo.ResumeLayout(false);
            this.tpDocDetails.ResumeLayout(false);
            this.tpDefendants.ResumeLayout(false);
            this.tpAccountDebt.ResumeLayout(false);
            this.gbNavigation.ResumeLayout(false);
            this.gbNavigation.PerformLayout();
            this.cmsExport.ResumeLayout(false);
            this.tabWorkControl.ResumeLayout(false);
            this.tpVerification.ResumeLayout(false);
            this.tpMatchingReport.ResumeLayout(false);
            this.gbMatchingReportParams.ResumeLayout(false);
            this.gbMatchingReportParams.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// ObjectBuilder creates a new presenter for the view through [CreateNew] and injects it
        /// here, and the setter links it back to this view. OnLoad and every handler use
        /// _presenter, so this must run before the view loads.
        /// </summary>
        [CreateNew]
		public ExecDocVerificationViewPresenter Presenter
		{
			set
			{
				_presenter = value;
				_presenter.View = this;
			}
		}
    }
}
