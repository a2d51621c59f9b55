/*
 * Declares the reporting contract. Most queries take a FiltersGroup, or an explicit period, region
 * and address, and return an untyped DataTable, so callers rely on the column names the
 * implementation produces rather than on a typed shape. A smaller group of members writes data
 * back: custom report logs, debt-absence records, Debtor4gvs parameters and values, retaliations
 * and saved filter groups. These return a string, a long or nothing. Several debtor reports also
 * hand back a functionStructure string through an out parameter alongside the table.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Report;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Reports Service Interface
    /// </summary>
    public interface IReportService
    {
        List<string> GetUsersList4Operations();

        /// <summary>
        /// The detail report and its aggregate below take the same FiltersGroup, so one filter
        /// object can drive both.
        /// </summary>
        DataTable GetUsersOperations(FiltersGroup filtersGroup);
        
        DataTable GetUsersOperationsAggregate(FiltersGroup filtersGroup);
        
        /// <summary>
        /// Balance is qualified with BusinessEntities.Bank because that namespace is not among the
        /// using directives. The month argument picks the period for the given account id.
        /// </summary>
        List<BusinessEntities.Bank.Balance> GetAccountBalance(long accountid, DateTime month);

        DataTable GetAccountExtraction(DateTime periodstart, AccountFullNumber accountFullNumber);

        /// <summary>
        /// periodStart defaults to null, so callers may omit it. The setting is found by service
        /// group id and setting name and comes back as a raw string that the caller must parse.
        /// </summary>
        string GetBillSetting(long serviceSroupId, string settingName, DateTime? periodStart = null);

        /// <summary>
        /// Takes the same three bool exclusion flags as GetBillAccountTable, in the same order,
        /// plus isXml and a debt account, amount and month. All the flags are bool, so swapping two
        /// of them still compiles.
        /// </summary>
        DataTable GetBillReceiptFrom201105(FiltersGroup filtersGroup, bool isIncludeNull, bool isExclusionAddress, bool isExcludeWithoutChange, bool isXml, string debtAccount, decimal debtAmount, int debtMonth);

        DataTable GetBillAccountTable(FiltersGroup filtersGroup, bool isIncludeNull, bool isExclusionAddress, bool isExcludeWithoutChange);
        
        DataTable GetBillServiceTable(FiltersGroup filtersGroup);

        DataTable GetBillServiceWithDebtBalanceTable(FiltersGroup filtersGroup);

        DataTable GetBillService052020(FiltersGroup filtersGroup);

        DataTable GetBillOpu(FiltersGroup filtersGroup);

        DataTable GetBillOpu201902(FiltersGroup filtersGroup);

        DataTable GetBillOpu201903(FiltersGroup filtersGroup);

        DataTable GetBillCounterTable(FiltersGroup filtersGroup);

        DataTable GetBillCounterTableWater(FiltersGroup filtersGroup);

        DataTable GetBillRecalculationTable(FiltersGroup filtersGroup);

        DataTable GetBillDebtBalance(FiltersGroup filtersGroup);

        DataTable GetBillSettingSource(DateTime dateStart, HeatRegion heatRegion);

        DataTable GetBillOneShotReceipt(string accountFullNumber, DateTime dateStart, HeatRegion heatRegion);

        /// <summary>
        /// Accepts account numbers as a plain string array and a start and end date, together with
        /// a base service id.
        /// </summary>
        DataTable GetBillHouseHasNotGroupingRate(string[] accountFullNumbers, string address, string companypath, DateTime dateStart, DateTime dateEnd, long baseServiceId);

        /// <summary>
        /// Returns a single decimal for one account and one month, not a table.
        /// </summary>
        decimal GetCharge4Account(AccountFullNumber accountFullNumber, DateTime month);

        DataTable GetInquiryChargePayment(FiltersGroup filtersGroup, bool groupByMonth);

        /// <summary>
        /// Unlike GetInquiryChargePayment, this takes raw full-number strings and explicit start
        /// and end dates instead of a FiltersGroup.
        /// </summary>
        DataTable GetInquiryChargePaymentForDebtWarning(string[] fullnumbers, DateTime periodStartDate, DateTime periodEndDate);

        /// <summary>
        /// Both distribution queries spread an amount over a period. This one also narrows to one
        /// Service, while the off-balance write-off variant below does not.
        /// </summary>
        DataTable GetRecalculationDistribution(AccountFullNumber accountFullNumber, Service service, DateTime periodStartDate, DateTime periodEndDate, decimal amount);

        DataTable GetOffbalanceWriteOffRecalcDistribution(AccountFullNumber accountFullNumber, DateTime periodStartDate, DateTime periodEndDate, decimal amount);

        DataTable GetInquiryPenalty(AccountFullNumber accountFullNumber, DateTime periodStart, DateTime periodEnd);

        /// <summary>
        /// Takes the same arguments as GetTrialBalanceCSV, which returns a list of strings instead
        /// of a DataTable, so both can be driven by one filter and one pair of flags.
        /// </summary>
        DataTable GetTrialBalance(FiltersGroup filtersGroup, bool showOffBalance, bool exceptAccountWithoutMovedBalance);
        
        List<string> GetTrialBalanceCSV(FiltersGroup filtersGroup, bool showOffBalance, bool exceptAccountWithoutMovedBalance);
        
        DataTable GetBoilerByFilters(FiltersGroup filtersGroup);

        DataTable GetFlatEmpty(FiltersGroup filtersGroup);

        DataTable GetSocialChargePaymentComparison(DateTime periodMonthStart1, DateTime periodMonthStart2, HeatRegion heatRegion);
        
        DataTable GetSocialChargePaymentExtensive(DateTime periodMonthStart, HeatRegion heatRegion);
        
        DataTable GetSocialChargePaymentMultitude(DateTime periodMonthStart);
        
        DataTable GetServiceNoCharge(DateTime periodMonthStart, string address);

        DataTable GetSquareReportForHeating(FiltersGroup filtersGroup);

        DataTable GetHouseCommonEstateSquareReport(HeatRegion heatRegion, DateTime monthDate, Address address);

        DataTable GetQuotaTypeRevise(FiltersGroup filtersGroup);

        DataTable GetQuotaTypeReviseByOpu(FiltersGroup filtersGroup);

        DataTable GetCurrentYearRecalcMonthDetalization(FiltersGroup filtersGroup);

        DataTable GetPhysicalPersonAndPersonalData(FiltersGroup filtersGroup);

        DataTable GetRegisterRecalculation(FiltersGroup filtersGroup, string reportType);

        DataTable GetRegisterRecalculationAttachment2(FiltersGroup filtersGroup);

        DataTable GetRegisterRecalculationAncientYears(FiltersGroup filtersGroup);

        DataTable GetSzaExport(long sourceId, string address, DateTime periodStartDate, bool isOnlyNew);

        DataTable GetSzsExport(long sourceId, string address, string addressGroup, DateTime periodStartDate, bool collapsAddress);

        DataTable GetSzsExportRecalculation(long sourceId, string address, string addressGroup, DateTime periodStartDate, bool collapsAddress);

        DataTable GetDebitBaseTypeMonth(FiltersGroup filtersGroup);

        DataTable GetDebitBaseTypeYear(FiltersGroup filtersGroup);

        DataTable GetDebitBaseTypeAggregate(FiltersGroup filtersGroup);

        /// <summary>
        /// functionStructure is an out parameter, so the caller must declare a string to receive
        /// it. The same pattern recurs in GetDebtorAggregate, its template-message and suit
        /// variants, GetDebtorOutCompany and GetDebtorsSmsNotification.
        /// </summary>
        DataTable GetDebtorStructureAggregateByMonth(FiltersGroup filtersGroup, out string functionStructure);

        /// <summary>
        /// Yields strings, and GetSubsidyFileFullnumbers takes a single file name string, so a
        /// value from this list can be passed straight to it.
        /// </summary>
        List<string> GetSubsidyFiles();

        List<AccountFullNumber> GetSubsidyFileFullnumbers(string fileName);

        DataTable GetDebtorAggregate(FiltersGroup filtersGroup, out string functionStructure);

        DataTable GetDebtorAggregateWithTemplateMessage(FiltersGroup filtersGroup, out string functionStructure);

        DataTable GetDebtorAggregateSuit(FiltersGroup filtersGroup, out string functionStructure);

        DataTable GetDebtorWarningCollectorAgency(DateTime month, DocumentPeriod documentPeriod);

        DataTable GetDebtorOutCompany(FiltersGroup filtersGroup, out string functionStructure);

        DataTable GetDebtorsSmsNotification(FiltersGroup filtersGroup, out string functionStructure);

        DataTable GetFundsObtainPlan(FiltersGroup filtersGroup);

        DataTable GetRetaliationEfficiency(FiltersGroup filtersGroup);

        DataTable GetCounters4Registration(FiltersGroup filtersGroup);

        /// <summary>
        /// PaymentWay is fully qualified for the same reason as Balance. reportType is a free
        /// string, and the payment recalculation flag is separate from the address and service
        /// filters.
        /// </summary>
        DataTable GetPaymentByFilter(DateTime periodStart, DateTime periodEnd, string address, string addressGroup, BusinessEntities.Bank.PaymentWay paymentWay, HeatRegion heatRegion, Service service, bool includePaymentRacalculation, string reportType);

        DataTable GetPaymentAgg(FiltersGroup filtersGroup);

        DataTable NormToSetInNewMonth(long sourceId, DateTime dateStart, DateTime dateEnd);

        DataTable GetFlatCounter(DateTime dateStart, DateTime dateEnd, string address, string addressGroup, long sourceId, string functionName);

        DataTable GetHouseCounter(FiltersGroup filtersGroup, bool isOnlyCharge);

        DataTable GetOdpuCharge(FiltersGroup filtersGroup);

        DataTable GetHouseCounterFactor(DateTime dateStart, DateTime dateEnd, string address, long serviceid, HeatRegion heatRegion);

        DataTable GetDsByAccount(FiltersGroup filtersGroup);

        DataTable GetObtainSubsidyPayment(bool isAggregate, DateTime periodStartDate, HeatRegion heatRegion);

        DataTable GetAccountSocialNotInPeriod(DateTime periodStart, DateTime periodEnd, string address, bool onlyActive, Constants.PhysicalFilter physicalFilter);

        DataTable GetSelectorMeetingProtocol_SocialAggregation(DateTime periodStart, DateTime periodEnd, string address, bool onlyActive);

        DataTable GetChargeByQuotas(FiltersGroup filtersGroup);

        DataTable GetChargeByQuotasIncreasingFactor(FiltersGroup filtersGroup);

        DataTable GetChargeByQuotasRegistration(FiltersGroup filtersGroup);

        DataTable GetHigherQuotaCalculation(FiltersGroup filtersGroup);

        DataTable GetChargePaymentByHeatRegion(FiltersGroup filtersGroup);

        DataTable GetPaymentAccumulation(FiltersGroup filtersGroup);

        DataTable GetHonestAccountByPayment(FiltersGroup filtersGroup);

        DataTable GetHousePassport(HeatRegion heatRegion, string address, string addressGroup, DateTime monthDate);

        DataTable GetBillPenalty(FiltersGroup filtersGroup, bool withDebt);

        DataTable GetDebitContractPayment(FiltersGroup filtersGroup, string accountStatus);

        DataTable GetDebitContractMonth(FiltersGroup filtersGroup);

        DataTable GetDebitContractDissolution(FiltersGroup filtersGroup);

        DataTable GetDebitcontractDocument(DebitContract debitContract);

        DataTable GetDebitContractOverdue(FiltersGroup filtersGroup);

        DataTable GetDebitTypeFromMbByAccount(FiltersGroup filtersGroup);

        DataTable GetDebitEmployees(FiltersGroup filtersGroup);

        DataTable GetDBVersions();

        DataTable GetDBVersionsHist(string DBVersion, bool FullHist);

        /// <summary>
        /// Takes a raw query string and returns its rows. The parameter and log readers below key
        /// reports by an int id, while the log writers take a long, which an int converts to
        /// implicitly.
        /// </summary>
        DataTable GetCustomReportData(string queryString);

        DataTable GetCustomReports();

        DataTable GetCustomReportParameters(int reportId);

        /// <summary>
        /// Takes the same report id as GetCustomReportParameters but returns typed
        /// CustomReportParameter objects instead of a DataTable.
        /// </summary>
        List<CustomReportParameter> GetCustomReportParametersList(int reportId);

        /// <summary>
        /// showErrors is an int, not a bool.
        /// </summary>
        DataTable GetCustomReportLog(int reportId, int showErrors);

        void AddCustomReportsLog(long reportId, string reportRunUser, DateTime reportRunDate, string reportError);

        /// <summary>
        /// Repeats the report id, user and run date given to AddCustomReportsLog and carries one
        /// parameter name and value per call. Logging a run with three parameters therefore takes
        /// three calls here, each with identical identifying values.
        /// </summary>
        void AddCustomReportsLogParameters(long reportId, string reportRunUser, DateTime reportRunDate, string reportParameterName, string ReportParameterValue);

        /// <summary>
        /// Also takes a raw query string, but returns a list of strings instead of a DataTable.
        /// </summary>
        List<string> RunJob(string queryString);

        DataTable GetInformationDebtAbsence(AccountFullNumber accountFullNumber, long sourceId);

        /// <summary>
        /// informationNumber is a string, while GetInformationAccountDebtAbsenceNextNumber returns
        /// a long for the same sourceId, so the caller converts between the two.
        /// </summary>
        void AddInformationDebtAbsence(long accountId, DateTime informationDate, string informationComment, string informationMaker, string informationNumber, string informationType, long sourceId);

        /// <summary>
        /// Returns a single decimal debt figure for one account.
        /// </summary>
        decimal GetInformationAccountDebtAbsenceDebt(AccountFullNumber accountFullNumber);

        DataTable GetInformationAccountDebtAbsenceTypes();

        long GetInformationAccountDebtAbsenceNextNumber(long sourceId);

        DataTable GetServicesAvailabilityAccountDebt(FiltersGroup filtersGroup);

        DataTable GetManagerCompanyConsumption(FiltersGroup filtersGroup);

        DataTable GetServicesAvailability(FiltersGroup filtersGroup);

        DataTable GetMcTitle(DateTime dateStart, long sourceId, long servicegroupid);

        DataTable GetSocialRecipientWith3YearDebt(string address, HeatRegion heatRegion, DateTime periodStart, DateTime periodEnd, decimal minSumDebt, int monthCountForSocAnalyse);

        DataTable GetSewageQuantityReport(HeatRegion heatregion, DateTime monthDate, Address address, CompanyObject addressGroup, Constants.PhysicalFilter physicalFilter);

        DataTable GetHouseListForHouseCounterFactorRep(string address);

        /// <summary>
        /// Returns a DataTable rather than a status string. GetDebtor4gvsParameters lists parameter
        /// records by heat region and month.
        /// </summary>
        DataTable SaveDebtor4gvs(Debtor4gvsParameter debtor4GvsParameter);

        List<Debtor4gvsParameter> GetDebtor4gvsParameters(HeatRegion heatregion, DateTime month);

        /// <summary>
        /// Values and warnings are selected by a parameter record plus an int warningLevel.
        /// SaveDebtor4GvsValuesNextLevel takes the level to move to as newWarningLevel.
        /// </summary>
        DataTable GetDebtor4gvsValues(Debtor4gvsParameter debtor4GvsParameter, int warningLevel);

        DataTable GetDebtor4gvsWarning(Debtor4gvsParameter debtor4GvsParameter, int warningLevel);

        string DeleteDebtor4gvsParameter(Debtor4gvsParameter debtor4GvsParameter);

        /// <summary>
        /// Acts on a single Debtor4gvsValue rather than on a parameter record.
        /// </summary>
        string SaveDebtor4GvsValuesSignature(Debtor4gvsValue debtor4gvsValue);

        string SaveDebtor4GvsValuesNextLevel(Debtor4gvsParameter debtor4GvsParameter, int newWarningLevel);

        DataTable GetDebtorInventoryReportSetting(DateTime date, HeatRegion heatRegion);

        /// <summary>
        /// The period comes from a DocumentPeriod, with isWriteOff as the only extra switch.
        /// </summary>
        DataTable GetDebtorInventory(DocumentPeriod documentPeriod, bool isWriteOff);

        DataTable GetDebtorInventorys4SubsidyYearGroup(FiltersGroup filtersGroup);

        DataTable GetDebtorInventorys4Subsidy(FiltersGroup filtersGroup);

        DataTable GetDebtorInventorys4SubsidyDetail(FiltersGroup filtersGroup);

        /// <summary>
        /// Returns AccountDebtorInventory objects. GetDebtorInventorys4SubsidyGroupteDataTable
        /// takes the same filter and returns a DataTable instead.
        /// </summary>
        List<AccountDebtorInventory> GetDebtorInventorys4SubsidyGroup(FiltersGroup filtersGroup);

        DataTable GetDebtorInventorys4SubsidyGroupteDataTable(FiltersGroup filtersGroup);

        DataTable GetChargePayment4AccountServiceMonth(FiltersGroup filtersGroup);

        string SaveRetaliation(RetaliationForDebtor retaliationForDebtor);

        /// <summary>
        /// Returns a long, while DeleteFiltersGroup returns a string. GetFiltersGroupList takes a
        /// FiltersGroup as its criterion, so the same type serves as report input, stored record
        /// and search key.
        /// </summary>
        long SaveFiltersGroup(FiltersGroup filtersGroup);

        string DeleteFiltersGroup(FiltersGroup filtersGroup);

        List<RetaliationForDebtor> GetRetaliationForDebtorList(FiltersGroup filtersGroup);

        List<FiltersGroup> GetFiltersGroupList(FiltersGroup filtersGroup);

        /// <summary>
        /// ok comes back through an out parameter next to the table, so callers receive both from
        /// one call.
        /// </summary>
        DataTable OverheadCostBalanceReport(FiltersGroup filter, out bool ok);
    }
}
