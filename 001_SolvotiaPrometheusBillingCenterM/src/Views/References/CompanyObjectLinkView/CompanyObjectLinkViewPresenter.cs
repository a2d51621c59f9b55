using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.CompanyObjectLinkView
{
    /// <summary>
    /// Презентер групп адресов: группы - объекты учета типа "Группы адресов для отчетов", их адреса
    /// правит сервис объектов учета.
    /// </summary>
    public class CompanyObjectLinkViewPresenter : Presenter<ICompanyObjectLinkView>
    {
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        /// <summary>
        /// Проверяет и сохраняет адрес группы; группа передается сервису своим полным именем.
        /// Возвращает текст ошибки или ответ сервиса.
        /// </summary>
        public string SaveAddressLink(CompanyObject addressGroup, CompanyObjectAddressLink link)
        {
            if (addressGroup == null)
            {
                return "Не выбрана группа адресов";
            }
            if (string.IsNullOrEmpty(link.Address))
            {
                return "Не выбран адрес";
            }
            if (link.PeriodStartDate > link.PeriodEndDate)
            {
                return "Начало периода позже его окончания";
            }
            link.CompanyObjectId = addressGroup.FullNameForControl;
            return GetCompanyObjectService.SaveCompanyObjectAddressLink(link);
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
