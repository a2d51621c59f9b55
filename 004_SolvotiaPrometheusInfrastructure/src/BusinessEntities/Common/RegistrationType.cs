/*
 * Holds a registration type row with an Id, a name and a group id, and supports reading, copying
 * and value equality. GetObjFromDataReader builds an instance from the current row of a data
 * reader. The property setters mark the object Modified, and Clone goes through the copy
 * constructor. Equality first defers to the BusinessObject comparison and then also requires equal
 * names, and the hash mixes the base hash with the name.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    using System;
    using System.Data;

    public sealed class RegistrationType : BusinessObject
    {
        public static int Permanent = 1;
        public static int Temporary = 2;
        public static int TemporaryAbsent = 3;
        private string name = string.Empty;
        private long groupId;

        public RegistrationType(long id)
        {
            Id = id;
            name = "";
            groupId = -1;
        }

        /// <summary>
        /// Leaves name empty and groupId at its default 0, unlike the id constructor, which sets
        /// -1.
        /// </summary>
        public RegistrationType()
            : base(-1)
        {
        }

        public RegistrationType(RegistrationType obj) : base(obj)
        {
            name = obj.name;
            groupId = obj.groupId;
        }

        /// <summary>
        /// Matches columns by name, so column order does not matter and unknown columns are
        /// skipped. The casts unbox directly, so registrationtypeid must arrive as a boxed long and
        /// name as a string, and a NULL in either throws InvalidCastException. A NULL groupid
        /// becomes -1. Name goes through its setter, so a freshly read object ends with State
        /// Modified, while Id and groupId are written straight to their fields.
        /// </summary>
        public static RegistrationType GetObjFromDataReader(IDataReader dr)
        {
            RegistrationType result = new RegistrationType();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "registrationtypeid":
                        result.Id = (long) dr[i];
                        break;
                    case "groupid":
                        result.groupId = dr[i] == DBNull.Value ? -1 : (long) dr[i];
                        break;
                    case "name":
                        result.Name = (string) dr[i];
                        break;
                }
            }

            return result;
        }

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                State = State.Modified;
            }
        }

        public long GroupId
        {
            get { return groupId; }
            set
            {
                groupId = value;
                State = State.Modified;
            }
        }

        #region IClonable Members
        public override object Clone()
        {
            return new RegistrationType(this);
        }
        #endregion

        #region Object Members

        public override bool Equals(object obj)
        {
            return (obj is RegistrationType) && (this == (RegistrationType)obj);
        }

        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            hashCode = (hashCode*397) ^ (name != null ? name.GetHashCode() : 0);
            return hashCode;
        }

        public static bool operator ==(RegistrationType obj1, RegistrationType obj2)
        {
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
                return (object)obj1 == null || obj1.name == obj2.name;
            return false;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(RegistrationType obj1, RegistrationType obj2)
        {
            return !(obj1 == obj2);
        }

        public override string ToString()
        {
            return name;
        }

        #endregion
    }
}
