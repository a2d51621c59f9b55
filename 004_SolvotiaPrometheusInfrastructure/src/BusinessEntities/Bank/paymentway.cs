/*
 * Describes a payment way: a name, a description, a file prefix, and flags for editing and for two
 * kinds of import, with a Version timestamp held on this class itself. Instances come from the
 * constructors, from a data reader row through GetObjFromDataReader, or as a catch-all entry from
 * GetUnionPaymentWay. Equality and hashing use Name, Description, FilePrefix and Editable after
 * the base BusinessObject comparison.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    public sealed class PaymentWay : BusinessObject
    {
        /// <summary>
        /// These payment way ids are kept as static fields for callers to compare against Id.
        /// Nothing in this class reads them.
        /// </summary>
        public static long PaymentWayForSocialCharge = 8;
        public static long PaymentWayForSocialPayment = 9;

        public PaymentWay(long id)
            : base(id)
        {
            Name = string.Empty;
            Description = string.Empty;
            FilePrefix = string.Empty;
            Editable = true;
            IsImportOfd = true;
            IsImportGisGkh = false;
            Version = DateTime.Today;
        }

        public PaymentWay()
            : this(-1)
        { }

        /// <summary>
        /// Passes no id to the base constructor. It leaves Editable, IsImportOfd and IsImportGisGkh
        /// at their default false, unlike the id constructor, which sets Editable and IsImportOfd
        /// to true.
        /// </summary>
        public PaymentWay(string name, string description, string filePrefix)
        {
            Name = name;
            Description = description;
            FilePrefix = filePrefix;
            Version = DateTime.Today;
        }

        public PaymentWay(PaymentWay obj)
            : base(obj)
        {
            Name = obj.Name;
            Description = obj.Description;
            FilePrefix = obj.FilePrefix;
            Editable = obj.Editable;
            IsImportOfd = obj.IsImportOfd;
            IsImportGisGkh = obj.IsImportGisGkh;
            Version = obj.Version;
        }

        public static PaymentWay GetObjFromDataReader(IDataReader dr)
        {
            var obj = new PaymentWay();
            for (int i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case ("paymentwayid"): obj.Id = (long)dr[i]; break;
                    case ("name"): obj.Name = (string)dr[i]; break;
                    case ("description"): obj.Description = (string)dr[i]; break;
                    case ("fileprefix"): obj.FilePrefix = (string)dr[i]; break;
                    case ("iseditable"): obj.Editable = (bool)dr[i]; break;
                    // relationshipsquantity must come back as a boxed 64-bit integer and the flag
                    // columns as booleans, because unboxing casts require the exact type. Columns
                    // with other names are skipped.
                    case ("relationshipsquantity"): obj.RelationshipsQuantity = (long)dr[i]; break;
                    case ("is_import_ofd"): obj.IsImportOfd = (bool)dr[i]; break;
                    case ("is_import_gis_gkh"): obj.IsImportGisGkh = (bool)dr[i]; break;
                    case ("version"): obj.Version = (DateTime)dr[i]; break;
                }
            return obj;
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public string FilePrefix { get; set; }
        public bool Editable { get; set; }
        public DateTime Version { get; set; }
        public bool IsImportOfd { get; set; }
        public bool IsImportGisGkh { get; set; }

        public long RelationshipsQuantity { get; set; }

        public static PaymentWay GetUnionPaymentWay()
        {
            // Builds an entry not loaded from any row, whose Name reads "All payment methods",
            // with an empty description and prefix. It uses the three-string constructor, so its
            // flags are false.
            return new PaymentWay("Все способы оплаты", "","");
        }

        public bool IsCashRegister
        {
            get { return Id == 1; }
        }

        public bool IsDiscountFromSolvotialo
        {
            get { return Id == 65; }
        }

        public bool IsInternet
        {
            get { return Id == 11; }
        }
        #region Overrides

        public override object Clone()
        {
            return new PaymentWay(this);
        }

        public override bool Equals(object obj)
        {
            if (obj is PaymentWay)
                return this == (PaymentWay)obj;
            return false;
        }

        public override int GetHashCode()
        {
            var code = base.GetHashCode();
            // Name, Description and FilePrefix must be non-null here. On the reader path, a DBNull
            // in those columns already throws at the string cast.
            code = (code * 397) ^ Name.GetHashCode();
            code = (code * 397) ^ Description.GetHashCode();
            code = (code * 397) ^ FilePrefix.GetHashCode();
            code = (code * 397) ^ Editable.GetHashCode();

            return code;
        }

        public override string ToString()
        {
            return Name;
        }

        public static bool operator ==(PaymentWay obj1, PaymentWay obj2)
        {
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                if ((Object)obj1 == null) return true;
                // These fields are compared only once the base comparison holds. Version, the
                // import flags and RelationshipsQuantity are left out of equality.
                return obj1.Name == obj2.Name
                       && obj1.Description == obj2.Description
                       && obj1.FilePrefix == obj2.FilePrefix
                       && obj1.Editable == obj2.Editable;
            }
            return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(PaymentWay obj1, PaymentWay obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
