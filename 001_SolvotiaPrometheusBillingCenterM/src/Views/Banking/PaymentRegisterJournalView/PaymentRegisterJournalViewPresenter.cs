using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterJournalView
{
  /// <summary>
  /// Презентер журнала реестров платежных поручений
  /// </summary>
  public class PaymentRegisterJournalViewPresenter : Presenter<IPaymentRegisterJournalView>
  {

    /// <summary>
    /// Событие открытия формы реестра платежных поручений
    /// </summary>
    [EventPublication("PaymentRegisterOpen", PublicationScope.Global)]
    public event EventHandler<EventArgs<PaymentRegister>> PaymentRegisterOpen;
    
    /// <summary>
    /// Событие обновления реестров платежных поручений
    /// </summary>
    [EventPublication("PaymentRegistersUpdated", PublicationScope.Global)]
    public event EventHandler<System.EventArgs> PaymentRegistersUpdated;

    /// <summary>
    /// Обновление реестров платежных поручений
    /// </summary>
    [EventSubscription("PaymentRegistersUpdated", ThreadOption.UserInterface)]
    public void UpdateRegisterList(object sender, System.EventArgs e)
    {
      // Runs on the UI thread because the subscription uses ThreadOption.UserInterface, so the
      // view can be refilled directly from a global publication.
      View.FillPaymentRegisters();
    }

    /// <summary>
    /// Сервис уставок
    /// </summary>
    [Dependency]
    public ISettingService GetSettingService { get; set; }

    /// <summary>
    /// Сервис для работы с информацией о банковском дне
    /// </summary>
    [Dependency]
    public IBankService GetBankService { get; set; }

    /// <summary>
    /// Сервис системного модуля
    /// </summary>
    [Dependency]
    public IAdminService GetAdminService { get; set; }

    /// <summary>
    /// Closing the journal only closes its own view; no register form opened through
    /// PaymentRegisterOpen is closed here.
    /// </summary>
    public override void OnCloseView()
    {
      this.CloseView();
    }

    /// <summary>
    /// Открыть выбранный реестр в отдельной форме
    /// </summary>
    /// <param name="paymentRegister"></param>
    public void OnPaymentRegisterOpen(PaymentRegister paymentRegister)
    {
      // Wraps the register in EventArgs so every global subscriber of "PaymentRegisterOpen"
      // receives the same instance and decides how to open it.
      OnPaymentRegisterOpen(new EventArgs<PaymentRegister>(paymentRegister));
    }

    /// <summary>
    /// Получить название теплового района реестра платежных поручений.
    /// </summary>
    /// <param name="paymentRegisterId"></param>
    public string GetPaymentRegisterHeatRegionName(long paymentRegisterId)
    {
      // No caching: each call goes to the bank service, so callers looking up many rows pay one
      // service call per register id.
      return GetBankService.GetPaymentRegisterHeatRegionName(paymentRegisterId);
    }
    
    /// <summary>
    /// Открытие реестра
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnPaymentRegisterOpen(EventArgs<PaymentRegister> e)
    {
      // Copying the delegate to a local first keeps a subscriber removed between the null check
      // and the call from causing a NullReferenceException.
      EventHandler<EventArgs<PaymentRegister>> paymentRegisterOpen = PaymentRegisterOpen;
      if (paymentRegisterOpen != null) paymentRegisterOpen(this, e);
    }

    protected virtual void OnPaymentRegistersUpdated(System.EventArgs e)
    {
      // Reads the event field twice, so unlike the open event it does not guard against a
      // subscriber leaving between the check and the call.
      if (PaymentRegistersUpdated != null) PaymentRegistersUpdated(this, e);
    }

    /// <summary>
    /// This handler and UpdateRegisterList subscribe to the same topic, so one publication refills
    /// the view twice.
    /// </summary>
    [EventSubscription("PaymentRegistersUpdated", ThreadOption.UserInterface)]
    public void OnPaymentRegistersUpdated(object sender, System.EventArgs eventArgs)
    {
      View.FillPaymentRegisters();
    }
  }
}
