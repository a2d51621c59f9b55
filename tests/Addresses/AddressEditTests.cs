/*
 * Edits the address tree of the sample town through AddressEditView and checks each step against
 * public.address_objects. A street and a house are added, a range of flats is created, and the
 * street is deleted with everything under it. A deletion at a street with accounts is cancelled,
 * and a flat's print address is linked and shown again. The panel's SelectedText works both ways:
 * setting it chooses the node to act on, and reading it after a save shows the node the screen
 * moved to.
 */
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.Addresses
{
    /// <summary>
    /// Справочники › Редактор адресов on the sample town: a street, its house and flats added and deleted, an address
    /// with accounts kept.
    /// </summary>
    public class AddressEditTests
    {
        /// <summary>
        /// The comma-joined path is both the panel text and the addressobjectid the queries match
        /// on.
        /// </summary>
        private const string Town = "Компания-пример,Приморский край,г. Энск";

        /// <summary>
        /// Checks the given radio button, picks the address type by its Name and types the name
        /// before saving. Single throws unless exactly one type has that name.
        /// </summary>
        private static void Add(Control screen, string mode, string types, string kind, string box, string name)
        {
            ScreenWorld.Find<RadioButton>(screen, mode).Checked = true;
            var list = ScreenWorld.Find<ComboBox>(screen, types);
            list.SelectedItem = list.Items.Cast<AddressObjectType>().Single(type => type.Name == kind);
            ScreenWorld.Find<TextBox>(screen, box).Text = name;
            ScreenWorld.Click(screen, "btnSave");
        }

        [Fact]
        public void AStreetItsHouseAndFlatsAreAddedAndDeletedAndAnAddressWithAccountsStays()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = world.Open("ReferencesWorkItemController", "AddressEditView");
                var panel = ScreenWorld.Find<AddressPanel>(screen, "addressPanel");
                panel.SelectedText = Town;
                Add(screen, "rbAddLevelInOne", "cbAddressTypesInOne", "Улица", "tbAddressInOne", "Полевая");
                Assert.Equal(Town + ",ул. Полевая", panel.SelectedText);
                // The house name is given with surrounding spaces, and the panel shows it as д. 3,
                // so the spaces are trimmed on save.
                Add(screen, "rbAddLevel", "cbAddressTypes", "Дом", "tbAddress", " 3 ");
                Assert.Equal(Town + ",ул. Полевая,д. 3", panel.SelectedText);
                // With the house selected, a flat count of 3 and another save create flats 1 to 3,
                // and the panel moves to the last one.
                ScreenWorld.Find<NumericEdit>(screen, "numFlatPeriodEnd").Value = 3;
                ScreenWorld.Click(screen, "btnSave");
                Assert.Equal(Town + ",ул. Полевая,д. 3,кв. 3", panel.SelectedText);
                // All three flats are children of the new house with type 125.
                Assert.Equal(3L, world.Scalar("SELECT count(*) FROM public.address_objects WHERE parentid = @p0 AND type = 125", Town + ",ул. Полевая,д. 3"));

                panel.SelectedText = Town + ",ул. Полевая";
                // A blank name is refused with the first warning, and a house that already exists
                // is refused with the second.
                Add(screen, "rbAddLevel", "cbAddressTypes", "Дом", "tbAddress", "  ");
                Add(screen, "rbAddLevel", "cbAddressTypes", "Дом", "tbAddress", "3");
                world.Dialogs.Answer = DialogResult.Yes;
                // Confirmed, the deletion takes the street, its house and its flats, so no row
                // under its path remains.
                ScreenWorld.Click(screen, "btnDelete");
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.address_objects WHERE addressobjectid LIKE @p0", Town + ",ул. Полевая%"));

                panel.SelectedText = Town + ",ул. Ленина";
                // The Ленина street has accounts under it, so the deletion is cancelled even with
                // Yes as the answer, and its 13 rows below stay.
                ScreenWorld.Click(screen, "btnDelete");
                Assert.Equal(13L, world.Scalar("SELECT count(*) FROM public.address_objects WHERE addressobjectid LIKE @p0", Town + ",ул. Ленина,%"));

                // The address a flat is printed with: another of the book, shown again when the flat is chosen.
                panel.SelectedText = Town + ",ул. Ленина,д. 5,кв. 12";
                ScreenWorld.Find<AddressPanel>(screen, "addressPanel2Print").SelectedText = Town + ",ул. Мира,д. 17";
                ScreenWorld.Click(screen, "btnlAddrees2PrintAdd");
                // Moving to another flat and back reloads the first flat's print address from what
                // was saved.
                panel.SelectedText = Town + ",ул. Мира,д. 17,кв. 3";
                panel.SelectedText = Town + ",ул. Ленина,д. 5,кв. 12";
                Assert.Equal(Town + ",ул. Мира,д. 17", ScreenWorld.Find<AddressPanel>(screen, "addressPanel2Print").SelectedText);
                // Passes the flat as both arguments of save_address_2print before the run ends.
                world.Scalar("SELECT public.save_address_2print(@p0, @p0)", Town + ",ул. Ленина,д. 5,кв. 12");
            });
            // Two warnings for the refused adds, then a question and completion for each deletion,
            // then the question and completion for the print address.
            Assert.Equal(new[] { "Внимание", "Внимание", "Вопрос", "Удаление выполнено", "Вопрос", "Удаление отменено.", "Сохранить изменения?", "Сохранение завершено" },
                dialogs.Closed);
            Assert.Equal("Длина нового адреса <1 символа", dialogs.Texts[0].Trim());
            Assert.Equal("Добавление адреса не выполнено, так как уже есть такой адрес", dialogs.Texts[1]);
            // The sixth text ends with the flat's path and its count of accounts.
            Assert.EndsWith("По адресу \"" + Town + ",ул. Ленина,д. 5,кв. 12\" есть лицевые счета: 1", dialogs.Texts[5]);
        }
    }
}
