/*
 * Presenter behind the penalty register view: the object builder injects its services through the
 * dependency properties, and its methods pass the view's requests on to those services.
 * CalculateAggregateInfo folds a sequence of overdue debt rows into one set of penalty totals. The
 * other methods list penalty charge registers, write a DataSet to Excel and build the service
 * group list for a heat region. Apart from the injected services, the presenter keeps no state
 * between calls.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;
#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PenaltyRegister
{
    /// <summary>
    /// Список операций не заполнен
    /// </summary>
    public sealed class TransactionListIsEmptyException : Exception
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public TransactionListIsEmptyException()
            : base("Список операций не заполнен.") { }
    }

    ///<summary>
    ///Presenter(controller) for the PenaltyRegister object.
    ///</summary>
    public class PenaltyRegisterViewPresenter : Presenter<IPenaltyRegisterView>
    {
        /// <summary>
        /// Set by the object builder's dependency injection when the presenter is built, so it is
        /// null on an instance created some other way.
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        [Dependency]
        public IPenaltyService GetPenaltyService { get; set; }

        [Dependency]
        public IExcelService GetExcelService { get; set; }

        [Dependency]
        public IServiceGroupService GetServiceGroupService { get; set; }

        [Dependency]
        public IUiDataSourceService GetUiDataSourceService { get; set; }

        /// <summary>
        ///Method is called after view is completely loaded and ready to use
        ///</summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Закрывает представление.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Вычисляет агрегированную информация по пене
        /// </summary>
        /// <param name="overdueDebtData">Просроченки</param>
        /// <returns>Агрегированная информация</returns>
        public PenaltyAggregateInfo CalculateAggregateInfo(IEnumerable<OverdueDebt> overdueDebtData)
        {
            // All totals start at zero, so an empty input yields an all-zero result rather than
            // null.
            var aggregateInfo = new PenaltyAggregateInfo
            {
                NumberOfAccounts = 0,
                StartOverdueDebtAmount = 0.0M,
                CurrentOverdueDebtAmount = 0.0M,
                NumberOfPaidOverdueDebtAccounts = 0,
                PaidOverdueDebtAmount = 0.0M,
                TotalPenaltyAmount = 0.0M
            };

            // These lists collect one id per matching row, so an account with several rows appears
            // several times until the Distinct calls after the loop.
            var penaltyAccountIds = new List<long>();
            var closedAccountIds = new List<long>();

            foreach (OverdueDebt overdueDebt in overdueDebtData)
            {
                if (overdueDebt.PenaltyAmount != 0.0M)
                    penaltyAccountIds.Add(overdueDebt.AccountFullNumber.AccountId);

                // Если периодов просрочки для этого литерного счета больше одного, 
                // то для него необходимо приплюсовывать только первую просроченную задолженность (чтобы не дублировалась сумма)
                if (overdueDebt.OverdueDebtPeriodIndex == 1)
                    aggregateInfo.StartOverdueDebtAmount = aggregateInfo.StartOverdueDebtAmount + overdueDebt.FirstOverdueDebt;

                // Only the row whose index equals the period count, the last period of the
                // account, adds to the current debt. For an account with rows (index 1, count 2,
                // first debt 100) and (index 2, count 2, debt 60), Start becomes 100 and Current
                // becomes 60.
                if (overdueDebt.OverdueDebtPeriodsCount == overdueDebt.OverdueDebtPeriodIndex)
                    aggregateInfo.CurrentOverdueDebtAmount = aggregateInfo.CurrentOverdueDebtAmount + overdueDebt.OverdueDebtAmount;

                if (overdueDebt.IsClosed)
                    closedAccountIds.Add(overdueDebt.AccountFullNumber.AccountId);

                // Only the first period row of a closed account adds its first debt, so each paid
                // debt is counted once even when the account has several periods.
                if (overdueDebt.IsClosed && overdueDebt.OverdueDebtPeriodIndex == 1)
                    aggregateInfo.PaidOverdueDebtAmount = aggregateInfo.PaidOverdueDebtAmount + overdueDebt.FirstOverdueDebt;

                // Penalties are summed over every row. In the two-row example, penalties of 5 and
                // 3 give a total of 8, while the account id is added twice.
                if (overdueDebt.PenaltyAmount != 0.0M)
                    aggregateInfo.TotalPenaltyAmount = aggregateInfo.TotalPenaltyAmount + overdueDebt.PenaltyAmount;
            }

            // Distinct collapses the repeated ids, so the two-row example counts one account.
            aggregateInfo.NumberOfAccounts = penaltyAccountIds.Distinct().Count();
            aggregateInfo.NumberOfPaidOverdueDebtAccounts = closedAccountIds.Distinct().Count();

            return aggregateInfo;
        }

        /// <summary>
        /// Получение списка регистров которые имели хоть что-нибудь в сумме пени больше 0.00, согласно заданию
        /// </summary>
        /// <returns></returns>
        public IEnumerable<TransactionRegister> GetPenaltyChargeRegistersList()
        {
            // Registers are sorted newest date first, and by descending number within the same
            // date.
            IOrderedEnumerable<TransactionRegister> trl =
                GetRegisterService.GetTransactionRegistersByType(TransactionRegisterType.TypeChargePeny)
                    .OrderByDescending(item => item.Date)
                    .ThenByDescending(item => item.Number);
            // Where keeps the sort order and drops registers whose sum is zero or negative. The
            // query is deferred, so the register service is called only when the caller enumerates
            // the result.
            return trl.Where(reg => reg.SumAmount > 0.00M);
        }

        /// <summary>
        /// Выгружает данные из датасета в excel.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="ds"></param>
        public void ExportToExcel(string fileName, DataSet ds)
        {
            // Excel must be initialised before the export and released after it. If Ds2Excel
            // throws, FreeExcel is not reached.
            GetExcelService.InitExcel();
            GetExcelService.Ds2Excel(fileName, ds, true);
            GetExcelService.FreeExcel();
        }

        /// <summary>
        /// Метод для получения списка услуг.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ServiceGroup> GetServiceGroupList(HeatRegion heatRegion)
        {
            // An id below 1 means no region was chosen, so the region from the settings service is
            // used instead and is also stored in every returned group.
            if (heatRegion.Id < 1)
                heatRegion = GetSettingService.GetHeatRegion();
            DataTable data = GetServiceGroupService.ServiceGroupListByHeatRegion(heatRegion.Id);
            // Each row must hold a long in servicegroupid and a string in s_name, or the casts
            // throw. The s_name column fills both name arguments. ToList runs the query at once,
            // so the DataTable is read before the method returns.
            return data.Rows.Cast<DataRow>().Select(item => new ServiceGroup((long)item["servicegroupid"],
                                                               heatRegion,
                                                               (string)item["s_name"],
                                                               (string)item["s_name"])).ToList();
        }
    }
}
