using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.Infrastructure.Interface
{
    /// <summary>
    /// Базовый класс презентеров: рабочий элемент и представление, которым управляет презентер.
    /// </summary>
    public abstract class Presenter<TView> : IDisposable
    {
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        /// <summary>
        /// Представление; его задаёт само представление, получив презентер
        /// </summary>
        public TView View { get; set; }

        /// <summary>
        /// Представление загружено и готово к работе.
        /// </summary>
        public virtual void OnViewReady()
        {
        }

        /// <summary>
        /// Пользователь закрывает представление.
        /// </summary>
        public virtual void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Закрывает представление в рабочей области, которая его показывает.
        /// </summary>
        protected void CloseView()
        {
            IWorkspaceLocatorService locator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = locator.FindContainingWorkspace(WorkItem, View);
            if (workspace != null)
            {
                workspace.Close(View);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
