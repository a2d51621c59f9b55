/*
 * Static entry points for message boxes, a string input dialog and error reports sent by mail. The
 * many ShowWarning, ShowCancel, ShowInformation and ShowApply overloads only fill in a default
 * caption and button set, then end in the private Show, which is given the icon that marks each
 * kind. Error reporting goes further: with a mail address it captures a screenshot and asks the
 * user. On Yes it opens an Outlook mail with the error text, the full exception and the image
 * attached. ShowQuestion folds OK into Yes, so callers test one result.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Сообщения программы пользователю: предупреждения, ошибки, вопросы, ввод строки, письма.
    /// </summary>
    public static class Informant
    {
        /// <summary>
        /// Default captions, used when a caller gives only the text.
        /// </summary>
        private const string WarningCaption = "Внимание";
        private const string ErrorCaption = "Ошибка";
        private const string CancelCaption = "Операция отменена";
        private const string InformationCaption = "Информация";
        private const string ApplyCaption = "Выполнено";
        private const string QuestionCaption = "Вопрос";

        public static DialogResult ShowWarning(string text)
        {
            return ShowWarning(WarningCaption, text, ButtonsSet.Ok);
        }

        public static DialogResult ShowWarning(string text, ButtonsSet buttons)
        {
            return ShowWarning(WarningCaption, text, buttons);
        }

        public static DialogResult ShowWarning(string caption, string text)
        {
            return ShowWarning(caption, text, ButtonsSet.Ok);
        }

        public static DialogResult ShowWarning(string caption, string text, ButtonsSet buttons)
        {
            return Show(caption, text, buttons, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowCancel(string text)
        {
            return ShowCancel(CancelCaption, text, ButtonsSet.Ok);
        }

        public static DialogResult ShowCancel(string text, ButtonsSet buttons)
        {
            return ShowCancel(CancelCaption, text, buttons);
        }

        public static DialogResult ShowCancel(string caption, string text)
        {
            return ShowCancel(caption, text, ButtonsSet.Ok);
        }

        public static DialogResult ShowCancel(string caption, string text, ButtonsSet buttons)
        {
            return Show(caption, text, buttons, MessageBoxIcon.Stop);
        }

        public static DialogResult ShowInformation(string text)
        {
            return ShowInformation(InformationCaption, text);
        }

        public static DialogResult ShowInformation(string caption, string text)
        {
            return Show(caption, text, ButtonsSet.Ok, MessageBoxIcon.Information);
        }

        public static DialogResult ShowApply(string text)
        {
            return ShowApply(ApplyCaption, text);
        }

        public static DialogResult ShowApply(string caption, string text)
        {
            return Show(caption, text, ButtonsSet.Ok, MessageBoxIcon.Asterisk);
        }

        public static DialogResult ShowQuestion(string text)
        {
            return ShowQuestion(QuestionCaption, text, DialogType.YesNo);
        }

        public static DialogResult ShowQuestion(string caption, string text)
        {
            return ShowQuestion(caption, text, DialogType.YesNo);
        }

        /// <summary>
        /// Вопрос пользователю; согласие ("Да" или "ОК") возвращается как DialogResult.Yes.
        /// </summary>
        public static DialogResult ShowQuestion(string caption, string text, DialogType type)
        {
            // Any type other than YesNoCancel and OkCancel, including Warning, Info and Plain,
            // gets Yes and No buttons; those three change only the icon.
            MessageBoxButtons buttons = type == DialogType.YesNoCancel ? MessageBoxButtons.YesNoCancel
                : type == DialogType.OkCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.YesNo;
            MessageBoxIcon icon = type == DialogType.Warning ? MessageBoxIcon.Warning
                : type == DialogType.Info ? MessageBoxIcon.Information
                : type == DialogType.Plain ? MessageBoxIcon.None : MessageBoxIcon.Question;
            DialogResult result = MessageBox.Show(text, caption, buttons, icon);
            // Pressing OK in an OkCancel box returns Yes; Cancel and No come back unchanged.
            return result == DialogResult.OK ? DialogResult.Yes : result;
        }

        public static DialogResult ShowError(string text)
        {
            return Show(ErrorCaption, text, ButtonsSet.Ok, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Сообщает об ошибке; для PrometheusException берутся её адрес, место и подробности.
        /// </summary>
        public static DialogResult ShowError(this Exception exception)
        {
            // Used as an extension method. A plain exception is shown without the mail offer,
            // since its address is empty.
            var prometheusException = exception as PrometheusException;
            return prometheusException == null
                ? ShowError(exception, string.Empty)
                : ShowError(exception, prometheusException.MailTo, prometheusException.Place, prometheusException.Details);
        }

        public static DialogResult ShowError(Exception exception, string mailTo)
        {
            return ShowError(exception, mailTo, string.Empty, string.Empty);
        }

        /// <summary>
        /// Сообщает об ошибке. Если указан адрес, предлагает отправить по нему письмо с описанием
        /// ошибки и снимком экрана.
        /// </summary>
        public static DialogResult ShowError(Exception exception, string mailTo, string source, string details)
        {
            string text = exception.Message;
            if (!string.IsNullOrEmpty(details))
            {
                // Details go on their own line under the message, and this combined text is used
                // both in the box and in the mail body.
                text += Environment.NewLine + details;
            }
            if (string.IsNullOrEmpty(mailTo))
            {
                return ShowError(text);
            }
            // Taken before the question box opens, so the box itself is not in the image.
            string screenshot = CreateScreenshot();
            DialogResult result = MessageBox.Show(
                string.Format("{0}{1}{1}Отправить сообщение об ошибке ({2})?", text, Environment.NewLine, mailTo),
                ErrorCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            if (result == DialogResult.Yes)
            {
                // The subject names the source, or the exception type when no source is given. The
                // body adds the exception's full text, and send is false, so the user sees the
                // mail before it goes.
                SendMail(mailTo, string.Format("Ошибка: {0}", string.IsNullOrEmpty(source) ? exception.GetType().Name : source),
                    text + Environment.NewLine + exception, screenshot, false);
            }
            // Yes or No is returned, whether or not a mail was made.
            return result;
        }

        /// <summary>
        /// Окно ввода строки. Возвращает true, если ввод подтверждён; введённое - в value.
        /// </summary>
        public static bool InputString(string header, ref string value, IWin32Window owner = null, int maxLength = 0, bool multiLine = false)
        {
            // The dialog is disposed after Comment is read; maxLength and multiLine are passed to
            // it as they are.
            using (var dialog = new InpStringDialog(header, value, maxLength, multiLine))
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    // On cancel, value keeps what the caller passed in.
                    return false;
                }
                value = dialog.Comment;
                return true;
            }
        }

        /// <summary>
        /// Снимок главного окна программы (или основного экрана) в файл PNG во временной папке.
        /// Возвращает путь к файлу или пустую строку, если снимок не удался.
        /// </summary>
        public static string CreateScreenshot()
        {
            try
            {
                // The first open form is the one captured; with no open forms the whole primary
                // screen is captured.
                Rectangle area = Application.OpenForms.Count > 0 ? Application.OpenForms[0].Bounds : Screen.PrimaryScreen.Bounds;
                // Names carry the time to the second, so two shots in the same second write to one
                // file.
                string path = Path.Combine(Path.GetTempPath(), string.Format("screenshot_{0:yyyyMMdd_HHmmss}.png", DateTime.Now));
                using (var bitmap = new Bitmap(area.Width, area.Height))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
                    }
                    bitmap.Save(path, ImageFormat.Png);
                }
                return path;
            }
            catch (Exception)
            {
                // Any failure gives an empty path, which SendMail treats as no attachment.
                return string.Empty;
            }
        }

        /// <summary>
        /// Письмо через Outlook: показывается для правки или (send) сразу отправляется.
        /// Без Outlook сообщает, что письмо создать нельзя.
        /// </summary>
        public static void SendMail(string to, string subject, string body, string attachmentPath, bool send)
        {
            // The Outlook type is looked up by its ProgID at run time, so a machine without
            // Outlook gets a message instead of a failure to load.
            Type outlookType = Type.GetTypeFromProgID("Outlook.Application");
            if (outlookType == null)
            {
                ShowCancel(string.Format("Не удалось создать письмо для {0}: почтовая программа Outlook не установлена.", to));
                return;
            }
            dynamic outlook = Activator.CreateInstance(outlookType);
            _NameSpace mapi = outlook.GetNamespace("MAPI");
            // Logs on to the MAPI profile before the mail item is created.
            mapi.Logon();
            _MailItem mail = outlook.CreateItem(OlItemType.olMailItem);
            mail.To = to;
            mail.Subject = subject;
            mail.Body = body;
            // The attachment is skipped when the path is empty or the file no longer exists.
            if (!string.IsNullOrEmpty(attachmentPath) && File.Exists(attachmentPath))
            {
                mail.Attachments.Add(attachmentPath);
            }
            if (send)
            {
                mail.Send();
            }
            else
            {
                // Opens the mail window without blocking the program.
                mail.Display(false);
            }
        }

        private static DialogResult Show(string caption, string text, ButtonsSet buttons, MessageBoxIcon icon)
        {
            // OKCancel and YesNo map to the matching buttons; any other set shows OK alone.
            MessageBoxButtons boxButtons = buttons == ButtonsSet.OKCancel ? MessageBoxButtons.OKCancel
                : buttons == ButtonsSet.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            return MessageBox.Show(text, caption, boxButtons, icon);
        }
    }
}
