/*
 * Describes a house characteristic: a material or house type with a name, a note and two flags,
 * one for wall material and one for obsolete entries. It derives from BusinessObject and has no
 * version. GetObjFromDataReader reads its fields from named columns of the current row. Equality
 * and hashing depend only on the base comparison and Id, so Name, Note and both flags never affect
 * whether two instances are equal.
 */
#region

using System;
using System.Data;
using System.Diagnostics;

#endregion

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// ХАРАКТЕРИСТИКА ДОМА: Тип дома
    /// </summary>
    public sealed class MaterialType : BusinessObject
    {
        #region Constructors

        /// <summary>
        /// Uses id -1 for an object not yet read from a row. Name and Note start empty rather than
        /// null, here and in the id constructor.
        /// </summary>
        public MaterialType()
            : base(-1)
        {
            Name = string.Empty;
            Note = string.Empty;
        }

        public MaterialType(long id)
            : base(id)
        {
            Name = string.Empty;
            Note = string.Empty;
        }

        /// <summary>
        /// Copies all four properties this class declares. Clone returns an object built by this
        /// constructor.
        /// </summary>
        public MaterialType(MaterialType obj)
            : base(obj)
        {
            Name = obj.Name;
            Note = obj.Note;
            IsWallOfHouse = obj.IsWallOfHouse;
            IsObsolete = obj.IsObsolete;
        }

        /// <summary>
        /// Matches columns by name and ignores the rest. The bool casts need boolean column values;
        /// a DBNull in any matched column throws InvalidCastException.
        /// </summary>
        public static MaterialType GetObjFromDataReader(IDataReader dr)
        {

            var document = new MaterialType();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "material_type_id":
                        document.Id = (long)dr[i];
                        break;
                    case "name":
                        document.Name = (string)dr[i];
                        break;
                    case "note":
                        document.Note = (string)dr[i];
                        break;
                    case "is_wall_of_house":
                        document.IsWallOfHouse = (bool)dr[i];
                        break;
                    case "is_obsolete":
                        document.IsObsolete = (bool)dr[i];
                        break;

                }
            }

            return document;
        }

        #endregion

        #region Properties

        public string Name { get; set; }

        public bool IsObsolete { get; set; }

        public bool IsWallOfHouse { get; set;  }

        public string Note { get; set; }

        #endregion

        #region Methods

        #region Clone

        public override object Clone()
        {
            return new MaterialType(this);
        }

        #endregion

        #region Overrides of Object

        /// <summary>
        ///     Определяет, равен ли заданный объект <see cref="System.Object"/> текущему объекту.
        /// </summary>
        /// <returns>
        ///     Значение true, если заданный объект равен текущему объекту; в противном случае — значение false.
        /// </returns>
        /// <param name="obj">Объект, который необходимо сравнить с текущим объектом. </param><filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            return (obj is MaterialType && this == (MaterialType)obj);
        }

        /// <summary>
        /// Играет роль хэш-функции для определённого типа.
        /// </summary>
        /// <returns>
        /// Хэш-код для текущей структуры <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = base.GetHashCode();
                // Only Id is folded into the base hash, with multiply-by-397 and XOR under
                // unchecked overflow. This matches the Id-only comparison in ==.
                result = (result * 397) ^ Id.GetHashCode();
                return result;
            }
        }

        #endregion

        #region Operators

        //  --  сравнение "=="
        public static bool operator ==(MaterialType obj1, MaterialType obj2)
        {
            if ((BusinessObject)obj1 == (BusinessObject)obj2) //-  вызов операции сравнения объекта предка
            {
                // After the base check passes, a null obj1 returns true without dereferencing.
                // ReferenceEquals keeps this from calling this operator again.
                if (ReferenceEquals(obj1, null)) return true;

                // Two instances with the same Id but different names or flags compare equal.
                return obj1.Id == obj2.Id;
            }

            return false;
        }

        //  -- сравнение "!="
        [DebuggerStepThrough]
        public static bool operator !=(MaterialType obj1, MaterialType obj2)
        {
            return !(obj1 == obj2);
        }

        public override string ToString()
        {
            // Displays just the name, empty for an object built by a constructor and never filled
            // from a row.
            return Name;
        }
        #endregion

        #endregion

    }
}
