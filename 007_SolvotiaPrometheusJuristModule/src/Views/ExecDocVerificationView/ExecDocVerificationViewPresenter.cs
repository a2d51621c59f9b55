/*
 * Presenter for the executive-document verification view: once the view is ready it pulls its
 * services from the work item hierarchy, and it then relays user actions from the view. It
 * switches the content workspace to a registered view, asks other modules to open a physical
 * person through a global event, and exports a verification table to Excel after renaming known
 * columns to readable headers. The Excel service is assigned only in OnViewReady, so ExportToExcel
 * relies on that having run first.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Solvotia.Prometheus.JuristModule.Views.ExecDocVerificationView
{
    public class ExecDocVerificationViewPresenter : Solvotia.Prometheus.Infrastructure.Interface.Presenter<IExecDocVerificationView>
    {
        #region Fields

        /// <summary>
        /// These public service fields stay null until OnViewReady assigns them.
        /// </summary>
        public Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist.ISuitService SuitService;
        public Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IUiDataSourceService DataSourceService;
        public Solvotia.Prometheus.Infrastructure.Interface.Services.ISettingService SettingService;
        private Solvotia.Prometheus.Infrastructure.Interface.Services.IExcelService _excelService;

        #endregion Fields

        #region Public Methods

        public override void OnViewReady()
        {
            // The data source and setting services come from the child work item registered as
            // "Solvotia.Prometheus.BillingCenterModule", not from this presenter's own work item.
            DataSourceService = this.WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IUiDataSourceService>();
            SuitService = WorkItem.Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist.ISuitService>();
            SettingService = this.WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.ISettingService>();
            _excelService = WorkItem.Services.Get<Solvotia.Prometheus.Infrastructure.Interface.Services.IExcelService>();

            base.OnViewReady();
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// view is a key into the work item's Items collection, and an unknown key does nothing. A
        /// found item is shown in the "ContentWorkspace" workspace only when its IsAllowedAccess
        /// flag is true.
        /// </summary>
        internal void SwitchContent(string view)
        {
            var smartPartInfo = this.WorkItem.Items.Get(view);
            if (smartPartInfo != null && (smartPartInfo as Solvotia.Prometheus.Infrastructure.Interface.PrometheusView).IsAllowedAccess)
            {
                this.WorkItem.Workspaces["ContentWorkspace"].Show(smartPartInfo);
            }
        }

        #endregion Internal Methods

        #region Other Methods

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// A null person shows a cancel message and stops. Otherwise the person is published on the
        /// root "PhysicalPersonViewOpen" topic with global scope, so subscribers in any module can
        /// react, and the second EventArgs value names this view as the source.
        /// </summary>
        public void OpenPhysicalPersonView(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.PhysicalPerson person)
        {
            if (person == null)
            {
                Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowCancel("Выделите физлицо из списка!");
                return;
            }

            var eventTopic = this.WorkItem.RootWorkItem.EventTopics["PhysicalPersonViewOpen"];
            eventTopic.Fire(this, new Solvotia.Prometheus.Infrastructure.Interface.EventArgs<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.PhysicalPerson>(person, "ExecDocVerificationViewOpen"), null, Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global);
        }

        /// <summary>
        /// Column names of the caller's table are renamed in place, so the table keeps the display
        /// headers after the export returns.
        /// </summary>
        public void ExportToExcel(DataTable table, string fileName)
        {
            // Maps database column names to Russian display headers. Several headers contain
            // Environment.NewLine, so they span two lines in the header cell.
            var nameImages = new Dictionary<string, string>
            {
                { "suit_id", "ID документа" },
                { "created",  string.Format("Дата{0}создания", Environment.NewLine) },
                { "created_by",  "Пользователем" },
                { "account_nf", "Лицевой счёт" },
                { "address", string.Format("Адрес{0}претензии", Environment.NewLine) },
                { "fio",  string.Format("ФИО ответчика",Environment.NewLine) },
                { "service_group", string.Format("Тепловой{0}район", Environment.NewLine)},
                { "suit_type", "Вид документа" },
                { "number_case_court", string.Format("Номер{0}судебного дела", Environment.NewLine) },
                { "writ_execution_number", string.Format("Номера{0}исполнительных листов", Environment.NewLine) },
                { "payment_period_start",  string.Format("Начало периода{0}образования задолженности", Environment.NewLine) },
                { "payment_period_end", string.Format("Конец периода{0}образования задолженности", Environment.NewLine) },
                { "monthes_cnt", "Всего месяцев" },
                { "debt", string.Format("Сумма претензии{0}реализация", Environment.NewLine) },
                { "duty", string.Format("Сумма претензии{0}судебные расходы", Environment.NewLine) },
                { "penalty", string.Format("Сумма претензии{0}пеня", Environment.NewLine) },
                { "debt_balance",  string.Format("Баланс претензии{0}реализация", Environment.NewLine) },
                { "duty_balance",string.Format("Баланс претензии{0}судебные расходы", Environment.NewLine) },
                { "penalty_balance", string.Format("Баланс претензии{0}пеня", Environment.NewLine) },
                { "suitstate", "Текущее состояние" },
                { "comments", "Комментарий" },
                { "is_old_suit", string.Format("Ручной{0}документ", Environment.NewLine) }
            };

            var name = string.Empty;
            foreach (DataColumn column in table.Columns)
            {
                name = String.Empty;
                // A column without an entry keeps its original name; for example, an extra "total"
                // column would be exported as "total".
                if (nameImages.TryGetValue(column.ColumnName, out name))
                {
                    column.ColumnName = name;
                }
            }

            var ds = new DataSet("FailVerificationSuits");
            // A DataTable can belong to only one DataSet, so a table that is already in another
            // set makes Add throw here, outside the try block.
            ds.Tables.Add(table);

            try
            {
                // Any exception during the write is shown through Informant.ShowError rather than
                // passed back to the view.
                _excelService.Ds2Excel(fileName, ds, true);
                Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowInformation("Выгрузка завершена",
                  String.Format("Данные выгружены в файл:{0}{1}", Environment.NewLine, fileName));
            }
            catch (Exception ex)
            {
                Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowError(ex);
            }
            finally
            {
                // FreeExcel is called whether the export succeeded or failed.
                _excelService.FreeExcel();
            }
        }

        #endregion Other Methods
    }
}
