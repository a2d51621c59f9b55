using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Part001Core;
using Xunit;

namespace Solvotia.Prometheus.Tests.Db22Persons
{
    public class PhysicalPersonTests
    {
        [Fact]
        public void APersonIsFoundWithRegistrationsAndDocumentEditedAddedAndDeleted()
        {
            using (var dialogs = new DialogCloser(DialogResult.Yes))
            {
                PersonsShell.Run(shell =>
                {
                    var view = shell.Open<PhysicalPersonView>("Справочники", "Физ. лица");
                    var presenter = PersonsShell.Field<PhysicalPersonViewPresenter>(view, "_presenter");
                    var search = PersonsShell.Find<SearchObjectPanel>(view, "searchObjectPanel1");
                    search.SearchObjectByText("сидорова елена");
                    Assert.Equal("Сидорова", PersonsShell.Find<TextBox>(view, "tbSurName").Text);
                    Assert.Equal("С-1", PersonsShell.Find<TextBox>(view, "tbStorageAgreementNumber").Text);
                    var registrations = PersonsShell.Find<ListView>(view, "lvRegistrations");
                    Assert.Equal(new[] { "010000100001 Постоянная " + new DateTime(2015, 1, 1).ToString("d") + " Действующая" },
                        registrations.Items.Cast<ListViewItem>().Where(item => item.Group == registrations.Groups["lvgRegistrations"])
                            .Select(item => string.Join(" ", item.Text, item.SubItems[2].Text, item.SubItems[3].Text, item.SubItems[4].Text)));

                    PersonsShell.Find<TextBox>(view, "tbNote").Text = "Мать Ильи";
                    PersonsShell.Click(view, "btnSave_Click");
                    Assert.Equal("Мать Ильи", presenter.GetPhysicalPersonService.GetPhysicalPerson(2201).Note);

                    PersonsShell.Click(view, "btnAddPhyzicalPersone_Click");
                    PersonsShell.Click(view, "btnSave_Click");
                    PersonsShell.Find<TextBox>(view, "tbSurName").Text = "Белова";
                    PersonsShell.Find<TextBox>(view, "tbName").Text = "Нина";
                    PersonsShell.Find<DateTimePicker>(view, "dtBirthday").Value = new DateTime(1990, 3, 8);
                    PersonsShell.Click(view, "btnSave_Click");
                    long added = search.GetFinedObjectId();
                    Assert.Equal("Белова Нина  08.03.1990", presenter.GetPhysicalPersonService.GetPhysicalPerson(added).GetFIO() + " " + presenter.GetPhysicalPersonService.GetPhysicalPerson(added).Birthday.ToString("dd.MM.yyyy"));

                    PersonsShell.Click(view, "btnDeletePhizicalPersone_Click");
                    Assert.Equal(0, presenter.GetPhysicalPersonService.GetCountFinedObject("Белова Нина"));
                });
                Assert.Contains("Поле 'Фамилия' должно быть заполнено", dialogs.Texts);
            }
        }
    }
}
