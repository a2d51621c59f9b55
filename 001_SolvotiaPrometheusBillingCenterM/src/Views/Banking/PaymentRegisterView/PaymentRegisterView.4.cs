/*
 * Handles part of the payment register screen: it restores the search box prompt, colours suit
 * balance cells, and lets the user split a payment amount across services while tracking the
 * unallocated excess. It also sends the register's payments to a payment gateway as receipts and
 * later asks the gateway for their status. Receipts are built by grouping payments on a key made
 * of the full account number, Receipt.ImportKeySeparator and the transaction group id. That same
 * key travels as PrometheusKey and is used to match each gateway response back to its payments
 * before the result is saved through the bank service. The distribution editor shares
 * _paymentDistributions and _service across its handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService.ServiceModels;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.UI.Notice;
using ServiceStack;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView
{
    using Company = Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService.Company;

    public partial class PaymentRegisterView : PrometheusView, IPaymentRegisterView
    {
        private void tbSearch_Leave(object sender, EventArgs e)
        {
            // The legend is reset on every leave. Only an exactly empty box gets the prompt back,
            // so text made of spaces stays as typed.
            PrintLegendAction(null);
            if (tbSearch.Text == "")
            {
                tbSearch.Text = watEtalon;
                tbSearch.ForeColor = Color.Gray;
                tbSearch.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Italic);
            }
        }

        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            // Turns a checkbox toggle into a simulated Enter key press on the shared key handler.
            // A null sender is ignored.
            if (sender != null) cb_keyDown(sender, new KeyEventArgs(Keys.Enter));
        }

        private void dlvWSuits_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Only the three balance columns are coloured; every other cell keeps its default
            // formatting.
            if ((e.ColumnIndex == suit_debt_balance.Index) ||
                (e.ColumnIndex == suit_duty_balance.Index) ||
                (e.ColumnIndex == suit_penalty_balance.Index))
            {
                var suit = (WSuit)e.Model;
                // The outer check already limits the column to three, so the penalty balance is
                // the fallback when the column is neither debt nor duty.
                e.SubItem.ForeColor = _presenter.SetValueColor((e.ColumnIndex == suit_debt_balance.Index) ? suit.suit_debt_balance :
                                                         (e.ColumnIndex == suit_duty_balance.Index) ? suit.suit_duty_balance : suit.suit_penalty_balance);
            }
        }

        protected override void HideView()
        {
            // The payment list is emptied before the base class hides the view.
            lvPayments.Items.Clear();
            base.HideView();
        }

        private void cbChangePaymentService_SelectedIndexChanged(object sender, EventArgs e)
        {
            numChangePaymentService.Focus();
            // The guard covers the case where the selection is cleared. Focus moves first so the
            // user can type the loaded value straight away.
            if (cbChangePaymentService.SelectedItem != null)
            {
                var service = (Service) cbChangePaymentService.SelectedItem;
                numChangePaymentService.Value = _paymentDistributions.Payments[service];
            }
        }

        private void btnChangePaymentServiceSave_Click(object sender, EventArgs e)
        {
            if (cbChangePaymentService.SelectedItem != null)
            {
                // The service is remembered so the excess handler can select it again after saving
                // moves the combo to the next item.
                _service = (Service)cbChangePaymentService.SelectedItem;
                _paymentDistributions.Payments[_service] = numChangePaymentService.Value;
                var sum = _paymentDistributions.Payments.Sum(p => p.Value);
                // Excess is the payment amount minus every stored share. For example, an amount of
                // 1000 with shares of 600 and 300 leaves an excess of 100.
                numChangePaymentServiceExcess.Value = numPaymentAmount.Value - sum;
            }
            // This runs even when nothing is selected. If it fails, the user is told no
            // distribution exists; otherwise the editor steps forward.
            if (!ChangePaymentServiceFillView())
            {
                Informant.ShowInformation("Сохранение распределения оплат", "Невозможно сохранить распределение оплат, так как отсутствует само распределение");
            }
            else
            {
                if (cbChangePaymentService.SelectedIndex == cbChangePaymentService.Items.Count - 1)
                {
                    btnPaymentSave.Focus();
                }
                else
                {
                    // Raising the index fires SelectedIndexChanged, which loads the next service's
                    // stored share into the spinner.
                    cbChangePaymentService.SelectedIndex++;
                    numChangePaymentService.Focus();
                }
            }
        }

        private void numChangePaymentService_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the spinner saves and advances, just like the save button.
            if (e.KeyChar == (int)Keys.Enter) btnChangePaymentServiceSave_Click(null, new EventArgs());
        }

        private void btnChangePaymentServiceAddExcess_Click(object sender, EventArgs e)
        {
            // All of the excess goes to the current service. With a share of 300 and an excess of
            // 100, the share becomes 400, and the save then recomputes the excess as 0.
            numChangePaymentService.Value += numChangePaymentServiceExcess.Value;
            numChangePaymentServiceExcess.Value = 0;
            btnChangePaymentServiceSave_Click(null, new EventArgs());
            // The save has moved the selection on, so the edited service is selected again and its
            // updated share is reloaded.
            cbChangePaymentService.SelectedItem = _service;
        }

        private void btnImport2Ofd_Click(object sender, EventArgs e)
        {
            using (new WaitCursorArea())
            {
                // Only payments whose stored status passes CheckResultOfdForImport are sent.
                var paymentOfds = _presenter.GetBankService.GetPayment4Ofds(_paymentRegister.Id).Where(payment => CheckResultOfdForImport(payment.GroupUuidResultStatus)).ToList();
                
                // An early return here skips the completion message shown after the block.
                if (!paymentOfds.Any()) return;

                // The whole register goes in a single request, so both timeouts are set to ten
                // minutes.
                var client = new JsonServiceClient(_presenter.PaymentGatewayBaseUrl)
                                 {
                                     Timeout = TimeSpan.FromMinutes(10),
                                     ReadWriteTimeout = TimeSpan.FromMinutes(10)
                                 };
                var processPaymentPackageRequest = new ProcessPaymentPackage(_paymentRegister.HeatRegionName);
                // Payments with the same account and transaction group become one receipt. The
                // lookup is kept so responses can be mapped back by key.
                var receiptGroups = paymentOfds.ToLookup(t => $"{t.AccountFullNumber}{Receipt.ImportKeySeparator}{t.TransactionGroupId}");
                var rezClients = new Company(_presenter.GetSettingService.PaymentEmailRecipient);
                foreach (var receiptGroup in receiptGroups)
                {
                    var formattedFullAccount = new StringBuilder(receiptGroup.Key.Split(Receipt.ImportKeySeparator).First());
                    // Each insert counts the dashes already added. For example, "123456789012"
                    // becomes "123-456-789-012". An account shorter than nine characters makes the
                    // last insert throw.
                    formattedFullAccount.Insert(3, "-").Insert(7, "-").Insert(11, "-");
                    var receipt = new Receipt
                                      {
                                          PrometheusKey = receiptGroup.Key,
                                          Items = new List<ReceiptItem>(),
                                          Client = 
                                              new Client
                                              {
                                                  Name = "Л.С.: " + formattedFullAccount,
                                                  Email = string.IsNullOrEmpty(receiptGroup.First().Email) ? _presenter.GetSettingService.PaymentEmailRecipient: receiptGroup.First().Email
                                              },
                                          Company = rezClients,
                                          Payments = new List<PaymentItem>()
                                      };
                    processPaymentPackageRequest.Receipts.Add(receipt);
                    foreach (var payment in receiptGroup)
                    {
                       var receiptItem = new ReceiptItem(payment.ServiceName4Ofd, payment.ServiceAmount4Ofd);
                       receipt.Items.Add(receiptItem);
                    }
                    // The receipt gets one payment entry whose sum is the first payment's
                    // GroupAmount.
                    receipt.Payments.Add(
                        new PaymentItem
                        {
                            Sum = receiptGroup.First().GroupAmount,
                            Type = 1
                        });
                }

                var resultProcessPaymentPackage = client.Post(processPaymentPackageRequest);

                // группа платежей не сформировлась, нет квитанций
                if (!resultProcessPaymentPackage.SellsResponses.Any() && !string.IsNullOrEmpty(resultProcessPaymentPackage.Message))
                {
                    Informant.ShowWarning("Импорт платежей в ОФД невозможен.", resultProcessPaymentPackage.Message);
                    return;
                }

                foreach (var receiptResult in resultProcessPaymentPackage.SellsResponses)
                {
                    var groupUuid = receiptResult.OperationUuid;
                    // A key the lookup does not contain yields an empty sequence, so that response
                    // updates nothing here.
                    var receiptGroup = receiptGroups[receiptResult.PrometheusKey];
                    foreach (var receipt in receiptGroup)
                    {
                        receipt.GroupUuidResultStatus = receiptResult.Status;
                        receipt.GroupUuidResultMessage = receiptResult.Message;
                    }
                    //Isn't error ?
                    if (groupUuid != default(Guid))
                    {
                        var fullAccountNumber = receiptResult.PrometheusKey.Split(Receipt.ImportKeySeparator).First();
                        // The key's last segment is the transaction group id. If it does not parse
                        // as a long, nothing is saved.
                        if (long.TryParse(receiptResult.PrometheusKey.Split(Receipt.ImportKeySeparator).Last(), out var id))
                            _presenter.GetBankService.SavePaymentOfdUuid4TransactionGroupId(fullAccountNumber, id, groupUuid, receiptResult.Status, receiptResult.Message);
                    }
                }
                
                // The list is reloaded so it shows the saved statuses.
                FillPaymentList();
            }

            Informant.ShowInformation("Импорт платежей в ОФД завершён.");
        }

        private void btnCheckOfd_Click(object sender, EventArgs e)
        {
            using (new WaitCursorArea())
            {
                // Only listed groups with scope id 1 whose status passes
                // CheckResultOfdForGetStatus are queried.
                var paymentGroups = lvPayments.Objects.Cast<PaymentGroup>()
                                              .Where(pg => CheckResultOfdForGetStatus(pg.GroupUuidResultStatus) && pg.Scope.Id == 1).ToList();
                if (!paymentGroups.Any()) return;

                var client = new JsonServiceClient(_presenter.PaymentGatewayBaseUrl)
                {
                    Timeout = TimeSpan.FromMinutes(10),
                    ReadWriteTimeout = TimeSpan.FromMinutes(10)
                };

                var sellOperationStatusRequest = new GetSellOperationStatus(_paymentRegister.HeatRegionName)
                                                     {
                                                         OperationIds = paymentGroups.Select(pg => new OperationId
                                                                                                       {
                                                                                                           Key = Guid.NewGuid(),
                                                                                                           PrometheusKey = pg.AccountFullNumber.FullNumber + Receipt.ImportKeySeparator + pg.Id,
                                                                                                           OperationUuid = pg.GroupUuid
                                                                                                       }).ToList()
                                                     };

                var receiptResults = client.Post(sellOperationStatusRequest);

                foreach (var receiptResult in receiptResults.SellsResponses)
                {
                    // A response matches a group by operation uuid or by the rebuilt key.
                    // Responses that match no group are skipped.
                    var group = paymentGroups
                            .Find(pg => pg.GroupUuid == receiptResult.OperationUuid ||
                                     $"{pg.AccountFullNumber.FullNumber}{Receipt.ImportKeySeparator}{pg.Id}" == receiptResult.PrometheusKey);

                    if (group == null)
                        continue;
                    var result = _presenter.GetBankService.SavePaymentOfdUuid4TransactionGroupId(group.AccountFullNumber.FullNumber, group.Id,
                                                   receiptResult.OperationUuid,
                                                   receiptResult.Status,
                                                   receiptResult.Message);
                    // A non-empty result from the save is put in front of the gateway message. The
                    // status is set the same way in both branches.
                    if (!string.IsNullOrEmpty(result))
                    {
                        group.GroupUuidResultMessage = "Основной результат запроса: " + result + ". Результат сохранения в базе: " + receiptResult.Message;
                        group.GroupUuidResultStatus = receiptResult.Status;
                    }
                    else
                    {
                        group.GroupUuidResultMessage = receiptResult.Message;
                        group.GroupUuidResultStatus = receiptResult.Status;
                    }
                    // The row is refreshed at once, and the full list is reloaded after the loop.
                    lvPayments.UpdateObject(group);

                }
                FillPaymentList();
            }
            Informant.ShowInformation("Обновление статусов ОФД выполнено.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter and the designer components are disposed before the base class
                // releases the control.
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
