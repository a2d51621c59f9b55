/*
 * Serves the users administration view with services, view switching and schema loading.
 * AdminService is injected through its ServiceDependency attribute, while ExcelService and
 * SettingService are looked up from the work item only in OnViewReady, so they stay null until the
 * view is ready.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.UI;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    public class UsersViewPresenter : Presenter<IUsersView>
    {

        [ServiceDependency]
        public IAdminService AdminService { get; set; }
        public IExcelService ExcelService { get; set; }
        public ISettingService SettingService { get; set; }
        public override void OnViewReady()
        {
            base.OnViewReady();
            ExcelService = WorkItem.Services.Get<IExcelService>();
            SettingService = WorkItem.Services.Get<ISettingService>();
        }

        //Закрываем вью
        public override void OnCloseView()
        {
            base.CloseView();
        }

        internal void SwitchContent(string view)
        {
            // Looks the view up among the work item's items by id; an unknown id or a view whose
            // IsAllowedAccess is false leaves the workspace unchanged, and an item that is not a
            // PrometheusView throws on the cast.
            var item = WorkItem.Items.Get(view);
            if (item != null && ((PrometheusView)item).IsAllowedAccess)
                WorkItem.Workspaces["ContentWorkspace"].Show(item);
        }
        public List<PrometheusSchema> GetShemas()
        {
            bool ok;
            // The service reports success through the out flag. An error or a null result gives
            // an empty list, so callers never get null.
            var schemas = AdminService.GetSchemas(out ok);
            if (ok && schemas != null) return schemas.ToList();
            return new List<PrometheusSchema>();
        }
        /// <summary>
        /// Both ends are inclusive: Between(5, 1, 5) is true and Between(0, 1, 5) is false; if
        /// begin is greater than end, no value passes.
        /// </summary>
        public bool Between<T>(T value, T begin, T end) where T : IComparable
        {
            return value.CompareTo(begin) >= 0 && value.CompareTo(end) <= 0;
        }
    }
}
