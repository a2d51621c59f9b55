/*
 * Runs SuitService against the sample debtor's account and checks the numbers and state changes it
 * produces. Each test gets a fresh service from NewSuitService. Tests that touch the account's
 * data run inside a DebtorWorld using block, which sets up and disposes that data around the
 * calls. The calls within a test depend on their order: a suit is created before its months are
 * checked, states are applied before the next states are asked for, and a decision must exist
 * before removing it can give the original claim back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristSuits
{
    /// <summary>
    /// The rules of a suit's claim through Infrastructure.Library's SuitService on the database (DebtorWorld's account): the debt of its
    /// months (the payments pay the oldest months first) and its penalty from the months' due dates, in the share claimed;
    /// the state duty by the tax code's scale; a defendant's share of the flat (the tenant's, without owners); the months a
    /// suit claims no longer free, until it is deleted.
    /// </summary>
    public class SuitRulesTests
    {
        /// <summary>
        /// Each call builds its own root WorkItem, so services never carry over between tests.
        /// DataAccessService is registered as IDataAccessService before SuitService is added, so it
        /// is already in the container when SuitService is created.
        /// </summary>
        private static SuitService NewSuitService()
        {
            var root = new WorkItem();
            root.Services.AddNew<DataAccessService, IDataAccessService>();
            return root.Services.AddNew<SuitService>();
        }

        [Fact]
        public void AClaimIsTheDebtOfItsMonthsLeftAfterTheOldestArePaidAndTheirPenaltyInTheShareClaimed()
        {
            using (var debtor = new DebtorWorld())
            {
                SuitService suits = NewSuitService();

                // The three calls differ only in the share claimed (the last two arguments, as
                // numerator and denominator) and in the date the balance is taken at: whole claims
                // 1/1, half claims 1/2, and before takes an earlier date.
                DebtPeriod whole = suits.GetAccountDebtBalanceByDate(DebtorWorld.Account, 1, new DateTime(2023, 6, 1), new DateTime(2023, 9, 30), new DateTime(2024, 6, 1), 1, 1);
                DebtPeriod half = suits.GetAccountDebtBalanceByDate(DebtorWorld.Account, 1, new DateTime(2023, 6, 1), new DateTime(2023, 9, 30), new DateTime(2024, 6, 1), 1, 2);
                DebtPeriod before = suits.GetAccountDebtBalanceByDate(DebtorWorld.Account, 1, new DateTime(2023, 6, 1), new DateTime(2023, 9, 30), new DateTime(2023, 12, 1), 1, 1);

                // Payments cover the oldest months first, so only two months stay unpaid and the
                // claimed period narrows to them. Their 3000 splits into 2000 of heating and 1000
                // of hot water.
                Assert.Equal(new object[] { new DateTime(2023, 8, 1), new DateTime(2023, 9, 1), 3000m, 2000m, 1000m },
                    new object[] { whole.Start, whole.End, whole.Debt, whole.HeatingDebt, whole.HotWaterDebt });
                // Half the share halves the debt: 3000 × 1/2 = 1500.
                Assert.Equal(1500m, half.Debt);
                // Taken at the earlier date, the same months owe 6000 rather than 3000, so the
                // date decides how much of the debt counts as paid.
                Assert.Equal(6000m, before.Debt);
                // Only the sign of the full penalty is checked, not its amount.
                decimal penalty = suits.GetCalculatePenalty(DebtorWorld.Account, 1, new DateTime(2023, 8, 1), new DateTime(2023, 9, 30), new DateTime(2024, 6, 1));
                Assert.True(penalty > 0);
                // The 1/2 share's penalty is compared with half the full penalty rounded to two
                // places. Decimal precision 1 lets the two differ by rounding in the second place.
                Assert.Equal(Math.Round(penalty / 2, 2), suits.GetCalculatePenalty(DebtorWorld.Account, 1, new DateTime(2023, 8, 1), new DateTime(2023, 9, 30),
                    new DateTime(2024, 6, 1), 1, 2), 1);
                // A calculation date just after the claimed months end gives no penalty at all.
                Assert.Equal(0m, suits.GetCalculatePenalty(DebtorWorld.Account, 1, new DateTime(2023, 8, 1), new DateTime(2023, 9, 30), new DateTime(2023, 9, 10)));
            }
        }

        [Fact]
        public void TheStateDutyFollowsTheScaleInForceOnItsDateAndACourtOrderPaysHalf()
        {
            SuitService suits = NewSuitService();
            var before = new DateTime(2024, 1, 10);
            var after = new DateTime(2024, 10, 1);

            // Debt and penalty add into one price before the scale is applied. For example, 15000
            // + 4000 = 19000 gives 760, which is 4%; 150000 gives 4200, which is 3200 + 2% of the
            // 50000 over 100000. 20000000 stops at 60000. With true (a court order) the same 19000
            // pays half, 380, and a zero price pays nothing.
            Assert.Equal(new[] { 400m, 760m, 4200m, 15700m, 60000m, 380m, 0m },
                new[] { suits.CalcDuty(false, 5000, 0, before), suits.CalcDuty(false, 15000, 4000, before), suits.CalcDuty(false, 140000, 10000, before),
                        suits.CalcDuty(false, 1500000, 0, before), suits.CalcDuty(false, 20000000, 0, before), suits.CalcDuty(true, 15000, 4000, before),
                        suits.CalcDuty(true, 0, 0, before) });
            // At the later date the scale is different: 50000 pays 4000, 200000 pays 7000, and a
            // court order on 100000 pays 2000.
            Assert.Equal(new[] { 4000m, 7000m, 2000m },
                new[] { suits.CalcDuty(false, 50000, 0, after), suits.CalcDuty(false, 200000, 0, after), suits.CalcDuty(true, 100000, 0, after) });
        }

        [Fact]
        public void AnOwnersShareIsHisPartOfTheFlatWhenTheClaimIsByShares()
        {
            using (var debtor = new DebtorWorld())
            {
                // Makes person 3211 an owner of a third of the flat from 2021. The finally below
                // deletes every owner row of the account, and it runs even when an assertion
                // fails.
                debtor.Scalar(@"INSERT INTO public.apartment_owners (own_physicalperson_id, own_account_id, own_start_date, own_numerator_property, own_denominator_property)
                    VALUES (3211, 3201, '2021-01-01', 1, 3)");
                try
                {
                    SuitService suits = NewSuitService();
                    // Shows the defendant's id, owner flag, share and ownership start as one
                    // string, so that a single Equal can compare all of them.
                    Func<SuitDefendant, string> shown = d => string.Join(" ", d.Id, d.is_owner, d.numerator_property, d.denominator_property, d.owner_begin.ToString("yyyy-MM-dd"));

                    // Claiming by shares (true) gives the owner's 1/3, while false gives the whole
                    // flat. At a date before the inserted ownership starts, the share is 1/1 with
                    // an earlier start, so the inserted row counts only from its own start.
                    Assert.Equal("3211 True 1 3 2021-01-01", shown(suits.GetAccountDefendantByPhysicalPerson(DebtorWorld.Account, 3211, new DateTime(2024, 4, 30), true)));
                    Assert.Equal("3211 True 1 1 2021-01-01", shown(suits.GetAccountDefendantByPhysicalPerson(DebtorWorld.Account, 3211, new DateTime(2024, 4, 30), false)));
                    Assert.Equal("3211 True 1 1 2020-01-01", shown(suits.GetAccountDefendantByPhysicalPerson(DebtorWorld.Account, 3211, new DateTime(2020, 6, 30), true)));
                    // The account's own list of defendants holds just this owner, with the same
                    // 1/3 share.
                    Assert.Equal(new[] { "3211 True 1 3 2021-01-01" }, suits.GetAccountDefendants(DebtorWorld.Account, new DateTime(2024, 4, 30), true).Select(shown));
                }
                finally
                {
                    debtor.Scalar("DELETE FROM public.apartment_owners WHERE own_account_id = 3201");
                }
            }
        }

        [Fact]
        public void TheMonthsASuitClaimsAreNoLongerFreeUntilItIsDeleted()
        {
            using (new DebtorWorld())
            {
                SuitService suits = NewSuitService();
                Debtor debtor = suits.GetDebtor(DebtorWorld.Account, 1);
                // Runs again on every call, so it shows the free months as they are in the
                // database after each step, as yyyy-MM start months.
                Func<string[]> free = () => suits.GetDebtPeriods(debtor).Select(p => p.Start.ToString("yyyy-MM")).ToArray();
                Assert.Equal(9, free().Length);

                // Claims five months at 1500 each (5 × 1500 = 7500), starting with the first of
                // the nine free months.
                long suit = suits.CreateSuit(new SuitCreateOptions
                {
                    suit = new Suit { AccountId = DebtorWorld.Account, ServiceGroupId = 1, PaymentPeriodStart = new DateTime(2023, 8, 1), PaymentPeriodEnd = new DateTime(2023, 12, 31),
                                      DebtMonthCount = 5, DebtSum = 7500, SuitStateId = 1 },
                    suit_type = Suit.SuitTypeSuitStatement, suit_create_user = "lawyer", numerator = 1, denominator = 1,
                    suit_defendantes = new List<SuitDefendant> { new SuitDefendant(3211L) { numerator_property = 1, denominator_property = 1 } }
                });
                Assert.True(suit > 0);
                // 9 − 5 leaves the four months after the suit's end.
                Assert.Equal(new[] { "2024-01", "2024-02", "2024-03", "2024-04" }, free());
                Assert.Equal("3211", string.Join(",", suits.GetSuitDefendants(suit).Select(d => d.Id)));

                // Deleting takes a reason, and all nine months are free again.
                Assert.True(suits.DeleteSuit(suit, "Ошибочно создан"));
                Assert.Equal(9, free().Length);
                // The suit is still found after deletion, now with its state set to deleted. With
                // the last argument true, the working list still returns it.
                Assert.Equal("Запись удалена", suits.GetSuit(suit).SuitState);
                Assert.Equal(new[] { suit }, suits.GetWorkingSuitsByAccountId(DebtorWorld.Account, 1, true).Select(s => s.suit_id));
            }
        }

        [Fact]
        public void ACourtDecisionSetsWhatTheSuitClaimsItsWritAndStatesFollowAndRemovingItGivesTheClaimBack()
        {
            using (new DebtorWorld())
            {
                SuitService suits = NewSuitService();
                // The suit claims all nine months, 13500 with a penalty of 900, and names no
                // defendants.
                long suit = suits.CreateSuit(new SuitCreateOptions
                {
                    suit = new Suit { AccountId = DebtorWorld.Account, ServiceGroupId = 1, PaymentPeriodStart = new DateTime(2023, 8, 1), PaymentPeriodEnd = new DateTime(2024, 4, 30),
                                      DebtMonthCount = 9, DebtSum = 13500, Penalty = 900, SuitStateId = 1 },
                    suit_type = Suit.SuitTypeSuitStatement, suit_create_user = "lawyer", numerator = 1, denominator = 1
                });
                // Reads the suit fresh on every call. Invariant culture prints the decimals with a
                // dot, so the expected strings do not depend on the machine's culture.
                Func<string> claim = () => { Suit s = suits.GetSuit(suit); return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2:yyyy-MM-dd} {3} {4}", s.DebtSum, s.Penalty, s.PaymentPeriodEnd, s.NumberCaseCourt, s.SuitState); };
                // The states are applied in this order, each found by its str_id. After the last
                // one the suit stands in court.
                foreach (string state in new[] { "documents ready", "state tax paid", "documents in court" })
                    suits.ApplySuitHistory(new SuitHistory { history_suit_id = suit, history_suit_state_id = suits.GetSuitsStates().Single(st => st.str_id == state).suit_state_id });
                // Both sides are sorted, so only which states may come next is compared, not their
                // order.
                Assert.Equal(new[] { "obtained court decision", "suit denied", "refuse accept statement", "terminate of proceed" }.OrderBy(s => s),
                    suits.GetSuitNextStates(suit).Select(st => st.str_id).OrderBy(s => s));

                // A decision is applied through its parsing_string, and the call returns the
                // decision's id. That id is used later to find the decision again.
                long decision = suits.ApplyCourtDecision(new SuitCourtDecision
                {
                    decision_suit_id = suit, decision_date_court = new DateTime(2024, 9, 2), decision_date_receipt = new DateTime(2024, 9, 12), decision_type_id = 2,
                    decision_punishment_type_id = 1, decision_debt = 12000.5m, decision_duty = 580, decision_penalty = 300, decision_begin_month = new DateTime(2023, 8, 1),
                    decision_end_month = new DateTime(2024, 3, 1), decision_number_case_court = "2-512/2024"
                }.parsing_string);
                // The decision replaces what the suit claims: 12000.50 and 300 instead of 13500
                // and 900. Its end month, given as the month's first day, becomes that month's
                // last day. The case number and state follow the decision.
                Assert.Equal("12000.50 300.00 2024-03-31 2-512/2024 Получено решение суда", claim());
                Assert.Equal("Удовлетворить частично", suits.GetCourtOnSuitInfo(suit).court_decision);

                var writ = new WritOfExecutory { suit_id = suit, writ_full_number = "ФС № 045678", writ_begin_debt = new DateTime(2023, 8, 1), writ_end_debt = new DateTime(2024, 3, 31),
                                                 writ_debt = 12000.5m, writ_duty = 580, writ_penalty = 300, writ_date_receipt = new DateTime(2024, 10, 1) };
                // The writ carries its own history entry. That entry's state is looked up in the
                // list returned with true.
                writ.writ_histories.Add(new SuitHistory { history_suit_id = suit, history_suit_state_id = suits.GetSuitsStates(true).Single(st => st.str_id == "obtained writ of execution").suit_state_id });
                WritOfExecutory saved = suits.ApplyWritOfExecutory(writ);
                // A fresh writ's balance is still its whole debt of 12000.50, and its caption
                // comes from the state in its history.
                Assert.Equal("ФС № 045678 Получен исполнительный лист 12000.50", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2}", saved.writ_full_number, saved.writ_state_caption, saved.writ_debt_balance));
                Assert.True(suits.DropWrit(suit, saved.writ_id));
                Assert.Empty(suits.GetSuitExecutionWrits(suit, true));

                SuitCourtDecision current = suits.GetSuitCourtDecision(suit, true);
                Assert.Equal(decision, current.decision_id);
                // A decision is removed by setting decision_removed and applying the same
                // parsing_string again; there is no separate call.
                current.decision_removed = true;
                suits.ApplyCourtDecision(current.parsing_string);
                // Removing the decision gives back the suit's original debt, penalty and period
                // end, and the state returns to documents in court. The case number set by the
                // decision stays.
                Assert.Equal("13500.00 900.00 2024-04-30 2-512/2024 Документы в суде", claim());
                Assert.Null(suits.GetSuitCourtDecision(suit, true));
            }
        }
    }
}
