/*
 * A WinForms panel for editing the four text blocks of a court order setting category (header,
 * declarative part, order text and debtor notice) for each heat region. On load it fills the
 * region combo box from the settings service and the insert-template menus from the suit service.
 * Selecting a region loads that region's category and shows its values, keeping each
 * JuristSettingValue in its text box's Tag. Every edit replaces the value in the category's
 * history, Cancel or Escape steps back, and Save writes the modified values in one transaction.
 * The _scanMode flag stops programmatic text changes from being recorded as edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    /// <summary>
    /// Панел для управления шаблоноами судебного приказа.
    /// </summary>
    public class _panelCourtOrderTemplate : UserControl
    {
        #region Свойства
        /// <summary>
        /// _suitService.
        /// </summary>
        private SuitService _suitService;

        /// <summary>
        /// Служба настроек.
        /// </summary>
        private ISettingService _settingService;

        /// <summary>
        /// Текущая категоии настроек.
        /// </summary>
        private JuristSettingCategory _setting;
        
        /// <summary>
        /// Признак режима сканирования.
        /// </summary>
        private Boolean _scanMode = false;

        /// <summary>
        /// Признак режима заполнения TextBoxa.
        /// </summary>
        private Boolean _readTbMode = false;

        /// <summary>
        /// Текущая категория настроек.
        /// </summary>
        public JuristSettingCategory SettingCategory 
        {
            // Must be set before a region is selected, because its msc_str_id is the key used to
            // look up the category for each region. The region handler then replaces it with the
            // loaded category.
            set { _setting = value; }
            get { return _setting; }
        }

        /// <summary>
        /// Сервис
        /// </summary>
        public SuitService SuitService
        {
            // Fill_Menu_Templates tolerates null here, but the region handler and Save call it
            // without a check.
            set { _suitService = value; }
            get { return _suitService; }
        }

        /// <summary>
        /// Служба настроек.
        /// </summary>
        public ISettingService SettingService
        {
            // Used without a null check by Fill_ServiceGroups during Load, so it must be assigned
            // before the control loads.
            set { _settingService = value; }
            get { return _settingService; }
        }
        #endregion Свойства

        /// <summary>
        /// Конструктор.
        /// </summary>
        public _panelCourtOrderTemplate()
        {
            InitializeComponent();
        }

        private void _panelCourtOrderTemplate_Load(object sender, EventArgs e)
        {
            // Заполнить сервисные группы
            Fill_ServiceGroups();
            // Runs after Fill_ServiceGroups, whose default selection has already triggered the
            // region handler and filled the text boxes.
            Fill_Templates();
           
        }

        /// <summary>
        /// Заполняет контекстное меню шаблонами указанной подкатегории.
        /// </summary>
        private void Fill_Menu_Templates(String subCategoryName, ContextMenuStrip menuStrip) 
        {
            // Clearing first keeps repeated calls from duplicating items. On either early return
            // the menu is left empty.
            menuStrip.Items.Clear();
            if (_suitService == null) return;
            List<JuristSettingValueSubCategoryTemplates> templates =
                _suitService.GetSubCategoryTemplates(subCategoryName);

            if (templates == null || templates.Count <= 0) return;

            // Создать меню.
            ToolStripMenuItem menuItem;
            foreach (JuristSettingValueSubCategoryTemplates template in templates)
            {
                // The caption is the template description, while the Tag holds msst_str_id, which
                // is the text miTemplateClick inserts.
                menuItem = new ToolStripMenuItem(template.msst_description) { Tag = template.msst_str_id };
                menuItem.Click += new EventHandler(miTemplateClick);
                menuStrip.Items.Add(menuItem);
            }
        }
        
        private void Fill_Templates () 
        {
            Fill_Menu_Templates("header", cmsHeaderTemplates);
            Fill_Menu_Templates("petitionary", cmsDeclarativeTemplates);
            Fill_Menu_Templates("pleading", cmsOrderTemplates);
            // The notice menu uses this whole bracketed, tilde-joined string as its sub-category
            // name, unlike the "court_notice" key that Fill_Values uses for the notice value.
            Fill_Menu_Templates("[СПДНаименованиеСудебногоУчасткаРП]~[СПДНаименованиеГоловногоПредприятияРП]~[СПДАдресСудебногоУчастка]~[СПДВремяПриемаГраждан]~[СПДФИОСудьи]", cmsNoticeTemplates);
        }

        /// <summary>
        /// Процедура для заполнения сервисных групп.
        /// </summary>
        private void Fill_ServiceGroups()
        {
            // Получить все сервисные группы.
            List<HeatRegion> regionList = _settingService.GetHeatRegionList();

            // Получить сервисную группу текущего пользователя.
            HeatRegion userRegion = _settingService.GetHeatRegion();
            
            // Заполнить комбобокс.
            if (regionList != null && regionList.Count > 0)
            {
                // Adding items does not select one, so no values are loaded until SelectedIndex is
                // set.
                cbHeatRegion.Items.AddRange(regionList.ToArray());

                // Установить значение по умолчанию.
                Int32 userServiceGroupIndex = regionList.IndexOf(userRegion);
                // If the user's own region is not in the list, nothing is selected, the boxes stay
                // empty and _scanMode stays false.
                if (userServiceGroupIndex >= 0)
                {
                    // Setting the index raises SelectedIndexChanged, which loads the category for
                    // this region.
                    cbHeatRegion.SelectedIndex = userServiceGroupIndex;
                }

                // Установить доступность комбобокса для сервисной группы.
                cbHeatRegion.Enabled = (regionList.Count > 1);
            }
        }

        /// <summary>
        /// Событие выбора сервисной группы.
        /// </summary>
        private void cbHeatRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearControls();
            // This must follow ClearControls, which turns _scanMode back on. On either early
            // return below, it stays false, so typing into the boxes is not recorded.
            _scanMode = false;

            // Проверить выбранность тепл. района.
            if (cbHeatRegion.SelectedItem == null)
                return;

            // Запросить список категорий для переданного тепл.района.
            List<JuristSettingCategory> settings = _suitService.GetJuristSettingCategories(((HeatRegion)cbHeatRegion.SelectedItem).Id, _setting.msc_str_id, string.Empty);
            if (settings == null || settings.Count <= 0) 
                return;
            
            // Заполнить настойки.
            _setting = settings[0];

            // Fill_Values writes the box texts while _scanMode is false, so TextChanged ignores
            // these assignments.
            Fill_Values();

            _scanMode = true;
        }

        /// <summary>
        /// Заполняет значения из набора настроек.
        /// </summary>
        private void Fill_Values()
        {
            // Получить список значений из категории.
            List<JuristSettingValue> settingValues = _setting.Values;
            // With no values, a warning is shown and the boxes stay empty. Editing then creates
            // new values in tbTextChanged.
            if (settingValues == null || settingValues.Count <= 0)
            {
                Informant.ShowWarning(string.Format("Значения для категории «{0}» - не установлены!", _setting.msc_caption));
                return;
            }

            // Получить TextBoxы по subcategori.
            foreach (JuristSettingValue value in settingValues)
            {
                // Values with any other sub-category are ignored. If two share a sub-category, the
                // later one wins. Tag is set before Text, so the value is already in place when
                // TextChanged fires.
                switch (value.msv_sub_category)
                { 
                    case "header": tbHeaderValue.Tag = value; tbHeaderValue.Text = value.msv_value; break;
                    case "petitionary": tbDeclarativeValue.Tag = value; tbDeclarativeValue.Text = value.msv_value; break;
                    case "pleading": tbOrderValue.Tag = value; tbOrderValue.Text = value.msv_value; break;
                    case "court_notice": tbOrderNotice.Tag = value; tbOrderNotice.Text = value.msv_value; break;
                }
            }
        }

        /// <summary>
        /// Устанавливает доступность кнопок.
        /// </summary>
        private void SetButtonsEnabled()
        {
            // Save follows the category's modified flag, and Cancel is enabled only while there is
            // history to step back through.
            btSave.Enabled = _setting.is_modify;
            btCancel.Enabled = _setting.HistoryCount > 0;
        }

        /// <summary>
        /// Cобытие нажатия на кнопку назад.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            _scanMode = false;
            // The category restores its previous state. The boxes are then refilled from it with
            // recording off, so the restore is not logged as a new edit.
            _setting.Back();

            // Заполнить.
            Fill_Values();

            // Доступность кнопок.
            SetButtonsEnabled();
            _scanMode = true;
        }

        /// <summary>
        /// Обнуляет все контролы заполнения значений.
        /// </summary>
        private void ClearControls()
        {
            // _scanMode is off while the texts are cleared, then on again at the end. Callers that
            // need it off afterwards must reset it.
            _scanMode = false;
            btSave.Enabled = false;

            // Убрать тэги.
            tbHeaderValue.Tag = null;
            // Null tags tell tbTextChanged to create a fresh value the first time the box is
            // edited.
            tbDeclarativeValue.Tag = null;
            tbOrderValue.Tag = null;
            tbOrderNotice.Tag = null;

            tbHeaderValue.Text = String.Empty;
            tbDeclarativeValue.Text = String.Empty;
            tbOrderValue.Text = String.Empty;
            tbOrderNotice.Text = String.Empty;

            _scanMode = true;
        }

        /// <summary>
        /// Зафиксировано изменение текста.
        /// </summary>
        private void tbTextChanged(object sender, EventArgs e)
        {
            // Changes made while loading, clearing or undoing are skipped here, so only user edits
            // reach the category's history.
            if (!_scanMode) return;
            TextBox txBox = (TextBox)sender;
            GroupBox grBox = (GroupBox)txBox.Parent;

            _readTbMode = true;

            JuristSettingValue curValue;
            JuristSettingValue newValue;
            Int32 curPosition;

            // The Tag is the value currently shown, or null when the category had no value for
            // this sub-category.
            curValue = (JuristSettingValue)txBox.Tag;

            if (curValue == null)
            {
                // A missing value is built with the category id, the selected region as source,
                // the default flag and a multiline type. Its sub-category and titles come from the
                // box name and match the keys used in Fill_Values.
                curValue = new JuristSettingValue();
                curValue.msv_msc_id = _setting.msc_id;
                curValue.msv_source_id = ((HeatRegion)cbHeatRegion.SelectedItem).Id;
                curValue.msv_is_default = true;
                curValue.msv_type = "multiline_text";

                switch (txBox.Name)
                {
                    case "tbHeaderValue":
                        curValue.msv_sub_category = "header";
                        curValue.msv_title = curValue.msv_description = "Шапка судебного приказа";
                        break;
                    case "tbDeclarativeValue":
                        curValue.msv_sub_category = "petitionary";
                        curValue.msv_title = curValue.msv_description = "Декларативная часть судебного приказа";
                        break;
                    case "tbOrderValue":
                        curValue.msv_sub_category = "pleading";
                        curValue.msv_title = curValue.msv_description = "Содержание судебного приказа";
                        break;
                    case "tbOrderNotice":
                        curValue.msv_sub_category = "court_notice";
                        curValue.msv_title = curValue.msv_description = "Судебное уведомление";
                        break;
                }

                _setting.Values.Add(curValue);
            }

            // The edit is stored as a clone rather than changed in place, so ReplaceValue can keep
            // the previous object as an undo step.
            newValue = curValue.Clone();

            curPosition = txBox.SelectionStart;
            newValue.msv_value = txBox.Text;

            _setting.ReplaceValue(curValue, newValue, true);

            // The new clone becomes the Tag, so the next keystroke replaces this value rather than
            // the original.
            txBox.Tag = newValue;           
            txBox.Focus();
            // The caret position taken before the update is restored and clamped to the text
            // length. For example, a caret at 10 in an 8-character text becomes 8.
            txBox.SelectionStart = (curPosition > txBox.Text.Length ? txBox.Text.Length : curPosition);

            SetButtonsEnabled();
            _readTbMode = false;
        }

        /// <summary>
        /// Нажата комбинация клавиш.
        /// </summary>
        private void panel_KeyDown(object sender, KeyEventArgs e)
        {
            // Отмена
            if (e.KeyData == Keys.Escape)
            {
                // Escape runs the same undo path as the Cancel button.
                btCancel_Click(btCancel, new EventArgs());                
            }
        }

        /// <summary>
        /// Нажатие на клавишу сохранения настроек.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (_setting == null) return;
            if (!_setting.is_modify) return;
            
            // Each modified value is applied inside one transaction, and the loop stops at the
            // first value the service reports as not saved.
            DbTransaction tr = _suitService.BeginTransaction();
            Boolean saved = false;

            try
            {

                foreach (JuristSettingValue value in _setting.Values.Where(a => a.is_modify.Equals(true)))
                {
                    _suitService.ApplySettingValue(value, out saved);

                    if (!saved)
                        break;
                }

                // Commit happens only if the last applied value was saved. When no value is
                // flagged as modified, saved stays false and the empty transaction is rolled back.
                if (saved)
                    tr.Commit();
                else
                    tr.Rollback();
            }
            catch (Exception ex)
            {
                tr.Rollback();
                Informant.ShowError(ex);
            }
            finally
            {
                tr.Dispose();
            }

            // After a successful save, the region handler reloads the category from the service,
            // which also resets the local edit history.
            if (saved)
                cbHeatRegion_SelectedIndexChanged(cbHeatRegion, new EventArgs());
        }

        /// <summary>
        /// Вставляет выбранный шаблон в текущую позицию текста.
        /// </summary>
        private void miTemplateClick(object sender, EventArgs e)
        {
            // The Tag is the template string set in Fill_Menu_Templates, and an empty one inserts
            // nothing.
            String value = (String)((ToolStripMenuItem)sender).Tag;
            if (String.IsNullOrEmpty(value)) return;

            ToolStrip curStrip = ((ToolStripMenuItem)sender).GetCurrentParent();
            // Each button shares its context menu with its text box, so the menu that was opened
            // identifies the target box. Any menu other than the header, declarative or notice one
            // falls through to tbOrderValue.
            TextBox tBox = (btHeaderTemplate.ContextMenuStrip.Equals(curStrip) ? tbHeaderValue :
                            (btDeclarativeTemplate.ContextMenuStrip.Equals(curStrip) ? tbDeclarativeValue :
                            (btNoticeTemplate.ContextMenuStrip.Equals(curStrip)? tbOrderNotice : tbOrderValue)));

            Int32 curPosition = tBox.SelectionStart;
            
            // Assigning Text fires tbTextChanged, which records the insertion as an edit and moves
            // the caret itself. The caret is then set again below.
            tBox.Text = tBox.Text.Insert(curPosition, value);
            
            tBox.Focus();
            tBox.SelectionLength = 0;
            
            curPosition += value.Length;
            // The caret is placed after the inserted text. For example, inserting "XY" at position
            // 2 of "abcd" gives "abXYcd" with the caret at 4.
            tBox.SelectionStart = (curPosition > tBox.Text.Length ? tBox.Text.Length : curPosition);
        }

        /// <summary>
        /// Показывает меню шаблонов под кнопкой.
        /// </summary>
        private void btTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                Button button = (Button)sender;
                // The point (1, Height - 1) opens the menu just under the button's lower-left
                // corner, instead of where a right-click would open it.
                button.ContextMenuStrip.Show(button, new Point(1, button.Height - 1));
            }
            catch { }
        }

        #region Component Designer generated code

        /// <summary>
        /// This container owns the four template context menus created in InitializeComponent and
        /// is released in Dispose.
        /// </summary>
        private IContainer components = null;
        private ContextMenuStrip cmsHeaderTemplates;
        private Panel pnBottom;
        private GroupBox gbOrder;
        private Label label2;
        private Panel pnCenter;
        private GroupBox gbDeclarative;
        private TextBox tbDeclarativeValue;
        private Label label1;
        private Panel pnTop;
        private GroupBox gbHeader;
        private TextBox tbHeaderValue;
        private Label lbHeader;
        private Panel pnHeatRegion;
        private Button btCancel;
        private Button btSave;
        private ComboBox cbHeatRegion;
        private Label label3;
        private TableLayoutPanel tlpEnforcement;
        private TextBox tbOrderValue;
        private Button btOrderTemplate;
        private Button btDeclarativeTemplate;
        private Button btHeaderTemplate;
        private ContextMenuStrip cmsDeclarativeTemplates;
        private ContextMenuStrip cmsOrderTemplates;
        private Panel pnNotice;
        private GroupBox gbOrderNotice;
        private Button btNoticeTemplate;
        private TextBox tbOrderNotice;
        private Label label4;
        private ContextMenuStrip cmsNoticeTemplates;

        /// <summary>
        /// Only the components container is disposed here. Child controls are released by the base
        /// UserControl.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four equal-height rows in tlpEnforcement: header with the region bar, declarative
        /// part, order text and notice. Each row has a template button whose context menu is the
        /// same strip as its text box's. All four text boxes share tbTextChanged, and Load and
        /// KeyDown are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsHeaderTemplates = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnBottom = new System.Windows.Forms.Panel();
            this.gbOrder = new System.Windows.Forms.GroupBox();
            this.btOrderTemplate = new System.Windows.Forms.Button();
            this.cmsOrderTemplates = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tbOrderValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnCenter = new System.Windows.Forms.Panel();
            this.gbDeclarative = new System.Windows.Forms.GroupBox();
            this.btDeclarativeTemplate = new System.Windows.Forms.Button();
            this.cmsDeclarativeTemplates = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tbDeclarativeValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnTop = new System.Windows.Forms.Panel();
            this.gbHeader = new System.Windows.Forms.GroupBox();
            this.btHeaderTemplate = new System.Windows.Forms.Button();
            this.tbHeaderValue = new System.Windows.Forms.TextBox();
            this.lbHeader = new System.Windows.Forms.Label();
            this.pnHeatRegion = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.cbHeatRegion = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tlpEnforcement = new System.Windows.Forms.TableLayoutPanel();
            this.pnNotice = new System.Windows.Forms.Panel();
            this.gbOrderNotice = new System.Windows.Forms.GroupBox();
            this.btNoticeTemplate = new System.Windows.Forms.Button();
            this.tbOrderNotice = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmsNoticeTemplates = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnBottom.SuspendLayout();
            this.gbOrder.SuspendLayout();
            this.pnCenter.SuspendLayout();
            this.gbDeclarative.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.gbHeader.SuspendLayout();
            this.pnHeatRegion.SuspendLayout();
            this.tlpEnforcement.SuspendLayout();
            this.pnNotice.SuspendLayout();
            this.gbOrderNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsHeaderTemplates
            // 
            this.cmsHeaderTemplates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.cmsHeaderTemplates.Name = "cmsTemplates";
            this.cmsHeaderTemplates.Size = new System.Drawing.Size(61, 4);
            // 
            // pnBottom
            // 
            this.pnBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.pnBottom.Controls.Add(this.gbOrder);
            this.pnBottom.Controls.Add(this.label2);
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBottom.Location = new System.Drawing.Point(3, 273);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(893, 129);
            this.pnBottom.TabIndex = 2;
            // 
            // gbOrder
            // 
            this.gbOrder.Controls.Add(this.btOrderTemplate);
            this.gbOrder.Controls.Add(this.tbOrderValue);
            this.gbOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOrder.Location = new System.Drawing.Point(0, 15);
            this.gbOrder.Name = "gbOrder";
            this.gbOrder.Size = new System.Drawing.Size(893, 114);
            this.gbOrder.TabIndex = 10;
            this.gbOrder.TabStop = false;
            // 
            // btOrderTemplate
            // 
            this.btOrderTemplate.ContextMenuStrip = this.cmsOrderTemplates;
            this.btOrderTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOrderTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btOrderTemplate.Location = new System.Drawing.Point(6, 13);
            this.btOrderTemplate.Name = "btOrderTemplate";
            this.btOrderTemplate.Size = new System.Drawing.Size(87, 23);
            this.btOrderTemplate.TabIndex = 16;
            this.btOrderTemplate.Tag = "order";
            this.btOrderTemplate.Text = "[ шаблон ]";
            this.btOrderTemplate.UseVisualStyleBackColor = true;
            this.btOrderTemplate.Click += new System.EventHandler(this.btTemplate_Click);
            // 
            // cmsOrderTemplates
            // 
            this.cmsOrderTemplates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.cmsOrderTemplates.Name = "cmsTemplates";
            this.cmsOrderTemplates.Size = new System.Drawing.Size(61, 4);
            // 
            // tbOrderValue
            // 
            this.tbOrderValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOrderValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbOrderValue.ContextMenuStrip = this.cmsOrderTemplates;
            this.tbOrderValue.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOrderValue.Location = new System.Drawing.Point(96, 13);
            this.tbOrderValue.Multiline = true;
            this.tbOrderValue.Name = "tbOrderValue";
            this.tbOrderValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOrderValue.Size = new System.Drawing.Size(791, 95);
            this.tbOrderValue.TabIndex = 4;
            this.tbOrderValue.Tag = "value";
            this.tbOrderValue.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(893, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Текст приказа";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnCenter
            // 
            this.pnCenter.Controls.Add(this.gbDeclarative);
            this.pnCenter.Controls.Add(this.label1);
            this.pnCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCenter.Location = new System.Drawing.Point(3, 138);
            this.pnCenter.Name = "pnCenter";
            this.pnCenter.Size = new System.Drawing.Size(893, 129);
            this.pnCenter.TabIndex = 1;
            // 
            // gbDeclarative
            // 
            this.gbDeclarative.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbDeclarative.Controls.Add(this.btDeclarativeTemplate);
            this.gbDeclarative.Controls.Add(this.tbDeclarativeValue);
            this.gbDeclarative.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDeclarative.Location = new System.Drawing.Point(0, 15);
            this.gbDeclarative.Name = "gbDeclarative";
            this.gbDeclarative.Size = new System.Drawing.Size(893, 114);
            this.gbDeclarative.TabIndex = 9;
            this.gbDeclarative.TabStop = false;
            // 
            // btDeclarativeTemplate
            // 
            this.btDeclarativeTemplate.ContextMenuStrip = this.cmsDeclarativeTemplates;
            this.btDeclarativeTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDeclarativeTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDeclarativeTemplate.Location = new System.Drawing.Point(6, 15);
            this.btDeclarativeTemplate.Name = "btDeclarativeTemplate";
            this.btDeclarativeTemplate.Size = new System.Drawing.Size(87, 23);
            this.btDeclarativeTemplate.TabIndex = 16;
            this.btDeclarativeTemplate.Tag = "declarative";
            this.btDeclarativeTemplate.Text = "[ шаблон ]";
            this.btDeclarativeTemplate.UseVisualStyleBackColor = true;
            this.btDeclarativeTemplate.Click += new System.EventHandler(this.btTemplate_Click);
            // 
            // cmsDeclarativeTemplates
            // 
            this.cmsDeclarativeTemplates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.cmsDeclarativeTemplates.Name = "cmsTemplates";
            this.cmsDeclarativeTemplates.Size = new System.Drawing.Size(61, 4);
            // 
            // tbDeclarativeValue
            // 
            this.tbDeclarativeValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDeclarativeValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbDeclarativeValue.ContextMenuStrip = this.cmsDeclarativeTemplates;
            this.tbDeclarativeValue.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbDeclarativeValue.Location = new System.Drawing.Point(96, 15);
            this.tbDeclarativeValue.Multiline = true;
            this.tbDeclarativeValue.Name = "tbDeclarativeValue";
            this.tbDeclarativeValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDeclarativeValue.Size = new System.Drawing.Size(791, 91);
            this.tbDeclarativeValue.TabIndex = 3;
            this.tbDeclarativeValue.Tag = "value";
            this.tbDeclarativeValue.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(893, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "Декларативная часть";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnTop
            // 
            this.pnTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.pnTop.Controls.Add(this.gbHeader);
            this.pnTop.Controls.Add(this.lbHeader);
            this.pnTop.Controls.Add(this.pnHeatRegion);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTop.Location = new System.Drawing.Point(3, 3);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(893, 129);
            this.pnTop.TabIndex = 0;
            // 
            // gbHeader
            // 
            this.gbHeader.Controls.Add(this.btHeaderTemplate);
            this.gbHeader.Controls.Add(this.tbHeaderValue);
            this.gbHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHeader.Location = new System.Drawing.Point(0, 45);
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.Size = new System.Drawing.Size(893, 84);
            this.gbHeader.TabIndex = 8;
            this.gbHeader.TabStop = false;
            // 
            // btHeaderTemplate
            // 
            this.btHeaderTemplate.ContextMenuStrip = this.cmsHeaderTemplates;
            this.btHeaderTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHeaderTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btHeaderTemplate.Location = new System.Drawing.Point(6, 16);
            this.btHeaderTemplate.Name = "btHeaderTemplate";
            this.btHeaderTemplate.Size = new System.Drawing.Size(87, 23);
            this.btHeaderTemplate.TabIndex = 15;
            this.btHeaderTemplate.Tag = "header";
            this.btHeaderTemplate.Text = "[ шаблон ]";
            this.btHeaderTemplate.UseVisualStyleBackColor = true;
            this.btHeaderTemplate.Click += new System.EventHandler(this.btTemplate_Click);
            // 
            // tbHeaderValue
            // 
            this.tbHeaderValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHeaderValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbHeaderValue.ContextMenuStrip = this.cmsHeaderTemplates;
            this.tbHeaderValue.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbHeaderValue.Location = new System.Drawing.Point(96, 16);
            this.tbHeaderValue.Multiline = true;
            this.tbHeaderValue.Name = "tbHeaderValue";
            this.tbHeaderValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbHeaderValue.Size = new System.Drawing.Size(791, 61);
            this.tbHeaderValue.TabIndex = 3;
            this.tbHeaderValue.Tag = "value";
            this.tbHeaderValue.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // lbHeader
            // 
            this.lbHeader.BackColor = System.Drawing.SystemColors.Control;
            this.lbHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHeader.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbHeader.ForeColor = System.Drawing.Color.Navy;
            this.lbHeader.Location = new System.Drawing.Point(0, 30);
            this.lbHeader.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbHeader.Size = new System.Drawing.Size(893, 15);
            this.lbHeader.TabIndex = 7;
            this.lbHeader.Text = "Шапка";
            this.lbHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnHeatRegion
            // 
            this.pnHeatRegion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnHeatRegion.Controls.Add(this.btCancel);
            this.pnHeatRegion.Controls.Add(this.btSave);
            this.pnHeatRegion.Controls.Add(this.cbHeatRegion);
            this.pnHeatRegion.Controls.Add(this.label3);
            this.pnHeatRegion.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnHeatRegion.Location = new System.Drawing.Point(0, 0);
            this.pnHeatRegion.Name = "pnHeatRegion";
            this.pnHeatRegion.Size = new System.Drawing.Size(893, 30);
            this.pnHeatRegion.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Enabled = false;
            this.btCancel.Location = new System.Drawing.Point(731, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 21);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Отм&енить";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSave
            // 
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSave.Enabled = false;
            this.btSave.Location = new System.Drawing.Point(812, 4);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 21);
            this.btSave.TabIndex = 2;
            this.btSave.Text = "Со&хранить";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // cbHeatRegion
            // 
            this.cbHeatRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHeatRegion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbHeatRegion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegion.FormattingEnabled = true;
            this.cbHeatRegion.Location = new System.Drawing.Point(99, 4);
            this.cbHeatRegion.Name = "cbHeatRegion";
            this.cbHeatRegion.Size = new System.Drawing.Size(626, 21);
            this.cbHeatRegion.TabIndex = 0;
            this.cbHeatRegion.SelectedIndexChanged += new System.EventHandler(this.cbHeatRegion_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Тепловой район:";
            // 
            // tlpEnforcement
            // 
            this.tlpEnforcement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tlpEnforcement.ColumnCount = 1;
            this.tlpEnforcement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpEnforcement.Controls.Add(this.pnNotice, 0, 3);
            this.tlpEnforcement.Controls.Add(this.pnTop, 0, 0);
            this.tlpEnforcement.Controls.Add(this.pnCenter, 0, 1);
            this.tlpEnforcement.Controls.Add(this.pnBottom, 0, 2);
            this.tlpEnforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEnforcement.Location = new System.Drawing.Point(0, 0);
            this.tlpEnforcement.Name = "tlpEnforcement";
            this.tlpEnforcement.RowCount = 4;
            this.tlpEnforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpEnforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpEnforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpEnforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpEnforcement.Size = new System.Drawing.Size(899, 541);
            this.tlpEnforcement.TabIndex = 0;
            // 
            // pnNotice
            // 
            this.pnNotice.Controls.Add(this.gbOrderNotice);
            this.pnNotice.Controls.Add(this.label4);
            this.pnNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNotice.Location = new System.Drawing.Point(3, 408);
            this.pnNotice.Name = "pnNotice";
            this.pnNotice.Size = new System.Drawing.Size(893, 130);
            this.pnNotice.TabIndex = 3;
            // 
            // gbOrderNotice
            // 
            this.gbOrderNotice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbOrderNotice.Controls.Add(this.btNoticeTemplate);
            this.gbOrderNotice.Controls.Add(this.tbOrderNotice);
            this.gbOrderNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOrderNotice.Location = new System.Drawing.Point(0, 15);
            this.gbOrderNotice.Name = "gbOrderNotice";
            this.gbOrderNotice.Size = new System.Drawing.Size(893, 115);
            this.gbOrderNotice.TabIndex = 9;
            this.gbOrderNotice.TabStop = false;
            // 
            // btNoticeTemplate
            // 
            this.btNoticeTemplate.ContextMenuStrip = this.cmsNoticeTemplates;
            this.btNoticeTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNoticeTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btNoticeTemplate.Location = new System.Drawing.Point(6, 15);
            this.btNoticeTemplate.Name = "btNoticeTemplate";
            this.btNoticeTemplate.Size = new System.Drawing.Size(87, 23);
            this.btNoticeTemplate.TabIndex = 16;
            this.btNoticeTemplate.Tag = "declarative";
            this.btNoticeTemplate.Text = "[ шаблон ]";
            this.btNoticeTemplate.UseVisualStyleBackColor = true;
            this.btNoticeTemplate.Click += new System.EventHandler(this.btTemplate_Click);
            // 
            // tbOrderNotice
            // 
            this.tbOrderNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOrderNotice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbOrderNotice.ContextMenuStrip = this.cmsNoticeTemplates;
            this.tbOrderNotice.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOrderNotice.Location = new System.Drawing.Point(96, 15);
            this.tbOrderNotice.Multiline = true;
            this.tbOrderNotice.Name = "tbOrderNotice";
            this.tbOrderNotice.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOrderNotice.Size = new System.Drawing.Size(791, 92);
            this.tbOrderNotice.TabIndex = 3;
            this.tbOrderNotice.Tag = "value";
            this.tbOrderNotice.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label4.Size = new System.Drawing.Size(893, 15);
            this.label4.TabIndex = 8;
            this.label4.Text = "Текст уведомления \"О направлении копии судебного приказа должнику\"";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmsNoticeTemplates
            // 
            this.cmsNoticeTemplates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.cmsNoticeTemplates.Name = "cmsTemplates";
            this.cmsNoticeTemplates.Size = new System.Drawing.Size(153, 26);
            // 
            // _panelCourtOrderTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpEnforcement);
            this.Name = "_panelCourtOrderTemplate";
            this.Size = new System.Drawing.Size(899, 541);
            this.Load += new System.EventHandler(this._panelCourtOrderTemplate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.panel_KeyDown);
            this.pnBottom.ResumeLayout(false);
            this.gbOrder.ResumeLayout(false);
            this.gbOrder.PerformLayout();
            this.pnCenter.ResumeLayout(false);
            this.gbDeclarative.ResumeLayout(false);
            this.gbDeclarative.PerformLayout();
            this.pnTop.ResumeLayout(false);
            this.gbHeader.ResumeLayout(false);
            this.gbHeader.PerformLayout();
            this.pnHeatRegion.ResumeLayout(false);
            this.pnHeatRegion.PerformLayout();
            this.tlpEnforcement.ResumeLayout(false);
            this.pnNotice.ResumeLayout(false);
            this.gbOrderNotice.ResumeLayout(false);
            this.gbOrderNotice.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
