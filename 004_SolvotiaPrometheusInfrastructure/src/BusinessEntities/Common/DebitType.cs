/*
 * Holds a debit type record on top of a versioned base object, filled from a database row by
 * matching column names or copied field by field through the copy constructor and Clone. Equality
 * and hashing combine the base comparison with id, Name and Code, so notes, flags and group do not
 * affect equality. ToString returns Name.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    using System.Data;

    public sealed class DebitType : VersionedBusinessObject
    {
        /// <summary>
        /// Read-only from outside; it is set only by GetObjFromDataReader or by the copy
        /// constructor.
        /// </summary>
        private long _debittypeRelationshipsQuantity;

        /// <summary>
        /// Uses id -1, so a default instance carries that id until a reader row or caller sets one.
        /// </summary>
        public DebitType() : this(-1)
        {
        }

        public DebitType(long debitTypeId) : base(debitTypeId)
        {
            // Text fields start as empty strings rather than null, so Name is non-null unless a
            // caller or reader sets it to null.
            this.Name = "";
            this.Note = "";
        }

        /// <summary>
        /// Copies every field, the private relationship count included; Clone depends on this to
        /// produce an equal instance.
        /// </summary>
        public DebitType(DebitType obj) : base(obj)
        {
            this.Name = obj.Name;
            this.Note = obj.Note;
            this.Code = obj.Code;
            this.IsBase = obj.IsBase;
            this.GroupId = obj.GroupId;
            this.IsObsolete = obj.IsObsolete;
            this.IsHasRelationship = obj.IsHasRelationship;
            this._debittypeRelationshipsQuantity = obj._debittypeRelationshipsQuantity;
        }

        /// <summary>
        /// Column names must match exactly, and unknown columns are skipped. A column that is
        /// absent keeps its default (for example, Id stays -1). The direct casts throw if a value
        /// is DBNull or has a different CLR type, such as an int instead of a long.
        /// </summary>
        public static DebitType GetObjFromDataReader(IDataReader dr)
        {
            var debitType = new DebitType();
            for (var i = 0; i < dr.FieldCount; i++)
            {
                string name;
                if ((name = dr.GetName(i)) != null)
                {
                    if (name == "debittypeid")
                    {
                        debitType.Id = (long) dr[i];
                        continue;
                    }
                    if (name == "name")
                    {
                        debitType.Name = (string)dr[i];
                        continue;
                    }
                    if (name == "note")
                    {
                        debitType.Note = (string)dr[i];
                        continue;
                    }
                    if (name == "code")
                    {
                        debitType.Code = (long) dr[i];
                        continue;
                    }
                    if (name == "is_base")
                    {
                        debitType.IsBase = (bool) dr[i];
                        continue;
                    }
                    if (name == "group_id")
                    {
                        debitType.GroupId = (long) dr[i];
                        continue;
                    }
                    // IsObsolete has no matching column here, so instances read this way keep it
                    // false.
                    if (name == "ishasrelationship")
                    {
                        debitType.IsHasRelationship = (bool) dr[i];
                        continue;
                    }
                    if (name == "debittype_relationships_quantity")
                    {
                        debitType._debittypeRelationshipsQuantity = (long) dr[i];
                        continue;
                    }
                }
            }
            return debitType;
        }

        public string Name { get; set; }

        public string Note { get; set; }

        public long Code { get; set; }

        public bool IsBase { get; set; }

        public bool IsObsolete { get; set; }

        public long GroupId { get; set; }

        public bool IsHasRelationship { get; set; }

        public long Debittype_Relationships_Quantity
        {
            get
            {
                return this._debittypeRelationshipsQuantity;
            }
        }

        /// <summary>
        /// Returns a new instance on each call, so callers may modify it without affecting later
        /// calls.
        /// </summary>
        public static DebitType NoDebitType
        {
            get
            {
                return new DebitType
                {
                    Name = "Без типа"
                };
            }
        }

        public override object Clone()
        {
            return new DebitType(this);
        }

        /// <summary>
        /// Delegates to ==, which ties equality to the base comparison plus Id, Name and Code.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is DebitType) && (this == ((DebitType)obj));
        }

        public override int GetHashCode()
        {
            // Mixes the same fields that == compares (id, Name, Code) into the base hash,
            // multiplying by 397 between steps.
            var hashCode = base.GetHashCode();
            hashCode = (hashCode * 397) ^ base.Id.GetHashCode();
            hashCode = (hashCode * 397) ^ this.Name.GetHashCode();
            return ((hashCode * 397) ^ this.Code.GetHashCode());
        }

        public static bool operator ==(DebitType obj1, DebitType obj2)
        {
            if (((VersionedBusinessObject)obj1) == ((VersionedBusinessObject)obj2))
            {
                // Reached only when the base comparison has already succeeded; a null obj1 then
                // counts as equal without any member access.
                if ((object)obj1 == null)
                {
                    return true;
                }
                // Two instances that differ only in Note, IsBase or GroupId pass this check.
                if ((obj1.Id == obj2.Id) && (obj1.Name == obj2.Name))
                {
                    return (obj1.Code == obj2.Code);
                }
            }
            return false;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(DebitType obj1, DebitType obj2)
        {
            return !(obj1 == obj2);
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
