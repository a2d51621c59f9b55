using System;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OsznExchangeView
{
    /// <summary>
    /// Представление "Приложение №2 (SZS)"
    /// </summary>
    [SmartPart]
    public partial class OsznExchangeView : PrometheusView, IOsznExchangeView
    {
        private OsznExchangeViewPresenter _presenter;

        public OsznExchangeView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public OsznExchangeViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
        }

        /// <summary>
        /// При выгрузке очищаем ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
