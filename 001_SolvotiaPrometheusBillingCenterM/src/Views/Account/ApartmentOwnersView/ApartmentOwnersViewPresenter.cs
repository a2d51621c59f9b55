/*
 * Backs a view that lists and edits the apartment owners of the view's current account. Each
 * public method first reads the services it needs from its own properties. If any of them is
 * missing, it returns a fallback (an empty list, null, false, an empty string or a message);
 * otherwise it passes the work and the other services on to the account, person or settings
 * service. Person lookups rely on View.CurrentAccount. The navigation methods fetch views from
 * WorkItem.Items by ViewNames.ViewId keys and show them in the "ContentWorkspace" workspace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ApartmentOwnersView
{
    public class ApartmentOwnersViewPresenter : Presenter<IApartmentOwnersView>
    {
        #region Событие закрытия формы
        /// <summary>
        /// Закрыть форму
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }
        #endregion
        #region [--Инициализция интефейсов через Зависимость DI--]

        /// <summary>
        /// These service properties are filled by ObjectBuilder injection when the presenter is
        /// built; the methods below still test them for null before use.
        /// </summary>
        [Dependency]
        public IDocumentService GetDocumentService { get; set; }
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public IAccountService GetAccountService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public IPhysicalPersonService GetPhysicalPersonService { get; set; }
        [Dependency]
        public IAdminService GetAdminService { get; set; }
        public ISuitService GetSuitService
        {
            get
            {
                // Looks the service up in the WorkItem; on the first access it is absent, so a new
                // SuitService is registered under ISuitService and looked up again.
                ISuitService _suitService = base.WorkItem.Services.Get<ISuitService>();
                if (_suitService == null)
                    base.WorkItem.Services.AddNew<SuitService, ISuitService>();
                // _suitService is still the null from the first lookup here, so the freshly
                // registered instance is fetched and returned; later accesses find it straight
                // away.
                if (_suitService == null)
                    return base.WorkItem.Services.Get<ISuitService>();
                return _suitService;
            }
        }
        #endregion

		#region [--Справочники--]
		/// <summary>
		/// Поиск физических лиц
		/// </summary>
		/// <param name="conditionStr"></param>
		/// <returns></returns>
		public List<ReplicaPhysicalperson> SearchPhysicalpersons(String conditionStr)
		{
			List<ReplicaPhysicalperson> _listPhysicalpersons = new List<ReplicaPhysicalperson>();
			// Each read of GetSuitService repeats the WorkItem lookup, here and again on the next
			// call.
			if (GetSuitService == null)
				return _listPhysicalpersons;
			IEnumerable<PhysicalPerson> _resList = GetSuitService.SearchPhysicalpersons(conditionStr);
			if (_resList != null)
			{
				// Every found PhysicalPerson is wrapped in a ReplicaPhysicalperson; a null search
				// result yields an empty list.
				List<PhysicalPerson> list = _resList.ToList<PhysicalPerson>();
				foreach (PhysicalPerson _person in list)
				{
					_listPhysicalpersons.Add(new ReplicaPhysicalperson(_person));
				}
			}
			return _listPhysicalpersons;
		}

        /// <summary>
        /// Получить список собственников 
        /// </summary>
        /// <returns></returns>
        public List<PhysicalPerson> GetPhysicalpersonsOnRegistrations()
        {
			// Returns an empty list, never null, when there is no current account or a service is
			// missing.
			List<PhysicalPerson> _listPhysicalpersons = new List<PhysicalPerson>();
            if (base.View.CurrentAccount == null)
                return _listPhysicalpersons;

			IPhysicalPersonService phService = GetPhysicalPersonService;
			IAccountService accService = GetAccountService;
			if (phService == null || accService == null)
				return _listPhysicalpersons;

			// Both calls use the same account id: the people tied to the account, and its
			// registrations, which are filtered against them below.
			List<PhysicalPerson> physicalpersons = phService.GetPhysicalPerson4Account(base.View.CurrentAccount.AccountId);
			IEnumerable<Registration> regList = accService.GetRegisteredPhysiscalPersons(base.View.CurrentAccount.AccountId);

			foreach (Registration reg in regList)
			{
				#region[ ЛиР от владельцев ]

				PhysicalPerson person;
				// A registration counts only if all three nested checks pass: its period contains
				// the current moment (both ends inclusive), TransactionRegisterId is -1 and the
				// registration type Id is 1. For example, a period that began last month and ends
				// next month passes the date check.
				if (reg.PeriodStartDate <= DateTime.Now && reg.PeriodEndDate >= DateTime.Now)
					if (reg.TransactionRegisterId.Equals(-1))
						if (reg.RegistrationType.Id.Equals(1L))
						{
							// Find yields null when the account's person list holds no one with
							// that Id, and that null is added as is.
							person = physicalpersons.Find(p => p.Id == reg.PhysicalPerson.Id);
							_listPhysicalpersons.Add(person);
						}

				#endregion

			}
            return _listPhysicalpersons;
        }


		/// <summary>
		/// Получить ответственное лицо
		/// </summary>
		/// <returns></returns>
		public PhysicalPerson GetResponsiblePerson()
		{
			PhysicalPerson _responsiblePerson = null;
			if (base.View.CurrentAccount == null)
				return _responsiblePerson;
			
			IPhysicalPersonService phService = GetPhysicalPersonService;
			IAccountService accService = GetAccountService;
			if (phService == null || accService == null)
				return _responsiblePerson;

			// The account is reloaded by id because its PhysicalPersonId names the responsible
			// person; null is returned whenever the account or a service is missing.
			Infrastructure.Interface.BusinessEntities.Common.Account _currentAccount = accService.GetAccountById(base.View.CurrentAccount.AccountId);
			if (_currentAccount == null)
				return _responsiblePerson;
			_responsiblePerson = phService.GetPhysicalPerson(_currentAccount.PhysicalPersonId);

			return _responsiblePerson;
		}
        #endregion

		#region Основная логика View
		
		public DateTime GetCurrentChargeMonth()
		{
			// Falls back to the current moment when the settings service is absent.
			DateTime _currentChargeDate = DateTime.Now;
			ISettingService _settingService = GetSettingService;
			if (_settingService != null)
			{
				DateTime _currentDate = _settingService.GetLastChargeDate;
				DateTime _firstDateOfTheMonth = new DateTime(_currentDate.Year, _currentDate.Month, 1);
				// Adding a month, taking a day off and adding it back lands on day 1 of the month
				// after the last charge. For example, day 15 of month 3 becomes day 1 of month 3,
				// then day 1 of month 4, then the last day of month 3, and finally day 1 of month
				// 4. For month 12 the result is month 1 of the next year.
				_currentChargeDate = _firstDateOfTheMonth.AddMonths(1).AddDays(-1).AddDays(1);
				
			}
			return _currentChargeDate;
		}

		public String GetDocumentsFolder()
		{
			// Stays empty when the settings service is absent.
			String _documentsFolder = String.Empty;
			ISettingService _settingService = GetSettingService;
			if (_settingService != null)
			{
				_documentsFolder = _settingService.GetFolder4Documents;
			}
			return _documentsFolder;
		}

		public HeatRegion GetHeatRegion()
		{
			HeatRegion _region = null;
			ISettingService _settingService = GetSettingService;
			if (_settingService != null)
			{
				_region = _settingService.GetHeatRegion();
			}
			return _region;
		}
		
		public List<ApartmentOwner> GetApartmentOwners(AccountFullNumber account)
		{
			// Unlike the person lists, this returns null rather than an empty list when a service
			// is missing or the account service finds no owners.
			List<ApartmentOwner> _owners = null;
			IAccountService _accSrv = GetAccountService;
			IPhysicalPersonService _persSrv = GetPhysicalPersonService;
			IDocumentService _docSrv = GetDocumentService;
			ISettingService _settingSrv = GetSettingService;
			if (_accSrv != null && _docSrv != null && _persSrv != null && _settingSrv != null)
			{
				// The person, document and settings services are passed in so that the account
				// service can assemble owners with them.
				List<ApartmentOwner> list = _accSrv.ApartmentOwnersGet(account, _persSrv, _docSrv, _settingSrv);
				if (list != null && list.Count > 0)
				{
					if (_owners == null)
						_owners = new List<ApartmentOwner>();
					// The owners are copied into a new list, so callers do not hold the account
					// service's own list.
					_owners.AddRange(list.ToList<ApartmentOwner>());
				}

			}
			return _owners;
		}
		
		
		
		public ApartmentOwner ApplyApartmentOwner(ApartmentOwner apartmentOwner)
		{
			IAccountService _accSrv = GetAccountService;
			IPhysicalPersonService _persSrv = GetPhysicalPersonService;
			IDocumentService _docSrv = GetDocumentService;
			ISettingService _settingService = GetSettingService;
			// All four services must be present; otherwise null is returned and nothing is
			// applied.
			if (_accSrv != null && _docSrv != null && _persSrv != null && _settingService != null)
			{
				return _accSrv.ApartmentOwnerApply(apartmentOwner, _persSrv, _docSrv, _settingService);
				
			}
			return null;
		}
		
		public DocumentPeriod DocumentApply(DocumentPeriod document)
		{
			IAccountService _accSrv = GetAccountService;
			IDocumentService _docSrv = GetDocumentService;
			ISettingService _settingService = GetSettingService;
			DocumentPeriod _appliedDocument = null;
			// The physical person service is not needed to apply a document, so only three
			// services are checked.
			if (_accSrv != null && _docSrv != null && _settingService != null)
			{
				_appliedDocument = _accSrv.ApartmentOwnerDocumentApply(_docSrv, _settingService, document);
			}
			return _appliedDocument;
		}

		/// <summary>
		/// Показать редактор просмотра из редактора комп
		/// </summary>
		/// <param name="persona">Физлицо для просмотра/редактирования</param>
        public void OpenPhysicalpersonEditor(PhysicalPerson persona)
        {
			// With nothing selected, the user is asked to pick a person from the list and no view
			// is opened.
			if (persona == null)
			{
				Informant.ShowCancel("Выделите физлицо из списка!", ButtonsSet.OK);
				return;
			}

			// The editor is reused if it is already registered under this view id; otherwise it is
			// created under the same id and read back.
			References.PhysicalPersonView.PhysicalPersonView physicalPersonView = (References.PhysicalPersonView.PhysicalPersonView)base.WorkItem.Items
				.Get(ViewNames.ViewId("PhysicalPersonView|Физ. лица"));

			if (physicalPersonView == null)
			{
				base.WorkItem.Items.AddNew<References.PhysicalPersonView.PhysicalPersonView>(ViewNames.ViewId("PhysicalPersonView|Физ. лица"));
				physicalPersonView = (References.PhysicalPersonView.PhysicalPersonView)base.WorkItem.Items
	.Get(ViewNames.ViewId("PhysicalPersonView|Физ. лица"));
			}
			if (physicalPersonView == null)
				return;

			// The editor is shown first, then given this view's id as its parent view name and the
			// person to display.
			base.WorkItem.Workspaces["ContentWorkspace"].Show(physicalPersonView);
			physicalPersonView.SetParentViewName(ViewNames.ViewId("ApartmentOwnersView|Собственники"));
			physicalPersonView.SetPhysicalPerson(persona);

			
        }

		#endregion

		#region [--Навигация--]

		/// <summary>
		/// Метод для перехода к предыдущему представлению
		/// и заполнения его данными
		/// </summary>
		public void GoToPreviousView()
		{
			// если не найден тэг, то возвращаемся
			if (((PrometheusView)base.View).Tag == null)
				return;

			// проверяем права доступа
			String name = (String)((PrometheusView)base.View).Tag;
			// Tag holds the key of the view to return to. Nothing happens if the admin service
			// denies access to that view or no view is registered under that key.
			if (!GetAdminService.IsAllowedAccessToView(name))
				return;

			// ищем окно в "рабочей области"
			Object previousView = base.WorkItem.Items.Get(name);
			if (previousView == null)
				return;

			// если представление найдено
			if (name.Equals(ViewNames.ViewId("AccountEditorView|Редактор ЛС")))
			{
				// сначала заполняем данными
				((Account.AccountEditorView.AccountEditorView)previousView).ShowAccountEditor(base.View.CurrentAccount);
			}

			// очищаем текущее представление
			IWorkspaceLocatorService wss = base.WorkItem.Services.Get<IWorkspaceLocatorService>();
			// The current view is cleared and closed only if a workspace holding it is found; the
			// previous view is shown either way.
			IWorkspace ws = wss.FindContainingWorkspace(this.WorkItem, View);
			if (ws != null)
			{
				this.View.ClearForm();
				ws.Close(this.View);
			}

			// отображаем найденное окно
			base.WorkItem.Workspaces["ContentWorkspace"].Show(previousView);
		}
		#endregion

		#region [--WCF--]

		public Boolean ApartmentOwnerDrop(long ownerId)
		{
			// Reports false when the account service is missing, without trying the drop.
			Boolean isSuccess = false;
			IAccountService _accService = GetAccountService;
			if (_accService != null)
			{
				isSuccess = _accService.ApartmentOwnerDrop(ownerId);
			}
			return isSuccess;
		}

		public String ApartmentOwnersVerifi(List<ApartmentOwnerSmall> lOwners)
		{
			// Returns this default message when the account service is missing; otherwise whatever
			// message the service returns for the given owners.
			String _message = "Не инициализирован экземпляр класса IAccountService";
			IAccountService _accService = GetAccountService;
			if (_accService != null)
			{
				_message = _accService.ApartmentOwnersVerifi(lOwners);
			}
			return _message;
		}

		#endregion
	}
}
