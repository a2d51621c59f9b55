using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Tests.Part001Core
{
    /// <summary>
    /// Closes the message boxes that the services show on an error (they would wait for a click), or
    /// answers them as given, and notes their titles and messages, so that a test fails instead of hanging.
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
                    var text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(dialog.Text + ": " + (text == null ? "" : (string)text.GetValue(dialog)));
                    if (Answer == DialogResult.None)
                        dialog.Close();
                    else
                        dialog.DialogResult = Answer;
                }
            };
            _timer.Start();
        }

        public List<string> Closed { get; } = new List<string>();

        /// <summary>
        /// The message boxes closed, each as "title: message".
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// The answer given to the questions closed (none: a question is closed unanswered).
        /// </summary>
        public DialogResult Answer { get; set; }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
