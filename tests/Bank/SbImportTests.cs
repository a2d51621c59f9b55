/*
 * Writes a three-line payment file into a fresh temporary folder and drives the import screen. The
 * file is added to the list and checked, which fills one result row per line, then imported with
 * removal of imported files switched off. The register of the file's date is found by its note and
 * compared with the two known accounts' lines. It is deleted in a finally, so a failed assertion
 * still removes it. The current directory is switched to the folder for the run; the outer finally
 * restores it and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SbImportView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Xunit;

namespace Solvotia.Prometheus.Tests.Bank
{
    /// <summary>
    /// Обмен › Обмен данными › Банк. Импорт данных: a Sberbank payment file (its name: branch, payment order, date)
    /// read into a register of its date; a line of an unknown account is shown with its error and left out.
    /// </summary>
    public class SbImportTests
    {
        [Fact]
        public void TheFilesPaymentsOfKnownAccountsGoIntoARegisterAndALineOfAnUnknownAccountIsLeftOut()
        {
            // A GUID in the folder name keeps separate runs from sharing files.
            string folder = Path.Combine(Path.GetTempPath(), "prometheus-sb-import-" + Guid.NewGuid().ToString("N"));
            string current = Directory.GetCurrentDirectory();
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "8635O_12345_10062024.txt");
            // The third line's account 019999900001 does not exist, so only the first two lines
            // are booked.
            File.WriteAllLines(file, new[]
            {
                "10-06-2024;10:15:00;8635;01;1;010000100001;Сидоров Пётр Иванович;г. Энск, ул. Ленина, д. 5, кв. 12;052024;[!];3;Холодное водоснабжение;271,20;50;Водоотведение;948,69;[!];2;1219,89;1219,89;0",
                "10-06-2024;11:20:00;8635;01;1;010000200001;Кузнецов Олег Сергеевич;г. Энск, ул. Мира, д. 17, кв. 3;052024;[!];3;Холодное водоснабжение;343,52;9;Горячее водоснабжение;630,90;[!];2;974,42;974,42;0",
                "10-06-2024;12:05:00;8635;01;1;019999900001;Неизвестный И. И.;г. Энск;052024;[!];3;Холодное водоснабжение;100,00;[!];1;100,00;100,00;0"
            }, Encoding.UTF8);
            try
            {
                Directory.SetCurrentDirectory(folder);
                // Filled inside the run and asserted after it, once the dialogs have been checked.
                string[][] rows = null;
                var closed = BankScreens.Run(root =>
                {
                    var screen = BankScreens.OpenExchange<SbImportView>(root);
                    Assert.Equal("ПАО Сбербанк", BankScreens.Field<ComboBox>(screen, "cbPaymentWay").Text);
                    BankScreens.Field<ListBox>(screen, "lbFiles").Items.Add(file);
                    BankScreens.Handle(screen, "btnCheck_Click");
                    // Sub-items 1 and 2 hold each row's number and its error text, which is empty
                    // for a line that passed.
                    rows = BankScreens.Field<ListView>(screen, "lvRows").Items.Cast<ListViewItem>().Select(item => new[] { item.SubItems[1].Text, item.SubItems[2].Text }).ToArray();
                    Assert.True(BankScreens.Field<Button>(screen, "btnImport").Enabled);
                    BankScreens.Field<CheckBox>(screen, "cbImportedFilesRemove").Checked = false;
                    BankScreens.Handle(screen, "btnImport_Click");

                    var bank = BankScreens.Bank(root);
                    // The register of the file is the one of its date named after it (the samples have others of that date).
                    PaymentRegister register = bank.GetPaymentRegisters(new DateTime(2024, 6, 10), new DateTime(2024, 6, 10), 2, -1, -1, -1)
                        .Single(found => found.Note == "8635O_12345_10062024.txt");
                    try
                    {
                        // One group per service of each known line: 271.20 + 948.69 = 1219.89 for
                        // account 1 and 343.52 + 630.90 = 974.42 for account 2. Their sum,
                        // 2194.31, is the register's total and leaves out the unknown account's
                        // 100.00.
                        Assert.Equal(new[] { "1:271.20", "1:948.69", "2:343.52", "2:630.90" },
                            bank.GetPaymentGroups(register.Id).Select(group => group.AccountFullNumber.AccountId + ":" + group.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                        Assert.Equal(2194.31m, bank.GetAmountInTransaction(register.Id));
                    }
                    finally
                    {
                        bank.DeletePaymentRegister(register);
                    }
                });
                Assert.Equal(new[] { "Информация: 8635O_12345_10062024.txt: импортирован" }, closed);
                Assert.Equal(new[] { "1", "" }, rows[0]);
                Assert.Equal(new[] { "2", "" }, rows[1]);
                Assert.Equal(new[] { "3", "Аккаунта с номером '019999900001' не существует" }, rows[2]);
            }
            finally
            {
                // The directory is restored first, so the folder is no longer the current
                // directory when it is deleted.
                Directory.SetCurrentDirectory(current);
                Directory.Delete(folder, true);
            }
        }
    }
}
