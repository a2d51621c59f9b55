/*
 * Shows a borderless popup form holding a Calculator just below a NumericEdit, keeps it inside the
 * screen work area, and closes it on Escape, on losing activation, or once the calculator reports
 * a chosen value, which is re-raised to subscribers with this window as sender. Closing the form
 * disposes the calculator, panel and form, so an instance serves one Show.
 */
using System;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using System.Drawing;

namespace Solvotia.Prometheus.Infrastructure.Components.CalcWindow
{
    class CalcWindow : IDisposable
    {
        #region Fields

            private Form _calcForm;
            private Calculator _calculator;
            private Panel _menuPanel;
            private NumericEdit _menuOwner;

            #region Calculator 
            public Decimal Value
            {
                get { return _calculator.Value; }
                set { _calculator.Value = value; }
            }
            #endregion

        #endregion

        public event EventHandler<CalculatorEventArgs> CalculatorValueChoosed;

        #region Constructor

        public CalcWindow(NumericEdit textBox)
        {
            this._menuOwner = textBox;

            this._calcForm = new Form();
            // Owning the popup by the edit box's form keeps it tied to that form rather than
            // appearing as a separate top-level window.
            this._calcForm.Owner = this._menuOwner.OwnerForm;
            this._calcForm.Visible = false;
            this._calcForm.FormBorderStyle = FormBorderStyle.None;
            this._calcForm.StartPosition = FormStartPosition.Manual;
            this._calcForm.KeyPreview = true;
            this._calcForm.ShowInTaskbar = false;
            this._calcForm.Deactivate += new EventHandler(this._calcFormDeactivate);
            this._calcForm.FormClosed += new FormClosedEventHandler(this._calcFormClosed);
            // Placeholder size only; _calcFormPrepare sets the real size before every Show.
            this._calcForm.Size = new System.Drawing.Size(2, 2);
            this._calcForm.KeyDown += new KeyEventHandler(_calcForm_KeyDown);

            this._menuPanel = new Panel();
            this._menuPanel.Parent = this._calcForm;
            this._menuPanel.Dock = DockStyle.Fill;
            this._menuPanel.BorderStyle = BorderStyle.FixedSingle;

            #region Calculator

            this._calculator = new Calculator();
            this._calculator.Parent = this._menuPanel;
            this._calculator.Dock = DockStyle.Fill;
            this._calculator.ButtonOkVisible = true;
            this._calculator.CalculatorValueChoosed += new EventHandler<CalculatorEventArgs>(_calculator_CalculatorValueChoosed);

            #endregion

        }

        private void _calcForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this._calcForm.Close();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// call to form close
        /// </summary>
        void _calculator_CalculatorValueChoosed(object sender, CalculatorEventArgs e)
        {
            // The event is raised before Close so subscribers can still read Value; Close leads to
            // Dispose through _calcFormClosed.
            if (CalculatorValueChoosed != null)
            {
                CalculatorValueChoosed(this, e);
            }
            this._calcForm.Close();
        }

        #endregion

        #region Forrm Preparators

        public void Show()
        {
            this._calcFormPrepare();
            this._calcForm.Show();
        }

        /// <summary>
        /// Computes size and screen location each time the popup is shown, because the edit box may
        /// have moved.
        /// </summary>
        private void _calcFormPrepare()
        {
            this._calcForm.Width = 222;
            this._calcForm.Height = 136;

            #region Position
            // The small negative offset from the edit box's client origin is converted to screen
            // coordinates, then moved down by the box height so the popup opens directly under it.
            Point point = new Point(-2, -4);
            NativeMethods.ClientToScreen(this._menuOwner.Handle, ref point);
            point.Y = point.Y + this._menuOwner.Height;

            Rect rect = new Rect();
            NativeMethods.SystemParametersInfo(Constants.SPI_GETWORKAREA, 0, ref rect, 0);

            // Example: work area bottom 1040, point.Y 950, height 136 gives 1086, past the bottom,
            // so with an owner height of 20 the popup flips above to 950 - (136 + 20 - 4) = 798.
            int visibleHeight = _calcForm.Height + point.Y;
            if (visibleHeight > rect.bottom)
            {
                bool tooSmallForm = _calcForm.Height > rect.bottom;
                if (tooSmallForm)
                {
                    // When the form is taller than the work area, it shrinks to bottom - 21, and
                    // the centering formula then always gives 21 / 2 = 10.
                    _calcForm.Height = rect.bottom - 21;
                    point.Y = (int)Math.Truncate((decimal)((rect.bottom - _calcForm.Height) / 2));
                }
                else
                {
                    point.Y = point.Y - (_calcForm.Height + this._menuOwner.Height - 4);
                    // Flipping upward is clamped so the top never goes above 21.
                    point.Y = point.Y < 21 ? 21 : point.Y;
                }
            }

            // A popup overflowing the right edge is moved left by its own width.
            if ((point.X + this._calcForm.Width) > rect.right)
            {
                point.X = point.X - this._calcForm.Width;
            }

            this._calcForm.Location = point;

            #endregion
        }

        private void _calcFormDeactivate(object sender, EventArgs e)
        {
            this._calcForm.Close();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Only managed children are released; the calculator and panel go before the form that
        /// contains them.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._calculator.Dispose();
                this._menuPanel.Dispose();
                this._calcForm.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Any close, whether by Escape, deactivation or a chosen value, ends here and disposes the
        /// whole popup.
        /// </summary>
        private void _calcFormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose();
        }
    }
}
