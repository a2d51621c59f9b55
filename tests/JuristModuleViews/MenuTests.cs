/*
 * Starts the whole shell application against the setup database. The nested ClickingShell replaces
 * Start so that it drives the menus itself and records, for each menu text, which screen ended up
 * active. The test runs the shell inside a DialogCloser, so the message boxes raised by the
 * screens' failing queries are closed instead of blocking the run. It then compares the recorded
 * screen for every expected menu text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Shell;
using Solvotia.Prometheus.JuristModule.Views.DebtorsView;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristModuleViews
{
    public class MenuTests
    {
        /// <summary>
        /// The program's start with the database of database/setup.sh; instead of running the shell form it shows
        /// it and clicks the lawyers' menu items, noting which screen each one brings up, loaded; then the debtors
        /// list's presenter opens a debtor's details as the list does on a double click.
        /// </summary>
        private class ClickingShell : ShellApplication
        {
            /// <summary>
            /// Maps a menu item's text to the type name of the screen active after its click, or to
            /// "not loaded". The extra key "debtor's details" holds the result of the
            /// presenter-driven switch.
            /// </summary>
            public readonly Dictionary<string, string> Opened = new Dictionary<string, string>();

            protected override void Start()
            {
                // Showing the form and pumping pending messages once creates the menus and
                // workspaces without entering a message loop.
                Shell.Show();
                Application.DoEvents();
                // Single throws unless exactly one top-level "Юрист" item exists.
                var jurist = RootWorkItem.Items.Get<MenuStrip>("MainMenu").Items.OfType<ToolStripMenuItem>().Single(item => item.Text == "Юрист");
                // The "Отчёты" submenu is never clicked itself; its own items are clicked in its
                // place, so every report screen is reached.
                foreach (ToolStripMenuItem item in jurist.DropDownItems.OfType<ToolStripMenuItem>()
                                                         .SelectMany(item => item.Text == "Отчёты" ? item.DropDownItems.OfType<ToolStripMenuItem>() : new[] { item }))
                {
                    item.PerformClick();
                    // Pumping messages after each click lets the new screen be created before
                    // ActiveScreen checks it.
                    Application.DoEvents();
                    // A later item with the same text would overwrite the earlier one's result.
                    Opened[item.Text] = ActiveScreen();
                }
                // The controller work item is the one, under any module, that holds an item named
                // "DebtorsView". Single fails if there are none or several.
                WorkItem lawyers = RootWorkItem.WorkItems.Cast<KeyValuePair<string, WorkItem>>()
                                               .SelectMany(module => module.Value.WorkItems.Cast<KeyValuePair<string, WorkItem>>())
                                               .Single(controller => controller.Value.Items.Get("DebtorsView") != null).Value;
                // The presenter gets only the work item. The view id is built from a
                // "name|caption" string, as the menu constants are.
                new DebtorsViewPresenter { WorkItem = lawyers }.SwitchContent(
                    ViewNames.ViewId("DebtorDetailsView|Информация о задолженности на лицевом счёте"), new Debtor { AccountId = 1, HeatRegionId = 1 });
                Application.DoEvents();
                Opened["debtor's details"] = ActiveScreen();
                // Closing the shell after the clicks lets Start return, and with it Run.
                Shell.Close();
            }

            private string ActiveScreen()
            {
                var screen = (Control)((IWorkspace)RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
                // Created is false when the control's handle was never made, so a screen that was
                // put in the workspace but never loaded reads as "not loaded".
                return screen.Created ? screen.GetType().Name : "not loaded";
            }
        }

        [Fact]
        public void TheLawyersMenuAndTheDebtorsListBringUpTheDebtorAndSuitScreens()
        {
            var shell = new ClickingShell();
            // The database has no lawyers' functions yet, so the screens' first queries end in error messages.
            using (new DialogCloser())
            {
                // Run stays inside the using block, so every dialog opened during the clicks is
                // closed.
                shell.Run();
            }

            var expected = new Dictionary<string, string>
            {
                { "Список должников", "DebtorsView" },
                { "Массовая печать исковых пакетов", "BatchPleaView" },
                { "Формирование исков (ручной режим)", "CreateSuitManualView" },
                { "Объединение данных физлиц", "CombiningIndividualDataView" },
                { "Сверка исполнительных производств ОСП", "ExecDocVerificationView" },
                { "Печать заявлений «о возбуждении исполнительного производства»", "EnforcementProceedingsRegisterView" },
                { "Списание дебиторской задолженности", "DebtWriteoffView" },
                { "Структура задолженности по счету", "DebitStructAnalyzeView" },
                { "Анализ дебеторской задолженности", "DebtWorkReportView" },
                { "Информация о дебеторской задолженности с учётом исковой работы", "DebtByLawsuitInfoView" },
                { "debtor's details", "DebtorDetailsView" }
            };
            // The dictionary is built from the expected keys only. A menu text that was never
            // clicked throws KeyNotFoundException, while extra entries in Opened are ignored.
            Assert.Equal(expected, expected.Keys.ToDictionary(item => item, item => shell.Opened[item]));
        }
    }
}
