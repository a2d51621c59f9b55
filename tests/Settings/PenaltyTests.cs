/*
 * Checks the penalty figures that three screens compute for one account, on data the constructor
 * inserts and Dispose removes. xUnit builds a new instance for each test, so every test starts
 * from account 2001 with two charges of 1000 and the payments of 500 and 10. Each test runs its
 * steps through SettingsAndUsersTests.OnScreen inside the started program, takes presenters with
 * CalendarAndRatesTests.Presenter and compares the returned tables column by column through Rows.
 * Every expected sum follows from debt × rate ÷ 300 or ÷ 130 × days, traced below.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.ManualRecalculationView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.BillView;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.InquiryChargePaymentView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;
using Xunit;

namespace Solvotia.Prometheus.Tests.Settings
{
    /// <summary>
    /// The penalties that the bills, the charge and payment inquiry and the manual recalculation compute from an
    /// account's charges (400) and payments (500), on the database of database/setup.sh, in the program started from
    /// the screen's menu (SettingsAndUsersTests.OnScreen).
    /// </summary>
    public class PenaltyTests : IDisposable
    {
        private const string Flat = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17,кв. 5";

        /// <summary>
        /// Matches the account_full_numbers row that the constructor inserts (account 2001, full
        /// number 010020010001) in heat region 1, so the inquiries' filters select this test's
        /// account.
        /// </summary>
        private static readonly AccountFullNumber Account = new AccountFullNumber(2001, 1, 1, "00-0000-0000-00", "010020010001", Flat)
        {
            HeatRegion = new HeatRegion(1)
        };

        /// <summary>
        /// Its own WorkItem and data access, outside the started program, so the rows are in place
        /// before OnScreen starts it and are removed after it stops.
        /// </summary>
        private readonly IDataAccessService _data = new WorkItem().Services.AddNew<DataAccessService, IDataAccessService>();

        /// <summary>
        /// An account of its own at a flat of 900's sample, charged 1000 for January and 1000 for February 2024 and
        /// paid 500 on 15.04.2024; its penalty is computed by the rates of 909's sample (16 %, 18 % from 29.07.2024).
        /// </summary>
        public PenaltyTests()
        {
            // Both charges fall under register 2001 and both payments under register 2002, and
            // Dispose deletes these registers by number. The 10 paid on 05.08.2024 is what the
            // August balance reads as its payment and subtracts from August's penalty.
            Sql(@"INSERT INTO public.accounts (accountid, addressobjectid, opened) VALUES (2001, @flat, '2020-01-01');
                INSERT INTO public.account_full_numbers (fullnumber, accountid, servicegroupid, sourceid) VALUES ('010020010001', 2001, 1, 1);
                INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, date, sourceid) VALUES
                  (2001, 5, '2024-01-31', 1), (2002, 1, '2024-04-15', 1);
                INSERT INTO calculations.charges (transactiontypeid, transactionregisterid, accountid, serviceid, servicegroupid, date,
                  target_month, period_start_date, period_end_date, amount) VALUES
                  (1, 2001, 2001, 1, 1, '2024-01-01', '2024-01-01', '2024-01-01', '2024-01-31', 1000),
                  (1, 2001, 2001, 1, 1, '2024-02-01', '2024-02-01', '2024-02-01', '2024-02-29', 1000);
                INSERT INTO bank.transactions (transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid, scopeid, date, amount)
                  VALUES (3, 2001, 1, 1, 2002, 1, '2024-04-15', 500), (3, 2001, -1, 1, 2002, 2, '2024-08-05', 10);");
        }

        public void Dispose()
        {
            // Overdue debts are deleted first, because a penalty calculation writes them for
            // account 2001 and they would otherwise remain for the next test. After them go the
            // registers, then the full number and then the account.
            Sql(@"DELETE FROM penalty.overdue_debts WHERE accountid = 2001;
                DELETE FROM registers.transaction_registers WHERE transactionregisterid IN (2001, 2002);
                DELETE FROM public.account_full_numbers WHERE accountid = 2001;
                DELETE FROM public.accounts WHERE accountid = 2001;");
        }

        private void Sql(string sql)
        {
            NpgsqlCommand command = _data.GetSqlStringCommand(sql);
            // Every command gets the @flat parameter, whether or not its text uses it; only the
            // constructor's insert refers to it.
            command.Parameters.AddWithValue("flat", Flat);
            _data.ExecuteNonQuery(command);
        }

        private static IEnumerable<object[]> Rows(DataTable table, params string[] columns)
        {
            // Gives each row as an array of its values, in the order of the columns asked for and
            // with the objects the table holds, so Assert.Equal compares them pair by pair with
            // the expected arrays.
            return table.Rows.Cast<DataRow>().Select(row => columns.Select(column => row[column]).ToArray());
        }

        [Fact]
        public void TheBillsPenaltyOfAMonthTakesEachDaysRateAndTheShareOfTheDaysOfDelay()
        {
            // OnScreen returns the titles of the messages shown, so an empty list means that no
            // screen showed one while the steps ran.
            Assert.Empty(SettingsAndUsersTests.OnScreen("ReportWorkItemController", "BillView", controller =>
            {
                var bills = CalendarAndRatesTests.Presenter<BillViewPresenter, IBillView>(controller);
                // July 2024 at the flat's address in heat region 1. The call must report success
                // before the inquiry reads the stored rows.
                var filter = new FiltersGroup { Address = Flat, HeatRegion = new HeatRegion(1), Month = new DateTime(2024, 7, 1) };
                Assert.True(bills.CalculatePenalty(filter, true));

                // July: January's 500 left and February's 1000 are past their 90th day (1/130), the rate goes from
                // 16 % to 18 % on 29.07.
                var inquiry = CalendarAndRatesTests.Presenter<InquiryChargePaymentViewPresenter, IInquiryChargePaymentView>(controller);
                // Reads back, for this account alone, the rows that the bills' calculation has
                // just stored.
                DataTable july = inquiry.GetPenaltyCalculations(new FiltersGroup { AccountFullNumber = Account });
                // Each debt is split at the rate change: 28 days from 01.07 to 28.07 at 16 % and 3
                // days from 29.07 to 31.07 at 18 %, with no days at 1/300. January's 500 gives 500
                // × 0.16 ÷ 130 × 28 = 17.23 and 500 × 0.18 ÷ 130 × 3 = 2.08, and February's 1000
                // gives 34.46 and 4.15. Their sum, 57.92, is July's balance that the other tests
                // read.
                Assert.Equal(new[]
                {
                    new object[] { new DateTime(2024, 1, 1), 500m, 16m, 0, 28, 17.23m },
                    new object[] { new DateTime(2024, 1, 1), 500m, 18m, 0, 3, 2.08m },
                    new object[] { new DateTime(2024, 2, 1), 1000m, 16m, 0, 28, 34.46m },
                    new object[] { new DateTime(2024, 2, 1), 1000m, 18m, 0, 3, 4.15m }
                }, Rows(july, "calc_target_month", "calc_debt", "calc_cb_rate", "calc_1300_days", "calc_1130_days", "calc_total_amount"));
            }));
        }

        [Fact]
        public void AnAccountsPenaltyIsComputedFromTheThirtyFirstDayOfDelayAndItsBalanceReadByMonth()
        {
            Assert.Empty(SettingsAndUsersTests.OnScreen("ReportWorkItemController", "ReportListView", controller =>
            {
                var inquiry = CalendarAndRatesTests.Presenter<InquiryChargePaymentViewPresenter, IInquiryChargePaymentView>(controller);
                // The period of calculation is July to August 2024, while the rows read below
                // reach back to the earlier months of delay.
                var filter = new FiltersGroup { AccountFullNumber = Account, PeriodStart = new DateTime(2024, 7, 1), PeriodEnd = new DateTime(2024, 8, 31) };
                // Must succeed before the rows are read. The 31st day after 12.02 in leap 2024 is
                // 14.03. That gives 18 days from 14.03 to 31.03 and 15 days from 01.04 to 15.04 on
                // 1000, then 15 days from 16.04 to 30.04 on 500, each at 16 % ÷ 300: 1000 × 0.16 ÷
                // 300 × 18 = 9.60, × 15 = 8.00, and 500 gives 4.00. Only the row that the payment
                // ends carries its date; the others hold DBNull.
                Assert.True(inquiry.CalculatePenalty(filter));

                // January's debt is due on Monday 12.02 (the 10th is a Saturday): 1/300 from 14.03, the payment of
                // 15.04 lowers it from the next day.
                Assert.Equal(new[]
                {
                    new object[] { new DateTime(2024, 2, 12), 1000m, 18, 9.60m, DBNull.Value },
                    new object[] { new DateTime(2024, 2, 12), 1000m, 15, 8.00m, new DateTime(2024, 4, 15) },
                    new object[] { new DateTime(2024, 2, 12), 500m, 15, 4.00m, DBNull.Value }
                }, Rows(inquiry.GetPenaltyCalculations(filter, new DateTime(2024, 1, 1)), "calc_last_date", "calc_debt", "calc_1300_days",
                    "calc_1300_amount", "calc_paid_date").Take(3));

                // Month by month balance: the first row is August with the 10 paid on 05.08, and
                // the last row's charge is July's 57.92.
                DataTable months = inquiry.GetPenaltyBalanceMonth(filter);
                Assert.Equal(new object[] { new DateTime(2024, 8, 1), 10m }, Rows(months, "monthdate", "payment").First());
                Assert.Equal(57.92m, Rows(months, "charge").Last()[0]);
                // By target month, February's debt comes before January's.
                Assert.Equal(new object[] { new DateTime(2024, 2, 1), new DateTime(2024, 1, 1) },
                    Rows(inquiry.GetPenaltyBalanceByMonth(filter), "target_month").Select(row => row[0]));
                // The flat's address comes back split into the parts of Flat that follow the
                // region.
                Assert.Equal(new object[] { "г. Энск", "ул. Мира", "17", "5" }, Rows(inquiry.GetAccountAttributes(filter), "sity", "street", "house", "flat").Single());
            }));
        }

        [Fact]
        public void TheManualRecalculationReadsThePenaltyBalanceOfItsPeriod()
        {
            Assert.Empty(SettingsAndUsersTests.OnScreen("AccountWorkItemController", "AccountEditorView", controller =>
            {
                var recalculation = CalendarAndRatesTests.Presenter<ManualRecalculationViewPresenter, IManualRecalculationView>(controller);
                bool ok;
                // Before any calculation the July balance is 0. The penalty service, taken from
                // the controller's parent work item, then computes it for Account.
                Assert.Equal(0m, recalculation.GetPenaltyBalanceAmount(2001, 1, new DateTime(2024, 7, 1), new DateTime(2024, 7, 31), out ok));
                controller.Parent.Services.Get<IPenaltyService>().CalculatePenalty(Account);
                // July's balance is the 57.92 that the bills' test sums for July.
                Assert.Equal(57.92m, recalculation.GetPenaltyBalanceAmount(2001, 1, new DateTime(2024, 7, 1), new DateTime(2024, 7, 31), out ok));
                // August is 31 days at 18 %: 500 × 0.18 ÷ 130 × 31 = 21.46 and 1000 × 0.18 ÷ 130 ×
                // 31 = 42.92, which makes 64.38. Less the 10 paid, that gives 54.38.
                Assert.True(ok);
                // August's penalty (21.46 + 42.92) less the penalty paid on 05.08.
                Assert.Equal(54.38m, recalculation.GetPenaltyBalanceAmount(2001, 1, new DateTime(2024, 8, 1), new DateTime(2024, 8, 31), out ok));
            }));
        }
    }
}
