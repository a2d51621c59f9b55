using System;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls;
using Xunit;

namespace Solvotia.Prometheus.Tests.Part006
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
                Assert.False(panel.IsModified);

                panel.Controls.Find("tbINN", true)[0].Text = "5678";

                Assert.True(panel.IsModified);
                Assert.Equal("5678", panel.Physicaplerson.Inn);
                Assert.Equal("1234", person.Inn);
                Assert.Equal(new DateTime(1980, 2, 1), panel.Physicaplerson.Birthday);
            }
        }
    }
}
