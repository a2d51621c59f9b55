using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristModuleCore
{
    /// <summary>
    /// The lawyers' module as the program loads it (ProfileCatalog.xml, the database of database/setup.sh): its
    /// menus in the main window, a processing item reaching the lawyers' controller through the content switcher,
    /// and the Окно menu of the open screens.
    /// </summary>
    public class ModuleJoiningTests
    {
        /// <summary>
        /// The program's start with the given use of its root work item, the shell shown, in place of the shell form's run.
        /// </summary>
        private static void Run(Action<WorkItem> use)
        {
            new BillingCenterModuleCore.ModuleJoiningTests.StartedShell(root =>
            {
                var shell = (Form)root.Items.Get("Shell");
                // Mono opens each form 22 pixels further from the screen's corner than the one before, so after the forms of
                // earlier tests the shell may reach past the screen, which a screenshot cannot copy: it opens in the corner.
                shell.StartPosition = FormStartPosition.Manual;
                shell.Show();
                use(root);
                shell.Close();
            }).Run();
        }

        private class SampleScreen : PrometheusView
        {
            public SampleScreen(string title)
            {
                ViewTitle = title;
            }
        }

        /// <summary>
        /// Runs the action and gives the captions of the modal windows it opened, which are closed.
        /// </summary>
        private static List<string> DialogsOf(Action action)
        {
            using (var closer = new DialogCloser())
            {
                action();
                return closer.Closed;
            }
        }

        private static ToolStripMenuItem Item(ToolStripItemCollection items, string text)
        {
            return items.OfType<ToolStripMenuItem>().Single(item => item.Text == text);
        }

        [Fact]
        public void AProcessingItemReachesTheLawyersControllerThatAsksForTheListFile()
        {
            List<string> dialogs = null;
            Run(root =>
            {
                ToolStripMenuItem jurist = Item(root.Items.Get<MenuStrip>("MainMenu").Items, "Юрист");
                dialogs = DialogsOf(() => Item(Item(jurist.DropDownItems, "Обработки").DropDownItems, "Установка текущего дебета по списку должников ОСП").PerformClick());
            });

            Assert.Equal(new[] { "Укажите обрабатываемый файл (отмена кл. <Esc>)" }, dialogs);
        }

        [Fact]
        public void TheWindowMenuListsTheOpenScreensAndSavesAScreenshot()
        {
            Run(root =>
            {
                var workspace = root.Items.Get<DeckWorkspace>("ContentWorkspace");
                List<string> open = workspace.SmartParts.Cast<PrometheusView>().Where(view => !view.IsServiceView).Select(view => view.ToString()).ToList();
                var debtors = new SampleScreen("Должники");
                workspace.Show(debtors);
                workspace.Show(new SampleScreen("Служебный") { IsServiceView = true });
                workspace.Show(new SampleScreen("Реестр"));
                ToolStripMenuItem window = Item(root.Items.Get<MenuStrip>("MainMenu").Items, "Окно");

                window.ShowDropDown();

                Assert.Equal(open.Concat(new[] { "Должники", "Реестр", "Снимок экрана" }), window.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
                window.DropDownItems[open.Count].PerformClick();
                Assert.Same(debtors, workspace.ActiveSmartPart);
                DateTime before = DateTime.Now.AddSeconds(-1);
                Assert.Equal(new[] { "Снимок экрана" }, DialogsOf(() => window.DropDownItems[open.Count + 2].PerformClick()));
                Assert.Contains(new DirectoryInfo(Path.GetTempPath()).GetFiles("screenshot_*.png"), file => file.LastWriteTime >= before);
            });
        }
    }
}
