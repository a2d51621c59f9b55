namespace Solvotia.Prometheus.Infrastructure.UI
{
    partial class CompanyPanel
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
            this.companyStrip = new System.Windows.Forms.ToolStrip();
            this.SuspendLayout();
            // 
            // companyStrip
            // 
            this.companyStrip.AllowMerge = false;
            this.companyStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.companyStrip.AutoSize = false;
            this.companyStrip.BackColor = System.Drawing.Color.Azure;
            this.companyStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.companyStrip.CanOverflow = false;
            this.companyStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.companyStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.companyStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.companyStrip.Location = new System.Drawing.Point(0, 0);
            this.companyStrip.Name = "companyStrip";
            this.companyStrip.Padding = new System.Windows.Forms.Padding(0);
            this.companyStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.companyStrip.ShowItemToolTips = false;
            this.companyStrip.Size = new System.Drawing.Size(765, 22);
            this.companyStrip.TabIndex = 5;
            // 
            // CompanyPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.companyStrip);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CompanyPanel";
            this.Size = new System.Drawing.Size(765, 22);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStrip companyStrip;
    }
}
