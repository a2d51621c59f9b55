/*
 * Registers the jurist module's suit and report services and its views in a CAB work item, then
 * answers event-broker topics by showing views in the content workspace or by starting processing
 * routines. Run must happen first, because it registers the services that DoExecuteProcessing
 * later fetches and casts back to their concrete classes. The handlers for the manual suit form
 * and the debtor list go through CheckForViewLoaded, which creates a view on its first request and
 * fires a follow-up global topic only when the view already existed. The batch plea and executive
 * document handlers only show views that are already in the work item.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.EventArgs;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Constants;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using Solvotia.Prometheus.JuristModule.Services;
using Solvotia.Prometheus.JuristModule.Views.CreateSuitManualView;
using Solvotia.Prometheus.JuristModule.Views.DebtorDetailsView;
using Solvotia.Prometheus.JuristModule.Views.DebtorsView;
using Solvotia.Prometheus.JuristModule.Views.SuitRegistryView;
using Solvotia.Prometheus.JuristModule.Views.SuitView;
using Solvotia.Prometheus.JuristModule.Views.WorkDeskView;
using Solvotia.Prometheus.JuristModule.Views.WriteoffDocumentView;
using Solvotia.Prometheus.JuristModule.Views.BatchPleaView;
using Solvotia.Prometheus.JuristModule.Views.DebtWriteoffView;
using Solvotia.Prometheus.JuristModule.Views.DebtWorkReportView;
using Solvotia.Prometheus.JuristModule.Views.PaymentsBySanctionTypeReportView;
using Solvotia.Prometheus.JuristModule.Views.PleaView;
using Solvotia.Prometheus.JuristModule.Views.JuristEditorSettingsView;
using Solvotia.Prometheus.JuristModule.Views.SuitWorkReport;
using Solvotia.Prometheus.JuristModule.Views.SuitPaymentsReportView;
using Solvotia.Prometheus.JuristModule.Views.RequestTakingEvidenceView;
using Solvotia.Prometheus.JuristModule.Views.DebitStructAnalyzeView;
using Solvotia.Prometheus.JuristModule.Views.ReservationToCourtView;
using Solvotia.Prometheus.JuristModule.Views.CombiningIndividualDataView;
using Solvotia.Prometheus.JuristModule.Views.ExecDocVerificationView;
using Solvotia.Prometheus.JuristModule.Views.EnforcementProceedingsRegisterView;
using Solvotia.Prometheus.JuristModule.Views.DebtByLawsuitInfoView;
using Solvotia.Prometheus.JuristModule.Views.CourtOrderView;
using Solvotia.Prometheus.JuristModule.Views.SuitDelayReportView;
using Solvotia.Prometheus.JuristModule.Views.ReturnWithoutPerformingReportView;
using EventTopicNames = Solvotia.Prometheus.JuristModule.Constants.EventTopicNames;

namespace Solvotia.Prometheus.JuristModule.WorkItemControllers
{
	/// <summary>
	/// Every event handler here subscribes with ThreadOption.UserInterface, so the event broker
	/// runs it on the UI thread.
	/// </summary>
	public class SuitWorkItemController : WorkItemController
	{
		/// <summary>
		/// Base setup runs first, then services, then views, so both services are registered before
		/// any view is added.
		/// </summary>
		public override void Run()
		{
			base.Run();
			this.AddServices();
			this.AddViews();
		}

		private void AddServices()
		{
			// DoExecuteProcessing casts the instance registered under ISuitService back to
			// SuitService. Registering a different implementation here would make that cast throw.
			AddService<SuitService, ISuitService>();
			// As with SuitService, DoExecuteProcessing casts the IReportService instance back to
			// ReportService.
			AddService<ReportService, IReportService>();
		}

		private void AddViews()
		{
			// Each view is registered under the id that ViewNames.ViewId builds from its string.
			// The handlers below pass the identical string so that they find the same item in
			// WorkItem.Items.
			AddView<WorkDeskView>(ViewNames.ViewId("WorkDeskView|Перечень исковых заявлений с истекшими сроками обработки"));
			AddView<DebtorsView>(ViewNames.ViewId("DebtorsView|Список должников"));
			AddView<CreateSuitManualView>(ViewNames.ViewId("CreateSuitManualView|Формирование исков (ручной режим)"));
			AddView<DebtorDetailsView>(ViewNames.ViewId("DebtorDetailsView|Информация о задолженности на лицевом счёте"));
			AddView<SuitRegistryView>(ViewNames.ViewId("SuitRegistryView|Реестр исков"));
			AddView<WriteoffDocumentView>(ViewNames.ViewId("WriteoffDocumentView|Реестры на списание"));
			AddView<DebtWriteoffView>(ViewNames.ViewId("DebtWriteoffView|Списание дебиторской задолженности"));
			AddView<SuitView>(ViewNames.ViewId("SuitView|Информация о исковом документе"));
			AddView<BatchPleaView>(ViewNames.ViewId("BatchPleaView|Массовая печать исковых пакетов"));
			AddView<ReservationToCourtView>(ViewNames.ViewId("ReservationToCourtView|Карантин лицевых счетов"));
			AddView<DebtWorkReportView>(ViewNames.ViewId("DebtWorkReportView|Анализ дебеторской задолженности"));
			AddView<PaymentsBySanctionTypeReportView>(ViewNames.ViewId("PaymentsBySanctionTypeReportView|Информация о поступлении денежных средств по исполнительным листам"));
			AddView<PleaView>(ViewNames.ViewId("PleaView|Исковой пакет документов"));
			AddView<JuristEditorSettingsView>(ViewNames.ViewId("JuristEditorSettingsView|Настройки модуля «Юрист»"));
			AddView<SuitWorkReportView>(ViewNames.ViewId("SuitWorkReportView|Отчет по исковой работе"));
			AddView<SuitPaymentsReportView>(ViewNames.ViewId("SuitPaymentsReportView|Отчет по оплатам исков"));
			AddView<RequestTakingEvidenceView>(ViewNames.ViewId("RequestTakingEvidenceView|Ходатайство об истребовании доказательств"));
			AddView<DebitStructAnalyzeView>(ViewNames.ViewId("DebitStructAnalyzeView|Структура задолженности по счету"));
			AddView<PrePrintManualValuesView>(ViewNames.ViewId("PrePrintManualValuesView|Параметры для изменения"));
			AddView<CombiningIndividualDataView>(ViewNames.ViewId("CombiningIndividualDataView|Объединение данных физлиц"));
			AddView<ExecDocVerificationView>(ViewNames.ViewId("ExecDocVerificationView|Сверка исполнительных производств ОСП"));
			AddView<EnforcementProceedingsRegisterView>(ViewNames.ViewId("EnforcementProceedingsRegisterView|Печать заявлений «о возбуждении исполнительного производства»"));
			AddView<DebtByLawsuitInfoView>(ViewNames.ViewId("DebtByLawsuitInfoView|Информация о дебеторской задолженности с учётом исковой работы"));
			AddView<CourtOrderView>(ViewNames.ViewId("CourtOrderView|Форма печати судебного приказа"));
			AddView<SuitDelayReportView>(ViewNames.ViewId("SuitDelayReportView|Информация о движении записей исков"));
			AddView<ReturnWithoutPerformingReportView>(ViewNames.ViewId("ReturnWithoutPerformingReportView|Реестр актов о невозможности взыскания задолженности"));
		}		

		/// <summary>
		/// Looks up the item named viewName and creates it with AddNew when it is absent. The item
		/// is shown in the content workspace only if it is a PrometheusView whose IsAllowedAccess
		/// is true. The result is true only when the view already existed and was shown. On a first
		/// request the view is created and shown, but the method returns false. A second request
		/// finds and shows the view and returns true. A view with access denied returns false and
		/// is not shown.
		/// </summary>
		private bool CheckForViewLoaded<Type>(string viewName) where Type : new()
		{
			bool resultView = false;
			Type viewElement = WorkItem.Items.Get<Type>(viewName);
			// Stays true only when the lookup found an existing item. It is set to false once this
			// call has had to create the view.
			bool resultLoad = true;
			if (viewElement == null)
			{
				resultLoad = false;
				viewElement = WorkItem.Items.AddNew<Type>(viewName);
			}

            // An item that is not a PrometheusView is created if needed but is never shown, and
            // the method returns false.
            if (viewElement is PrometheusView)
            {
                PrometheusView adviewElement = viewElement as PrometheusView;
                if (adviewElement.IsAllowedAccess)
                {
                    WorkItem.Workspaces[WorkspaceNames.ContentWorkspace].Show(viewElement);
                    // Showing alone does not give true; the view must also have been found rather
                    // than created.
                    resultView = resultLoad;
                }
            }
			return resultView;
		}

        [EventSubscription(EventTopicNames.ExecuteProcessing, ThreadOption.UserInterface)]
        public void DoExecuteProcessing(Object sender, EventArgs a)
        {
            // The event args must be a SwitchContentEventArgs, or this cast throws
            // InvalidCastException.
            SwitchContentEventArgs args = (SwitchContentEventArgs)a;

            // This cast matches the ReportService registration in AddServices.
            ReportService reportService = (ReportService)WorkItem.Services.Get<IReportService>();

            // Each processing name is tested in its own if, not with else. The matching routine
            // receives the module's SuitService.
            if (args.ViewName.Equals(ProcessingsFunctionNames.ProcessingFunctionName("jurist.processing_addresses_search_of_debtors_list|Поиск адресов имущественного списка должников ОСП")))
            {
                reportService.ExecuteAddressesSearchOfDebtorsList((SuitService)this.WorkItem.Services.Get<ISuitService>());
            }
            if (args.ViewName.Equals(ProcessingsFunctionNames.ProcessingFunctionName("jurist.processing_show_current_debt_of_debtors_list|Установка текущего дебета по списку должников ОСП")))
            {
                reportService.ExecuteShowCurrentDebtOfDebtorsList((SuitService)this.WorkItem.Services.Get<ISuitService>());
            }
        }

		[EventSubscription(EventTopicNames.CreateSuitManualViewOpen, ThreadOption.UserInterface)]
		public void OnCreateSuitManualViewOpen(object sender, EventArgs a)
		{
			// SetNoWastedDebtPeriod is fired only when CheckForViewLoaded returns true, that is,
			// when the view was already loaded, allowed and shown. On the first open the view is
			// only created and shown.
			if (CheckForViewLoaded<CreateSuitManualView>(ViewNames.ViewId("CreateSuitManualView|Формирование исков (ручной режим)")))
			{
				// The topic comes from the root work item and is fired with the original args, no
				// work item, and global scope, so subscribers outside this work item receive it.
				EventTopic WorldRequest = WorkItem.RootWorkItem.EventTopics[EventTopicNames.SetNoWastedDebtPeriod];
				WorldRequest.Fire(this, a, null, PublicationScope.Global);
			}
		}

		[EventSubscription(EventTopicNames.DebtorsViewOpen, ThreadOption.UserInterface)]
		public void OnDebtorsViewOpen(object sender, EventArgs a)
		{
			// UpdateCurrentDebtor is fired under the same condition: only when the debtor list
			// already existed and has just been shown again.
			if (CheckForViewLoaded<DebtorsView>(ViewNames.ViewId("DebtorsView|Список должников")))
			{
				EventTopic WorldRequest = WorkItem.RootWorkItem.EventTopics[EventTopicNames.UpdateCurrentDebtor];
				WorldRequest.Fire(this, a, null, PublicationScope.Global);
			}
		}
        
		[EventSubscription(EventTopicNames.BatchPleaViewOpen, ThreadOption.UserInterface)]
		public void OnBatchPleaViewOpen(object sender, EventArgs args)
		{
			// Unlike the handlers above, this one never creates the view. If the view is not
			// already in WorkItem.Items under this id, the event has no effect.
			BatchPleaView viewElement = WorkItem.Items.Get<BatchPleaView>(ViewNames.ViewId("BatchPleaView|Массовая печать исковых пакетов"));
            // It also returns without showing anything when access to the view is denied.
            if (viewElement == null || !viewElement.IsAllowedAccess)
            {
                return;
            }

			if (viewElement != null)
			{
				WorkItem.Workspaces[WorkspaceNames.ContentWorkspace].Show(viewElement);
			}
		}

		[EventSubscription(EventTopicNames.ExecDocVerificationViewOpen, ThreadOption.UserInterface)]
		public void ExecDocVerificationViewOpen(object sender, EventArgs args)
		{
			// As with the batch plea view, the view is only looked up and never created. It is
			// shown only when it already exists and access is allowed.
			ExecDocVerificationView viewElement = WorkItem.Items.Get<ExecDocVerificationView>(ViewNames.ViewId("ExecDocVerificationView|Сверка исполнительных производств ОСП"));
            if (viewElement == null || !viewElement.IsAllowedAccess)
            {
                return;
            }
			if (viewElement != null)
			{
				WorkItem.Workspaces[WorkspaceNames.ContentWorkspace].Show(viewElement);
			}
		}
	}
}
