/*
 * Base for controllers of a CompositeUI work item. The builder injects the WorkItem, and Run is
 * the start hook, which does nothing unless overridden. Helpers add views and services once each
 * and show smart parts in named workspaces. Adding is guarded, so repeated calls reuse existing
 * items.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.Infrastructure.Interface
{
    public abstract class WorkItemController : IWorkItemController
    {
        private WorkItem _workItem;

        [ServiceDependency]
        public WorkItem WorkItem
        {
            get
            {
                return _workItem;
            }
            set
            {
                _workItem = value;
            }
        }

        /// <summary>
        /// Looked up on every get rather than cached; WorkItem must be set first, or the get throws
        /// NullReferenceException.
        /// </summary>
        public IActionCatalogService ActionCatalogService
        {
            get { return _workItem.Services.Get<IActionCatalogService>(); }
        }

        /// <summary>
        /// Вызывается при запуске модуля
        /// </summary>
        public virtual void Run()
        {
            
        }

        public void AddView<T>(string viewId)
        {
            // A null or empty id adds nothing, and an id already holding a T is left as it is;
            // AddView<MyView>("v") called twice creates one view.
            if (!string.IsNullOrEmpty(viewId) && WorkItem.Items.Get<T>(viewId) == null)
            {
                WorkItem.Items.AddNew<T>(viewId);
            }
        }

        public void AddService<T, TInterface>() where T: TInterface
        {
            // Registers T under TInterface only when Get finds no TInterface service, so the first
            // registration is kept.
            if (WorkItem.Services.Get<TInterface>() == null)
            {
                WorkItem.Services.AddNew<T, TInterface>();
            }
        }

        /// <summary>
        /// Добавляет на канву новый объект указанного типа
        /// </summary>
        protected virtual TView ShowViewInWorkspace<TView>(string workspaceName)
        {
            // This overload creates a new smart part on every call, so each call adds another
            // view.
            TView view = WorkItem.SmartParts.AddNew<TView>();

            WorkItem.Workspaces[workspaceName].Show(view);

            return view;
        }

        /// <summary>
        /// Отображает объект, при необходимости добавляя его в коллекцию объеков рабочей области 
        /// </summary>
        /// <param name="viewId">Идентификатор, под которым будут сохранен объект</param>
        /// <param name="workspaceName">Название рабочей области</param>
        protected virtual TView ShowViewInWorkspace<TView>(string viewId, string workspaceName)
        {
            TView view = default(TView);

            // Reuses the smart part stored under viewId if there is one; otherwise creates it
            // under that id, so repeated calls show a single instance.
            if (WorkItem.SmartParts.Contains(viewId))
            {
                view = (TView)WorkItem.SmartParts.Get<TView>(viewId);
            }
            else
            {
                view = (TView) WorkItem.SmartParts.AddNew<TView>(viewId);
            }
            WorkItem.Workspaces[workspaceName].Show(view);

            return view;
        }
    }

}
