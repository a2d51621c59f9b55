/*
 * Builds house counter records on top of the base counter: constructors set house fields to
 * defaults or copy them, and the reader factory maps base columns first, then overlays house
 * columns found by name.
 */
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Версия объекта счетчика для дома
    /// </summary>
    public sealed class HouseCounter : Counter
    {
        /// <summary>
        /// Besides id -1, this constructor alone also resets inherited fields (interactive flag,
        /// CRI status, QBase, QBaseGvs, Tin).
        /// </summary>
        public HouseCounter() : base(-1)
        {
            HouseServiceId = -1;
            Description = "";

            InstallationService = string.Empty;
            IsInteractive = false;
            CriCreationStatus = "";
            
            QBase = QBaseGvs = Tin = 0;

            Service = new Service();

            AddressHouse = string.Empty;
            IsFlatsHouseCounter = false;
        }

        public HouseCounter(long id) : base(id)
        {
            HouseServiceId = -1;
            Description = "";

            InstallationService = string.Empty;

            Service = new Service();

            AddressHouse = string.Empty;
            IsFlatsHouseCounter = false;
        }

        public HouseCounter(HouseCounter obj) : base(obj)
        {
            HouseServiceId = obj.HouseServiceId;
            Description = obj.Description;

            InstallationService = obj.InstallationService;
            // The Service instance is shared with the source rather than copied, so changes
            // through either object show in both.
            Service = obj.Service;
            AddressHouse = obj.AddressHouse;
            IsFlatsHouseCounter = obj.IsFlatsHouseCounter;
        }

        /// <summary>
        /// Keeps only the base counter data; every house field gets its default.
        /// </summary>
        public HouseCounter(Counter obj) : base(obj)
        {
            HouseServiceId = -1;
            Description = "";

            InstallationService = string.Empty;
            Service = new Service();
            AddressHouse = string.Empty;
            IsFlatsHouseCounter = false;
        }

        /// <summary>
        /// Преобразование из IDataReader в объект
        /// </summary>
        /// <param name="dr">объект IDataReader</param>
        /// <returns>объект HouseCounter</returns>
        public new static HouseCounter GetObjFromDataReader(IDataReader dr)
        {
            // A column absent from the reader keeps the default set by the Counter constructor.
            var c = new HouseCounter(Counter.GetObjFromDataReader(dr));

            for (int i = 0; i < dr.FieldCount; i++)
            {
                // Names match exactly, so a differently cased column is skipped.
                switch (dr.GetName(i))
                {
                    case "houseserviceid":
                        // The unboxing cast needs the column to hold a 64-bit integer; NULL maps
                        // to -1.
                        c.HouseServiceId = (dr[i] != System.DBNull.Value) ? (long)dr[i] : -1;
                        break;
                    case "serviceid":
                        // Only the id is set on the new Service.
                        c.Service = new Service((dr[i] != System.DBNull.Value) ? (long)dr[i] : -1);
                        break;
                    case "description":
                        c.Description = (dr[i] != System.DBNull.Value) ? (string)dr[i] : "";
                        break;

                    case "installation_service":
                        // Cast with no DBNull check, so these columns must hold strings.
                        c.InstallationService = (string)dr[i];
                        break;
                    case "address_house":
                        c.AddressHouse = (string)dr[i];
                        break;
                }
            }

            return c;
        }

        public long HouseServiceId { get; set; }
        public string Description { get; set; }
        public Service Service { get; set; }
        public string InstallationService { get; set; }
        public string AddressHouse { get; set; }
        /// <summary>
        /// Not read from the data reader; it stays false unless set by a caller or copied.
        /// </summary>
        public bool IsFlatsHouseCounter { get; set; }
    }
}
