/*
 * Drives the address group link screen through ScreenWorld. It picks the second group and tries a
 * link whose start comes after its end, then saves the same link with no end. Next it tries a
 * second, overlapping link to the same house, and finally deletes the new link. Each refusal and
 * confirmation goes through world.Dialogs, and the captions and texts recorded there are checked
 * after Run returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.Addresses
{
    /// <summary>
    /// Справочники › Группы адресов on the sample groups: a house linked to a group, a second link over the same months
    /// refused, the link deleted.
    /// </summary>
    public class CompanyObjectLinkTests
    {
        private const string Lenina5 = "Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5";
        private const string Mira17 = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17";

        [Fact]
        public void AHouseIsLinkedToAnAddressGroupOnceOverAPeriodAndUnlinked()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "CompanyObjectLinkView");
                var groups = ScreenWorld.Find<ComboBox>(screen, "cbAddressGroup");
                var links = ScreenWorld.Find<ListView>(screen, "lvLinks");
                // Each row reads as the address plus its start date; dates are built with
                // ToShortDateString, so the expectation follows the current culture as the list
                // does.
                Func<string[]> shown = () => links.Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text).ToArray();
                Assert.Equal(new[] { "Окраина", "Центр" }, groups.Items.Cast<CompanyObject>().Select(group => group.Name.Trim()));
                Assert.Equal(new[] { Mira17 + " " + new DateTime(2016, 1, 1).ToShortDateString() }, shown());

                groups.SelectedIndex = 1;
                var start = ScreenWorld.Find<DateTimePicker>(screen, "dtpStart");
                var end = ScreenWorld.Find<DateTimePicker>(screen, "dtpEnd");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = Mira17;
                start.Value = new DateTime(2025, 1, 1);
                // An end of 31.12.2024 before a start of 01.01.2025, with the end checked, gives
                // the first refusal, whose text is checked after Run.
                end.Value = new DateTime(2024, 12, 31);
                end.Checked = true;
                ScreenWorld.Click(screen, "btnSave");
                // With the end unchecked the same dates save, so an unchecked end picker leaves
                // the link without an end.
                end.Checked = false;
                ScreenWorld.Click(screen, "btnSave");
                Assert.Equal(new[] { Lenina5 + " " + new DateTime(2015, 1, 1).ToShortDateString(), Mira17 + " " + new DateTime(2025, 1, 1).ToShortDateString() }, shown());

                ScreenWorld.Find<AddressPanel>(screen, "addressPanel").SelectedText = Mira17;
                // A start of 01.06.2025 falls inside the open-ended link begun on 01.01.2025, so
                // this save is refused and the list keeps two rows.
                start.Value = new DateTime(2025, 6, 1);
                ScreenWorld.Click(screen, "btnSave");
                Assert.Equal(2, links.Items.Count);

                links.Items[1].Selected = true;
                // Lets the selection change be handled before the delete button reads the selected
                // row.
                Application.DoEvents();
                world.Dialogs.Answer = DialogResult.Yes;
                ScreenWorld.Click(screen, "buttonDelete");
                Assert.Equal(new[] { Lenina5 + " " + new DateTime(2015, 1, 1).ToShortDateString() }, shown());
                Assert.Equal(1L, world.Scalar("SELECT count(*) FROM public.company_object_address_links WHERE companyobjectid LIKE '%Центр'"));
            });
            // Captions in the order shown: the reversed period, the open-ended save, the overlap,
            // then the delete question and its result.
            Assert.Equal(new[] { "Сохранение прервано", "Сохранение завершено", "Сохранение прервано", "Удалить?", "Удаление завершено" }, dialogs.Closed);
            Assert.Contains("Начало периода позже его окончания", dialogs.Texts[0]);
            Assert.Contains("Адрес уже связан с объектом в период с 01.01.2025", dialogs.Texts[2]);
        }
    }
}
