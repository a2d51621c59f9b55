/*
 * Declares what a suit list screen offers its caller: showing suits and counts, filtering,
 * refreshing or removing single rows, an info panel, and registering
 * SuitViewDelegates.SuitListEvent handlers.
 */
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView
{
    /// <summary>
    /// Three search modes; no member of ISuitListView takes or returns one.
    /// </summary>
    public enum ESearchMode
    {
        esmDisabled,
        esmCreating,
        esmStatus
    }

    public interface ISuitListView
    {
        void SetAllCount(int count);
        void SetCheckedCount(int count);
        void ShowSuitsList(IEnumerable<Suit> suits);
        void ApplyFilter(string filterText);
        void ClearFilter();
        void SetSource(long sourceId);
        void LockFilter();
        void UnlockFilter();

        void HideFilter();
        void ShowFilter();

        /// <summary>
        /// Enable and disable refresh come as a pair, like the filter lock and show members.
        /// </summary>
        void EnableSuitsListRefresh();
        void DisableSuitsListRefresh();
        /// <summary>
        /// Takes both the suit now shown and its replacement; RefreshItemBalance takes the same
        /// pair.
        /// </summary>
        void RefreshItem(Suit suitToRefresh, Suit newSuit);
        void RefreshItemBalance(Suit suitToRefresh, Suit newSuit);
        /// <summary>
        /// Finds the row by suit id, not by a Suit object.
        /// </summary>
        void RemoveItem(long suitId);

        void SetEmptyListMessage(string message);

        /// <summary>
        /// The three handler members only add handlers; none removes them.
        /// </summary>
        void AddHandlerDoubleClick(SuitViewDelegates.SuitListEvent eventHandler);
        void AddHandlerRowSelect(SuitViewDelegates.SuitListEvent eventHandler);
        void AddHandlerListUpdate(SuitViewDelegates.SuitListEvent eventHandler);
        void UpdateSuitInfoPanel(Suit _suit);
        bool OwexMode { get; set; }
        void OnCloseView();
    }
}
