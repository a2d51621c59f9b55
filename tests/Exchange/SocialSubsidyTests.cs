/*
 * Writes a three-row SZS recipients file for May 2024 and drives the recipients screen. The file's
 * service name is first linked to service 1. The file is then read and linked, its one unlinked
 * row is linked by hand, and an answer file of the same name is written to a folder. After the run
 * the answer is read back to check the charges filled into it. The database rows made by the run
 * are removed in a finally block, so they go even when a check fails.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными › Льготники с 10.2015: the social office's file of the recipients of a month read (its
    /// service's name linked to a service first), its rows linked to accounts, and the file answered with what the
    /// accounts were charged.
    /// </summary>
    public class SocialSubsidyTests
    {
        private static readonly string[] Columns =
        {
            "LS", "NP", "UL", "DOM", "KOR", "KV", "KOM", "GKU", "PL:N", "KOLP:N", "NORM:N", "FAKTP:N", "FAKTPER:N", "TARIF:N", "DATEP:D", "PRIZN:N",
            "PRIM", "PKU", "MESD:N", "RESTRDOLG:N", "KODTEROTDE"
        };

        private static object[] Row(string ls, string street, string house, string flat)
        {
            // Every row names the service ОТОПЛЕНИЕ under GKU, 2024-05-01 under DATEP and "П-"
            // plus its number under PKU, with zero for every figure. The charges in the answer can
            // therefore come only from the accounts.
            return new object[] { ls, "г. Энск", street, house, "", flat, "", "ОТОПЛЕНИЕ", 0m, 0m, 0m, 0m, 0m, 0m, new DateTime(2024, 5, 1), 0m, "", "П-" + ls, 0m, 0m, "35" };
        }

        [Fact]
        public void AMonthsFileOfRecipientsIsReadLinkedAndAnsweredWithTheirCharges()
        {
            using (var files = new ExchangeFiles())
            {
                // 010000100001 is an account number; 55555 and 66666 are not. Only the first two
                // rows end up linked on reading.
                string file = files.Dbf("SZS035052024.DBF", Columns,
                    Row("010000100001", "ул. Ленина", "5", "12"), Row("55555", "ул. Мира", "17", "3"), Row("66666", "ул. Мира", "17", "44"));
                // The answer folder is made under the files area before the screen writes to it.
                string answers = Directory.CreateDirectory(files.PathOf("answers")).FullName;
                var dialogs = ScreenWorld.Run(world =>
                {
                    // Every question the screen asks during the run is answered Yes.
                    world.Dialogs.Answer = DialogResult.Yes;
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelExchangeSocialSubsidyViewView");
                    ExchangeFiles.Choose(world, file, () => ScreenWorld.Click(screen, "btnSubsidyImport"));
                    try
                    {
                        // The file's service is not known yet: it is linked on the services' page.
                        var names = ScreenWorld.Find<ListView>(screen, "lvSubsidyServices");
                        // Single fails unless the name is listed exactly once.
                        names.Items.Cast<ListViewItem>().Single(item => item.Text == "ОТОПЛЕНИЕ").Selected = true;
                        var services = ScreenWorld.Find<ComboBox>(screen, "cbService");
                        // ОТОПЛЕНИЕ is linked to service 1.
                        services.SelectedItem = services.Items.Cast<Service>().Single(service => service.Id == 1);
                        ScreenWorld.Click(screen, "btnSubsidyServicesLink");
                        ScreenWorld.Click(screen, "btnSubsidyImportDo");

                        var rows = ScreenWorld.Find<ListView>(screen, "lvSubsidy");
                        Assert.Equal("Всего строк: 3, Связанно: 2, Несвязанно: 1", ScreenWorld.Find<Label>(screen, "labelRelationCount").Text);
                        // The third row, 66666, is the unlinked one, and the screen selects it by
                        // itself.
                        Assert.True(rows.Items[2].Selected);
                        ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SetByAccountId = 2501;
                        ScreenWorld.Click(screen, "btnSubsidy2AccountLink");
                        // The stored rows in file order: accounts 1 and 2 from reading, and 2501
                        // from the hand link.
                        Assert.Equal("1,2,2501", world.Scalar("SELECT string_agg(accountid::text, ',' ORDER BY rowindex) FROM bank.subsidies WHERE filename = 'SZS035052024.DBF'"));

                        // The answer folder is typed into the path box rather than chosen in a
                        // dialog.
                        ScreenWorld.Find<TextBox>(screen, "tbFileNamePathExport").Text = answers;
                        ScreenWorld.Click(screen, "btnSubsidyExport");
                    }
                    finally
                    {
                        world.Scalar("DELETE FROM bank.subsidies WHERE filename = 'SZS035052024.DBF'");
                        // Removing the service link makes ОТОПЛЕНИЕ unknown again for the next
                        // run.
                        world.Scalar("DELETE FROM bank.subsidy_services WHERE service_name = 'ОТОПЛЕНИЕ'");
                    }
                });
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
                // The answer file keeps the name of the file that was read.
                DataTable answer = DBFile.Load(Path.Combine(answers, "SZS035052024.DBF"));
                Assert.Equal(3, answer.Rows.Count);
                DataRow first = answer.Rows[0];
                // The zeros that were read in are replaced: account 1's charge 1641.61 goes under
                // FAKTP, 1 under PRIZN, and PRIM is empty.
                Assert.Equal(new object[] { "010000100001", 1641.61m, 1m, "" }, new[] { first["LS"], first["FAKTP"], first["PRIZN"], first["PRIM"] });
                // The row linked to 2501 gets the note Нет начислений.
                Assert.Equal("Нет начислений", answer.Rows[2]["PRIM"]);
            }
        }
    }
}
