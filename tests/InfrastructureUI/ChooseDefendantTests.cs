/*
 * Tests fmChooseDefendant by filling it with two defendants of the same suit and showing it. The
 * form's private button handlers are then invoked by reflection, as clicks would call them. OK
 * after select-all must keep both defendants; cancel must leave SuitDefendantList null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    public class ChooseDefendantTests
    {
        private static fmChooseDefendant NewForm()
        {
            var form = new fmChooseDefendant();
            form.SetFromSuitDefendants(new List<SuitDefendant>
            {
                new SuitDefendant { Id = 11, fio = "Иванов И. И.", suit_id = 3 },
                new SuitDefendant { Id = 12, fio = "Петров П. П.", suit_id = 3 }
            });
            form.Show();
            return form;
        }

        private static void Click(fmChooseDefendant form, string handler)
        {
            // Finds the non-public instance handler by name and calls it with the form as sender.
            // If the handler is renamed, GetMethod returns null and the test fails on Invoke.
            typeof(fmChooseDefendant).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        [Fact]
        public void OkWithAllCheckedKeepsTheCheckedDefendants()
        {
            using (var form = NewForm())
            {
                Click(form, "btSelectAll_Click");
                Click(form, "btOk_Click");

                // The test expects each kept entry to carry its source Id as physicalperson_id.
                Assert.Equal(new long[] { 11, 12 }, form.SuitDefendantList.Select(defendant => defendant.physicalperson_id));
            }
        }

        [Fact]
        public void ClosingWithoutAChoiceLeavesNoList()
        {
            using (var form = NewForm())
            {
                Click(form, "btCancel_Click");

                Assert.Null(form.SuitDefendantList);
            }
        }
    }
}
