/*
 * Hosts the suit work report viewer from the designer layout and adds a bottom docked detail
 * panel, which receives the same presenter and report month as the viewer. The constructor lays
 * out the designer controls first, then builds the detail panel. DeserializeInfoPanel needs
 * ViewPresenter to be set, since it reads the user name from it. SerializeInfoPanel and
 * DeserializeInfoPanel save and restore the detail panel's cancelled, auto-hide and size state per
 * user. GenerateReport checks the address filter before passing the month and group to the viewer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Darwen.Windows.Forms.Controls.Docking;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.JuristModule.Views.SuitWorkReport.SuitWorkReportDockControls
{
    public partial class _SuitWorkReportManager : DockingManagerControl
    {
        #region panels

        private IDockingPanel bottomPanel;
        private _panelSuitWorkReportDetail _detailPanel;

        #endregion panels

        public _SuitWorkReportManager()
        {
            InitializeComponent();
            InitializePanels();
        }

        private void InitializePanels()
        {
            _detailPanel = new _panelSuitWorkReportDetail { Manager = this };

            bottomPanel = Panels[DockingType.Bottom].InsertPanel(0);
            // The detail panel's own height is read before docking and applied as the bottom
            // panel's dimension after LayoutControls.
            int finalWidth = _detailPanel.Height;
            bottomPanel.DockedControls.Add("Детализация", _detailPanel);
            bottomPanel.LayoutControls();
            bottomPanel.Dimension = finalWidth;

            foreach (IDockingControl control in bottomPanel.DockedControls)
            {
                control.DraggingEnabled = false;
            }
        }

        public SuitWorkReportPresenter ViewPresenter
        {
            get
            {
                return _panelSuitWorkReportViewer.ViewPresenter;
            }
            set
            {
                // The setter gives the same presenter to both panels, while the getter reads only
                // the viewer's.
                _panelSuitWorkReportViewer.ViewPresenter = value;
                _detailPanel.ViewPresenter = value;
            }
        }

        private DateTime ReportMonth
        {
            get { return _detailPanel.ReportMonth; }
            set { _detailPanel.ReportMonth = value; }
        }

        public void SetBottomPanelCancelled(bool cancelled)
        {
            if (bottomPanel == null) return;
            // Only one control is docked in this panel, so the first element is the detail panel.
            IDockingControl dockedControl = bottomPanel.DockedControls.ToArray()[0];
            dockedControl.Cancelled = cancelled;
            // Showing the panel again also flips its auto-hide state.
            if (!cancelled)
                dockedControl.AutoHide = !dockedControl.AutoHide;
        }

        public SuitWorkReportAddressGroup AddressGroup { get; set; }

        public void ReloadAddressGroup()
        {
            if (ViewPresenter == null) return;
            ViewPresenter.View.ReloadAddressGroup();
        }

        public void SerializeInfoPanel()
        {
            if (bottomPanel == null) return;
            if (ViewPresenter == null) return;

            IDockingControl dockedControl = bottomPanel.DockedControls.ToArray()[0];
            // The key joins the prefix and the docked title, e.g.
            // "SuitWorkReportView.Детализация", and is stored together with the user name.
            var infoPanelData = new DockingControlData(string.Format("SuitWorkReportView.{0}", dockedControl.Title), ViewPresenter.UserName,
                                                       dockedControl.Cancelled, dockedControl.AutoHide,
                                                       dockedControl.DockedDimension);
            infoPanelData.Serialize();

            // Detail attributes are cleared only after the layout state has been written.
            _detailPanel.ClearAttributes();
        }

        public void DeserializeInfoPanel()
        {
            if (bottomPanel == null) return;

            IDockingControl dockedControl = bottomPanel.DockedControls.ToArray()[0];
            var infoPanelData = new DockingControlData(string.Format("SuitWorkReportView.{0}", dockedControl.Title), ViewPresenter.UserName);
            infoPanelData.Deserialize();
            dockedControl.AutoHide = infoPanelData.DcAutoHide;
            // A stored dimension of 0 counts as never saved, so the current size is kept.
            dockedControl.DockedDimension = infoPanelData.DockedDimension == 0 ? dockedControl.DockedDimension : infoPanelData.DockedDimension;
            dockedControl.Cancelled = infoPanelData.DcCancelled;
        }

        public void GenerateReport(DateTime month)
        {
            ReportMonth = month;
            // The month is set and the detail panel reset before validation, so a rejected filter
            // still leaves an empty detail panel.
            _detailPanel.ResetDetailPanel();
            // Every report type except the one of all heat regions needs a filled address group; AddressGroup
            // itself must not be null.
            if (!AddressGroup.ReportType.Equals(SuitWorkReportType.srtHeatRegion) && string.IsNullOrEmpty(AddressGroup.AddressGroup))
            {
                Informant.ShowWarning("Адресный фильтр указан не полностью!", ButtonsSet.Ok);
                return;
            }

            _panelSuitWorkReportViewer.GenerateReport(month, AddressGroup);
        }
    }
}
