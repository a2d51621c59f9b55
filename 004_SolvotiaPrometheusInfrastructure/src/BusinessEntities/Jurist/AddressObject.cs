/*
 * Address element built from a data reader row, holding a level, an id, a name and a short type
 * name.
 */
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public class AddressObject
    {
        private EnumAddressLevel _level;
        public EnumAddressLevel Level
        {
            get {  return _level;}
            set {  _level = value;}
        }
        public string AddressObjectId { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Puts the short name first; for example, ShortName "ул" and Description "Ленина" give "ул
        /// Ленина", while ToString puts them the other way round.
        /// </summary>
        public string FullDescription { get { return string.Format("{0} {1}", ShortName, Description); } }
        public string ShortName { get; set; }

        public static AddressObject GetObjFromDataReader(IDataReader dr)
        {
            AddressObject obj = new AddressObject();
            // Columns are matched by name and any other column is skipped. Level is never read, so
            // it keeps its default. A DBNull in a matched column makes the string cast throw.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "address_object_id":
                        obj.AddressObjectId = (string)dr[i];
                        break;
                    case "description":
                        obj.Description = (string)dr[i];
                        break;
                    case "short_name":
                        obj.ShortName = (string)dr[i];
                        break;

                }
            }

            return obj;
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", Description, ShortName);
        }
    }
}
