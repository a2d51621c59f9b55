namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// An unset field reads as sgmStrictly (0), which limits a grant to one operation type.
    /// </summary>
    public enum ESetGrantMode
    {
        sgmStrictly = 0, // только определённый тип операции
        sgmAllObjects = 1 // на все объекты определённого типа
    }
}
