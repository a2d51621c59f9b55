/*
 * Shows the suit registry by hosting a suit list view inside a deck workspace and loading its data
 * through the presenter. The presenter is injected through the setter property and links itself
 * back to this view. OnLoad tells the presenter the view is ready, then finds or creates the named
 * list view in the work item, sets its source, hooks its double-click and hide events and shows
 * it. ShowSuitsList stores a date range and UpdateSuitsList checks it and reloads the list. Every
 * list method relies on OnLoad having assigned _suitListView first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.JuristModule.Interface;

namespace Solvotia.Prometheus.JuristModule.Views.SuitRegistryView
{
    [SmartPart]
    public partial class SuitRegistryView : PrometheusView, ISuitRegistryView, IAdvancedView
    {
        private SuitListView _suitListView;

        private SuitRegistryViewPresenter _presenter;

        [CreateNew]
        public SuitRegistryViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Linking back lets the presenter call methods of this view, such as FillSuitList.
                _presenter.View = this;
            }
        }


        public void onActivate()
        {
        }

        public void FillSuitList(IEnumerable<Suit> suitsList)
        {
            _suitListView.ShowSuitsList(suitsList);
        }

        public SuitRegistryView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // ReSharper disable once MaximumChainedReferences
            _presenter.OnViewReady();
            // The presenter is notified before base.OnLoad raises the Load event.
            base.OnLoad(e);

            // The key joins a fixed label with this control's Name, so views with the same Name
            // share one list view in the work item.
            var svName = String.Format("{0}#{1}", "SuitListView|Единый реестр исков", this.Name);

            // An existing list view under the key is reused, and a new one is added only when Get
            // finds none.
            _suitListView = _presenter.WorkItem.Items.Get<SuitListView>(svName) ??
                _presenter.WorkItem.Items.AddNew<SuitListView>(svName);

            _suitListView.SetSource(this._presenter.DefaultSourceId);


            _suitListView.AddHandlerDoubleClick(_presenter.OnSuitListDoubleClick);
            _suitListView.OnAfterHideView += this._suitListView_OnAfterHideView;

            this.ViewTitle = lbTitle.Text;
            this.wsSuitsList.Show(_suitListView);


        }

        /// <summary>
        /// When the list view hides itself, it is shown again in the workspace and then this whole
        /// view is hidden.
        /// </summary>
        private void _suitListView_OnAfterHideView(object sender, EventArgs e)
        {
            this.wsSuitsList.Show(_suitListView);
            this.HideView();

        }

        public void ShowSuitsList(DateTime periodDateBeg, DateTime periodDateEnd,int suitsFlatlodgerFilter)
        {
            // Dropping the time part makes the range compare whole days.
            this._suitListView.SuitDateBeg = periodDateBeg.Date;
            this._suitListView.SuitDateEnd = periodDateEnd.Date;
            UpdateSuitsList(suitsFlatlodgerFilter);
        }

        public void UpdateSuitsList(int suitsFlatlodgerFilter = 0)
        {


            // A reversed period only shows a warning and leaves the current list as it is.
            if (_suitListView.SuitDateBeg > _suitListView.SuitDateEnd)
            {
                Informant.ShowCancel("Неверно задан период создания иска!");
                return;
            }

            IEnumerable<Suit> suitsList = null;

            try
            {
                // The cursor goes back to default on both the success and the exception path.
                Cursor.Current = Cursors.WaitCursor;
                suitsList = _presenter.GetAllSuits(_suitListView.SuitDateBeg, _suitListView.SuitDateEnd, _suitListView.Address);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception  ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }
            _suitListView.ShowSuitsList(suitsList);

        }

        public void UpdateSuitItem(long suitid)
        {
            // Starts as an empty Suit, which is what reaches RefreshItem if the fetch throws.
            Suit suit = new Suit();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                suit = _presenter.GetSuit(suitid);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(ex);
            }

            // The same fetched suit is passed as both arguments.
            _suitListView.RefreshItem(suit, suit);
        }

        public void RemoveSuitItem(long suitid)
        {
            this._suitListView.RemoveItem(suitid);
        }

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The list view stays in the work item for the next registry view, so this view's
                // handlers come off it.
                if (_suitListView != null)
                {
                    _suitListView.RemoveHandlerDoubleClick(_presenter.OnSuitListDoubleClick);
                    _suitListView.OnAfterHideView -= this._suitListView_OnAfterHideView;
                }
                // ReSharper disable once MaximumChainedReferences
                if (_presenter != null) _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            // The base class is disposed after this view's own cleanup.
            base.Dispose(disposing);
        }


        #endregion
    }
}
