/*
 * Turns each grant row's per-privilege state into an image index, tests single privilege flags for
 * the users administration view, and links the view to its presenter. The presenter arrives
 * through the Presenter setter, which also points the presenter's View back at this instance, so
 * each side references the other after injection. The eight image-index helpers share one pattern
 * and differ only in the privilege field and the grant_exists slot they read. The Has helpers
 * reduce one privilege field of a HasPrivilege to a yes/no by comparing it with GRANT.
 */
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.JuristModule.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using DocumentFormat.OpenXml.Wordprocessing;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    public partial class UsersView : PrometheusView, IUsersView
    {
        /// <summary>
        /// CreateNew has the object builder construct a fresh presenter and pass it to this
        /// write-only setter; with no getter, the view reaches the presenter only through
        /// _presenter.
        /// </summary>
        [CreateNew]
        public UsersViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Setting the back-reference here lets the presenter reach this view as soon as
                // injection finishes.
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Takes a row as object and casts it to GrantRelation, so any other row type throws.
        /// GRANT_OPTION gives 15 when grant_exists for this privilege is true and -1 otherwise,
        /// GRANT gives 0, REVOKE gives 1, and any other value gives -1; for example grant_select =
        /// GRANT_OPTION with grant_exists[0] = false yields -1.
        /// </summary>
        private static object GetSelectImageIndex(object x) { bool ex = ((GrantRelation)x).grant_exists[0]; EPrivilegeOption p = ((GrantRelation)x).grant_select; if (p == EPrivilegeOption.GRANT_OPTION) return ex ? 15 : -1; else if (p == EPrivilegeOption.GRANT) return 0; else if (p == EPrivilegeOption.REVOKE) return 1; else return -1; }
        private static object GetUpdateImageIndex(object x) { bool ex = ((GrantRelation)x).grant_exists[1]; EPrivilegeOption p = ((GrantRelation)x).grant_update; if (p == EPrivilegeOption.GRANT_OPTION) return ex ? 15 : -1; else if (p == EPrivilegeOption.GRANT) return 0; else if (p == EPrivilegeOption.REVOKE) return 1; else return -1; }
        /// <summary>
        /// The grant_exists slots do not follow the order of these methods: select 0, update 1,
        /// delete 2, insert 3, execute 4, trigger 5, truncate 6, references 7, so insert reads slot
        /// 3 and delete reads slot 2.
        /// </summary>
        private static object GetInsertImageIndex(object x) { bool ex = ((GrantRelation)x).grant_exists[3]; EPrivilegeOption p = ((GrantRelation)x).grant_insert; if (p == EPrivilegeOption.GRANT_OPTION) return ex ? 15 : -1; else if (p == EPrivilegeOption.GRANT) return 0; else if (p == EPrivilegeOption.REVOKE) return 1; else return -1; }
        private static object GetDeleteImageIndex(object x) { bool ex = ((GrantRelation)x).grant_exists[2]; EPrivilegeOption p = ((GrantRelation)x).grant_delete; if (p == EPrivilegeOption.GRANT_OPTION) return ex ? 15 : -1; else if (p == EPrivilegeOption.GRANT) return 0; else if (p == EPrivilegeOption.REVOKE) return 1; else return -1; }
        private static object GetExecuteImageIndex(object x) { bool ex = ((GrantRelation)x).grant_exists[4]; EPrivilegeOption p = ((GrantRelation)x).grant_execute; if (p == EPrivilegeOption.GRANT_OPTION) return ex ? 15 : -1; else if (p == EPrivilegeOption.GRANT) return 0; else if (p == EPrivilegeOption.REVOKE) return 1; else return -1; }
        private static object GetReferencesImageIndex(object x) { bool ex = ((GrantRelation)x).grant_exists[7]; EPrivilegeOption p = ((GrantRelation)x).grant_references; if (p == EPrivilegeOption.GRANT_OPTION) return ex ? 15 : -1; else if (p == EPrivilegeOption.GRANT) return 0; else if (p == EPrivilegeOption.REVOKE) return 1; else return -1; }
        private static object GetTriggerImageIndex(object x) { bool ex = ((GrantRelation)x).grant_exists[5]; EPrivilegeOption p = ((GrantRelation)x).grant_trigger; if (p == EPrivilegeOption.GRANT_OPTION) return ex ? 15 : -1; else if (p == EPrivilegeOption.GRANT) return 0; else if (p == EPrivilegeOption.REVOKE) return 1; else return -1; }
        private static object GetTruncateImageIndex(object x) { bool ex = ((GrantRelation)x).grant_exists[6]; EPrivilegeOption p = ((GrantRelation)x).grant_truncate; if (p == EPrivilegeOption.GRANT_OPTION) return ex ? 15 : -1; else if (p == EPrivilegeOption.GRANT) return 0; else if (p == EPrivilegeOption.REVOKE) return 1; else return -1; }
        /// <summary>
        /// The &gt;= test relies on the enum's declared order: GRANT and every value declared after
        /// it count as held, and values declared before it do not.
        /// </summary>
        private static bool HasSelectPrivilege(HasPrivilege i) { return i.grant_select >= EPrivilegeOption.GRANT; }
        /// <summary>
        /// Applies exactly the same test to grant_select as HasSelectPrivilege.
        /// </summary>
        private static bool HasAnySelectPrivilege(HasPrivilege i) { return i.grant_select >= EPrivilegeOption.GRANT; }
        private static bool HasUpdatePrivilege(HasPrivilege i) { return i.grant_update >= EPrivilegeOption.GRANT; }
        private static bool HasInsertPrivilege(HasPrivilege i) { return i.grant_insert >= EPrivilegeOption.GRANT; }
        private static bool HasDeletePrivilege(HasPrivilege i) { return i.grant_delete >= EPrivilegeOption.GRANT; }
        private static bool HasExecutePrivilege(HasPrivilege i) { return i.grant_execute >= EPrivilegeOption.GRANT; }
        private static bool HasReferencesPrivilege(HasPrivilege i) { return i.grant_references >= EPrivilegeOption.GRANT; }
        private static bool HasTriggerPrivilege(HasPrivilege i) { return i.grant_trigger >= EPrivilegeOption.GRANT; }
        private static bool HasTruncatePrivilege(HasPrivilege i) { return i.grant_truncate >= EPrivilegeOption.GRANT; }
        private static string GetViewClassName(ViewClassInfo item) { return item.Name; }
    }
}
