/*
 * Builds a small nomenclature workbook, loads it on the 1C exchange screen and checks how its
 * items are linked to services. Loading fills the item list. Adding a link with no service chosen
 * is refused with a message. Adding it with a service writes a row to bank.service1c and moves the
 * selection to the next item. Deleting the link empties that table again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Exchange
{
    /// <summary>
    /// Обмен › Обмен данными 1С: the items of a 1C nomenclature file read and linked to the services they stand for (not
    /// without a service), a link deleted.
    /// </summary>
    public class Exchange1CTests
    {
        [Fact]
        public void ANomenclatureFilesItemsAreLinkedToServices()
        {
            using (var files = new ExchangeFiles())
            {
                // A title row and a header row come before the two item rows; only the two items
                // are expected in the list.
                string file = files.Workbook("nomenklatura.xls",
                    new[] { "Номенклатура на 01.06.2024" },
                    new[] { "Код", "Наименование", "Базовая единица измерения", "Ставка НДС", "Группа" },
                    new[] { "00-0001", "Теплоэнергия (население)", "Гкал", "20%", "Услуги" },
                    new[] { "00-0002", "Холодная вода (население)", "м3", "20%", "Услуги" });
                var dialogs = ScreenWorld.Run(world =>
                {
                    Control screen = world.Open("ExchangeWorkItemController", "Exchange1CView");
                    // The second tab is selected before the load and link buttons are used.
                    ScreenWorld.Find<TabControl>(screen, "tcSubsidyCharge").SelectedIndex = 1;
                    ExchangeFiles.Choose(world, file, () => ScreenWorld.Click(screen, "btnServiceLoad"));
                    var items = ScreenWorld.Find<ObjectListView>(screen, "olService1C");
                    Assert.Equal(2, items.Items.Count);
                    items.Items[0].Selected = true;
                    ScreenWorld.Click(screen, "btnServiceLinkAdd");
                    // Dialogs.Texts keeps every message shown, so Last is the one raised by this
                    // click.
                    Assert.Contains("Нужно выбрать значение в поле 'Услуга'", world.Dialogs.Texts.Last());

                    var services = ScreenWorld.Find<ComboBox>(screen, "cbService");
                    // Single fails unless exactly one service in the combo box has id 1.
                    services.SelectedItem = services.Items.Cast<Service>().Single(service => service.Id == 1);
                    ScreenWorld.Click(screen, "btnServiceLinkAdd");
                    // One concatenated value checks the name, code, service id and file name of
                    // the stored link at once.
                    Assert.Equal("Теплоэнергия (население):00-0001:1:nomenklatura.xls", world.Scalar(
                        "SELECT service1c_name || ':' || service1c_code || ':' || serviceid || ':' || filename FROM bank.service1c"));
                    // After a link is added, the selection has moved on to the second item.
                    Assert.True(items.Items[1].Selected);

                    items.Items[0].Selected = true;
                    ScreenWorld.Click(screen, "btnServiceLinkDelete");
                    // count(*) comes back as a long, hence 0L; an int 0 would not be equal to it.
                    Assert.Equal(0L, world.Scalar("SELECT count(*) FROM bank.service1c"));
                });
                Assert.DoesNotContain("Ошибка", dialogs.Closed);
            }
        }
    }
}
