/*
 * Hosts a screen for listing, adding, hiding and exporting court reservations filtered by address,
 * heat region and account. The presenter arrives by property injection and gets this view as its
 * View; on load the presenter resolves its services first, then the address picker and
 * mdcRCManager are wired to it. The radio buttons and picker values go through the presenter to
 * the service, and the returned list is handed to mdcRCManager for display. The info panel state
 * is restored when the dock tabs are shown and saved on close if they are visible.
 */
using System;
using Microsoft.Practices.CompositeUI.SmartParts;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.JuristModule.Views.ReservationToCourtView
{

    [SmartPart]
    public partial class ReservationToCourtView : Solvotia.Prometheus.Infrastructure.Interface.PrometheusView, IReservationToCourtView
    {
        #region "Поля класса"
        private ReservationToCourtViewPresenter _presenter;
        /// <summary>
        /// Starts true, so the info panel is shown and restored on first load unless the property
        /// is set to false beforehand.
        /// </summary>
        private bool _dockTabsVisible = true;
        
        #endregion Поля класса

        #region "Конструктор"

        public ReservationToCourtView()
            : base()
        {
            InitializeComponent();
        }

        #endregion "Конструктор"

        #region "События"

        /// <summary>
        /// Событие, связанное с загрузкой формы
        /// </summary>
        /// <param name="e">Параметры события</param>
        protected override void OnLoad(EventArgs e)
        {
            // Must run before InitializeView, which reads _presenter.dataSourceService; that field
            // is assigned only inside OnViewReady.
            _presenter.OnViewReady();
            InitializeView();
            base.OnLoad(e);
            //Устанавливаем заголовок PrometheusView
            this.ViewTitle = lbTitle.Text;
            
        }

        #endregion

       
        #region "Инициализация"


        /// <summary>
        /// Инициализация отображения
        /// </summary>
        private void InitializeView()
        {
            // The data source service is cast to IAccountPickerService, so the service registered
            // in the other module's work item must implement both interfaces or this cast throws.
            apAddress.AccountPickerService = (IAccountPickerService)_presenter.dataSourceService;
            apAddress.SelectDefaultAddress();
            mdcRCManager.ViewPresenter = _presenter;
            // Assigning through the property rather than the field pushes the initial value to
            // mdcRCManager and restores the info panel when it is true.
            DockTabsVisible = _dockTabsVisible;
           
        }

        /// <summary>
        /// Открывает/скрывает панель с отчетами
        /// </summary>
        public bool DockTabsVisible {
            get { return _dockTabsVisible; }
            // Every assignment with true calls DeserializeInfoPanel again, even if the value was
            // already true.
            set {
                _dockTabsVisible = value;
                mdcRCManager.DockTabsVisible = _dockTabsVisible;
                if (value)
                {
                   mdcRCManager.DeserializeInfoPanel();
                }
           }
        }

        #endregion

        #region "Внутренние функции"

        void btnReloadReservation_Click(object sender, System.EventArgs e)
        {
            // Each radio button maps to a filter flag; the presenter turns these flags into a
            // filter string. CurrentHeatRegion.Id is passed as the servicegroupId argument.
            mdcRCManager.ShowReservationList(_presenter.GetReservationsAll(apAddress.SelectedAddress.AddressObject,
                                                                    rbClosedOnly.Checked, rbActiveOnly.Checked, 
                                                                    rbClosedAccounts.Checked, rbOpenedAccounts.Checked, 
                                                                    apAddress.CurrentHeatRegion.Id,
                                                                    apAddress.AccountFullNumber.AccountId));
            
        }
        /// <summary>
        /// Called by the presenter's OnCloseView before the view closes, so the info panel layout
        /// is saved while the control still exists.
        /// </summary>
        public void OnCloseView()
        {
            if (_dockTabsVisible)
            {
                mdcRCManager.SerializeInfoPanel();
            }
           
        }
        

        private void btnAddReservation_Click(object sender, EventArgs e)
        {
            var rsItem = new ReservationToCourt();
            
            // An AccountId of 0 is not copied, so the new reservation keeps its default
            // reservation_account_id.
            if (apAddress.AccountFullNumber.AccountId != 0)
            {
                rsItem.reservation_account_id = apAddress.AccountFullNumber.AccountId;
            }
            mdcRCManager.AppendReservation(rsItem);
           
        }

        /// <summary>
        /// Обработчик события клика по кнопке "Сохранить в Excel"
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // An empty list shows a message and stops, so no file dialog opens.
            if (mdcRCManager.Count() == 0)
            {
                Informant.ShowCancel("Экспорт в Excel", "Список пуст!");
                return;

            }
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // An existing file is deleted before export; if deletion fails, the error is shown and
            // the export is skipped.
            if (System.IO.File.Exists(saveFileDialog.FileName))
                try
                {
                    System.IO.File.Delete(saveFileDialog.FileName);
                }
                catch (Exception exc)
                {
                    Informant.ShowError(exc);
                    return;
                }
            mdcRCManager.ExportToExcel(saveFileDialog.FileName);
        }


        /// <summary>
        /// Resets the picker to the default address and clears the list with null before hiding the
        /// view.
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            apAddress.SelectDefaultAddress();
            mdcRCManager.ShowReservationList(null);
            HideView();
        }
        #endregion

       
        protected override void Dispose(bool disposing)
        {
            // The presenter and components are disposed only on explicit disposal, not from a
            // finalizer.
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "События"

        /// <summary>
        /// ObjectBuilder creates a new presenter for this view; the setter also links the presenter
        /// back to this view, so it runs before OnLoad uses _presenter.
        /// </summary>
        [CreateNew]
        public ReservationToCourtViewPresenter Presenter
        {
            set { 
            _presenter = value;
            _presenter.View = this;
            }
        }

        #endregion

       
    }
}
