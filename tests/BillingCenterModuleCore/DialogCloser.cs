using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleCore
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
            _timer.Tick += (sender, e) => CloseModal();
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

        /// <summary>
        /// Runs the step (a click that opens a modal window) and, once the window that fits is shown, hands it to the
        /// answer. Until then the closer does not tick by itself, so that it does not close that window; the boxes
        /// before it are closed by its tick.
        /// </summary>
        public void AnswerWhenShown(Func<Form, bool> fits, Action<Form> answer, Action step)
        {
            _timer.Stop();
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                List<Form> modal = Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList();
                Form window = modal.FirstOrDefault(fits);
                if (window == null)
                {
                    if (modal.Count > 0)
                        CloseModal();
                    return;
                }
                Application.Idle -= idle;
                _timer.Start();
                answer(window);
            };
            Application.Idle += idle;
            try
            {
                step();
            }
            finally
            {
                Application.Idle -= idle;
                _timer.Start();
            }
        }

        /// <summary>
        /// Closes (or answers) the modal windows open now and notes them.
        /// </summary>
        private void CloseModal()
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
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
