namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// An unset field reads as sgmStrictly (0), which limits a grant to one operation type.
    /// </summary>
    public enum ESetGrantMode
    {
        sgmStrictly = 0, // только определённый тип операции
        sgmAllObjects = 1, // на все объекты определённого типа
        // The views name the modes after the grid: a line is one object, a column one operation.
        Line = sgmStrictly,
        Column = sgmAllObjects
    }
}
