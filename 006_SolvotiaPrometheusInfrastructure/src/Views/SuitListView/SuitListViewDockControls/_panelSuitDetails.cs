/*
 * Shows the selected suit in a property grid. Setting _Suit loads court and other details through
 * ViewPresenter, wraps them with the suit in a SuitInfo, and binds it to the grid. Edits made in
 * the grid raise AttributeUpdateEvent, which is handled here: the change is saved through
 * ViewPresenter, the affected details are reloaded, and the row is refreshed through Manager. The
 * grid's resize handler keeps its label column at a fixed width.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls
{
    public partial class _panelSuitDetails : UserControl
    {
        public _panelSuitDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Label column width, in pixels, that pgSuit_Resize restores.
        /// </summary>
        private const int _spliterPosition = 196;

        private Suit _suit;
        private SuitInfo _suitInfo;
        private SCInfo _courtInfo;
        private SOInfo _otherInfo;
        
        /// <summary>
        /// Runs only if the presenter accepts the update. The "number case court" id reloads the
        /// court details, and any other id, such as "comment", reloads the other details. Manager
        /// must be set by then.
        /// </summary>
        private void OnSuitAttributeChange(object sender, AttributeUpdateEventArgs e)
        {
            if (ViewPresenter != null && ViewPresenter.UpdateSuitAttrbuteValue(_suit.SuitId, e.attributeStrId, e.attributeValue))
            {
                if (e.attributeStrId == "number case court")
                {
                    _courtInfo = ViewPresenter.GetCourtOnSuitInfo(_suit.SuitId);
                    _suitInfo.RefreshCourtInfo(_courtInfo);
                }
                else
                {
                    _otherInfo = ViewPresenter.GetOtherSuitInfo(_suit.SuitId);
                    _suitInfo.RefreshOtherInfo(_otherInfo);
                }

                Manager.RefreshItem(_suit, ViewPresenter.RefreshSuit(_suit.SuitId), false);
                pgSuit.Update();
            }
        }

        private void UpdateData()
        {
            // A fresh SuitInfo is built on every call. With no suit the grid is hidden, which
            // uncovers the "no suit selected" label docked beneath it.
            _suitInfo = _suit == null ? null : new SuitInfo(_suit, _courtInfo, _otherInfo);

            pgSuit.SelectedObject = _suitInfo;
            pgSuit.Visible = _suitInfo != null;
            if (_suitInfo != null)
            {
                // Only the new wrapper is subscribed; the previous one is dropped with its
                // handler.
                _suitInfo.AttributeUpdateEvent += OnSuitAttributeChange;
                pgSuit.ExpandAllGridItems();
            }
        }

        public Suit _Suit
        {
            get { return _suit; }
            set
            {
                _suit = value;
                // Without a presenter, court and other details are cleared, so only the suit's own
                // fields show.
                if ((_suit != null) && (ViewPresenter != null))
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        _courtInfo = ViewPresenter.GetCourtOnSuitInfo(_suit.SuitId);
                        _otherInfo = ViewPresenter.GetOtherSuitInfo(_suit.SuitId);
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                else
                {
                    _courtInfo = null;
                    _otherInfo = null;
                }
                UpdateData();
            }
        }

        private void pgSuit_Resize(object sender, EventArgs e)
        {
            if (!pgSuit.Visible) return;

            Type type = pgSuit.GetType();
            FieldInfo field = type.GetField("gridView", BindingFlags.NonPublic | BindingFlags.Instance);
            // Mono's PropertyGrid has no such field: its splitter stays where it is.
            if (field == null) return;
            object gridViewControl = field.GetValue(pgSuit);
            Type ControlType = gridViewControl.GetType();
            int curSpliterPosition = (int)ControlType.InvokeMember("GetLabelWidth", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, gridViewControl, null);

            // A negative width is skipped, as is a splitter already in place.
            if (curSpliterPosition >= 0 && curSpliterPosition != _spliterPosition)
                ControlType.InvokeMember("MoveSplitterTo", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, gridViewControl, new object[] { _spliterPosition });
        }


    }
}
