namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.Payment2SuitLinkView
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Solvotia.Prometheus.Infrastructure.Interface.Services;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Solvotia.Prometheus.Infrastructure.Interface;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
    using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
    using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
    using Solvotia.Prometheus.Infrastructure.UI;
    using Solvotia.Prometheus.Infrastructure.Library;
    using Solvotia.Prometheus.BillingCenterModule.Interface;
    using Solvotia.Prometheus.Infrastructure.UI.Views;
    #endregion
    /// <summary>
    ///  Класс, реализующий Presenter для View, содержащего список платежей,
    ///  которые могут быть привязаны к иску
    /// </summary>
    public class Payment2SuitLinkViewPresenter : Presenter<IPayment2SuitLinkView>
    {
        #region Fields
        ISuitService _suitService;
        private ISettingService _settingService;
        IAdminService _adminService;
        private long _sourceId, _accountId;
        public long DefaultSourceId { get { return  _sourceId; } }

        #endregion
        public Suit SelectedSuit { get; set; }

        public override void OnViewReady()
        {
            base.OnViewReady();

            _suitService = WorkItem.Services.Get<ISuitService>();
            _settingService = WorkItem.Services.Get<ISettingService>();
            _adminService = WorkItem.Services.Get<IAdminService>();
            // The heat region from settings becomes the default source id exposed through
            // DefaultSourceId.
            _sourceId = _settingService.GetHeatRegion().Id;
        }

        public long[] ArrayAppend(long[] oldArray, long newValue)
        {
            return _adminService.ArrayAppend(oldArray, newValue);
        }

        #region IModuleController Members
        public override void OnCloseView()
        {
            CloseView();
        }
        #endregion
        #region Event Subscriptions
        [EventSubscription("SmartPartActivated", ThreadOption = ThreadOption.UserInterface)]
        public void OnViewActivated(object sender, EventArgs<WorkspaceEventArgs> e)
        {
            // The broker raises this for every activated smart part, so only activation of this
            // view's own type is passed on.
            if (e.Data.SmartPart.GetType() == View.GetType())
            {
                View.onActivate();
            }
        }
        #endregion
        /// <summary>
        /// Возвращает список платежей по счету и группе услуг для указанных областей (долг, пени, госпошлина)
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="serviceGroupId"></param>
        /// <param name="scopes"></param>
        /// <param name="ok"></param>
        /// <returns></returns>
        public List<DebPayment> GetPaymentsListForSelectedSuit(long accountId, long serviceGroupId, long[] scopes, out bool ok)
        {
            // Passing -1 as the transaction id returns all payments for the given scopes rather
            // than a single transaction.
            return _suitService.GetPayments(accountId, serviceGroupId, scopes, out ok, -1L);
        }

        /// <summary>
        /// Функция, возвращающая платеж по платежному документу указанного начисления
        /// </summary>
        /// <param name="selPayment"></param>
        /// <returns></returns>
        public DebPayment GetPayment(DebPayment selPayment)
        {
            if (SelectedSuit == null)
            {
                return null;
            }

            bool ok = false;
            // Filtering by the payment's own scope and transaction id narrows the result to that
            // one payment; only the first match is used, and null is returned on failure or no
            // match.
            List<DebPayment> paymentList = 
                _suitService.GetPayments(SelectedSuit.AccountId, SelectedSuit.ServiceGroupId, new long[] { selPayment.scopeid_id }, out ok, selPayment.transaction_id);
            if (ok && paymentList.Count > 0)
                return paymentList[0];
            return null;
        }

        public void RemoveSuitLink(DebPayment selPayment)
        {
            _suitService.RemoveTransactionLink(selPayment);
        }

        /// <summary>
        /// Функция, определяющая сумму платежей, привязанных к иску по заданной транзакции
        /// </summary>
        /// <param name="selectedTransaction"></param>
        /// <returns></returns>
        public decimal GetLinkedPaymentsAmount(DebPayment selectedTransaction)
        {
            // With no claim selected, every amount query reports zero instead of calling the
            // service.
            if (SelectedSuit == null)
            {
                return 0;
            }

            // Scope ids map to link types: 1 gives "debt", 2 gives "penalty", 4 gives "duty"; any
            // other scope passes an empty type.
            string type = selectedTransaction.scopeid_id.Equals(1L) ? "debt" :
                selectedTransaction.scopeid_id.Equals(2L) ? "penalty" :
                selectedTransaction.scopeid_id.Equals(4L) ? "duty" : "";

            // Если госпошлина, определяем услугу для фильтрации типа госпошлин
            long serviceId = selectedTransaction.scopeid_id.Equals(4L) ? selectedTransaction.service_id : -1L;
            return _suitService.GetLinkedTransactionsAmount(SelectedSuit.SuitId, type, serviceId);
        }

        /// <summary>
        /// Функция, возвращающая стоимость накладных расходов по выбранному иску
        /// </summary>
        /// <param name="ovtTypeId"></param>
        /// <returns></returns>
        public decimal GetSuitOverheadBalance(long ovtTypeId = -1)
        {
            if (SelectedSuit == null)
            {
                return 0;
            }

            return _suitService.SuitOverheadBalanceNowGet(SelectedSuit.SuitId, ovtTypeId);
        }

        /// <summary>
        /// Возвращает сумму платежей указанного типа, привязанных к иску
        /// </summary>
        /// <returns></returns>

        public decimal GetLinkedOverheadsPaymentsAmount(string type)
        {
            if (SelectedSuit == null)
            {
                return 0;
            }
            return _suitService.GetLinkedTransactionsAmount(SelectedSuit.SuitId, type, -1L);
        }

        public DateTime BegOfMonth(DateTime date)
        {
            return _suitService.BegOfMonth(date);
        }

        /// <summary>
        /// Привязать транзакцию transaction к выбранному иску, сумма части платежа равна partAmount
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="partAmount"></param>
        /// <param name="physicalpersonId"></param>
        public void LinkPaymentToSuit(DebPayment transaction, decimal? partAmount, long physicalpersonId)
        {
            // Requires a selected claim; unlike the other members this one has no null guard. A
            // null partAmount is passed through unchanged to the service.
            _suitService.LinkTransactionToSuit(SelectedSuit.SuitId, transaction, partAmount, physicalpersonId);
        }

        /// <summary>
        /// Возвращает иск по идентификатору suitId, метод вызывается, когда пользователь открывает 
        /// список платежей, привязанных к иску по нажатию на кнопку "Платежи по иску"
        /// </summary>
        /// <param name="suitId"></param>
        /// <returns></returns>
        public Suit GetSuit(long suitId)
        {
            // A claim that is not found leaves the current selection untouched, so the caller
            // still sees the previous claim as selected.
            Suit suit = _suitService.GetSuit(suitId);
            if (suit != null)
            {
                SelectedSuit = suit;
            }
            return suit;
        }

        /// <summary>
        /// Возвращает список ответчиков выбранного иска SelectedSuit
        /// </summary>
        /// <returns></returns>
        public List<SuitDefendant> GetSuitDefendants()
        {
            // Если не выбран иск, возвращаем пустой список
            List<SuitDefendant> defendantList = new List<SuitDefendant>();
            if (SelectedSuit != null)
            {
                var defendants = _suitService.GetSuitDefendants(SelectedSuit.SuitId);
                // The service result may be null or empty; either way the caller gets an empty
                // list, never null.
                if (defendants != null && defendants.Count() > 0)
                {
                    defendantList.AddRange(defendants.ToArray());
                }
            }
            return defendantList; 
        }

        //событие обновления списка исков, сбрасывает список 
        //корректно для любых случаев: даже, если список обновился в результате добавления нового иска, то 
        //строка прежнего иска уже не видна. Сбрасываем выбранный счет, чтобы все заработало
        public void OnSuitListUpdate(object sender, Suit suit)
        {            
            // Clearing _accountId together with SelectedSuit forces the next selection down the
            // account-changed branch, even if it is the same account as before.
            View.ClearPaymentsList();
            _accountId = 0;
            SelectedSuit = null;
        }

        public void OnSuitListItemSelected(object sender, Suit suit)
        {
            // A null claim never changes the current selection, whether or not an account is
            // already remembered.
            if (_accountId == 0 && suit == null)
            {
                return;
            }

            if (suit == null)
            {
                return;
            }

            // Same account as before: the payment list can stay, so only the view mode (old or new
            // claim) decides between reopening the view and repainting. SelectedSuit is non-null
            // here because _accountId is only set from a selected claim and both are reset
            // together in OnSuitListUpdate.
            if (_accountId.Equals(suit.AccountId))
            {
                if (!SelectedSuit.IsOldSuit.Equals(suit.IsOldSuit))
                {
                    AssignSuit(suit);
                    View.OpenAValid(SelectedSuit.IsOldSuit);
                }
                else
                {
                    AssignSuit(suit);
                    View.RepaintPayments();
                }
            }
            else
            {
                // Account changed: remember it first so a later selection of another claim on the
                // same account takes the cheaper repaint path above.
                _accountId = suit.AccountId;

                // SelectedSuit is null after a list reset, so the view must be reopened in the
                // mode of the new claim; only a matching mode lets the debt payments be reloaded
                // in place.
                if (SelectedSuit == null || !SelectedSuit.IsOldSuit.Equals(suit.IsOldSuit))
                {
                    AssignSuit(suit);
                    View.OpenAValid(SelectedSuit.IsOldSuit);
                }
                else
                {
                    AssignSuit(suit);
                    View.ShowDebtPayments(_accountId, SelectedSuit.ServiceGroupId);
                }
            }
        }

        private void AssignSuit(Suit suit)
        {
            SelectedSuit = suit;
        }
    }
}
