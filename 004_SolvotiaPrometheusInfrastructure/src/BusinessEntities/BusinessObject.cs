using System;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities
{
    /// <summary>
    /// Представляет экземпляр бизнес-объекта.
    /// </summary>
    public abstract class BusinessObject : ICloneable, IComparable
    {
        /// <summary>
        /// Недопустимый идентификатор объекта
        /// </summary>
        public const long InvalidId = -1L;

        /// <summary>
        /// Клонирует текущий объект
        /// </summary>
        /// <returns>Клон объекта</returns>
        /// <remarks>A class without its own Clone gets a shallow copy of all its fields.</remarks>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Получает или задает идентификатор объекта
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Получает или задает состояние объекта.
        /// </summary>
        public State State { get; set; }

        /// <summary>
        /// Получает или задает тип объекта
        /// </summary>
        public Content Content { get; set; }

        /// <summary>
        /// Получает значение, указывающее является ли объект новым по
        /// сравнению с предыдущей версией в базе данных.
        /// </summary>
        public bool IsNew
        {
            // True only while Id still holds InvalidId (-1), as the parameterless constructor
            // leaves it.
            get { return Id == InvalidId; }
        }
        
        /// <summary>
        /// Создает и инициализирует экземпляр типа <see cref="BusinessObject"/>.
        /// </summary>
        [DebuggerStepThrough]
        protected BusinessObject()
            : this(InvalidId)
        {
        }

        /// <summary>
        /// Создает и инициализирует экземпляр типа <see cref="BusinessObject"/>.
        /// </summary>
        /// <param name="id">Идентификатор бизнес-объекта.</param>
        [DebuggerStepThrough]
        protected BusinessObject(long id)
        {
            // State always starts as New, even when a stored id is given.
            Id = id;
            State = State.New;
            // Content depends only on the id: InvalidId gives Empty, and any real id gives OnlyId.
            Content = id == InvalidId ? Content.Empty : Content.OnlyId;
        }

        /// <summary>
        /// Создает и инициализирует экземпляр типа <see cref="BusinessObject"/>.
        /// </summary>
        /// <param name="obj">Объект, значения свойств которого будут
        /// скопированы в создаваемый класс.</param>
        protected BusinessObject(BusinessObject obj)
        {
            // A null obj throws NullReferenceException. Id, State and Content are copied
            // unchanged, so a clone keeps its source's Content.
            Id = obj.Id;
            State = obj.State;
            Content = obj.Content;
        }

        /// <summary>
        /// Сравнивает текущий экземпляр с указанным объектом <see cref="object"/>.
        /// </summary>
        /// <param name="obj">Объект, с которым сравнивается текущий экземпляр.</param>
        /// <returns>Положительное число, если текущий объект больше переданного 
        /// объекта, 0 - если они равны, отрицательное число - если меньше.</returns>
        public virtual int CompareTo(object obj)
        {
            // Null and non-BusinessObject arguments fall through to the ArgumentException below.
            if (obj is BusinessObject)
            {
                var businessObj = (BusinessObject) obj;
                // Ordering uses Id alone, so two objects differing only in State or Content
                // compare as 0 while Equals returns false. Example: Id 5 vs Id 3 gives res 2 and a
                // result of 1.
                var res = Id - businessObj.Id;
                if (res > 0)
                {
                    return 1;
                }

                if (res < 0)
                {
                    return -1;
                }

                if (res == 0)
                {
                    return 0;
                }
            }
            throw new ArgumentException(@"Argument is not BusinessObject.");
        }

        /// <summary>
        /// Определяет, равен ли заданный объект текущему объекту.
        /// </summary>
        /// <returns>
        /// true, если указанный объект равен текущему объекту; в противном случае — false.
        /// </returns>
        /// <param name="obj">Объект, который требуется сравнить с текущим объектом. 
        /// </param>
        [DebuggerStepThrough]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Any object that is not a BusinessObject is unequal. Otherwise the typed overload
            // decides.
            return obj is BusinessObject && Equals((BusinessObject) obj);
        }

        /// <summary>
        /// Определяет, равен ли заданный объект текущему объекту.
        /// </summary>
        /// <returns>true, если указанный объект равен текущему объекту; в противном случае — false.</returns>
        /// <param name="other">Объект, который требуется сравнить с текущим объектом. </param>
        [DebuggerStepThrough]
        public bool Equals(BusinessObject other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Id, State and Content must all match, so the same Id as Main and as Copy is unequal.
            return other.Id == Id
                && other.State.Equals(State)
                && other.Content.Equals(Content);
        }

        /// <summary>
        /// Служит хэш-функцией для определенного типа. Пригоден для использования в алгоритмах 
        /// хеширования и структур данных, таких как хэш-таблица.
        /// </summary>
        /// <returns>
        /// Хэш-код для текущего объекта.
        /// </returns>
        [DebuggerStepThrough]
        public override int GetHashCode()
        {
            var result = 0;

            // Hashes the same three fields Equals compares, so equal objects hash equally. All
            // three are settable, so changing one changes the hash.
            result = (result * 397) ^ Id.GetHashCode();
            result = (result * 397) ^ State.GetHashCode();
            result = (result * 397) ^ Content.GetHashCode();

            return result;
        }

        /// <summary>
        /// Определяет меньше ли первый объект второго.
        /// </summary>
        /// <param name="obj1">Первый объект.</param>
        /// <param name="obj2">Второй объект.</param>
        /// <returns>true, если первый объект меньше второго, в противном случае - false.</returns>
        [DebuggerStepThrough]
        public static bool operator <(BusinessObject obj1, BusinessObject obj2)
        {
            // CompareTo is virtual, so derived overrides decide here. A null obj1 throws
            // NullReferenceException, and a null obj2 throws from CompareTo.
            return obj1.CompareTo(obj2) < 0;
        }

        /// <summary>
        /// Определяет больше ли первый объект второго.
        /// </summary>
        /// <param name="obj1">Первый объект.</param>
        /// <param name="obj2">Второй объект.</param>
        /// <returns>true, если первый объект больше второго, в противном случае - false.</returns>
        [DebuggerStepThrough]
        public static bool operator >(BusinessObject obj1, BusinessObject obj2)
        {
            return obj1.CompareTo(obj2) > 0;
        }

        /// <summary>
        /// Определяет равны ли объекты.
        /// </summary>
        /// <param name="obj1">Первый объект.</param>
        /// <param name="obj2">Второй объект.</param>
        /// <returns>true, если первый объект равен второму, в противном случае - false.</returns>
        public static bool operator ==(BusinessObject obj1, BusinessObject obj2)
        {
            // Two nulls are equal.
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }

            // The casts to object keep this check from calling this operator again.
            if ((object)obj1 == null
                || (object)obj2 == null)
            {
                return false;
            }

            // Operators are chosen by compile-time type. Variables typed BusinessObject compare
            // these three fields only, even for versioned objects.
            return obj1.Id == obj2.Id
                && obj1.State == obj2.State
                && obj1.Content == obj2.Content;
        }

        /// <summary>
        /// Определяет не равны ли объекты.
        /// </summary>
        /// <param name="obj1">Первый объект.</param>
        /// <param name="obj2">Второй объект.</param>
        /// <returns>true, если первый объект не равен второму, в противном случае - false.</returns>
        [DebuggerStepThrough]
        public static bool operator !=(BusinessObject obj1, BusinessObject obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Определяет меньше либо равен первый объект второму.
        /// </summary>
        /// <param name="obj1">Первый объект.</param>
        /// <param name="obj2">Второй объект.</param>
        /// <returns>true, если первый объект меньше либо равен второму, в противном случае - false.</returns>
        [DebuggerStepThrough]
        public static bool operator <=(BusinessObject obj1, BusinessObject obj2)
        {
            return obj1.CompareTo(obj2) <= 0;
        }

        /// <summary>
        /// Определяет больше либо равен первый объект второму.
        /// </summary>
        /// <param name="obj1">Первый объект.</param>
        /// <param name="obj2">Второй объект.</param>
        /// <returns>true, если первый объект больше либо равен второму, в противном случае - false.</returns>
        [DebuggerStepThrough]
        public static bool operator >=(BusinessObject obj1, BusinessObject obj2)
        {
            return obj1.CompareTo(obj2) >= 0;
        }
    }
}
