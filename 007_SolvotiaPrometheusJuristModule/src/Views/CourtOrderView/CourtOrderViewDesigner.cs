/*
 * Lays out the view: a bottom menu bar with four buttons, a report preview filling the remaining
 * space, and the one-shot preparation timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FastReport;

namespace Solvotia.Prometheus.JuristModule.Views.CourtOrderView
{
    partial class CourtOrderView
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnReportViewer;
        /// <summary>
        /// Created inside components, so disposing components in Dispose also disposes the timer.
        /// </summary>
        private System.Windows.Forms.Timer timPrepare;
        private Button btReturn;
        private Panel pnMenu;
        private Button btGenerate;
        private Button btToSettings;
        private Button btHide;
        private FastReport.Preview.PreviewControl frViewer;
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btReturn = new System.Windows.Forms.Button();
            this.btGenerate = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.pnReportViewer = new System.Windows.Forms.Panel();
            this.frViewer = new FastReport.Preview.PreviewControl();
            this.timPrepare = new System.Windows.Forms.Timer(this.components);
            this.btToSettings = new System.Windows.Forms.Button();
            this.pnMenu = new Panel();
            this.pnReportViewer.SuspendLayout();
            this.pnMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btReturn
            // 
            this.btReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btReturn.Location = new System.Drawing.Point(796, 4);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(136, 24);
            this.btReturn.TabIndex = 37;
            this.btReturn.TabStop = false;
            this.btReturn.Text = "Вернуться";
            this.btReturn.UseVisualStyleBackColor = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // btGenerate
            // 
            this.btGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btGenerate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGenerate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btGenerate.Location = new System.Drawing.Point(4, 4);
            this.btGenerate.Name = "btGenerate";
            this.btGenerate.Size = new System.Drawing.Size(136, 24);
            this.btGenerate.TabIndex = 15;
            this.btGenerate.TabStop = false;
            this.btGenerate.Text = "Сформировать";
            this.btGenerate.UseVisualStyleBackColor = true;
            this.btGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btHide.Cursor = Cursors.Hand;
            this.btHide.FlatStyle = FlatStyle.Popup;
            this.btHide.Location = new System.Drawing.Point(938, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(136, 24);
            this.btHide.TabIndex = 44;
            this.btHide.TabStop = false;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new EventHandler(this.btHide_Click);
            //
            // pnMenu
            //
            pnMenu.BorderStyle = BorderStyle.FixedSingle;
            pnMenu.Controls.Add(btHide);
            pnMenu.Controls.Add(btToSettings);
            pnMenu.Controls.Add(btGenerate);
            pnMenu.Controls.Add(btReturn);
            pnMenu.Dock = DockStyle.Bottom;
            pnMenu.Location = new Point(0, 516);
            pnMenu.Name = "pnMenu";
            pnMenu.Size = new Size(1079, 34);
            pnMenu.TabIndex = 40;
            // 
            // pnReportViewer
            // 
            this.pnReportViewer.Controls.Add(this.frViewer);
            this.pnReportViewer.Dock = ((System.Windows.Forms.DockStyle)(System.Windows.Forms.DockStyle.Fill));
            this.pnReportViewer.Location = new System.Drawing.Point(0, 0);
            this.pnReportViewer.Name = "pnReportViewer";
            this.pnReportViewer.Size = new System.Drawing.Size(1079, 516);
            this.pnReportViewer.TabIndex = 24;
            // 
            // frViewer
            // 
            this.frViewer.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frViewer.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save 
            | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom 
            | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            this.frViewer.Clouds = FastReport.PreviewClouds.None;
            this.frViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frViewer.Font = new System.Drawing.Font("Tahoma", 8F);
            this.frViewer.Location = new System.Drawing.Point(0, 0);
            this.frViewer.Name = "frViewer";
            this.frViewer.PageOffset = new System.Drawing.Point(10, 10);
            this.frViewer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frViewer.Size = new System.Drawing.Size(1079, 516);
            this.frViewer.TabIndex = 4;
            // 
            // timPrepare
            // 
            this.timPrepare.Interval = 300;
            this.timPrepare.Tick += new System.EventHandler(this.timPrepare_Tick);
            // 
            // btToSettings
            //
            this.btToSettings.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btToSettings.Cursor = Cursors.Hand;
            this.btToSettings.FlatStyle = FlatStyle.Popup;
            this.btToSettings.ForeColor = Color.Navy;
            this.btToSettings.Location = new System.Drawing.Point(146, 4);
            this.btToSettings.Name = "btToSettings";
            this.btToSettings.Size = new System.Drawing.Size(136, 24);
            this.btToSettings.TabIndex = 39;
            this.btToSettings.Text = "Настройки шаблонов";
            this.btToSettings.UseVisualStyleBackColor = true;
            this.btToSettings.Click += new EventHandler(this.btToSettings_Click);
            // 
            // CourtOrderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.Controls.Add(this.pnReportViewer);
            this.Controls.Add(pnMenu);
            this.Name = "CourtOrderView";
            this.Size = new System.Drawing.Size(1079, 550);
            this.pnReportViewer.ResumeLayout(false);
            this.pnMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
