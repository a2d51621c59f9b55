namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls
{
    partial class cdSuitListManager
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
            this.panelSuitList = new Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls._panelSuitList();
            this.SuspendLayout();
            // 
            // panelSuitList
            // 
            this.panelSuitList.AdditionalFilter = null;
            this.panelSuitList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.panelSuitList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSuitList.EmptyListMessage = "Иски не найдены";
            this.panelSuitList.Location = new System.Drawing.Point(30, 24);
            this.panelSuitList.Name = "panelSuitList";
            this.panelSuitList.OldSearchResult = null;
            this.panelSuitList.Size = new System.Drawing.Size(1020, 332);
            this.panelSuitList.TabIndex = 14;
            this.panelSuitList.ViewPresenter = null;
            // 
            // cdSuitListManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.panelSuitList);
            this.Name = "cdSuitListManager";
            this.Size = new System.Drawing.Size(1080, 380);
            this.Controls.SetChildIndex(this.panelSuitList, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private _panelSuitList panelSuitList;
        bool _dockTabsVisible;
        bool _listIsUpdated;
        bool _dropMode;
        private bool _owexMode;
    }
}
