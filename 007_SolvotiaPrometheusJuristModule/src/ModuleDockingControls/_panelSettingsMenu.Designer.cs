namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class _panelSettingsMenu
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.pnSettingsMenu = new System.Windows.Forms.Panel();
            this.pnHide = new System.Windows.Forms.Panel();
            this.btHide = new System.Windows.Forms.Button();
            this.btMenuRefresh = new System.Windows.Forms.Button();
            this.pnHide.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnSettingsMenu
            // 
            this.pnSettingsMenu.AutoScroll = true;
            this.pnSettingsMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnSettingsMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSettingsMenu.Location = new System.Drawing.Point(0, 0);
            this.pnSettingsMenu.Name = "pnSettingsMenu";
            this.pnSettingsMenu.Size = new System.Drawing.Size(210, 566);
            this.pnSettingsMenu.TabIndex = 10;
            // 
            // pnHide
            // 
            this.pnHide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnHide.Controls.Add(this.btMenuRefresh);
            this.pnHide.Controls.Add(this.btHide);
            this.pnHide.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnHide.Location = new System.Drawing.Point(0, 566);
            this.pnHide.Name = "pnHide";
            this.pnHide.Size = new System.Drawing.Size(210, 61);
            this.pnHide.TabIndex = 11;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btHide.Location = new System.Drawing.Point(6, 33);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(198, 23);
            this.btHide.TabIndex = 0;
            this.btHide.Text = "Закрыть форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btMenuRefresh
            // 
            this.btMenuRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btMenuRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btMenuRefresh.Location = new System.Drawing.Point(6, 6);
            this.btMenuRefresh.Name = "btMenuRefresh";
            this.btMenuRefresh.Size = new System.Drawing.Size(198, 23);
            this.btMenuRefresh.TabIndex = 1;
            this.btMenuRefresh.Text = "Обновить меню";
            this.btMenuRefresh.UseVisualStyleBackColor = true;
            this.btMenuRefresh.Visible = false;
            this.btMenuRefresh.Click += new System.EventHandler(this.btMenuRefresh_Click);
            // 
            // _panelSettingsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnSettingsMenu);
            this.Controls.Add(this.pnHide);
            this.Name = "_panelSettingsMenu";
            this.Size = new System.Drawing.Size(210, 627);
            this.pnHide.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnSettingsMenu;
        private System.Windows.Forms.Panel pnHide;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Button btMenuRefresh;
    }
}
