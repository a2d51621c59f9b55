/*
 * Calls the registration screen's services directly to check rules held by the database:
 * overlapping registrations, deleting tenants and documents in use, missing documents, and undoing
 * a name change through history. Adds and updates answer with a DataTable whose first row holds
 * the new id in column 0 and a message in column 1, which is empty on success. Deletes answer with
 * the message as a string.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.RegistrationView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Persons
{
    /// <summary>
    /// The rules the database holds for the persons' screens, through the services of the registration screen.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Opens the registration view only to get its presenter, whose services the tests call.
        /// </summary>
        private static RegistrationViewPresenter Presenter(ScreenWorld world)
        {
            return Screens.Presenter<RegistrationViewPresenter>((RegistrationView)world.Open("AccountWorkItemController", "RegistrationView"));
        }

        /// <summary>
        /// Returns row 0, column 1 of a result: an error text, or an empty string when the call
        /// succeeded.
        /// </summary>
        private static string Error(DataTable result)
        {
            return result.Rows[0][1].ToString();
        }

        [Fact]
        public void APersonsRegistrationsAtAnAccountMayNotLieOverEachOtherButAnAbsenceLiesOverAPresence()
        {
            ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var accounts = Presenter(world).GetAccountService;
                Func<long, DateTime, DateTime, Registration> registration = (type, start, end) => new Registration
                {
                    AccountId = 2, PhysicalPerson = new PhysicalPerson(2203), RegistrationType = new RegistrationType(type), PeriodStartDate = start, PeriodEndDate = end
                };

                // Person 2203 is already registered at account 2 for 2023–2024, so an open-ended
                // type 1 registration from June 2024 is refused, and the message names that
                // period.
                Assert.Equal("Периоды регистрации пересекаются: Кузнецова Мария Олеговна уже зарегистрирован(а) по лицевому счету с 01.01.2023 по 31.12.2024",
                    Error(accounts.AddRegistration(registration(1, new DateTime(2024, 6, 1), Base.DatePeriodMax))));
                var absence = registration(3, new DateTime(2024, 7, 1), new DateTime(2024, 8, 31));
                // A type 3 absence in July–August 2024 lies over the presence and is accepted. Its
                // new id, from column 0, is needed for the update and delete.
                DataTable added = accounts.AddRegistration(absence);
                Assert.Equal("", Error(added));
                absence.Id = (long)added.Rows[0][0];
                try
                {
                    // A second absence overlapping the first is refused.
                    Assert.StartsWith("Периоды регистрации пересекаются", Error(accounts.AddRegistration(registration(3, new DateTime(2024, 8, 1), new DateTime(2024, 9, 30)))));
                    absence.PeriodEndDate = new DateTime(2024, 6, 30);
                    Assert.Equal("Окончание регистрации раньше её начала", Error(accounts.UpdateRegistration(absence)));
                    // An end in January 2025 is accepted even though it passes the end of the
                    // presence.
                    absence.PeriodEndDate = new DateTime(2025, 1, 31);
                    Assert.Equal("", Error(accounts.UpdateRegistration(absence)));
                }
                finally
                {
                    // Deleting in finally leaves account 2 with its two seeded registrations,
                    // which are counted afterwards.
                    Assert.Equal("", accounts.DeleteRegistration(absence));
                }
                Assert.Equal(2, accounts.GetRegisteredPhysiscalPersons(2).Count());
            });
        }

        [Fact]
        public void ATenantIsNotDeletedNorADocumentInUseOrLockedInAChargedMonthNoIdFindsNoDocumentAndANameChangeIsTakenBack()
        {
            ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var presenter = Presenter(world);
                var persons = presenter.GetPhysicalPersonService;
                var documents = presenter.GetDocumentService;

                // Person 1 is a tenant or is registered at account 1, so the delete returns a
                // reason instead of an empty string.
                Assert.Equal("Физическое лицо является квартиросъемщиком или зарегистрировано по лицевым счетам: 1", persons.DeletePhysiscalPerson(1));
                Assert.Equal("Документ используется в записях таблицы collector_agency_contract_periods", documents.DeleteDocument(new DocumentPeriod(1)));
                Assert.Equal("Документ не редактируется и добавлен в начисленном месяце: удалить его нельзя", documents.DeleteDocument(new DocumentPeriod(3)));
                Assert.Equal(-1, documents.GetDocumentsById(-1).Id);

                // The order matters: the name change is followed by a history row for account 2.
                // Rolling back that history restores the surname Кузнецова and empties the
                // history.
                Assert.Equal(2203, persons.UpdatePhysicalPerson_FullName(2203, "Петрова", "Мария", "Олеговна"));
                Assert.True(persons.AddPhysicalPersonHistory(new PhysicalPersonHistory
                {
                    PhysicalPerson = new PhysicalPerson(2203), AccountId = 2, ValidtillDate = new DateTime(2024, 5, 31), ChangeComment = "Брак"
                }));
                Assert.Equal(new[] { "2203 2024-05-31 Брак" }, persons.GetPhysicalPersonHistory(2)
                    .Select(history => history.PhysicalPerson.Id + " " + history.ValidtillDate.ToString("yyyy-MM-dd") + " " + history.ChangeComment));
                Assert.Equal("", persons.RollbackPhysicalPersonHistory(2));
                Assert.Equal("Кузнецова", persons.GetPhysicalPerson(2203).Surname);
                Assert.Empty(persons.GetPhysicalPersonHistory(2));
            });
        }
    }
}
