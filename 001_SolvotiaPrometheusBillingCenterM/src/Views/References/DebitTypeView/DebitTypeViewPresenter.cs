/*
 * Presenter for the debit-type reference view that checks a debit type before passing save or
 * delete requests to the injected debit-type service. Both methods report to the caller through a
 * string: a Russian message when the request is refused, or an empty string when it went through.
 * Those two methods use only GetDebitTypeService, which ObjectBuilder's [Dependency] attribute
 * marks for property injection.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;


namespace Solvotia.Prometheus.BillingCenterModule.Views.References.DebitTypeView
{
    public class DebitTypeViewPresenter : Presenter<IDebitTypeView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        public override void OnCloseView()
        {
            base.CloseView();
        }
      
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public IAccountService GetAccountService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public IDebitTypeService GetDebitTypeService { get; set; }

        /// <summary>
        /// Сохраняет тип задолженности с наименованием; возвращает текст ошибки или пустую строку
        /// </summary>
        public string SaveDebitType(DebitType debitType)
        {
            // A name made only of spaces counts as missing, so "  " is refused like an empty name;
            // a null debitType throws here.
            if (string.IsNullOrWhiteSpace(debitType.Name))
            {
                return "Не заполнено наименование типа задолженности";
            }
            // The service call returns nothing here, so reaching the next line means success; any
            // exception from the service reaches the caller.
            GetDebitTypeService.SaveDebitType(debitType);
            return string.Empty;
        }

        /// <summary>
        /// Удаляет тип, с которым не связан ни один лицевой счет; возвращает текст ошибки или пустую
        /// строку
        /// </summary>
        public string DeleteDebitType(DebitType debitType)
        {
            // The count comes from the passed object and is not fetched again, so a count of 3
            // gives a message ending in "3.", and 0 goes on to the service.
            if (debitType.Debittype_Relationships_Quantity > 0)
            {
                return "С данным типом задолженности связано лицевых счетов: " + debitType.Debittype_Relationships_Quantity + ".";
            }
            // The service's own string passes straight through, so its error text or empty string
            // reaches the caller unchanged.
            return GetDebitTypeService.DeleteDebitType(debitType);
        }
    }
}
