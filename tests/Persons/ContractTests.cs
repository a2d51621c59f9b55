/*
 * Drives the account screens for instalment agreements and collector agency contracts through a
 * scripted ScreenWorld. Handlers are clicked by name, and results are checked in the controls and
 * through the presenter's services. Each test runs inside ScreenWorld.Run, which passes the lambda
 * a world and returns the dialog texts shown during the run, so refusals are asserted after the
 * run. The first test adds and deletes an agreement and checks how its amount is split into
 * monthly plans. The second inserts a charge so an account has a debt to pass to an agency, and
 * deletes the inserted register in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.CollectorAgencyContractPeriodView;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.DebitContractView;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Persons
{
    public class ContractTests
    {
        [Fact]
        public void AnAgreementToPayByInstalmentsIsMadeWithItsMonthlyPlanAndDeleted()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                // Dialogs are answered Yes so the delete confirmation near the end lets the
                // deletion go ahead.
                world.Dialogs.Answer = DialogResult.Yes;
                var view = (DebitContractView)world.Open("AccountWorkItemController", "DebitContractView");
                var presenter = Screens.Presenter<DebitContractViewPresenter>(view);
                view.ShowDebitContractView(presenter.GetAcccounPickerService.GetAccountFullNumberByFullNumber("010000100001"));
                var contracts = ScreenWorld.Find<ListView>(view, "lvContracts");
                var plans = ScreenWorld.Find<ListView>(view, "lvPlans");
                // This is the starting state the later delete must return to: one agreement, Р-17,
                // with six plan rows.
                Assert.Equal(new[] { "Р-17" }, contracts.Items.Cast<ListViewItem>().Select(item => item.Text));
                Assert.Equal(6, plans.Items.Count);

                Screens.Click(view, "btnNewContract_Click");
                // Saving the blank new agreement is refused, and the missing-number message it
                // raises is the one checked after the run.
                Screens.Click(view, "btnSaveContract_Click");
                ScreenWorld.Find<TextBox>(view, "tbNumber").Text = "Р-18";
                // The amount is spread over the three months July to September: 3000.5 / 3 =
                // 1000.1666…, so the first two plans round to 1000.17 and the last takes the rest,
                // 3000.5 − 2000.34 = 1000.16, as asserted below.
                ScreenWorld.Find<NumericEdit>(view, "numContractAmount").Value = 3000.5m;
                ScreenWorld.Find<DateTimePicker>(view, "dtPlanStartDate").Value = new DateTime(2024, 7, 1);
                ScreenWorld.Find<DateTimePicker>(view, "dtPlanEndDate").Value = new DateTime(2024, 9, 30);
                ScreenWorld.Find<DateTimePicker>(view, "dtFirstPaymentMonth").Value = new DateTime(2024, 7, 1);
                Screens.Click(view, "btnSaveContract_Click");
                // The plans are read back through the service for account 1, service group 1,
                // rather than from the list, so the assertion covers what was stored.
                var added = presenter.GetDebitContractService.GetDebitContractsForAccount(new AccountFullNumber { AccountId = 1, ServiceGroupId = 1 }).Single(contract => contract.Number == "Р-18");
                // The invariant culture keeps the decimal separator as '.' whatever the machine's
                // culture is, so the expected strings match.
                Assert.Equal(new[] { "2024-07-01 1000.17", "2024-08-01 1000.17", "2024-09-01 1000.16" },
                    presenter.GetDebitContractService.GetDebitContractPlans(added).Select(plan => plan.PlanDate.ToString("yyyy-MM-dd") + " " + plan.PlanAmount.ToString(System.Globalization.CultureInfo.InvariantCulture)));

                // Deleting the new agreement must leave only Р-17 in the list again.
                contracts.Items.Cast<ListViewItem>().Single(item => item.Text == "Р-18").Selected = true;
                Screens.Click(view, "btnDeleteContract_Click");
                Assert.Equal(new[] { "Р-17" }, contracts.Items.Cast<ListViewItem>().Select(item => item.Text));
            });
            Assert.Contains(dialogs.Texts, text => text.Contains("Не указан 'Номер"));
        }

        [Fact]
        public void AnAccountIsPassedToACollectorAgencyForItsDebtUnderOneContractAtATime()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                // Inserts register 2299 and a 4200 charge for account 2 in March 2024, giving the
                // account a debt to pass. The finally block deletes the register even when an
                // assertion fails.
                world.Scalar("INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, date, note) VALUES (2299, 5, '2024-03-31', 'collector agency test'); " +
                    "INSERT INTO calculations.charges (transactiontypeid, transactionregisterid, accountid, serviceid, servicegroupid, date, target_month, period_start_date, period_end_date, amount) " +
                    "VALUES (1, 2299, 2, 1, 1, '2024-03-01', '2024-03-01', '2024-03-01', '2024-03-31', 4200)");
                try
                {
                    var view = (CollectorAgencyContractPeriodView)world.Open("AccountWorkItemController", "CollectorAgencyContractPeriodView");
                    var presenter = Screens.Presenter<CollectorAgencyContractPeriodViewPresenter>(view);
                    view.ShowCollectorAgencyContractPeriod(presenter.GetAcccounPickerService.GetAccountFullNumberByFullNumber("010000200001"));
                    var periods = ScreenWorld.Find<ListView>(view, "lvContracts");
                    // The account starts with one agency contract row whose second column holds
                    // 12000.
                    Assert.Equal(new[] { "Договор на взыскание задолженности 12000" }, periods.Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text));

                    var documents = ScreenWorld.Find<ComboBox>(view, "cbDocumentList");
                    // К-2 is saved. К-1 is refused because the account is already passed under
                    // К-1, and that message is checked after the run.
                    foreach (var number in new[] { "К-2", "К-1" })
                    {
                        Screens.Click(view, "btnNewContract_Click");
                        documents.SelectedItem = documents.Items.Cast<DocumentPeriod>().Single(document => document.Number == number);
                        // The screen fetches the debt before the amount is typed. For К-2, the
                        // stored debt then equals the balance read below.
                        Screens.Click(view, "btnGetDebt_Click");
                        ScreenWorld.Find<NumericEdit>(view, "numAmount").Value = 3000;
                        Screens.Click(view, "btnSaveContract_Click");
                    }
                    var account = new AccountFullNumber { AccountId = 2, ServiceGroupId = 1 };
                    decimal debt = presenter.GetDebitContractService.GetDsBalanceAccountid(account, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31));
                    // The balance must include at least the 4200 charged above.
                    Assert.True(debt >= 4200);
                    // К-2 holds the typed 3000 and the fetched debt. К-1 keeps its existing 12000
                    // and 15000, which shows the refused second pass did not change it.
                    Assert.Equal(new object[] { "К-2", 3000m, debt, "К-1", 12000m, 15000m }, presenter.GetDebitContractService.GetCollectorAgencyContractPeriodList(account)
                        .SelectMany(period => new object[] { period.DocumentPeriod.Number, period.Amount, period.AmountDebt }));

                    // Clearing the selection first leaves exactly one row selected for the delete.
                    // Afterwards a single row remains, the starting count.
                    periods.SelectedItems.Clear();
                    periods.Items[0].Selected = true;
                    Screens.Click(view, "btnDeleteContract_Click");
                    Assert.Single(periods.Items);
                }
                finally
                {
                    world.Scalar("DELETE FROM registers.transaction_registers WHERE transactionregisterid = 2299");
                }
            });
            Assert.Contains(dialogs.Texts, text => text.Contains("Лицевой счет уже передан по договору № К-1"));
        }
    }
}
