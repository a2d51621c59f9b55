/*
 * Lists refinancing rates in an ObjectListView, with an editor panel below it for adding, editing,
 * deleting and reloading rates. The injected presenter gets this view as its View. OnLoad then
 * calls the presenter's OnViewReady, which calls back ShowPaymentWays to fill the list. Selecting
 * a row loads that rate into _curRate and the editor fields. Editor values reach _curRate only
 * when Save passes validation; the presenter then stores the rate and the list is reloaded.
 * VievState switches which panels and buttons are enabled, so the list is locked while an insert
 * or edit is open.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.RefinancingRatesView
{
    [SmartPart]
    public partial class RefinancingRatesView : PrometheusView, IRefinancingRatesView
    {
        #region Переменные-члены класса

        /// <summary>
        /// Placeholder reason given to new rates; Save treats it like an empty reason, so the user
        /// has to replace it.
        /// </summary>
        const string _newReason = "<Укажите основание (источник получения информации)>";

        RefinancingRate _curRate;
        RefinancingRatesViewPresenter _presenter;

        private List<RefinancingRate> RefinancingRates
        {
            get { return dlvRates.Objects as List<RefinancingRate>; }
            set
            {
                // Assigning the list already shown does nothing, so the current selection and
                // editor contents are kept.
                if (dlvRates.Objects == value) return;
                VievState = EditorMode.modeDisabled;

                dlvRates.BeginUpdate();
                dlvRates.ClearObjects();
                dlvRates.Objects = value;
                VievState = EditorMode.modeBrowsing;
                dlvRates.EndUpdate();

                // Selecting the first row raises SelectedIndexChanged, which loads that rate into
                // the editor and sets the Edit and Delete buttons.
                if (value.Count > 0)
                {
                    dlvRates.Items[0].Selected = true;
                    dlvRates.Focus();
                }
                else _curRate = null;
            }
        }
        #endregion

        #region Инициализаторы

        public RefinancingRatesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [CreateNew] makes ObjectBuilder create a new presenter and inject it here; setting View
        /// lets the presenter call ShowPaymentWays back.
        /// </summary>
        [CreateNew]
        public RefinancingRatesViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        #endregion

        #region Переопределённые методы

        protected override void OnLoad(System.EventArgs e)
        {
            // The presenter must be readied before anything else, because its data methods report
            // failure until OnViewReady has obtained the service.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
        }

        #endregion

        #region Методы интерфейса IRefinancingRatesView

        /// <summary>
        /// When the presenter call fails or returns no rates, the list on screen stays as it was.
        /// </summary>
        public void ShowPaymentWays()
        {
            bool res = false;
            List<RefinancingRate> listRates = _presenter.RefinancingRatesGet(out res);
            if (!res) return;
            RefinancingRates = listRates;
        }

        private EditorMode _vievState = EditorMode.modeDisabled;
        private EditorMode VievState
        {
            get
            {
                return _vievState;
            }
            set
            {
                // Repeating the current mode returns at once without recomputing any button
                // states.
                if (_vievState == value) return;
                switch (value)
                {
                    case EditorMode.modeDisabled:
                        pnList.Enabled = pnEditor.Enabled = false;

                        break;

                    case EditorMode.modeInserting:
                    case EditorMode.modeEditing:
                        // During insert or edit the list and the other commands are locked, so the
                        // editor keeps its rate until Save or Cancel.
                        pnList.Enabled = btNewRate.Enabled = btEditRate.Enabled = btDropRate.Enabled = btRefresh.Enabled = false;
                        pnEditor.Enabled = btApplyRate.Enabled = btUndo.Enabled = lbStartDate.Enabled = edStartDate.Enabled
                            = lbValue.Enabled = edValue.Enabled = lbReason.Enabled = edReason.Enabled = true;
                        
                        break;

                    case EditorMode.modeBrowsing:
                        pnList.Enabled = pnEditor.Enabled = btNewRate.Enabled = btRefresh.Enabled = true;
                        btApplyRate.Enabled = btUndo.Enabled = lbStartDate.Enabled = edStartDate.Enabled = lbValue.Enabled = edValue.Enabled 
                            = lbReason.Enabled = edReason.Enabled = false;
                        // Edit and Delete are enabled only for a current rate that is not new.
                        btDropRate.Enabled = btEditRate.Enabled = (_curRate == null || _curRate.IsNew ? false : true);
                        
                        break;
                }
            }
        }
        #endregion

        #region Установка текущих реквизитов ставки рефинансирования

        private void SetCurrentRate(RefinancingRate item)
        {
            // Null clears the editor to today's date, a zero rate and an empty reason; Save
            // rejects the zero.
            _curRate = item;
            edStartDate.Value = (item == null ? DateTime.Now : item.StartDate);
            edValue.Value = (item == null ? 0 : item.Value);
            edReason.Text = (item == null ? "" : item.Reason);
        }
        #endregion

        #region Обработка событий от контролов

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ShowPaymentWays();
        }

        private void dlvRates_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCurrentRate(dlvRates.SelectedItem == null ? null 
                : dlvRates.SelectedItem.RowObject as RefinancingRate);
            VievState = EditorMode.modeBrowsing;
            // Set again here because VievState is usually already browsing, and then its setter
            // returns before refreshing these buttons for the newly selected rate.
            btDropRate.Enabled = btEditRate.Enabled = (_curRate == null || _curRate.IsNew ? false : true);
        }

        private void btNewRate_Click(object sender, EventArgs e)
        {
            SetCurrentRate(new RefinancingRate { Reason = _newReason });
            VievState = EditorMode.modeInserting;
            edStartDate.Focus();
        }

        private void btEditRate_Click(object sender, EventArgs e)
        {
            // With no selected row, including on a double click, no rate is loaded for editing.
            SetCurrentRate(dlvRates.SelectedItem == null ? null
                : dlvRates.SelectedItem.RowObject as RefinancingRate);

            if (_curRate != null)
            {
                VievState = EditorMode.modeEditing;
                edStartDate.Focus();
            }
        }

        private void dlvRates_DoubleClick(object sender, EventArgs e)
        {
            btEditRate_Click(sender, e);
        }

        private void btUndo_Click(object sender, EventArgs e)
        {
            // Editor values are written to _curRate only on Save, so reloading the selected row
            // discards unsaved changes.
            SetCurrentRate(dlvRates.SelectedItem == null ? null
                : dlvRates.SelectedItem.RowObject as RefinancingRate);
            VievState = EditorMode.modeBrowsing;
        }

        private void btApplyRate_Click(object sender, EventArgs e)
        {
            // On invalid input Save stays in the current mode and focuses the faulty field. This
            // happens when the reason is empty or still the placeholder, or when the rate is not
            // above 0 and at most 100.
            if (string.IsNullOrEmpty(edReason.Text) || edReason.Text.Trim().Equals(_newReason))
            {
                edReason.Focus();
                edReason.SelectAll();
                return;
            }
            if (edValue.Value <=0 || edValue.Value > 100 )
            {
                edValue.Focus();
                edValue.SelectAll();
                return;
            }

            // For an edit, _curRate is the row object itself, so the row takes these values before
            // the service is called.
            _curRate.Value = edValue.Value;
            _curRate.StartDate = edStartDate.Value;
            _curRate.Reason = edReason.Text;

            VievState = EditorMode.modeDisabled;

            bool res = false;
            RefinancingRate rr = _presenter.RefinancingRateApply(_curRate, out res);    
            if (res)
            {
                ShowPaymentWays();
                if (RefinancingRates.Count > 0)
                {
                    // After the reload, the rate with the Id returned by the service is selected
                    // again.
                    dlvRates.SelectObject(RefinancingRates.Find(item => item.Id.Equals(rr.Id)));
                }
            }

            VievState = EditorMode.modeBrowsing;
        }

        private void btDropRate_Click(object sender, EventArgs e)
        {
            // Deletion needs a Yes answer; the question shows the rate's start date as a long
            // date.
            if (Informant.ShowQuestion("Подтвердите удаление",
                String.Format("Удалить ставку рефинансирования от {0}?", _curRate.StartDate.ToLongDateString()), DialogType.YesNo) != DialogResult.Yes) return;
            bool res = _presenter.RefinancingRateDrop(_curRate.Id);
            if (!res) return;
            ShowPaymentWays();
        }
        #endregion
    }
}
