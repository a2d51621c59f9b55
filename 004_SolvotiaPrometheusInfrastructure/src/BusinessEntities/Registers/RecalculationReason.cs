/*
 * Describes a recalculation reason: its id, name and IsForFactor flag. GetObjFromDataReader fills
 * these from a result row, GetUnionRecalculationReason gives an "all" entry for filters, and four
 * fixed ids are kept as constants.
 */
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers
{
    /// <summary>
    /// Основание перерасчёта (registers.Get_RecalculationReasons)
    /// </summary>
    public class RecalculationReason : BusinessObject
    {
        /// <summary>
        /// Fixed ids to compare with Id.
        /// </summary>
        public const long DefaultRecalculationReasonId = 1L;
        public const long ReasonByOldYears = 2L;
        public const long ReasonOffbalanceWriteOff = 3L;
        public const long ReasonToCreditWriteOff = 4L;

        /// <summary>
        /// The parameterless form passes -1 to BusinessObject's constructor, and Name starts empty.
        /// </summary>
        public RecalculationReason() : this(-1)
        {
        }

        public RecalculationReason(long id) : base(id)
        {
            Name = string.Empty;
        }

        public string Name { get; set; }

        /// <summary>
        /// Основание предлагается в перерасчётах по коэффициенту
        /// </summary>
        public bool IsForFactor { get; set; }

        /// <summary>
        /// Элемент "все основания" для фильтров
        /// </summary>
        public static RecalculationReason GetUnionRecalculationReason()
        {
            // Keeps the id from the parameterless constructor and sets only Name, to
            // Constants.Base.RusNameAll.
            return new RecalculationReason { Name = Constants.Base.RusNameAll };
        }

        public static RecalculationReason GetObjFromDataReader(IDataReader dr)
        {
            var result = new RecalculationReason();
            // Columns are matched by name, so their order does not matter and unknown ones are
            // ignored. A missing column leaves its default.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "recalculationreasonid":
                        // Unboxed directly, so the column must hold a long. Any other value,
                        // DBNull included, throws InvalidCastException.
                        result.Id = (long)dr[i];
                        break;
                    case "name":
                        // "as string" turns DBNull into null, and null then becomes the empty
                        // string.
                        result.Name = dr[i] as string ?? string.Empty;
                        break;
                    case "isforfactor":
                        // False unless the value is a boxed bool, so DBNull reads as false.
                        result.IsForFactor = dr[i] is bool && (bool)dr[i];
                        break;
                }
            }
            return result;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
