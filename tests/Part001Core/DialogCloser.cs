using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Tests.Part001Core
{
    /// <summary>
    /// Closes the message boxes that the services show on an error (they would wait for a click) and
    /// notes their titles, so that a test fails instead of hanging. Given an answer, it answers the other
    /// questions so instead (an error's offer to send a report is declined), and it notes each message box's text.
    /// </summary>
    public sealed class DialogCloser : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 500 };

        public DialogCloser(DialogResult answer = DialogResult.None)
        {
            _timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    Closed.Add(dialog.Text);
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Texts.Add(text == null ? dialog.Text : (string)text.GetValue(dialog));
                    if (answer == DialogResult.None || dialog.Text == "Ошибка")
                        dialog.Close();
                    else
                        dialog.DialogResult = answer;
                }
            };
            _timer.Start();
        }

        public List<string> Closed { get; } = new List<string>();

        public List<string> Texts { get; } = new List<string>();

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
