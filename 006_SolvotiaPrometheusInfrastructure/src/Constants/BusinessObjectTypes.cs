namespace Solvotia.Prometheus.Infrastructure.UI.Constants
{
    /// <summary>
    /// Types of address objects (Address.Type) as the address reference book gives them: a house
    /// of flats, a flat in it, and a private house that holds accounts itself.
    /// </summary>
    public static class BusinessObjectTypes
    {
        public const long refbookAddressHouse = 123;

        public const long refbookAddressFlat = 125;

        public const long refbookAddressPrivateHouse = 126;
    }
}
