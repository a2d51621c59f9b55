/*
 * Runs the social subsidy exchange end to end on a generated dBASE file: loading, calculating,
 * linking an unknown account by hand, writing the answer file and the verification workbook.
 * Columns and Row describe that file together. Row gives one value per column in the same order: a
 * decimal where the name ends in ':N', and a DateTime or null where it ends in ':D'. The loaded
 * rows are deleted in finally. The answer and verification files are checked only after the screen
 * steps are over.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными › Социальные субсидии: the social office's file of subsidies read, its rows linked to
    /// accounts (an unknown one by hand) and answered with what the accounts were charged, and the file verified.
    /// </summary>
    public class ObtainSubsidyTests
    {
        /// <summary>
        /// The order here fixes the order of Row's values, so adding a column means adding its
        /// value at the same place in Row.
        /// </summary>
        private static readonly string[] Columns =
        {
            "ID:N", "PKU", "FAMIL", "IMJA", "OTCH", "FRA_REG_ID:N", "POSEL", "KNASP:N", "NASP", "KYLIC:N", "YLIC", "NDOM", "NKORP", "NKW", "NKOMN",
            "ISUMDOLG:N", "IOPLDOLG:N", "IDATDOLG:D", "ICOUNT_DOL:N",
            "KGKYSL_1:N", "GKYSL_1", "KPRED_1:N", "PRED_1", "DATN_1:D", "LCHET_1", "SUMMA_1:N", "SUBSID_1:N", "PSUBSID_1:N", "TARIF_1:N", "TARIFE_1:N",
            "FAKT_1:N", "SUMOPL_1:N", "SUMTAR_1:N", "SUMLGT_1:N", "SUMDOLG_1:N", "OPLDOLG_1:N", "DATDOLG_1:D", "KOLDOLG_1:N", "PRIZN_1:N", "MONTH_1:N",
            "DATP1_1:D", "DATP2_1:D"
        };

        /// <summary>
        /// Builds one record. fio must have at least three space-separated parts, or names[2]
        /// throws. Each record has a single service, and its dates all fall in one month.
        /// </summary>
        private static object[] Row(decimal id, string fio, string street, string house, string flat, string lchet, decimal charge, decimal subsidy)
        {
            string[] names = fio.Split(' ');
            var may = new DateTime(2024, 5, 1);
            // The two null values are the empty date fields; the second field is 'П' followed by
            // the id.
            return new object[] { id, "П" + id, names[0], names[1], names[2], 0m, "", 0m, "г. Энск", 0m, street, house, "", flat, "", 0m, 0m, null, 0m,
                1m, "Отопление", 0m, "", may, lchet, charge, subsidy, subsidy, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, null, 0m, 0m, 5m, may, new DateTime(2024, 5, 31) };
        }

        [Fact]
        public void AFileOfSubsidiesIsReadLinkedAnsweredWithTheChargesAndVerified()
        {
            using (var files = new ExchangeFiles())
            {
                string file = files.Dbf("subsid_052024.dbf", Columns,
                    Row(1m, "Сидоров Пётр Иванович", "ул. Ленина", "5", "12", "010000100001", 1641.61m, 500m),
                    Row(2m, "Неизвестный Иван Иванович", "ул. Мира", "17", "3", "777777", 1000m, 300m));
                // The answer folder is created before the screen writes into it.
                string answers = Directory.CreateDirectory(files.PathOf("answers")).FullName;
                // The last click's exception is kept here and checked after Run, so only the
                // expected kind is allowed.
                Exception opening = null;
                var dialogs = ScreenWorld.Run(world =>
                {
                    world.Dialogs.Answer = DialogResult.Yes;
                    Control screen = world.OpenFrom(world.Open("ExchangeWorkItemController", "ExchangeView"), "labelOsznSubsidy");
                    ExchangeFiles.Choose(world, file, () => ScreenWorld.Click(screen, "btnSubsidyLoad"));
                    try
                    {
                        ScreenWorld.Click(screen, "btnSubsidyCalculate");
                        var tabs = ScreenWorld.Find<TabControl>(screen, "tcSubsidyResults");
                        // After calculating, the first results tab is the one selected.
                        Assert.Equal(0, tabs.SelectedIndex);
                        var unknown = ScreenWorld.Find<ListView>(screen, "lvErrorRows");
                        // The unknown account number is shown padded with zeros to twelve digits,
                        // for example 777777 becomes 000000777777.
                        Assert.Equal(new[] { "000000777777" }, unknown.Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text));
                        unknown.Items[0].Selected = true;
                        // Choosing account 2 and binding links the unknown row to it, so the
                        // stored rows link to accounts 1 and 2 in row order.
                        ScreenWorld.Find<AccountPicker>(screen, "accountPicker1").SetByAccountId = 2;
                        ScreenWorld.Click(screen, "btnBondLchetWithAccount");
                        Assert.Equal("1,2", world.Scalar("SELECT string_agg(accountid::text, ',' ORDER BY rowindex) FROM bank.obtain_subsidies WHERE filename = 'subsid_052024.dbf'"));

                        ScreenWorld.Find<TextBox>(screen, "tbDirectoryForExport").Text = answers;
                        // The answer goes to the folder typed into the text box, so Choose is
                        // given no path.
                        ExchangeFiles.Choose(world, null, () => ScreenWorld.Click(screen, "btnSubsidyFileGenerate"));

                        // Tab index 4 and the rbAll option are set before the stored file is
                        // picked from the list.
                        tabs.SelectedIndex = 4;
                        ScreenWorld.Find<RadioButton>(screen, "rbAll").Checked = true;
                        var kept = ScreenWorld.Find<ListView>(screen, "lvObtainSubsidyFileNames");
                        kept.Items.Cast<ListViewItem>().Single(item => item.Text == "subsid_052024.dbf").Selected = true;
                        // The program then opens the verification with the desktop's program for it, which Mono finds none of here.
                        ExchangeFiles.Choose(world, files.PathOf("sverka.xls"), () => opening = Record.Exception(() => ScreenWorld.Click(screen, "btnSubsidyVerification")));
                    }
                    finally
                    {
                        world.Scalar("DELETE FROM bank.obtain_subsidies WHERE filename = 'subsid_052024.dbf'");
                    }
                });
                // Only a Win32Exception is tolerated; any other exception fails, with its text as
                // the message.
                Assert.True(opening == null || opening is Win32Exception, Convert.ToString(opening));
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
                DataTable answer = DBFile.Load(Path.Combine(answers, "subsid_052024.dbf"));
                // The answer's first row has a charged sum equal to the file's 1641.61, a tariff
                // of 2850.5 and a zero flag.
                Assert.Equal(new object[] { 1641.61m, 2850.5m, 0m }, new[] { answer.Rows[0]["SUMTAR_1"], answer.Rows[0]["TARIF_1"], answer.Rows[0]["PRIZN_1"] });
                // The workbook is read from a copy in memory, so the file itself is not kept open
                // while it is read.
                using (var book = new XLWorkbook(new MemoryStream(File.ReadAllBytes(files.PathOf("sverka.xls")))))
                {
                    IXLWorksheet sheet = book.Worksheet(1);
                    // The title ends with the month's DateTime default string, so its format
                    // follows the current culture.
                    Assert.Equal("Сверка_данных_с_СЗ_по_файлу_subsid_052024.dbf_от_" + new DateTime(2024, 5, 1), sheet.Cell(1, 1).GetString());
                    Assert.Equal(new[] { "1", "010000100001", "Сидоров Пётр Иванович" }, Enumerable.Range(1, 3).Select(column => sheet.Cell(4, column).GetString()));
                    Assert.Equal("0.00", sheet.Cell(4, 10).GetString());
                }
            }
        }
    }
}
