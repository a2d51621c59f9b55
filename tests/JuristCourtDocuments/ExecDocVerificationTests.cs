using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Views.ExecDocVerificationView;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristCourtDocuments
{
    /// <summary>
    /// Юрист › Сверка исполнительных производств ОСП: the bailiffs' June file of the sample matched to the court
    /// documents, the part paid to us counted from the payments linked to the suit, the act refused while a line is
    /// unmatched, a document of another kind refused by the screen, and the file exported with the reconciliation.
    /// </summary>
    public class ExecDocVerificationTests
    {
        [Fact]
        public void TheBailiffsFileIsMatchedToTheCourtDocumentsWithWhatWasPaidMeanwhile()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = JuristScreens.Open<ExecDocVerificationView>(world);
                var files = JuristScreens.Field<ComboBox>(screen, "cbFiles");
                Assert.Equal("ОСП_Энский_2024-06.csv", ((EdvFile)files.Items[2]).edv_name);
                files.SelectedIndex = 2;
                JuristScreens.Wait(300);
                Assert.Equal(new[] { "ОСП по Энскому району" }, JuristScreens.Field<CheckedListBox>(screen, "clbBailiffs").CheckedItems.Cast<string>());

                JuristScreens.Handle(screen, "btAutoVerification_Click");
                var lines = JuristScreens.Field<ObjectListView>(screen, "dlvData").Objects.Cast<EdvData>().ToList();
                Assert.Equal(new[] { 3301L, 3303L, -1L }, lines.Select(line => line.suit_id));
                // 15475.03 claimed by the bailiffs of 3301's 15475.03; 1500.00 of the debt and 400.00 of the duty paid to us.
                Assert.Equal(new[] { 1900.00m, 0m, 0m }, lines.Select(line => line.partial_payment));
                Assert.Equal(new[] { "2", "1" }, new[] { JuristScreens.Field<Label>(screen, "lbLogOkCnt").Text, JuristScreens.Field<Label>(screen, "lbLogErrCnt").Text });

                JuristScreens.Handle(screen, "btMatchingReport_Click");
                Assert.Contains("Обнаружены ошибки в данных!\r\nУстраните их и повторите попытку.", world.Dialogs.Texts.Select(text => text.Replace("\r", "").Replace("\n", "\r\n")));

                var unmatched = JuristScreens.Field<ObjectListView>(screen, "dlvData");
                unmatched.SelectedIndex = 2;
                JuristScreens.Handle(screen, "dlvData_SelectedIndexChanged");
                var suits = JuristScreens.Service<ISuitService>(world);
                bool ok;
                ExecutiveDoc courtOrder = suits.FindExecutiveDocument("2-3303", string.Empty, out ok).Single();
                JuristScreens.Handle(screen, "btbDocument_ItemSelected", screen, new ItemSelectedEventArgs { Item = courtOrder });
                Assert.Equal(-1L, world.Scalar("SELECT coalesce(suit_id, -1) FROM jurist.edv_data WHERE row_index = 4"));

                string[] exported = suits.EdvDataExport(new EdvFile { edv_md5 = "3a1f6c0e9b7d4e2f8a5c1b3d7e9f0a21" }, 1, out ok);
                Assert.Equal(4, exported.Length);
                Assert.EndsWith(";Номер документа;Лицевой счёт;Остаток долга;Частичная оплата", exported[0]);
                Assert.EndsWith(";2-3301/2024;010000200001;13575.03;1900.00", exported[1]);
            });
            Assert.Contains(dialogs.Texts, text => text.StartsWith("Вид исполнительного документа не совпадает!"));
        }
    }
}
