/*
 * Gathers the criteria for selecting debtors and turns them into one line of text. The constructor
 * gives every criterion a default, with -1 in the id fields and a single -1 in the debit types.
 * ToString then writes the whole set as semicolon-separated name = value pairs and uses
 * DebitTypesToString for the array.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class DebtorFilter
  {
    /// <summary>
    /// Backing field for AccountID; both the initialiser and the constructor set it to -1.
    /// </summary>
    private long accountid = -1;
    
    public long AccountID
    {
      get { return accountid; }
      set { accountid = value; }
    }
    public int MinDebtMonthCount { get; set; }
    public int MinDebtMonthCountTo { get; set; }
    public int MinDebtMonthCountOn { get; set; }
    public decimal MinDebtSum { get; set; }
    public decimal MinDebtSumOn { get; set; }
    public bool AddressType { get; set; }
    public string Address { get; set; }
    public long SourceId { get; set; }
    public int AccountStates { get; set; }
    public bool IsPhysicalperson { get; set; }
    public bool UseFilterFromTo { get; set; }
    public bool UseFilterFrom { get; set; }
    public bool ByTotalDebt { get; set; }
    public long OwnershipForm { get; set; }
    public bool EmptyRegistrationOnly { get; set; }
    public long[] DebitTypes { get; set; }
    public string DebitContractStatus { get; set; }
    public DateTime StartMonth { get; set; }
    public DateTime FinalMonth { get; set; }
    public bool IncludeDeadDebtToOwerdue { get; set; }
    public bool UseWriteOffDebt { get; set; }
    public int PassportMode { get; set; }
    public int ReportVersion { get; set; }

    public DebtorFilter()
    {
      AccountID = -1;
      MinDebtMonthCount = 0;
      MinDebtMonthCountTo = 0;
      MinDebtMonthCountOn = 0;
      MinDebtSum = 0;
      MinDebtSumOn = 0;
      AddressType = true;
      Address = string.Empty;
      SourceId = -1;
      AccountStates = -1;
      IsPhysicalperson = true;
      UseFilterFromTo = false;
      UseFilterFrom = false;
      ByTotalDebt = false;
      OwnershipForm = -1;
      EmptyRegistrationOnly = false;
      // A one-element array holding -1, so DebitTypesToString yields {-1} by default.
      DebitTypes = new[] {-1L};
      DebitContractStatus = string.Empty;
      // Takes the first of the current month, adds a month and steps back one day, which gives the
      // month's last day, e.g. day 30 in a 30-day month. StartMonth gets the same value, so by
      // default both bounds fall on one day.
      FinalMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1);
      StartMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1);
      IncludeDeadDebtToOwerdue = false;
      UseWriteOffDebt = false;
      PassportMode = 0;
      ReportVersion = 0;
    }

    /// <summary>
    /// Builds a brace-wrapped, comma-separated list, e.g. {3, 5} for the values 3 and 5; an empty
    /// array gives {-1}. DebitTypes must not be null, since its Length is read.
    /// </summary>
    private string DebitTypesToString()
    {
      string result = string.Empty;

      for (int i = 0; i < DebitTypes.Length; i++)
      {
        result = string.Format("{0}{1}{2}", result, (i == 0 ? string.Empty : ", "), DebitTypes[i]);
      }

      return string.Format("{0}{1}{2}", "{", string.IsNullOrEmpty(result) ? "-1" : result, "}");
    }

    public override string ToString()
    {
      // Index 16 is DebitContractStatus and index 17 the debit types, so the argument order
      // differs from the property order. Amounts and dates use the current culture, so the same
      // filter can give different text under different regional settings.
      return
        string.Format(
          "monthes_cnt = {0}; monthes_cnt_to = {1}; monthes_cnt_on = {2}; address_type = {3}; address = {4}; source_id = {5}; acc_state = {6}; is_physical = {7}; min_debt = {8}; min_debt_on = {9}; account_id = {10}; use_filter_from_to = {11}; use_filter_from = {12}; by_total_debt = {13}; ownership_form = {14}; empty_registration_only = {15}; debcontract_status = {16}; debit_types = {17}; start_month = {18}; final_month = {19}; include_dead = {20}; use_writeoff_debt = {21}; passport_mode = {22}; report_version = {23}",
          MinDebtMonthCount, MinDebtMonthCountTo, MinDebtMonthCountOn, AddressType, Address, SourceId, AccountStates, IsPhysicalperson,
          MinDebtSum.ToString(), MinDebtSumOn.ToString(), AccountID, UseFilterFromTo, UseFilterFrom, ByTotalDebt, OwnershipForm,
          EmptyRegistrationOnly, DebitContractStatus, DebitTypesToString(), StartMonth.ToShortDateString(), FinalMonth.ToShortDateString(),
          IncludeDeadDebtToOwerdue, UseWriteOffDebt, PassportMode, ReportVersion);
    }
  }
}
