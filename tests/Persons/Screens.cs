using System;
using System.Reflection;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Tests.Persons
{
    /// <summary>
    /// What the persons' tests do to a screen beside ScreenWorld's steps: read the presenter it was built with, and
    /// run its handler of a click as the button raises it (without a repaint: the registrations list of the person
    /// screen draws itself anew on each paint under Mono, so the message loop is left alone).
    /// </summary>
    internal static class Screens
    {
        public static T Presenter<T>(Control screen)
        {
            return (T)screen.GetType().GetField("_presenter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
        }

        public static void Click(Control screen, string handler)
        {
            screen.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(screen, new object[] { screen, EventArgs.Empty });
        }
    }
}
