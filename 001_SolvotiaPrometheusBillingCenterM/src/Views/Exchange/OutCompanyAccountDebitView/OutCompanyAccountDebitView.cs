using System;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OutCompanyAccountDebitView
{
    /// <summary>
    /// Представление "Загрузка долгов абонентов сторонних организаций"
    /// </summary>
    [SmartPart]
    public partial class OutCompanyAccountDebitView : PrometheusView, IOutCompanyAccountDebitView
    {
        private OutCompanyAccountDebitViewPresenter _presenter;

        public OutCompanyAccountDebitView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public OutCompanyAccountDebitViewPresenter Presenter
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
