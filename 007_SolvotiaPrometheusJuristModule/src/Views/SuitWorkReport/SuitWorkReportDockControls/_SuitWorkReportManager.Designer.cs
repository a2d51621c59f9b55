namespace Solvotia.Prometheus.JuristModule.Views.SuitWorkReport.SuitWorkReportDockControls
{
    partial class _SuitWorkReportManager
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this._panelSuitWorkReportViewer = new Solvotia.Prometheus.JuristModule.Views.SuitWorkReport.SuitWorkReportDockControls._panelSuitWorkReportViewer();
            this.SuspendLayout();
            // 
            // _panelSuitWorkReportViewer
            // 
            this._panelSuitWorkReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSuitWorkReportViewer.Location = new System.Drawing.Point(30, 24);
            this._panelSuitWorkReportViewer.Name = "_panelSuitWorkReportViewer";
            this._panelSuitWorkReportViewer.Size = new System.Drawing.Size(820, 425);
            this._panelSuitWorkReportViewer.TabIndex = 0;
            // 
            // _SuitWorkReportManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._panelSuitWorkReportViewer);
            this.Name = "_SuitWorkReportManager";
            this.Size = new System.Drawing.Size(880, 473);
            this.Controls.SetChildIndex(this._panelSuitWorkReportViewer, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Solvotia.Prometheus.JuristModule.Views.SuitWorkReport.SuitWorkReportDockControls._panelSuitWorkReportViewer _panelSuitWorkReportViewer;
    }
}
