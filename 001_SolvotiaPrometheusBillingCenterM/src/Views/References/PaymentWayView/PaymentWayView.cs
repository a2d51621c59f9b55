/*
 * Lets the user browse, create, edit and delete payment ways held by the bank service that the
 * presenter exposes. On load the presenter is told the view is ready, a column sorter is attached
 * and the list is filled from the service, with each row keeping its PaymentWay in Tag. Selecting
 * a row, pressing New or reloading the list sets the shared _paymentWay field and pushes it into
 * the editor, whose controls are enabled only when that payment way is Editable. Save and Delete
 * act on _paymentWay, show the service's message and reload the list on success.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Views.References.PaymentWayView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PaymentWayView
{
    using System.Collections.ObjectModel;

    using Base = Solvotia.Prometheus.Infrastructure.Interface.Constants.Base;

    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public partial class PaymentWayView : PrometheusView, IPaymentWayView
    {
        /// <summary>
        /// Set through the Presenter property before OnLoad runs. OnLoad, ShowPaymentWays, Save and
        /// Delete all use it without a null check.
        /// </summary>
        private PaymentWayViewPresenter _presenter;
        private ListViewColumnSorter _lvwColumnSorter;

        /// <summary>
        /// The payment way shown in the editor. Save writes control values into this same object,
        /// so when it came from a row Tag it is the object bound to that row.
        /// </summary>
        private PaymentWay _paymentWay;

        public PaymentWayView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CreateNew has ObjectBuilder inject a new presenter, and the setter links it back to this
        /// view.
        /// </summary>
        [CreateNew]
        public PaymentWayViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before the list is filled, so the presenter is ready before ShowPaymentWays
            // reads its bank service.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // Create an instance of a ListView column sorter and assign it 
            // to the ListView control.
            _lvwColumnSorter = new ListViewColumnSorter();
            listViewPaymentWays.ListViewItemSorter = _lvwColumnSorter;

            ShowPaymentWays();
        }

        public void ShowPaymentWays()
        {
            listViewPaymentWays.SuspendLayout();
            // Every row is cleared and added again, so after a save or delete the list matches the
            // service's current collection.
            listViewPaymentWays.Items.Clear();

            ReadOnlyCollection<PaymentWay> paymentWays = _presenter.GetBankService.PaymentWays;

            foreach (PaymentWay paymentWay in paymentWays)
            {
                ListViewItem row = listViewPaymentWays.Items.Add(paymentWay.Name);
                row.SubItems.Add(paymentWay.Description);
                // The order of sub-items must match the designer's column order: name,
                // description, OFD import, GIS import, editable, then the register count.
                row.SubItems.Add(paymentWay.IsImportOfd ? Base.RusNameYes : Base.RusNameNo);
                row.SubItems.Add(paymentWay.IsImportGisGkh ? Base.RusNameYes : Base.RusNameNo);
                row.SubItems.Add(paymentWay.Editable ? Base.RusNameYes : Base.RusNameNo);
                row.SubItems.Add(paymentWay.RelationshipsQuantity.ToString());
                row.Tag = paymentWay;
            }

            listViewPaymentWays.ResumeLayout();
            // After a reload the editor shows a new PaymentWay instead of the previous selection.
            // Whether it can be edited depends on that object's Editable value.
            _paymentWay = new PaymentWay();
            ShowPaymentWay(_paymentWay);

        }

        private void StateEdit()
        {
            // One flag sets ReadOnly and Enabled on the text boxes, plus the check boxes and the
            // Delete and Save buttons. A payment way that is not editable can therefore be neither
            // changed, saved nor deleted here.
            bool enabled = _paymentWay.Editable;
            textBoxName.ReadOnly = !enabled;
            textBoxDescription.ReadOnly = !enabled;
            textBoxFilePrefix.ReadOnly = !enabled;

            textBoxName.Enabled = enabled;
            textBoxDescription.Enabled = enabled;
            textBoxFilePrefix.Enabled = enabled;
            cbIsImportOfd.Enabled = enabled;
            cbIsImportGisGkh.Enabled = enabled;

            buttonDelete.Enabled = enabled;
            btnSave.Enabled = enabled;
        }

        private void ShowPaymentWay(PaymentWay paymentWay)
        {
            textBoxName.Text = paymentWay.Name;
            textBoxDescription.Text = paymentWay.Description;
            textBoxFilePrefix.Text = paymentWay.FilePrefix;
            cbIsImportOfd.Checked = paymentWay.IsImportOfd;
            cbIsImportGisGkh.Checked = paymentWay.IsImportGisGkh;
            StateEdit();
        }

        private void listViewPaymentWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no row selected, a new PaymentWay replaces the current one, so a later Save
            // works on a fresh object.
            if (listViewPaymentWays.SelectedItems.Count > 0)
            {
                _paymentWay = (PaymentWay)listViewPaymentWays.SelectedItems[0].Tag;

            }
            else
            {
                _paymentWay = new PaymentWay();
            }
            ShowPaymentWay(_paymentWay);
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            _paymentWay = new PaymentWay();
            ShowPaymentWay(_paymentWay);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Deletion is tried only when no registers refer to the payment way and the user
            // confirms. A non-empty string from the service is shown as the reason; an empty
            // string means success.
            if (_paymentWay.RelationshipsQuantity <= 0 && MessageBoxConstant.DeleteConfirm("данный способ оплаты"))
            {
                string result = _presenter.GetBankService.DeletePaymentWay(_paymentWay);
                if (result != string.Empty)
                {
                    MessageBoxConstant.DeleteAbort(
                        "способа оплаты '" + _paymentWay.Name + "'",
                        result);
                }
                else
                {

                    MessageBoxConstant.DeleteCompleted(
                        "способа оплаты '" + _paymentWay.Name + "'");
                    ShowPaymentWays();
                }
            }
            // A payment way with linked registers gets no confirmation, only this message with the
            // count. For example, RelationshipsQuantity 3 reports 3 linked registers.
            if (_paymentWay.RelationshipsQuantity > 0)
            {
                MessageBoxConstant.DeleteAbort(
                    "способа оплаты '" + _paymentWay.Name + "'",
                    "С данным способом оплаты связяно реестров: " + _paymentWay.RelationshipsQuantity + ".");

            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            string result = string.Empty;
            // The editor values are copied onto the current object before saving. If the service
            // returns an error, the object keeps those values even though the list is not
            // reloaded.
            _paymentWay.Name = textBoxName.Text;
            _paymentWay.Description = textBoxDescription.Text;
            _paymentWay.FilePrefix = textBoxFilePrefix.Text;
            _paymentWay.IsImportOfd = cbIsImportOfd.Checked;
            _paymentWay.IsImportGisGkh = cbIsImportGisGkh.Checked;
            result = _presenter.GetBankService.SavePaymentWay(_paymentWay);
            // Same rule as delete: an empty result means the way was saved and the list is
            // reloaded, otherwise the text is shown.
            if (result != string.Empty)
            {
                MessageBoxConstant.AddAbort(
                        "способа оплаты '" + _paymentWay.Name + "'",
                        result);
            }
            else
            {
                MessageBoxConstant.AddCompleted(
                    "способа оплаты '" + _paymentWay.Name + "'");
                ShowPaymentWays();
            }

        }

        private void listViewPaymentWays_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Perform the sort with these new sort options.
            _lvwColumnSorter.ColumnSorted(e);
            // Sort reorders the rows with the sorter attached in OnLoad, after that sorter has
            // been given the clicked column.
            listViewPaymentWays.Sort();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter is disposed together with the designer components, and only when
                // disposing is true.
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
