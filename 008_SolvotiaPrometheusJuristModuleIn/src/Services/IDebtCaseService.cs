/*
 * Declares the debt case service, which returns every debt case as an enumerable and aggregates
 * them; the interface itself fixes no order between the two calls.
 */
using Solvotia.Prometheus.JuristModule.Interface.BusinessEntities;
using System.Collections.Generic;
namespace Solvotia.Prometheus.JuristModule.Interface.Services
{
    public interface IDebtCaseService
    {
        IEnumerable<DebtCase> GetAllDebtCases();
        void AggregateDebtCases();
    }
}
