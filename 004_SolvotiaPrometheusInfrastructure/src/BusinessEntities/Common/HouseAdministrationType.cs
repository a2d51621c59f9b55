/*
 * A named lookup entry with an id that can be read from a data row and cloned. ToString returns
 * the name, and the static Title holds a Russian caption for the type.
 */
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public class HouseAdministrationType: BusinessObject
    {
        public string Name { get; set; }
        public HouseAdministrationType()
            : base(-1)
        {
            Name = string.Empty;
        }

        /// <summary>
        /// Names no base constructor, so the parameterless base one runs before Id and Name are
        /// copied from the source.
        /// </summary>
        public HouseAdministrationType(HouseAdministrationType obj)
        {
            Name = obj.Name;
            Id = obj.Id;
        }

        /// <summary>
        /// Columns with no case are skipped; a DBNull in either listed column makes its cast throw.
        /// </summary>
        public static HouseAdministrationType GetObjFromDataReader(IDataReader dr)
        {
            var result = new HouseAdministrationType();
            for (var i = 0; i < dr.FieldCount; i++)

                switch (dr.GetName(i))
                {
                    case "house_administration_type_id":
                        result.Id = (long)dr[i];
                        break;
                    case "house_administration_type_name":
                        result.Name = (string) dr[i];
                        break;
                   
                }
            return result;
        }

        public override object Clone()
        {
            return new HouseAdministrationType(this);
        }

        /// <summary>
        /// Returns the empty string from the default constructor until Name is set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public static string Title = "Способ управления многоквартирным домом";
    }
}
