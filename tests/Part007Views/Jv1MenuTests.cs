using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Shell;
using Solvotia.Prometheus.Tests.Part001Core;
using Xunit;

namespace Solvotia.Prometheus.Tests.Part007Views
{
    public class Jv1MenuTests
    {
        /// <summary>
        /// The program's start with the database of database/setup.sh; instead of running the shell form it shows
        /// it and clicks the lawyers' menu items, noting which screen each one brings up, loaded.
        /// </summary>
        private class ClickingShell : ShellApplication
        {
            public readonly Dictionary<string, string> Opened = new Dictionary<string, string>();

            protected override void Start()
            {
                Shell.Show();
                Application.DoEvents();
                var jurist = RootWorkItem.Items.Get<MenuStrip>("MainMenu").Items.OfType<ToolStripMenuItem>().Single(item => item.Text == "Юрист");
                foreach (ToolStripMenuItem item in jurist.DropDownItems.OfType<ToolStripMenuItem>()
                                                         .SelectMany(item => item.Text == "Отчёты" ? item.DropDownItems.OfType<ToolStripMenuItem>() : new[] { item }))
                {
                    item.PerformClick();
                    Application.DoEvents();
                    var screen = (Control)((IWorkspace)RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
                    Opened[item.Text] = screen.Created ? screen.GetType().Name : "not loaded";
                }
            }
        }

        [Fact]
        public void TheLawyersMenuBringsUpTheDebtorAndSuitScreens()
        {
            var shell = new ClickingShell();
            // The database has no lawyers' functions yet, so the screens' first queries end in error messages.
            using (new DialogCloser())
            {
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
                { "Информация о дебеторской задолженности с учётом исковой работы", "DebtByLawsuitInfoView" }
            };
            Assert.Equal(expected, expected.Keys.ToDictionary(item => item, item => shell.Opened[item]));
        }
    }
}
