/*
 * Hosts the suit list (created in the designer part) inside a docking manager, with a suit details
 * panel docked on the left and a payments panel docked at the bottom. Most public methods forward
 * to panelSuitList and then reset or refresh the two side panels through UpdateSuitInfoPanel. The
 * three panels share one presenter, set through ViewPresenter, and each side panel gets this
 * control as its Manager. The layout of the docked panels is saved and restored per user, keyed by
 * the panel title. ViewPresenter must be set before SerializeInfoPanel or DeserializeInfoPanel
 * runs, because both read ViewPresenter.UserName and a null presenter throws
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Darwen.Windows.Forms.Controls.Docking;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls
{
    public partial class cdSuitListManager : DockingManagerControl
    {
        IDockingPanel leftPanel;
        IDockingPanel bottomPanel;
        private IEnumerable _old_result; // хранится последний плотный результат поиска в случае фильтрации   

        _panelSuitDetails panelSuitDetails;
        _panelSuitPayments panelSuitPayments;
        
        public cdSuitListManager()
        {
            InitializeComponent();
            // InitializePanels must run after InitializeComponent, because it sets the Manager on
            // panelSuitList, which is only created there.
            InitializePanels();
        }        

        #region Initialize Panels        

        /// <summary>
        /// Initialize all dock panels and dock views in them
        /// </summary>
        void InitializePanels()
        {
            panelSuitList.Manager = this;

            //Add Info Panel
            panelSuitDetails = new _panelSuitDetails();            
            panelSuitDetails.Manager = this;

            // The width is read before the control is docked and laid out, then applied as the
            // left panel's Dimension, so the dock opens at the control's designed width.
            int pheight = panelSuitDetails.Width;
            leftPanel = Panels[DockingType.Left].InsertPanel(0);
            leftPanel.DockedControls.Add("Подробности", panelSuitDetails);
            leftPanel.LayoutControls();
            leftPanel.Dimension = pheight;
            
            // Only one control is docked here. Dragging and the close button are turned off so the
            // user cannot move or close it; its visibility is switched through DockTabsVisible
            // instead.
            foreach (IDockingControl control in leftPanel.DockedControls)
            {
                control.DraggingEnabled = false;
                control.CloseButtonIsVisible = false;
            };

            //Add Payments panel
            panelSuitPayments = new _panelSuitPayments();
            panelSuitPayments.Manager = this;

            bottomPanel = Panels[DockingType.Bottom].InsertPanel(0);
            // As with the left panel, the payments control's height is captured first and becomes
            // the bottom dock's Dimension after layout.
            int bheight = panelSuitPayments.Height;

            bottomPanel.DockedControls.Add("Оплаты \"привязанные\" к иску", panelSuitPayments);
            bottomPanel.LayoutControls();
            bottomPanel.Dimension = bheight;
            
            foreach (IDockingControl control in bottomPanel.DockedControls)
            {
                control.DraggingEnabled = false;
                control.CloseButtonIsVisible = false;
            };
        }

        #endregion Initialize Panels        

        /// <summary>
        /// For each docked control, loads the data stored under "SuitListView.&lt;Title&gt;" for
        /// the current user and applies it. A stored dimension of 0 means none was saved, so the
        /// current size is kept. The stored Cancelled flag is only used while _dockTabsVisible is
        /// true: with _dockTabsVisible false and a stored Cancelled of true, control.Cancelled
        /// becomes false.
        /// </summary>
        public void DeserializeInfoPanel()
        {
            if (leftPanel != null)
            {
                foreach (IDockingControl control in leftPanel.DockedControls)
                {
                    DockingControlData dcd = new DockingControlData(string.Format("SuitListView.{0}",
                                                                                  control.Title), ViewPresenter.UserName);
                    dcd.Deserialize();

                    control.AutoHide = dcd.DcAutoHide;
                    control.DockedDimension = dcd.DockedDimension == 0 ? control.DockedDimension : dcd.DockedDimension;
                    control.Cancelled = _dockTabsVisible && dcd.DcCancelled;
                }
            }

            if (bottomPanel != null)
            {
                foreach (IDockingControl control in bottomPanel.DockedControls)
                {
                    DockingControlData dcd = new DockingControlData(string.Format("SuitListView.{0}",
                                                                                  control.Title), ViewPresenter.UserName);
                    dcd.Deserialize();

                    control.AutoHide = dcd.DcAutoHide;
                    control.DockedDimension = dcd.DockedDimension == 0 ? control.DockedDimension : dcd.DockedDimension;
                    control.Cancelled = _dockTabsVisible && dcd.DcCancelled;
                }
            }
        }

        /// <summary>
        /// Writes Cancelled, AutoHide and DockedDimension for each docked control under the same
        /// title and user key that DeserializeInfoPanel reads, so a later restore gets back this
        /// state.
        /// </summary>
        public void SerializeInfoPanel()
        {
            if (leftPanel != null)
            {
                foreach (IDockingControl control in leftPanel.DockedControls)
                {
                    DockingControlData dcd = new DockingControlData(string.Format("SuitListView.{0}",
                                                                                  control.Title), ViewPresenter.UserName,
                                                                                  control.Cancelled, control.AutoHide,
                                                                                  control.DockedDimension);
                    dcd.Serialize();
                }
            }

            if (bottomPanel != null)
            {
                foreach (IDockingControl control in bottomPanel.DockedControls)
                {
                    DockingControlData dcd = new DockingControlData(string.Format("SuitListView.{0}",
                                                                                  control.Title), ViewPresenter.UserName,
                                                                                  control.Cancelled, control.AutoHide,
                                                                                  control.DockedDimension);
                    dcd.Serialize();
                }
            }
        }

        /// <summary>
        /// Setting false marks the first docked control of both panels as Cancelled, which hides
        /// them; setting true shows them. Taking element [0] relies on InitializePanels having
        /// docked one control in each panel.
        /// </summary>
        public bool DockTabsVisible
        {
            get
            {
                return _dockTabsVisible;
            }
            set
            {
                _dockTabsVisible = value;
                leftPanel.DockedControls.ToArray<IDockingControl>()[0].Cancelled = !value;
                bottomPanel.DockedControls.ToArray<IDockingControl>()[0].Cancelled = !value;
            }
        }

        /// <summary>
        /// The getter reads the presenter back from panelSuitList. The setter gives the same
        /// presenter to the list, details and payments panels so all three work against one
        /// presenter.
        /// </summary>
        public SuitListViewPresenter ViewPresenter
        {
            get
            {
                return panelSuitList.ViewPresenter;
            }
            set
            {
                panelSuitList.ViewPresenter = value;
                panelSuitDetails.ViewPresenter = value;
                panelSuitPayments.ViewPresenter = value;
            }
        }

        #region Public Methods

        ///<summary>
        /// Gets a count of suits currently loaded.
        ///</summary>
        public int Count()
        {
            return panelSuitList.Count;
        }

        /// <summary>
        /// Refresh details of suit set in panelSuitDetails 
        /// </summary>
        /// <param name="suitToRefresh"></param>
        public void RefreshItem(Suit suitToRefresh, Suit newSuit, bool updatePanel = true)
        {
            // The row for suitToRefresh is replaced with newSuit. The side panels switch to
            // newSuit only when updatePanel is true, so a caller can refresh a row without
            // changing what the details show.
            panelSuitList.RefreshItem(suitToRefresh, newSuit);

            if (updatePanel)
            {
                UpdateSuitInfoPanel(newSuit);
            }
        }
        /// <summary>
        /// Refresh details of suit in panelSuitList
        /// </summary>
        /// <param name="suitToRefresh"></param>
        /// <param name="newSuit"></param>
        public void RefreshItemBalance(Suit suitToRefresh, Suit newSuit)
        {
            // Unlike RefreshItem, this always moves the side panels to newSuit.
            panelSuitList.RefreshItemBalance(suitToRefresh, newSuit);
            UpdateSuitInfoPanel(newSuit);
        }
        /// <summary>
        /// Remove suit from list and update detail.
        /// </summary>
        /// <param name="suitId"></param>
        public void RemoveItem(long suitId)
        {
            panelSuitList.RemoveItem(suitId);
            // Passing null clears the details and payments panels, because the suit they may be
            // showing has just been removed.
            UpdateSuitInfoPanel(null);
        }

        /// <summary>
        /// Message displayed when there is no suit list.
        /// </summary>
        /// <param name="message"></param>
        public void SetEmptyListMessage(string message)
        {
            panelSuitList.EmptyListMessage = message;
        }


        /// <summary>
        /// Clean up listFilter parameter from user SuitListView.AdditionalFilter(frmSuitListFilter)
        /// </summary>
        public void ClearFilter()
        {
            panelSuitList.AdditionalFilter = null;
        }

        /// <summary>
        /// Clean up results of user SuitListView search
        /// </summary>
        public void ClearOldSearcResults()
        {
            // Drops the saved copy, so a later SetOldSearcResults hands null to the list.
            _old_result = null;
        }

        /// <summary>
        /// Copy last results of user SuitListView search in _old_result.
        /// </summary>
        public void CloneOldSearcResults()
        {
            // Saves the list's current OldSearchResult so SetOldSearcResults can restore it after
            // filtering.
            ClearOldSearcResults();
            _old_result = panelSuitList.OldSearchResult;
        }

        /// <summary>
        /// Set OldSearchResult for panelSuitList
        /// </summary>
        public void SetOldSearcResults()
        {
            ClearFilter();
            // The additional filter is cleared before the saved result is put back, so the
            // restored result is shown without the filter.
            panelSuitList.OldSearchResult = _old_result;
        }

        public void UpdateSuitList(DateTime DateBegin, DateTime DateEnd, string paramStr, string filterStr)
        {
            // The side panels are emptied before the list reloads, so they do not keep showing a
            // suit from the previous list.
            UpdateSuitInfoPanel(null);
            panelSuitList.UpdateSuitList(DateBegin, DateEnd, paramStr, filterStr);
        }

        public void ShowSuitsList(IEnumerable<Suit> suits)
        {
            // Same as UpdateSuitList, but the caller supplies the suits instead of a date range
            // and query strings.
            UpdateSuitInfoPanel(null);
            panelSuitList.ShowSuitsList(suits);
        }

        /// <summary>
        /// Send filter text to panelSuitList
        /// </summary>
        /// <param name="text"></param>
        public void ApplyFilter(string text)
        {
            // Clears the details first, because the filter may hide the suit that was selected.
            UpdateSuitInfoPanel(null);
            panelSuitList.ApplyFilter(text);
        }


        public void ExportToExcelEX(string fileName)
        {
            panelSuitList.ExportToExcelEX(fileName);
        }

        /// <summary>
        /// Экспорт в Excel-книгу
        /// </summary>
        public void ExportToExcel(string fileName, DateTime DateBegin, DateTime DateEnd, string paramStr, string filterStr)
        {
            panelSuitList.ExportToExcel(fileName, DateBegin, DateEnd, paramStr, filterStr);
        }

        /// <summary>
        /// Each side panel gets the suit only while its docked control is not Cancelled. A hidden
        /// panel keeps its previous suit until it is shown and updated again. Passing null clears
        /// the panels that are visible. Element [0] again relies on one docked control per panel.
        /// </summary>
        public void UpdateSuitInfoPanel(Suit suit)
        {
            if (panelSuitDetails != null && !leftPanel.DockedControls.ToArray<IDockingControl>()[0].Cancelled)
            {
                panelSuitDetails._Suit = suit;                
            }

            if (panelSuitPayments != null && !bottomPanel.DockedControls.ToArray<IDockingControl>()[0].Cancelled)
            {
                panelSuitPayments._Suit = suit;
            }
        }

        public void SetCheckedList(bool Checked)
        {
            panelSuitList.SetCheckedList(Checked);
        }

        /// <summary>
        /// New Suit. Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ShowSuitForm(object sender, EventArgs e)
        {
            panelSuitList.ShowSuitForm(sender, e);
        }

        public OLVListItem GetCurrentSuitRow()
        {
            return panelSuitList.GetCurrentSuitRow();
        }

        /// <summary>
        /// Check all rows in _panelSuitList
        /// </summary>
        /// <param name="check"></param>
        public void CheckAllRows(CheckState check)
        {
            panelSuitList.CheckAllRows(check);
        }

        /// <summary>
        /// Returns the result of dropping the checked suits in the list. Any message from that
        /// operation is passed back through errText.
        /// </summary>
        public bool DropSuits(out string errText)
        {
            return panelSuitList.DropCheckedSuits(out errText);
        }


        public void LinkSuitToEnforcementRegistry()
        {
            panelSuitList.LinkSuitToEnforcementRegistry();
        }
        #endregion Public Methods

        /// <summary>
        /// These three properties only store their flags in the fields declared in the designer
        /// part; nothing in this class reads them.
        /// </summary>
        public bool listIsUpdated { get { return _listIsUpdated; } set { _listIsUpdated = value; } }

        public bool DropMode { get { return _dropMode; } set { _dropMode = value; } }

        public bool OwexMode { get { return _owexMode; } set { _owexMode = value; } }
    }
}
