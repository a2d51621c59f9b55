namespace Solvotia.Prometheus.JuristModule.Views.PaymentsBySanctionTypeReportView
{
    /// <summary>
    /// Интерфейс представления "Информация о поступлении денежных средств по исполнительным листам"
    /// </summary>
    public interface IPaymentsBySanctionTypeReportView
    {
    }
}
