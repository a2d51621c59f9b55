namespace Solvotia.Prometheus.JuristModule.Views.RequestTakingEvidenceView
{
    /// <summary>
    /// Интерфейс представления "Ходатайство об истребовании доказательств"
    /// </summary>
    public interface IRequestTakingEvidenceView
    {
    }
}
