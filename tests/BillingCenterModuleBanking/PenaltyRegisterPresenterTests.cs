/*
 * Tests the penalty register presenter with faked register, setting and service-group services.
 * The presenter is created once per test inside a work item that holds the fakes. The tests check
 * how the totals fold several overdue periods of one account together. They also check which
 * charge registers are offered and in what order, and how an unset heat region is replaced from
 * the settings before the service groups are loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.PenaltyRegister;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleBanking
{
    /// <summary>
    /// The penalty register's presenter: the totals over overdue debt periods, the charge registers
    /// it offers and the service groups of a heat region.
    /// </summary>
    public class PenaltyRegisterPresenterTests
    {
        private readonly Fake<IRegisterService> _registers = new Fake<IRegisterService>();
        private readonly Fake<ISettingService> _settings = new Fake<ISettingService>();
        private readonly Fake<IServiceGroupService> _serviceGroups = new Fake<IServiceGroupService>();
        private readonly PenaltyRegisterViewPresenter _presenter;

        public PenaltyRegisterPresenterTests()
        {
            var workItem = new WorkItem();
            workItem.Services.Add(_registers.Object);
            workItem.Services.Add(_settings.Object);
            workItem.Services.Add(_serviceGroups.Object);
            workItem.Services.Add(new Fake<IPenaltyService>().Object);
            workItem.Services.Add(new Fake<IExcelService>().Object);
            workItem.Services.Add(new Fake<IUiDataSourceService>().Object);
            _presenter = workItem.Items.AddNew<PenaltyRegisterViewPresenter>();
        }

        /// <summary>
        /// Builds one overdue-debt period for an account. The index and count place the period
        /// among that account's periods; for example, 2 of 2 is the account's last period.
        /// </summary>
        private static OverdueDebt Period(long accountId, int index, int count, decimal first, decimal amount, decimal penalty, bool closed)
        {
            return new OverdueDebt
            {
                AccountFullNumber = new AccountFullNumber(accountId, 1),
                OverdueDebtPeriodIndex = index,
                OverdueDebtPeriodsCount = count,
                FirstOverdueDebt = first,
                OverdueDebtAmount = amount,
                PenaltyAmount = penalty,
                IsClosed = closed
            };
        }

        [Fact]
        public void AnAccountWithSeveralPeriodsCountsOnceWithItsFirstDebtAtTheStartAndItsLastDebtNow()
        {
            // There are three distinct accounts, and account 2 is closed and is reported as paid.
            // Start debt is 180, from the first debts 100 (account 1) + 50 + 30. Current debt is
            // 90, from account 1's last period (60) + 0 + 30. The penalty total is 11, from 5 + 7
            // + (-1), so every period's penalty is added, including the negative one. The expected
            // account count is 2.
            var periods = new[]
            {
                Period(1, 1, 2, 100m, 80m, 5m, false),
                Period(1, 2, 2, 100m, 60m, 7m, false),
                Period(2, 1, 1, 50m, 0m, 0m, true),
                Period(3, 1, 1, 30m, 30m, -1m, false)
            };

            PenaltyAggregateInfo info = _presenter.CalculateAggregateInfo(periods);

            Assert.Equal(2, info.NumberOfAccounts);
            Assert.Equal(180m, info.StartOverdueDebtAmount);
            Assert.Equal(90m, info.CurrentOverdueDebtAmount);
            Assert.Equal(1, info.NumberOfPaidOverdueDebtAccounts);
            Assert.Equal(50m, info.PaidOverdueDebtAmount);
            Assert.Equal(11m, info.TotalPenaltyAmount);
        }

        [Fact]
        public void OnlyPenaltyChargeRegistersWithASumAreOfferedNewestFirst()
        {
            long askedType = 0;
            // The registers come back unsorted, and the fake records the type the presenter asks
            // for.
            _registers.On("GetTransactionRegistersByType", args =>
            {
                askedType = (long)args[0];
                return new List<TransactionRegister>
                {
                    new TransactionRegister(1) { Date = new DateTime(2024, 1, 31), Number = 1, SumAmount = 10m },
                    new TransactionRegister(2) { Date = new DateTime(2024, 2, 29), Number = 1, SumAmount = 0m },
                    new TransactionRegister(3) { Date = new DateTime(2024, 2, 29), Number = 2, SumAmount = 5m },
                    new TransactionRegister(4) { Date = new DateTime(2024, 1, 31), Number = 2, SumAmount = 1m }
                };
            });

            // The expected order 3, 4, 1 shows the rules. Register 2 is dropped because its sum is
            // zero. Register 3 has the later date and comes first. Registers 4 and 1 share a date,
            // so the higher number, 2, comes before 1. The order is date descending, then number
            // descending.
            List<long> offered = _presenter.GetPenaltyChargeRegistersList().Select(r => r.Id).ToList();

            Assert.Equal(TransactionRegisterType.TypeChargePeny, askedType);
            Assert.Equal(new long[] { 3, 4, 1 }, offered);
        }

        [Fact]
        public void AnUnsetHeatRegionIsTakenFromTheSettingsForTheServiceGroups()
        {
            var region = new HeatRegion(12);
            // The presenter reads these two column names from the service-group table.
            var table = new DataTable();
            table.Columns.Add("servicegroupid", typeof(long));
            table.Columns.Add("s_name", typeof(string));
            table.Rows.Add(5L, "Отопление");
            long askedRegion = 0;
            _settings.On("GetHeatRegion", args => region);
            _serviceGroups.On("ServiceGroupListByHeatRegion", args =>
            {
                askedRegion = (long)args[0];
                return table;
            });

            // Region -1 is treated as unset. The presenter takes region 12 from the settings, asks
            // for the groups of region 12 and gives each group that same region object, not a
            // copy.
            ServiceGroup group = _presenter.GetServiceGroupList(new HeatRegion(-1)).Single();

            Assert.Equal(12L, askedRegion);
            Assert.Equal(5L, group.Id);
            Assert.Same(region, group.HeatRegion);
            Assert.Equal("Отопление", group.Name);
        }
    }
}
