/*
 * Drives the jurist module's work item. Run registers the services, fetches the action catalog,
 * adds ModuleActions, caches the view list, builds the navigation menus and then executes
 * "ShowHomeView". The Юрист menu is built from "ViewId|Title" strings. Its clickable items call
 * MenuSubitemClickHandler, which asks ISwitchContentService to switch content and then highlights
 * the chosen path through SetMenusColor. The Окно menu is rebuilt each time it opens, from the
 * views open in the content workspace, and always ends with a screenshot entry.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI.Services;
using Solvotia.Prometheus.JuristModule.WorkItemControllers;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.UI.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Constants;
using Solvotia.Prometheus.JuristModule.Services;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using IReportService = Solvotia.Prometheus.JuristModule.Interface.Services.IReportService;

namespace Solvotia.Prometheus.JuristModule
{
    /// <summary>
    /// Предоставляет контроллер для модуля Юристы.
    /// </summary>
    public class ModuleController : WorkItemController
    {
        /// <summary>
        /// Запустить
        /// </summary>
        public override void Run()
        {
            // Services are registered first, so the IAdminService lookup in FillNavigationMenu
            // finds the AdminService registered here.
            AddServices();

            // The true argument makes a missing catalog an exception rather than a null that would
            // only fail later in ExecuteAction.
            actionCatalog = WorkItem.Services.Get<IActionCatalogService>(true);
            RegisterActions();

            // This must be set before FillNavigationMenu, because CreateSubMenuItem looks up view
            // ids in this list.
            this._fullViewNames = ViewNames.FullViewsList;

            FillNavigationMenu();

            // This runs last, after the menus exist.
            ExecuteAction();
        }

        #region Private и protected методы

        /// <summary>
        /// Регистрация действий (actions) которые будут выполняться объектами.
        /// </summary>
        private void RegisterActions()
        {
            // ModuleActions gets its WorkItem property through service dependency injection when
            // it is added here.
            WorkItem.Items.AddNew<ModuleActions>();
        }

        /// <summary>
        /// Выполняет действие.
        /// </summary>
        private void ExecuteAction()
        {
            // The action goes through the catalog, so registered conditions are consulted.
            // ModuleActionCondition reaches its default case for this name and returns true.
            actionCatalog.Execute("ShowHomeView", WorkItem, this, null);
        }

        /// <summary>
        /// Builds a menu item only for a view that ViewClassInfo lists by name. Otherwise the
        /// method returns null.
        /// </summary>
        private ToolStripMenuItem CreateSubMenuItem(string viewConstName)
        {
            ToolStripMenuItem toolStripMenuItem = null;
            // Both lookups take the whole "Name|Title" string, for example "DebtorsView|Список
            // должников".
            string viewId = ViewNames.ViewId(viewConstName);
            string title = ViewNames.ViewTitle(viewConstName);

            if (this._fullViewNames.Exists(s => s.Name == viewId))
            {
                // If the title is empty, the text falls back to the ClassName of the matching view
                // entry.
                string toolStripMenuItemText =
                    !string.IsNullOrEmpty(title)
                        ? title
                        : this._fullViewNames.Find(s => s.Name == viewId).ClassName;

                // The Tag holds the view id, which MenuSubitemClickHandler checks against the view
                // list and passes on as the content to show.
                toolStripMenuItem = new ToolStripMenuItem(toolStripMenuItemText) { Tag = viewId };
            }
            return toolStripMenuItem;
        }

        /// <summary>
        /// Создание toolStripMenuItem для обработок из функции перечисления.
        /// </summary>
        private ToolStripMenuItem CreateProcessingMenuItem(string processingFunctionName)
        {
            // The Tag becomes the processing function name. Because that name is not in the view
            // list, MenuSubitemClickHandler takes its processing branch for these items.
            string processingFunction = ProcessingsFunctionNames.ProcessingFunctionName(processingFunctionName);
            string processingDescription = ProcessingsFunctionNames.ProcessingDescription(processingFunctionName);
            // If the description is empty, the whole argument string is shown as the text.
            return new ToolStripMenuItem(string.IsNullOrEmpty(processingDescription) ? processingFunctionName : processingDescription) { Tag = processingFunction };
        }

        private void FillNavigationMenu()
        {
            // Without a "MainMenu" on the root work item, neither the Юрист menu nor the Окно menu
            // is added.
            MenuStrip rootMenu = this.WorkItem.RootWorkItem.Items.Get<MenuStrip>("MainMenu");
            if (rootMenu == null)
                return;

            // Пункт меню Юрист 
            ToolStripMenuItem yuristMenu = new ToolStripMenuItem("Юрист");
            // Clicked children pass this Tag as the second SwitchContentEventArgs argument, either
            // directly or through a "-1" group.
            yuristMenu.Tag = "SuitWorkItemController";
            yuristMenu.ForeColor = PrometheusColor.NavigationMenuForeColor;

            // Подпункты Юрист
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("DebtorsView|Список должников"));
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("SuitRegistryView|Реестр исков"));
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("BatchPleaView|Массовая печать исковых пакетов"));
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("CreateSuitManualView|Формирование исков (ручной режим)"));
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("CombiningIndividualDataView|Объединение данных физлиц"));
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("ReservationToCourtView|Карантин лицевых счетов"));
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("ExecDocVerificationView|Сверка исполнительных производств ОСП"));
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("EnforcementProceedingsRegisterView|Печать заявлений «о возбуждении исполнительного производства»"));
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("WriteoffDocumentView|Реестры на списание"));
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("DebtWriteoffView|Списание дебиторской задолженности"));

            // Пункт меню Отчеты
            ToolStripMenuItem reportMenu = new ToolStripMenuItem("Отчёты");
            // "-1" marks a group item that only opens a submenu. The wiring loop below attaches
            // handlers to its children instead of to the group.
            reportMenu.Tag = "-1";
            reportMenu.DropDownItems.Add(CreateSubMenuItem("DebitStructAnalyzeView|Структура задолженности по счету"));
            reportMenu.DropDownItems.Add(CreateSubMenuItem("DebtWorkReportView|Анализ дебеторской задолженности"));
            reportMenu.DropDownItems.Add(CreateSubMenuItem("DebtByLawsuitInfoView|Информация о дебеторской задолженности с учётом исковой работы"));
            reportMenu.DropDownItems.Add(CreateSubMenuItem("SuitWorkReportView|Отчет по исковой работе"));
            reportMenu.DropDownItems.Add(CreateSubMenuItem("SuitPaymentsReportView|Отчет по оплатам исков"));
            reportMenu.DropDownItems.Add(CreateSubMenuItem("PaymentsBySanctionTypeReportView|Информация о поступлении денежных средств по исполнительным листам"));
            reportMenu.DropDownItems.Add(CreateSubMenuItem("WorkDeskView|Перечень исковых заявлений с истекшими сроками обработки"));
            reportMenu.DropDownItems.Add(CreateSubMenuItem("SuitDelayReportView|Информация о движении записей исков"));
            reportMenu.DropDownItems.Add(CreateSubMenuItem("ReturnWithoutPerformingReportView|Реестр актов о невозможности взыскания задолженности"));
            // Reports sit one level deeper than the other entries, so their handler reads the
            // controller tag from the grandparent item.
            yuristMenu.DropDownItems.Add(reportMenu);

            // Пункт меню Обработки
            ToolStripMenuItem processingMenu = new ToolStripMenuItem("Обработки");
            processingMenu.Tag = "-1";
            // These strings go through ProcessingsFunctionNames rather than ViewNames, so their
            // Tag is a function name and not a view id.
            processingMenu.DropDownItems.Add(CreateProcessingMenuItem("jurist.processing_addresses_search_of_debtors_list|Поиск адресов имущественного списка должников ОСП"));
            processingMenu.DropDownItems.Add(CreateProcessingMenuItem("jurist.processing_show_current_debt_of_debtors_list|Установка текущего дебета по списку должников ОСП"));
            yuristMenu.DropDownItems.Add(processingMenu);

            // Пункт меню Настройки
            yuristMenu.DropDownItems.Add(CreateSubMenuItem("JuristEditorSettingsView|Настройки модуля «Юрист»"));

            // Only two levels are wired. Direct items get the click handler, and the children of
            // "-1" groups get it one level down.
            foreach (ToolStripMenuItem toolStripMenuItem in yuristMenu.DropDownItems)
            {
                toolStripMenuItem.ForeColor = PrometheusColor.NavigationMenuForeColor;
                // The Settings entry has a view id Tag, so it is wired directly like the other
                // leaf items.
                if ((string)toolStripMenuItem.Tag != "-1")
                {
                    toolStripMenuItem.Click += new EventHandler(MenuSubitemClickHandler);
                }
                else
                {
                    foreach (ToolStripMenuItem submenuItem in toolStripMenuItem.DropDownItems)
                    {
                        submenuItem.ForeColor = PrometheusColor.NavigationMenuForeColor;
                        submenuItem.Click += new EventHandler(MenuSubitemClickHandler);
                    }
                }
            }

            // The cast relies on AddServices having registered the concrete AdminService under
            // IAdminService on this work item.
            AdminService adminService = (AdminService)this.WorkItem.Services.Get<IAdminService>();
            // InspectMenu decides whether the Юрист menu appears at all. The Окно menu below is
            // added either way.
            if (adminService.InspectMenu(yuristMenu))
            {
                rootMenu.Items.Add(yuristMenu);
            }

            //Пункт меню "Окно"
            ToolStripMenuItem viewsMenu = new ToolStripMenuItem("Окно");
            viewsMenu.Tag = "-1";
            viewsMenu.ForeColor = PrometheusColor.NavigationMenuForeColor;
            // Items are rebuilt on every opening, so the list always matches the views open at
            // that moment.
            viewsMenu.DropDownOpening += new EventHandler(viewsMenu_DropDownOpening);
            rootMenu.Items.Add(viewsMenu);
        }

        private void viewsMenu_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripMenuItem rootMenu = (ToolStripMenuItem)sender;

            DeckWorkspace contentWorkspace = WorkItem.RootWorkItem.Items.Get<DeckWorkspace>("ContentWorkspace");

            // If no view is active, the placeholder name matches no item, so the highlight step
            // below finds nothing.
            PrometheusView activeView = (PrometheusView)contentWorkspace.ActiveSmartPart;
            var viewName = (activeView == null) ? "<not found>" : activeView.ViewInfo.Name;
            // Clearing also removes the screenshot entry from the previous opening, which is added
            // again at the end.
            rootMenu.DropDownItems.Clear();

            int iter = 0;

            foreach (PrometheusView v in contentWorkspace.SmartParts)
            {
                // Only the last ten smart parts qualify. With 13 parts, iter values 0 to 2 give
                // 13, 12 and 11, which are skipped. Iter 3 gives 10, so parts 3 to 12 are listed.
                // Once a part passes, every later part passes too, because iter never decreases.
                if (contentWorkspace.SmartParts.Count - iter <= 10)
                {
                    var itemViewName = v.ViewInfo.Name;

                    // Service views take up a place in the window but get no item, so the menu can
                    // list fewer than ten views.
                    if (v.IsServiceView)
                    {
                        continue;
                    }

                    // The item's Name is the view's name, which is the key used below to find the
                    // active view's item.
                    ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem((v).ToString(), null, viewMenuItem_Click, itemViewName);
                    // The Tag holds the view object itself, which viewMenuItem_Click hands to the
                    // workspace to show.
                    toolStripMenuItem.Tag = v;
                    toolStripMenuItem.ForeColor = PrometheusColor.NavigationMenuForeColor;

                    rootMenu.DropDownItems.Add(toolStripMenuItem);
                }
                iter++;
            }

            if (contentWorkspace.ActiveSmartPart != null && !((PrometheusView)contentWorkspace.ActiveSmartPart).IsServiceView)
            {
                // Looking up by Name returns null when the active view fell outside the last ten,
                // and then nothing is highlighted.
                ToolStripMenuItem activeMenuItem = (ToolStripMenuItem)(rootMenu.DropDownItems[viewName]);
                if (activeMenuItem != null)
                {
                    // In this mode only the Окно siblings are reset, so the highlight in the main
                    // navigation stays as it was.
                    SetMenusColor(activeMenuItem, true);
                }
            }

            ToolStripMenuItem viewMenuCreateScreenshot = new ToolStripMenuItem("Снимок экрана", null, viewMenuCreateScreenshot_Click);
            viewMenuCreateScreenshot.ForeColor = PrometheusColor.NavigationMenuForeColor;

            rootMenu.DropDownItems.Add(viewMenuCreateScreenshot);
        }

        private void viewMenuCreateScreenshot_Click(object sender, EventArgs e)
        {
            // The first open form is refreshed before the capture, so the picture shows its
            // current state.
            if (Application.OpenForms.Count > 0)
            {
                Application.OpenForms[0].Refresh();
            }

            // A message is shown only when a path comes back. An empty or null path produces no
            // message.
            string path = Informant.CreateScreenshot();

            if (!string.IsNullOrEmpty(path))
            {
                Informant.ShowInformation(
                    "Снимок экрана",
                    string.Format("Файл снимка находится по пути:{0}{1}", Environment.NewLine, path));
            }
        }

        private void viewMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;

            // Окно view items always carry a Tag. The screenshot item has its own handler and
            // never reaches this method.
            if (menuItem.Tag == null)
            {
                return;
            }

            DeckWorkspace contentWorkspace = WorkItem.RootWorkItem.Items.Get<DeckWorkspace>("ContentWorkspace");
            contentWorkspace.Show(menuItem.Tag);
        }

        private void MenuSubitemClickHandler(object sender, EventArgs e)
        {
            ToolStripMenuItem menuSubitem = (ToolStripMenuItem)sender;

            // View items go to the billing center module with the controller tag. For a direct
            // child of Юрист that tag is its parent's; for a child of Отчёты the parent's "-1" is
            // skipped in favour of the grandparent's.
            if (ViewNames.FullViewsList.Exists(s => s.Name == (string)menuSubitem.Tag))
            {
                WorkItem.RootWorkItem.Services.Get<ISwitchContentService>().SwitchContent(new SwitchContentEventArgs(
                    "Solvotia.Prometheus.BillingCenterModule",
                    (string)menuSubitem.OwnerItem.Tag != "-1"
                        ? ((string)menuSubitem.OwnerItem.Tag)
                        : (string)menuSubitem.OwnerItem.OwnerItem.Tag,
                    (string)menuSubitem.Tag));
            }
            else
            {
                // Processing items always sit under Обработки, so the grandparent is Юрист. The
                // extra "Processings" argument is sent along with the function name.
                WorkItem.RootWorkItem.Services.Get<ISwitchContentService>().SwitchContent(new SwitchContentEventArgs(
                    "Solvotia.Prometheus.JuristModule",
                    (string)menuSubitem.OwnerItem.OwnerItem.Tag,
                    (string)menuSubitem.Tag,
                    new object[] { "Processings" }));
            }

            // The highlight runs after the switch request, whatever the switch service did with
            // it.
            SetMenusColor(menuSubitem);
        }

        /// <summary>
        /// Highlights the chosen item. From the navigation menu, every item down to the third level
        /// is reset first. Then the direct owner and the item itself are colored. For example,
        /// clicking a report colors Отчёты and that report, while Юрист stays plain.
        /// </summary>
        private void SetMenusColor(ToolStripMenuItem menuSubitem, bool fromViewsMenu = false)
        {
            MenuStrip rootMenu = this.WorkItem.RootWorkItem.Items.Get<MenuStrip>("MainMenu");

            if (!fromViewsMenu)
            {
                foreach (ToolStripMenuItem toolStripMenuItem in rootMenu.Items)
                {
                    toolStripMenuItem.BackColor = PrometheusColor.NavigationMenuBackColor;
                    foreach (ToolStripMenuItem submenuItem in toolStripMenuItem.DropDownItems)
                    {
                        if (!fromViewsMenu)
                        {
                            submenuItem.BackColor = PrometheusColor.NavigationMenuBackColor;
                        }
                        foreach (ToolStripMenuItem subItem in submenuItem.DropDownItems)
                        {
                            subItem.BackColor = PrometheusColor.NavigationMenuBackColor;
                        }
                    }
                }
            }

            // Only the direct owner is colored, not the whole chain up to the top-level item.
            if (menuSubitem.OwnerItem != null && !fromViewsMenu)
            {
                menuSubitem.OwnerItem.BackColor = PrometheusColor.NavigationMenuSelectedItemColor;
            }
            if (menuSubitem.OwnerItem != null)
            {
                if (fromViewsMenu)
                {
                    // From the Окно menu, only the siblings under the same owner are reset before
                    // the item is colored.
                    foreach (ToolStripMenuItem subItem in ((ToolStripMenuItem)menuSubitem.OwnerItem).DropDownItems)
                    {
                        subItem.BackColor = PrometheusColor.NavigationMenuBackColor;
                    }
                }
            }
            menuSubitem.BackColor = PrometheusColor.NavigationMenuSelectedItemColor;
        }

        /// <summary>
        /// Each implementation is registered under its interface on this module work item.
        /// IReportService here is the module's own interface, chosen by the using alias.
        /// </summary>
        private void AddServices()
        {
            AddService<SuitService, ISuitService>();
            AddService<ExcelService, Solvotia.Prometheus.Infrastructure.Interface.Services.IExcelService>();
            AddService<ReportService, IReportService>();
            AddService<ServiceGroupService, IServiceGroupService>();
            AddService<AdminService, IAdminService>();
            AddService<SettingService, ISettingService>();
            AddService<DocumentService, IDocumentService>();
        }

        /// <summary>
        /// Set in Run and used by ExecuteAction.
        /// </summary>
        private IActionCatalogService actionCatalog;
        /// <summary>
        /// Set in Run from ViewNames.FullViewsList and read by CreateSubMenuItem.
        /// </summary>
        private List<ViewClassInfo> _fullViewNames;

        #endregion
    }
}
