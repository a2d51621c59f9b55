/*
 * Presenter for the Exchange1C view, built on the CompositeUI Presenter base. ObjectBuilder
 * injects seven services into it as properties. Its own lifecycle code only forwards to the base:
 * view-ready calls the base handler, and a close request calls CloseView.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.Exchange1CView
{
	public class Exchange1CViewPresenter : Presenter<IExchange1CView>
	{
		#region Dependencies

		/// <summary>
		/// ObjectBuilder sets each [Dependency] property after construction, so these services are
		/// not yet set inside a constructor.
		/// </summary>
		[Dependency]
		public IQuotaService GetQuotaService { get; set; }

		[Dependency]
		public ICompanyObjectService GetCompanyObjectService { get; set; }

		[Dependency]
		public ISettingService GetSettingService { get; set; }
		
		[Dependency]
		public IServiceService GetServiceService { get; set; }
		
		[Dependency]
		public IBankService GetBankService { get; set; }
		
		[Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
		
		[Dependency]
        public IReportService GetReportService { get; set; }
     
		#endregion

		#region Initialization and cleanup
		public override void OnViewReady()
		{
			// Nothing is added beyond the base presenter's ready handling.
			base.OnViewReady();
		}

		#endregion

		#region Event Handlers
		public override void OnCloseView()
		{
			// Passes the close request to the base presenter's CloseView.
			CloseView();
		}
		#endregion

		#region Implementation

		#endregion
	}
}
