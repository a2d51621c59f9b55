/*
 * Works through AddressHouseDetailView on the sample town's houses. It lists every description,
 * checks that selecting a row loads its values, and confirms that a charged description cannot be
 * saved. A new period is refused when it starts in a charged month, saved when it starts today,
 * and then deleted. The ObjectListView's objects are read back directly, and each database check
 * uses the house path as addressobjectid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.Addresses
{
    /// <summary>
    /// Справочники › Редактор описания дома on the sample town's houses: a charged description shown read-only, a new
    /// period of a house saved after the one before it, refused in a charged month, and deleted.
    /// </summary>
    public class AddressHouseDetailTests
    {
        /// <summary>
        /// The house whose descriptions are edited, given as its full address path.
        /// </summary>
        private const string House = "Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17";

        [Fact]
        public void ANewPeriodOfAHouseEndsTheOneBeforeAndItsDeletionOpensItAgain()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "AddressHouseDetailView");
                ScreenWorld.Find<AddressPanel>(screen, "addressPanelFilter").SelectedText = "Компания-пример,Приморский край,г. Энск";
                ScreenWorld.Find<RadioButton>(screen, "rbAll").Checked = true;
                // With rbAll checked, the refreshed list holds every description under the town,
                // not just a filtered part.
                ScreenWorld.Click(screen, "btnUpdateList");
                var list = ScreenWorld.Find<ObjectListView>(screen, "lvAddressHouseDetail");
                Func<AddressHouseDetail[]> shown = () => list.Objects.Cast<AddressHouseDetail>().ToArray();
                // Four descriptions, the first house appearing twice for its two periods, in the
                // list's order.
                Assert.Equal(new[] { "д. 5", "д. 5", "д. 17", "д. 19" }, shown().Select(detail => detail.Address.Split(',').Last()));
                // The last house's row loads its build date into the picker once the selection
                // handler has run.
                list.SelectedIndex = 3;
                Application.DoEvents();
                Assert.Equal(new DateTime(1962, 5, 1), ScreenWorld.Find<DateTimePicker>(screen, "dtBuildDate").Value);

                list.SelectedIndex = 2;
                Application.DoEvents();
                // The selected house's description lies in a charged month, so saving is disabled
                // while its values are still shown.
                Assert.False(ScreenWorld.Find<Button>(screen, "btnSave").Enabled);
                Assert.Equal(9m, ScreenWorld.Find<NumericEdit>(screen, "numQuantityFloors").Value);
                Assert.Equal("Кирпич", ScreenWorld.Find<ComboBox>(screen, "cbMaterialType").Text);
                Assert.Equal("ТСЖ, ЖСК", ScreenWorld.Find<ComboBox>(screen, "cbHouseAdministrationType").Text);

                ScreenWorld.Click(screen, "btnNew");
                var start = ScreenWorld.Find<DateTimePicker>(screen, "dtPeriodStart");
                // The first start date falls in a charged month, so the save is refused with the
                // warning checked at the end.
                start.Value = new DateTime(2024, 5, 1);
                ScreenWorld.Click(screen, "btnSave");
                // Started today, the period is saved with a changed floor count and a description.
                start.Value = DateTime.Today;
                ScreenWorld.Find<NumericEdit>(screen, "numQuantityFloors").Value = 10;
                ScreenWorld.Find<TextBox>(screen, "tbDescription").Text = "Надстроен этаж";
                ScreenWorld.Click(screen, "btnSave");
                // The list puts the newer period first, and the older one keeps its start.
                Assert.Equal(new[] { DateTime.Today, new DateTime(2016, 1, 1) },
                    shown().Where(detail => detail.Address == House).Select(detail => detail.PeriodStartDate));
                // The new row holds the changes, and the older period now ends the day before
                // today.
                Assert.Equal(new object[] { 10, "Надстроен этаж", DateTime.Today.AddDays(-1) }, new[]
                {
                    world.Scalar("SELECT quantity_floors FROM public.address_house_details WHERE addressobjectid = @p0 AND periodstartdate = current_date", House),
                    world.Scalar("SELECT description FROM public.address_house_details WHERE addressobjectid = @p0 AND periodstartdate = current_date", House),
                    world.Scalar("SELECT periodenddate FROM public.address_house_details WHERE addressobjectid = @p0 AND periodstartdate = '2016-01-01'", House)
                });

                // Row 2 is now the new period, since it sorts before the older one.
                list.SelectedIndex = 2;
                Application.DoEvents();
                world.Dialogs.Answer = DialogResult.Yes;
                ScreenWorld.Click(screen, "btnDelete");
                // Deleting the new period gives the older one DatePeriodMax as its end again.
                Assert.Equal(Base.DatePeriodMax, world.Scalar("SELECT max(periodenddate) FROM public.address_house_details WHERE addressobjectid = @p0", House));
                Assert.Equal(1L, world.Scalar("SELECT count(*) FROM public.address_house_details WHERE addressobjectid = @p0", House));
            });
            // The first dialog is the refusal, the second the successful save, then the confirmed
            // deletion.
            Assert.Equal(new[] { "Внимание", "Сохранение завершено", "Удалить?", "Удаление завершено" }, dialogs.Closed);
            Assert.StartsWith("Период должна быть больше даты последнего начисления", dialogs.Texts[0]);
        }
    }
}
