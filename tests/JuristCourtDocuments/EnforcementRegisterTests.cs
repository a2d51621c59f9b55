/*
 * Runs one screen test inside ScreenWorld.Run, which gives a world joined to the database and the
 * program's dialogs, and returns the dialogs shown so that their texts can be checked after the
 * run ends. The register screen is opened through JuristScreens, and its handlers are called by
 * name in the order a user would go: select the register, show its documents, print it, then undo
 * its status. After each step the test checks the screen's fields and the database rows, which it
 * reads through world.Scalar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.JuristModule.Views.EnforcementProceedingsRegisterView;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristCourtDocuments
{
    /// <summary>
    /// Юрист › Печать заявлений «о возбуждении исполнительного производства»: the sample register of June's writs,
    /// printed (its balances and texts kept) and handed to the bailiffs, which opens an enforcement proceeding of its
    /// writ; undone again.
    /// </summary>
    public class EnforcementRegisterTests
    {
        [Fact]
        public void ARegisterPrintedAndFixedIsHandedToTheBailiffsAndItsWritGetsAProceeding()
        {
            // The record returned here is read only after the lambda finishes, for the print
            // question and the undo question.
            var dialogs = ScreenWorld.Run(world =>
            {
                var screen = JuristScreens.Open<EnforcementProceedingsRegisterView>(world);
                var registers = JuristScreens.Field<ObjectListView>(screen, "dlvRegisters");
                // The sample holds exactly one formed register, and its comment names June's
                // writs.
                var formed = registers.Objects.Cast<EnforcementProceedingsRegister>().ToList();
                Assert.Equal(new[] { "Исполнительные листы июня" }, formed.Select(item => item.epr_comment));

                registers.SelectedIndex = 0;
                // The selection handler is called explicitly so that the screen takes up the
                // register at index 0 before its documents are requested.
                JuristScreens.Handle(screen, "dlvRegisters_SelectedIndexChanged");
                JuristScreens.Handle(screen, "btShowLinkedItems_Click");
                // Single fails unless the register holds exactly one document, whose fields are
                // compared next.
                var document = JuristScreens.Field<ObjectListView>(screen, "dlvContent").Objects.Cast<EnforcementProceedingDocument>().Single();
                Assert.Equal(new object[] { "ФС № 033010001", "Исполнительный лист", 16007.90m, "Сидоров Пётр Иванович" },
                    new object[] { document.doc_number, document.doc_type, document.debt_balance, document.defendant.GetFIO() });

                // Yes answers the print's confirmation question, so the print is fixed and the
                // register moves on in status.
                world.Dialogs.Answer = DialogResult.Yes;
                JuristScreens.Handle(screen, "btPrint_Click");
                // The printed register stays the one the screen holds: its documents are shown again.
                JuristScreens.Handle(screen, "btShowLinkedItems_Click");
                Assert.Single(JuristScreens.Field<ObjectListView>(screen, "dlvContent").Objects.Cast<EnforcementProceedingDocument>());
                // One scalar checks two things at once: the link's debt of 16007.90 matches the
                // document's balance, and four print values were stored for register 1.
                Assert.Equal("16007.90 4", world.Scalar("SELECT l.link_debt || ' ' || (SELECT count(*) FROM jurist.enforcement_proceedings_register_print_values v " +
                    "WHERE v.epr_id = 1) FROM jurist.enforcement_proceedings_register_links l WHERE l.link_register_id = 1"));
                // The answer is reset so that the Yes given for the print is not carried over to
                // later dialogs.
                world.Dialogs.Answer = DialogResult.None;
                Assert.Equal("Передан исполнителю", world.Scalar("SELECT s.status_description FROM jurist.enforcement_proceedings_registers r " +
                    "JOIN jurist.enforcement_proceedings_register_statuses s ON s.status_id = r.epr_status_id WHERE r.epr_id = 1"));
                // The screen follows the printed register to its new status.
                Assert.Equal("Передан исполнителю", JuristScreens.Field<ComboBox>(screen, "cbStatus").Text);
                // After printing, the list still holds only register 1.
                Assert.Equal(new[] { 1L }, registers.Objects.Cast<EnforcementProceedingsRegister>().Select(item => item.epr_id));
                // The proceeding created for writ 3301 must not be removed, and it carries the
                // handed-over state, performer 8 and the writ's debt of 16007.90.
                Assert.Equal("Передано исполнителю 8 16007.90", world.Scalar("SELECT st.description || ' ' || e.proceeding_performer_id || ' ' || " +
                    "e.proceeding_debt FROM jurist.enforcement_proceedings e JOIN jurist.suit_states st ON st.suit_state_id = e.proceeding_state_id " +
                    "WHERE e.proceeding_writ_id = 3301 AND NOT e.proceeding_removed"));

                // The register is selected again so that the status menu acts on it.
                registers.SelectedIndex = 0;
                JuristScreens.Handle(screen, "dlvRegisters_SelectedIndexChanged");
                // The handler reads the chosen status from the sender's Tag. Status id -1 leads to
                // the question about cancelling «Передан исполнителю».
                var undo = new ToolStripMenuItem { Tag = new EnforcementProceedingsRegisterStatus { status_id = -1 } };
                world.Dialogs.Answer = DialogResult.Yes;
                JuristScreens.Handle(screen, "mi_StatusClick", undo, EventArgs.Empty);
                world.Dialogs.Answer = DialogResult.None;
                // Undoing returns the register to status 1.
                Assert.Equal(1L, world.Scalar("SELECT epr_status_id FROM jurist.enforcement_proceedings_registers WHERE epr_id = 1"));
                // bool_and gives null when there are no rows, so this passes only if writ 3301 has
                // proceedings and every one of them is marked removed.
                Assert.Equal(true, world.Scalar("SELECT bool_and(proceeding_removed) FROM jurist.enforcement_proceedings WHERE proceeding_writ_id = 3301"));
            });
            // The texts are joined, so the print question may appear inside any dialog's text. The
            // undo question below must match one text exactly.
            Assert.Contains("Фиксировать факт печати?", string.Join(" ", dialogs.Texts));
            Assert.Contains("Вы действительно хотите отменить состояние «Передан исполнителю»?", dialogs.Texts);
        }
    }
}
