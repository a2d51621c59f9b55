using System;
using EventArgs = Solvotia.Prometheus.Infrastructure.Interface.EventArgs<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.AccountFullNumber>;

using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ChangeAccountPersonSameAccountView
{
	/// <summary>
	/// All dependency properties are set by ObjectBuilder when the presenter is built; none are
	/// checked for null here.
	/// </summary>
	public class ChangeAccountPersonSameAccountViewPresenter : Presenter<IChangeAccountPersonSameAccountView>
	{
		#region Зависимости: сервисы

		/// <summary>
		/// Получить/установить сервис для работы с договорами/счетами
		/// </summary> 
		[Dependency]
		public IDocumentService GetDocumentService
		{
			get;
			set;
		}
		
		/// <summary>
		/// Получить/установить сервис для работы с группами услуг
		/// </summary> 
		[Dependency]
		public IServiceGroupService GetServiceGroupService
		{
			get;
			set;
		}

		/// <summary>
		/// Получить/установить сервис для работы с лицевыми счетами
		/// </summary> 
		[Dependency]
		public IUiDataSourceService GetAcccounPickerService
		{
			get;
			set;
		}		
		
		/// <summary>
		/// Получить/установить сервис для работы с лицевыми счетами
		/// </summary> 
		[Dependency]
		public IAccountService GetAccountService
		{
			get;
			set;
		}

		/// <summary>
		/// Получить/установить сервис для работы со счётчиками
		/// </summary> 
		[Dependency]
		public ICounterService GetCounterService
		{
			get;
			set;
		}
		
		/// <summary>
		/// Получить/установить сервис для работы с услугами
		/// </summary> 
		[Dependency]
		public IServiceService GetServiceService
		{
			get;
			set;
		}
		
		/// <summary>
		/// Получить/установить сервис для работы с параметрами приложения
		/// </summary>
		[Dependency]
		public ISettingService GetSettingService { get; set; }
		
		/// <summary>
		/// Получить сервис для работы с банками
		/// </summary>
		[Dependency]
		public IBankService GetBankService { get; set; }		

		[Dependency]
		public IRegisterService GetRegisterService { get; set; }
		
		[Dependency]
		public IPhysicalPersonService GetPhysicalPersonService{get;set;}
		
		#endregion
		
		/// <summary>
		/// Обработчик события ChangeAccountPersonSameAccountOpen
		/// </summary>
		/// <param name="sender">Объект отправитель</param>
		/// <param name="args">Параметры события</param>		
		[EventSubscription("ChangeAccountPersonSameAccountOpen", ThreadOption = ThreadOption.UserInterface)]
		public void 
			OpenChangeAccountPersonSameAccountForm(object sender, 
				EventArgs args
			)
		{
			// The subscription runs on the UI thread, so the view can be shown directly; an event
			// without data opens nothing.
			if (args.Data != null)
			{
				AccountFullNumber account = args.Data;
				
				// Data was checked for null above, so this second check only guards
				// against a changed event argument type.
				if(account != null){
					View.ShowChangeAccountPersonSameAccount(account);
				}
			}
		}
		
		#region Методы

		/// <summary>
		/// Обработчик события ViewReady
		/// </summary>
		public override void OnViewReady()
		{
			base.OnViewReady();
		}

		/// <summary>
		/// Обработчик события CloseView
		/// </summary>
		public override void OnCloseView()
		{
			base.CloseView();
		}

		public void Exit()
		{
			CloseView();
		}
		
		/// <summary>
		/// Does not close this form; call Exit separately if the view should go away.
		/// </summary>
		public void GoBack(AccountFullNumber account)
		{
			// The topic is looked up by name in the current WorkItem; the account editor only
			// opens if a subscriber for "AccountEditorOpen" exists.
			EventTopic topic = WorkItem.EventTopics["AccountEditorOpen"];
			// Global scope lets subscribers outside this WorkItem and its children receive the
			// event, so the editor can live in another module. The same account number is passed
			// back so the editor reopens that account.
			topic.Fire(this, new EventArgs(account), null, PublicationScope.Global);
		}
		
		#endregion
	}
}
