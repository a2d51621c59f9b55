/*
 * Drives the batch print screen against the database DebtorWorld prepares. The account is put on
 * the debtors' list, then found by filter in the periods list and given the court order type. It
 * is printed to file, and the stored suit row is compared with the penalty and duty that jurist
 * functions return for today. The expected penalty and duty are computed rather than fixed, so the
 * asserts do not depend on the day the test runs. The message texts ScreenWorld.Run collects while
 * the screen is open are checked once it returns.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristSuits
{
    /// <summary>
    /// Юрист › Массовая печать исковых пакетов: DebtorWorld's account on the debtors' list, its free months made a court
    /// order's statement with the templates chosen, its package shown on the screen.
    /// </summary>
    public class BatchPleaTests
    {
        /// <summary>
        /// Formats a boxed decimal with two decimals and a dot whatever the machine's culture, so
        /// database values and list values compare as text. A value that is not a boxed decimal
        /// makes the cast throw.
        /// </summary>
        private static string Money(object amount)
        {
            return ((decimal)amount).ToString("0.00", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void TheListsFreeMonthsBecomeStatementsWhosePackagesArePrinted()
        {
            using (var debtor = new DebtorWorld())
            {
                // Puts account 3201 on the debtors' list before the screen opens, so the filter
                // text below finds it.
                debtor.Scalar("SELECT jurist.update_debtors_list(ARRAY[3201::bigint], 1)");
                var dialogs = ScreenWorld.Run(world =>
                {
                    var screen = world.Open("SuitWorkItemController", "BatchPleaView");
                    ScreenWorld.Find<TextBox>(screen, "tbFilter").Text = "0320";
                    ScreenWorld.Click(screen, "btnRefresh");
                    var periods = ScreenWorld.Find<ListView>(screen, "lvPeriods");
                    // Penalty for the nine free months, asked of the database as of today; the
                    // row's 13500 debt over nine months is 1500 a month.
                    object penalty = world.Scalar("SELECT jurist.get_penalty_for_period(3201, 1, '2023-08-01', '2024-04-30', 1, 1, current_date)");
                    Assert.Equal(new[] { "01-0320-1000-01 Лебедев Андрей Викторович г. Энск, ул. Ленина, д. 5, кв. 7 2023-08-01 2024-04-30 13500.00 " + Money(penalty) },
                        periods.Items.Cast<ListViewItem>().Select(item => string.Join(" ", item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text,
                            ((NoWastedDebtPeriod)item.Tag).first_month.ToString("yyyy-MM-dd"), ((NoWastedDebtPeriod)item.Tag).last_month.ToString("yyyy-MM-dd"),
                            Money(((NoWastedDebtPeriod)item.Tag).debt_sum), Money(((NoWastedDebtPeriod)item.Tag).penalty))));
                    // Index 1 picks the court order type, which fills in the row's duty; here
                    // get_duty takes the debt and the penalty as separate arguments.
                    ScreenWorld.Find<ComboBox>(screen, "cbSuitType").SelectedIndex = 1;
                    object duty = world.Scalar("SELECT jurist.get_duty('writ statement', 13500, @p0, current_date)", penalty);
                    Assert.Equal(duty, ((NoWastedDebtPeriod)periods.Items[0].Tag).duty);
                    Assert.Equal(new[] { "Заявление о вынесении судебного приказа", "Ходатайство о зачёте госпошлины", "Приложения к заявлению о приказе" },
                        new[] { "cbDeclarative", "cbPetitionary", "cbAttach" }.Select(name => ((JuristSettingValue)ScreenWorld.Find<ComboBox>(screen, name).SelectedItem).msv_title));
                    ScreenWorld.Find<ComboBox>(screen, "cbPrinter").Text = "Печать в файл";
                    ScreenWorld.Click(screen, "btnPrint");
                    // concat_ws joins the suit's columns with spaces and skips nulls, so this one
                    // string also pins court 3201, the chosen declarative template's title, the
                    // comment text and defendant 3211.
                    Assert.Equal("writ statement 2023-08-01 2024-04-30 13500.00 " + Money(penalty) + " " + Money(duty) + " 3201 Заявление о вынесении судебного приказа Массовая печать 3211",
                        world.Scalar(@"SELECT concat_ws(' ', s.suit_type, s.period_start, s.period_end, s.suit_debt, s.suit_penalty, s.suit_duty, s.court_department_id,
                            v.msv_title, s.comments, (SELECT string_agg(d.physicalperson_id::text, ', ') FROM jurist.suit_defendants d WHERE d.suit_id = s.suit_id))
                          FROM jurist.suits s JOIN jurist.module_setting_values v ON v.msv_id = s.declarative_template WHERE s.account_id = 3201"));
                    // The printed period leaves the list, so the second print runs with nothing
                    // checked.
                    Assert.Empty(periods.Items);
                    ScreenWorld.Click(screen, "btnPrint");
                });
                // The first text counts the one package printed; the second is the refusal of the
                // empty second print.
                Assert.Equal(new[] { "Сформировано исковых пакетов: 1", "Не отмечено ни одного периода задолженности!" }, dialogs.Texts);
            }
        }
    }
}
