/*
 * Drives the payment ways reference screen. It shows two sample ways with their register counts,
 * then adds and edits a way. A blank name and a duplicate name are refused, and the added way is
 * deleted while a way with registers is kept. Row returns the matching rows joined by '|', so its
 * length counts how many ways share a name; Save and Select fill in or pick a row the way a user
 * would.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.References.PaymentWayView;
using Xunit;

namespace Solvotia.Prometheus.Tests.Bank
{
    /// <summary>
    /// Справочники › Способы оплаты: the sample payment ways with their registers; a way added, changed and deleted.
    /// </summary>
    public class PaymentWayTests
    {
        private static string[] Row(PaymentWayView screen, string name)
        {
            return BankScreens.Field<ListView>(screen, "listViewPaymentWays").Items.Cast<ListViewItem>().Where(item => item.Text == name)
                .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))).ToArray();
        }

        private static void Save(PaymentWayView screen, string name, string description)
        {
            BankScreens.Set(screen, "textBoxName", name);
            BankScreens.Set(screen, "textBoxDescription", description);
            BankScreens.Handle(screen, "btnSave_Click");
        }

        private static void Select(PaymentWayView screen, string name)
        {
            // Single throws when the name is missing or shared, so a saved duplicate fails here.
            BankScreens.Field<ListView>(screen, "listViewPaymentWays").Items.Cast<ListViewItem>().Single(item => item.Text == name).Selected = true;
        }

        [Fact]
        public void AWayIsAddedChangedAndDeletedAndOneWithoutANameOrOfAnotherWaysNameIsRefused()
        {
            int sberbankRegisters = 0;
            var closed = BankScreens.Run(root =>
            {
                // The registers of a way as the journal finds them: 950's and those other areas' samples add.
                var bank = BankScreens.Bank(root);
                // Counts a way's registers over a range wide enough to take in every sample, so
                // the expected counts follow whatever registers the samples hold.
                Func<long, int> registers = way => bank.GetPaymentRegisters(new DateTime(2000, 1, 1), new DateTime(2099, 12, 31), way, -1, -1, -1).Count;
                sberbankRegisters = registers(2);
                var screen = BankScreens.Open<PaymentWayView>(root, "ReferencesWorkItemController");
                Assert.Equal(new[] { "ПАО Сбербанк|Платежи через отделения и онлайн-банк|Нет|Нет|Да|" + sberbankRegisters }, Row(screen, "ПАО Сбербанк"));
                Assert.Equal(new[] { "Касса|Касса расчётного центра|Да|Нет|Нет|" + registers(1) }, Row(screen, "Касса"));

                // Save after New adds a way; after Select, the same Save changes the selected way.
                BankScreens.Handle(screen, "buttonNew_Click");
                BankScreens.Set(screen, "textBoxFilePrefix", "GP");
                Save(screen, "Газпромбанк", "Платежи через банкоматы");
                Select(screen, "Газпромбанк");
                Save(screen, "Газпромбанк", "Платежи через банкоматы и онлайн-банк");
                // A new way has no registers, so its count is 0.
                Assert.Equal(new[] { "Газпромбанк|Платежи через банкоматы и онлайн-банк|Да|Нет|Да|0" }, Row(screen, "Газпромбанк"));

                BankScreens.Handle(screen, "buttonNew_Click");
                // A name of one space counts as blank and is refused.
                Save(screen, " ", "Без наименования");
                // The name of an existing way is refused, which keeps names unique.
                Save(screen, "ПАО Сбербанк", "Второй Сбербанк");
                Assert.Equal(1, Row(screen, "ПАО Сбербанк").Length);

                Select(screen, "Газпромбанк");
                BankScreens.Handle(screen, "buttonDelete_Click");
                Assert.Empty(Row(screen, "Газпромбанк"));
                Select(screen, "ПАО Сбербанк");
                // The first sample way has registers, so its delete is refused and the refusal
                // gives their count.
                BankScreens.Handle(screen, "buttonDelete_Click");
                Assert.Equal(1, Row(screen, "ПАО Сбербанк").Length);
            }, DialogResult.Yes);
            Assert.Equal(new[]
            {
                "Сохранение завершено: Сохранение способа оплаты 'Газпромбанк' завершено.",
                "Сохранение завершено: Сохранение способа оплаты 'Газпромбанк' завершено.",
                "Сохранение прервано: Сохранение способа оплаты ' ' прервано. \r\nНе заполнено наименование способа оплаты",
                "Сохранение прервано: Сохранение способа оплаты 'ПАО Сбербанк' прервано. \r\nСпособ оплаты \"ПАО Сбербанк\" уже есть",
                "Удалить?: Вы уверены, что хотите удалить данный способ оплаты ?",
                "Удаление завершено: Удаление способа оплаты 'Газпромбанк' завершено.",
                "Удаление прервано: Удаление способа оплаты 'ПАО Сбербанк' прервано.\r\nС данным способом оплаты связяно реестров: " + sberbankRegisters + "."
            }, closed);
        }
    }
}
