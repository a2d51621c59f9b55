/*
 * Maintains the addresses attached to an address group. OnLoad fills the group combo box for the
 * current heat region and selects the first entry, which fires the selection handler that loads
 * that group's links into the list. Each list row keeps its link in Tag, and selecting a row hands
 * that link to ShowLink, which copies it into the editor and remembers it in _link. Save and
 * delete work on _link, then reload the list, which also resets the editor to a fresh link. Every
 * service comes from the presenter, so the presenter must be injected before the view loads.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.CompanyObjectLinkView
{
    /// <summary>
    /// Группы адресов: адреса выбранной группы и редактор адреса группы
    /// </summary>
    [SmartPart]
    public partial class CompanyObjectLinkView : PrometheusView, ICompanyObjectLinkView
    {
        private CompanyObjectLinkViewPresenter _presenter;
        /// <summary>
        /// The link currently in the editor. Save and delete act on this object, and ShowLink
        /// replaces it whenever the selection changes.
        /// </summary>
        private CompanyObjectAddressLink _link = new CompanyObjectAddressLink(-1);

        public CompanyObjectLinkView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The builder creates a new presenter and sets it here. The setter gives the presenter a
        /// reference back to this view.
        /// </summary>
        [CreateNew]
        public CompanyObjectLinkViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // The address panel gets its services before a group is selected, because selecting
            // the first group below already reaches the editor through ShowLinks.
            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            _presenter.GetCompanyObjectService.FillComboBoxByObjectType(cbAddressGroup, CompanyObjectType.AddressGroupName, _presenter.GetSettingService.GetHeatRegion());
            // With no groups nothing is selected, so the list stays empty and the editor keeps its
            // initial link.
            if (cbAddressGroup.Items.Count > 0)
            {
                cbAddressGroup.SelectedIndex = 0;
            }
        }

        private void ShowLinks()
        {
            lvLinks.BeginUpdate();
            lvLinks.Items.Clear();
            // If no group is selected, the list is only cleared.
            var addressGroup = cbAddressGroup.SelectedItem as CompanyObject;
            if (addressGroup != null)
            {
                foreach (CompanyObjectAddressLink link in _presenter.GetCompanyObjectService.GetAddressByCompanyObject(addressGroup))
                {
                    ListViewItem row = lvLinks.Items.Add(link.Address);
                    row.SubItems.Add(link.PeriodStartDateToString);
                    row.SubItems.Add(link.PeriodEndDateToString);
                    row.Tag = link;
                }
            }
            lvLinks.EndUpdate();
            // Every reload ends with an empty editor, so a link that was saved or deleted does not
            // stay open for editing.
            ShowLink(new CompanyObjectAddressLink(-1));
        }

        private void ShowLink(CompanyObjectAddressLink link)
        {
            _link = link;
            // A saved link keeps its address; its period can be changed.
            addressPanel.Enabled = link.IsNew;
            dtpStart.Value = link.PeriodStartDate;
            // An open end comes as the least or the greatest date.
            dtpEnd.Checked = link.PeriodEndDate > Base.DatePeriodMin && link.PeriodEndDate < Base.DatePeriodMax;
            // When the end is open, the picker still needs a value, so it shows the start date.
            // For example, a link from 1 March with no end shows an unchecked picker set to 1
            // March.
            dtpEnd.Value = dtpEnd.Checked ? link.PeriodEndDate : link.PeriodStartDate;
            buttonDelete.Enabled = !link.IsNew;
        }

        private void cbAddressGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowLinks();
        }

        private void lvLinks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the selection is lost, the editor switches to a fresh link instead of keeping the
            // previous one.
            ShowLink(lvLinks.SelectedItems.Count > 0
                         ? (CompanyObjectAddressLink)lvLinks.SelectedItems[0].Tag
                         : new CompanyObjectAddressLink(-1));
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            lvLinks.SelectedItems.Clear();
            ShowLink(new CompanyObjectAddressLink(-1));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only a new link takes its address from the panel. A saved link keeps the address it
            // was loaded with.
            if (_link.IsNew)
            {
                _link.Address = addressPanel.SelectedText;
            }
            _link.PeriodStartDate = dtpStart.Value.Date;
            // An unchecked end picker stores the greatest date, which ShowLink reads back as an
            // open end.
            _link.PeriodEndDate = dtpEnd.Checked ? dtpEnd.Value.Date : Base.DatePeriodMax;

            // A non-empty message means the save failed. The list is not reloaded, and the edited
            // values stay in _link and on screen.
            string result = _presenter.SaveAddressLink(cbAddressGroup.SelectedItem as CompanyObject, _link);
            if (!string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.AddAbort("адреса группы", result);
                return;
            }
            MessageBoxConstant.AddCompleted("адреса группы");
            ShowLinks();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm("адрес '" + _link.Address + "' из группы"))
            {
                return;
            }
            // Deletion calls the company object service directly instead of going through the
            // presenter.
            string result = _presenter.GetCompanyObjectService.DeleteCompanyObjectAddressLink(_link);
            if (!string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.DeleteAbort("адреса группы", result);
                return;
            }
            MessageBoxConstant.DeleteCompleted("адреса группы");
            ShowLinks();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
