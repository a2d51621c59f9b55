using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Db23Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Db22Persons
{
    public class PhysicalPersonTests
    {
        [Fact]
        public void APersonIsFoundWithRegistrationsAndDocumentEditedAddedAndDeleted()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var view = (PhysicalPersonView)world.Open("ReferencesWorkItemController", "PhysicalPersonView");
                var presenter = Screens.Presenter<PhysicalPersonViewPresenter>(view);
                var search = ScreenWorld.Find<SearchObjectPanel>(view, "searchObjectPanel1");
                search.SearchObjectByText("сидорова елена");
                Assert.Equal("Сидорова", ScreenWorld.Find<TextBox>(view, "tbSurName").Text);
                Assert.Equal("С-1", ScreenWorld.Find<TextBox>(view, "tbStorageAgreementNumber").Text);
                var registrations = ScreenWorld.Find<ListView>(view, "lvRegistrations");
                Assert.Equal(new[] { "010000100001 Постоянная " + new DateTime(2015, 1, 1).ToString("d") + " Действующая" },
                    registrations.Items.Cast<ListViewItem>().Where(item => item.Group == registrations.Groups["lvgRegistrations"])
                        .Select(item => string.Join(" ", item.Text, item.SubItems[2].Text, item.SubItems[3].Text, item.SubItems[4].Text)));

                ScreenWorld.Find<TextBox>(view, "tbNote").Text = "Мать Ильи";
                Screens.Click(view, "btnSave_Click");
                Assert.Equal("Мать Ильи", presenter.GetPhysicalPersonService.GetPhysicalPerson(2201).Note);

                Screens.Click(view, "btnAddPhyzicalPersone_Click");
                Screens.Click(view, "btnSave_Click");
                ScreenWorld.Find<TextBox>(view, "tbSurName").Text = "Белова";
                ScreenWorld.Find<TextBox>(view, "tbName").Text = "Нина";
                ScreenWorld.Find<DateTimePicker>(view, "dtBirthday").Value = new DateTime(1990, 3, 8);
                Screens.Click(view, "btnSave_Click");
                long added = search.GetFinedObjectId();
                Assert.Equal("Белова Нина  08.03.1990", presenter.GetPhysicalPersonService.GetPhysicalPerson(added).GetFIO() + " " + presenter.GetPhysicalPersonService.GetPhysicalPerson(added).Birthday.ToString("dd.MM.yyyy"));

                Screens.Click(view, "btnDeletePhizicalPersone_Click");
                Assert.Equal(0, presenter.GetPhysicalPersonService.GetCountFinedObject("Белова Нина"));
            });
            Assert.Contains("Поле 'Фамилия' должно быть заполнено", dialogs.Texts);
        }
    }
}
