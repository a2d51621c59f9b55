namespace Solvotia.Prometheus.Infrastructure.UI
{
    partial class AccountPicker
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAccountFullNumber = new System.Windows.Forms.Label();
            this.cbAccountFullNumber = new System.Windows.Forms.ComboBox();
            this.lblGkhNumber = new System.Windows.Forms.Label();
            this.tbGkhNumber = new System.Windows.Forms.TextBox();
            this.lblImportedNumber = new System.Windows.Forms.Label();
            this.tbImportedNumber = new System.Windows.Forms.TextBox();
            this.lblAccountId = new System.Windows.Forms.Label();
            this.tbAccountId = new System.Windows.Forms.TextBox();
            this.addressPanel = new Solvotia.Prometheus.Infrastructure.UI.AddressPanel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblAccountFullNumber
            // 
            this.lblAccountFullNumber.AutoSize = true;
            this.lblAccountFullNumber.Name = "lblAccountFullNumber";
            this.lblAccountFullNumber.Text = "Л/с:";
            // 
            // cbAccountFullNumber
            // 
            this.cbAccountFullNumber.DisplayMember = "FullNumberFormatted";
            this.cbAccountFullNumber.Name = "cbAccountFullNumber";
            this.cbAccountFullNumber.Size = new System.Drawing.Size(110, 21);
            this.cbAccountFullNumber.TabIndex = 0;
            this.cbAccountFullNumber.SelectionChangeCommitted += new System.EventHandler(this.cbAccountFullNumber_SelectionChangeCommitted);
            this.cbAccountFullNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbAccountFullNumber_KeyDown);
            // 
            // lblGkhNumber
            // 
            this.lblGkhNumber.AutoSize = true;
            this.lblGkhNumber.Name = "lblGkhNumber";
            this.lblGkhNumber.Text = "ЕЛС:";
            // 
            // tbGkhNumber
            // 
            this.tbGkhNumber.Name = "tbGkhNumber";
            this.tbGkhNumber.Size = new System.Drawing.Size(80, 20);
            this.tbGkhNumber.TabIndex = 1;
            this.tbGkhNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbGkhNumber_KeyDown);
            // 
            // lblImportedNumber
            // 
            this.lblImportedNumber.AutoSize = true;
            this.lblImportedNumber.Name = "lblImportedNumber";
            this.lblImportedNumber.Text = "Имп.:";
            // 
            // tbImportedNumber
            // 
            this.tbImportedNumber.Name = "tbImportedNumber";
            this.tbImportedNumber.Size = new System.Drawing.Size(80, 20);
            this.tbImportedNumber.TabIndex = 2;
            this.tbImportedNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbImportedNumber_KeyDown);
            // 
            // lblAccountId
            // 
            this.lblAccountId.AutoSize = true;
            this.lblAccountId.Name = "lblAccountId";
            this.lblAccountId.Text = "Код:";
            // 
            // tbAccountId
            // 
            this.tbAccountId.Name = "tbAccountId";
            this.tbAccountId.Size = new System.Drawing.Size(60, 20);
            this.tbAccountId.TabIndex = 3;
            this.tbAccountId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAccountId_KeyDown);
            // 
            // addressPanel
            // 
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.TabIndex = 4;
            // 
            // AccountPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAccountFullNumber);
            this.Controls.Add(this.cbAccountFullNumber);
            this.Controls.Add(this.lblGkhNumber);
            this.Controls.Add(this.tbGkhNumber);
            this.Controls.Add(this.lblImportedNumber);
            this.Controls.Add(this.tbImportedNumber);
            this.Controls.Add(this.lblAccountId);
            this.Controls.Add(this.tbAccountId);
            this.Controls.Add(this.addressPanel);
            this.Name = "AccountPicker";
            this.Size = new System.Drawing.Size(1000, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAccountFullNumber;
        private System.Windows.Forms.ComboBox cbAccountFullNumber;
        private System.Windows.Forms.Label lblGkhNumber;
        private System.Windows.Forms.TextBox tbGkhNumber;
        private System.Windows.Forms.Label lblImportedNumber;
        private System.Windows.Forms.TextBox tbImportedNumber;
        private System.Windows.Forms.Label lblAccountId;
        private System.Windows.Forms.TextBox tbAccountId;
        private AddressPanel addressPanel;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
