using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Tests.Addresses;

namespace Solvotia.Prometheus.Tests.Charges
{
    /// <summary>
    /// What the charges' screens need of ScreenWorld beside its own steps: the screen a click showed, a click answered
    /// Yes, a row of a list chosen.
    /// </summary>
    internal static class Screens
    {
        public static Control Shown(ScreenWorld world)
        {
            Application.DoEvents();
            return (Control)((IWorkspace)world.RootWorkItem.Workspaces["ContentWorkspace"]).ActiveSmartPart;
        }

        /// <summary>
        /// Clicks the button and answers Yes to what it asks.
        /// </summary>
        public static void ClickYes(ScreenWorld world, Control screen, string button)
        {
            world.Dialogs.Answer = DialogResult.Yes;
            ScreenWorld.Click(screen, button);
            world.Dialogs.Answer = DialogResult.None;
        }

        /// <summary>
        /// Selects the row of the list whose first column reads the text.
        /// </summary>
        public static void Select(Control screen, string list, string text)
        {
            ScreenWorld.Find<ListView>(screen, list).Items.Cast<ListViewItem>().Single(item => item.Text == text).Selected = true;
            Application.DoEvents();
        }
    }
}
