/*
 * Four tests reach the lawyers' suit service, and the presenters and screens of their work item,
 * inside ScreenWorld.Run. Each test ends by taking back what it added, so the sample data stays as
 * the other tests expect: it unlinks the payment, deletes the proceeding row, or deletes the
 * reservation. Balances and states are read back from the service or straight from the database
 * after every change. This shows what the program stored, not what the test passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.ModuleDockingControls;
using Solvotia.Prometheus.JuristModule.Views.RequestTakingEvidenceView;
using Solvotia.Prometheus.JuristModule.Views.ReservationToCourtView;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristCourtDocuments
{
    /// <summary>
    /// The rules the court documents rest on, through the lawyers' suit service as the program joins it: what is left of
    /// a document after a payment is counted against its suit, the states of an enforcement proceeding; and the
    /// screens of a suit's court (the evidence request) and of the accounts kept from suits (Карантин лицевых счетов).
    /// </summary>
    public class SuitDocumentRulesTests
    {
        [Fact]
        public void APaymentCountedAgainstASuitLowersWhatIsLeftOfItsCourtOrder()
        {
            ScreenWorld.Run(world =>
            {
                var suits = JuristScreens.Service<ISuitService>(world);
                bool ok;
                // The lambda queries the service on every call, so each assertion sees the balance
                // as stored at that moment.
                Func<decimal> left = () => suits.GetExecutiveDocument(3303, "Судебный приказ", out ok).doc_balance;
                Assert.Equal(10315.46m, left());
                // The chosen transaction has the smallest id among account 2's scope 1 type 3
                // transactions of at least 100 that no suit has linked yet. The cast fails if
                // there is none.
                var payment = new DebPayment
                {
                    transaction_id = (long)world.Scalar("SELECT min(transactionid) FROM bank.transactions t WHERE t.accountid = 2 AND t.scopeid = 1 " +
                        "AND t.transactiontypeid = 3 AND t.amount >= 100 AND NOT EXISTS (SELECT 1 FROM jurist.suit_payments p WHERE p.transaction_id = t.transactionid)"),
                    scopeid_id = 1
                };
                // Counting 100 of the payment against suit 3303 gives 10315.46 − 100 = 10215.46.
                suits.LinkTransactionToSuit(3303, payment, 100m);
                // The link is removed in finally, so the balance is restored even when the
                // assertion inside fails.
                try
                {
                    Assert.Equal(10215.46m, left());
                }
                finally
                {
                    suits.RemoveTransactionLink(payment);
                }
                Assert.Equal(10315.46m, left());
            });
        }

        [Fact]
        public void AProceedingKeepsEachStateItIsSetToAndIsRemovedWithThem()
        {
            ScreenWorld.Run(world =>
            {
                var suits = JuristScreens.Service<ISuitService>(world);
                // Both state ids are looked up by their str_id rather than written in as numbers.
                long handed = (long)world.Scalar("SELECT suit_state_id FROM jurist.suit_states WHERE str_id = 'passed on hold'");
                long ended = (long)world.Scalar("SELECT suit_state_id FROM jurist.suit_states WHERE str_id = 'ending executive'");
                bool ok;
                var item = new EnforcementProceeding
                {
                    proceeding_suit_id = 3302, proceeding_writ_id = 3301, proceeding_state_id = handed, proceeding_performer_id = 6,
                    proceeding_date_change = new DateTime(2024, 6, 10), proceeding_date_transfer = new DateTime(2024, 6, 10),
                    proceeding_debt = 16007.90m, proceeding_comment = "По месту работы",
                    proceeding_defendantes = new List<SuitDefendant> { new SuitDefendant { defendant_id = 3302, physicalperson_id = 1 } }
                };
                // The saved object comes back filled from the database: the performer's
                // description, a price equal to the 16007.90 debt, and the defendant with Id 1.
                EnforcementProceeding saved = suits.ApplyEnforcementProceeding(item, out ok);
                Assert.Equal(new object[] { 3301L, handed, "По месту работы должника", 16007.90m, 1L },
                    new object[] { saved.proceeding_writ_id, saved.proceeding_state_id, saved.proceeding_performer.Description, saved.proceeding_price,
                                   saved.proceeding_defendantes.Single().Id });

                // The state object from the first save is cleared, so proceeding_state_id alone
                // names the new state.
                saved.proceeding_state = null;
                saved.proceeding_state_id = ended;
                saved.proceeding_date_change = new DateTime(2024, 7, 1);
                suits.ApplyEnforcementProceeding(saved, out ok);
                // The history keeps both states in the order they were set.
                Assert.Equal(new[] { handed, ended }, suits.GetEnforcementProceedingHistories(saved.proceeding_id).Select(h => h.history_suit_state_id));
                Assert.Equal(ended, suits.GetEnforcementProceeding(3302, true, true).proceeding_state_id);

                // Setting the removed flag and saving hides the proceeding from both lookups for
                // suit 3302.
                saved.proceeding_removed = true;
                suits.ApplyEnforcementProceeding(saved, out ok);
                Assert.Null(suits.GetEnforcementProceeding(3302, true, true));
                Assert.DoesNotContain(suits.GetEnforcementProceedings(3302, true), p => p.proceeding_id == saved.proceeding_id);
                // The row is then deleted by id, so the sample keeps no proceeding added by this
                // test.
                world.Scalar("DELETE FROM jurist.enforcement_proceedings WHERE proceeding_id = @p0", saved.proceeding_id);
            });
        }

        [Fact]
        public void TheEvidenceRequestFindsTheSuitsCourtAndAnAccountIsKeptFromSuitsForAWhile()
        {
            ScreenWorld.Run(world =>
            {
                // The presenter is built straight onto the lawyers' work item. OnViewReady is
                // called before the presenter is used.
                var evidence = new RequestTakingEvidenceViewPresenter { WorkItem = JuristScreens.Lawyers(world) };
                evidence.OnViewReady();
                Assert.Equal("Судебный участок № 33 Энского судебного района", evidence.GetCurrentJudicialSector(3304, 1).js_description);

                // The filter is set to all methods and the list reloaded, so ended reservations
                // are listed too.
                var screen = JuristScreens.Open<ReservationToCourtView>(world);
                ScreenWorld.Find<RadioButton>(screen, "rbAllMethods").Checked = true;
                ScreenWorld.Click(screen, "btnReloadReservation");
                // The sample's ended reservation is listed, drawn grey and struck out.
                Assert.Contains(ScreenWorld.Find<DataListView>(screen, "dlvReservations").Objects.Cast<ReservationToCourt>(),
                    r => !r.reservation_active && r.reservation_reason.StartsWith("Рассрочка по заявлению"));
                var reservations = JuristScreens.Field<ReservationToCourtViewPresenter>(screen, "_presenter");
                // The new reservation comes back with its stored id, which the checks below look
                // for.
                ReservationToCourt kept = reservations.ApplyReservationToCourt(new ReservationToCourt
                {
                    reservation_account_id = 2, reservation_begin = new DateTime(2024, 6, 1), reservation_end = new DateTime(2024, 12, 31),
                    reservation_reason = "Рассрочка"
                }, 1);
                Assert.Contains(reservations.GetReservationsAll(string.Empty, false, false, false, false, 1, 2), r => r.reservation_id == kept.reservation_id);
                // Delete reports success, and the same query no longer returns the id.
                Assert.True(reservations.DeleteReservationToCourt(kept.reservation_id));
                Assert.DoesNotContain(reservations.GetReservationsAll(string.Empty, false, false, false, false, 1, 2), r => r.reservation_id == kept.reservation_id);
            });
        }

        [Fact]
        public void AReservationEditedInItsPanelShowsWhatTheDatabaseKeeps()
        {
            // The dialogs of this test are checked after the run ends: one warning, closed, whose
            // text mentions Карантин.
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = JuristScreens.Open<ReservationToCourtView>(world);
                var reservations = JuristScreens.Field<ReservationToCourtViewPresenter>(screen, "_presenter");
                const string stored = "Рассрочка по заявлению собственника от 03.06.2024";
                ReservationToCourt held = reservations.ApplyReservationToCourt(new ReservationToCourt
                {
                    reservation_account_id = 2, reservation_begin = new DateTime(2024, 6, 1), reservation_end = new DateTime(2024, 12, 31),
                    reservation_reason = stored
                }, 1);
                var manager = JuristScreens.Field<mdcReservationToCourtManager>(screen, "mdcRCManager");
                var rows = JuristScreens.Field<_panelReservationList>(manager, "pnReservationList");
                var list = ScreenWorld.Find<DataListView>(screen, "dlvReservations");
                // A hold saved before the list was ever loaded becomes its first row.
                manager.AddLine(held);
                Assert.Same(held, list.Objects.Cast<ReservationToCourt>().Single());
                ScreenWorld.Find<RadioButton>(screen, "rbAllMethods").Checked = true;
                ScreenWorld.Click(screen, "btnReloadReservation");
                var editor = JuristScreens.Field<_panelReservationEditor>(manager, "panelReservationEditor");
                var reason = ScreenWorld.Find<TextBox>(editor, "tbReason");
                // The row is looked up by id on every call, so it follows whatever object the list
                // holds for that id at that moment.
                Func<ReservationToCourt> row = () => list.Objects.Cast<ReservationToCourt>().Single(r => r.reservation_id == held.reservation_id);

                // The hold opened and its reason changed while another user deletes it: the save is refused, and the
                // panel and the list show what was stored, not the edit.
                list.SelectObject(row());
                JuristScreens.Handle(rows, "dlvReservations_DoubleClick");
                ScreenWorld.Click(editor, "btEdit");
                reason.Text = "Рассрочка по заявлению собственника от 10.06.2024";
                // The row is deleted behind the open editor, so the save that follows finds
                // nothing to update and is refused with the warning.
                world.Scalar("DELETE FROM jurist.reservations_to_court WHERE reservation_id = @p0", held.reservation_id);
                ScreenWorld.Click(editor, "btSave");
                // After the refusal, both the editor and the list show the stored reason rather
                // than the typed one.
                Assert.Equal(stored, reason.Text);
                Assert.Equal(stored, row().reservation_reason);

                // Another hold changed and saved: its row keeps the saved reason when the list is sorted by a column.
                held = reservations.ApplyReservationToCourt(new ReservationToCourt
                {
                    reservation_account_id = 2, reservation_begin = new DateTime(2025, 1, 1), reservation_end = new DateTime(2025, 6, 30),
                    reservation_reason = stored
                }, 1);
                ScreenWorld.Click(screen, "btnReloadReservation");
                list.SelectObject(row());
                JuristScreens.Handle(rows, "dlvReservations_DoubleClick");
                ScreenWorld.Click(editor, "btEdit");
                reason.Text = "Рассрочка по заявлению собственника от 10.01.2025";
                ScreenWorld.Click(editor, "btSave");
                // Clicking column 0 sorts the list. The edited row's cells must still show the
                // saved text afterwards.
                JuristScreens.Handle(list, "OnColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(reason.Text, world.Scalar("SELECT reservation_reason FROM jurist.reservations_to_court WHERE reservation_id = @p0", held.reservation_id));
                Assert.Contains(reason.Text, list.Items.Cast<OLVListItem>().Single(item => item.RowObject == row()).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text));
                // The second hold is deleted. The first one was already deleted mid-test.
                world.Scalar("DELETE FROM jurist.reservations_to_court WHERE reservation_id = @p0", held.reservation_id);
            });
            // Only one dialog appeared, so the second, successful save showed none.
            Assert.Equal(new[] { "ВНИМАНИЕ!" }, dialogs.Closed);
            Assert.Contains("Карантин", dialogs.Texts.Single());
        }
    }
}
