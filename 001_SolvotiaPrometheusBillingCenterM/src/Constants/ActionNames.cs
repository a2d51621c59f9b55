using System;

namespace Solvotia.Prometheus.BillingCenterModule.Constants
{
    /// <summary>
    /// Код Action-ов внутри модуля BillingCenterModule
    /// </summary>
    public class ActionNames : Solvotia.Prometheus.BillingCenterModule.Interface.Constants.ActionNames
    {

        #region RegistrationModule

        /// <summary>
        /// Команда открытия редактирования счетчика
        /// </summary>
        public const string ShowCounterEditView = "ShowCounterEditView";
        /// <summary>
        /// Команда открытия справочника Расходная норма используемых услуг по услугам
        /// </summary>
        public const string ShowServiceUsageVolumesView = "ShowServiceUsageVolumesView";
        /// <summary>
        /// Команда открытия справочника Работа с договорами
        /// </summary>
        public const string ShowDebitContractView = "ShowDebitContractView";
        /// <summary>
        /// Команда открытия справочника Собственность
        /// </summary>
        public const string ShowOwnershipformView = "ShowOwnershipformView";
        /// <summary>
        /// The value of each constant is the command key, so changing it breaks callers that use
        /// the same string.
        /// </summary>
        public const string ShowCollectorAgencyContractPeriodView = "ShowCollectorAgencyContractPeriodView";
        /// <summary>
        /// Matches the literal that ModuleActionCondition checks in its switch.
        /// </summary>
        public const string ShowHomeView = "ShowHomeView";
        public const string AddressChanged = "AddressChanged";

        #endregion
        /// <summary>
        /// Команда открытия регистра платежей лицевого счета
        /// </summary>
        public const string ShowPaymentRegisterView = "ShowPaymentRegisterEditor";
        /// <summary>
        /// Команда открытия квадратуры
        /// </summary>
        public const string ShowAccountSquareView = "ShowAccountSquareViewEditor";
        /// <summary>
        /// Команда открытия регистрации по лицевому счету
        /// </summary>
        public const string ShowAccountRegistrationView = "ShowAccountRegistrationViewEditor";
        /// <summary>
        /// Команда открытия смены плательщика лицевого счета
        /// </summary>
        public const string ShowChangeAccountPersonView = "ShowChangeAccountPersonView";
        /// <summary>
        /// Listed without a description next to the other person-change command; it has a different
        /// key.
        /// </summary>
        public const string ShowChangeAccountPersonSameAccountView = "ShowChangeAccountPersonSameAccountView";

        /// <summary>
        /// Регистры услуги и коммунальной ресурсы
        /// </summary>
        public const string ShowServicesAndUtilitiesView = "ShowServicesAndUtilitiesViewEditor";
        /// <summary>
        /// Лицевые счета
        /// </summary>
        public const string ShowBillView = "ShowBillView";
        /// <summary>
        /// Просмотр и редактирование лицевых счетов
        /// </summary>
        public const string ShowAccountEditorView = "ShowAccountEditorViewEditor";
        
        /// <summary>
        /// Доначисление по лицевому счету
        /// </summary>
        public const string ShowManualRecalculationView = "ShowManualRecalculationView";

        /// <summary>
        /// Справка о начислениях и поступлениях за услуги по лицевому счету
        /// </summary>
        public const string ShowInquiryChargePaymentView = "ShowInquiryChargePaymentView";
        /// <summary>
        /// Правка по счетчику за предыдущий период (открыт для конкретного лиц. счета)
        /// </summary>
        public const string CounterEditOpen = "CounterEditOpen";
        /// <summary>
        /// Модуль ОДПУ
        /// </summary>
        public const string ShowPublicHouseCounterView = "ShowPublicHouseCounterView";
        /// <summary>
        /// Детали ОДПУ
        /// </summary>
        public const string ShowPublicHouseCounterDetailsView = "ShowPublicHouseCounterDetailsView";

        /// <summary>
        /// Просмотр и редактирование информации по установке счетчика 
        /// </summary>
        public const string ShowCounterInstallationView = "ShowCounterInstallationView";

        
        /// <summary>
        /// Журнал проводок
        /// </summary>
        public const string ShowTransactionRegisterView = "ShowTransactionRegisterView";
        /// <summary>
        /// Вызов окна возвратнов проводок
        /// </summary>
        public const string ShowReturnTransactionGroupView = "ShowReturnTransactionGroupView";
        /// <summary>
        /// Акт сверки
        /// </summary>
        public const string ShowDebtAbsenceInformationView = "ShowDebtAbsenceInformationView";


        /// <summary>
        /// These keys are plain strings inherited along with the base interface names, so two keys
        /// that collide make two commands into one.
        /// </summary>
        public const string ShowDebitTypeView = "ShowDebitTypeView";
        public const string ShowAccountAdditionalInfoView = "ShowAccountAdditionalInfoView";
        public const string ShowPhysicalPersonView = "ShowPhysicalPersonView";
    }
}
