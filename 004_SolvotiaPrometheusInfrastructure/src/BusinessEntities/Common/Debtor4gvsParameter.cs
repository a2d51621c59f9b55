/*
 * Stores the settings and counters of one generated debtor/4-GVS report run: service, heat region,
 * address filters, multiplier, cut-off date, who opened and closed it, and per-level row and
 * signature counts. GetObjFromDataReader fills an instance from the current reader row on top of
 * the defaults set by the id constructor, which the parameterless constructor reaches by chaining
 * with -1. ToString yields an empty string.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Параметры сформированных отчетов должники и 4-гвс
    /// </summary>
    public class Debtor4gvsParameter : BusinessObject
    {
        public Service Service { get; set; }
        public HeatRegion HeatRegion { get; set; }
        public string Address { get; set; }
        public string AddressGroup { get; set; }
        public PhysicalFilter PhysicalFilter { get; set; }
        public long Multiplier { get; set; }
        public DateTime DateShear { get; set; }
        public bool ExceptWithSignature { get; set; }
        public DateTime Opened { get; set; }
        public string OpenedUser { get; set; }
        public DateTime Closed { get; set; }
        public string ClosedUser { get; set; }
        public long RowsLevel1 { get; set; }
        public long SignatureLevel1 { get; set; }
        public long RowsLevel2 { get; set; }
        public long SignatureLevel2 { get; set; }
        public long RowsLevel3 { get; set; }
        public int MultiflatFilter { get; set; }

        #region Конструкторы

        /// <summary>
        /// Chains to the id constructor with -1, so both paths share the same defaults.
        /// </summary>
        public Debtor4gvsParameter():this(-1)
        {
            
        }

        /// <summary>
        /// Multiplier starts at 2, DateShear and Opened at the local time of construction, Closed
        /// at Base.DatePeriodMax, and PhysicalFilter at element 0 of Base.GetPhysicalTypes();
        /// HeatRegion (id -1) and Service get placeholder objects.
        /// </summary>
        public Debtor4gvsParameter(long id)
            : base(id)
        {
            Address = string.Empty;
            AddressGroup = string.Empty;
            Multiplier = 2;
            DateShear = DateTime.Now;
            Opened = DateTime.Now;
            Closed = Base.DatePeriodMax;
            OpenedUser = string.Empty;
            ClosedUser = string.Empty;
            PhysicalFilter = Base.GetPhysicalTypes()[0];
            HeatRegion = new HeatRegion(-1);
            Service = new Service();
        }

        #endregion

        #region Методы

        /// <summary>
        /// Заполнение полей объекта
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static Debtor4gvsParameter GetObjFromDataReader(IDataReader dr)
        {
            var result = new Debtor4gvsParameter();
            // Columns are matched by name; unknown ones are ignored and absent ones leave the
            // defaults. No column is checked for DBNull and each value is unboxed to an exact
            // type, so a NULL, or for example an int where a long is cast, throws
            // InvalidCastException.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "debtor_4gvs_parameters_id":
                        result.Id = (long)dr[i];
                        break;
                    case "sourceid":
                        // Column sourceid feeds HeatRegion; only an id-built HeatRegion is
                        // created, none of its other fields come from this row.
                        result.HeatRegion = new HeatRegion((long)dr[i]);
                        break;
                    case "serviceid":
                        // Likewise only the id is passed to Service.
                        result.Service = new Service((long)dr[i]);
                        break;
                    case "address":
                        result.Address = (string)dr[i];
                        break;
                    case "addressgroup":
                        result.AddressGroup = (string)dr[i];
                        break;
                    case "physicalfilter":
                        // The filter is rebuilt from its stored text through the
                        // PhysicalFilter(string) constructor.
                        result.PhysicalFilter = new PhysicalFilter((string)dr[i]);
                        break;
                    case "multiplier":
                        result.Multiplier = (long)dr[i];
                        break;
                    case "dateshear":
                        result.DateShear = (System.DateTime)dr[i];
                        break;
                    case "except_with_signature":
                        result.ExceptWithSignature = (bool)dr[i];
                        break;
                    case "opened":
                        result.Opened = (System.DateTime)dr[i];
                        break;
                    case "opened_user":
                        result.OpenedUser = (string)dr[i];
                        break;
                    case "closed":
                        result.Closed = (System.DateTime)dr[i];
                        break;
                    case "closed_user":
                        result.ClosedUser = (string)dr[i];
                        break;
                    case "rows_level1":
                        result.RowsLevel1 = (long)dr[i];
                        break;
                    case "signature_level1":
                        result.SignatureLevel1 = (long)dr[i];
                        break;
                    case "rows_level2":
                        result.RowsLevel2 = (long)dr[i];
                        break;
                    case "signature_level2":
                        result.SignatureLevel2 = (long)dr[i];
                        break;
                    case "rows_level3":
                        result.RowsLevel3 = (long)dr[i];
                        break;
                    case "multiflat_filter":
                        // Unlike the counters above, cast to int, so the column must hold a 32-bit
                        // integer.
                        result.MultiflatFilter = (int)dr[i];
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Создание копии объекта
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Представление объекта в строковом формате
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Formats an empty argument, so the result is always an empty string.
            return string.Format("{0}", "");
        }

        #endregion
    }
}
