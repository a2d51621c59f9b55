namespace Solvotia.Prometheus.JuristModule.Views.RequestTakingEvidenceView
{
    partial class RequestTakingEvidenceView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTItle = new System.Windows.Forms.Label();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.pnParams = new System.Windows.Forms.Panel();
            this.btHide = new System.Windows.Forms.Button();
            this.gbJudge = new System.Windows.Forms.GroupBox();
            this.cmbJudges = new System.Windows.Forms.ComboBox();
            this.gbJSector = new System.Windows.Forms.GroupBox();
            this.pnJSector = new System.Windows.Forms.Panel();
            this.btRun = new System.Windows.Forms.Button();
            this.gbJsType = new System.Windows.Forms.GroupBox();
            this.pnJsType = new System.Windows.Forms.Panel();
            this.btReturn = new System.Windows.Forms.Button();
            this.pnReport = new System.Windows.Forms.Panel();
            this.frViewer = new FastReport.Preview.PreviewControl();
            this.pnTitle.SuspendLayout();
            this.pnParams.SuspendLayout();
            this.gbJudge.SuspendLayout();
            this.gbJSector.SuspendLayout();
            this.gbJsType.SuspendLayout();
            this.pnReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTItle
            // 
            this.lbTItle.AutoSize = true;
            this.lbTItle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTItle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lbTItle.ForeColor = System.Drawing.Color.Navy;
            this.lbTItle.Location = new System.Drawing.Point(0, 0);
            this.lbTItle.Name = "lbTItle";
            this.lbTItle.Size = new System.Drawing.Size(407, 22);
            this.lbTItle.TabIndex = 0;
            this.lbTItle.Text = "Ходатайство об истребовании доказательств\r\n";
            // 
            // pnTitle
            // 
            this.pnTitle.Controls.Add(this.lbTItle);
            this.pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new System.Drawing.Size(1006, 27);
            this.pnTitle.TabIndex = 3;
            // 
            // pnParams
            // 
            this.pnParams.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.pnParams.Controls.Add(this.btHide);
            this.pnParams.Controls.Add(this.gbJudge);
            this.pnParams.Controls.Add(this.gbJSector);
            this.pnParams.Controls.Add(this.btRun);
            this.pnParams.Controls.Add(this.gbJsType);
            this.pnParams.Controls.Add(this.btReturn);
            this.pnParams.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnParams.Location = new System.Drawing.Point(0, 27);
            this.pnParams.Name = "pnParams";
            this.pnParams.Size = new System.Drawing.Size(246, 575);
            this.pnParams.TabIndex = 4;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btHide.Location = new System.Drawing.Point(5, 547);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(236, 23);
            this.btHide.TabIndex = 46;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // gbJudge
            // 
            this.gbJudge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbJudge.Controls.Add(this.cmbJudges);
            this.gbJudge.Location = new System.Drawing.Point(5, 237);
            this.gbJudge.Name = "gbJudge";
            this.gbJudge.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.gbJudge.Size = new System.Drawing.Size(236, 46);
            this.gbJudge.TabIndex = 45;
            this.gbJudge.TabStop = false;
            this.gbJudge.Text = " Судья ";
            // 
            // cmbJudges
            // 
            this.cmbJudges.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbJudges.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbJudges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJudges.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbJudges.FormattingEnabled = true;
            this.cmbJudges.Location = new System.Drawing.Point(5, 18);
            this.cmbJudges.Name = "cmbJudges";
            this.cmbJudges.Size = new System.Drawing.Size(226, 21);
            this.cmbJudges.TabIndex = 0;
            // 
            // gbJSector
            // 
            this.gbJSector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbJSector.Controls.Add(this.pnJSector);
            this.gbJSector.Location = new System.Drawing.Point(5, 97);
            this.gbJSector.Name = "gbJSector";
            this.gbJSector.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.gbJSector.Size = new System.Drawing.Size(236, 140);
            this.gbJSector.TabIndex = 44;
            this.gbJSector.TabStop = false;
            this.gbJSector.Text = " Суд (участок) ";
            // 
            // pnJSector
            // 
            this.pnJSector.AutoScroll = true;
            this.pnJSector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnJSector.Location = new System.Drawing.Point(5, 15);
            this.pnJSector.Name = "pnJSector";
            this.pnJSector.Size = new System.Drawing.Size(226, 120);
            this.pnJSector.TabIndex = 1;
            // 
            // btRun
            // 
            this.btRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRun.Location = new System.Drawing.Point(5, 518);
            this.btRun.Name = "btRun";
            this.btRun.Size = new System.Drawing.Size(117, 23);
            this.btRun.TabIndex = 2;
            this.btRun.Text = "Сформировать";
            this.btRun.UseVisualStyleBackColor = true;
            this.btRun.Click += new System.EventHandler(this.btRun_Click);
            // 
            // gbJsType
            // 
            this.gbJsType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbJsType.Controls.Add(this.pnJsType);
            this.gbJsType.Location = new System.Drawing.Point(6, 1);
            this.gbJsType.Name = "gbJsType";
            this.gbJsType.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.gbJsType.Size = new System.Drawing.Size(236, 96);
            this.gbJsType.TabIndex = 43;
            this.gbJsType.TabStop = false;
            this.gbJsType.Text = " Вид суда ";
            // 
            // pnJsType
            // 
            this.pnJsType.AutoScroll = true;
            this.pnJsType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnJsType.Location = new System.Drawing.Point(5, 15);
            this.pnJsType.Name = "pnJsType";
            this.pnJsType.Size = new System.Drawing.Size(226, 76);
            this.pnJsType.TabIndex = 2;
            // 
            // btReturn
            // 
            this.btReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReturn.Location = new System.Drawing.Point(124, 518);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(117, 23);
            this.btReturn.TabIndex = 3;
            this.btReturn.Text = "Вернуться";
            this.btReturn.UseVisualStyleBackColor = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // pnReport
            // 
            this.pnReport.Controls.Add(this.frViewer);
            this.pnReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReport.Location = new System.Drawing.Point(246, 27);
            this.pnReport.Name = "pnReport";
            this.pnReport.Size = new System.Drawing.Size(760, 575);
            this.pnReport.TabIndex = 5;
            // 
            // frViewer
            // 
            this.frViewer.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frViewer.Buttons = ((FastReport.PreviewButtons)((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save) | FastReport.PreviewButtons.Find) | FastReport.PreviewButtons.Zoom) | FastReport.PreviewButtons.PageSetup) | FastReport.PreviewButtons.Navigator)));
            this.frViewer.Clouds = ((FastReport.PreviewClouds)(0));
            this.frViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frViewer.Font = new System.Drawing.Font("Tahoma", 8F);
            this.frViewer.Location = new System.Drawing.Point(0, 0);
            this.frViewer.Name = "frViewer";
            this.frViewer.PageOffset = new System.Drawing.Point(10, 10);
            this.frViewer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frViewer.Size = new System.Drawing.Size(760, 575);
            this.frViewer.TabIndex = 6;
            // 
            // RequestTakingEvidenceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnReport);
            this.Controls.Add(this.pnParams);
            this.Controls.Add(this.pnTitle);
            this.Name = "RequestTakingEvidenceView";
            this.Size = new System.Drawing.Size(1006, 602);
            this.pnTitle.ResumeLayout(false);
            this.pnTitle.PerformLayout();
            this.pnParams.ResumeLayout(false);
            this.gbJudge.ResumeLayout(false);
            this.gbJSector.ResumeLayout(false);
            this.gbJsType.ResumeLayout(false);
            this.pnReport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbTItle;
        private System.Windows.Forms.Panel pnTitle;
        private System.Windows.Forms.Panel pnParams;
        private System.Windows.Forms.Button btReturn;
        private System.Windows.Forms.Button btRun;
        private System.Windows.Forms.Panel pnReport;
        private System.Windows.Forms.GroupBox gbJudge;
        private System.Windows.Forms.ComboBox cmbJudges;
        private System.Windows.Forms.GroupBox gbJSector;
        private System.Windows.Forms.Panel pnJSector;
        private System.Windows.Forms.GroupBox gbJsType;
        private System.Windows.Forms.Panel pnJsType;
        private System.Windows.Forms.Button btHide;
        private FastReport.Preview.PreviewControl frViewer;
    }
}
