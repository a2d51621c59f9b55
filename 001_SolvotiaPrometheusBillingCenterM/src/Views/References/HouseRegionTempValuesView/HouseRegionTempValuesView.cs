/*
 * Shows environment temperature readings for one address and reading type over a month range, and
 * edits one reading at a time. Any change to the address, type or period pickers asks the
 * presenter for readings, rebuilds the list and resets the editor to a new reading for the current
 * month. Selecting a row loads that reading into the editor; saving hands the reading and the
 * entered value to the presenter and reloads the list on success. The reading being edited lives
 * in _tempValue and is replaced only through ShowTempValue. The presenter must be injected before
 * OnLoad, which reads its services.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.HouseRegionTempValuesView
{
    /// <summary>
    /// Температурные параметры окружающей среды: показания адреса по типу за период и редактор
    /// значения
    /// </summary>
    [SmartPart]
    public partial class HouseRegionTempValuesView : PrometheusView, IHouseRegionTempValuesView
    {
        private HouseRegionTempValuesViewPresenter _presenter;
        /// <summary>
        /// Reading shown in the editor; btnSave_Click saves whatever ShowTempValue last put here.
        /// </summary>
        private TempValues _tempValue = new TempValues();

        public HouseRegionTempValuesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Injected by ObjectBuilder as a new instance; the setter hands this view back to the
        /// presenter.
        /// </summary>
        [CreateNew]
        public HouseRegionTempValuesViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is readied before the base Load runs and before its services go to the
            // address panel below.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            // The default period runs from 1 January of this year to today, so in May it covers
            // January to May. Setting a picker can raise ValueChanged and reload the list, which
            // stays empty until an address is chosen.
            dtpPeriodStart.Value = new DateTime(DateTime.Today.Year, 1, 1);
            dtpPeriodEnd.Value = DateTime.Today;
            cbTempType.Items.AddRange(_presenter.GetHouseRegionTempValuesService.GetTempValuesNames().ToArray());
            if (cbTempType.Items.Count > 0)
            {
                // Picking the first type raises SelectedIndexChanged, which loads the list.
                cbTempType.SelectedIndex = 0;
            }
        }

        private void ShowTempValues()
        {
            lvTempValues.BeginUpdate();
            lvTempValues.Items.Clear();
            var tempType = cbTempType.SelectedItem as TempValuesRefValues;
            // Readings are queried only when both a type and an address are set; otherwise the
            // list stays empty.
            if (tempType != null && !string.IsNullOrEmpty(addressPanel.SelectedText))
            {
                List<TempValues> values = _presenter.GetTempValues(addressPanel.SelectedText, dtpPeriodStart.Value, dtpPeriodEnd.Value, tempType);
                foreach (TempValues tempValue in values)
                {
                    ListViewItem row = lvTempValues.Items.Add(tempValue.Name);
                    row.SubItems.Add(tempValue.PeriodStartDate.ToShortDateString());
                    row.SubItems.Add(tempValue.PeriodEndDate.ToShortDateString());
                    row.SubItems.Add(tempValue.Value.ToString());
                    // The Tag carries the reading so a selected row can be loaded back into the
                    // editor.
                    row.Tag = tempValue;
                }
            }
            lvTempValues.EndUpdate();
            // Rebuilding drops any selection, so the editor is reset to a new reading.
            ShowTempValue(NewTempValue());
        }

        /// <summary>
        /// Новое показание выбранного адреса и типа за текущий месяц
        /// </summary>
        private TempValues NewTempValue()
        {
            var tempType = cbTempType.SelectedItem as TempValuesRefValues;
            // In February of a leap year, the 1st plus one month minus one day gives the 29th as
            // the end date.
            DateTime monthStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            return new TempValues
            {
                Address = addressPanel.SelectedText,
                Name = tempType == null ? string.Empty : tempType.Name,
                Abbr = tempType == null ? string.Empty : tempType.Abbr,
                PeriodStartDate = monthStart,
                PeriodEndDate = monthStart.AddMonths(1).AddDays(-1)
            };
        }

        private void ShowTempValue(TempValues tempValue)
        {
            _tempValue = tempValue;
            // A saved reading keeps its period; only its value changes.
            dtpValueStart.Enabled = tempValue.IsNew;
            dtpValueEnd.Enabled = tempValue.IsNew;
            dtpValueStart.Value = tempValue.PeriodStartDate;
            dtpValueEnd.Value = tempValue.PeriodEndDate;
            numValue.Value = tempValue.Value;
        }

        private void Filter_Changed(object sender, EventArgs e)
        {
            ShowTempValues();
        }

        private void lvTempValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no row selected the editor gets a new reading instead of keeping the last row.
            ShowTempValue(lvTempValues.SelectedItems.Count > 0
                              ? (TempValues)lvTempValues.SelectedItems[0].Tag
                              : NewTempValue());
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            lvTempValues.SelectedItems.Clear();
            // Clearing a selection already shows a new reading through SelectedIndexChanged; this
            // call covers the case where nothing was selected.
            ShowTempValue(NewTempValue());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only a new reading takes its period from the pickers, with the time of day dropped.
            if (_tempValue.IsNew)
            {
                _tempValue.PeriodStartDate = dtpValueStart.Value.Date;
                _tempValue.PeriodEndDate = dtpValueEnd.Value.Date;
            }
            // An empty result means success; any other text is the reason shown in the abort
            // message, and the list is then not reloaded, so the entered values stay in the
            // editor.
            string result = _presenter.SaveValue(_tempValue, numValue.Value);
            if (result != string.Empty)
            {
                MessageBoxConstant.AddAbort("показания", result);
                return;
            }
            MessageBoxConstant.AddCompleted("показания");
            ShowTempValues();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
