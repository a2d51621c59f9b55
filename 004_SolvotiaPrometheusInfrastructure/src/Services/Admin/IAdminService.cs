using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Audit;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Microsoft.Practices.CompositeUI.Services;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Admin
{
    /// <summary>
    /// Интерфейс сервиса администрирования
    /// </summary>
    public interface IAdminService : IAuthenticationService
    {
        #region Utilities

        /// <summary>
        /// Добавляет элемент в конец массива
        /// </summary>
        /// <typeparam name="T">Тип элементов массива</typeparam>
        /// <param name="oldArray">Исходный массив</param>
        /// <param name="newValue">Добавляемый эллемент</param>
        /// <returns>Новый массив</returns>
        T[] ArrayAppend<T>(T[] oldArray, T newValue);

        /// <summary>
        /// Удаляет элемент из массива,
        /// возвращает новый массив
        /// </summary>
        /// <param name="oldArray">массив</param>
        /// <param name="newValue">элемент удаления из массива</param>
        /// <returns>новый массив</returns>
        T[] ArrayDrop<T>(T[] oldArray, T newValue);

        /// <summary>
        /// Преобразует любой список в таблицу Таблицу
        /// </summary>
        /// <typeparam name="T">тип списка</typeparam>
        /// <param name="ieList">устанавливаемый список, который надо привести к типу таблица</param>
        /// <param name="ok">признак результата работы метода</param>
        /// <returns>таблица, сформированная на основе списка</returns>
        DataTable ToDataTable<T>(IEnumerable<T> ieList, out Boolean ok);

        #endregion

        #region Roles

        /// <summary>
        /// Определяет максимальный уровень привелегий роли
        /// </summary>
        /// <param name="roleName">имя проверяемой роли</param>
        /// <returns>отношение уровня привелегий</returns>
        GrantLevel GetMaximumGrantLevel(string roleName);

        #endregion

        #region Privileges

        /// <summary>
        /// Получает список привелегий определённой роли
        /// </summary>
        /// <param name="roleName">Имя роли</param>
        /// <param name="relationType">тип отношений</param>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <param name="schemaName">имя схемы, выводит только по одной схеме</param> 
        /// <returns>Список отношений</returns>
        IEnumerable<GrantRelation> GetGrantRelations(string roleName, ERelationType relationType, out Boolean ok,
                                                     String schemaName = "");

        /// <summary>
        /// Делает отношение привилегированным
        /// </summary>
        /// <param name="grantRelation">привилегируемое отношение</param>
        /// <param name="roleName">привилегируемая роль</param>
        /// <param name="ok">признак удачного выполнения метода</param>
        /// <returns>Привилегированное отношение</returns>
        GrantRelation GrantRelationApply(GrantRelation grantRelation, string roleName, out Boolean ok);

        /// <summary>
        /// Делает отношение привилегированным по атрибутам
        /// </summary>
        /// <param name="grantRelation">привилегируемое отношение</param>
        /// <param name="paramType">атрибут пр</param>
        /// <param name="roleName">привилегируемая роль</param>
        /// <param name="ok">признак удачного выполнения метода</param>
        /// <returns>Привилегированное отношение</returns>
        GrantRelation GrantRelationParamsApply(GrantRelation grantRelation, ERelationParamether paramType,
                                               string roleName, out Boolean ok);

        #endregion

        #region Prometheus Roles

        /// <summary>
        /// Получение списка ролей
        /// </summary>
        /// <param name="roleType">тип роли</param>
        /// <param name="roleName">имя роли</param>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <returns>Список ролей</returns>
        IEnumerable<PrometheusRole> GetRoles(out Boolean ok, ERoleType roleType = ERoleType.rtRole, String roleName = "");

        /// <summary>
        /// Получение списка схем
        /// </summary>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <returns>Список схем</returns>
        IEnumerable<PrometheusSchema> GetSchemas(out Boolean ok);

        /// <summary>
        /// Отдает описание функции
        /// </summary>
        /// <param name="funcOid">id функции</param>
        /// <param name="ok">выполнена ли операция успешно</param>
        /// <returns>объект описания функции</returns>
        FuncOption GetFuncOptions(long funcOid, out Boolean ok);

        /// <summary>
        /// Является ли роль суперроли
        /// </summary>
        /// <param name="roleType">тип роли</param>
        /// <param name="roleName">имя роли</param>
        /// <returns>true или false </returns>
        Boolean IsSuperUser(ERoleType roleType, String roleName);

        /// <summary>
        /// Является ли user суперроли
        /// </summary>
        /// <param name="user">пользователь</param>
        /// <returns>true или false </returns>
        Boolean IsSuperUser(PrometheusUser user);

        /// <summary>
        /// позволяет выбрать пользователя из адресной книги
        /// </summary>
        /// <param name="window">окно, вызывающее метод</param>
        /// <param name="userAccount">выбранный пользователь ( нулл при нажатии "отмена" )</param>
        /// <param name="userDescription"> описание выбранного пользователя </param>
        /// <returns>нажата ли была кнопка "ок" при выборе пользователя</returns>
        Boolean ChooseAccount(IWin32Window window, out string userAccount, out string userDescription);

        /// <summary>
        /// позволяет выбрать пользователей из адресной книги
        /// </summary>
        /// <param name="window">окно, вызывающее метод</param>
        /// <param name="accountGroup">выбранные пользователя серез запятую( нулл при нажатии "отмена" )</param>
        /// <returns>нажата ли была кнопка "ок" при выборе пользователя</returns>
        Boolean ChooseGroupAccounts(IWin32Window window, out string accountGroup);

        /// <summary>
        /// зарегистрирован ли пользователь в Прометее
        /// </summary>
        /// <param name="user">пользователь</param>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <param name="testMode">режим согласования пользователя - базовая или активная лицевая модель</param>
        /// <returns>true или false </returns>
        Boolean IsRegistered(PrometheusUser user, out Boolean ok, ETestMode testMode);

        /// <summary>
        /// удаление роли
        /// </summary>
        /// <param name="roleName">имя роли</param>
        /// <param name="roleType">тип роли</param>
        /// <returns>удача или неудача</returns>
        Boolean DropRole(string roleName, ERoleType roleType);

        /// <summary>
        /// применение роли
        /// </summary>
        /// <param name="role">объект роли</param>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <param name="withAdmin">добавить ли права администрирования</param>
        /// <returns>значение роли из базы данных</returns>
        PrometheusRole ApplyRole(PrometheusRole role, out Boolean ok, Boolean withAdmin = false);

        #endregion

        #region GrantRelations

        /// <summary>
        /// применение привелегий вида: увидеть, добавить, удалить, изменить
        /// </summary>
        /// <param name="query">текст запроса</param>
        /// <param name="relationType">тип привелегии</param>
        /// <param name="roleName">имя роли, на которую необходимо назначить привелегию</param>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <param name="ownerOID">владельца привелегии</param>
        /// <param name="schemaName">имя схемы, в которой будем применять привелегию</param>
        /// <returns>привелегии</returns>
        IEnumerable<GrantRelation> GrantRelationApplyOpt(String query, ERelationType relationType, string roleName,
                                                         out Boolean ok, Int64 ownerOID, String schemaName = "");

        #endregion

        #region User

        /// <summary>
        /// Получение списка ролей по группам юзера
        /// </summary>
        /// <param name="user">Пользователь</param>
        /// <param name="ok">признак ошибки</param>
        /// <returns>список ролей</returns>
        string[] GetRolesByADUserGroups(PrometheusUser user, out Boolean ok);

        #endregion

        #region General

        /// <summary>
        /// Выполнение запроса
        /// </summary>
        /// <param name="sql"> текст запроса</param>
        /// <returns></returns>
        Boolean QueryExecute(String sql);

        #endregion

        #region Privileges Script

        /// <summary>
        /// Получение скрипта привилегий определённой роли
        /// </summary>
        /// <param name="roleName"> имя роли </param>
        /// <param name="roleType">тип роли</param>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <returns>текст скрипта</returns>
        string GetRolePrivilegesScript(string roleName, ERoleType roleType, out Boolean ok);

        /// <summary>
        /// Получение скрипта схемы привилегий Prometheus
        /// </summary>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <returns>текст скрипта</returns>
        string GetPrivilegesScript(out Boolean ok);

        #endregion

        #region Interface

        #region auth

        /// <summary>
        /// Signs the user in and reports success as the Boolean result. Because data is an out
        /// parameter, every implementation must assign it on every return path, including failure,
        /// so callers can always read it after the call. When called with no arguments, userName is
        /// an empty string and nameEnabled is true, so an empty name is a normal input here, not
        /// null.
        /// </summary>
        Boolean AuthenticateUser(out String[] data, String userName = "", Boolean nameEnabled = true);

        /// <summary>
        /// Проверка доступа к просмотру выбранных объектов
        /// </summary>
        /// <param name="viewName"> имя объекта (вьюшки) </param>
        /// <param name="roleName"> имя роли пользователя</param>
        /// <param name="roleType"> тип роли пользователя</param>
        /// <returns></returns>
        Boolean IsAllowedAccessToView(String viewName, String roleName = "",
                                             ERoleType roleType = ERoleType.rtLogin);

        /// <summary>
        /// Получение доступных для просмотра UI элементов
        /// </summary>
        /// <param name="viewName"> имя контрола считай </param>
        /// <returns></returns>
        List<ViewControlsAccess> GetViewControlsAccess(String viewName);

        /// <summary>
        /// Можно ли видеть эту функцию
        /// </summary>
        /// <param name="funcName">имя нужной фнкции</param>
        /// <returns></returns>
        Boolean IsAllowedAccessToFunction(String funcName);

        #endregion

        /// <summary>
        /// Batch form of IsAllowedAccessToView: one Boolean per view, keyed by view name. A
        /// Dictionary cannot hold the same key twice, so a name repeated in viewArray yields only
        /// one entry. Callers should look names up by key rather than expect one result per array
        /// position.
        /// </summary>
        Dictionary<string, Boolean> IsAllowedAccessToViews(String[] viewArray);

        /// <summary>
        /// Проверка существования имен объектов (нужна для борьбы с вводящими в заблуждение элементами интерфейсами)
        /// </summary>
        /// <param name="viewArray">список объектов</param>
        void VerifyExistenceViews(String[] viewArray);

        /// <summary>
        /// Проверка имение относительно существовавшей ситуации
        /// </summary>
        /// <param name="className">пришедшее имя вьюшки</param>
        /// <returns>скорректированное имя вьюшки</returns>
        String GetShortClassName(String className);

        /// <summary>
        /// Инспектирует меню на роль текущего приложения
        /// </summary>
        /// <param name="menuItem"> корневое меню</param>
        /// <returns>результат инспектирования</returns>
        Boolean InspectMenu(ToolStripMenuItem menuItem);

        #endregion

        #region Prometheus Views Access

        /// <summary>
        /// Получение списка доступа к просмотру для выбранной роли
        /// </summary>
        /// <param name="roleName">имя роли</param>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <returns>список доступных вьюшек</returns>
        IEnumerable<PrometheusViewAccess> GetPrometheusViewsAccess(string roleName, out Boolean ok);

        /// <summary>
        /// Изменение доступа для выбранной роли к выбранной вьюшке
        /// </summary>
        /// <param name="viewName">имя вьюшки</param>
        /// <param name="roleName">имя роли</param>
        /// <param name="access">true - если необходимо дать доступ к просмотру</param>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <returns>изменённая вьюшка</returns>
        PrometheusViewAccess ApplyPrometheusViewAccess(string viewName, string roleName, Boolean access, out Boolean ok);

        /// <summary>
        /// Изменение доступа для выбранной роли к списку выбранных вьюшек
        /// </summary>
        /// <param name="viewNames">список имен вьюшки</param>
        /// <param name="roleName">имя роли</param>
        /// <param name="access">true - если необходимо дать доступ к просмотру</param>
        /// <param name="ok">признак результата работы метода- разрешил ли сервер выполнить операцию</param>
        /// <returns>изменённый список вьюшек для указанной роли</returns>
        IEnumerable<PrometheusViewAccess> ApplyPrometheusViewsAccess(string[] viewNames, string roleName, Boolean access,
                                                                     out Boolean ok);

        #endregion

        /// <summary>
        /// Follows the same out ok convention as the other privilege reads: ok tells whether the
        /// server allowed the operation. The returned sequence is read for the given role and
        /// funcOID, so callers should check ok before trusting an empty result.
        /// </summary>
        IEnumerable<GrantRelation> GetFuncDependences(string roleName, long funcOID, out Boolean ok);
        /// <summary>
        /// objOID is required and comes before the optional viewName, which defaults to an empty
        /// string. A call that omits viewName therefore passes "" rather than null. ok is set as in
        /// the other privilege queries.
        /// </summary>
        IEnumerable<HasPrivilege> GetExistsGrantsToMeta(string roleName, out Boolean ok, long objOID, string viewName = "");
    }
}
