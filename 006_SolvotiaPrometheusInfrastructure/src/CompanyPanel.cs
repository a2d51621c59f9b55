/*
 * Shows a company's place in a comma-separated hierarchy as a row of drop-down buttons and lets
 * the user move through it. Setting Company asks CompanyService for the company object, stores it
 * in the strip's Tag and rebuilds the strip with FillCompanyStrip. Clicking a menu item does the
 * same with the object held in that item's Tag. Each rebuild also lists CompanyList under a
 * leading "::" button and queries the service for the sub-companies of every level. Both paths end
 * by raising CompanyChanged.
 */
using System;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI.Constants;

namespace Solvotia.Prometheus.Infrastructure.UI
{
    //============================================
    /// <summary>
    /// Компонент отображения структуры подчиненности
    /// </summary>
    public partial class CompanyPanel : UserControl
    {
        public delegate void CompanyChangedEventHandler(object sender, EventArgs e);

        //----------------------------------------------
        #region private Additional fields
        //----------------------------------------------

        private CompanyChangedEventHandler CompanyChangedEvent;
        private string location;

        #endregion
        //----------------------------------------------
        #region Properties
        //----------------------------------------------
        public event CompanyChangedEventHandler CompanyChanged
        {
            // Swaps in the combined delegate only if the field still holds the value read. If
            // another thread changed it meanwhile, the loop retries with the newer value, so no
            // subscription is lost and no lock is taken.
            add
            {
                CompanyChangedEventHandler eventHandlerTmp = CompanyChangedEvent;
                CompanyChangedEventHandler eventHandler;

                do
                {
                    eventHandler = eventHandlerTmp;
                    CompanyChangedEventHandler combination = (CompanyChangedEventHandler)Delegate.Combine(eventHandler, value);
                    eventHandlerTmp = System.Threading.Interlocked.CompareExchange<CompanyChangedEventHandler>(ref CompanyChangedEvent, combination, eventHandler);
                }
                while (eventHandlerTmp != eventHandler);
            }
            // Same compare-and-retry loop as add, removing the handler instead.
            remove
            {
                CompanyChangedEventHandler eventHandlerTmp = CompanyChangedEvent;
                CompanyChangedEventHandler eventHandler;

                do
                {
                    eventHandler = eventHandlerTmp;
                    CompanyChangedEventHandler removal = (CompanyChangedEventHandler)Delegate.Remove(eventHandler, value);
                    eventHandlerTmp = System.Threading.Interlocked.CompareExchange<CompanyChangedEventHandler>(ref CompanyChangedEvent, removal, eventHandler);
                }
                while (eventHandlerTmp != eventHandler);
            }
        }
        /// <summary>
        /// Сервисный объект панели "Компания"
        /// </summary>
        public ICompanyPanelService CompanyService { get; set; }
        /// <summary>
        /// Calls subscribers with this panel as sender and a new EventArgs, and does nothing when
        /// no one has subscribed.
        /// </summary>
        private void RaiseCompanyChanged()
        {
            if (CompanyChangedEvent != null)
                CompanyChangedEvent(this, new EventArgs());
        }
        /// <summary>
        /// Массив полных названий доступных компаний
        /// </summary>
        public string[] CompanyList { get; set; }
        /// <summary>
        /// полное название компании/локации, которую нужно показать (получить)
        /// </summary>
        public string Company
        {
            // Returns the id of the object last stored in the strip's Tag, so it reflects the
            // latest click or assignment rather than the string passed to the setter.
            get { return ((CompanyObject)companyStrip.Tag).CompanyObjectId; }
            set
            {
                location = value;

                // A null or empty value leaves the strip and Tag as they were, yet CompanyChanged
                // below is still raised.
                if (!string.IsNullOrEmpty(location))
                {
                    CompanyObject _comp = CompanyService.GetCompany(location);

                    companyStrip.Tag = _comp;
                    FillCompanyStrip((CompanyObject)companyStrip.Tag);

                }
                RaiseCompanyChanged();
            }
        }
        #endregion
        //----------------------------------------------
        #region Ctor

        //----------------------------------------------
        /// <summary>
        /// Компонент отображения структуры подчиненности
        /// </summary>
        public CompanyPanel()
        {
            InitializeComponent();
             // Runs after InitializeComponent so the shared panel colour replaces the designer's
             // Azure.
             companyStrip.BackColor = PrometheusColor.AddressPanelBackColor;
        }
        #endregion
        //----------------------------------------------
        #region Private methods

        //---------------------------------------------------------------
        private void CompanyButtonsClick(object sender, EventArgs e)
        {

            ToolStripButton button = (ToolStripButton)sender;

            // Every menu item carries its CompanyObject in Tag, so a click moves the panel to that
            // company and rebuilds the strip around it.
            companyStrip.Tag = button.Tag;
            FillCompanyStrip((CompanyObject)companyStrip.Tag);

            RaiseCompanyChanged();
        }

        //---------------------------------------------------------------
        private void FillCompanyStrip(CompanyObject company)
        {
            if (company == null)
                return;

            // Clearing first makes each call a full rebuild instead of appending to the old
            // buttons.
            companyStrip.Items.Clear();

            string _fullPart = "";

            ToolStripDropDownButton firstButton = new ToolStripDropDownButton();
            ToolStripDropDown firstDropDown = new ToolStripDropDown();
            firstButton.DropDown = firstDropDown;
            firstButton.Text = "::";
            firstButton.ShowDropDownArrow = false;
            companyStrip.Items.Add(firstButton);


            // CompanyList must be set before the first fill, and each entry costs one GetCompany
            // call per rebuild.
            foreach (string item in this.CompanyList)
            {
                ToolStripItem toolStripItem = firstButton.DropDown.Items.Add(item);
                toolStripItem.Tag = CompanyService.GetCompany(item);
                toolStripItem.Click += CompanyButtonsClick;
            }


            string companyTree = company.CompanyObjectId;

            // For an id "A, B, C" the loop builds the prefixes "A", "A, B" and "A, B, C", keeping
            // the space after each comma because part includes it. It shows the buttons "A", "B"
            // and "C", and each button's menu lists the sub-companies of its prefix.
            foreach (string part in companyTree.Split(','))
            {
                if (_fullPart != "")
                    _fullPart += ",";

                _fullPart += part;

                ToolStripDropDownButton dropDownBtn = new ToolStripDropDownButton();
                ToolStripDropDown dropDown = new ToolStripDropDown();
                dropDownBtn.DropDown = dropDown;
                dropDownBtn.Text = part.TrimStart(' ');

                FillCompanyStripDropDown(dropDownBtn.DropDown, _fullPart);
                // A level with no sub-companies keeps its button but hides the arrow.
                if (dropDownBtn.DropDown.Items.Count == 0)
                {
                    dropDownBtn.ShowDropDownArrow = false;
                }

                companyStrip.Items.Add(dropDownBtn);
            }
        }

        //---------------------------------------------------------------
        private void FillCompanyStripDropDown(ToolStripDropDown dropDown, string companyPart)
        {
            foreach (CompanyObject comp in CompanyService.GetSubCompanyObject(companyPart))
            {
                // Commas in the part address become two spaces for display, and the object itself
                // goes into Tag for CompanyButtonsClick.
                ToolStripItem item = dropDown.Items.Add(comp.PartAddress.Replace(",", "  "));
                item.Tag = comp;
                item.Click += CompanyButtonsClick;
            }
        }

        #endregion
    }
}
