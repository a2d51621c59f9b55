/*
 * Lists suits whose processing deadlines have passed and lets the user open one of them. When the
 * view loads, the presenter is readied and ShowData fills the ListView from the presenter's
 * StateDelay entries, storing each entry in its row's Tag. A double-click reads that Tag back,
 * fetches the Suit and switches content to the suit view. The presenter arrives through the
 * property setter, which also points the presenter back at this view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.JuristModule.Views.WorkDeskView
{
    /// <summary>
    /// Вывод списка исков с просроченным исполнением
    /// </summary>
    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public partial class WorkDeskView : PrometheusView, IWorkDeskView
    {
        private WorkDeskViewPresenter _presenter;

        /// <summary>
        /// The property has only a setter: the builder injects a new presenter here, and the setter
        /// wires the presenter's View before OnLoad uses it.
        /// </summary>
        [CreateNew]
        public WorkDeskViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }


        public WorkDeskView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, whose handler calls OnViewReady again and then ShowData, so
            // the title is assigned only after the list has been filled.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = lbTitle.Text;
        }

        /// <summary>
        /// Вывод данных
        /// </summary>
        public void ShowData()
        {
            // Because the list is cleared first, a null result or any exception leaves it empty.
            // The empty catch swallows exceptions, and the event is logged only when entries were
            // returned.
            DelayedStatusList.Items.Clear();
            try
            {
                IEnumerable<StateDelay> entries = _presenter.GetStateDelaysList();
                if (entries == null) return;

                _presenter.LogEvent(lbTitle.Text);

                foreach (StateDelay entry in entries)
                {
                    // The column order matches the designer's headers, and the debt is shown in
                    // the current culture's currency format.
                    var item = DelayedStatusList.Items.Add(new ListViewItem(new[]
                                                                            {
                                                                                entry.CreateTime.ToShortDateString(), 
                                                                                entry.CurrentSuitStateName, 
                                                                                entry.AccountNumber, 
                                                                                entry.DebtAmount.ToString("C"), 
                                                                                entry.Fio, 
                                                                                entry.Address
                                                                            }));
                    item.Tag = entry;
                }
            }
            catch
            {
            }
        }

        private void WorkDeskView_Load(object sender, EventArgs e)
        {
            _presenter.OnViewReady();
            ShowData();
        }

        private void btnUpdateDelaysList_Click(object sender, EventArgs e)
        {
            ShowData();
        }

        private void DelayedStatusList_DoubleClick(object sender, EventArgs e)
        {
            var list = sender as ListView;
            if (list == null) return;
            
            // Takes the first selected row, whose Tag holds the StateDelay stored by ShowData.
            var stateDelay = (StateDelay)list.SelectedItems[0].Tag;
            
            Suit suit = _presenter.GetSelectedSuit(stateDelay.SuitId, stateDelay.AccountId);

            _presenter.SwitchContent(ViewNames.ViewId("SuitView|Информация о исковом документе"), suit);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            DelayedStatusList.Items.Clear();
            HideView();
        }
    }
}
