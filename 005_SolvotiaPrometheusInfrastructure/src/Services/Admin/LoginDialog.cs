/*
 * Modal login form that asks for a user name and a masked password. The caller shows it, reads
 * Login and Password after it closes with OK, and can preset the title, the user name and whether
 * the name can be edited.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services.Admin
{
    using System.Drawing;
    using System.Windows.Forms;

    /*
     * Окно входа в программу: имя пользователя и пароль
     */
    public class LoginDialog : Form
    {
        private readonly TextBox tbLogin = new TextBox { Left = 110, Top = 12, Width = 180 };
        /// <summary>
        /// UseSystemPasswordChar shows the system mask character instead of the typed text.
        /// </summary>
        private readonly TextBox tbPassword = new TextBox { Left = 110, Top = 40, Width = 180, UseSystemPasswordChar = true };

        public LoginDialog()
        {
            Text = "КИС \"Прометей\"";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(305, 105);

            // Setting DialogResult on the buttons makes a click close a dialog shown with
            // ShowDialog and return OK or Cancel, with no click handlers needed.
            var btOk = new Button { Text = "OK", Left = 134, Top = 70, DialogResult = DialogResult.OK };
            var btCancel = new Button { Text = "Отмена", Left = 215, Top = 70, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Пользователь:", Left = 10, Top = 15, AutoSize = true },
                new Label { Text = "Пароль:", Left = 10, Top = 43, AutoSize = true },
                tbLogin, tbPassword, btOk, btCancel
            });
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = btOk;
            CancelButton = btCancel;
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Login
        {
            get { return tbLogin.Text; }
            set { tbLogin.Text = value; }
        }

        /// <summary>
        /// Disabling the name box lets the caller fix the user name so only the password is asked
        /// for.
        /// </summary>
        public bool LoginEnabled
        {
            get { return tbLogin.Enabled; }
            set { tbLogin.Enabled = value; }
        }

        /// <summary>
        /// Password has no setter, so the password cannot be preset.
        /// </summary>
        public string Password
        {
            get { return tbPassword.Text; }
        }
    }
}
