namespace Solvotia.Prometheus.Infrastructure.UI
{
    partial class Pager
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
            this.llbFirst = new System.Windows.Forms.LinkLabel();
            this.llbPrev = new System.Windows.Forms.LinkLabel();
            this.llbNext = new System.Windows.Forms.LinkLabel();
            this.llbLast = new System.Windows.Forms.LinkLabel();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // llbFirst
            // 
            this.llbFirst.AutoSize = true;
            this.llbFirst.Location = new System.Drawing.Point(3, 3);
            this.llbFirst.Name = "llbFirst";
            this.llbFirst.Size = new System.Drawing.Size(19, 13);
            this.llbFirst.TabIndex = 0;
            this.llbFirst.TabStop = true;
            this.llbFirst.Text = "<<";
            this.llbFirst.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbFirst_LinkClicked);
            // 
            // llbPrev
            // 
            this.llbPrev.AutoSize = true;
            this.llbPrev.Location = new System.Drawing.Point(28, 3);
            this.llbPrev.Name = "llbPrev";
            this.llbPrev.Size = new System.Drawing.Size(13, 13);
            this.llbPrev.TabIndex = 1;
            this.llbPrev.TabStop = true;
            this.llbPrev.Text = "<";
            // 
            // llbNext
            // 
            this.llbNext.AutoSize = true;
            this.llbNext.Location = new System.Drawing.Point(102, 3);
            this.llbNext.Name = "llbNext";
            this.llbNext.Size = new System.Drawing.Size(13, 13);
            this.llbNext.TabIndex = 2;
            this.llbNext.TabStop = true;
            this.llbNext.Text = ">";
            // 
            // llbLast
            // 
            this.llbLast.AutoSize = true;
            this.llbLast.Location = new System.Drawing.Point(121, 3);
            this.llbLast.Name = "llbLast";
            this.llbLast.Size = new System.Drawing.Size(19, 13);
            this.llbLast.TabIndex = 3;
            this.llbLast.TabStop = true;
            this.llbLast.Text = ">>";
            // 
            // lblCurrent
            // 
            this.lblCurrent.Location = new System.Drawing.Point(47, 3);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(50, 13);
            this.lblCurrent.TabIndex = 4;
            this.lblCurrent.Text = "1";
            this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Pager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.llbLast);
            this.Controls.Add(this.llbNext);
            this.Controls.Add(this.llbPrev);
            this.Controls.Add(this.llbFirst);
            this.Name = "Pager";
            this.Size = new System.Drawing.Size(145, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.LinkLabel llbFirst;
        private System.Windows.Forms.LinkLabel llbPrev;
        private System.Windows.Forms.LinkLabel llbNext;
        private System.Windows.Forms.LinkLabel llbLast;
        private System.Windows.Forms.Label lblCurrent;
    }
}
