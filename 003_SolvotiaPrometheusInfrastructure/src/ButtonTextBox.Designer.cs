namespace Solvotia.Prometheus.Infrastructure.Components
{
    /// <summary>
    /// ButtonTextBox.Designer Class
    /// </summary>
    public partial class ButtonTextBox
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
