// Stand-in for the Darwen docking controls (Darwen.Windows.Forms.Controls.Docking), written from the calls of the
// parts: a user control whose side panels hold docked controls. Each panel is docked to its side of the control with
// a splitter; it shows its controls under a title bar (several as tabs). A control can be auto-hidden (the panel
// shrinks to its title bar, which a click opens again) or cancelled (hidden). Panels are not dragged or floated.
namespace Darwen.Windows.Forms.Controls.Docking
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public enum DockingType
    {
        Left,
        Right,
        Top,
        Bottom,
    }

    public interface IDockingControl
    {
        string Title { get; }
        Control Control { get; }
        bool AutoHide { get; set; }
        bool Cancelled { get; set; }
        int DockedDimension { get; set; }
        bool DraggingEnabled { get; set; }
        bool CloseButtonIsVisible { get; set; }
    }

    public interface IDockingControls : IEnumerable<IDockingControl>
    {
        int Count { get; }
        IDockingControl this[int index] { get; }
        IDockingControl Add(string title, Control control);
    }

    public interface IDockingPanel
    {
        IDockingControls DockedControls { get; }
        int Dimension { get; set; }
        void LayoutControls();
    }

    public interface IDockingPanels
    {
        int Count { get; }
        IDockingPanel this[int index] { get; }
        IDockingPanel InsertPanel(int index);
    }

    /// <summary>The control whose sides take docking panels; its own controls fill the rest.</summary>
    public class DockingManagerControl : UserControl
    {
        private readonly Dictionary<DockingType, DockingPanels> panels = new Dictionary<DockingType, DockingPanels>();

        public DockingManagerControl()
        {
            foreach (DockingType side in Enum.GetValues(typeof(DockingType)))
                panels[side] = new DockingPanels(this, side);
        }

        public PanelsBySide Panels
        {
            get { return new PanelsBySide(panels); }
        }

        /// <summary>The renderer of the original's caption strips; the stand-in's title bars are labels, so it is only kept.</summary>
        public ToolStripRenderer Renderer { get; set; }

        public struct PanelsBySide
        {
            private readonly Dictionary<DockingType, DockingPanels> panels;

            internal PanelsBySide(Dictionary<DockingType, DockingPanels> panels)
            {
                this.panels = panels;
            }

            public IDockingPanels this[DockingType side]
            {
                get { return panels[side]; }
            }
        }
    }

    internal class DockingPanels : IDockingPanels
    {
        private readonly DockingManagerControl manager;
        private readonly DockingType side;
        private readonly List<DockingPanel> panels = new List<DockingPanel>();

        internal DockingPanels(DockingManagerControl manager, DockingType side)
        {
            this.manager = manager;
            this.side = side;
        }

        public int Count { get { return panels.Count; } }
        public IDockingPanel this[int index] { get { return panels[index]; } }

        /// <summary>A new panel on this side; index 0 lies nearest the edge of the control.</summary>
        public IDockingPanel InsertPanel(int index)
        {
            DockingPanel panel = new DockingPanel(side);
            panels.Insert(index, panel);
            manager.SuspendLayout();
            // Docking follows the reverse z-order: the panels go behind the control's own controls, the edge one last.
            foreach (DockingPanel each in panels)
            {
                manager.Controls.Add(each.Splitter);
                manager.Controls.Add(each);
                each.Splitter.SendToBack();
                each.SendToBack();
            }
            manager.ResumeLayout();
            return panel;
        }
    }

    internal class DockingPanel : Panel, IDockingPanel
    {
        private const int TitleHeight = 20;
        private readonly DockingType side;
        private readonly DockingControls dockedControls;
        private readonly Label title;
        private readonly Panel body;
        private int dimension = 200;

        internal DockingPanel(DockingType side)
        {
            this.side = side;
            Splitter = new Splitter();
            Dock = Splitter.Dock = side == DockingType.Left ? DockStyle.Left : side == DockingType.Right ? DockStyle.Right : side == DockingType.Top ? DockStyle.Top : DockStyle.Bottom;
            body = new Panel { Dock = DockStyle.Fill };
            title = new Label { Dock = DockStyle.Top, Height = TitleHeight, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
            title.Click += (sender, e) => ToggleAutoHide();
            Controls.Add(body);
            Controls.Add(title);
            dockedControls = new DockingControls(this);
            Splitter.SplitterMoved += (sender, e) => dimension = Horizontal ? Height : Width;
        }

        internal Splitter Splitter { get; private set; }

        private bool Horizontal { get { return side == DockingType.Top || side == DockingType.Bottom; } }

        public IDockingControls DockedControls { get { return dockedControls; } }

        public int Dimension
        {
            get { return dimension; }
            set
            {
                dimension = value;
                LayoutControls();
            }
        }

        private void ToggleAutoHide()
        {
            foreach (IDockingControl control in dockedControls)
                control.AutoHide = !control.AutoHide;
        }

        /// <summary>Puts the shown controls into the panel (one filling it, several as tabs) and sizes it.</summary>
        public void LayoutControls()
        {
            List<DockingControl> shown = dockedControls.Items.Where(c => !c.Cancelled).ToList();
            Visible = Splitter.Visible = shown.Count > 0;
            bool hidden = shown.Count > 0 && shown.All(c => c.AutoHide);
            title.Text = string.Join(" | ", shown.Select(c => c.Title).ToArray()) + (hidden ? "  ▸" : string.Empty);
            body.Visible = !hidden;
            Splitter.Enabled = !hidden;
            body.Controls.Clear();
            if (shown.Count == 1)
            {
                shown[0].Control.Dock = DockStyle.Fill;
                body.Controls.Add(shown[0].Control);
            }
            else if (shown.Count > 1)
            {
                TabControl tabs = new TabControl { Dock = DockStyle.Fill };
                foreach (DockingControl control in shown)
                {
                    TabPage page = new TabPage(control.Title);
                    control.Control.Dock = DockStyle.Fill;
                    page.Controls.Add(control.Control);
                    tabs.TabPages.Add(page);
                }
                body.Controls.Add(tabs);
            }
            int size = hidden ? TitleHeight : dimension;
            if (Horizontal)
                Height = size;
            else
                Width = size;
        }
    }

    internal class DockingControls : IDockingControls
    {
        private readonly DockingPanel panel;

        internal DockingControls(DockingPanel panel)
        {
            this.panel = panel;
            Items = new List<DockingControl>();
        }

        internal List<DockingControl> Items { get; private set; }

        public int Count { get { return Items.Count; } }
        public IDockingControl this[int index] { get { return Items[index]; } }

        public IDockingControl Add(string title, Control control)
        {
            DockingControl docked = new DockingControl(panel, title, control);
            Items.Add(docked);
            return docked;
        }

        public IEnumerator<IDockingControl> GetEnumerator()
        {
            return Items.Cast<IDockingControl>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    internal class DockingControl : IDockingControl
    {
        private readonly DockingPanel panel;
        private bool autoHide;
        private bool cancelled;

        internal DockingControl(DockingPanel panel, string title, Control control)
        {
            this.panel = panel;
            Title = title;
            Control = control;
            DraggingEnabled = true;
            CloseButtonIsVisible = true;
        }

        public string Title { get; private set; }
        public Control Control { get; private set; }
        public bool DraggingEnabled { get; set; }
        public bool CloseButtonIsVisible { get; set; }

        public bool AutoHide
        {
            get { return autoHide; }
            set
            {
                autoHide = value;
                panel.LayoutControls();
            }
        }

        public bool Cancelled
        {
            get { return cancelled; }
            set
            {
                cancelled = value;
                panel.LayoutControls();
            }
        }

        /// <summary>The width (left, right) or height (top, bottom) of the panel that holds the control.</summary>
        public int DockedDimension
        {
            get { return panel.Dimension; }
            set { panel.Dimension = value; }
        }
    }
}
