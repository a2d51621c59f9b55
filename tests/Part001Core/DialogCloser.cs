using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Tests.Part001Core
{
    /// <summary>
    /// Closes (or answers) the message boxes that the services show on an error (they would wait for a click) and
    /// notes their titles and texts, so that a test fails instead of hanging.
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
                    var text = Convert.ToString(dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog));
                    Texts.Add(text);
                    Messages.Add(dialog.Text + ": " + text);
                    if (Answer != DialogResult.None && dialog.Text != "Ошибка")
                        dialog.DialogResult = Answer;
                    else
                        dialog.Close();
                }
            };
            _timer.Start();
        }

        public List<string> Closed { get; } = new List<string>();

        /// <summary>
        /// The texts of the message boxes, in the same order.
        /// </summary>
        public List<string> Texts { get; } = new List<string>();

        /// <summary>
        /// The message boxes closed, each as "title: message".
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// The answer given to a box other than an error's (Yes to a question) instead of closing it.
        /// </summary>
        public DialogResult Answer { get; set; }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
