/*
 * Hosts the suit-delay report screen: parameter controls on the left feed the presenter, which
 * returns a data table that is bound into an embedded report template and shown in the preview
 * control. The presenter is injected through a property and wired back to the view, then OnLoad
 * fills the suit-state list and switches the form into consolidated mode. The "all states"
 * checkbox chooses between a consolidated report with no filters and a detailed one filtered by
 * checked suit states and delay periods. Check handlers and context menus keep the generate button
 * enabled only when the chosen filters can yield a report.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI;
using FastReport;
using Npgsql;



namespace Solvotia.Prometheus.JuristModule.Views.SuitDelayReportView
{
    [SmartPart]
    public partial class SuitDelayReportView : PrometheusView, ISuitDelayReportView
    {
        #region Поля

        private Report frReport;
        private SuitDelayReportViewPresenter _presenter;

        #endregion
        
        #region Конструкторы

        public SuitDelayReportView() {
            InitializeComponent();
        } 

        #endregion

        #region Свойства

        /// <summary>
        /// The object builder creates a new presenter and assigns it here; the setter links the
        /// presenter back to this view, so this must happen before OnLoad uses _presenter.
        /// </summary>
        [CreateNew]
        public SuitDelayReportViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        } 

        #endregion

        #region Функции

        /// <summary>
        /// The presenter is told the view is ready before base loading, and the account picker
        /// needs its service from the presenter before SelectDefaultAddress can pick an address.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);

            ViewTitle = lblTitle.Text;
            // The data-actuality date defaults to yesterday, e.g. opening the form on the 15th
            // shows the 14th.
            dtpStart.Value = DateTime.Today.AddDays(-1);

            apAddress.AccountPickerService = _presenter.AcccounPickerService;
            apAddress.SelectDefaultAddress();
            
            FillSuitStates();
        } 
        #endregion


        #region Обработчики

        /// <summary>
        /// Builds the summary variant: the presenter gets true and null filter arrays, and a failed
        /// generation returns silently, leaving the viewer cleared by the click handler.
        /// </summary>
        private void GenerateConsolidatedReport()
        {
            bool generationSuccessfully;
            var reportTable = _presenter.GenerateReport(true, dtpStart.Value, apAddress.CurrentHeatRegion.Id, apAddress.SelectedAddress.AddressObject,
                                             null, null, out generationSuccessfully);

            if(!generationSuccessfully) return;

            frReport = new Report();
            frReport.Refresh();
            // The .frx template is read from the module assembly's embedded resources, found next
            // to the application's base directory.
            Stream stream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll")).GetManifestResourceStream("Solvotia.Prometheus.JuristModule.ReportTemplates.SuitDelayReport.frx");
            frReport.Load(stream);
            
            var pages = frReport.Pages.Cast<ReportPage>().ToList();
            // One template holds both layouts; the detailed page is removed so only the
            // consolidated page renders from "tabConsolidated".
            pages.FirstOrDefault(page => page.Name.Equals("pageDetailed")).Delete();

            frReport.RegisterData(reportTable, "tabConsolidated");
            frReport.Preview = frViewer;
            frReport.SetParameterValue("rpActualDate", dtpStart.Value);
            frReport.SetParameterValue("rpAddress", apAddress.SelectedAddress.AddressObject);


            // Toolbar, status bar and file name are set only when preparation succeeds; otherwise
            // the viewer stays blank with its bars hidden.
            if (frReport.Prepare())
            {
                frViewer.StatusbarVisible = true;
                frViewer.ToolbarVisible = true;
                frReport.FileName = "Сводная информация о движении исковых документов";
                frReport.ShowPrepared(false, this);
                frViewer.ZoomWholePage();
            }
        }

        /// <summary>
        /// Builds the filtered variant, passing the delay-period flags and the str_id of each
        /// checked suit state to the presenter.
        /// </summary>
        private void GenerateDetailedReport()
        {
            // string[] - массив дополнительных фильтров для фильтра типа состояния иска. 
            // bool[6] - массив дополнительных фильтров для шага срока простоя (см. checkBox-ы)
            var checkSearchFilters = new[] {cbDpOneWeek.Checked, cbDpOneMonth.Checked, cbDpThreeMonth.Checked, cbDpSixMonth.Checked, cbDpOneYear.Checked, cbDpOverOneYear.Checked};
            // Items in the checked list are SuitState objects, so each can be cast to read its
            // str_id.
            var additionalSearchStrFilters = new string[clbSuitStates.CheckedItems.Count];
            for (var counter = 0; counter < clbSuitStates.CheckedItems.Count; counter++)
                additionalSearchStrFilters[counter] = ((SuitState) clbSuitStates.CheckedItems[counter]).str_id;

            bool generationSuccessfully;
            var reportTable = _presenter.GenerateReport(false, dtpStart.Value, apAddress.CurrentHeatRegion.Id, apAddress.SelectedAddress.AddressObject,
                                             checkSearchFilters, additionalSearchStrFilters, out generationSuccessfully);

            if(!generationSuccessfully) return;

            // Unlike the consolidated path, an empty result is reported to the user rather than
            // showing an empty preview.
            if (generationSuccessfully && reportTable.Rows.Count.Equals(0))
            {
                Informant.ShowInformation("По указанным параметрам данные не найдены.");
                return;
            }

            frReport = new Report();
            frReport.Refresh();
            Stream stream = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll")).GetManifestResourceStream("Solvotia.Prometheus.JuristModule.ReportTemplates.SuitDelayReport.frx");
            frReport.Load(stream);

            var pages = frReport.Pages.Cast<ReportPage>().ToList();
            // Mirror of the consolidated path: the summary page is removed and the data is
            // registered as "tabDetailed".
            pages.FirstOrDefault(page => page.Name.Equals("pageConsolidated")).Delete();

            frReport.RegisterData(reportTable, "tabDetailed");
            frReport.Preview = frViewer;
            frReport.SetParameterValue("rpActualDate", dtpStart.Value);
            frReport.SetParameterValue("rpAddress", apAddress.SelectedAddress.AddressObject);

            if (frReport.Prepare())
            {
                frViewer.StatusbarVisible = true;
                frViewer.ToolbarVisible = true;
                frReport.FileName = "Информация о движении исковых документов";
                frReport.ShowPrepared(false, this);
                frViewer.ZoomWholePage();
            }
        }


        /// <summary>
        /// The viewer is emptied and its bars hidden first, so a failed or empty generation never
        /// leaves the previous report on screen.
        /// </summary>
        private void btGenerateReport_Click(object sender, EventArgs e)
        {
            frViewer.Clear();
            frViewer.StatusbarVisible = false;
            frViewer.ToolbarVisible = false;
            frViewer.Refresh();

            if (cbAllStates.Checked)
                GenerateConsolidatedReport();
            else
                GenerateDetailedReport();
        }

        private void UpdateReportViewer(DataSet reportData)
        {
            
        }

        #endregion

        #region Функции

        private long[] StrCheckedStates()
        {
            return clbSuitStates.CheckedItems.Cast<SuitState>().Select(checkedItem => checkedItem.suit_state_id).ToArray();
        }

        /// <summary>
        /// SetItemChecked raises ItemCheck for each item, so the generate-button rule is recomputed
        /// along the way.
        /// </summary>
        private void CheckAllStates(bool mode)
        {
            for (var i = 0; i < clbSuitStates.Items.Count; i++)
                clbSuitStates.SetItemChecked(i, mode);
        }

        /// <summary>
        /// The list is enabled and its checks are tied inversely: a disabled list has every state
        /// checked, an enabled one starts with none checked.
        /// </summary>
        private void SetStateListEnabled(bool iEnabled)
        {
            clbSuitStates.Enabled = iEnabled;
            CheckAllStates(!iEnabled);
        }

        /// <summary>
        /// States whose str_id is "created", "debt written off", "completed" or "deleted" are left
        /// out; a null str_id becomes "" and so falls to the default branch and is added.
        /// </summary>
        private void FillSuitStates()
        {
            var suitStates = _presenter.GetAllSuitStates();
            if (suitStates != null && suitStates.Count() > 0)
                foreach (var suitState in suitStates)
                {
                    switch (suitState.str_id ?? "")
                    {
                        case "created": break;
                        case "debt written off": break;
                        case "completed": break;
                        case "deleted": break;
                        default: clbSuitStates.Items.Add(suitState); break;
                    }
                }

            // Setting this to true raises CheckedChanged when it was false, which checks and
            // disables the state list and the delay-period boxes and enables the button, so the
            // form opens in consolidated mode.
            cbAllStates.Checked = true;
            SetStateListEnabled(!cbAllStates.Checked);
        }



        /// <summary>
        /// Обработка нажатия кнопки cbAllStates
        /// </summary>
        private void cbAllStates_CheckedChanged(object sender, EventArgs e)
        {
            // Leaving consolidated mode clears every state and delay-period check, so the user
            // must pick at least one of each before generating.
            SetStateListEnabled(!cbAllStates.Checked);
            SetChbDelayPeriod_CheckState(!cbAllStates.Checked);
            // This runs last because the item and checkbox handlers raised by the two calls above
            // set the button state in between; here consolidated mode always enables it and
            // detailed mode always starts disabled.
            btGenerateReport.Enabled = cbAllStates.Checked;
        }

        /// <summary>
        /// Установка состояния всех компонентов типа CheckBox группы gbDelayPeriod
        /// </summary>
        /// <param name="enabled">Компонент доступен?</param>
        private void SetChbDelayPeriod_CheckState(bool enabled)
        {
            // The chained assignment sets all six boxes to the opposite of the enabled flag, each
            // raising CheckStateChanged.
            cbDpOneWeek.Checked = cbDpOneMonth.Checked = cbDpThreeMonth.Checked = cbDpSixMonth.Checked =
                                  cbDpOneYear.Checked = cbDpOverOneYear.Checked = !enabled;

            gbDelayPeriod.Enabled = enabled;
        }

        private bool DelayPeriodBoxChecked()
        {
            return cbDpOneMonth.Checked || cbDpOneWeek.Checked || cbDpOneYear.Checked || cbDpOverOneYear.Checked ||
                   cbDpSixMonth.Checked || cbDpThreeMonth.Checked;
        }

        /// <summary>
        /// Обрабатывает нажатие CheckBox на ListBox clbSuitState
        /// </summary>
        private void clbSuitStates_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before CheckedItems changes, so on uncheck Count - 1 is the count
            // afterwards; e.g. with one state checked, unchecking it gives 0 and disables the
            // button.
            var allow = false;
            if (e.NewValue == CheckState.Unchecked)
            {
                if ((clbSuitStates.CheckedItems.Count - 1) != 0)
                    allow = true;
            }
            else
                allow = true;

            btGenerateReport.Enabled = allow && DelayPeriodBoxChecked();
        }

        private void cbDp_CheckStateChanged(object sender, EventArgs e)
        {
            // CheckStateChanged fires after the change, so the current checked-item count can be
            // used directly.
            btGenerateReport.Enabled = clbSuitStates.CheckedItems.Count > 0 && DelayPeriodBoxChecked();
        }


        #endregion


        #region Обработка формы

        /// <summary>
        /// Выход
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion

        #region Контекстное меню

        /// <summary>
        /// Обработчик вызова контекстного меню clbSuitStates
        /// </summary>
        private void cmSuitStatus_Opening(object sender, CancelEventArgs e)
        {
            // Items are rebuilt on every opening, replacing the designer's item, and each new
            // item's Tag carries the CheckState it applies.
            cmSuitStatus.Items.Clear();

            // An empty list also lands here, since zero checked items is tested before the
            // all-checked case.
            if (clbSuitStates.CheckedItems.Count.Equals(0))
            {
                var miCheckAll = new ToolStripMenuItem("Отметить всё") { Tag = CheckState.Checked };
                miCheckAll.Click += miSuitStatus_Click;
                cmSuitStatus.Items.Add(miCheckAll);
                return;
            }
            // All states checked: only the clear-all item is offered; a mixed selection falls
            // through and gets both items.
            if (clbSuitStates.CheckedItems.Count.Equals(clbSuitStates.Items.Count))
            {
                var miSetAllCheck = new ToolStripMenuItem("Убрать все флажки") { Tag = CheckState.Unchecked };
                miSetAllCheck.Click += miSuitStatus_Click;
                cmSuitStatus.Items.Add(miSetAllCheck);
                return;
            }

            var miCheckAll1 = new ToolStripMenuItem("Отметить всё") { Tag = CheckState.Checked };
            miCheckAll1.Click += miSuitStatus_Click;
            cmSuitStatus.Items.Add(miCheckAll1);
            var miNothing1 = new ToolStripMenuItem("Убрать все флажки") { Tag = CheckState.Unchecked };
            miNothing1.Click += miSuitStatus_Click;
            cmSuitStatus.Items.Add(miNothing1);
        }

        /// <summary>
        /// Обработчик события при котором компонентам X checkList-а устанавливается новое состояние
        /// </summary>
        private void miSuitStatus_Click(object sender, EventArgs e)
        {
            // Each SetItemCheckState raises ItemCheck, so the generate button is re-evaluated per
            // item.
            for (var i = 0; i < clbSuitStates.Items.Count; i++)
                clbSuitStates.SetItemCheckState(i, (CheckState) (((ToolStripMenuItem) sender).Tag));
        }

        /// <summary>
        /// Обработчик данных (срок простоя) контекстного меню
        /// </summary>
        private void cmDelayPeriod_Opening(object sender, CancelEventArgs e)
        {
            // Same three-case menu as for suit states: none checked, all six checked, or a mix.
            cmDelayPeriod.Items.Clear();

            if (!DelayPeriodBoxChecked())
            {
                var miCheckAll = new ToolStripMenuItem("Отметить всё") { Tag = CheckState.Checked };
                miCheckAll.Click += miDelayPeriod_Click;
                cmDelayPeriod.Items.Add(miCheckAll);
                return;
            }
            if (cbDpOneWeek.Checked && cbDpOneMonth.Checked && cbDpThreeMonth.Checked && cbDpSixMonth.Checked &&
                cbDpOneYear.Checked && cbDpOverOneYear.Checked)
            {
                var miUncheckAll = new ToolStripMenuItem("Убрать все флажки") { Tag = CheckState.Unchecked };
                miUncheckAll.Click += miDelayPeriod_Click;
                cmDelayPeriod.Items.Add(miUncheckAll);
                return;
            }

            var miCheckAll1 = new ToolStripMenuItem("Отметить всё") { Tag = CheckState.Checked };
            miCheckAll1.Click += miDelayPeriod_Click;
            cmDelayPeriod.Items.Add(miCheckAll1);
            var miNothing1 = new ToolStripMenuItem("Убрать все флажки") { Tag = CheckState.Unchecked };
            miNothing1.Click += miDelayPeriod_Click;
            cmDelayPeriod.Items.Add(miNothing1);
        }

        /// <summary>
        /// Обработчик события при котором компонентам CheckBox группы gbDelayPeriod устанавливается новое состояние
        /// </summary>
        private void miDelayPeriod_Click(object sender, EventArgs e)
        {
            // The target state comes from the clicked item's Tag, set when the menu was built in
            // cmDelayPeriod_Opening.
            cbDpOneWeek.CheckState = cbDpOneMonth.CheckState = cbDpThreeMonth.CheckState = cbDpSixMonth.CheckState =
                                     cbDpOneYear.CheckState = cbDpOverOneYear.CheckState =
                                                              (CheckState) (((ToolStripMenuItem) sender).Tag);
        }

        #endregion
    }
}
