using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.BankExportView;
using Xunit;

namespace Solvotia.Prometheus.Tests.Bank
{
    /// <summary>
    /// Обмен › Обмен данными › Банк. Экспорт данных: the files of the sample accounts and their debts at the start of June
    /// 2024 for Sberbank, in its two formats (the second with the accounts' unified numbers).
    /// </summary>
    public class BankExportTests
    {
        [Fact]
        public void TheAccountsAndTheirDebtsAreWrittenToTheBanksFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "prometheus-bank-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var closed = BankScreens.Run(root =>
                {
                    var screen = BankScreens.OpenExchange<SbExportView>(root);
                    BankScreens.Set(screen, "tbFolderPath", folder + "/");
                    foreach (string bank in new[] { "ОАО «Сбербанк России»", "ОАО «Сбербанк России» (с ЕЛС с 11.2020)" })
                    {
                        BankScreens.Set(screen, "cbBanks", bank);
                        screen.CreateFile(false, false);
                    }
                });
                Assert.Empty(closed);

                // 2500000001: the company's tax number, then the bank account, the region's code, the month or the day.
                string[] names = { "2500000001_40702810550000000001_00000000025_UTF.txt", "2500000001_40702810550000000001_00000000025_" + DateTime.Now.ToString("MMdd") + ".txt" };
                // The lines of the sample accounts 1 and 2 (the reports' samples add accounts of their own).
                string[][] files = names.Select(name => File.ReadAllLines(Path.Combine(folder, "2024-06", name), Encoding.GetEncoding(name.EndsWith("UTF.txt") ? 65001 : 1251))
                    .Where(line => line.Contains("01000010000") || line.Contains("01000020000")).ToArray()).ToArray();
                Assert.Equal(new[] { "010000100001;Сидоров Пётр Иванович;г. Энск, ул. Ленина, д. 5, кв. 12;062024",
                    "010000200001;Кузнецов Олег Сергеевич;г. Энск, ул. Мира, д. 17, кв. 3;062024" }, files[0].Select(line => string.Join(";", line.Split(';').Take(4))));
                Assert.Equal(files[0].Select(line => "25АБ00000" + line[6] + ";" + line), files[1]);
                // The sum due is that of the services' debts: "code:name:sum" joined by "|".
                Assert.All(files[0], line => Assert.Equal(decimal.Parse(line.Split(';')[4], System.Globalization.CultureInfo.InvariantCulture),
                    line.Split(';')[5].Split('|').Sum(service => decimal.Parse(service.Split(':')[2], System.Globalization.CultureInfo.InvariantCulture))));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
