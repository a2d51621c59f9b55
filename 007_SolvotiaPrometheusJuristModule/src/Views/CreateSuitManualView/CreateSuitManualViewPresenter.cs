/*
 * Backs a view for creating a lawsuit by hand. Once the view is ready, it takes settings, UI-data
 * and company-object services from the billing module's work item, and suit, service-group and
 * Excel services from its own work item. It then answers the view's questions about debt months,
 * debt and penalty sums, duty, existing suits and defendants by passing them to those services.
 * Most queries first turn the source into the first service group valid right now and pass that id
 * on. CreateSuit builds the suit and runs creation, plus the optional old-suit marking, inside one
 * transaction. OnViewReady must run before any other member, since the service fields and UserName
 * are set there.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;

namespace Solvotia.Prometheus.JuristModule.Views.CreateSuitManualView
{
    public class CreateSuitManualViewPresenter : Presenter<ICreateSuitManualView>
    {
        public IUiDataSourceService DataSourceService;
        public SuitService SuitService;
        public ICompanyObjectService CompanyObjectService;       
        /// <summary>
        /// Replaced by a new instance each time PenaltyLock is called.
        /// </summary>
        private PleaSettings _pleaSettings;
        private ISettingService _settingService;
        IServiceGroupService _serviceGroupService;
        private IExcelService _excelService;

        private String UserName { get; set; }

        public override void OnViewReady()
        {
            base.OnViewReady();
            // These three services come from the billing module's work item, not from this
            // presenter's own WorkItem.
            DataSourceService = WorkItem.RootWorkItem.WorkItems.Get
                    ("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>();
            _settingService = WorkItem.RootWorkItem.WorkItems.Get
                    ("Solvotia.Prometheus.BillingCenterModule").Services.Get<ISettingService>();
            CompanyObjectService = WorkItem.RootWorkItem.WorkItems.Get
                   ("Solvotia.Prometheus.BillingCenterModule").Services.Get<ICompanyObjectService>();
            // The cast needs the registered ISuitService to be the concrete SuitService, or an
            // InvalidCastException is thrown here.
            SuitService = (SuitService)WorkItem.Services.Get<ISuitService>();
            _serviceGroupService = WorkItem.Services.Get<IServiceGroupService>();
            _excelService = WorkItem.Services.Get<IExcelService>();

            // Lower-cased so the same login is always stored the same way as suit_create_user in
            // CreateSuit.
            UserName = Environment.UserName.ToLower();
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// Every subscriber gets this topic for any smart part that is activated, so only an exact
        /// runtime-type match with this view triggers onActivate.
        /// </summary>
        [EventSubscription("SmartPartActivated", ThreadOption.UserInterface)]
        public void OnViewActivated(object sender, EventArgs<Microsoft.Practices.CompositeUI.SmartParts.WorkspaceEventArgs> e)
        {
            if (e.Data.SmartPart.GetType() == View.GetType())
            {
                View.onActivate();
            }
        }

        [EventSubscription("SetNoWastedDebtPeriod", ThreadOption.UserInterface)]
        public void SetNoWastedDebtPeriod(object sender, EventArgs e)
        {
            // Other argument types on this topic are ignored; only EventArgs<NoWastedDebtPeriod>
            // reaches the view.
            if (e == null)
                return;
            if (e is EventArgs<NoWastedDebtPeriod>)
            {
                (View as CreateSuitManualView).SetNoWastedDebtPeriod(e as EventArgs<NoWastedDebtPeriod>);
            }
        }

        public Dictionary<String, DateTime> PenaltyLock()
        {
            // Settings are rebuilt on every call rather than cached, so each call reads the
            // services' current values.
            _pleaSettings = new PleaSettings(_settingService, SuitService);
            return _pleaSettings.PenaltyLock;
        }

        public DateTime EndOfMonth(DateTime value)
        {
            return SuitService.EndOfMonth(value);
        }

        public DateTime BegOfMonth(DateTime value)
        {
            return SuitService.BegOfMonth(value);
        }

        public DateTime GetStartPrometheusDebt(long sourceId)
        {
            // Only the first group id valid at the current moment is used. With no group, the
            // current time is returned as the start.
            List<long> ids = _serviceGroupService.GetSourceServiceGroupIds(sourceId, DateTime.Now);
            if (ids.Count > 0)
                return SuitService.GetStartPrometheusDebt(ids[0]);
            else
                return DateTime.Now;
        }

        public DateTime GetLastDebtDate()
        {
            DateTime lastChargeDate = _settingService.GetLastChargeDate;
            lastChargeDate = EndOfMonth(lastChargeDate);
            // The last charge date is moved to its month end. Once 26 days past that month end
            // have passed, that month is returned; otherwise the end of the month before is
            // returned.
            return (DateTime.Now >= lastChargeDate.AddDays(26)) ? lastChargeDate : EndOfMonth(lastChargeDate.AddMonths(-1));
        }

        public DateTime GetLastDebtMonth(long accountId, long sourceId)
        {
            // The result may be empty, and it is mutated below; both cases fall back to
            // GetLastDebtDate.
            Dictionary<DateTime, decimal> debtPeriods = SuitService.GetDebtPeriodsByAccountId(accountId, sourceId, 0);
            if (debtPeriods.Count == 0)
            {
                return GetLastDebtDate();
            }
            DateTime endOfLastMonth;
            var _last_month = debtPeriods.Last();
            endOfLastMonth = _last_month.Key;
            endOfLastMonth = EndOfMonth(endOfLastMonth);
            // The latest period is dropped while fewer than 26 days have passed since its month
            // end. This matches the cut-off in GetLastDebtDate.
            if (endOfLastMonth.AddDays(26) > DateTime.Now)
            {
                debtPeriods.Remove(debtPeriods.Last().Key);
            }

            if (debtPeriods.Count == 0)
            {
                return GetLastDebtDate();
            }
            return EndOfMonth(debtPeriods.Last().Key);
        }

        public decimal GetDebtByPeriod(DateTime startMonth, DateTime endMonth, long accountId, long sourceId)
        {
            Dictionary<DateTime, decimal> debtPeriods = SuitService.GetDebtPeriodsByAccountId(accountId, sourceId, 0);
            if (debtPeriods.Count == 0)
                return 0;

            decimal debt = 0;
            foreach (var entry in debtPeriods)
            {
                // A period counts when its month start lies within [startMonth, endMonth],
                // inclusive at both ends. For example, with start at the beginning of January and
                // end at the beginning of March, January, February and March are summed.
                if (!(BegOfMonth(entry.Key) < startMonth || BegOfMonth(entry.Key) > endMonth))
                {
                    debt += entry.Value;
                }
            }

            return debt;
        }

        public decimal[] GetAccountDebtBalanceByDate(long accountId, long sourceId, DateTime begPeriod, DateTime endPeriod, DateTime viewDate, int numerator = 1, int denominator = 1)
        {
            List<long> ids = _serviceGroupService.GetSourceServiceGroupIds(sourceId, DateTime.Now);
            DebtPeriod debtPeriod = SuitService.GetAccountDebtBalanceByDate(accountId, ids[0], begPeriod, endPeriod, viewDate, numerator, denominator);
            // The order (total, heating, hot water) is the same order CreateSuit reads from its
            // debt array.
            return new [] { debtPeriod.Debt, debtPeriod.HeatingDebt, debtPeriod.HotWaterDebt };
        }

        public decimal GetDuty(decimal debt, decimal penalty, ESuitType suitType, DateTime calculateDate, out bool ok)
        {
            // A zero sum skips the service call and reports success with no duty.
            if (debt + penalty == 0)
            {
                ok = true;
                return 0;
            }
            decimal duty = 0;
            try
            {
                // The first argument tells CalcDuty whether this is a writ statement. Any
                // exception becomes ok = false with a zero duty, so callers must check ok.
                duty = SuitService.CalcDuty(suitType == ESuitType.estWritStatement, debt, penalty, calculateDate);
                ok = true;
                return duty;
            }
            catch
            {
                ok = false;
                return 0;
            }
        }

        public decimal GetPenaltyByPeriod(DateTime startMonth, DateTime endMonth, long accountId, long sourceId, DateTime by_date, int numerator, int denominator)
        {
            List<long> ids = _serviceGroupService.GetSourceServiceGroupIds(sourceId, DateTime.Now);
            // The penalty is worked out for the first service group valid now, with the view's
            // date and fraction passed through.
            return SuitService.GetCalculatePenalty(accountId, ids[0], startMonth, endMonth, by_date, numerator, denominator);
        }

        public SmallAccount GetAccountByFullnumber(string fullNumber)
        {
            return SuitService.GetAccountByFullnumber(fullNumber);
        }

        public bool ExistsSuits(DateTime startMonth, DateTime endMonth, long accountId, long sourceId, out bool exists)
        {
            List<long> ids = _serviceGroupService.GetSourceServiceGroupIds(sourceId, DateTime.Now);
            // Passes the call through, using the first current service group of the source.
            return SuitService.ExistsSuits(startMonth, endMonth, accountId, ids[0], out exists);
        }

        public List<SuitDefendant> GetAccountDefendants(long accountId, DateTime endDate)
        {
            IEnumerable<SuitDefendant> defendants = SuitService.GetAccountDefendants(accountId, endDate, false);
            // A null result from the service stays null; otherwise it is copied into a list.
            return defendants?.ToList();
        }

        public long CreateSuit(long accountId, ESuitType suitType, DateTime debtPerBeg, DateTime debtPerEnd, DateTime createDate,
                               decimal[] debt, decimal paidAmount,
                               decimal penalty, decimal paidAmountPenalty,
                               List<SuitDefendant> suitDefendantes, long sourceId, bool isOld, List<OverheadType> overheads)
        {
           
            // The transaction is opened before any work. Every exit path below either commits it
            // or tries to roll it back.
            DbTransaction transaction = SuitService.BeginTransaction();
            try
            {
                // Counts calendar months inclusively. For a start in November and an end in
                // February of the next year: 1*12 + (2 - 11) + 1 = 4.
                int debtMonthCount = ((debtPerEnd.Year - debtPerBeg.Year) * 12 + (debtPerEnd.Month - debtPerBeg.Month) + 1);
                long serviceGroupId = _serviceGroupService.GetSourceServiceGroupIds(sourceId, DateTime.Now)[0];
                Suit suit = new Suit
                {
                    AccountId = accountId,
                    Number = accountId.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    DebtMonthCount = debtMonthCount,
                    DebtSum = debt[0],
                    HeatingDebt = debt[1],
                    HotWaterDebt = debt[2],
                    PaymentPeriodStart = debtPerBeg,
                    PaymentPeriodEnd = debtPerEnd,
                    Penalty = penalty,
                    SuitStateId = 1, //Статус "Новое" по умолчанию
                    ServiceGroupId = serviceGroupId,
                    CanCheckOverlaps = !isOld,
                    CreatedDate = createDate,
                    paidAmount = paidAmount,
                    paidAmountPenalty = paidAmountPenalty
                };
                // For an old suit, the overlap check is turned off and a fixed date is sent
                // instead of createDate. The numerator and denominator are read from the view at
                // this moment.
                long suitId = SuitService.CreateSuit(new SuitCreateOptions
                {
                    suit = suit,
                    suit_type = suitType == ESuitType.estWritStatement ? "writ statement" : "suit statement",
                    suit_create_user = UserName,
                    suit_use_create_date = !isOld,
                    suit_create_date = isOld ? new DateTime(1900, 1, 1) : suit.CreatedDate,
                    suit_defendantes = suitDefendantes,
                    suit_overheads = overheads,
                    numerator = View.Numerator,
                    denominator = View.Denominator
                }
                );
                // For an old suit, success also depends on SetSuitAsOld, which can reset ok to
                // false.
                bool ok = suitId > 0;
                if (ok)
                {
                    if (isOld)
                    {
                        SuitService.SetSuitAsOld(suitId, out ok);
                    }
                }
                if (ok)
                {
                    transaction.Commit();
                }
                else
                {
                    // On failure the method returns 0 and rolls back, and any error from the
                    // rollback is swallowed.
                    try
                    {
                        suitId = 0;
                        transaction.Rollback();
                    }
                    catch { }
                }

                // The result is a positive id on success, 0 on a rejected create or old-marking,
                // and -1 after an exception, which is also shown to the user.
                return suitId;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                Informant.ShowError(ex);
                return -1;
            }
        }

        public List<SuitDefendant> SearchPhysicalpersons(string conditionStr)
        {
            // An empty list is returned when the search yields null.
            List<SuitDefendant> suitDefendants = new List<SuitDefendant>();

            IEnumerable<PhysicalPerson> physicalpersons = SuitService.SearchPhysicalpersons(conditionStr);
            if (physicalpersons != null)
            {
                List<PhysicalPerson> persons = physicalpersons.ToList();
                foreach (var person in persons)
                {
                    // Each found person is wrapped in a new defendant created with -1 and filled
                    // from the person's data.
                    SuitDefendant suitDefendant = new SuitDefendant(-1);
                    suitDefendant.InheritWithPhysicalperson(person);
                    suitDefendants.Add(suitDefendant);
                }
            }

            return suitDefendants;
        }

        public SuitDefendant GetAccountDefendantByPhysicalPerson(long accountId, long physicalPersonId, DateTime endDate)
        {
            return SuitService.GetAccountDefendantByPhysicalPerson(accountId, physicalPersonId, endDate, false);
        }

        public void OpenPhysicalPersonView(PhysicalPerson person)
        {
            if (person == null)
            {
                Informant.ShowWarning("Выделите физлицо из списка!");
                return;
            }
            // The topic is fired globally with this view's name as the second argument, so the
            // opened view gets both the person and that name.
            EventTopic eventTopic = WorkItem.RootWorkItem.EventTopics["PhysicalPersonViewOpen"];
            eventTopic.Fire(this, new EventArgs<PhysicalPerson>(person, "CreateSuitManualViewOpen"), null, PublicationScope.Global);
        }

        public void ReturnToBackView(string viewName)
        {
            // An empty name means there is no view to go back to. Otherwise, the name is used as
            // the event topic in this WorkItem and fired with no arguments.
            if (viewName == String.Empty)
                return;
            EventTopic eventTopic = WorkItem.EventTopics[viewName];
            eventTopic.Fire(this, null, null, PublicationScope.Global);
        }
    }
}
