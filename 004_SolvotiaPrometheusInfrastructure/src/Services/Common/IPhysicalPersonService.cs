using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Провайдер информации о физическом лице c 8788
    /// </summary>
    public interface IPhysicalPersonService : ISearchObjectService
    {
        /// <summary>
        /// Метод получения информации о физическом лице[8788]
        /// </summary>
        /// <param name="id">Первичный ключ</param>
        PhysicalPerson GetPhysicalPerson(long id);

        /// <summary>
        /// Метод получения информации о всех плательщиках в ЛС[8788]
        /// </summary>
        /// <param name="id">Первичный ключ</param>
        List<PhysicalPerson> GetPhysicalPerson4Account(long id);

        /// <summary>
        /// Метод сохранения записи физлица[8788]
        /// </summary>
        /// <param name="physicalPerson">экземпляр объекта PhysicalPerson</param>
        string SavePhysicalPerson(PhysicalPerson physicalPerson);

        /// <summary>
        /// Метод обновления полного имени физлицаФИО[8788]
        /// </summary>
        /// <param name="physicalPersonId">Первичный ключ</param>
        /// <param name="surname">Фамилия</param>
        /// <param name="name">Имя</param>
        /// <param name="middleName">Отчество</param>
        long UpdatePhysicalPerson_FullName(long physicalPersonId, string surname, string name, string middleName);

        /// <summary>
        /// Метод удаления физлица[8788]
        /// </summary>
        /// <param name="physiscalPersonId">Первичный ключ</param>
        string DeletePhysiscalPerson(long physiscalPersonId);

        #region История
        /// <summary>
        /// Получение списка истории по первичному ключу[8788]
        /// </summary>
        /// <param name="accountId">Первичный ключ</param>
        List<PhysicalPersonHistory> GetPhysicalPersonHistory(long accountId);

        /// <summary>
        /// Метод добавления записи в историю PhysicalPerson_hst[8788]
        /// </summary>
        /// <param name="personHistory">(фильтры)экземпляр объекта PhysicalPersonHistory</param>
        bool AddPhysicalPersonHistory(PhysicalPersonHistory personHistory);

        /// <summary>
        /// Метод отката истории по записям PhysicalPerson_hst[8788]
        /// </summary>
        /// <param name="accountId">Первичный ключ записи PhysicalPerson_hst</param>
        string RollbackPhysicalPersonHistory(long accountId);
        #endregion

        #region Работа
        /// <summary>
        /// Метод сохранения записи работы[8788]
        /// </summary>
        /// <param name="departmentJob">(фильтры)экземпляр объекта DepartmentJob</param>
        string SaveDepartmentjob(DepartmentJob departmentJob);

        /// <summary>
        /// Метод поиска записей работы по фильтрам[8788]
        /// </summary>
        /// <param name="departmentJob">(фильтры)экземпляр объекта DepartmentJob</param>
        List<DepartmentJob> GetDepartmentJobByFilter(DepartmentJob departmentJob);

        /// <summary>
        /// Метод получения работы конкретного физлица[8788]
        /// </summary>
        /// <param name="physicalPerson">Экземпляр объекта PhysicalPerson</param>
        DepartmentJob GetDepartmentJobByPhysicalPerson(PhysicalPerson physicalPerson);

        #endregion

        #region Связки физлицо-работа

        /// <summary>
        /// Метод сохранения записи связки физлицо-работа[8788]
        /// </summary>
        /// <param name="physicalPersonJob">(фильтры)PhysicalPersonJob</param>
        string SavePhysicalPersonJob(PhysicalPersonJob physicalPersonJob);

        /// <summary>
        /// Метод удаления записи связки физлицо-работа[8788]
        /// </summary>
        /// <param name="physicalPersonJob">Экземпляр объекта PhysicalPersonJob</param>
        string DeletePhysicalPersonJob(PhysicalPersonJob physicalPersonJob);

        /// <summary>
        /// Метод получения записи связки физлицо-работа[8788]
        /// </summary>
        /// <param name="physicalPerson">Экземпляр объекта PhysicalPerson </param>
        PhysicalPersonJob GetPhysicalpersonJobLink(PhysicalPerson physicalPerson);
        #endregion


    }
}
