/*
 * Builds the main window: a menu strip docked on top and a deck workspace filling the rest, both
 * wired in the constructor. Every menu item added to the strip, at any depth below it, gets the
 * strip's renderer, so module menus share one flat colour scheme. Activations in the workspace are
 * raised again as SmartPartActivated, which the event broker publishes globally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.UI.Constants;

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
            // One renderer is built here, and later every drop-down is given it too.
            MainMenu = new MenuStrip { Name = "MainMenu", Renderer = new ToolStripProfessionalRenderer(new NavigationMenuColorTable()) };
            // Hooked before anything else can reach the menu, so every item that modules add later
            // passes through MainMenuItemAdded.
            MainMenu.ItemAdded += MainMenuItemAdded;
            ContentWorkspace = new DeckWorkspace { Name = "ContentWorkspace", Dock = DockStyle.Fill };
            ContentWorkspace.SmartPartActivated += ContentWorkspaceSmartPartActivated;
            // The Fill workspace is added before the menu because WinForms docks later-added
            // controls first: the menu takes the top strip and the workspace fills what remains.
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
            // Nothing is raised when there is no subscriber; the form, not the workspace, becomes
            // the sender.
            if (SmartPartActivated != null)
                SmartPartActivated(this, new EventArgs<WorkspaceEventArgs>(e));
        }

        /// <summary>
        /// Выпадающие меню пунктов, которые добавляют модули, рисуются так же, как главное меню.
        /// </summary>
        private void MainMenuItemAdded(object sender, ToolStripItemEventArgs e)
        {
            var item = e.Item as ToolStripMenuItem;
            if (item == null)
                return;
            item.DropDown.Renderer = MainMenu.Renderer;
            // Hooking each drop-down with this same handler makes it recursive, so items added to
            // submenus at any depth also get the renderer.
            item.DropDown.ItemAdded += MainMenuItemAdded;
            // Sub-items that were already present raise no ItemAdded of their own, so they are
            // passed through the handler by hand.
            foreach (ToolStripItem subitem in item.DropDownItems)
                MainMenuItemAdded(item.DropDown, new ToolStripItemEventArgs(subitem));
        }

        /// <summary>
        /// Цвета главного меню: фон NavigationMenuBackColor, пункт под указателем NavigationMenuHoverItemColor
        /// (цвет выбранного пункта модули задают сами).
        /// </summary>
        private class NavigationMenuColorTable : ProfessionalColorTable
        {
            /// <summary>
            /// The begin and end of each gradient share one colour, so these surfaces are drawn
            /// flat rather than shaded.
            /// </summary>
            public override Color MenuStripGradientBegin { get { return PrometheusColor.NavigationMenuBackColor; } }
            public override Color MenuStripGradientEnd { get { return PrometheusColor.NavigationMenuBackColor; } }
            public override Color ToolStripDropDownBackground { get { return PrometheusColor.NavigationMenuBackColor; } }
            public override Color ToolStripGradientBegin { get { return PrometheusColor.NavigationMenuBackColor; } }
            public override Color ToolStripGradientEnd { get { return PrometheusColor.NavigationMenuBackColor; } }
            public override Color ButtonSelectedGradientBegin { get { return PrometheusColor.NavigationMenuHoverItemColor; } }
            public override Color ButtonSelectedGradientEnd { get { return PrometheusColor.NavigationMenuHoverItemColor; } }
            public override Color MenuItemSelectedGradientEnd { get { return PrometheusColor.NavigationMenuHoverItemColor; } }
        }
    }
}
