namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Values are explicit, 0 to 7, and an unset field reads as esbSurname.
    /// </summary>
    public enum ESearchBy
    {
        esbSurname = 0,
        esbSurnameName = 1,
        esbSurnameNameMiddlename = 2,
        esbName = 3,
        esbNameMiddlename = 4,
        esbMiddlename = 5,
        esbBirthday = 6,
        esbDeathdate = 7
    }
}
