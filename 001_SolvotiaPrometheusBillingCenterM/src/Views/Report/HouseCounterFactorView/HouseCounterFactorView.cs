/*
 * A report screen for house meter factors. On load it sets the month to the previous one, connects
 * the address panel to the presenter's services, fills the service list and lists the houses for
 * the current address. Double-clicking a house checks that a service is selected, sets the report
 * names, and asks the presenter for data. The presenter then calls UpdateReportViewer back
 * synchronously, which reads the current house and service selections and the stored names.
 * Because of this, those fields and selections must be set before the presenter call.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCounterFactorView
{
    [SmartPart]
    public partial class HouseCounterFactorView : PrometheusView, IHouseCounterFactorView
    {
        private HouseCounterFactorViewPresenter _presenter;        
        /// <summary>
        /// These three fields are written in lvHouses_DoubleClick and read later in
        /// UpdateReportViewer. They carry the report definition key, the export file name and the
        /// title.
        /// </summary>
        private string _requestedReportName = "";
        private string _reportSaveAsName = "";
        private string _reportTitleName = "";

        public HouseCounterFactorView()
        {
            InitializeComponent();
        }        

        [CreateNew]
        public HouseCounterFactorViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ViewTitle = labelTitle.Text;
            _presenter.OnViewReady();
            // Sets the picker to the 1st day of the previous month, and AddMonths handles the
            // change of year. For example, any day in January gives the 1st of December of the
            // year before.
            this.dtDateMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            this.addressPanel.ServiceSettingService = _presenter.GetSettingService;
            // The panel's services must be assigned before LoadHouseList, which reads
            // addressPanel.SelectedAddress.
            this.addressPanel.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            foreach (Service service in _presenter.GetServiceService.GetFlatServices(false))
            {
                this.cbService.Items.Add(service);
            }
            // Leaving the service list with no selection forces the user to pick one.
            // lvHouses_DoubleClick refuses to run while SelectedIndex is -1.
            this.cbService.SelectedIndex=-1;
            
            LoadHouseList();
        }

        private void LoadHouseList()
        {
            lvHouses.Items.Clear();
            // The item text is a shortened form of the address. The full address stays in Tag, and
            // that full value is what gets sent to the report query.
            DataTable dataTable = _presenter.GetReportService.GetHouseListForHouseCounterFactorRep(addressPanel.SelectedAddress.AddressObject);
            foreach (DataRow dataRow in dataTable.Rows)
            {
                ListViewItem item1 = lvHouses.Items.Add(Base.GetSubAddress(dataRow["address"].ToString(), 3));
                item1.Tag = dataRow["address"].ToString();
            }
        }  

        private void btnFilter_Click(object sender, EventArgs e)
        {
            LoadHouseList();
        }

        private void lvHouses_DoubleClick(object sender, EventArgs e)
        {
            if (lvHouses.SelectedItems.Count > 0)
            {
                if (cbService.SelectedIndex < 0)
                {
                    Informant.ShowWarning("Не указана услуга!");
                    return;
                }    
                Cursor.Current = Cursors.WaitCursor;
                DateTime startDate = dtDateMonth.Value;
                // Gives the last day of the chosen month. For example, a start on the 1st of a
                // 30-day month plus one month, minus one day, gives the 30th.
                DateTime endDate = dtDateMonth.Value.AddMonths(1).AddDays(-1);
                string valAddress = lvHouses.SelectedItems[0].Tag.ToString();
                long valServicesId = ((Service)cbService.SelectedItem).Id;
                _reportTitleName = string.Format("Расчёт коэффициента по общедомовому прибору учета за {0} ", endDate.ToString("MM-yyyy"));
                _requestedReportName = "HouseCounterFactor";
                _reportSaveAsName = string.Format("{0}{1}", UtilityBillingCenter.UppercaseFirstForAll("Расчёт коэффициента по ОПУ за ",' ',true), endDate.ToString("MM-yyyy"));
                try 
                {
                    // UpdateReportViewer also runs inside this call, so any exception it throws
                    // outside its own try block is shown here. The cursor is reset to the default
                    // whether the call succeeds or fails.
                    _presenter.GetHouseCounterFactor(startDate, endDate, valAddress, valServicesId, addressPanel.CurrentHeatRegion);
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    Informant.ShowError(ex);
                }
                Cursor.Current = Cursors.Default;
            }
        }        

        #region IHouseCounterFactorView Members        

        public void UpdateReportViewer(DataSet dataSet)
        {
            // These values assume a house and a service are selected, which holds when the call
            // comes from lvHouses_DoubleClick. They are outside the try block, so a failure here
            // goes back to the caller.
            string subheader1 = lvHouses.SelectedItems[0].SubItems[0].Text;
            string subheader2 = ((Service)cbService.SelectedItem).Name;
            string subheader3 = dataSet.Tables[0].Rows.Count.ToString();
            try
            {
                // Reset clears the data sources from the previous run. Without it, each
                // double-click would keep adding more sources with the same names.
                reportViewer.Reset();
                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(_requestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;
                // The data source names must match the dataset names in the report definition: the
                // report key for the main data and "tCommon" for the header row.
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", _presenter.GetTableCommon(_reportTitleName, subheader1, subheader2, subheader3)));
                reportViewer.RefreshReport();
                // The report's display name becomes the default export file name. It is built from
                // the heat region code and the save-as name.
                reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                reportViewer.ZoomMode = ZoomMode.Percent;
                reportViewer.ZoomPercent = 150;
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        #endregion

        private void ReportAll_CheckedChanged(object sender, EventArgs e)
        {
            LoadHouseList();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }       

        
    }
}
