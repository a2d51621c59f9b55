using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.Infrastructure.Shell
{
    /// <summary>
    /// Главное окно: меню модулей и рабочая область, в которой открываются представления
    /// (WorkspaceNames.ContentWorkspace модулей).
    /// </summary>
    public class ShellForm : Form
    {
        public ShellForm()
        {
            MainMenu = new MenuStrip { Name = "MainMenu" };
            ContentWorkspace = new DeckWorkspace { Name = "ContentWorkspace", Dock = DockStyle.Fill };
            ContentWorkspace.SmartPartActivated += ContentWorkspaceSmartPartActivated;
            Controls.Add(ContentWorkspace);
            Controls.Add(MainMenu);
            MainMenuStrip = MainMenu;
            Text = "КИС \"Прометей\"";
            Size = new Size(1024, 768);
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Меню, в которое модули добавляют свои пункты (элемент "MainMenu" корневого WorkItem).
        /// </summary>
        public MenuStrip MainMenu { get; private set; }

        public DeckWorkspace ContentWorkspace { get; private set; }

        /// <summary>
        /// Сообщает подписчикам об активации представления в рабочей области.
        /// </summary>
        [EventPublication("SmartPartActivated", PublicationScope.Global)]
        public event EventHandler<EventArgs<WorkspaceEventArgs>> SmartPartActivated;

        private void ContentWorkspaceSmartPartActivated(object sender, WorkspaceEventArgs e)
        {
            if (SmartPartActivated != null)
                SmartPartActivated(this, new EventArgs<WorkspaceEventArgs>(e));
        }
    }
}
