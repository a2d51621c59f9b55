namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls {
    partial class JuristEditorSettingsManager {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnWork = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnWork
            // 
            this.pnWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnWork.Location = new System.Drawing.Point(30, 24);
            this.pnWork.Name = "pnWork";
            this.pnWork.Size = new System.Drawing.Size(899, 541);
            this.pnWork.TabIndex = 14;
            // 
            // JuristEditorSettingsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.pnWork);
            this.Name = "JuristEditorSettingsManager";
            this.Size = new System.Drawing.Size(959, 589);
            this.Controls.SetChildIndex(this.pnWork, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnWork;
    }
}
