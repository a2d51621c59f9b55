/*
 * Exercises the physical person screen: search, editing, adding and deleting persons, refusing a
 * future death date, recording a death with its certificate, and reading a job link without an end
 * date. The screen is found by name and driven by clicks. Results are checked through the
 * presenter's services and, where a value is only in a table, with a direct SQL count through
 * world.Scalar. Tests that change seeded rows put them back in finally blocks, so person 2203's
 * registrations and person 2's job link are left as they were.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Persons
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
                // The lower-case query still finds Сидорова, so the search does not depend on
                // letter case.
                search.SearchObjectByText("сидорова елена");
                Assert.Equal("Сидорова", ScreenWorld.Find<TextBox>(view, "tbSurName").Text);
                Assert.Equal("С-1", ScreenWorld.Find<TextBox>(view, "tbStorageAgreementNumber").Text);
                var registrations = ScreenWorld.Find<ListView>(view, "lvRegistrations");
                // Only rows in the lvgRegistrations group are compared. The date uses the current
                // culture's short format so it matches how the list shows it.
                Assert.Equal(new[] { "010000100001 Постоянная " + new DateTime(2015, 1, 1).ToString("d") + " Действующая" },
                    registrations.Items.Cast<ListViewItem>().Where(item => item.Group == registrations.Groups["lvgRegistrations"])
                        .Select(item => string.Join(" ", item.Text, item.SubItems[2].Text, item.SubItems[3].Text, item.SubItems[4].Text)));

                ScreenWorld.Find<TextBox>(view, "tbNote").Text = "Мать Ильи";
                Screens.Click(view, "btnSave_Click");
                // The note is read back from the service for person 2201 to show the save reached
                // the database.
                Assert.Equal("Мать Ильи", presenter.GetPhysicalPersonService.GetPhysicalPerson(2201).Note);

                Screens.Click(view, "btnAddPhyzicalPersone_Click");
                // Saving the blank new person is refused with the surname-required message that is
                // checked after the run.
                Screens.Click(view, "btnSave_Click");
                ScreenWorld.Find<TextBox>(view, "tbSurName").Text = "Белова";
                ScreenWorld.Find<TextBox>(view, "tbName").Text = "Нина";
                ScreenWorld.Find<DateTimePicker>(view, "dtBirthday").Value = new DateTime(1990, 3, 8);
                Screens.Click(view, "btnSave_Click");
                // The added person's id is taken from the search panel, which holds the person
                // just saved.
                long added = search.GetFinedObjectId();
                // The expected string has two spaces before the birthday, because no patronymic
                // was entered for this person.
                Assert.Equal("Белова Нина  08.03.1990", presenter.GetPhysicalPersonService.GetPhysicalPerson(added).GetFIO() + " " + presenter.GetPhysicalPersonService.GetPhysicalPerson(added).Birthday.ToString("dd.MM.yyyy"));

                Screens.Click(view, "btnDeletePhizicalPersone_Click");
                // After deletion, no person with this name is found.
                Assert.Equal(0, presenter.GetPhysicalPersonService.GetCountFinedObject("Белова Нина"));
            });
            Assert.Contains("Поле 'Фамилия' должно быть заполнено", dialogs.Texts);
        }

        [Fact]
        public void AFutureDeathDateIsRefused()
        {
            var dialogs = ScreenWorld.Run(world =>
            {
                var view = (PhysicalPersonView)world.Open("ReferencesWorkItemController", "PhysicalPersonView");
                ScreenWorld.Find<SearchObjectPanel>(view, "searchObjectPanel1").SearchObjectByText("Кузнецова Мария");
                // A date a year from today is in the future on whatever day the test runs. The
                // save is refused, and the count shows no death date was stored for 2203.
                ScreenWorld.Find<DateTimePicker>(view, "dtDeathDate").Value = DateTime.Today.AddYears(1);
                Screens.Click(view, "btnSave_Click");
                Assert.Equal(0L, world.Scalar("SELECT count(*) FROM public.physical_persons WHERE physicalpersonid = 2203 AND deathdate IS NOT NULL"));
            });
            Assert.Contains(dialogs.Texts, text => text.Contains("смерти' должно быть меньше текущего дня"));
        }

        [Fact]
        public void APersonsDeathIsKeptWithItsCertificateAndEndsTheirRegistrations()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "db22-death.pdf");
            System.IO.File.WriteAllText(file, "%PDF-1.4 свидетельство");
            ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var view = (PhysicalPersonView)world.Open("ReferencesWorkItemController", "PhysicalPersonView");
                var presenter = Screens.Presenter<PhysicalPersonViewPresenter>(view);
                ScreenWorld.Find<SearchObjectPanel>(view, "searchObjectPanel1").SearchObjectByText("Кузнецова Мария");
                try
                {
                    ScreenWorld.Find<DateTimePicker>(view, "dtDeathDate").Value = new DateTime(2024, 8, 15);
                    var types = ScreenWorld.Find<ComboBox>(view, "cbDocumentType");
                    // Document type 6 is chosen for the certificate, and its number, issuer, date
                    // and file are filled in before a single save.
                    types.SelectedItem = types.Items.Cast<DocumentType>().Single(type => type.Id == 6);
                    ScreenWorld.Find<TextBox>(view, "tbDocumentNumber").Text = "II-ВС 123456";
                    ScreenWorld.Find<TextBox>(view, "tbPartnerName").Text = "ЗАГС г. Энска";
                    ScreenWorld.Find<DateTimePicker>(view, "dtDocumentDate").Value = new DateTime(2024, 8, 20);
                    ScreenWorld.Find<TextBox>(view, "tbFilePathSource").Text = file;
                    Screens.Click(view, "btnSave_Click");

                    var person = presenter.GetPhysicalPersonService.GetPhysicalPerson(2203);
                    var certificate = presenter.GetDocumentService.GetDocumentsById(person.DocumentPeriodId);
                    string stored = certificate.GetFullFileName(presenter.GetSettingService.GetFolder4Documents);
                    // Checks the stored death date, the certificate number, and that the stored
                    // copy exists on disk.
                    Assert.Equal(new object[] { new DateTime(2024, 8, 15), "II-ВС 123456", true },
                        new object[] { person.DeathDate, certificate.Number, System.IO.File.Exists(stored) });
                    // Saving the death ends the person's only registration on the death date, 15
                    // August 2024.
                    Assert.Equal(new[] { new DateTime(2024, 8, 15) }, presenter.GetAccountService.GetRegistrationsByPhysicalPerson(person).Select(registration => registration.PeriodEndDate));

                    // Deleting the certificate unlinks it (-1) and clears the death date, so the
                    // count query returns 0.
                    Screens.Click(view, "btnDeleteDocument_Click");
                    Assert.Equal(new object[] { -1L, 0L }, new object[] { presenter.GetPhysicalPersonService.GetPhysicalPerson(2203).DocumentPeriodId,
                        world.Scalar("SELECT count(*) FROM public.physical_persons WHERE physicalpersonid = 2203 AND deathdate IS NOT NULL") });
                    System.IO.File.Delete(stored);
                }
                finally
                {
                    // Restores the registration end and clears its closing document link, both of
                    // which the death save changed.
                    world.Scalar("UPDATE public.registrations SET periodenddate = '2024-12-31', document_period_id_4close = NULL WHERE physicalpersonid = 2203");
                }
            });
        }

        [Fact]
        public void AJobLinkWithoutADeclarationEndReadsAsOpenEnded()
        {
            ScreenWorld.Run(world =>
            {
                var presenter = Screens.Presenter<PhysicalPersonViewPresenter>((PhysicalPersonView)world.Open("ReferencesWorkItemController", "PhysicalPersonView"));
                // Clears the end of person 2's job link, so the service must report
                // Base.DatePeriodMax instead of no date. The finally block restores the end.
                world.Scalar("UPDATE reference_books.physicalperson_job_links SET declaration_end = NULL WHERE physicalpersonid = 2");
                try
                {
                    Assert.Equal(Infrastructure.Interface.Constants.Base.DatePeriodMax, presenter.GetPhysicalPersonService.GetPhysicalpersonJobLink(new PhysicalPerson(2)).DeclarationEnd);
                }
                finally
                {
                    world.Scalar("UPDATE reference_books.physicalperson_job_links SET declaration_end = '2024-12-31' WHERE physicalpersonid = 2");
                }
            });
        }
    }
}
