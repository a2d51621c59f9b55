/*
 * Contract for the debtor list view, extending IAdvancedView: it builds a DebtorFilter, displays a
 * sequence of Debtor items and refreshes the current debtor.
 */
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.JuristModule.Views.DebtorsView
{
    /// <summary>
    ///Интерфейс представления списка должников
    /// </summary>
    public interface IDebtorsView : IAdvancedView
    {
        DebtorFilter CreateFilterObject();
        void UpdateDebtor();
        void ShowDebtors(IEnumerable<Debtor> debtors);
    }
}
