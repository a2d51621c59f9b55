/*
 * Lets an administrator close billing periods per heat region and purge audit, function-log and
 * support data from the database. OnLoad has the presenter set itself up, fills the heat-region
 * combo, works out the latest date a purge may reach, and selects the configured region. That
 * selection runs cbHeatRegion_SelectedIndexChanged, which sets _heatRegion and fills the list.
 * _heatRegion decides which rows are listed and which region the add and delete calls act on.
 * Clicking a list row switches the edit state through StateEdit, and each purge appends its report
 * to the result text box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Npgsql;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.ChargeDateView
{
    [SmartPart]
    public partial class ChargeDateView : PrometheusView, IChargeDateView
    {
        /// <summary>
        /// A heat region with this Id is left out when the earliest last-charge date is taken in
        /// OnLoad.
        /// </summary>
        private const int MupMitanoHeatregionId = 7;
        /// <summary>
        /// The region chosen in the combo. It filters the list rows and is passed to AddChargeDate
        /// and DeleteChargeDate. It becomes an empty HeatRegion when the combo has no selection.
        /// </summary>
        private HeatRegion _heatRegion;
        private ChargeDateViewPresenter _presenter;
        /// <summary>
        /// Latest day an audit or log purge may reach. It is set in OnLoad, enforced by
        /// ValidateDbDataClear and shown in the help text.
        /// </summary>
        private DateTime _maxAuditSchemaClearTillDate;
        private string _userName { get; set; }
        public ChargeDateView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object builder injects a new presenter here and the setter links it back to this
        /// view; this must happen before OnLoad, which uses _presenter throughout.
        /// </summary>
        [CreateNew]
        public ChargeDateViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _presenter.OnViewReady();
            ViewTitle = labelTitle.Text;
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtChargeDate);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtpAuditSchemaClearTillDate);
            var heatRegionList = _presenter.GetSettingService.GetHeatRegionList();
            // Min throws if no region is left after the filter. DateTime.Min has no empty-sequence
            // default.
            var maxMinLastChargeDate = heatRegionList.Where(heatRegion => heatRegion.Id != MupMitanoHeatregionId)
                .Min(heatRegion => _presenter.GetSettingService.GetLastChargeDateByHeatRegion(heatRegion));//Даты последнего начисления должны совпасть для всех филиалов
            // A last charge in any day of month M gives the last day of month M-3. For example,
            // any day in May goes to the first of May, then to the first of March, then to the
            // last day of February.
            _maxAuditSchemaClearTillDate = new DateTime(maxMinLastChargeDate.Year, maxMinLastChargeDate.Month, 1)
                .AddMonths(-2)
                .AddDays(-1);
            // The same limit measured from today goes one month further back. Run in June, it
            // gives the last day of February.
            var maxThreeAuditSchemaClearTillDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-3).AddDays(-1);
            // Keeps the earlier of the two limits, so both rules hold.
            _maxAuditSchemaClearTillDate = _maxAuditSchemaClearTillDate > maxThreeAuditSchemaClearTillDate
                ? maxThreeAuditSchemaClearTillDate
                : _maxAuditSchemaClearTillDate;
            dtpAuditSchemaClearTillDate.Value = _maxAuditSchemaClearTillDate;
            cbHeatRegion.Items.AddRange(heatRegionList.ToArray());
            // The lower-cased OS login name is sent with each charge date added in
            // btnSaveChargeDate_Click.
            _userName = Environment.UserName.ToLower();
            _heatRegion = _presenter.GetSettingService.GetHeatRegion();
            // Matches by Id because the configured region and the list items are separate objects.
            // Setting SelectedItem fires cbHeatRegion_SelectedIndexChanged, which fills the list.
            // If no Id matches, nothing is selected and the list stays empty.
            foreach (var heatRegion in cbHeatRegion.Items)
            {
                if (((HeatRegion) heatRegion).Id == _heatRegion.Id)
                {
                    cbHeatRegion.SelectedItem = heatRegion;
                    break;
                }
            }
        }

        private void BtnDeleteChargeDateClick(object sender, EventArgs e)
        {
            // Confirmation is asked before the selection is checked. The date deleted is the
            // picker value, which the selection handler copies from the selected row.
            if (MessageBoxConstant.DeleteConfirm("период") && lvChargeDate.SelectedItems.Count > 0)
            {
                try
                {
                    var result = _presenter.GetAdministrativeService.DeleteChargeDate(dtChargeDate.Value, _heatRegion.Id);
                    // An empty string means success; any other text is the error shown to the
                    // user.
                    if (result == string.Empty)
                    {
                        MessageBoxConstant.DeleteCompleted("периода");
                        RefreshListView();
                        // Re-syncs the picker and button states with the row that RefreshListView
                        // selected.
                        lvChargeDate_SelectedIndexChanged(this, e);
                    }
                    else
                    {
                        MessageBoxConstant.DeleteAbort("периода", result);
                    }
                }
                catch (NpgsqlException npgEx)
                {
                    MessageBoxConstant.DeleteAbort("периода", npgEx.Message);
                }
            }
            return;
        }

        /// <summary>
        /// Reloads every charge date from the service and keeps only rows whose column 1, compared
        /// as text, equals the current region Id. Column 5 is not shown. Selecting the first row
        /// fires lvChargeDate_SelectedIndexChanged.
        /// </summary>
        public void RefreshListView()
        {
            lvChargeDate.Items.Clear();
            foreach (DataRow row in _presenter.GetAdministrativeService.GetChargeDates().Rows)
            {
                if (row[1].ToString() == _heatRegion.Id.ToString())
                {
                    lvChargeDate.Items.Add(new ListViewItem(new[]
                    {
                        row[0].ToString(), // дата закрытия
                        row[1].ToString(), //  код филиала
                        row[2].ToString(), // имя филиала
                        row[3].ToString(), // код пользователя
                        row[4].ToString(), // Имя пользователя
                        row[6].ToString()  // время изменения
                    }));
                }
            }
            if (lvChargeDate.Items.Count > 0)
            {
                lvChargeDate.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Stops if the user declines or the date is past the limit. The service returns a table in
        /// which no columns means the database function failed. An empty first cell of row 0 means
        /// success, with the report in the second cell; otherwise the first cell holds the error. A
        /// table with columns but no rows throws at Rows[0] and is reported by the catch.
        /// </summary>
        public void AuditDataClear(bool isAuditTablesClear, bool isExecuteLogsClear)
        {
            if (
                !MessageBoxConstant.DeleteConfirm((isAuditTablesClear ? "данные из таблиц audit-а" : "данные из таблиц логирования функций") + " по " + 
                    dtpAuditSchemaClearTillDate.Value.ToShortDateString() + " включительно") || !ValidateDbDataClear())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            DataTable auditSchemaClearResult;
            try
            {
                auditSchemaClearResult = _presenter.GetAdministrativeService
                    .ClearAuditData(dtpAuditSchemaClearTillDate.Value.Date, isAuditTablesClear, isExecuteLogsClear);
                if (auditSchemaClearResult.Columns.Count < 1)
                {
                    MessageBoxConstant.DeleteAbort("данных", "Произошла ошибка в функции очистки данных из таблиц в базе данных");
                }
                else if (string.IsNullOrEmpty(auditSchemaClearResult.Rows[0][0].ToString()))
                {
                    AppendSchemasClearResultText((!string.IsNullOrEmpty(tbSchemasClearResult.Text) ? "\r\n\r\n" : string.Empty) +
                        "--------------------------------------------" + " (" + DateTime.Now + ")\r\n" + 
                        "\r\n" + auditSchemaClearResult.Rows[0][1]);
                    MessageBoxConstant.DeleteCompleted("данных");
                }
                else
                {
                    MessageBoxConstant.DeleteAbort("данных", auditSchemaClearResult.Rows[0][0].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBoxConstant.ContactYourAdministratorMessage("Очистка прервана.\r\n" + ex.Message + "\r\n");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Moves the caret to the end, scrolls to it and takes focus, so the newest report is
        /// visible.
        /// </summary>
        public void AppendSchemasClearResultText(string resultText)
        {
             tbSchemasClearResult.Text = tbSchemasClearResult.Text + resultText;
            //перевод каретки в конец 
            tbSchemasClearResult.SelectionStart = tbSchemasClearResult.Text.Length;
            tbSchemasClearResult.ScrollToCaret();
            //берем фокус
            tbSchemasClearResult.Focus();
        }

        public bool ValidateDbDataClear()
        {
            //проверяем даты
            if (dtpAuditSchemaClearTillDate.Value.Date > _maxAuditSchemaClearTillDate)
            {
                MessageBoxConstant.DeleteAbort("данных",
                    "Дата очистки данных не должна превышать " + _maxAuditSchemaClearTillDate.ToShortDateString());
                return false;
            }
            return true;
        }

        private void lvChargeDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvChargeDate.SelectedItems.Count > 0)
            {
                // The first column is parsed with the current culture, in the same form that
                // RefreshListView wrote it.
                dtChargeDate.Value = Convert.ToDateTime(lvChargeDate.SelectedItems[0].SubItems[0].Text);
                // A selected row locks the picker and Save and enables Delete. No selection does
                // the reverse.
                StateEdit(false);
            }
            else
            {
                StateEdit(true);
            }
        }

        private void btnSaveChargeDate_Click(object sender, EventArgs e)
        {
            var userName = _userName;
            const long idUser = -1;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // 1) обновляем только выбранное п.о. - a) узнаем номер корневого ао выбранного п.о и b) вызываем UpdateAddress
                var filter = new FiltersGroup();
                // Takes the first address returned by GetAddressTops for the region. If there is
                // none, it uses a new Address built from a fixed name. That AddressObject is
                // updated before the closing is registered.
                filter.Address = (_presenter.GetSettingService.GetAddressTops(_heatRegion.Id, 2, false).ToList().FirstOrDefault() ?? new Address("Приморский край")).AddressObject;
                _presenter.GetSettingService.DsUpdateAddress(filter);
                // 2) регистрируем закрытие п.о
                var result = _presenter.GetAdministrativeService.AddChargeDate(dtChargeDate.Value, _heatRegion.Id,
                    idUser, userName);

                // Success is an empty result or one containing "ok, register"; anything else is
                // shown as the failure reason.
                if (result == string.Empty || result.Contains("ok, register"))
                {
                    MessageBoxConstant.AddCompleted("даты последнего начисления", result);
                    RefreshListView();
                    lvChargeDate_SelectedIndexChanged(this, e);
                }
                else
                {
                    MessageBoxConstant.AddAbort("даты последнего начисления", result);
                }
            }
            catch (Exception ex)
            {
                MessageBoxConstant.ChargeAbort("начисления", ex.Message);
            }
            _presenter.GetSettingService.UpdateHeatRegionList();//в любом случае обновляем, мало ли было сделано очисток истории
            Cursor.Current = Cursors.Default;
        }

        private void btnNewChargeDate_Click(object sender, EventArgs e)
        {
            StateEdit(true);
            // Sets the picker to the first day of the previous month, so any day in March gives
            // the first of February.
            dtChargeDate.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            dtChargeDate.Focus();
        }

        private void cbHeatRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is refreshed only when a region is selected. A null selection leaves the
            // old rows on screen.
            if (cbHeatRegion.SelectedItem != null)
            {
                _heatRegion = (HeatRegion)cbHeatRegion.SelectedItem;
                RefreshListView();
            }
            else
            {
                _heatRegion = new HeatRegion();
            }
        }

        /// <summary>
        /// Delete is always the opposite of the picker and Save, so it can only be used while
        /// editing is locked by a selected row.
        /// </summary>
        private void StateEdit(bool enable)
        {
            dtChargeDate.Enabled = enable;
            btnSaveChargeDate.Enabled = enable;
            btnDeleteChargeDate.Enabled = !enable;
        }

        private void AuditDataClear_CLick(object sender, EventArgs e)
        {
            // The audit and log buttons share this handler. Any sender other than btnAuditClear is
            // treated as the log purge.
            if (sender == btnAuditClear)
            {
                AuditDataClear(true, false);
            }
            else
            {
                AuditDataClear(false, true);
            }
        }

        /// <summary>
        /// Unlike AuditDataClear, the support purge has no date and does not go through
        /// ValidateDbDataClear.
        /// </summary>
        private void btnSupportSchemaClear_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm("таблицы схемы support"))
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var resultMessage = _presenter.GetAdministrativeService.DeleteUnUsedSupportTables();
                AppendSchemasClearResultText((!string.IsNullOrEmpty(tbSchemasClearResult.Text) ? "\r\n\r\n" : string.Empty) + 
                    "--------------------------------------------" + " (" + DateTime.Now + ")\r\n" +
                    "\r\n" + resultMessage);
                MessageBoxConstant.DeleteCompleted("таблиц схемы support");
            }
            catch (Exception ex)
            {
                MessageBoxConstant.ContactYourAdministratorMessage("Очистка таблиц схемы support прервана.\r\n" + ex.Message + "\r\n");
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnSchemasClearHelp_Click(object sender, EventArgs e)
        {
            // The text shows the current _maxAuditSchemaClearTillDate, so it reflects the limit
            // that OnLoad computed.
            MessageBoxConstant.HelpInformation("Информация по очистке таблиц",
                "По нажатию \"Очист. audit\" в схеме audit текущей бд очищаются все таблицы, относящиеся к аудиту изменений записей других таблиц, например public.account и т.д.\r\n" + "\r\n" +
                "По нажатию \"Очист. логи\" в схеме audit текущей бд очищаются все таблицы, относящиеся к логированию функций для статистики. Также туда входят и таблицы логирования РЕГЛАМЕНТНЫХ ПРОЦЕДУР, таких как перестройка дебиторки, оборотки, начисления и т.д.\r\n" + "\r\n" +
                "По нажатию \"Очист. support\" из схемы support текущей бд удаляются все таблицы, кроме некоторых нужных в текущий момент. (см. в коде sql функции)\r\n" + "\r\n" +
                "ОГРАНИЧЕНИЕ: из audit-а и логов функций можно удалять данные, которые были добавлены не позднее двух месяцев до месяца последнего начисления и не позднее 3 месяцев до текущего месяца. (не позднее " + _maxAuditSchemaClearTillDate.ToShortDateString() + ")"
                );
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
