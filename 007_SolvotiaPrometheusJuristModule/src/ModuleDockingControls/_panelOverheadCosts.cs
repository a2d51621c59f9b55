/*
 * Lets the user edit a catalog of overhead types and, for each type, a list of dated cost values,
 * through the suit and settings services. On Load, the panel clears itself, fills the left list
 * with types from SuitService and fills the heat-region combo from SettingService. Selecting a
 * type copies its fields into the details text boxes, and edits go straight back into that object
 * until the user saves or cancels. For a saved, non-system type, its cost values are loaded into
 * the lower list, and the editor to the left creates, saves or drops one value at a time. Both
 * services must be assigned before Load. The fields _currOverheadType and _currOverheadCost hold
 * the objects every handler works on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
    {
    /// <summary>
    /// Панель для накладных расходов
    /// </summary>
    public class _panelOverheadCosts : UserControl
        {

        /// <summary>
        /// Сервис исковых заявлений
        /// </summary>
        private SuitService _suitService;
        /// <summary>
        /// Must be set before the Load event fires. Loading, showing values and every save and drop
        /// call it, and FillOverheadTypes returns early when it is null, leaving the panel empty.
        /// </summary>
        public SuitService SuitService
            {
            get
                {
                return _suitService;
                }
            set
                {
                _suitService = value;
                }
            }

        /// <summary>
        /// Сервис общих настроек
        /// </summary>
        private ISettingService _settingService;
        /// <summary>
        /// Must be set before Load for the heat-region combo to be filled.
        /// ShowCurrentOverheadValues also reads the region list from it whenever a type has cost
        /// values.
        /// </summary>
        public ISettingService SettingService
            {
            get
                {
                return _settingService;
                }
            set
                {
                _settingService = value;
                }
            }

        /// <summary>
        /// Текущий тип накладных расходов
        /// </summary>
        private OverheadType _currOverheadType;
        /// <summary>
        /// Текущий вид стоимости накладных расходов
        /// </summary>
        private OverheadCosts _currOverheadCost;

        /// <summary>
        /// Режим прямого заполнения
        /// </summary>
        private bool _fillMode;

        #region Создание панели
        /// <summary>
        /// Конструктор
        /// </summary>
        public _panelOverheadCosts()
            {
            // Builds the controls only; no data is loaded until the Load event runs
            // Fill_OverheadCosts.
            InitializeComponent();
            }
        #endregion

        #region События для панели

        /// <summary>
        /// Загрузка панели
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _panelOverheadCosts_Load(object sender, EventArgs e)
            {

            // Loading happens here rather than in the constructor, so services assigned after
            // construction but before the control is shown are used.
            Fill_OverheadCosts();

            }
        #endregion

        #region Инициализация компонентов

        #region Общие процедуры
        /// <summary>
        /// Активируем строку table[DataListView]
        /// </summary>
        /// <param name="dlv">DataListView</param>
        /// <param name="index">индекс строки</param>
        private void ActivateRow(BrightIdeasSoftware.ObjectListView dlv, int index)
            {
            // An empty list or a negative index, such as -1 from a failed IndexOf, makes this a
            // no-op.
            if (dlv.Items.Count > 0 && index >= 0)
                {
                dlv.BeginUpdate();
                // Clamps an index past the end to the last row. For example, with 5 rows and index
                // 7, row 4 is selected.
                dlv.SelectedIndex = index > dlv.Items.Count - 1 ? dlv.Items.Count - 1 : index;
                dlv.Select(); dlv.Focus();
                // Scrolls the chosen row to the top, then marks it focused and selected so
                // keyboard navigation starts from it.
                dlv.TopItem = dlv.Items[dlv.SelectedIndex];
                dlv.Items[dlv.SelectedIndex].Focused = true;
                dlv.Items[dlv.SelectedIndex].Selected = true;
                dlv.EndUpdate();
                dlv.Focus();
                }
            }
        #endregion

        #region Накладные расходы
        /// <summary>
        /// Инициализация 
        /// </summary>
        private void Fill_OverheadCosts()
            {
            // Clearing first means a repeated load does not append a second copy of the heat
            // regions to the combo.
            Clear();
            FillOverheadTypes();
            }
        /// <summary>
        /// Очистка
        /// </summary>
        private void Clear()
            {
            // Runs the type-selection handler with nothing selected, so the details, the cost
            // editor and the buttons all return to their empty state.
            olvCatalog.ClearObjects();
            cbHeatRegionZone.Items.Clear();
            olvCatalog_SelectedIndexChanged(olvCatalog, new System.EventArgs());
            }

        /// <summary>
        /// Заполнение типов накладных расходов
        /// </summary>
        private void FillOverheadTypes()
            {
            // Without the suit service nothing is loaded. Without the settings service, types are
            // loaded but the region combo stays empty.
            if (_suitService == null) return;

            List<OverheadType> ot = _suitService.OverheadTypesGet();
            // A null or empty result leaves the list as Clear left it instead of binding null.
            if (ot != null && ot.Count > 0) olvCatalog.Objects = ot;

            //Заполним список тепловых районов
            if (_settingService == null) return;

            List<HeatRegion> hrs = _settingService.GetHeatRegionList();
            HeatRegion currHeatRegion = _settingService.GetHeatRegion();

            if (hrs != null && hrs.Count > 0)
                {
                // The combo holds HeatRegion objects, not strings. ShowCurrentOverheadCost and
                // btSaveValue_Click read them back by object.
                this.cbHeatRegionZone.Items.AddRange(hrs.ToArray());
                // Puts a placeholder with Id -1 at index 0, which stands for all regions.
                // Resetting the editor selects index 0, so this placeholder is the default.
                this.cbHeatRegionZone.Items.Insert(0, new HeatRegion() { Id = -1, Name = "Все" });
                // Whether the current region is found in the combo depends on HeatRegion equality.
                // It is only attempted when a list was loaded.
                if (currHeatRegion != null) this.cbHeatRegionZone.SelectedItem = currHeatRegion;
                }
            }

        /// <summary>
        /// Выбрали тип накладных расходов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvCatalog_SelectedIndexChanged(object sender, System.EventArgs e)
            {
            // While the text boxes are set from code, _fillMode makes ControlTextChanged ignore
            // the TextChanged events, so displayed text is not written back into the object or
            // counted as an edit.
            _fillMode = true;
            if (olvCatalog.SelectedItem == null)
                {
                _currOverheadType = null;

                this.tbName.Text = string.Empty;
                this.tbOutString.Text = string.Empty;
                this.tbDescription.Text = string.Empty;

                _currOverheadCost = null;
                // _currOverheadCost is cleared just before this call, so the cost editor is reset
                // and disabled, and the values panel is hidden.
                CLearCostValues();
                }
            else
                {
                // The selected row's object becomes the working object itself, so later edits in
                // the text boxes change the list item directly.
                _currOverheadType = (OverheadType)olvCatalog.SelectedItem.RowObject as OverheadType;
                ShowCurrentOverhead();
                }
            SetEditCostButtonsEnabled();

            // The values panel appears only for a user-defined type that is already stored. System
            // types and unsaved new types never show cost values.
            this.pnCostValues.Visible = _currOverheadType != null && !_currOverheadType.ovt_is_system && !_currOverheadType.is_new;

            // The name box is editable only when the values panel is visible, so a system type's
            // name is read-only. The labels and the other two boxes are enabled whenever any type
            // is selected.
            this.tbName.Enabled = this.pnCostValues.Visible;
            this.lbName.Enabled = _currOverheadType != null;

            this.tbOutString.Enabled = this.lbOutString.Enabled = this.lbName.Enabled;
            this.tbDescription.Enabled = this.lbDescription.Enabled = this.lbName.Enabled;

            _fillMode = false;
            }

        #region CURRENT

        /// <summary>
        /// Очищаем текушие стоимости
        /// </summary>
        private void CLearCostValues()
            {
            // Called while _currOverheadCost is null, so this takes the reset branch of
            // ShowCurrentOverheadCost.
            ShowCurrentOverheadCost();
            this.pnCostValues.Visible = false;
            }

        /// <summary>
        /// Показываем текущий вид накладных расходов
        /// </summary>
        private void ShowCurrentOverhead()
            {
            // Leaves the text boxes as they are when no type is current. Callers that need them
            // blank clear them themselves.
            if (_currOverheadType == null) return;

            this.tbName.Text = _currOverheadType.ovt_name;
            this.tbOutString.Text = _currOverheadType.ovt_out_string;
            this.tbDescription.Text = _currOverheadType.ovt_description;
            // Each display of a type also reloads its cost values from the service.
            ShowCurrentOverheadValues();
            }

        #endregion

        #region СТОИМОСТИ

        /// <summary>
        /// Показываем все значения накладных расходов для типа
        /// </summary>
        private void ShowCurrentOverheadValues()
            {
            // The list is cleared before the early return, so a missing type or service leaves an
            // empty cost list and not one from a previous type.
            this.olvCostValues.ClearObjects();

            if (_currOverheadType == null || _suitService == null || _currOverheadType == null) return;
            // Requests every value of the type. The two nulls and "all" are passed as filter
            // arguments to the service.
            List<OverheadCosts> oclist = _suitService.OverheadCostsGet(_currOverheadType.ovt_id, null, null, "all");
            if (oclist != null && oclist.Count > 0)
                {
                List<HeatRegion> hrs = _settingService.GetHeatRegionList();
                foreach (OverheadCosts oc in oclist)
                    {
                    // A positive region id is matched against the settings list, and
                    // FirstOrDefault yields null when the id is missing. Zero or a negative id
                    // gets a fresh "Все" placeholder with Id -1, matching the combo's first entry
                    // by name.
                    oc.heat_region = oc.ovc_heatregion_id > 0 ? hrs.Where(i => i.Id.Equals(oc.ovc_heatregion_id)).FirstOrDefault() : new HeatRegion() { Id = -1, Name = "Все" };
                    }

                // The list is bound only when the service returned at least one value. Otherwise
                // it stays empty after the clear above.
                this.olvCostValues.Objects = oclist;
                }
            }

        #endregion

        #endregion

        #region ТИП НАКЛАДНЫХ РАСХОДОВ

        /// <summary>
        /// Выбрали значение стоимости накладных расходов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvCostValues_SelectedIndexChanged(object sender, System.EventArgs e)
            {
            // Re-reads the selection on every change, so clearing the selection also clears
            // _currOverheadCost and resets the editor.
            _currOverheadCost = this.olvCostValues.SelectedItem == null ? null : (OverheadCosts)this.olvCostValues.SelectedItem.RowObject as OverheadCosts;
            ShowCurrentOverheadCost();
            }

        /// <summary>
        /// Показываем текущую стоимость
        /// </summary>
        private void ShowCurrentOverheadCost()
            {
            if (_currOverheadCost == null)
                {
                // The reset selects index 0, which is the "Все" placeholder whenever regions were
                // loaded, then disables every part of the editor.
                if (cbHeatRegionZone.Items.Count > 0) cbHeatRegionZone.SelectedIndex = 0;
                cbHeatRegionZone.Enabled = false;

                rbSuitTypeAll.Checked = true;
                gbSuitType.Enabled = false;

                neSuitPart.Value = 0;
                neWritPart.Value = 0;
                gbToSuitTypeValues.Enabled = false;

                // Uses the picker's MinDate, 2000-01-01 as set in InitializeComponent, as the
                // blank date.
                dtpBegin.Value = dtpBegin.MinDate;
                neCostValue.Value = 0;
                gbCostValue.Enabled = false;

                // Save and Drop stay disabled until a value is selected or created, which keeps
                // btSaveValue_Click from running with no current value.
                btSaveValue.Enabled = btDropValue.Enabled = false;
                }
            else
                {
                // IndexOf relies on equality between heat_region and the combo items. When nothing
                // matches it returns -1, which leaves the combo with no selection.
                cbHeatRegionZone.SelectedIndex = cbHeatRegionZone.Items.IndexOf(_currOverheadCost.heat_region);
                cbHeatRegionZone.Enabled = true;

                gbSuitType.Enabled = true;
                // Each radio is set from a fixed string: "all", "suit statement" or "writ
                // statement". btSaveValue_Click writes back the same three strings.
                rbSuitTypeAll.Checked = _currOverheadCost.ovc_suit_type.Equals("all");
                rbSuitTypeSuit.Checked = _currOverheadCost.ovc_suit_type.Equals("suit statement");
                rbSuitTypeWrit.Checked = _currOverheadCost.ovc_suit_type.Equals("writ statement");

                gbToSuitTypeValues.Enabled = true;
                // Enables each percentage box only when its kind of statement applies. For
                // example, "writ statement" disables the suit percentage and enables the writ one.
                this.neSuitPart.Enabled   = this.lbSuitPart.Enabled = rbSuitTypeAll.Checked || rbSuitTypeSuit.Checked;
                this.neWritPart.Enabled   = this.lbWritPart.Enabled = rbSuitTypeAll.Checked || rbSuitTypeWrit.Checked;
                // NumericEdit is limited to 0..100 for percentages, as set in InitializeComponent.
                neSuitPart.Value = _currOverheadCost.ovc_suit_percent;
                neWritPart.Value = _currOverheadCost.ovc_writ_percent;

                gbCostValue.Enabled = true;
                dtpBegin.Value = _currOverheadCost.ovc_date_begin;
                neCostValue.Value = _currOverheadCost.ovc_value;

                btSaveValue.Enabled = true;
                btDropValue.Enabled = true;
                }
            }

        #region Кнопки управления стоимостями накладных расходов

        /// <summary>
        /// Новое значение стоимости расходов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNewValue_Click(object sender, EventArgs e)
            {
            if (_currOverheadType == null) return;

            // The new value is not added to the cost list until it is saved. Selecting another row
            // discards it.
            _currOverheadCost = new OverheadCosts(_currOverheadType);
            ShowCurrentOverheadCost();
            }

        /// <summary>
        /// Сохраняем значение стоимости накладных расходов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSaveValue_Click(object sender, EventArgs e)
            {
            // Every field is copied from the editor into the current object before it is sent, so
            // unsaved edits are lost if the selection changes first.
            _currOverheadCost.heat_region = this.cbHeatRegionZone.SelectedItem as HeatRegion;
            // A percentage that does not apply to the chosen kind is stored as 0. For example,
            // with "Исковое" checked, ovc_writ_percent becomes 0 whatever neWritPart shows.
            _currOverheadCost.ovc_suit_percent = rbSuitTypeAll.Checked || rbSuitTypeSuit.Checked ? neSuitPart.Value : 0;
            _currOverheadCost.ovc_writ_percent = rbSuitTypeAll.Checked || rbSuitTypeWrit.Checked ? neWritPart.Value : 0;
            _currOverheadCost.ovc_value = this.neCostValue.Value;
            _currOverheadCost.ovc_date_begin = this.dtpBegin.Value;
            // Maps the radios back to the strings that ShowCurrentOverheadCost reads. Any state
            // other than the first two radios is saved as "writ statement".
            _currOverheadCost.ovc_suit_type = rbSuitTypeAll.Checked ? "all" : rbSuitTypeSuit.Checked ? "suit statement" : "writ statement";

            // A null result means the save did not happen; the editor keeps its values and no
            // message is shown.
            OverheadCosts oc = _suitService.OverheadCostApply(_currOverheadCost);
            if (oc != null)
                {
                // The list is reloaded from the service, so the row for oc is found by IndexOf. If
                // it is not found, IndexOf returns -1 and ActivateRow does nothing.
                ShowCurrentOverheadValues();
                ActivateRow(olvCostValues, ((List<OverheadCosts>)olvCostValues.Objects).IndexOf(oc));
                Informant.ShowApply("Значение сохранено!");
                }
            }

        /// <summary>
        /// Удаляем значение стоимости накладных расходов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDropValue_Click(object sender, EventArgs e)
            {
            if (_currOverheadCost == null) return;

            // A value that was never saved has no stored row, so dropping it only moves the
            // selection to the first row and calls nothing on the service.
            if (_currOverheadCost.is_new)
                {
                if (this.olvCostValues.Items.Count > 0) ActivateRow(olvCostValues, 0);
                return;
                }
            else
                {
                // Deletion goes to the service first. The bound list is changed only when the
                // service reports success.
                Boolean dropResult = _suitService.OverheadCostsDrop(_currOverheadCost.ovc_id);
                if (dropResult)
                    {
                    List<OverheadCosts> values = (List<OverheadCosts>)olvCostValues.Objects;

                    // Removes the object from the bound list, then rebinds the list so the view
                    // shows the change.
                    values.Remove(_currOverheadCost);

                    this.olvCostValues.Objects = values;
                    // Refreshes the editor from whatever is selected after rebinding, or resets it
                    // when nothing is.
                    olvCostValues_SelectedIndexChanged(olvCostValues, new System.EventArgs());

                    Informant.ShowInformation("Удаление завершено.");
                    }
                }
            }

        #endregion

        #region РЕКВИЗИТЫ (PRO-ТИП)
        /// <summary>
        /// Изменение текста в реквизитах
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlTextChanged(object sender, EventArgs e)
            {
            // Ignores TextChanged raised while the panel fills the boxes from code.
            if (_fillMode) return;
            if (_currOverheadType == null) return;

            // The sender's Tag names the field to update. InitializeComponent sets the tags
            // "ovt_name", "ovt_out_string" and "ovt_description" on the three text boxes.
            switch ((string)((Control)sender).Tag)
                {
                case "ovt_name": _currOverheadType.ovt_name = this.tbName.Text; break;
                case "ovt_out_string": _currOverheadType.ovt_out_string = this.tbOutString.Text; break;
                case "ovt_description": _currOverheadType.ovt_description = this.tbDescription.Text; break;
                }

            // Re-evaluates the buttons after each keystroke, so Save and Cancel become available
            // once the type reports is_modify.
            SetEditCostButtonsEnabled();
            }

        #region Кнопки управления видом накладных расходов
        /// <summary>
        /// Установка доступности кнопок управления видом накладных расходов
        /// </summary>
        private void SetEditCostButtonsEnabled()
            {
            // New is allowed when no type is current, or when the current type has no pending
            // edits.
            this.btNewCost.Enabled = _currOverheadType == null || (_currOverheadType != null && !_currOverheadType.is_modify);
            // Drop is offered only for stored, non-system types, the same condition that shows the
            // values panel.
            this.btDropCost.Enabled = (_currOverheadType != null && !_currOverheadType.ovt_is_system && !_currOverheadType.is_new);
            this.btSaveCost.Enabled = this.btReturnCost.Enabled = (_currOverheadType != null && _currOverheadType.is_modify);
            }

        /// <summary>
        /// Отмена изменений вида накладных расходов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btReturnCost_Click(object sender, EventArgs e)
            {
            if (_currOverheadType == null) return;
            if (!_currOverheadType.is_modify) return;

            // A new type with no history was never in the list, so cancelling abandons it. The
            // list, disabled by btNewCost_Click, is re-enabled and the previous selection is shown
            // again.
            if (_currOverheadType.HistoriesCnt == 0 && _currOverheadType.is_new)
                {
                olvCatalog.Enabled = true;
                _currOverheadType = olvCatalog.SelectedIndex >= 0 ? (OverheadType)olvCatalog.SelectedItem.RowObject : null;
                olvCatalog_SelectedIndexChanged(olvCatalog, new System.EventArgs());
                }
            else
                {
                // For an existing type, Back is asked to undo the edits, and the text boxes are
                // refilled from the object.
                _currOverheadType.Back();
                ShowCurrentOverhead();
                }
            }

        /// <summary>
        /// Проверка текущих реквизитов правила
        /// </summary>
        /// <returns></returns>
        private Boolean VerifiedCost()
            {
            Boolean verified = false;

            String ErrorString = string.Empty;
            if (string.IsNullOrEmpty(_currOverheadType.ovt_name)) ErrorString = "- не указано наименование накладных расходов";
            // Joins messages with a newline only after the first one. For example, an empty name
            // and an empty description give two lines, with the template message skipped between
            // them.
            if (string.IsNullOrEmpty(_currOverheadType.ovt_out_string)) ErrorString = string.Format("{0}{1}{2}", ErrorString, string.IsNullOrEmpty(ErrorString) ? string.Empty : System.Environment.NewLine, "- не указан шаблон строки в заявлении на взыскание задолженности");
            if (string.IsNullOrEmpty(_currOverheadType.ovt_description)) ErrorString = string.Format("{0}{1}{2}", ErrorString, string.IsNullOrEmpty(ErrorString) ? string.Empty : System.Environment.NewLine, "- не указано описание накладных расходов");

            verified = string.IsNullOrEmpty(ErrorString);
            // A single warning lists every problem found, instead of one dialog per field.
            if (!verified) Informant.ShowWarning("Ошибка данных", string.Format("Обнаружены ошибки:{0}{1}", System.Environment.NewLine, ErrorString));

            return verified;
            }

        /// <summary>
        /// Сохранение вида накладных расходов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSaveCost_Click(object sender, EventArgs e)
            {
            Boolean saveresult = false;
            if (_suitService == null || _currOverheadType == null) return;
            // Validation runs before the service is called, so a failed check leaves the object
            // modified and Save still enabled.
            if (!VerifiedCost()) return;

            OverheadType ot = this._suitService.OverheadTypeApply(_currOverheadType, out saveresult);
            if (saveresult && ot != null)
                {
                List<OverheadType> ots = (List<OverheadType>)olvCatalog.Objects;
                if (_currOverheadType.is_new)
                    {
                    // The count is taken before Add, so it is the new row's index. For example,
                    // with 3 types the new one lands at index 3.
                    int ind = ots.Count;
                    ots.Add(ot);
                    // Re-enables the list that btNewCost_Click disabled while the new type was
                    // being entered.
                    olvCatalog.Enabled = true;

                    olvCatalog.BeginUpdate();
                    // The list is cleared and rebound inside BeginUpdate/EndUpdate so the changed
                    // List is redrawn without flicker.
                    olvCatalog.ClearObjects();
                    olvCatalog.Objects = ots;
                    olvCatalog.EndUpdate();

                    ActivateRow(olvCatalog, ind);
                    }
                else
                    {
                    // Replaces the edited entry in place with the object the service returned, so
                    // the row keeps its position.
                    int ind = olvCatalog.SelectedIndex;
                    ots.RemoveAt(ind);
                    ots.Insert(ind, ot);

                    olvCatalog.BeginUpdate();
                    olvCatalog.ClearObjects();
                    olvCatalog.Objects = ots;
                    olvCatalog.EndUpdate();

                    ActivateRow(olvCatalog, ind);
                    }
                // The message uses _currOverheadType's name, which is the text the user saved.
                Informant.ShowApply("Сохранение", string.Format("Элемент «{0}» сохранён.", _currOverheadType.ovt_name));
                }
            }

        /// <summary>
        /// Создание нового вида накладных расходов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNewCost_Click(object sender, EventArgs e)
            {
            // Continues only on an explicit Yes.
            if (Informant.ShowQuestion("Ввод нового", "Добавить новый элемент накладных расходов?") != System.Windows.Forms.DialogResult.Yes) return;

            // The list is disabled so the user cannot select another type while the unsaved new
            // one is being entered.
            olvCatalog.Enabled = false;//блокируем весь список для однолинейной обработки
            _currOverheadType = new OverheadType()
                     {
                     ovt_name = "Укажите наименование"
                     ,
                     ovt_out_string = "Укажите шаблон"
                     ,
                     ovt_description = "Укажите описание"
                     ,
                     ovt_is_system = false
                     };
            // Starts the new object with an empty history, which btReturnCost_Click checks through
            // HistoriesCnt to recognise an abandoned new type.
            _currOverheadType.HistoryClear();

            // The placeholder texts are shown with _fillMode set, so ControlTextChanged does not
            // treat them as user edits.
            this._fillMode = true;
            ShowCurrentOverhead();
            this._fillMode = false;

            // A new type has no stored values yet, so the values panel is hidden until it is saved
            // and selected again.
            this.pnCostValues.Visible = false;

            this.tbName.Enabled = this.lbName.Enabled = true;

            this.tbOutString.Enabled = this.lbOutString.Enabled = this.lbName.Enabled;
            this.tbDescription.Enabled = this.lbDescription.Enabled = this.lbName.Enabled;

            // Focuses the name and selects its placeholder text, so typing replaces it.
            tbName.Focus();
            tbName.SelectAll();

            SetEditCostButtonsEnabled();
            }

        /// <summary>
        /// Удаление вида накладных расходов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDropCost_Click(object sender, EventArgs e)
            {
            if (_suitService == null) return;
            if (_currOverheadType == null) return;
            // An unsaved new type has nothing to delete on the service.
            if (_currOverheadType.is_new) return;

            if (Informant.ShowQuestion("ВНИМАНИЕ!", string.Format("Подтвердите удаление элемента «{0}»", _currOverheadType.ovt_name), DialogType.OkCancel) != DialogResult.Yes) return;

            // Deletion goes to the service first. The list is updated only on success.
            Boolean dropresult = _suitService.OverheadTypeDrop(_currOverheadType.ovt_id);
            if (dropresult)
                {
                List<OverheadType> ots = (List<OverheadType>)olvCatalog.Objects;
                // The name is kept before removal so the confirmation message can still show it.
                String removedName = _currOverheadType.ovt_name;

                ots.Remove(_currOverheadType);

                this.olvCatalog.BeginUpdate();
                this.olvCatalog.ClearObjects();
                this.olvCatalog.Objects = ots;
                this.olvCatalog.EndUpdate();

                // Runs the selection handler so the details and buttons match the selection left
                // after rebinding.
                olvCatalog_SelectedIndexChanged(olvCatalog, new System.EventArgs());

                Informant.ShowInformation(string.Format("Элемент «{0}» - удалён.", removedName));
                }
            }
        #endregion

        /// <summary>
        /// Shared by all three suit-type radios. It keeps the percentage boxes enabled in line with
        /// the checked kind, the same rule ShowCurrentOverheadCost applies.
        /// </summary>
        private void RbSuitType_Checked(object sender, EventArgs e)
            {
            
            this.neSuitPart.Enabled   = this.lbSuitPart.Enabled = rbSuitTypeAll.Checked || rbSuitTypeSuit.Checked;
            this.neWritPart.Enabled   = this.lbWritPart.Enabled = rbSuitTypeAll.Checked || rbSuitTypeWrit.Checked;
            }

        #endregion 

        #endregion

        #endregion

        #region Области для Designer-методов
        #region Конструирование панели
        /// <summary>
        /// Holds the components created with this.components, such as the NumericEdit boxes, so
        /// that Dispose releases them.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The components are disposed only on an explicit dispose, not on finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
            }

        /// <summary>
        /// Builds the layout: the type list with New and Delete on the left, a splitter, the
        /// details group with Save and Cancel on top, and the cost area filling the rest with its
        /// editor beside the value list. It also sets the input ranges: cost 0..100000 with two
        /// decimals, percentages 0..100, dates 2000..3001. It wires the Load, selection, click,
        /// CheckedChanged and TextChanged handlers used above.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            this.pnCatalog = new System.Windows.Forms.Panel();
            this.gbCatalog = new System.Windows.Forms.GroupBox();
            this.olvCatalog = new BrightIdeasSoftware.ObjectListView();
            this.col_ovt_name = new BrightIdeasSoftware.OLVColumn();
            this.pnCatButtons = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btDropCost = new System.Windows.Forms.Button();
            this.btNewCost = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnCostValues = new System.Windows.Forms.Panel();
            this.gbCostValues = new System.Windows.Forms.GroupBox();
            this.pnCostTableValues = new System.Windows.Forms.Panel();
            this.olvCostValues = new BrightIdeasSoftware.ObjectListView();
            this.col_ovc_date_begin = new BrightIdeasSoftware.OLVColumn();
            this.col_ovc_value = new BrightIdeasSoftware.OLVColumn();
            this.col_heat_region_str = new BrightIdeasSoftware.OLVColumn();
            this.col_ovc_suit_type_str = new BrightIdeasSoftware.OLVColumn();
            this.col_ovc_suit_percent = new BrightIdeasSoftware.OLVColumn();
            this.col_ovc_writ_percent = new BrightIdeasSoftware.OLVColumn();
            this.pnCostValuesEditor = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btDropValue = new System.Windows.Forms.Button();
            this.btSaveValue = new System.Windows.Forms.Button();
            this.btNewValue = new System.Windows.Forms.Button();
            this.gbCostValue = new System.Windows.Forms.GroupBox();
            this.neCostValue = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.lbCostValue = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.lbBegin = new System.Windows.Forms.Label();
            this.pnSuitType = new System.Windows.Forms.Panel();
            this.gbSuitType = new System.Windows.Forms.GroupBox();
            this.rbSuitTypeWrit = new System.Windows.Forms.RadioButton();
            this.rbSuitTypeSuit = new System.Windows.Forms.RadioButton();
            this.rbSuitTypeAll = new System.Windows.Forms.RadioButton();
            this.gbToSuitTypeValues = new System.Windows.Forms.GroupBox();
            this.lbWritPart = new System.Windows.Forms.Label();
            this.lbSuitPart = new System.Windows.Forms.Label();
            this.neWritPart = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.neSuitPart = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit(this.components);
            this.pnHeatRegionZone = new System.Windows.Forms.Panel();
            this.cbHeatRegionZone = new System.Windows.Forms.ComboBox();
            this.lbHeatRegionZone = new System.Windows.Forms.Label();
            this.pnCost = new System.Windows.Forms.Panel();
            this.gbCost = new System.Windows.Forms.GroupBox();
            this.btReturnCost = new System.Windows.Forms.Button();
            this.btSaveCost = new System.Windows.Forms.Button();
            this.tbOutString = new System.Windows.Forms.TextBox();
            this.lbOutString = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.lbDescription = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.pnCatalog.SuspendLayout();
            this.gbCatalog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvCatalog)).BeginInit();
            this.pnCatButtons.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnCostValues.SuspendLayout();
            this.gbCostValues.SuspendLayout();
            this.pnCostTableValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvCostValues)).BeginInit();
            this.pnCostValuesEditor.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbCostValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neCostValue)).BeginInit();
            this.pnSuitType.SuspendLayout();
            this.gbSuitType.SuspendLayout();
            this.gbToSuitTypeValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neWritPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.neSuitPart)).BeginInit();
            this.pnHeatRegionZone.SuspendLayout();
            this.pnCost.SuspendLayout();
            this.gbCost.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCatalog
            // 
            this.pnCatalog.Controls.Add(this.gbCatalog);
            this.pnCatalog.Controls.Add(this.pnCatButtons);
            this.pnCatalog.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCatalog.Location = new System.Drawing.Point(0, 0);
            this.pnCatalog.Name = "pnCatalog";
            this.pnCatalog.Size = new System.Drawing.Size(249, 541);
            this.pnCatalog.TabIndex = 1;
            // 
            // gbCatalog
            // 
            this.gbCatalog.Controls.Add(this.olvCatalog);
            this.gbCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCatalog.Location = new System.Drawing.Point(0, 0);
            this.gbCatalog.Name = "gbCatalog";
            this.gbCatalog.Size = new System.Drawing.Size(249, 501);
            this.gbCatalog.TabIndex = 0;
            this.gbCatalog.TabStop = false;
            this.gbCatalog.Text = " Накладные расходы ";
            // 
            // olvCatalog
            // 
            this.olvCatalog.AllColumns.Add(this.col_ovt_name);
            this.olvCatalog.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olvCatalog.CellEditUseWholeCell = false;
            this.olvCatalog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_ovt_name});
            this.olvCatalog.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvCatalog.EmptyListMsg = "";
            this.olvCatalog.FullRowSelect = true;
            this.olvCatalog.GridLines = true;
            this.olvCatalog.HideSelection = false;
            this.olvCatalog.Location = new System.Drawing.Point(3, 16);
            this.olvCatalog.MenuLabelColumns = "Колонки";
            this.olvCatalog.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.olvCatalog.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.olvCatalog.MenuLabelSelectColumns = "Выбрать колонки...";
            this.olvCatalog.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.olvCatalog.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.olvCatalog.MenuLabelTurnOffGroups = "Выключить группы";
            this.olvCatalog.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.olvCatalog.MenuLabelUnsort = "Убрать сортировку";
            this.olvCatalog.MultiSelect = false;
            this.olvCatalog.Name = "olvCatalog";
            this.olvCatalog.OverlayText.Text = "";
            this.olvCatalog.SelectAllOnControlA = false;
            this.olvCatalog.SelectColumnsOnRightClick = false;
            this.olvCatalog.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.olvCatalog.ShowGroups = false;
            this.olvCatalog.ShowItemToolTips = true;
            this.olvCatalog.Size = new System.Drawing.Size(243, 482);
            this.olvCatalog.SortGroupItemsByPrimaryColumn = false;
            this.olvCatalog.TabIndex = 2;
            this.olvCatalog.UnfocusedSelectedBackColor = System.Drawing.SystemColors.InactiveCaption;
            this.olvCatalog.UnfocusedSelectedForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.olvCatalog.UseCompatibleStateImageBehavior = false;
            this.olvCatalog.UseFiltering = true;
            this.olvCatalog.UseHotItem = true;
            this.olvCatalog.View = System.Windows.Forms.View.List;
            this.olvCatalog.SelectedIndexChanged += new System.EventHandler(this.olvCatalog_SelectedIndexChanged);
            // 
            // col_ovt_name
            // 
            this.col_ovt_name.AspectName = "ovt_name";
            this.col_ovt_name.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_ovt_name.IsEditable = false;
            this.col_ovt_name.Text = "Наименование накладных расходов";
            this.col_ovt_name.Width = 250;
            // 
            // pnCatButtons
            // 
            this.pnCatButtons.Controls.Add(this.groupBox3);
            this.pnCatButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnCatButtons.Location = new System.Drawing.Point(0, 501);
            this.pnCatButtons.Name = "pnCatButtons";
            this.pnCatButtons.Size = new System.Drawing.Size(249, 40);
            this.pnCatButtons.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btDropCost);
            this.groupBox3.Controls.Add(this.btNewCost);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(249, 40);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            // 
            // btDropCost
            // 
            this.btDropCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDropCost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btDropCost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropCost.Enabled = false;
            this.btDropCost.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDropCost.Location = new System.Drawing.Point(164, 12);
            this.btDropCost.Name = "btDropCost";
            this.btDropCost.Size = new System.Drawing.Size(80, 23);
            this.btDropCost.TabIndex = 9;
            this.btDropCost.Text = "Удалить";
            this.btDropCost.UseVisualStyleBackColor = false;
            this.btDropCost.Click += new System.EventHandler(this.btDropCost_Click);
            // 
            // btNewCost
            // 
            this.btNewCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNewCost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btNewCost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNewCost.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btNewCost.Location = new System.Drawing.Point(6, 12);
            this.btNewCost.Name = "btNewCost";
            this.btNewCost.Size = new System.Drawing.Size(80, 23);
            this.btNewCost.TabIndex = 8;
            this.btNewCost.Text = "Новый";
            this.btNewCost.UseVisualStyleBackColor = false;
            this.btNewCost.Click += new System.EventHandler(this.btNewCost_Click);
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Location = new System.Drawing.Point(249, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 541);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // pnCostValues
            // 
            this.pnCostValues.Controls.Add(this.gbCostValues);
            this.pnCostValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCostValues.Location = new System.Drawing.Point(255, 197);
            this.pnCostValues.Name = "pnCostValues";
            this.pnCostValues.Size = new System.Drawing.Size(644, 344);
            this.pnCostValues.TabIndex = 3;
            // 
            // gbCostValues
            // 
            this.gbCostValues.Controls.Add(this.pnCostTableValues);
            this.gbCostValues.Controls.Add(this.pnCostValuesEditor);
            this.gbCostValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCostValues.Location = new System.Drawing.Point(0, 0);
            this.gbCostValues.Name = "gbCostValues";
            this.gbCostValues.Size = new System.Drawing.Size(644, 344);
            this.gbCostValues.TabIndex = 0;
            this.gbCostValues.TabStop = false;
            this.gbCostValues.Text = " Стоимость ";
            // 
            // pnCostTableValues
            // 
            this.pnCostTableValues.Controls.Add(this.olvCostValues);
            this.pnCostTableValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCostTableValues.Location = new System.Drawing.Point(250, 16);
            this.pnCostTableValues.Name = "pnCostTableValues";
            this.pnCostTableValues.Size = new System.Drawing.Size(391, 325);
            this.pnCostTableValues.TabIndex = 1;
            // 
            // olvCostValues
            // 
            this.olvCostValues.AllColumns.Add(this.col_ovc_date_begin);
            this.olvCostValues.AllColumns.Add(this.col_ovc_value);
            this.olvCostValues.AllColumns.Add(this.col_heat_region_str);
            this.olvCostValues.AllColumns.Add(this.col_ovc_suit_type_str);
            this.olvCostValues.AllColumns.Add(this.col_ovc_suit_percent);
            this.olvCostValues.AllColumns.Add(this.col_ovc_writ_percent);
            this.olvCostValues.BackColor = System.Drawing.Color.WhiteSmoke;
            this.olvCostValues.CellEditUseWholeCell = false;
            this.olvCostValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_ovc_date_begin,
            this.col_ovc_value,
            this.col_heat_region_str,
            this.col_ovc_suit_type_str,
            this.col_ovc_suit_percent,
            this.col_ovc_writ_percent});
            this.olvCostValues.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvCostValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvCostValues.EmptyListMsg = "";
            this.olvCostValues.FullRowSelect = true;
            this.olvCostValues.GridLines = true;
            this.olvCostValues.HideSelection = false;
            this.olvCostValues.Location = new System.Drawing.Point(0, 0);
            this.olvCostValues.MenuLabelColumns = "Колонки";
            this.olvCostValues.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.olvCostValues.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.olvCostValues.MenuLabelSelectColumns = "Выбрать колонки...";
            this.olvCostValues.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.olvCostValues.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.olvCostValues.MenuLabelTurnOffGroups = "Выключить группы";
            this.olvCostValues.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.olvCostValues.MenuLabelUnsort = "Убрать сортировку";
            this.olvCostValues.MultiSelect = false;
            this.olvCostValues.Name = "olvCostValues";
            this.olvCostValues.OverlayText.Text = "";
            this.olvCostValues.SelectAllOnControlA = false;
            this.olvCostValues.SelectColumnsOnRightClick = false;
            this.olvCostValues.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.olvCostValues.ShowGroups = false;
            this.olvCostValues.ShowItemToolTips = true;
            this.olvCostValues.Size = new System.Drawing.Size(391, 325);
            this.olvCostValues.SortGroupItemsByPrimaryColumn = false;
            this.olvCostValues.TabIndex = 1;
            this.olvCostValues.UnfocusedSelectedBackColor = System.Drawing.SystemColors.InactiveCaption;
            this.olvCostValues.UnfocusedSelectedForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.olvCostValues.UseCompatibleStateImageBehavior = false;
            this.olvCostValues.UseFiltering = true;
            this.olvCostValues.UseHotItem = true;
            this.olvCostValues.View = System.Windows.Forms.View.Details;
            this.olvCostValues.SelectedIndexChanged += new System.EventHandler(this.olvCostValues_SelectedIndexChanged);
            // 
            // col_ovc_date_begin
            // 
            this.col_ovc_date_begin.AspectName = "ovc_date_begin";
            this.col_ovc_date_begin.AspectToStringFormat = "{0:d}";
            this.col_ovc_date_begin.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_ovc_date_begin.IsEditable = false;
            this.col_ovc_date_begin.Text = "Дата";
            this.col_ovc_date_begin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_ovc_date_begin.Width = 85;
            // 
            // col_ovc_value
            // 
            this.col_ovc_value.AspectName = "ovc_value";
            this.col_ovc_value.AspectToStringFormat = "{0:N} ";
            this.col_ovc_value.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_ovc_value.IsEditable = false;
            this.col_ovc_value.Text = "Ставка";
            this.col_ovc_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.col_ovc_value.Width = 70;
            // 
            // col_heat_region_str
            // 
            this.col_heat_region_str.AspectName = "heat_region_str";
            this.col_heat_region_str.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_heat_region_str.IsEditable = false;
            this.col_heat_region_str.Text = "Тепловой район";
            this.col_heat_region_str.Width = 150;
            // 
            // col_ovc_suit_type_str
            // 
            this.col_ovc_suit_type_str.AspectName = "ovc_suit_type_str";
            this.col_ovc_suit_type_str.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_ovc_suit_type_str.IsEditable = false;
            this.col_ovc_suit_type_str.Text = "Вид";
            this.col_ovc_suit_type_str.Width = 150;
            // 
            // col_ovc_suit_percent
            // 
            this.col_ovc_suit_percent.AspectName = "ovc_suit_percent";
            this.col_ovc_suit_percent.AspectToStringFormat = "{0:N} %";
            this.col_ovc_suit_percent.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_ovc_suit_percent.IsEditable = false;
            this.col_ovc_suit_percent.Text = "Иск";
            this.col_ovc_suit_percent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // col_ovc_writ_percent
            // 
            this.col_ovc_writ_percent.AspectName = "ovc_writ_percent";
            this.col_ovc_writ_percent.AspectToStringFormat = "{0:N} %";
            this.col_ovc_writ_percent.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_ovc_writ_percent.IsEditable = false;
            this.col_ovc_writ_percent.Text = "Приказ";
            this.col_ovc_writ_percent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnCostValuesEditor
            // 
            this.pnCostValuesEditor.Controls.Add(this.groupBox2);
            this.pnCostValuesEditor.Controls.Add(this.gbCostValue);
            this.pnCostValuesEditor.Controls.Add(this.pnSuitType);
            this.pnCostValuesEditor.Controls.Add(this.pnHeatRegionZone);
            this.pnCostValuesEditor.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCostValuesEditor.Location = new System.Drawing.Point(3, 16);
            this.pnCostValuesEditor.Name = "pnCostValuesEditor";
            this.pnCostValuesEditor.Size = new System.Drawing.Size(247, 325);
            this.pnCostValuesEditor.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btDropValue);
            this.groupBox2.Controls.Add(this.btSaveValue);
            this.groupBox2.Controls.Add(this.btNewValue);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 205);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(247, 40);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // btDropValue
            // 
            this.btDropValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDropValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btDropValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDropValue.Location = new System.Drawing.Point(166, 12);
            this.btDropValue.Name = "btDropValue";
            this.btDropValue.Size = new System.Drawing.Size(75, 23);
            this.btDropValue.TabIndex = 11;
            this.btDropValue.Text = "Удалить";
            this.btDropValue.UseVisualStyleBackColor = false;
            this.btDropValue.Click += new System.EventHandler(this.btDropValue_Click);
            // 
            // btSaveValue
            // 
            this.btSaveValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSaveValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btSaveValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSaveValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSaveValue.Location = new System.Drawing.Point(86, 12);
            this.btSaveValue.Name = "btSaveValue";
            this.btSaveValue.Size = new System.Drawing.Size(75, 23);
            this.btSaveValue.TabIndex = 10;
            this.btSaveValue.Text = "Сохранить";
            this.btSaveValue.UseVisualStyleBackColor = false;
            this.btSaveValue.Click += new System.EventHandler(this.btSaveValue_Click);
            // 
            // btNewValue
            // 
            this.btNewValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNewValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btNewValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNewValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btNewValue.Location = new System.Drawing.Point(6, 12);
            this.btNewValue.Name = "btNewValue";
            this.btNewValue.Size = new System.Drawing.Size(75, 23);
            this.btNewValue.TabIndex = 9;
            this.btNewValue.Text = "Новая";
            this.btNewValue.UseVisualStyleBackColor = false;
            this.btNewValue.Click += new System.EventHandler(this.btNewValue_Click);
            // 
            // gbCostValue
            // 
            this.gbCostValue.Controls.Add(this.neCostValue);
            this.gbCostValue.Controls.Add(this.lbCostValue);
            this.gbCostValue.Controls.Add(this.dtpBegin);
            this.gbCostValue.Controls.Add(this.lbBegin);
            this.gbCostValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCostValue.Location = new System.Drawing.Point(0, 137);
            this.gbCostValue.Name = "gbCostValue";
            this.gbCostValue.Size = new System.Drawing.Size(247, 68);
            this.gbCostValue.TabIndex = 5;
            this.gbCostValue.TabStop = false;
            // 
            // neCostValue
            // 
            this.neCostValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.neCostValue.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.neCostValue.DecimalPlaces = 2;
            this.neCostValue.ForeColor = System.Drawing.Color.Black;
            this.neCostValue.Location = new System.Drawing.Point(102, 39);
            this.neCostValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.neCostValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.neCostValue.Name = "neCostValue";
            this.neCostValue.Size = new System.Drawing.Size(113, 20);
            this.neCostValue.TabIndex = 3;
            this.neCostValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.neCostValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // lbCostValue
            // 
            this.lbCostValue.AutoSize = true;
            this.lbCostValue.Location = new System.Drawing.Point(16, 41);
            this.lbCostValue.Name = "lbCostValue";
            this.lbCostValue.Size = new System.Drawing.Size(46, 13);
            this.lbCostValue.TabIndex = 2;
            this.lbCostValue.Text = "Ставка:";
            // 
            // dtpBegin
            // 
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBegin.Location = new System.Drawing.Point(102, 13);
            this.dtpBegin.MaxDate = new System.DateTime(3001, 1, 1, 0, 0, 0, 0);
            this.dtpBegin.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(113, 20);
            this.dtpBegin.TabIndex = 1;
            // 
            // lbBegin
            // 
            this.lbBegin.AutoSize = true;
            this.lbBegin.Location = new System.Drawing.Point(16, 17);
            this.lbBegin.Name = "lbBegin";
            this.lbBegin.Size = new System.Drawing.Size(62, 13);
            this.lbBegin.TabIndex = 0;
            this.lbBegin.Text = "Начиная с:";
            // 
            // pnSuitType
            // 
            this.pnSuitType.Controls.Add(this.gbSuitType);
            this.pnSuitType.Controls.Add(this.gbToSuitTypeValues);
            this.pnSuitType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSuitType.Location = new System.Drawing.Point(0, 51);
            this.pnSuitType.Name = "pnSuitType";
            this.pnSuitType.Size = new System.Drawing.Size(247, 86);
            this.pnSuitType.TabIndex = 4;
            // 
            // gbSuitType
            // 
            this.gbSuitType.Controls.Add(this.rbSuitTypeWrit);
            this.gbSuitType.Controls.Add(this.rbSuitTypeSuit);
            this.gbSuitType.Controls.Add(this.rbSuitTypeAll);
            this.gbSuitType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSuitType.Location = new System.Drawing.Point(0, 0);
            this.gbSuitType.Name = "gbSuitType";
            this.gbSuitType.Size = new System.Drawing.Size(147, 86);
            this.gbSuitType.TabIndex = 2;
            this.gbSuitType.TabStop = false;
            this.gbSuitType.Text = " Вид заявления: ";
            // 
            // rbSuitTypeWrit
            // 
            this.rbSuitTypeWrit.AutoSize = true;
            this.rbSuitTypeWrit.Location = new System.Drawing.Point(9, 63);
            this.rbSuitTypeWrit.Name = "rbSuitTypeWrit";
            this.rbSuitTypeWrit.Size = new System.Drawing.Size(114, 17);
            this.rbSuitTypeWrit.TabIndex = 2;
            this.rbSuitTypeWrit.Text = "Судебный приказ";
            this.rbSuitTypeWrit.UseVisualStyleBackColor = true;
            this.rbSuitTypeWrit.CheckedChanged += new System.EventHandler(this.RbSuitType_Checked);
            // 
            // rbSuitTypeSuit
            // 
            this.rbSuitTypeSuit.AutoSize = true;
            this.rbSuitTypeSuit.Location = new System.Drawing.Point(9, 40);
            this.rbSuitTypeSuit.Name = "rbSuitTypeSuit";
            this.rbSuitTypeSuit.Size = new System.Drawing.Size(69, 17);
            this.rbSuitTypeSuit.TabIndex = 1;
            this.rbSuitTypeSuit.Text = "Исковое";
            this.rbSuitTypeSuit.UseVisualStyleBackColor = true;
            this.rbSuitTypeSuit.CheckedChanged += new System.EventHandler(this.RbSuitType_Checked);
            // 
            // rbSuitTypeAll
            // 
            this.rbSuitTypeAll.AutoSize = true;
            this.rbSuitTypeAll.Checked = true;
            this.rbSuitTypeAll.Location = new System.Drawing.Point(9, 17);
            this.rbSuitTypeAll.Name = "rbSuitTypeAll";
            this.rbSuitTypeAll.Size = new System.Drawing.Size(44, 17);
            this.rbSuitTypeAll.TabIndex = 0;
            this.rbSuitTypeAll.TabStop = true;
            this.rbSuitTypeAll.Text = "Все";
            this.rbSuitTypeAll.UseVisualStyleBackColor = true;
            this.rbSuitTypeAll.CheckedChanged += new System.EventHandler(this.RbSuitType_Checked);
            // 
            // gbToSuitTypeValues
            // 
            this.gbToSuitTypeValues.Controls.Add(this.lbWritPart);
            this.gbToSuitTypeValues.Controls.Add(this.lbSuitPart);
            this.gbToSuitTypeValues.Controls.Add(this.neWritPart);
            this.gbToSuitTypeValues.Controls.Add(this.neSuitPart);
            this.gbToSuitTypeValues.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbToSuitTypeValues.Location = new System.Drawing.Point(147, 0);
            this.gbToSuitTypeValues.Name = "gbToSuitTypeValues";
            this.gbToSuitTypeValues.Size = new System.Drawing.Size(100, 86);
            this.gbToSuitTypeValues.TabIndex = 3;
            this.gbToSuitTypeValues.TabStop = false;
            // 
            // lbWritPart
            // 
            this.lbWritPart.AutoSize = true;
            this.lbWritPart.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbWritPart.Location = new System.Drawing.Point(75, 59);
            this.lbWritPart.Name = "lbWritPart";
            this.lbWritPart.Size = new System.Drawing.Size(20, 17);
            this.lbWritPart.TabIndex = 3;
            this.lbWritPart.Text = "%";
            // 
            // lbSuitPart
            // 
            this.lbSuitPart.AutoSize = true;
            this.lbSuitPart.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitPart.Location = new System.Drawing.Point(75, 36);
            this.lbSuitPart.Name = "lbSuitPart";
            this.lbSuitPart.Size = new System.Drawing.Size(20, 17);
            this.lbSuitPart.TabIndex = 2;
            this.lbSuitPart.Text = "%";
            // 
            // neWritPart
            // 
            this.neWritPart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.neWritPart.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.neWritPart.ForeColor = System.Drawing.Color.Black;
            this.neWritPart.Location = new System.Drawing.Point(12, 59);
            this.neWritPart.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.neWritPart.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.neWritPart.Name = "neWritPart";
            this.neWritPart.Size = new System.Drawing.Size(62, 20);
            this.neWritPart.TabIndex = 1;
            this.neWritPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.neWritPart.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // neSuitPart
            // 
            this.neSuitPart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.neSuitPart.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.neSuitPart.ForeColor = System.Drawing.Color.Black;
            this.neSuitPart.Location = new System.Drawing.Point(12, 35);
            this.neSuitPart.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.neSuitPart.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.neSuitPart.Name = "neSuitPart";
            this.neSuitPart.Size = new System.Drawing.Size(62, 20);
            this.neSuitPart.TabIndex = 0;
            this.neSuitPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.neSuitPart.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // pnHeatRegionZone
            // 
            this.pnHeatRegionZone.Controls.Add(this.cbHeatRegionZone);
            this.pnHeatRegionZone.Controls.Add(this.lbHeatRegionZone);
            this.pnHeatRegionZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnHeatRegionZone.Location = new System.Drawing.Point(0, 0);
            this.pnHeatRegionZone.Name = "pnHeatRegionZone";
            this.pnHeatRegionZone.Size = new System.Drawing.Size(247, 51);
            this.pnHeatRegionZone.TabIndex = 3;
            // 
            // cbHeatRegionZone
            // 
            this.cbHeatRegionZone.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbHeatRegionZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegionZone.FormattingEnabled = true;
            this.cbHeatRegionZone.Location = new System.Drawing.Point(8, 21);
            this.cbHeatRegionZone.Name = "cbHeatRegionZone";
            this.cbHeatRegionZone.Size = new System.Drawing.Size(212, 21);
            this.cbHeatRegionZone.TabIndex = 1;
            // 
            // lbHeatRegionZone
            // 
            this.lbHeatRegionZone.AutoSize = true;
            this.lbHeatRegionZone.Location = new System.Drawing.Point(8, 5);
            this.lbHeatRegionZone.Name = "lbHeatRegionZone";
            this.lbHeatRegionZone.Size = new System.Drawing.Size(92, 13);
            this.lbHeatRegionZone.TabIndex = 0;
            this.lbHeatRegionZone.Text = "Тепловой район:";
            // 
            // pnCost
            // 
            this.pnCost.Controls.Add(this.gbCost);
            this.pnCost.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCost.Location = new System.Drawing.Point(255, 0);
            this.pnCost.Name = "pnCost";
            this.pnCost.Size = new System.Drawing.Size(644, 197);
            this.pnCost.TabIndex = 4;
            // 
            // gbCost
            // 
            this.gbCost.Controls.Add(this.btReturnCost);
            this.gbCost.Controls.Add(this.btSaveCost);
            this.gbCost.Controls.Add(this.tbOutString);
            this.gbCost.Controls.Add(this.lbOutString);
            this.gbCost.Controls.Add(this.tbDescription);
            this.gbCost.Controls.Add(this.lbDescription);
            this.gbCost.Controls.Add(this.tbName);
            this.gbCost.Controls.Add(this.lbName);
            this.gbCost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCost.Location = new System.Drawing.Point(0, 0);
            this.gbCost.Name = "gbCost";
            this.gbCost.Size = new System.Drawing.Size(644, 197);
            this.gbCost.TabIndex = 0;
            this.gbCost.TabStop = false;
            this.gbCost.Text = " Реквизиты ";
            // 
            // btReturnCost
            // 
            this.btReturnCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btReturnCost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btReturnCost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturnCost.Enabled = false;
            this.btReturnCost.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btReturnCost.Location = new System.Drawing.Point(552, 69);
            this.btReturnCost.Name = "btReturnCost";
            this.btReturnCost.Size = new System.Drawing.Size(80, 23);
            this.btReturnCost.TabIndex = 7;
            this.btReturnCost.Text = "Отменить";
            this.btReturnCost.UseVisualStyleBackColor = false;
            this.btReturnCost.Click += new System.EventHandler(this.btReturnCost_Click);
            // 
            // btSaveCost
            // 
            this.btSaveCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSaveCost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btSaveCost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSaveCost.Enabled = false;
            this.btSaveCost.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSaveCost.Location = new System.Drawing.Point(469, 69);
            this.btSaveCost.Name = "btSaveCost";
            this.btSaveCost.Size = new System.Drawing.Size(80, 23);
            this.btSaveCost.TabIndex = 6;
            this.btSaveCost.Text = "Сохранить";
            this.btSaveCost.UseVisualStyleBackColor = false;
            this.btSaveCost.Click += new System.EventHandler(this.btSaveCost_Click);
            // 
            // tbOutString
            // 
            this.tbOutString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOutString.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbOutString.Location = new System.Drawing.Point(13, 71);
            this.tbOutString.Name = "tbOutString";
            this.tbOutString.Size = new System.Drawing.Size(450, 20);
            this.tbOutString.TabIndex = 3;
            this.tbOutString.Tag = "ovt_out_string";
            this.tbOutString.TextChanged += new System.EventHandler(this.ControlTextChanged);
            // 
            // lbOutString
            // 
            this.lbOutString.AutoSize = true;
            this.lbOutString.Location = new System.Drawing.Point(13, 56);
            this.lbOutString.Name = "lbOutString";
            this.lbOutString.Size = new System.Drawing.Size(309, 13);
            this.lbOutString.TabIndex = 2;
            this.lbOutString.Text = "Шаблон строки в заявлении на взыскание задолженности:";
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDescription.BackColor = System.Drawing.SystemColors.Info;
            this.tbDescription.ForeColor = System.Drawing.SystemColors.InfoText;
            this.tbDescription.Location = new System.Drawing.Point(13, 111);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(619, 72);
            this.tbDescription.TabIndex = 5;
            this.tbDescription.Tag = "ovt_description";
            this.tbDescription.TextChanged += new System.EventHandler(this.ControlTextChanged);
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new System.Drawing.Point(13, 97);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(60, 13);
            this.lbDescription.TabIndex = 4;
            this.lbDescription.Text = "Описание:";
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbName.Location = new System.Drawing.Point(13, 31);
            this.tbName.MaxLength = 60;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(300, 20);
            this.tbName.TabIndex = 1;
            this.tbName.Tag = "ovt_name";
            this.tbName.TextChanged += new System.EventHandler(this.ControlTextChanged);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(13, 16);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(86, 13);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Наименование:";
            // 
            // _panelOverheadCosts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.pnCostValues);
            this.Controls.Add(this.pnCost);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnCatalog);
            this.Name = "_panelOverheadCosts";
            this.Size = new System.Drawing.Size(899, 541);
            this.Load += new System.EventHandler(this._panelOverheadCosts_Load);
            this.pnCatalog.ResumeLayout(false);
            this.gbCatalog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvCatalog)).EndInit();
            this.pnCatButtons.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.pnCostValues.ResumeLayout(false);
            this.gbCostValues.ResumeLayout(false);
            this.pnCostTableValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvCostValues)).EndInit();
            this.pnCostValuesEditor.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.gbCostValue.ResumeLayout(false);
            this.gbCostValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neCostValue)).EndInit();
            this.pnSuitType.ResumeLayout(false);
            this.gbSuitType.ResumeLayout(false);
            this.gbSuitType.PerformLayout();
            this.gbToSuitTypeValues.ResumeLayout(false);
            this.gbToSuitTypeValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neWritPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.neSuitPart)).EndInit();
            this.pnHeatRegionZone.ResumeLayout(false);
            this.pnHeatRegionZone.PerformLayout();
            this.pnCost.ResumeLayout(false);
            this.gbCost.ResumeLayout(false);
            this.gbCost.PerformLayout();
            this.ResumeLayout(false);

            }
        #endregion
        #region Панель со списком видов расходов
        /// <summary>
        /// Left-docked container for the type list and its New/Delete button bar.
        /// </summary>
        private System.Windows.Forms.Panel pnCatalog;
        private System.Windows.Forms.Panel pnCatButtons;
        #endregion
        #region Splitter
        /// <summary>
        /// Lets the user resize the type list against the details and cost areas.
        /// </summary>
        private System.Windows.Forms.Splitter splitter1;
        #endregion

        #region Панель с группой стоимостями накладных расходов
        /// <summary>
        /// Hidden whenever the current type is a system type, a new one, or absent. See
        /// olvCatalog_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.Panel pnCostValues;
        private System.Windows.Forms.Panel pnCost;
        #region Область с таблицей стоимостями накладных расходов
        private System.Windows.Forms.GroupBox gbCatalog;
        private System.Windows.Forms.GroupBox gbCostValues;
        private System.Windows.Forms.GroupBox gbCost;
        #endregion

        #region Область с реквизитами накладных расходов
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Panel pnCostTableValues;
        private System.Windows.Forms.Panel pnCostValuesEditor;
        private System.Windows.Forms.TextBox tbOutString;
        private System.Windows.Forms.Label lbOutString;
        #endregion

        /// <summary>
        /// Bound to a List of OverheadCosts. btSaveValue_Click and btDropValue_Click cast Objects
        /// back to that list type.
        /// </summary>
        private BrightIdeasSoftware.ObjectListView olvCostValues;
        private BrightIdeasSoftware.OLVColumn col_ovc_date_begin;
        /// <summary>
        /// Bound to a List of OverheadType. The save and drop handlers cast Objects back to it and
        /// rebind after changing it.
        /// </summary>
        private BrightIdeasSoftware.ObjectListView olvCatalog;
        private BrightIdeasSoftware.OLVColumn col_ovt_name;
        /// <summary>
        /// Holds HeatRegion objects, with the "Все" placeholder at index 0 when regions were
        /// loaded.
        /// </summary>
        private System.Windows.Forms.ComboBox cbHeatRegionZone;
        private System.Windows.Forms.Label lbHeatRegionZone;
        private System.Windows.Forms.Panel pnSuitType;
        private System.Windows.Forms.GroupBox gbSuitType;
        private System.Windows.Forms.RadioButton rbSuitTypeWrit;
        private System.Windows.Forms.RadioButton rbSuitTypeSuit;
        private System.Windows.Forms.RadioButton rbSuitTypeAll;
        private System.Windows.Forms.GroupBox gbToSuitTypeValues;
        /// <summary>
        /// Suit percentage, 0..100. It is saved as 0 when the writ statement kind is checked.
        /// </summary>
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit neSuitPart;
        private System.Windows.Forms.Panel pnHeatRegionZone;
        private System.Windows.Forms.Label lbWritPart;
        private System.Windows.Forms.Label lbSuitPart;
        /// <summary>
        /// Writ percentage, 0..100. It is saved as 0 when the suit statement kind is checked.
        /// </summary>
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit neWritPart;
        #endregion
        #region Область со стоимостью и кнопками
        private System.Windows.Forms.GroupBox gbCostValue;
        /// <summary>
        /// Start date of a cost value. Reset to its MinDate when no value is selected.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label lbBegin;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Cost rate, 0..100000 with two decimals. Saved into ovc_value.
        /// </summary>
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit neCostValue;
        private System.Windows.Forms.Label lbCostValue;
        /// <summary>
        /// Enabled only while the current type reports is_modify. It abandons a new type or undoes
        /// edits on an existing one.
        /// </summary>
        private System.Windows.Forms.Button btReturnCost;
        private System.Windows.Forms.Button btSaveCost;
        private System.Windows.Forms.Button btDropCost;
        /// <summary>
        /// Disabled while the current type has pending edits, so only one new or edited type is
        /// open at a time.
        /// </summary>
        private System.Windows.Forms.Button btNewCost;
        #endregion

        private BrightIdeasSoftware.OLVColumn col_ovc_value;
        private BrightIdeasSoftware.OLVColumn col_heat_region_str;
        private BrightIdeasSoftware.OLVColumn col_ovc_suit_type_str;
        private BrightIdeasSoftware.OLVColumn col_ovc_suit_percent;
        private BrightIdeasSoftware.OLVColumn col_ovc_writ_percent;

        /// <summary>
        /// Removes the selected value through the service, or only reselects the first row for an
        /// unsaved one.
        /// </summary>
        private System.Windows.Forms.Button btDropValue;
        /// <summary>
        /// Sends the editor's values through OverheadCostApply, then reloads the list and reselects
        /// the saved row.
        /// </summary>
        private System.Windows.Forms.Button btSaveValue;
        /// <summary>
        /// Starts an unsaved value for the current type. It does nothing when no type is selected.
        /// </summary>
        private System.Windows.Forms.Button btNewValue;
        #endregion
        }
    }
