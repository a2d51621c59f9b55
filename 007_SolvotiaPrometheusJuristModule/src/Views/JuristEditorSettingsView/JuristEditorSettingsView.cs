/*
 * Hosts a docking settings manager under a title label and hands it the presenter. The presenter
 * arrives through a write-only injected property, which also points the presenter's View back at
 * this control. OnLoad lets the presenter resolve its services first, then LoadView passes the
 * presenter to the manager, reapplies the DockTabsVisible flag and selects the default menu. The
 * flag is serialized by the manager every time it is set, and again on close while it is true.
 */
namespace Solvotia.Prometheus.JuristModule.Views.JuristEditorSettingsView
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infrastructure.Interface;
    using JuristModule.ModuleDockingControls;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;

    [SmartPart]
    public class JuristEditorSettingsView : PrometheusView, IJuristEditorSettingsView
    {
        JuristEditorSettingsViewPresenter _presenter;
        /// <summary>
        /// Each assignment pushes the value into the manager and calls SerializeInfoPanel at once,
        /// so the assignment made in LoadView also persists.
        /// </summary>
        public bool DockTabsVisible
        {
            get { return _dockTabsVisible; }
            set
            {
                _dockTabsVisible = value;
                mdcSettingsManager.DockTabsVisible = _dockTabsVisible;
                mdcSettingsManager.SerializeInfoPanel();
            }
        }

        /// <summary>
        /// Starts true while the designer sets the manager's flag to false; LoadView reassigns this
        /// field so that the manager ends up matching it.
        /// </summary>
        bool _dockTabsVisible = true; 

        #region snippet1
        public JuristEditorSettingsView()
        {
            InitializeComponent();
        }

        #region OVERRIDED METHODS

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // OnViewReady must run before LoadView, because LoadView gives the presenter to the
            // manager and the presenter only gets its services there.
            _presenter.OnViewReady();

            LoadView();
        }

        private void LoadView()
        {
            // The designer leaves ViewPresenter null, so the manager has no presenter until this
            // point.
            mdcSettingsManager.ViewPresenter = _presenter;
            DockTabsVisible = _dockTabsVisible;

            mdcSettingsManager.ChooseDefaultMenu();
        }

        public void ShowPanel(string settingStrId)
        {
            mdcSettingsManager.ChooseMenu(settingStrId);
        }

        public void OnCloseView()
        {
            // Panel state is written only while dock tabs are visible.
            if (_dockTabsVisible)
                mdcSettingsManager.SerializeInfoPanel();
        }

        #endregion OVERRIDED METHODS

        protected override void HideView()
        {
            // Resetting to the default menu before hiding makes the next showing start there,
            // unless ShowPanel picks another menu.
            mdcSettingsManager.ChooseDefaultMenu();
            base.HideView();
        }

        public string Title
        {
            get { return ViewInfo.DetailsName; }
            set
            {           
                // With value "Draft", the label reads DetailsName + " - Draft". A null or empty
                // value gives DetailsName alone. The getter always returns DetailsName, not the
                // label text.
                string viewTitle = string.Format("{0}{1}{2}", ViewInfo.DetailsName,
                    string.IsNullOrEmpty(value) ? string.Empty : " - ",
                    string.IsNullOrEmpty(value) ? string.Empty : value);
                lblTitle.Text = viewTitle;
            }
        }

        #region MAIN FUNCTIONAL
        public void HideSettingView()
        {
            HideView();
        }
        #endregion

        #region снипеты раскладки формы

        #region VIEWS OVERRIDED

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter is disposed together with the view that owns it.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ToolStripProfessionalRenderer toolStripProfessionalRenderer1 = new System.Windows.Forms.ToolStripProfessionalRenderer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.mdcSettingsManager = new Solvotia.Prometheus.JuristModule.ModuleDockingControls.JuristEditorSettingsManager();
            this.SuspendLayout();
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(959, 26);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "Настройки модуля \"Юрист\"";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.mdcSettingsManager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.mdcSettingsManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdcSettingsManager.DockTabsVisible = false;
            this.mdcSettingsManager.Location = new System.Drawing.Point(0, 26);
            this.mdcSettingsManager.Name = "mdcSettingsManager";
            toolStripProfessionalRenderer1.RoundedEdges = true;
            this.mdcSettingsManager.Renderer = toolStripProfessionalRenderer1;
            this.mdcSettingsManager.Size = new System.Drawing.Size(959, 589);
            this.mdcSettingsManager.TabIndex = 9;
            this.mdcSettingsManager.ViewPresenter = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mdcSettingsManager);
            this.Controls.Add(this.lblTitle);
            this.Name = "JuristEditorSettingsView";
            this.Size = new System.Drawing.Size(959, 615);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// ObjectBuilder creates a new presenter for this attribute and passes it in here; setting
        /// View links the two both ways.
        /// </summary>
        [CreateNew]
        public JuristEditorSettingsViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        #endregion
        #endregion

        private System.ComponentModel.IContainer components;
        #region Windows Controls Declaration
        System.Windows.Forms.Label lblTitle;
        JuristEditorSettingsManager mdcSettingsManager;
        #endregion
        #endregion
    }
}
