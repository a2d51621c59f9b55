/*
 * Checks the individual-data panel through its public person property and its named child
 * controls. An edit to one field shows in the person the panel returns and flags the panel as
 * modified. A guardian chosen for a minor gets a guardianship end date on the ward's eighteenth
 * birthday. Child controls are reached by name with a recursive Controls.Find, so renaming a
 * control breaks these lookups.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    public class PnIndividualDataTests
    {
        [Fact]
        public void AnEditedFieldMarksThePersonModifiedAndIsReadBack()
        {
            var person = new PhysicalPerson(5)
            {
                Surname = "Иванов", Name = "Иван", MiddleName = "Иванович", Inn = "1234",
                Birthday = new DateTime(1980, 2, 1), PassportGaveDate = new DateTime(2000, 3, 4)
            };
            using (var panel = new PnIndividualData())
            {
                panel.Physicaplerson = person;
                // Assigning a person fills the controls without counting as a change.
                Assert.False(panel.IsModified);

                panel.Controls.Find("tbINN", true)[0].Text = "5678";

                Assert.True(panel.IsModified);
                Assert.Equal("5678", panel.Physicaplerson.Inn);
                // The object handed in keeps its old INN, so the property returns a person built
                // from the controls rather than the instance given.
                Assert.Equal("1234", person.Inn);
                Assert.Equal(new DateTime(1980, 2, 1), panel.Physicaplerson.Birthday);
            }
        }

        [Fact]
        public void AGuardianChosenForASeventeenYearOldEndsOnTheEighteenthBirthday()
        {
            // One day past the seventeenth birthday, so the eighteenth birthday falls a year from
            // today less one day, still in the future.
            DateTime birthday = DateTime.Today.AddYears(-17).AddDays(-1);
            using (var panel = new PnIndividualData())
            {
                panel.Physicaplerson = new PhysicalPerson(5) { Surname = "Иванов", Name = "Иван", Birthday = birthday, PassportGaveDate = new DateTime(2000, 3, 4) };
                ((ObjectListView)panel.Controls.Find("dlvGuardianship", true)[0]).Objects = new List<PhysicalpersonGuardianship>();
                var guardian = new PhysicalPerson(6) { Surname = "Петров", Name = "Пётр", Birthday = new DateTime(1970, 1, 1), PassportGaveDate = new DateTime(2000, 3, 4) };

                // The selection handler is private, so it is looked up by name and invoked with a
                // null sender; if it is renamed, GetMethod returns null and Invoke throws.
                typeof(PnIndividualData).GetMethod("btbChoosePhysicalperson_ItemSelected", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(panel, new object[] { null, new ItemSelectedEventArgs { Item = guardian } });

                Assert.Equal(birthday.AddYears(18), ((DateTimePicker)panel.Controls.Find("dtpGuardEndDate", true)[0]).Value);
            }
        }
    }
}
