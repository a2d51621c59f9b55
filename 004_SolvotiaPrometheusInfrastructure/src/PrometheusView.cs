using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface.Properties;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Interface
{
	/// <summary>
	/// Базовый класс для всех вьюх в приложении (процессов, малоиспользуемых вьюх, сервисов)
	/// </summary>
	public class PrometheusView : UserControl
	{
		#region Конструктор

		/// <summary>
		/// Конструктор
		/// </summary>
		public PrometheusView()
		{
			_viewInfo = new ViewClassInfo(this);

			// A view with no entry in the full views list keeps whatever DetailsName ViewClassInfo
			// gives it, and ViewTitle returns that value.
			if (ViewNames.FullViewsList.Exists(vn => vn.Name == _viewInfo.Name))
				_viewInfo.DetailsName = ViewNames.FullViewsList.Find(vn => vn.Name == _viewInfo.Name).DetailsName;
		}

		#endregion

		#region Свойства

		/// <summary>
		/// Синоним имени вьюхи, отображаемый в списке меню для выбора вьюх
		/// </summary>
		[Category("Appearance")]
		[Browsable(true)]
		[Description("Описание для меню")]
		public string ViewTitle
		{
			get
			{
				if (_viewInfo != null)
					return _viewInfo.DetailsName;
				else
					return String.Empty;
			}
			set
			{
				if (_viewInfo != null)
					_viewInfo.DetailsName = value;
			}
		}

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Permissions are applied after base loading, so the whole control tree built in
            // InitializeComponent exists and any load handlers have already run.
            this.SetViewControlsAccess();
        }

		/// <summary>
		/// Свойства вьюхи: имя, синоним, порт вызова, порты слушателя
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public ViewClassInfo ViewInfo
		{
			get { return _viewInfo; }
		}

        /// <summary>
        /// Вьюха является сервисной
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("Определение, является ли данное окно сервисным (выводится/не выводится в меню списка окон)")]
        public bool IsServiceView
        {
            get
            {
                if (_viewInfo == null)
                    return false;
                else
                    return _viewInfo.IsServiceView;
            }
            set
            {
                // Setting the flag before the view info exists throws, while reading it then
                // returns false.
                if (_viewInfo != null)
                    _viewInfo.IsServiceView = value;
                else
                    throw new ArgumentNullException("IsServiceview", "Форма не инициализирована! Используйте данный метод после инициализации формы.");
            }
        }
		#endregion

		#region Методы

		public override string ToString()
		{
			// The menu list shows views by this string, so it equals the menu title and is empty
			// when no view info exists.
			return ViewTitle;
		}

		#endregion

        #region Методы для вьюх

        #region virtual
        /// <summary>
        /// Закрывает вьюху. можно переопределить и добавить дополнительные параметры
        /// </summary>
        protected virtual void HideView()
        {
            IWorkspaceLocatorService locator = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = locator.FindContainingWorkspace(this.WorkItem, this);
            if (workspace != null)
                workspace.Close(this);

            // Subscribers are told the view was hidden even when no containing workspace was found
            // and nothing was closed.
            if (_AfterHideView != null)
                _AfterHideView(this, new System.EventArgs()); 
        }
        #endregion

        /// <summary>
        /// Закрывает вьюху. Можно использовать как в событии клика по кнопке "Закрыть", так и когда действия при закрытии одинаковы
        /// </summary>
        public void CloseView()
        {
            // Unlike HideView, this never raises OnAfterHideView, so only overrides or callers of
            // HideView get the notification.
            IWorkspaceLocatorService locator = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = locator.FindContainingWorkspace(this.WorkItem, this);
            if (workspace != null)
                workspace.Close(this);
        }

        /// <summary>
        /// Доступ к вьюхе
        /// </summary>
        public bool IsAllowedAccess
        {
            get
            {
                bool result = false;
                // Unlike SetViewControlsAccess, this getter does not check for a missing WorkItem
                // or admin service, so it expects the view to be hosted in a work item that
                // registers IAdminService.
                IAdminService svc = this.WorkItem.Services.Get<IAdminService>();
                result = svc.IsAllowedAccessToView(this._viewInfo.Name, "", ERoleType.rtLogin);
                return result;
            }
        }

        /// <summary>
        /// Добавляет контролам, владеющим атрибутом name, права доступа 
        /// </summary>
        private void SetViewControlsAccess()
        {
            // WorkItem is injected through ServiceDependency and is null while the control is
            // hosted outside the composite UI, such as in the designer, so access setup quietly
            // does nothing then.
            if (this.WorkItem == null)
                return;
            if (this.WorkItem.Services == null)
                return;

            IAdminService svc = this.WorkItem.Services.Get<IAdminService>();
            if (svc == null)
                return;
            // A null list means no stored permissions for this view, and every control is left as
            // designed.
            List<ViewControlsAccess> viewAccessList = svc.GetViewControlsAccess(this._viewInfo.Name);
             if(viewAccessList == null)
                 return;
            foreach (var control in this.GetAllControls(this))
            {
                // Only controls whose Name appears in the stored list are touched; all others keep
                // their designer Enabled state. With duplicate names in the list, the first entry
                // wins.
                if (viewAccessList.Exists(e => e.name.Equals(control.Name)))
                    control.Enabled = viewAccessList.FirstOrDefault(i => i.name.Equals(control.Name)).enable;
            }
        }

        private List<Control> GetAllControls(Control control)
        {
            Control[] childControls = control.Controls.Cast<Control>().ToArray();
            // Children are flattened depth-first with descendants ahead of their parents, so a
            // control nested at any depth gets its own permission entry checked; the recursion
            // ends at controls with no children.
            return childControls.SelectMany(ctrl => this.GetAllControls(ctrl)).Concat(childControls).ToList();
        }

        #endregion

        #region События
        /// <summary>
        /// Событие сокрытия вьюхи
        /// </summary>
        private EventHandler _AfterHideView;
        
        [Description("Действие после сокрытия вьюхи")]
        [Category("Action")]
        [Browsable(true)]
        public event EventHandler OnAfterHideView
              {
                  add { _AfterHideView += value; }
                  remove { _AfterHideView -= value; }
              }
        #endregion

        #region Поля
        /// <summary>
        /// Полная информация список параметров вьюхи: имя (строковое), синоним имени, порт для вызова вьюхи (т.е. вьюха принимает сообщения от других вьюх, процессов или сервисов на указанном порту), порты системных событий, на которые подписана вьюха
        /// </summary>
        private ViewClassInfo _viewInfo;

        [ServiceDependency]
        public WorkItem WorkItem
        {
            get;
            set;
        }

        #endregion

    }
}
