namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService {
    /// <summary>
    /// Values are explicit, 0 to 8, and an unset field reads as Default.
    /// </summary>
    public enum OperationStatus
    {
       Default = 0,
       Ready = 1,
       Error = 2,
       Wait = 3,
       InProgress = 4,
       Canceled = 5,
       Success = 6,
       Info = 7,
       Warning = 8
   }
}
