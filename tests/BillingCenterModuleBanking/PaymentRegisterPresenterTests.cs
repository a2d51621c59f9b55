/*
 * Tests the payment register presenters over one shared work item that holds faked services. Only
 * the bank, service and admin fakes are kept in fields so tests can script them; the rest are
 * registered only so the presenters can be created. The journal and the editor presenters hold no
 * reference to each other, and the first test checks that opening and updating a register still
 * passes between them. The other tests record what the register presenter sends to the bank
 * service and what the import-account presenter raises.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterJournalView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.ReturnTransactionGroupView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleBanking
{
    /// <summary>
    /// The payment register screens: the journal opens a register in the editor, the editor's
    /// changes refill the journal, and what the editor's presenter sends to the bank service.
    /// </summary>
    public class PaymentRegisterPresenterTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test starts with a
        /// fresh work item and fresh fakes.
        /// </summary>
        private readonly WorkItem _workItem = new WorkItem();
        private readonly Fake<IBankService> _bank = new Fake<IBankService>();
        private readonly Fake<IServiceService> _services = new Fake<IServiceService>();
        private readonly Fake<IAdminService> _admin = new Fake<IAdminService>();
        private readonly Fake<IPaymentRegisterView> _registerView = new Fake<IPaymentRegisterView>();
        private readonly Fake<IPaymentRegisterJournalView> _journalView = new Fake<IPaymentRegisterJournalView>();

        public PaymentRegisterPresenterTests()
        {
            _workItem.Services.Add(_bank.Object);
            _workItem.Services.Add(_services.Object);
            _workItem.Services.Add(_admin.Object);
            _workItem.Services.Add(new Fake<IUiDataSourceService>().Object);
            _workItem.Services.Add(new Fake<IAccountService>().Object);
            _workItem.Services.Add(new Fake<IRegisterService>().Object);
            _workItem.Services.Add(new Fake<IReportService>().Object);
            _workItem.Services.Add(new Fake<ISettingService>().Object);
            _workItem.Services.Add(new Fake<ISuitService>().Object);
            _workItem.Services.Add(new Fake<IExcelService>().Object);
        }

        /// <summary>
        /// Each call adds a new register presenter to the shared work item and attaches the same
        /// register view fake to it.
        /// </summary>
        private PaymentRegisterViewPresenter NewRegisterPresenter()
        {
            var presenter = _workItem.Items.AddNew<PaymentRegisterViewPresenter>();
            presenter.View = _registerView.Object;
            return presenter;
        }

        [Fact]
        public void ARegisterChosenInTheJournalIsFilledIntoTheRegisterEditorAndItsChangesRefillTheJournal()
        {
            PaymentRegister filled = null;
            // This captures the register the view is asked to fill; null is returned because the
            // view method returns nothing.
            _registerView.On("FillPaymentRegister", args =>
            {
                filled = (PaymentRegister)args[0];
                return null;
            });
            var journal = _workItem.Items.AddNew<PaymentRegisterJournalViewPresenter>();
            journal.View = _journalView.Object;
            PaymentRegisterViewPresenter editor = NewRegisterPresenter();
            var register = new PaymentRegister();

            // The journal only raises the open, and the editor only gets the update. The two
            // assertions show the register reached the editor's view and that the journal view was
            // refilled, through the work item that both presenters share.
            journal.OnPaymentRegisterOpen(register);
            editor.OnPaymentRegisterUpdated(EventArgs.Empty);

            Assert.Same(register, filled);
            Assert.Contains("FillPaymentRegisters", _journalView.Calls);
        }

        [Fact]
        public void RealizationIsDistributedOverTheAccountsServicesAndPenaltyAsOneSum()
        {
            var account = new AccountFullNumber(7, 1);
            var heating = new List<Service> { new Service(1), new Service(2) };
            var sent = new List<List<Service>>();
            // Account 7 has two services; any other account id has none.
            _services.On("GetServicesOfAccount", args => (long)args[0] == 7 ? heating : new List<Service>());
            _bank.On("GetPaymentDistribution", args =>
            {
                sent.Add((List<Service>)args[1]);
                return new PaymentDistribution();
            });
            PaymentRegisterViewPresenter presenter = NewRegisterPresenter();

            // The two calls differ only in scope. The realization scope sends the account's two
            // services as argument 1, and the penalty scope sends an empty list, so the penalty is
            // distributed as one sum.
            presenter.GetPaymentDistribution(account, Scope.RealizationId, new DateTime(2024, 3, 1), 100m);
            presenter.GetPaymentDistribution(account, Scope.PenaltyId, new DateTime(2024, 3, 1), 100m);

            Assert.Equal(heating, sent[0]);
            Assert.Empty(sent[1]);
        }

        [Fact]
        public void APaymentIsSavedIntoItsRegisterWithTheGroupsPeriodDatesAndRating()
        {
            object[] saved = null;
            _bank.On("SavePayment", args =>
            {
                saved = args;
                // The returned id 15 must come back unchanged from the presenter's SavePayment.
                return 15L;
            });
            var register = new PaymentRegister(3);
            var group = new PaymentGroup
            {
                ChargePeriod = new DateTime(2024, 2, 1),
                Date = new DateTime(2024, 3, 5),
                DateFact = new DateTime(2024, 3, 4),
                Raiting = "5"
            };

            // Arguments 1 to 6 are checked, but argument 0 (the distribution) is not. They hold
            // register id 3, the group's charge period, date and actual date, a fixed -1, and the
            // rating "5".
            long id = NewRegisterPresenter().SavePayment(new PaymentDistribution(), register, group);

            Assert.Equal(15L, id);
            Assert.Equal(new object[] { 3L, new DateTime(2024, 2, 1), new DateTime(2024, 3, 5), new DateTime(2024, 3, 4), -1L, "5" },
                new[] { saved[1], saved[2], saved[3], saved[4], saved[5], saved[6] });
        }

        [Fact]
        public void TheDocumentJournalOpensFromAReturnOnlyForAUserAllowedToSeeIt()
        {
            // This presenter is created in the same work item, so it asks the admin fake whether
            // the current user may open the view.
            var presenter = _workItem.Items.AddNew<ImportAccountViewPresenter>();
            var opened = new List<AccountFullNumber>();
            presenter.TransactionRegisterOpen += (sender, e) => opened.Add(e.Data);
            var account = new AccountFullNumber(7, 1);

            // The admin fake has no answer yet for IsAllowedAccessToView, so this first call
            // raises no event. Only the call after the fake answers true opens the journal, which
            // is why exactly one account is recorded.
            presenter.OpenTransactionRegister(account);
            _admin.On("IsAllowedAccessToView", args => true);
            presenter.OpenTransactionRegister(account);

            Assert.Equal(new[] { account }, opened);
        }
    }
}
