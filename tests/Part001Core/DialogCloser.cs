using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Tests.Part001Core
{
    /// <summary>
    /// Closes the message boxes that the services show on an error (they would wait for a click) and
    /// notes their titles, so that a test fails instead of hanging.
    /// </summary>
    public sealed class DialogCloser : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 500 };

        public DialogCloser()
        {
            _timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    Closed.Add(dialog.Text);
                    dialog.Close();
                }
            };
            _timer.Start();
        }

        public List<string> Closed { get; } = new List<string>();

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
