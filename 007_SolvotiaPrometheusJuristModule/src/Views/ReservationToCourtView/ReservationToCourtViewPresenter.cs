/*
 * Fetches services for the reservation view and passes its requests on to them. OnViewReady
 * resolves the data source, suit and Excel services, which the other methods then use. The view's
 * filter flags are turned into a tilde-separated filter string for the suit service. Delete
 * reports failures to the user and returns a flag instead of throwing. Closing tells the view
 * first, then closes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Reservation = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist.ReservationToCourt;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.JuristModule.Views.ReservationToCourtView
{
    /// <summary>
    /// Интерфейсный компонент, хранящий внешние параметры класса ReservationToCourtViewPresenter
    /// </summary>
    public interface IReservationToCourtView
    {
        void OnCloseView();
    }


    /// <summary>
    /// Контроллер для представления карантина лицевого счета
    /// </summary>
    public class
        ReservationToCourtViewPresenter : Presenter<IReservationToCourtView>
    {
        #region "Public members"
        /// <summary>
        /// Public so the view can read it during its own initialization; it stays null until
        /// OnViewReady runs.
        /// </summary>
        public IUiDataSourceService dataSourceService;
        public SuitService suitService;
        private IExcelService _excelService;

        public override void OnViewReady()
        {
            // The data source service comes from the work item registered under the billing center
            // module's name, not from this presenter's own work item.
            dataSourceService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>();
            // The cast to the concrete SuitService throws InvalidCastException if a different
            // ISuitService implementation is registered.
            suitService = (SuitService)WorkItem.Services.Get<ISuitService>();
            _excelService = WorkItem.Services.Get<IExcelService>();
            base.OnViewReady();
        }
        #region "Public Properties"

        public string UserName
        {
            get { return Environment.UserName.ToLower(); }
        }

        #endregion
        #endregion

        #region "Public methods."


        internal void SwitchContent(string view)
        {
            object section = WorkItem.Items.Get(view);
            // The view is shown only when it exists and IsAllowedAccess is true.
            if (section != null && ((PrometheusView)section).IsAllowedAccess)
                WorkItem.Workspaces["ContentWorkspace"].Show(section);
        }

        private string GetReservationFilterString(string address, 
            bool closedOnly, bool activeOnly, bool closedAccountsOnly, bool openedAccountsOnly, 
            long servicegroupId, long accountId)
        {
            // Example: closedOnly=false, activeOnly=true, closedAccountsOnly=false,
            // openedAccountsOnly=true gives status = 1 and closed = 2. When both flags of a pair
            // are true, the first one wins; when both are false, the value is 0.
            return String.Format("address = {0}~ status = {1}~ closed = {2}~ accountid = {3}~ heatregionid = {4}", 
                address, closedOnly ? 2 : (activeOnly ? 1 : 0),
                closedAccountsOnly ? 1 : (openedAccountsOnly ? 2:0),
                accountId,
                servicegroupId);
        }

        /// <summary>
        /// Получает список карантинов
        /// </summary>
        public List<Reservation> GetReservationsAll(string address,
            bool closedOnly, bool activeOnly,
            bool closedAccountsOnly, bool openedAccountsOnly, long servicegroupId, long accountId)
        {
            var rsList = suitService.GetReservationsAll(GetReservationFilterString(address, closedOnly, activeOnly, closedAccountsOnly, openedAccountsOnly, servicegroupId, accountId));
            // A null result from the service is passed through as null rather than an empty list.
            return (rsList == null) ? null : rsList.ToList();

        }

        public bool DeleteReservationToCourt(long reservationId)
        {
            bool retValue = false;
            // The wait cursor is reset on both the success and the exception path.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                suitService.DeleteReservationToCourt(reservationId);
                Cursor.Current = Cursors.Default;
                // Set only after the service call returns, so false means the service threw and
                // the error was already shown.
                retValue = true;
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                // The exception is shown to the user here and not rethrown, so callers see only
                // the false return value.
                Informant.ShowError(e, "jurist.support@helpdesk.example");
            }
            return retValue;
        }

        public ReservationToCourt  ApplyReservationToCourt(ReservationToCourt rsItem, long heatregionId)
        {
            return suitService.ApplyReservationToCourt(rsItem, heatregionId);
        }

       
        public void ExportReservationsToExcel(string fileName, DataSet data)
        {
           _excelService.Ds2Excel(fileName, data, true);
           // The Excel session is released right after each export.
           _excelService.FreeExcel();
        }
        
        #endregion
        #region "Public events methods."

        public override void OnCloseView()
        {
            // The view is notified first, so it can save its info panel before CloseView tears it
            // down.
            View.OnCloseView();
            CloseView();
        }


        #endregion
    }

}
