/*
 * Checks the person-merge screen on two inserted records of one person that differ only by ё and a
 * missing birthday. The person is searched by name, the other record is offered and merged under a
 * Yes answer. The database is then checked for the moved lodger row, the removed record and the
 * substitution log. The finally block undoes the merge and deletes the inserted rows even when an
 * assert fails, so DebtorWorld's account is left as it was.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristSuits
{
    /// <summary>
    /// Юрист › Объединение данных физлиц: a person found by name, the other record of the same person (ё as е, no birthday)
    /// found beside it and joined into it, what named that record naming the person kept; the join undone after.
    /// </summary>
    public class CombiningTests
    {
        [Fact]
        public void TheOtherRecordOfAPersonIsFoundAndJoinedIntoIt()
        {
            using (var debtor = new DebtorWorld())
            {
                // Only 3213 is attached to account 3201, as a lodger for one year, so the merge
                // has a row to move to 3212.
                debtor.Scalar(@"INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday) VALUES
                    (3212, 'Зуев', 'Пётр', 'Ильич', '1977-03-03'), (3213, 'Зуев', 'Петр', 'Ильич', NULL);
                  INSERT INTO public.flat_lodgers (accountid, physicalpersonid, period_start, period_end) VALUES (3201, 3213, '2019-01-01', '2019-12-31')");
                try
                {
                    var dialogs = ScreenWorld.Run(world =>
                    {
                        // Every question box is answered Yes, which confirms the merge the screen
                        // asks about first.
                        world.Dialogs.Answer = DialogResult.Yes;
                        var screen = world.Open("SuitWorkItemController", "CombiningIndividualDataView");
                        var etalon = ScreenWorld.Find<ButtonTextBox>(screen, "btbEtalon");
                        etalon.Text = "Зуев Пётр";
                        // OnKeyDown is protected, so it is invoked by reflection to press Return
                        // in the search box; DoEvents then lets the search results reach the
                        // button panel.
                        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(etalon, new object[] { new KeyEventArgs(Keys.Return) });
                        Application.DoEvents();
                        // The only button offered is 3213, found although its first name is spelt
                        // with е.
                        Assert.Equal(new[] { "Зуев Петр Ильич" }, ScreenWorld.Find<Panel>(screen, "pnButtons").Controls.Cast<Control>()
                            .Select(button => ((Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.PhysicalPerson)button.Tag).GetFIO()));
                        // btRangeTop on the owner panel starts the merge of the offered record
                        // into the searched one.
                        ScreenWorld.Click(screen.Controls.Find("idOwner", true).OfType<PnIndividualData>().Single(), "btRangeTop");
                        // Ordered by start, newest first: 3211's own row, then the year row that
                        // moved from 3213 to 3212.
                        Assert.Equal("3211,3212", world.Scalar("SELECT string_agg(physicalpersonid::text, ',' ORDER BY period_start DESC) FROM public.flat_lodgers WHERE accountid = 3201"));
                        Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.physical_persons WHERE physicalpersonid = 3213"));
                        // The log lists the person record and the responsible tenant, in the order
                        // the entries were written.
                        Assert.Equal("Физлицо, Ответственный квартиросъёмщик", world.Scalar(
                            "SELECT string_agg(substitution_type_description, ', ' ORDER BY substitution_log_id) FROM jurist.get_substitution_by_physicalperson(3212)"));
                    });
                    Assert.Equal(new[] { "Выполнить объединение?", "Объединеие успешно завершено." }, dialogs.Texts);
                }
                finally
                {
                    // Undoes the merge before the inserted rows can be deleted, then removes the
                    // lodger row and both records.
                    debtor.Scalar(@"SELECT jurist.uncombine_physicalperson(s.substitution_id, 3213) FROM jurist.substitutions s WHERE s.physicalperson_id = 3212;
                      DELETE FROM public.flat_lodgers WHERE accountid = 3201 AND period_start = '2019-01-01';
                      DELETE FROM public.physical_persons WHERE physicalpersonid IN (3212, 3213)");
                }
            }
        }
    }
}
