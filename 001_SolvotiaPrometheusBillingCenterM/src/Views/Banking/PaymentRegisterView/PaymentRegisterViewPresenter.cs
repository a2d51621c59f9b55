/*
 * Serves the payment register view: it opens registers chosen elsewhere through the event broker
 * and publishes a global update event. It passes payment, suit and export requests on to injected
 * services. ObjectBuilder sets all services through the Dependency properties, and most methods
 * only forward their arguments, adding a few fixed values and choices here. The presenter calls
 * back into the view only to fill an opened register.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView
{
    /// <summary>
    /// Презентер реестра оплат
    /// </summary>
    public class PaymentRegisterViewPresenter : Presenter<IPaymentRegisterView>
    {
        #region События

        /// <summary>
        /// Событие обновления реестров платежных поручений
        /// </summary>
        [EventPublication("PaymentRegistersUpdated", PublicationScope.Global)]
        public event EventHandler<EventArgs> PaymentRegistersUpdated;

        /// <summary>
        /// Открытие реестра, выбранного в журнале
        /// </summary>
        [EventSubscription("PaymentRegisterOpen", ThreadOption.UserInterface)]
        public void OpenPaymentRegister(object sender, EventArgs<PaymentRegister> args)
        {
            // Runs on the UI thread; an event with no register is ignored.
            if (args.Data != null)
                View.FillPaymentRegister(args.Data);
        }

        /// <summary>
        /// Raised only when the event has subscribers; the caller supplies the event arguments.
        /// </summary>
        public void OnPaymentRegisterUpdated(EventArgs e)
        {
            if (PaymentRegistersUpdated != null)
                PaymentRegistersUpdated(this, e);
        }

        #endregion

        #region Сервисы

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IAccountService GetAccountService { get; set; }

        [Dependency]
        public IBankService GetBankService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public ISuitService GetSuitService { get; set; }

        [Dependency]
        public IExcelService GetExcelService { get; set; }

        #endregion

        /// <summary>
        /// Адрес платежного шлюза, через который оплаты отправляются в ОФД (уставка PaymentGatewayBaseUrl)
        /// </summary>
        public string PaymentGatewayBaseUrl
        {
            // Read anew on every access, taking the setting value in force at the current moment.
            get { return GetSettingService.GetSettingValueByDate("PaymentGatewayBaseUrl", DateTime.Now); }
        }

        #region Оплаты

        /// <summary>
        /// Распределение суммы оплаты по услугам: реализация и соцвыплаты - по услугам лицевого счета,
        /// пеня и госпошлина - одной суммой
        /// </summary>
        public PaymentDistribution GetPaymentDistribution(AccountFullNumber accountFullNumber, long scopeId, DateTime chargePeriod, decimal paymentAmount)
        {
            // Only the realization and social payment scopes get the account's services; any other
            // scope passes an empty list to the bank service.
            var services = new List<Service>();
            if (scopeId == Scope.RealizationId || scopeId == Scope.SocialPaymentId)
                services = GetServiceService.GetServicesOfAccount(accountFullNumber.AccountId).ToList();
            return GetBankService.GetPaymentDistribution(accountFullNumber, services, scopeId, chargePeriod, paymentAmount);
        }

        /// <summary>
        /// Сохраняет оплату в реестре; возвращает идентификатор группы оплат
        /// </summary>
        public long SavePayment(PaymentDistribution paymentDistribution, PaymentRegister paymentRegister, PaymentGroup paymentGroup)
        {
            // Only the register's Id is taken. The charge period, dates and Raiting come from the
            // group, and -1 is passed as it stands.
            return GetBankService.SavePayment(paymentDistribution, paymentRegister.Id, paymentGroup.ChargePeriod,
                paymentGroup.Date, paymentGroup.DateFact, -1, paymentGroup.Raiting);
        }

        /// <summary>
        /// The success flag and the created groups both come straight from the bank service.
        /// </summary>
        public bool AddPaymentWithExecutoryProcess(long transactionRegistryId, DateTime paymentDate, long suitId, long physicalPersonId,
            decimal amount, bool useDebt, bool useDuty, bool usePenalty, out List<PaymentGroup> groups)
        {
            return GetBankService.AddPaymentWithExecutoryProcess(transactionRegistryId, paymentDate, suitId, physicalPersonId,
                amount, useDebt, useDuty, usePenalty, out groups);
        }

        /// <summary>
        /// Вид накладных расходов; для госпошлины в идентификаторе услуги хранится идентификатор вида
        /// </summary>
        public OverheadType GetOverhead(long overheadTypeId)
        {
            // Loads every overhead type and returns the first whose ovt_id equals the given id, or
            // null when none does.
            return GetSuitService.OverheadTypesGet().FirstOrDefault(item => item.ovt_id.Equals(overheadTypeId));
        }

        public void ExportToExcel(string fileName, DataSet ds, bool showColumnNames, string[] header, bool headerOnEverySheet)
        {
            // On each export the Excel service is set up, used and freed, in that order.
            GetExcelService.InitExcel();
            GetExcelService.Ds2Excel(fileName, ds, showColumnNames, header, headerOnEverySheet);
            GetExcelService.FreeExcel();
        }

        #endregion

        #region Иски

        public IEnumerable<SanctionType> GetSanctionTypes()
        {
            return GetSuitService.GetSanctionTypes();
        }

        public IEnumerable<WSuit> GetWorkingSuitsByAccountId(long accountId, long heatRegionId)
        {
            // The third argument is always passed as false.
            return GetSuitService.GetWorkingSuitsByAccountId(accountId, heatRegionId, false);
        }

        public IEnumerable<SSuit> GetWorkingSuitsByParameter(string parameter, long heatRegionId)
        {
            return GetSuitService.GetWorkingSuitsByParameter(parameter, heatRegionId);
        }

        /// <summary>
        /// Ответчики по иску, а с указанным лицевым счетом - ответчики по лицевому счету на период
        /// </summary>
        public List<SuitDefendant> GetSuitDefendants(long suitId, DateTime chargePeriod, long accountId)
        {
            // An account id of -1 selects the suit's defendants and ignores chargePeriod. Any
            // other id gives that account's defendants for the period.
            return accountId == -1
                ? GetSuitService.GetSuitDefendants(suitId).ToList()
                : GetSuitService.GetAccountDefendants(accountId, chargePeriod).ToList();
        }

        public Color SetValueColor(decimal value)
        {
            // Both colour rules are taken from the suit service.
            return GetSuitService.GetForeColor(value);
        }

        public Color SetBackgroundColor(bool value)
        {
            return GetSuitService.GetBackgroundColor(value);
        }

        #endregion

        /// <summary>
        /// Closing the view is the only step taken.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }
    }
}
