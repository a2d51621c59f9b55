using System;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Представляет экземпляр версированного бизнес-объекта
    /// (бизнес-объекта со сроком хранения).
    /// </summary>
    public abstract class VersionedBusinessObject : BusinessObject
    {
        /// <summary>
        /// Получает или задает версию объекта.
        /// </summary>
        public DateTime Version { get; set; }
        
        /// <summary>
        /// Получает или задает имя пользователя, который изменил версию объекта.
        /// </summary>
        public string EventUser { get; set; }

        /// <summary>
        /// Создает и инициализирует экземпляр типа <see cref="VersionedBusinessObject"/>.
        /// </summary>
        protected VersionedBusinessObject()
            : this(DateTime.Now)
        {
        }

        /// <summary>
        /// Создает и инициализирует экземпляр типа <see cref="VersionedBusinessObject"/>.
        /// </summary>
        /// <param name="version">Версия бизнес-объекта </param>
        protected VersionedBusinessObject(DateTime version)
        {
            // The parameterless constructor reaches here through DateTime.Now, and the base
            // default leaves Id at InvalidId with Content Main.
            Version = version;
            EventUser = string.Empty;
        }

        /// <summary>
        /// Создает и инициализирует экземпляр типа <see cref="VersionedBusinessObject"/>.
        /// </summary>
        /// <param name="id">Идентификатор бизнес-объекта.</param>
        protected VersionedBusinessObject(long id)
            : base(id)
        {
            // Version is not set here and stays default(DateTime).
            EventUser = string.Empty;
        }

        /// <summary>
        /// Создает и инициализирует экземпляр типа <see cref="VersionedBusinessObject"/>.
        /// </summary>
        /// <param name="version">Версия бизнес-объекта </param>
        /// <param name="id">Идентификатор бизнес-объекта.</param>
        protected VersionedBusinessObject(DateTime version, long id)
            : base(id)
        {
            // EventUser is not set here and stays null.
            Version = version;
        }

        /// <summary>
        /// Создает и инициализирует экземпляр типа <see cref="VersionedBusinessObject"/>.
        /// </summary>
        /// <param name="obj">Объект, значения свойств которого будут
        /// скопированы в создаваемый класс.</param>
        protected VersionedBusinessObject(VersionedBusinessObject obj)
            : base(obj)
        {
            // Runs after the base copy of Id, State and Content.
            Version = obj.Version;
            EventUser = obj.EventUser;
        }

        /// <summary>
        /// Сравнивает текущий экземпляр с указанным объектом <see cref="object"/>.
        /// </summary>
        /// <param name="obj">Объект, с которым сравнивается текущий экземпляр.</param>
        /// <returns>Положительное число, если текущий объект больше переданного 
        /// объекта, 0 - если они равны, отрицательное число - если меньше.</returns>
        public override int CompareTo(object obj)
        {
            if (obj is VersionedBusinessObject)
            {
                // Id decides first, and Version only breaks ties. Example: two objects with Id 7
                // sort by Version, earlier first.
                var baseComp = base.CompareTo(obj);

                if (baseComp != 0)
                {
                    return baseComp;
                }

                return Version.CompareTo(((VersionedBusinessObject)obj).Version);
            }

            // A plain BusinessObject or null argument lands here. The exception type is
            // ArithmeticException, unlike the base ArgumentException.
            throw new ArithmeticException(@"Argument is not VersionedBusinessObject.");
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
            // Routes to the versioned == operator, so Version counts. The inherited
            // Equals(BusinessObject) is not overridden and ignores Version.
            return obj is VersionedBusinessObject && this == (VersionedBusinessObject)obj;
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
            // Adds Version to the base hash to match Equals(object), which also compares Version.
            return (base.GetHashCode() * 397) ^ Version.GetHashCode();
        }

        /// <summary>
        /// Определяет равны ли объекты.
        /// </summary>
        /// <param name="obj1">Первый объект.</param>
        /// <param name="obj2">Второй объект.</param>
        /// <returns>true, если первый объект равен второму, в противном случае - false.</returns>
        public static bool operator ==(VersionedBusinessObject obj1, VersionedBusinessObject obj2)
        {
            // The casts select the base operator. It checks null, Id, State and Content, and gives
            // false when exactly one side is null.
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                if ((object)obj1 == null)
                {
                    // Both sides null, since the base operator passed them as equal.
                    return true;
                }
                // DateTime equality compares ticks only and ignores Kind.
                return obj1.Version == obj2.Version;
            }
            return false;
        }

        /// <summary>
        /// Определяет не равны ли объекты.
        /// </summary>
        /// <param name="obj1">Первый объект.</param>
        /// <param name="obj2">Второй объект.</param>
        /// <returns>true, если первый объект не равен второму, в противном случае - false.</returns>
        [DebuggerStepThrough]
        public static bool operator !=(VersionedBusinessObject obj1, VersionedBusinessObject obj2)
        {
            return !(obj1 == obj2);
        }
    }
}
