namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// gtAll is -1, which keeps it outside the 0 to 7 run of single privileges.
    /// </summary>
    public enum EGrantType
    {
        gtAll = -1, // ALL - не будет использоваться
        gtSelect = 0, // SELECT 
        gtUpdate = 1, // UPDATE 
        gtDelete = 2, // DELETE 
        gtInsert = 3, // INSERT 
        gtExecute = 4, // EXECUTE 
        gtTrigger = 5, // TRIGGER 
        gtTruncate = 6, // TRUNCATE 
        gtReference = 7, // REFERENCE 
        // The views name the same types in several ways; NONE is every type of the object.
        NONE = gtAll,
        None = gtSelect,
        TR_SELECT = gtSelect,
        Update = gtUpdate,
        TR_UPDATE = gtUpdate,
        Delete = gtDelete,
        TR_DELETE = gtDelete,
        Insert = gtInsert,
        TR_INSERT = gtInsert,
        Execute = gtExecute,
        FY_EXECUTE = gtExecute,
        Trigger = gtTrigger,
        TR_TRIGGER = gtTrigger,
        Truncate = gtTruncate,
        TR_TRUNCATE = gtTruncate,
        References = gtReference,
        TR_REFERENCES = gtReference
    }
}
