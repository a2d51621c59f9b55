/*
 * Declares the contract for sub-views that take reference data of any element type, save it,
 * report changes and cancel edits.
 */
using System.Collections.Generic;
namespace Solvotia.Prometheus.JuristModule.Interface.Common
{
    public interface IExecutoryProcessStatementReferenceSubViews
    {
        void FillReferenceData<T>(IEnumerable<T> data);
        void SaveData();
        bool IsChanged();
        void CancelChanges();
    }
}
