/*
 * Builds a small in-memory address tree of a region top, one town, one street, one house and two
 * flats. It wires the fake service so that lookups by text, children of a node and top addresses
 * are all answered from the Addresses dictionary. Each answer is a fresh Copy, so a panel that
 * changes a returned Address leaves the stored entry as it was. Tests may replace an answer with
 * Service.On after construction.
 */
using System.Collections.Generic;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    /// <summary>
    /// A heat region with one town, street and house of two flats, served through a fake
    /// IAccountPickerService the way the address reference book answers.
    /// </summary>
    internal class AddressWorld
    {
        /// <summary>
        /// Each key is its parent's key plus a comma and its own part, which is what Parent relies
        /// on.
        /// </summary>
        public const string Town = "Край,г. Город";
        public const string Street = Town + ",ул. Мира";
        public const string House = Street + ",д. 1";
        public const string Flat5 = House + ",кв. 5";
        public const string Flat6 = House + ",кв. 6";

        public readonly HeatRegion Region = new HeatRegion(1) { HeatregionName = "Район", AddressTop = new Address("Край") { PartAddress = "Край" } };
        public readonly Dictionary<string, Address> Addresses = new Dictionary<string, Address>();
        public readonly Fake<IAccountPickerService> Service = new Fake<IAccountPickerService>();

        public AddressWorld()
        {
            Add(Town, "г. Город", 1, "г. Город", "", "", "");
            Add(Street, "ул. Мира", 1, "г. Город", "ул. Мира", "", "");
            Add(House, "д. 1", 123, "г. Город", "ул. Мира", "д. 1", "");
            Add(Flat5, "кв. 5", 125, "г. Город", "ул. Мира", "д. 1", "кв. 5");
            Add(Flat6, "кв. 6", 125, "г. Город", "ул. Мира", "д. 1", "кв. 6");

            // Property getters are intercepted under their accessor names, hence the get_ prefix.
            Service.On("GetHeatRegion", args => Region)
                   .On("get_GetHeatRegionsListTopAddress", args => new List<HeatRegion> { Region })
                   .On("GetAddressTops", args => new List<Address> { Copy(Town) })
                   .On("GetSubAddressObject", args => Addresses.Values
                       .Where(address => Parent(address.AddressObject) == (string)args[0])
                       .Select(address => Copy(address.AddressObject)).ToList())
                   .On("GetAddress", args => Addresses.ContainsKey((string)args[0]) ? Copy((string)args[0]) : null);
        }

        private void Add(string addressObject, string part, long type, string place, string street, string house, string flat)
        {
            // Only type 125 entries report no sub-items; every other entry reports one.
            Addresses[addressObject] = new Address(addressObject)
            {
                PartAddress = part, Type = type, SubItemsCount = type == 125 ? 0 : 1,
                Place = place, Street = street, House = house, Flat = flat
            };
        }

        private static string Parent(string addressObject)
        {
            // Every stored key contains a comma, so the index found is never -1 here. For Town the
            // parent is "Край".
            return addressObject.Substring(0, addressObject.LastIndexOf(','));
        }

        public Address Copy(string addressObject)
        {
            // The copy gets the stored Type and two new empty sub-address lists, so it never holds
            // the stored entry's lists.
            var address = new Address(Addresses[addressObject]) { Type = Addresses[addressObject].Type };
            address.SubAddressList = new List<Address>();
            address.SubAddressListDisplayAll = new List<Address>();
            return address;
        }
    }
}
