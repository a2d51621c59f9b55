/*
 * Describes one 1C service entry with its code, name, unit, VAT text and group. It links the entry
 * to a Service, a QuotaType and a multi-flat filter, and records the source file name.
 * GetObjFromDataReader fills it from a data reader row and turns NULL links into -1.
 * MultiflatFilterName turns the filter into yes, no or all text. Equality compares code, name and
 * unit only, and the hash uses just the name, which keeps equal objects on equal hashes.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange
{
    using System;
    using System.Data;

    using Common;

    public sealed class Service1C : BusinessObject
    {
        /// <summary>
        /// Header texts of the 1C service columns; the five constants match the five text fields
        /// Service1CCode through Service1CGroup.
        /// </summary>
        public const string ColumnService1CCode = "Код";
        public const string ColumnService1CName = "Наименование";
        public const string ColumnService1CUnit = "Базовая единица измерения";
        public const string ColumnService1CVat = "Ставка НДС";
        public const string ColumnService1CGroup = "Номенклатурная группа";

        /// <summary>
        /// Starts Service and QuotaType as fresh objects and MultiflatFilter at -1, the value that
        /// MultiflatFilterName reports as all.
        /// </summary>
        public Service1C()
        {
            Service1CCode = string.Empty;
            Service1CName = string.Empty;
            Service1CUnit = string.Empty;
            Service1CVat = string.Empty;
            Service1CGroup = string.Empty;
            FileName = string.Empty;
            Service = new Service();
            QuotaType = new QuotaType();
            MultiflatFilter = -1;
        }

        public static Service1C GetObjFromDataReader(IDataReader dr)
        {
            Service1C result = new Service1C();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "service1c_id":
                        result.Id = (long)dr[i];
                        break;
                    case "service1c_name":
                        result.Service1CName = (string)dr[i];
                        break;
                    case "service1c_code":
                        result.Service1CCode = (string)dr[i];
                        break;
                    case "serviceid":
                        // A NULL serviceid or quotatypeid gives an object with id -1 instead of
                        // null, so ServiceName and QuotaTypeName still have an object to read.
                        result.Service = new Service(dr[i] == DBNull.Value ? -1 : (long)dr[i]);
                        break;
                    case "quotatypeid":
                        result.QuotaType = new QuotaType(dr[i] == DBNull.Value ? -1 : (long)dr[i]);
                        break;
                    case "multiflat_filter":
                        // multiflat_filter must arrive as a boxed int; NULL maps to -1.
                        result.MultiflatFilter = dr[i] == DBNull.Value ? -1 : (int)dr[i];
                        break;
                    case "service1c_unit":
                        result.Service1CUnit = (string)dr[i];
                        break;
                    case "service1c_vat":
                        result.Service1CVat = (string)dr[i];
                        break;
                    case "service1c_group":
                        result.Service1CGroup = (string)dr[i];
                        break;
                    case "filename":
                        result.FileName = (string)dr[i];
                        break;
                }
            }

            return result;
        }

        public string Service1CCode { get; set; }
        public string Service1CName { get; set; }
        public string Service1CUnit { get; set; }
        public string Service1CVat { get; set; }
        public string FileName { get; set; }
        public string Service1CGroup { get; set; }
        public Service Service { get; set; }
        public QuotaType QuotaType { get; set; }
        public int MultiflatFilter { get; set; }
        /// <summary>
        /// -1 gives RusNameAll and 1 gives RusNameYes. Any other value, such as 0 or 2, gives
        /// RusNameNo.
        /// </summary>
        public string MultiflatFilterName
        {
            get
            {
                if (MultiflatFilter != -1)
                {
                    return MultiflatFilter == 1
                               ? Constants.Base.RusNameYes
                               : Constants.Base.RusNameNo;
                }
                return Constants.Base.RusNameAll;
            }
        }

        /// <summary>
        /// Reads through Service without a null check, so it throws NullReferenceException if
        /// Service has been set to null; QuotaTypeName does the same with QuotaType.
        /// </summary>
        public string ServiceName
        {
            get { return Service.Name; }
        }

        public string QuotaTypeName
        {
            get { return QuotaType.Name; }
        }

        public override string ToString()
        {
            return Service1CName;
        }

        #region IClonable Members

        /// <summary>
        /// Copies field by field through an object initializer rather than a copy constructor.
        /// Service and QuotaType are shared with the source, and of the base members only Id is
        /// carried over.
        /// </summary>
        public override object Clone()
        {
            return new Service1C
                       {
                           Id = Id,
                           Service1CCode = Service1CCode,
                           Service1CName = Service1CName,
                           Service1CUnit = Service1CUnit,
                           Service1CVat = Service1CVat,
                           Service1CGroup = Service1CGroup,
                           FileName = FileName,
                           Service = Service,
                           QuotaType = QuotaType,
                           MultiflatFilter = MultiflatFilter
                       };
        }

        #endregion

        #region Object Members

        public override bool Equals(object obj)
        {
            return (obj is Service1C) && (this == (Service1C)obj);
        }

        public override int GetHashCode()
        {
            // Starting from 0, the multiply adds nothing, so the hash is just the name's hash, or
            // 0 for a null name. Equal objects share a name, so they share a hash.
            int hashCode = 0;

            hashCode = (hashCode*397)
                       ^ (Service1CName != null ? Service1CName.GetHashCode() : 0);

            return hashCode;
        }

        public static bool operator ==(Service1C obj1, Service1C obj2)
        {
            // Two nulls are equal; a null on one side only gives false.
            if (ReferenceEquals(obj1, obj2))
                return true;
            if ((object)obj1 == null || (object)obj2 == null)
                return false;

            // VAT, group, FileName, Service, QuotaType, MultiflatFilter and Id are not compared,
            // so entries that differ only in those are equal.
            return obj1.Service1CCode == obj2.Service1CCode &&
                   obj1.Service1CName == obj2.Service1CName &&
                   obj1.Service1CUnit == obj2.Service1CUnit;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(Service1C obj1, Service1C obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
