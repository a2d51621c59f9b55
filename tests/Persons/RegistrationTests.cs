/*
 * Registers a person at account 010000100001 through the registration screen, shortens the
 * registration and deletes it, checking the list and the account service after each step. The
 * service is queried by account id 1, and list rows are matched to a registration through their
 * Tag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.RegistrationView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Persons
{
    public class RegistrationTests
    {
        [Fact]
        public void APersonIsRegisteredAtAnAccountDischargedAndTheRegistrationDeleted()
        {
            ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var view = (RegistrationView)world.Open("AccountWorkItemController", "RegistrationView");
                var presenter = Screens.Presenter<RegistrationViewPresenter>(view);
                view.ShowAccountRegistration(presenter.GetAcccounPickerService.GetAccountFullNumberByFullNumber("010000100001"));
                var list = ScreenWorld.Find<ListView>(view, "lvRegistrations");
                // There are four starting rows, and Сидоров Илья Петрович appears twice, having
                // two registrations.
                Assert.Equal(new[] { "Сидоров Пётр Иванович", "Сидорова Елена Викторовна", "Сидоров Илья Петрович", "Сидоров Илья Петрович" },
                    list.Items.Cast<ListViewItem>().Select(item => item.Text));

                Screens.Click(view, "btnNewRegistration_Click");
                var persons = ScreenWorld.Find<ComboBox>(view, "cbPhysicalPerson");
                persons.SelectedItem = persons.Items.Cast<PhysicalPerson>().Single(person => person.Surname == "Орлов");
                var types = ScreenWorld.Find<ComboBox>(view, "cbRegistrationType");
                // The temporary type is chosen by its constant, and the stored type id is then 2.
                types.SelectedItem = types.Items.Cast<RegistrationType>().Single(type => type.Id == RegistrationType.Temporary);
                ScreenWorld.Find<DateTimePicker>(view, "dtPeriodStart").Value = new DateTime(2024, 6, 1);
                ScreenWorld.Find<DateTimePicker>(view, "dtPeriodEnd").Value = new DateTime(2024, 12, 31);
                Screens.Click(view, "btnSaveRegistration_Click");
                var added = presenter.GetAccountService.GetRegisteredPhysiscalPersons(1).Single(registration => registration.PhysicalPerson.Id == 2204);
                Assert.Equal(new object[] { 2L, new DateTime(2024, 6, 1), new DateTime(2024, 12, 31) },
                    new object[] { added.RegistrationType.Id, added.PeriodStartDate, added.PeriodEndDate });

                // The row is found by the registration in its Tag rather than by position or name,
                // since the list holds the same name twice. Selecting it makes the next save
                // update this registration.
                list.Items.Cast<ListViewItem>().Single(item => ((Registration)item.Tag).Id == added.Id).Selected = true;
                ScreenWorld.Find<DateTimePicker>(view, "dtPeriodEnd").Value = new DateTime(2024, 8, 31);
                Screens.Click(view, "btnSaveRegistration_Click");
                Assert.Equal(new DateTime(2024, 8, 31), presenter.GetAccountService.GetRegisteredPhysiscalPersons(1).Single(registration => registration.Id == added.Id).PeriodEndDate);

                // The registration is selected again before the delete. Afterwards the list is
                // back to four rows and the service no longer returns it.
                list.Items.Cast<ListViewItem>().Single(item => ((Registration)item.Tag).Id == added.Id).Selected = true;
                Screens.Click(view, "btnDeleteRegistration_Click");
                Assert.Equal(4, list.Items.Count);
                Assert.DoesNotContain(presenter.GetAccountService.GetRegisteredPhysiscalPersons(1), registration => registration.Id == added.Id);
            });
        }
    }
}
