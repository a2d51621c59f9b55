using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;

namespace Solvotia.Prometheus.Tests.Services
{
    /// <summary>
    /// What a screen opened through Addresses' ScreenWorld holds: the presenter it was built with and the objects
    /// its lists' rows stand for, and a row clicked.
    /// </summary>
    internal static class ScreenRows
    {
        public static T PresenterOf<T>(Control screen)
        {
            return (T)screen.GetType().GetField("_presenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        }

        /// <summary>
        /// Selects the first row of the list that the condition holds for, as a click on it does.
        /// </summary>
        public static void Select(ListView list, System.Func<ListViewItem, bool> row)
        {
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().First(row).Selected = true;
            Application.DoEvents();
        }

        /// <summary>
        /// The objects the list's rows stand for, the "add" rows left out.
        /// </summary>
        public static List<T> Rows<T>(ListView list) where T : BusinessObject
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.Tag).OfType<T>().Where(row => !row.IsNew).ToList();
        }
    }
}
