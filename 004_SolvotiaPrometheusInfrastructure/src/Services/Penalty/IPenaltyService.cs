/*
 * Declares the contract for penalty-related operations: overdue debt lists and registers, charge
 * transactions, production calendar and refinancing rate maintenance, penalty calculation, and
 * balance and report queries. Several members return untyped DataTables, so their column layout
 * comes from whatever implements this interface. Success is reported in three ways: Boolean
 * returns, out flags, or string results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
using System.Collections;




namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty
{
    public interface IPenaltyService
    {
        IEnumerable<OverdueDebt> GetOverdueDebtList(DateTime month, string tuning
                        );
            string CreateOverdueDebtRegister(
                    DateTime debtMonth
                , HeatRegion heatRegion
                        );
            OverdueDebt GetOverdueDebt(long id);

            IEnumerable<PenaltyChargeTransaction> GetChargeTransactionsList(
                    long transactionRegisterId
                        );
            string DoCharge(
                    DateTime transactionRegisterDate
                , HeatRegion heatRegion
                        );
        /// <summary>
        /// suitId defaults to 0, so callers can leave it out.
        /// </summary>
        DataTable GetMainPenaltyReportData(long accountId, long serviceGroupId, DateTime startMonth, DateTime endMonth, DateTime dateTopicality, long suitId= 0);
        DateTime? GetLastPenaltyChargeDate(long accountId, long serviceGroupId);

        DataTable GetPenaltyChargedExclusionByAccount(DateTime date);

        List<ProductionCalendar> ProductionCalendarGet();
        List<ProductionCalendar> ProductionCalendarFromYearGet(DateTime fromDate);
        ProductionCalendar ProductionCalendarGet(DateTime fromDate);
        ProductionCalendar ProductionCalendarFromMonthGet(DateTime fromDate);
        Boolean CalendarDayTypeSet(DateTime date, int newType);

        List<RefinancingRate> RefinancingRatesGet();
        /// <summary>
        /// The out flag reports success apart from the returned RefinancingRate, so callers should
        /// check ok rather than judge by the object alone.
        /// </summary>
        RefinancingRate RefinancingRateApply(RefinancingRate rRate, out Boolean ok);
        Boolean RefinancingRateDrop(long id);

        Boolean CalculatePenalty(String address, AddressType addressType, long heatregionId, Boolean useSuitInfo, Boolean forceAgain, long accountId, DateTime periodBegin, DateTime periodEnd);
        /// <summary>
        /// Unlike the overload above, this one needs only an account full number, with useSuitInfo
        /// defaulting to true and forceAgain to false.
        /// </summary>
        Boolean CalculatePenalty(AccountFullNumber accountFullNumber, Boolean useSuitInfo = true, Boolean forceAgain = false);
        DataTable GetPenaltyBalanceMonth(AccountFullNumber accountFullNumber, DateTime periodStart, DateTime periodEnd);
        System.Data.DataTable GetPenaltyBalanceByMonth(AccountFullNumber accountFullNumber);
        /// <summary>
        /// The three overloads differ only in time scope: no period, a single month, or a begin and
        /// end range.
        /// </summary>
        DataTable PenaltyCalculationsGet(long accountId, long servicegroupId);
        DataTable PenaltyCalculationsGet(long accountId, long servicegroupId, DateTime month);
        DataTable PenaltyCalculationsGet(long accountId, long servicegroupId, DateTime begin, DateTime end);
        DataTable AccountAttributesGet(String accountFullnumber);

        /// <summary>
        /// The decimal result comes with an ok flag, so callers should check ok before using the
        /// amount.
        /// </summary>
        Decimal GetPenaltyCalcOrBalanceAmount(long accountId, long servicegroupId, int mode, DateTime start, DateTime end, out bool ok);

        DataTable GetSharePenaltyReport(DateTime month);
    }
}
