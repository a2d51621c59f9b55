/*
 * Tests the charge, recalculation and register rules directly against the services, built in a
 * bare work item over a real data access service and the sample database. GetCalculations returns
 * one row per service. RecalculateAccounts books a recalculation month, GetRecalculations reads it
 * back and DeleteTransactionsForRecalculationByAddress removes it. AddAccountServicePeriod splits
 * a service's periods and registers a recalculation. Calls on a closed month are expected to
 * return an error text and change nothing, and each test that writes removes what it wrote.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;
using Solvotia.Prometheus.Tests.BillingCenterModuleCore;
using Xunit;

namespace Solvotia.Prometheus.Tests.Charges
{
    /// <summary>
    /// The rules the charges' screens rest on, through BillingCenterModule's CalculationService, RecalculationService and
    /// RegisterService built in a work item as the banking controller builds them, on the sample of
    /// database/940_sample_charges.sql (the last charge date 31.05.2024).
    /// </summary>
    public class ChargeRulesTests : IDisposable
    {
        private const string Lenina5Flat12 = "Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5,кв. 12";
        private const string Mira17Flat3 = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17,кв. 3";
        /// <summary>
        /// The open month: recalculations are booked in it, since the charged months run to the end
        /// of the month before.
        /// </summary>
        private static readonly DateTime June = new DateTime(2024, 6, 1);

        private readonly WorkItem _workItem = new WorkItem();
        private readonly CalculationService _calculations;
        private readonly RecalculationService _recalculations;
        private readonly RegisterService _registers;
        // Closes the message box a service shows on an error, so that the test fails instead of waiting.
        private readonly DialogCloser _dialogs = new DialogCloser();

        /// <summary>
        /// The data access service is added first, before the three services are created from the
        /// same work item.
        /// </summary>
        public ChargeRulesTests()
        {
            _workItem.Services.AddNew<DataAccessService, IDataAccessService>();
            _calculations = _workItem.Items.AddNew<CalculationService>();
            _recalculations = _workItem.Items.AddNew<RecalculationService>();
            _registers = _workItem.Items.AddNew<RegisterService>();
        }

        public void Dispose()
        {
            _dialogs.Dispose();
        }

        private object Scalar(string sql, object value = null)
        {
            var data = _workItem.Services.Get<IDataAccessService>();
            var command = data.GetSqlStringCommand(sql);
            if (value != null)
                command.Parameters.AddWithValue("p0", value);
            return data.ExecuteScalar(command);
        }

        /// <summary>
        /// Joins the chosen columns of each row with spaces, using the invariant culture so that
        /// decimals print with a dot under any culture.
        /// </summary>
        private static IEnumerable<string> Lines(DataTable table, params string[] columns)
        {
            return table.Rows.Cast<DataRow>().Select(row => string.Join(" ", columns.Select(column => Convert.ToString(row[column], CultureInfo.InvariantCulture))));
        }

        [Fact]
        public void AServiceIsChargedByItsCountersByItsQuotaTimesThePeopleOrTheSquareTimesItsRate()
        {
            var may = _calculations.GetCalculations(new DateTime(2024, 5, 1), new DateTime(2024, 5, 31), Lenina5Flat12, "", false);
            // Each amount is quantity times rate: 3 × 8.30 = 24.9 and 24.9 × 38.10 = 948.69, 6 ×
            // 45.20 = 271.20, 120 × 6.12 = 734.40, and for heating 0.575903 × 2850.50 = 1641.61.
            Assert.Equal(new[]
            {
                "Водоотведение Норматив 3 8.30  24.900000 38.10 948.69",
                "Отопление Норматив 3 0.0220  0.575903 2850.50 1641.61",
                "Холодное водоснабжение Счетчик 3  6.000 6.000000 45.20 271.20",
                "Электроснабжение Счетчик 3  120.000 120.000000 6.12 734.40"
            }, Lines(may, "ServiceName", "QuotaName", "PeopleNumber", "QuotaQuantity", "Volume", "ServiceQuantity", "rate_with_vat", "TransactionAmount"));
            // Heating by a quota: the square for the days of the heating season (to 15 May): 0.022 × 54.10 × 15 / 31.
            Assert.Equal("54.10 15", Lines(may, "Square", "CntDays").ElementAt(1));
            // A person away (type 3) over the whole month is not counted: two of three in February.
            var february = _calculations.GetCalculations(new DateTime(2024, 2, 1), new DateTime(2024, 2, 29), Lenina5Flat12, "", false);
            // With two people counted, the first service's amount becomes 2 × 8.30 × 38.10 =
            // 632.46.
            Assert.Equal("2 632.46", Lines(february, "PeopleNumber", "TransactionAmount").First());
        }

        [Fact]
        public void ARecalculationBooksEachChargedMonthsDifferenceOnceAndAnActItsShareOfTheDaysCharged()
        {
            // The recalculation runs twice, and the rows below are still expected once per month,
            // so repeating it must not book anything again.
            Assert.Equal("", _recalculations.RecalculateAccounts(Lenina5Flat12, "", -1, June));
            Assert.Equal("", _recalculations.RecalculateAccounts(Lenina5Flat12, "", -1, June));
            var june = _recalculations.GetRecalculations(Lenina5Flat12, "", June);
            // The square 54.10 re-measured 56.00 from December: 0.022 × 1.90 × 2710.40 in December (its rate), 2850.50 after.
            Assert.Equal(new[]
            {
                "2023-12-01 113.29 Перерасчёт по изменению площади", "2024-01-01 119.15 Перерасчёт по изменению площади",
                "2024-02-01 119.15 Перерасчёт по изменению площади", "2024-03-01 119.15 Перерасчёт по изменению площади",
                "2024-04-01 119.15 Перерасчёт по изменению площади", "2024-05-01 57.66 Перерасчёт по изменению площади",
                "2024-05-11 -547.20 Перерасчёт по коэффициенту"
            }, june.Rows.Cast<DataRow>().Select(row => ((DateTime)row["PeriodStartDate"]).ToString("yyyy-MM-dd") + " " + Convert.ToString(row["Amount"], CultureInfo.InvariantCulture) + " " + row["RegisterLevel"]));
            // The act (11–20 May, factor 1) takes back 5 of the 15 days of May charged: 1641.61 × 5 / 15.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT count(*) FROM registers.recalculation_register_details WHERE recalculated_month = '2024-06-01'")));

            // The deletion must remove the booked rows and clear the recalculated month on every
            // register detail, so that none keeps it.
            Assert.Equal("", _recalculations.DeleteTransactionsForRecalculationByAddress(Lenina5Flat12, "", -1, June));
            Assert.Equal(0, _recalculations.GetRecalculations(Lenina5Flat12, "", June).Rows.Count);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT count(*) FROM registers.recalculation_register_details WHERE recalculated_month IS NOT NULL")));
        }

        [Fact]
        public void AClosedMonthIsNeitherChargedNorRecalculatedNorDeleted()
        {
            var may = new DateTime(2024, 5, 1);
            // The stored sum is taken first, so the last assertion can prove that none of the
            // refused calls changed the charges.
            var charged = Scalar("SELECT sum(amount) FROM calculations.charges WHERE date = '2024-05-01'");
            bool deleted;
            // Register 2606 is of the closed month, so both charging it and deleting its charges
            // return the closed-month text instead of acting.
            Assert.Equal("Месяц 05.2024 закрыт: последнее начисление 31.05.2024", _calculations.AddCharge(2606, Lenina5Flat12, "", false));
            Assert.Equal("Месяц 05.2024 закрыт: последнее начисление 31.05.2024", _calculations.DeleteChargeAndRecalculation(2606, Lenina5Flat12, "", false));
            Assert.Equal("Месяц перерасчётов 05.2024 закрыт: последнее начисление 31.05.2024", _recalculations.RecalculateAccounts(Lenina5Flat12, "", -1, may));
            Assert.Equal("Месяц перерасчётов 05.2024 закрыт: последнее начисление 31.05.2024",
                _recalculations.DeleteTransactionsForRecalculationByAddress(Lenina5Flat12, "", -1, may));
            // DeleteChargeRegister reports through a message box rather than a returned text; the
            // closer records it, and deleted stays false.
            _registers.DeleteChargeRegister(2606, out deleted);
            Assert.Equal(new[] { "ВНИМАНИЕ!" }, _dialogs.Closed);
            Assert.Contains("Реестр № 6 закрытого месяца не удаляется", _dialogs.Texts[0]);
            Assert.False(deleted);
            Assert.Equal(charged, Scalar("SELECT sum(amount) FROM calculations.charges WHERE date = '2024-05-01'"));
        }

        [Fact]
        public void AServicePeriodTakesItsSpanFromTheOthersAndFromAChargedMonthIsRecalculated()
        {
            // Switches service 50 off for one month of account 2, inside a period that runs
            // open-ended.
            var off = new AccountServicePeriod
            {
                AccountFullNumber = new AccountFullNumber(2, 1),
                HeatRegion = new HeatRegion(1),
                Service = new Service(50),
                QuotaType = new QuotaType(1),
                IsActive = false,
                PeriodStartDate = new DateTime(2024, 5, 1),
                PeriodEndDate = new DateTime(2024, 5, 31),
                ChangeComment = "Отключение на май"
            };
            // The returned comment is the change comment with the recalculation start and the new
            // register appended.
            string comment = _registers.AddAccountServicePeriod(off);
            var register = Scalar("SELECT transactionregisterid FROM public.account_service_periods WHERE accountid = 2 AND serviceid = 50 AND NOT isactive");
            Assert.Equal("Отключение на май (перерасчёт с 01.05.2024, реестр " + register + ")", comment);
            // The single period is split in three: up to the month before, the inactive month, and
            // from the following month to the open-ended end date.
            Assert.Equal("2016-03-01 2024-04-30 true; 2024-05-01 2024-05-31 false; 2024-06-01 9998-12-01 true", Scalar("SELECT string_agg(periodstartdate || ' ' || " +
                "periodenddate || ' ' || isactive, '; ' ORDER BY periodstartdate) FROM public.account_service_periods WHERE accountid = 2 AND serviceid = 50"));

            // Recalculating the open month books one negative row for the service, taking back its
            // charge for the switched-off month.
            Assert.Equal("", _recalculations.RecalculateAccounts(Mira17Flat3, "", -1, June));
            Assert.Equal(new[] { "Водоотведение -266.70" }, Lines(_recalculations.GetRecalculations(Mira17Flat3, "", June), "ServiceName", "Amount"));

            Assert.Equal("", _recalculations.DeleteTransactionsForRecalculationByAddress(Mira17Flat3, "", -1, June));
            // The cleanup deletes the split-off periods, reopens the first one to the open-ended
            // end date and removes the register the period change created.
            Scalar("DELETE FROM public.account_service_periods WHERE accountid = 2 AND serviceid = 50 AND periodstartdate > '2016-03-01'; " +
                "UPDATE public.account_service_periods SET periodenddate = '9998-12-01' WHERE accountid = 2 AND serviceid = 50; " +
                "DELETE FROM registers.transaction_registers WHERE transactionregisterid = @p0", register);
        }
    }
}
