namespace Solvotia.Prometheus.JuristModule.Views.SuitRegistryView
{
    partial class SuitRegistryView
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lbTitle = new System.Windows.Forms.Label();
            this.wsSuitsList = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbTitle.ForeColor = System.Drawing.Color.Navy;
            this.lbTitle.Location = new System.Drawing.Point(2, 10);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(127, 22);
            this.lbTitle.TabIndex = 9;
            this.lbTitle.Text = "Реестр исков";
            // 
            // wsSuitsList
            // 
            this.wsSuitsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wsSuitsList.Location = new System.Drawing.Point(6, 35);
            this.wsSuitsList.Name = "wsSuitsList";
            this.wsSuitsList.Size = new System.Drawing.Size(1042, 540);
            this.wsSuitsList.TabIndex = 10;
            this.wsSuitsList.Text = "deckWorkspace1";
            // 
            // SuitRegistryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.wsSuitsList);
            this.Controls.Add(this.lbTitle);
            this.Name = "SuitRegistryView";
            this.Size = new System.Drawing.Size(1051, 578);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label lbTitle;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace wsSuitsList;
    }
}
