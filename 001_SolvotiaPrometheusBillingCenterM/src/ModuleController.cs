/*
 * Starts the billing center module. Run registers the module's services and actions, passes the
 * full view list to the admin service, builds the main-menu navigation from a fixed table of
 * controller groups and "ViewId|Title" entries, and then creates and runs the account work item
 * once, opening its account editor. Each top menu item keeps a controller name in its Tag and each
 * leaf keeps a view id. Clicking a leaf sends both to the switch-content service and highlights
 * the choice. SwitchContent events are handled on the UI thread and passed on to the action
 * catalog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.WorkItemControllers;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;
using Solvotia.Prometheus.Infrastructure.UI.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;


namespace Solvotia.Prometheus.BillingCenterModule
{
    public class ModuleController : WorkItemController
    {
        /// <summary>
        /// Filled in Run with the ensure-exists flag set, so a missing action catalog service stops
        /// Run there. OnSwitchContent also uses this field, so it depends on Run having set it.
        /// </summary>
        private IActionCatalogService _actionCatalog;
        /// <summary>
        /// Read only after AddServices has registered AdminService under IAdminService, so the
        /// lookup finds the module's own registration.
        /// </summary>
        private IAdminService _adminService;
        /// <summary>
        /// Describes one top-level menu group. ControllerName goes into the group item's Tag and
        /// becomes the controller part of a switch request. ControllerViews holds "ViewId|Title"
        /// strings. ChildNodes, when set, become nested groups one level down.
        /// </summary>
        private class MenuMap
        {
            public string ControllerName { get; set; }
            public string Description { get; set; }
            public string[] ControllerViews { get; set; }
            public MenuMap[] ChildNodes { get; set; }
        }

        /// <summary>
        /// The known views from ViewNames.FullViewsList. CreateSubMenuItem keeps only entries whose
        /// id is in this list and takes the fallback menu text from it, so the list must be filled
        /// before the menu is built.
        /// </summary>
        private List<ViewClassInfo> _fullViewNames;

        /// <summary>
        /// The order of calls matters. Services are registered before IAdminService is fetched, and
        /// _fullViewNames is set before FillNavigationMenu reads it through CreateSubMenuItem.
        /// </summary>
        public override void Run()
        {
            _actionCatalog = WorkItem.Services.Get<IActionCatalogService>(true);
            AddServices();
            RegisterActions();
            _adminService = WorkItem.Services.Get<IAdminService>();
            _fullViewNames = ViewNames.FullViewsList;
            // Each view goes to the admin service as one "Name|DetailsName" string; a view with
            // Name "A" and DetailsName "B" is sent as "A|B".
            _adminService.VerifyExistenceViews(_fullViewNames.ConvertAll(item => $"{item.Name}|{item.DetailsName}").ToArray());
            ExtendMenu();
            ExtendToolStrip();
            FillNavigationMenu();
            // If a work item named "AccountWorkItemController" already exists, Run stops here, so
            // a second Run adds no second account work item and does not reopen the editor. The
            // navigation menu has already been built by this point.
            if (WorkItem.WorkItems.Get("AccountWorkItemController") != null)
                return;
            var controller = WorkItem.WorkItems.AddNew<ControlledWorkItem<AccountWorkItemController>>("AccountWorkItemController");
            // The controller is started before the action runs. The new work item is then passed
            // as the target of "ShowAccountEditorViewEditor".
            controller.Controller.Run();
            _actionCatalog.Execute("ShowAccountEditorViewEditor", controller, this, null);
        }

        /// <summary>
        /// Registers each implementation under its interface on the module's work item.
        /// FillNavigationMenu later casts the IAdminService it gets back to AdminService, and that
        /// cast relies on the registration made here.
        /// </summary>
        private void AddServices()
        {
            AddService<AdminService, IAdminService>();
            AddService<SettingService, ISettingService>();
            AddService<AddressObjectService, IAddressObjectService>();
            AddService<CompanyObjectService, ICompanyObjectService>();
            AddService<AccountNumberService, IAccountNumberService>();
            AddService<UIDataSourceService, IUiDataSourceService>();
            AddService<ExcelService, IExcelService>();
            AddService<ServiceGroupService, IServiceGroupService>();
            // The references and the recalculation read the penalty service from the module's work item.
            AddService<Infrastructure.Library.Services.Penalty.PenaltyService, Infrastructure.Interface.Services.Penalty.IPenaltyService>();
        }

        /// <summary>
        /// Builds one clickable entry for a "ViewConst|Title" constant. Returns null when the view
        /// id is not in _fullViewNames, so unknown screens get no menu entry.
        /// </summary>
        private ToolStripMenuItem CreateSubMenuItem(string viewConstName)
        {
            var viewId = ViewNames.ViewId(viewConstName);
            if (!_fullViewNames.Exists(s => s.Name == viewId))
            {
                return null;
            }
            var viewTitle = ViewNames.ViewTitle(viewConstName);
            // An empty or null title falls back to the ClassName of the matching view entry. Find
            // cannot return null here, because Exists has just matched the same id.
            var menuText = string.IsNullOrEmpty(viewTitle) ? _fullViewNames.Find(s => s.Name == viewId).ClassName : viewTitle;
            var mi = new ToolStripMenuItem
            {
                Text = menuText,
                ForeColor = PrometheusColor.NavigationMenuForeColor,
                Tag = viewId,
            };
            mi.Click += MenuSubitemClickHandler;
            return mi;
        }

        private void RegisterActions()
        {
            WorkItem.Items.AddNew<ModuleActions>();
        }

        private void ExtendMenu()
        {
        }

        private void ExtendToolStrip()
        {

        }

        private void FillNavigationMenu()
        {

            // If the root work item has no "MainMenu" strip, nothing is built and the module adds
            // no navigation menu.
            var menu = WorkItem.RootWorkItem.Items.Get<MenuStrip>("MainMenu");
            if (menu == null)
                return;
            // Top-level groups are added in the order of this table. Within each group, entries
            // keep the order of ControllerViews, less any that CreateSubMenuItem turns down.
            var mappings = new[]
                {
                    new MenuMap
                    {
                        ControllerName = "AccountWorkItemController",
                        Description = "Абоненты",
                        ControllerViews = new[]
                            {
                                "AccountEditorView|Редактор ЛС",
                                "NewAccountView|Новый ЛС",
                                "AccountDebitTypeView|Дебиторская задолженность",
                                "DebitContractView|Соглашение о рассрочке",
                                "OwnershipformView|Форма собственности",
                                "CollectorAgencyContractPeriodView|Долг в коллекторском агентстве",
                                "ServicesTriggerView|Массовое отключение/включение услуг",
                                "ChangeAccountPersonView|Смена отв. кв.съемщика",
                                "ChangeAccountPersonSameAccountView|Смена ФИО отв. кв.съемщика",
                                "SquareEditorView|Площади",
                                "RegistrationView|Регистрация",
                                "CounterEditView|ИПУ",
                                "CounterGroupEditView|Групповые счетчики",
                                "ServiceUsageVolumesView|Объемы потребления услуг",
                                "ServicesAndUtilitiesEditorView|Услуги и Благоустройства",
                            }
                    },
                    new MenuMap
                    {
                        ControllerName = "ExchangeWorkItemController",
                        Description = "Обмен",
                        ControllerViews = new[]
                            {
                                "ExchangeView|Обмен данными",
                                "Exchange1CView|Обмен данными 1С",
                                "ExchangeByTemplateView|ГИС ЖКХ: Обмен данными через шаблоны",
                                "CounterRegistrationImportView|Счётчики - Импорт показаний",
                                "CountersRegisterExportView|Счётчики - Экспорт реестра ИПУ",
                                "ImportAutodialView|Обработка файла автодозвона населению",
                            }
                    },
                    new MenuMap
                    {
                        ControllerName = "BankingWorkItemController",
                        Description = "Банк",
                        ControllerViews = new[]
                            {
                                "PaymentRegisterJournalView|Журнал реестров оплат",
                                "CalculationView|Начисления",
                                "RecalculationView|Автоматические перерасчеты",
                                "RecalculationByFactorView|Перерасчёты по коэффициенту",
                                "RegistersView|Журнал перерасчетов",
                                "PenaltyRegisterView|Начисление пени",
                                "Payment2SuitLinkView|Привязка оплат к искам",
                            }
                    },
                    new MenuMap
                    {
                        ControllerName = "CountersWorkItemController",
                        Description = "Счётчики",
                        ControllerViews = new[]
                            {
                                "CounterMeterView|Массовый редактор показаний счетчиков",
                                "PublicHouseCounterView|ОДПУ",
                                "HouseServiceView|Общедомовые услуги",
                            }
                    },
                    new MenuMap
                    {
                        ControllerName = "ReportWorkItemController",
                        Description = "Отчеты",
                        ControllerViews = new[]
                            {
                                "ReportListView|Список",
                                "CustomReportView|Генератор отчетов",
                                "BillView|Квитанция",
                                "FineView|Квитанция и Предупреждения по Пене",
                                "DeptWarningsView|Предупреждения",
                                "Debtor4gvsView|Предупреждения для принудительного отключения услуги",
                                "CollectorAgencyWarningsView|Квитанции для коллекторского агентства",
                                "DebtorInventoryView|Инвентаризация расчетов по дебиторской задолженности",
                                "DatabaseJobView|Процедуры обработки БД",
                            }
                    },
                    new MenuMap
                    {
                        ControllerName = "ReferencesWorkItemController",
                        Description = "Справочники",
                        ControllerViews = new[]
                            {
                                "PaymentWayView|Способы оплат",
                                "HouseRegionTempValuesView|Температурные параметры окружающей среды",
                                "RateView|Тарифы",
                                "AddQuotaView|Нормативы",
                                "AddQuotaElectricView|Нормативы-электричество",
                                "PhysicalPersonView|Физ. лица",
                                "AddressEditView|Редактор адресов",
                                "BillSettingsView|Настройки отчетов",
                                "DebitTypeView|Типы дебиторской задолженности",
                                "CompanyObjectLinkView|Группы адресов",
                                "ArchivalServicesView|Архивные услуги",
                                "AddressHouseDetailView|Редактор описания дома",
                                "DocumentView|Нормативные документы/акты",
                                "ApplicationVersionView|История версий ИС «Прометей»",
                                "HeatingSeasonView|Отопительные сезоны",
                                "RefinancingRatesView|Ставки рефинансирования ЦБ",
                            }
                    },
                    new MenuMap
                    {
                        ControllerName = "AdministrationWorkItemController",
                        Description = "Администратор",
                        ControllerViews = new[]
                            {
                                "UsersView|Пользователи, права доступа",
                                "UsersOperationsView|Отчеты о действиях пользователей",
                                "ChargeDateView|Закрытие периодов",
                                "ProductionCalendarView|График рабочих и праздничных дней",
                            }
                    },
                };
            foreach (var mapping in mappings)
            {
                var mi = new ToolStripMenuItem
                {
                    Text = mapping.Description,
                    Tag = mapping.ControllerName,
                    ForeColor = PrometheusColor.NavigationMenuForeColor,
                };
                // Screens that CreateSubMenuItem does not know (null) are left out of the menu.
                mi.DropDownItems.AddRange(mapping.ControllerViews.Select(CreateSubMenuItem).Where(item => item != null).Cast<ToolStripItem>().ToArray());
                // Only the reports group gets the extra debtor-report submenu. Its Tag is again
                // "ReportWorkItemController", so a click on one of its entries switches content
                // under the reports controller.
                if (mapping.ControllerName == "ReportWorkItemController")
                {
                    var submi = new ToolStripMenuItem("Отчёты по Дебиторской задолженности")
                    {
                        Tag = "ReportWorkItemController",
                        ForeColor = PrometheusColor.NavigationMenuForeColor,
                    };
                    submi.DropDownItems.Add(CreateSubMenuItem("DebtorView|Отчет о дебиторской задолженности"));
                    submi.DropDownItems.Add(CreateSubMenuItem("DebtorAggView|Отчет о дебиторской задолженности (сводный)"));
                    submi.DropDownItems.Add(CreateSubMenuItem("DebtorEmployeesView|Отчет о дебиторской задолженности сотрудников"));
                    submi.DropDownItems.Add(CreateSubMenuItem("DebtorTypeBaseView|Отчет о изменении дебиторской задолженности"));
                    // Sets the fore color again on the report entries already in the group. This
                    // loop runs before submi is added, and submi sets its own color in its
                    // initializer.
                    foreach (ToolStripMenuItem smi in mi.DropDownItems)
                    {
                        smi.ForeColor = PrometheusColor.NavigationMenuForeColor;
                    }
                    // The debtor submenu is added last, after the regular report entries.
                    mi.DropDownItems.Add(submi);
                }
                // No entry in the table above sets ChildNodes, so this branch adds nothing today.
                // For a child group, each leaf's parent is miInner, so its clicks use the child's
                // ControllerName.
                if (mapping.ChildNodes != null)
                {
                    foreach (var innerMapping in mapping.ChildNodes)
                    {
                        var miInner = new ToolStripMenuItem
                        {
                            Text = innerMapping.Description,
                            Tag = innerMapping.ControllerName,
                            ForeColor = PrometheusColor.NavigationMenuForeColor,
                        };
                        miInner.DropDownItems.AddRange(innerMapping.ControllerViews.Select(CreateSubMenuItem)
                            .Where(item => item != null).Cast<ToolStripItem>().ToArray());
                        mi.DropDownItems.Add(miInner);
                    }
                }
                // The whole group is added to the main menu only when InspectMenu returns true for
                // it. Otherwise the group and all its entries are left out.
                if (((AdminService)WorkItem.Services.Get<IAdminService>()).InspectMenu(mi))
                {
                    menu.Items.Add(mi);
                }
            }
        }

        /// <summary>
        /// Builds the switch request from the module name, the parent item's Tag and the clicked
        /// item's Tag. For example, "Тарифы" under "Справочники" sends
        /// "ReferencesWorkItemController" with the RateView id. For a debtor report, the parent is
        /// the debtor submenu, whose Tag is "ReportWorkItemController".
        /// </summary>
        private void MenuSubitemClickHandler(object sender, EventArgs e)
        {
            var it = (ToolStripMenuItem)sender;
            WorkItem.RootWorkItem.Services.Get<ISwitchContentService>().SwitchContent(new SwitchContentEventArgs("Solvotia.Prometheus.BillingCenterModule", (string)it.OwnerItem.Tag, (string)it.Tag));
            var mainMenu = WorkItem.RootWorkItem.Items.Get<MenuStrip>("MainMenu");
            // Resets the back color of every main-menu item, three levels deep, so that only the
            // new choice stays highlighted.
            foreach (ToolStripMenuItem topMenu in mainMenu.Items)
            {
                topMenu.BackColor = PrometheusColor.NavigationMenuBackColor;
                foreach (ToolStripMenuItem mi in topMenu.DropDownItems)
                {
                    mi.BackColor = PrometheusColor.NavigationMenuBackColor;
                    foreach (ToolStripMenuItem submi in mi.DropDownItems)
                    {
                        submi.BackColor = PrometheusColor.NavigationMenuBackColor;
                    }
                }
            }
            // Highlights the clicked entry and its direct parent. For a debtor report, that parent
            // is the debtor submenu, not the top "Отчеты" item.
            it.BackColor = PrometheusColor.NavigationMenuSelectedItemColor;
            it.OwnerItem.BackColor = PrometheusColor.NavigationMenuSelectedItemColor;
        }


        /// <summary>
        /// The broker runs this handler on the UI thread. It passes the event's sender and
        /// arguments to the "SwitchContent" action, with this module's work item as the target.
        /// </summary>
        [EventSubscription("SwitchContent", ThreadOption.UserInterface)]
        public void OnSwitchContent(Object sender, SwitchContentEventArgs eventArgs)
        {
            _actionCatalog.Execute("SwitchContent", WorkItem, sender, eventArgs);
        }
    }
}
