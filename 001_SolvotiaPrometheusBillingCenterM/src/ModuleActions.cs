/*
 * Opens billing-module screens in the shell's "ContentWorkspace" in response to named CAB actions.
 * Most handlers follow the same path: check the current user's access to the view through
 * IsAllowedAccessToView, store the target entity in a controller work item's Items under a fixed
 * key, fetch the view from that controller's SmartParts by view id, and show it. Controller work
 * items are created on demand by AutoAddWorkItem, or inline for the report and references
 * controllers, and each is run once when created. A few handlers also fire a global event topic
 * carrying the account after the view is shown, and SwitchContent either shows a view or forwards
 * to the "ExecuteProcessing" topic.
 */
#region

using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.BillingCenterModule.WorkItemControllers;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;
using Solvotia.Prometheus.Infrastructure.Library.Services.Admin;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule
{
    /// <summary>
    /// Holds the [Action] handlers registered under the string names in their attributes; all state
    /// lives in the injected WorkItem and its child work items, not in fields of this class.
    /// </summary>
    public class ModuleActions
    {
        /// <summary>
        /// Creates and runs the named controller work item as a child of WorkItem, at most once per
        /// name. Names not listed in the switch are ignored, so no work item is created for them.
        /// </summary>
        private void AutoAddWorkItem(string workItemControllerName)
        {
            // Return early when the child already exists, so a controller is never run twice and
            // repeated calls cost only a lookup.
            if (WorkItem.WorkItems.Get(workItemControllerName) != null)
                return;
            // Each case registers a ControlledWorkItem under the same name it was looked up by,
            // which is what lets the check above and later Get calls by name find it.
            switch (workItemControllerName)
            {
                case "AccountWorkItemController":
                    WorkItem.WorkItems.AddNew<ControlledWorkItem<AccountWorkItemController>>(workItemControllerName).Controller.Run();
                    break;
                case "AdministrationWorkItemController":
                    WorkItem.WorkItems.AddNew<ControlledWorkItem<AdministrationWorkItemController>>(workItemControllerName).Controller.Run();
                    break;
                case "ReferencesWorkItemController":
                    WorkItem.WorkItems.AddNew<ControlledWorkItem<ReferencesWorkItemController>>(workItemControllerName).Controller.Run();
                    break;
                case "BankingWorkItemController":
                    WorkItem.WorkItems.AddNew<ControlledWorkItem<BankingWorkItemController>>(workItemControllerName).Controller.Run();
                    break;
                case "ReportWorkItemController":
                    // The report controller depends on the account controller, so that one is
                    // ensured first. For example, asking for "ReportWorkItemController" on a fresh
                    // WorkItem adds and runs "AccountWorkItemController", then adds and runs the
                    // report controller; a second request returns at the existence check.
                    this.AutoAddWorkItem("AccountWorkItemController");
                    WorkItem.WorkItems.AddNew<ControlledWorkItem<ReportWorkItemController>>(workItemControllerName).Controller.Run();
                    break;
                case "CountersWorkItemController":
                    WorkItem.WorkItems.AddNew<ControlledWorkItem<CountersWorkItemController>>(workItemControllerName).Controller.Run();
                    break;
                case "ExchangeWorkItemController":
                    WorkItem.WorkItems.AddNew<ControlledWorkItem<ExchangeWorkItemController>>(workItemControllerName).Controller.Run();
                    break;
            }
        }

        /// <summary>
        /// Injected by CAB through [ServiceDependency]; every handler resolves controllers,
        /// services, workspaces and event topics through it, so it must be set before any action
        /// runs.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get;
            set;
        }

        /// <summary>
        /// Generic navigation action: target carries the controller name, view name and optional
        /// arguments. It ensures the controller exists, finds it, checks rights and shows the view,
        /// or hands the request to processing when the first argument is "Processings".
        /// </summary>
        [Action("SwitchContent")]
        public void SwitchContent(Object caller, Object target)
        {
            // A null target does nothing; any other target is hard-cast, so it must be a
            // SwitchContentEventArgs or the cast throws InvalidCastException.
            if (target == null) return;
            var eventArg = (SwitchContentEventArgs)target;
            // Ensure the controller exists before the lookup below; for names AutoAddWorkItem does
            // not know, the lookup falls back to the search over the root's children.
            AutoAddWorkItem(eventArg.WorkItemControllerName);

            // A controller may have been created under another module's work item, so when it is
            // not a direct child here, each child of the root work item is searched and the first
            // match wins.
            var workItem = WorkItem.WorkItems.Get(eventArg.WorkItemControllerName);
            if (workItem == null)
            {
                foreach (var workItem1 in WorkItem.RootWorkItem.WorkItems)
                {
                    workItem = workItem1.Value.WorkItems.Get(eventArg.WorkItemControllerName);
                    if (workItem != null)
                    {
                        break;
                    }

                }
            }




            // Without an admin service the whole request is dropped silently, before either branch
            // runs.
            var adminService = (AdminService)WorkItem.Services.Get<IAdminService>();
            if (adminService == null)
            {
                return;
            }

            // Reduces to "no arguments, or first argument is not Processings": that case shows a
            // view, while a first argument equal to "Processings" goes to the else branch.
            if (eventArg.Arguments == null || (eventArg.Arguments != null && !eventArg.Arguments[0].Equals("Processings")))
            {
                // On denial the user gets a warning naming the view. {0} is the title that
                // ViewNames.ViewTitleByViewId returns for the view id, and {1} inserts line breaks
                // around it.
                if (!IsAllowedAccessToView(eventArg.ViewName))
                {
                    Informant.ShowWarning(String.Format("Недостаточно прав доступа к форме{1}‟{0}”{1}Обратитесь к Вашему системному администратору.", ViewNames.ViewTitleByViewId(eventArg.ViewName), Environment.NewLine));
                    return;
                }

                // Unlike the other handlers, the view is looked up in the controller's Items
                // rather than SmartParts. When no item is registered under that name, nothing is
                // shown and no message appears.
                var view = workItem.Items.Get(eventArg.ViewName);
                var ctrl = workItem.Workspaces.Get("ContentWorkspace");
                if (view != null)
                {
                    ((PrometheusView)view).Visible = true;
                    ctrl.Show(view);
                }
            }
            else
            {
                // Processing requests are not shown here. The same event args are republished
                // globally on "ExecuteProcessing" so that any subscriber in any work item can
                // handle them.
                WorkItem.RootWorkItem.EventTopics["ExecuteProcessing"].
                    Fire(this, eventArg, null, PublicationScope.Global);
            }
        }

        /// <summary>
        /// Opens the payment register editor from the banking controller. The register is stored in
        /// this module's own WorkItem, not in a controller's Items.
        /// </summary>
        [Action("ShowPaymentRegisterEditor")]
        public void ShowPaymentRegisterView(Object caller, Object target)
        {
            // This handler has no null check on target and does not ensure the banking controller
            // exists; it relies on that controller having been created earlier, for example
            // through SwitchContent.
            if (!IsAllowedAccessToView(ViewNames.ViewId("PaymentRegisterView|Реестр оплат")))
            {
                return;
            }

            // The `as` cast yields null for any type other than PaymentRegister, and that null is
            // what gets stored.
            var eventArg = target as PaymentRegister;

            // Removing the earlier entry first means only the latest register is held under
            // "PaymentRegisterOpen", so the view reads the one just requested.
            if (WorkItem.Items.Contains("PaymentRegisterOpen"))
            {
                WorkItem.Items.Remove(WorkItem.Items.Get("PaymentRegisterOpen"));
            }
            WorkItem.Items.Add(eventArg, "PaymentRegisterOpen");

            var view = WorkItem.WorkItems.Get("BankingWorkItemController").SmartParts.Get(ViewNames.ViewId("PaymentRegisterView|Реестр оплат"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Template for most account handlers below: null target is ignored, access is checked, and
        /// the account number is stored in the account controller under a handler-specific key.
        /// Then the view is shown from that controller's SmartParts. The controller is expected to
        /// exist already, since AutoAddWorkItem is not called here.
        /// </summary>
        [Action("ShowAccountSquareViewEditor")]
        public void ShowAccountSquareView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("SquareEditorView|Площади")))
            {
                return;
            }
            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            // Replace rather than add, so the key always refers to the account passed by the most
            // recent call.
            if (workItem.Items.Contains("AccountSquareOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("AccountSquareOpen"));
            }

            workItem.Items.Add(eventArg, "AccountSquareOpen");

            // The view id passed to SmartParts.Get must match the one used for the access check
            // above. Both come from the same "Name|title" string through ViewNames.ViewId.
            var view = workItem.SmartParts.Get(ViewNames.ViewId("SquareEditorView|Площади"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern for changing the responsible tenant, keyed by "ChangeAccountPersonOpen".
        /// </summary>
        [Action("ShowChangeAccountPersonView")]
        public void ShowChangeAccountPersonView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("ChangeAccountPersonView|Смена отв. кв.съемщика")))
            {
               return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("ChangeAccountPersonOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("ChangeAccountPersonOpen"));
            }

            workItem.Items.Add(eventArg, "ChangeAccountPersonOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("ChangeAccountPersonView|Смена отв. кв.съемщика"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern for the variant that keeps the same account, keyed by
        /// "ChangeAccountPersonSameAccountOpen".
        /// </summary>
        [Action("ShowChangeAccountPersonSameAccountView")]
        public void ShowChangeAccountPersonSameAccountView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("ChangeAccountPersonSameAccountView|Смена ФИО отв. кв.съемщика")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("ChangeAccountPersonSameAccountOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("ChangeAccountPersonSameAccountOpen"));
            }

            workItem.Items.Add(eventArg, "ChangeAccountPersonSameAccountOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("ChangeAccountPersonSameAccountView|Смена ФИО отв. кв.съемщика"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern for the meter editor; the key "CounterEditOpen" differs from the action
        /// name, so keys must be matched to whatever reads them, not derived from the action.
        /// </summary>
        [Action("ShowCounterEditView")]
        public void ShowCounterEditOpenView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("CounterEditView|ИПУ")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("CounterEditOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("CounterEditOpen"));
            }

            workItem.Items.Add(eventArg, "CounterEditOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("CounterEditView|ИПУ"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern for service usage volumes, keyed by "ServiceUsageVolumesOpen".
        /// </summary>
        [Action("ShowServiceUsageVolumesView")]
        public void ShowServiceUsageVolumesOpenView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("ServiceUsageVolumesView|Объемы потребления услуг")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("ServiceUsageVolumesOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("ServiceUsageVolumesOpen"));
            }

            workItem.Items.Add(eventArg, "ServiceUsageVolumesOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("ServiceUsageVolumesView|Объемы потребления услуг"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern for the ownership form view, keyed by "OwnershipformViewOpen".
        /// </summary>
        [Action("ShowOwnershipformView")]
        public void ShowAccountOwnershipformOpenView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("OwnershipformView|Форма собственности")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("OwnershipformViewOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("OwnershipformViewOpen"));
            }

            workItem.Items.Add(eventArg, "OwnershipformViewOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("OwnershipformView|Форма собственности"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern for the installment agreement view, keyed by "DebitContractViewOpen".
        /// </summary>
        [Action("ShowDebitContractView")]
        public void ShowDebitContractOpenView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("DebitContractView|Соглашение о рассрочке")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("DebitContractViewOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("DebitContractViewOpen"));
            }

            workItem.Items.Add(eventArg, "DebitContractViewOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("DebitContractView|Соглашение о рассрочке"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern for the collector agency period view; here the item key equals the view
        /// name, "CollectorAgencyContractPeriodViewOpen".
        /// </summary>
        [Action("ShowCollectorAgencyContractPeriodView")]
        public void CollectorAgencyContractPeriodViewOpen(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("CollectorAgencyContractPeriodView|Долг в коллекторском агентстве")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("CollectorAgencyContractPeriodViewOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("CollectorAgencyContractPeriodViewOpen"));
            }

            workItem.Items.Add(eventArg, "CollectorAgencyContractPeriodViewOpen");

            var view =
                workItem.SmartParts.Get(
                    ViewNames.ViewId("CollectorAgencyContractPeriodView|Долг в коллекторском агентстве"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern, but the view id is "AccountDebitTypeView" while the key is
        /// "DebitTypeViewOpen".
        /// </summary>
        [Action("ShowDebitTypeView")]
        public void ShowDebitTypeOpenView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("AccountDebitTypeView|Дебиторская задолженность")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("DebitTypeViewOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("DebitTypeViewOpen"));
            }

            workItem.Items.Add(eventArg, "DebitTypeViewOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("AccountDebitTypeView|Дебиторская задолженность"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Opens the account editor. It differs from its neighbours in that it creates the account
        /// controller itself and accepts a null target.
        /// </summary>
        [Action("ShowAccountEditorViewEditor")]
        public void ShowAccountEditorView(Object caller, Object target)
        {
            if (!IsAllowedAccessToView(ViewNames.ViewId("AccountEditorView|Редактор ЛС")))
            {
                return;
            }


            // Ensuring the controller here makes this action usable as the first entry point into
            // the account screens, before any other handler has created the controller.
            AutoAddWorkItem("AccountWorkItemController");
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");
            // With a null target, no account is stored, and any account left under
            // "AccountEditorOpen" by an earlier call stays in place for the view.
            if (target != null)
            {
                var eventArg = target as AccountFullNumber;
                
                if (workItem.Items.Contains("AccountEditorOpen"))
                {
                    workItem.Items.Remove(workItem.Items.Get("AccountEditorOpen"));
                }

                workItem.Items.Add(eventArg, "AccountEditorOpen");                
            }
            var view = workItem.SmartParts.Get(ViewNames.ViewId("AccountEditorView|Редактор ЛС"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern for the registration view, keyed by "AccountRegistrationOpen".
        /// </summary>
        [Action("ShowAccountRegistrationViewEditor")]
        public void ShowAccountRegistrationView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("RegistrationView|Регистрация")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("AccountRegistrationOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("AccountRegistrationOpen"));
            }

            workItem.Items.Add(eventArg, "AccountRegistrationOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("RegistrationView|Регистрация"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern for the bill view, keyed by "BillOpen".
        /// </summary>
        [Action("ShowBillView")]
        public void ShowBillView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("BillView|Квитанция")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("BillOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("BillOpen"));
            }

            workItem.Items.Add(eventArg, "BillOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("BillView|Квитанция"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }


        /// <summary>
        /// Same pattern for services and utilities, keyed by "ServicesAndUtilitiesOpen".
        /// </summary>
        [Action("ShowServicesAndUtilitiesViewEditor")]
        public void ShowServicesAndUtilitiesView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("ServicesAndUtilitiesEditorView|Услуги и Благоустройства")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("ServicesAndUtilitiesOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("ServicesAndUtilitiesOpen"));
            }

            workItem.Items.Add(eventArg, "ServicesAndUtilitiesOpen");
            var view = workItem.SmartParts.Get(ViewNames.ViewId("ServicesAndUtilitiesEditorView|Услуги и Благоустройства"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same pattern in the account controller, but the stored entity is a
        /// RecalculationRegisterDetails, not an account number.
        /// </summary>
        [Action("ShowManualRecalculationView")]
        public void ShowManualRecalculationView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("ManualRecalculationView|Ручной перерасчет")))
            {
                return;
            }

            // Any other target type is stored as null because of the `as` cast.
            var eventArg = target as RecalculationRegisterDetails;

            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("ManualRecalculationOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("ManualRecalculationOpen"));
            }

            workItem.Items.Add(eventArg, "ManualRecalculationOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("ManualRecalculationView|Ручной перерасчет"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Opens the charge and payment inquiry from the report controller. The account is
        /// delivered through an event topic rather than through Items.
        /// </summary>
        [Action("ShowInquiryChargePaymentView")]
        public void ShowInquiryChargePaymentView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("InquiryChargePaymentView|Справка о начислении и оплатах")))
            {
                return;
            }

            // A non-AccountFullNumber target becomes null here and is still published below.
            var eventArg = target as AccountFullNumber;

            // The report controller is created here directly rather than through AutoAddWorkItem,
            // so the account-controller prerequisite is added explicitly on this path.
            var workItem = WorkItem.WorkItems.Get("ReportWorkItemController");
            if (workItem == null)
            {
                this.AutoAddWorkItem("AccountWorkItemController");
                var reportWorkItem = WorkItem.WorkItems.AddNew<ControlledWorkItem<ReportWorkItemController>>("ReportWorkItemController");
                reportWorkItem.Controller.Run();
                workItem = reportWorkItem;
            }

            var view = workItem.SmartParts.Get(ViewNames.ViewId("InquiryChargePaymentView|Справка о начислении и оплатах"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
            // The topic fires after Show, so the view is already in the workspace when its
            // subscriber receives the account; it is published globally, so subscribers in any
            // work item receive it.
            var topic = workItem.RootWorkItem.EventTopics["InquiryChargePaymentViewSetAccount"];
            topic.Fire(this, new EventArgs<AccountFullNumber>(eventArg), null, PublicationScope.Global);
        }

        /// <summary>
        /// Opens the physical-person reference view. Target may wrap either an account or a person,
        /// and the matching payload is republished on "PhysicalPersonViewSetAccount".
        /// </summary>
        [Action("ShowPhysicalPersonView")]
        public void ShowPhysicalPersonView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("PhysicalPersonView|Физ. лица")))
            {
                return;
            }

            // Both start as empty args with null data and null parent view name, so the selection
            // below works whichever type arrives.
            var eventArgAccount = new EventArgs<AccountFullNumber>(null, null);
            var eventArgPerson = new EventArgs<PhysicalPerson>(null, null);
            // The two type checks are independent; a target of neither type leaves both defaults
            // in place.
            if (target is EventArgs<AccountFullNumber>)
            {
                eventArgAccount = (EventArgs<AccountFullNumber>) target;
            }
            if (target is EventArgs<PhysicalPerson>)
            {
                eventArgPerson = (EventArgs<PhysicalPerson>)target;
            }

            // The references controller is created inline when missing, bypassing AutoAddWorkItem,
            // and run once.
            var workItem = WorkItem.WorkItems.Get("ReferencesWorkItemController");
            if (workItem == null)
            {
                var referencesWorkItem = WorkItem.WorkItems.AddNew<ControlledWorkItem<ReferencesWorkItemController>>("ReferencesWorkItemController");
                referencesWorkItem.Controller.Run();
                workItem = referencesWorkItem;
            }

            var view = workItem.SmartParts.Get(ViewNames.ViewId("PhysicalPersonView|Физ. лица"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
            var topic = workItem.RootWorkItem.EventTopics["PhysicalPersonViewSetAccount"];
            // A person takes precedence when its Data is non-null; otherwise the account args are
            // sent, possibly with null data. For example, target EventArgs<PhysicalPerson>(p, "X")
            // fires EventArgs<PhysicalPerson>(p, "X"). A target of another type fires
            // EventArgs<AccountFullNumber>(null, null). ParentViewName is carried over in both
            // cases.
            topic.Fire(this, (eventArgPerson.Data != null) ? (EventArgs)new EventArgs<PhysicalPerson>(eventArgPerson.Data, eventArgPerson.ParentViewName) : new EventArgs<AccountFullNumber>(eventArgAccount.Data, eventArgAccount.ParentViewName), null, PublicationScope.Global);
        }

        /// <summary>
        /// Same store-and-show pattern in the counters controller, with a HouseCounter keyed by
        /// "PublicHouseCounterOpen". That controller must already exist.
        /// </summary>
        [Action("ShowPublicHouseCounterView")]
        public void ShowPublicHouseCounterView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("PublicHouseCounterView|ОДПУ")))
            {
                return;
            }

            var eventArg = target as HouseCounter;
            var workItem = WorkItem.WorkItems.Get("CountersWorkItemController");

            if (workItem.Items.Contains("PublicHouseCounterOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("PublicHouseCounterOpen"));
            }

            workItem.Items.Add(eventArg, "PublicHouseCounterOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("PublicHouseCounterView|ОДПУ"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same counters pattern for the house counter details editor, keyed by
        /// "PublicHouseCounterDetailsOpen".
        /// </summary>
        [Action("ShowPublicHouseCounterDetailsView")]
        public void ShowPublicHouseCounterDetailsView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("PublicHouseCounterDetailsView|Редактор общедомовых счетчиков")))
            {
                return;
            }

            var eventArg = target as HouseCounter;
            var workItem = WorkItem.WorkItems.Get("CountersWorkItemController");

            if (workItem.Items.Contains("PublicHouseCounterDetailsOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("PublicHouseCounterDetailsOpen"));
            }

            workItem.Items.Add(eventArg, "PublicHouseCounterDetailsOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("PublicHouseCounterDetailsView|Редактор общедомовых счетчиков"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same counters pattern for the counter installation service editor; its key is
        /// "ShowCounterInstallationOpen", not derived from the view name.
        /// </summary>
        [Action("ShowCounterInstallationView")]
        public void ShowCounterInstallationView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("CounterInstallationView|Редактор услуги «Установка ОДПУ»")))
            {
                return;
            }

            var eventArg = target as HouseCounter;
            var workItem = WorkItem.WorkItems.Get("CountersWorkItemController");

            if (workItem.Items.Contains("ShowCounterInstallationOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("ShowCounterInstallationOpen"));
            }

            workItem.Items.Add(eventArg, "ShowCounterInstallationOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("CounterInstallationView|Редактор услуги «Установка ОДПУ»"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Same account pattern for the transaction journal view, keyed by
        /// "TransactionRegisterOpen".
        /// </summary>
        [Action("ShowTransactionRegisterView")]
        public void ShowTransactionRegisterView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("TransactionRegisterView|Журнал документов")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("TransactionRegisterOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("TransactionRegisterOpen"));
            }

            workItem.Items.Add(eventArg, "TransactionRegisterOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("TransactionRegisterView|Журнал документов"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }


        /// <summary>
        /// Same account pattern, but it stores a TransactionJournal for the payment return view
        /// under "ReturnTransactionGroupViewOpen".
        /// </summary>
        [Action("ShowReturnTransactionGroupView")]
        public void ShowReturnTransactionGroupView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("ReturnTransactionGroupView|Возврат оплаты")))
            {
                return;
            }

            var eventArg = target as TransactionJournal;
            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("ReturnTransactionGroupViewOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("ReturnTransactionGroupViewOpen"));
            }

            workItem.Items.Add(eventArg, "ReturnTransactionGroupViewOpen");

            var view =
                workItem.SmartParts.Get(ViewNames.ViewId("ReturnTransactionGroupView|Возврат оплаты"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
        }

        /// <summary>
        /// Opens the no-debt certificate from the report controller and delivers the account
        /// through "DebtAbsenceInformationViewSetAccount" after showing it.
        /// </summary>
        [Action("ShowDebtAbsenceInformationView")]
        public void ShowDebtAbsenceInformationView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("DebtAbsenceInformationView|Справка о незадолженности")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;

            // Same on-demand creation of the report controller as the charge and payment inquiry,
            // again adding the account controller first.
            var workItem = WorkItem.WorkItems.Get("ReportWorkItemController");
            if (workItem == null)
            {
                this.AutoAddWorkItem("AccountWorkItemController");
                var reportWorkItem = WorkItem.WorkItems.AddNew<ControlledWorkItem<ReportWorkItemController>>("ReportWorkItemController");
                reportWorkItem.Controller.Run();
                workItem = reportWorkItem;
            }

            var view = workItem.SmartParts.Get(ViewNames.ViewId("DebtAbsenceInformationView|Справка о незадолженности"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
            var topic = workItem.RootWorkItem.EventTopics["DebtAbsenceInformationViewSetAccount"];
            topic.Fire(this, new EventArgs<AccountFullNumber>(eventArg), null, PublicationScope.Global);
        }
        
        /// <summary>
        /// Combines both delivery styles: the account is stored under
        /// "AccountAdditionalInfoViewOpen" and also published on
        /// "AccountAdditionalInfoViewSetAccount" after the view is shown.
        /// </summary>
        [Action("ShowAccountAdditionalInfoView")]
        public void ShowAccountAdditionalInfoView(Object caller, Object target)
        {
            if (target == null) return;
            if (!IsAllowedAccessToView(ViewNames.ViewId("AccountAdditionalInfoView|Дополнительные атрибуты")))
            {
                return;
            }

            var eventArg = target as AccountFullNumber;

            var workItem = WorkItem.WorkItems.Get("AccountWorkItemController");

            if (workItem.Items.Contains("AccountAdditionalInfoViewOpen"))
            {
                workItem.Items.Remove(workItem.Items.Get("AccountAdditionalInfoViewOpen"));
            }

            workItem.Items.Add(eventArg, "AccountAdditionalInfoViewOpen");

            var view = workItem.SmartParts.Get(ViewNames.ViewId("AccountAdditionalInfoView|Дополнительные атрибуты"));
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
            var topic = workItem.RootWorkItem.EventTopics["AccountAdditionalInfoViewSetAccount"];
            topic.Fire(this, new EventArgs<AccountFullNumber>(eventArg), null, PublicationScope.Global);
        }


        /// <summary>
        /// Decides whether the current user may open a view by delegating to AdminService with an
        /// empty second argument and ERoleType.Executive. It returns false when no admin service is
        /// registered, so every guarded action is denied in that case.
        /// </summary>
        private bool IsAllowedAccessToView(string viewName)
        {
            var result = false;
            var adminService = (AdminService)WorkItem.Services.Get<IAdminService>();
            if (adminService != null)
            {
                result = adminService.IsAllowedAccessToView(viewName, "", ERoleType.Executive);
            }
            return result;
        }
    }
}
