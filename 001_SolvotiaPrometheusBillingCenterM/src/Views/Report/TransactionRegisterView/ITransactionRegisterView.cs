using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.TransactionRegisterView
{
    /// <summary>
    /// Предсавляет собой интерфейс для представления просмотра реестра реализации платежей
    /// </summary>
    public interface ITransactionRegisterView
    {
        /// <summary>
        /// Отобразить данные
        /// </summary>
        /// <param name="account">полный номер лицевого счета</param>
        void ShowTransactionRegister(AccountFullNumber account);
    }
}
