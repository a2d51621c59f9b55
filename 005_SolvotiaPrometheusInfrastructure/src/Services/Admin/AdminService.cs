/*
 * Wraps the stored functions in the PostgreSQL "admin" schema behind a service that the client
 * uses to manage roles, privileges, per-view access and user sign-in. Almost every database method
 * follows the same path: it builds a command through GetAdminCommand, adds positional parameters
 * in the order the function expects, and then either reads rows into business objects with
 * GetObjectsFromDataReader or reads a single value with ExecuteScalar. Failures are caught, shown
 * through ShowError or Informant, and reported as a false ok flag or a null or default result, so
 * callers must check ok rather than rely on exceptions. Sign-in runs Authenticate, which calls
 * IsRegistered, which calls GetRoles, GetRolesByADUserGroups and possibly ApplyRole, in that
 * order, and then fills grant level and participation on CurrentUser. Active Directory pickers and
 * the Demo setting read through AppIsDemo decide whether the local machine or the enterprise
 * domain is searched, and whether a login dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Microsoft.Practices.CompositeUI.Services;
using Npgsql;
using Tulpep.ActiveDirectoryObjectPicker;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Admin
{
  /// <summary>
  /// Конкретная реализация сервиса администрирования.
  /// </summary>
  public class AdminService: BasePrometheusService, IAdminService, IAuthenticationService
  {
    /// <summary>
    /// Schema prefix shared by every function call this service makes, so all commands resolve
    /// inside the "admin" schema.
    /// </summary>
    private const string PgSchemaName = "admin";

    /// <summary>
    /// Возвращает команду для вызова функций, расположенных в схеме admin БД.
    /// </summary>
    /// <param name="funcName">Имя функции.</param>
    /// <returns>Команда для выполнения функции из схемы admin.</returns>
    private NpgsqlCommand GetAdminCommand(string funcName)
    {
      // Builds the qualified name as "schema.function", for example "admin.roles_get", and leaves
      // parameter binding to the caller, which must add parameters in the order the stored
      // function declares them.
      return GetStoredProcCommand(string.Format("{0}.{1}", PgSchemaName, funcName));
    }

    /// <summary>
    /// Добавить в конец массива новое значение.
    /// </summary>
    /// <typeparam name="T">Тип значения.</typeparam>
    /// <param name="oldArray">Исходный массив.</param>
    /// <param name="newValue">Новое значение.</param>
    /// <returns>Увеличенный на единицу массив.</returns>
    public T[] ArrayAppend<T>(T[] oldArray, T newValue)
    {
      // A null array is treated as empty, so ArrayAppend(null, 5) returns a one-element array
      // holding 5.
      if (oldArray == null)
      {
        oldArray = new T[0];
      }

      // A new array is always allocated, so the input is never modified; appending to {1, 2}
      // yields a fresh {1, 2, 3}.
      T[] newArray = new T[oldArray.Length + 1];

      for (int i = 0; i < oldArray.Length; i++)
      {
        newArray[i] = oldArray[i];
      }

      newArray[oldArray.Length] = newValue;

      return newArray;
    }

    /// <summary>
    /// Удалить заданное значение массива.
    /// </summary>
    /// <typeparam name="T">Тип значения.</typeparam>
    /// <param name="oldArray">Исходный массив.</param>
    /// <param name="oldValue">Заданное значение.</param>
    /// <returns>Уменьшенный на единицу массив.</returns>
    public T[] ArrayDrop<T>(T[] oldArray, T oldValue)
    {
      // The result is sized one shorter than the input, so callers must pass an array that holds
      // oldValue exactly once, and oldValue must not be null because Equals is called on it; every
      // equal element is skipped, so {1, 2, 3} without 2 gives {1, 3}.
      T[] newArray = new T[oldArray.Length - 1];
      int i = 0;

      foreach (T _i in oldArray)
      {
        if (!oldValue.Equals(_i))
        {
          newArray[i] = _i;
          i++;
        }
      }

      return newArray;
    }

    /// <summary>
    /// Конвертировать коллекцию в таблицу данных.
    /// </summary>
    /// <typeparam name="T">Тип коллекции.</typeparam>
    /// <param name="ieList">Коллекция.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Таблица данных.</returns>
    public DataTable ToDataTable<T>(IEnumerable<T> ieList, out bool ok)
    {
      // ok stays false unless a collection was actually supplied; the table schema is still built,
      // so a null list yields an empty table with the right columns.
      ok = false;

      DataTable retVal = new DataTable(typeof (T).Name);
      PropertyInfo[] pi = typeof(T).GetProperties();

      foreach (PropertyInfo info in pi)
      {
        Type propType = info.PropertyType;

        // Nullable property types are unwrapped because a DataColumn needs the underlying type; an
        // int? property becomes an Int32 column that accepts DBNull.
        if (propType.IsGenericType && propType.GetGenericTypeDefinition() == typeof(Nullable<>))
        {
          propType = propType.GetGenericArguments()[0];
        }

        // DateTime columns are declared as strings so that the row loop can store a formatted
        // short date or an empty string instead of a date value.
        if (propType == typeof (DateTime))
        {
          propType = typeof(string);
        }

        retVal.Columns.Add(new DataColumn(info.Name, propType));
      }

      if (ieList != null)
      {
        foreach (T item in ieList)
        {
          DataRow dr = retVal.NewRow();

          foreach (PropertyInfo info in pi)
          {
            // Tests the property's declared type, not the unwrapped column type, so both DateTime
            // and DateTime? properties take the string-formatting path.
            if (info.PropertyType == typeof(DateTime) || info.PropertyType == typeof(DateTime?))
            {
              string v = "";
              // A null date is replaced by the current time, which the next test always blanks, so
              // null dates end up as empty strings.
              DateTime dtValue = (DateTime)(info.GetValue(item, null) == null ? DateTime.Now : info.GetValue(item, null));

              // Dates that fall on today or in year 1, 1900 or 3001 are written as empty; for
              // example 15 March 2020 becomes its short date string, while a default DateTime
              // (year 1) stays blank.
              if ((dtValue.ToShortDateString() != DateTime.Now.ToShortDateString()) &&
                (dtValue.Year != 1) &&
                (dtValue.Year != 1900) &&
                (dtValue.Year != 3001))
              {
                v = dtValue.ToShortDateString();
              }

              // The string is stored under the property name, matching the column created for it
              // in the schema loop.
              dr[info.Name] = v;
            }
            else
            {
              // Null property values become DBNull.Value because a DataRow cannot hold a CLR null
              // in a typed column.
              dr[info.Name] = info.GetValue(item, null) == null ? (object)DBNull.Value : info.GetValue(item, null);
            }
          }

          retVal.Rows.Add(dr);
        }

        // Reached only when the list was non-null, so ok also reports that rows were populated,
        // even if there were zero items.
        ok = true;
      }

      return retVal;
    }

    /// <summary>
    /// Выполнить произвольный SQL.
    /// </summary>
    /// <param name="sql">Произвольный SQL.</param>
    /// <returns>Флаг успешного выполнения операции.</returns>
    public bool QueryExecute(string sql)
    {
      // An empty or null SQL string returns false without contacting the database.
      bool retVal = false;

      if (!string.IsNullOrEmpty(sql))
      {
        try
        {
          // The SQL text is passed as a single text parameter to admin.execute, and its scalar
          // result is read as the success flag.
          NpgsqlCommand command = GetAdminCommand("execute");
          command.Parameters.Add(SqlParameters.AddTextValue(sql));
          object s = ExecuteScalar(command);

          // A null scalar leaves the result false; any non-null value must be a boolean or the
          // cast throws, and the catch below reports the error.
          if (s != null)
          {
            retVal = (bool)s;
          }
        }
        catch (Exception e)
        {
          ShowError(e);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Получить уровень доступа к metaданным для роли.
    /// </summary>
    /// <param name="roleName">Имя роли.</param>
    /// <returns>Уровень доступа к metaданным для роли.</returns>
    public GrantLevel GetMaximumGrantLevel(string roleName)
    {
      // The default instance is returned when the function yields no rows or fails, so callers
      // always get a non-null GrantLevel.
      GrantLevel retVal = new GrantLevel();
      NpgsqlCommand command = GetAdminCommand("maximum_grant_level_get");

      command.Parameters.Add(SqlParameters.AddTextValue(roleName));

      try
      {
        ReadOnlyCollection<GrantLevel> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<GrantLevel>);

        if (list != null && list.Count > 0)
        {
          retVal = list[0];
        }
      }
      catch (Exception e)
      {
        ShowError(e);
      }

      return retVal;
    }

    /// <summary>
    /// Получить доступы к объектам базы данных для заданной роли.
    /// </summary>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="relationType">Тип metaданного.</param>
    /// <param name="schemaName">Имя схемы БД.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Коллекция объектов типа <see cref="GrantRelation">GrantRelation</see>.
    /// </returns>
    public IEnumerable<GrantRelation> GetGrantRelations(string roleName, ERelationType relationType, out bool ok, string schemaName = "")
    {
      ok = false;

      // A NoType relation makes no database call and returns null with ok false.
      if (relationType == ERelationType.NoType)
      {
        return null;
      }

      // Functions and all other relation kinds are read by two different stored functions that
      // take the same two parameters.
      NpgsqlCommand command =
        GetAdminCommand((relationType == ERelationType.Function) ?
          "grant_functions_get" : "grant_relations_get");

      try
      {
        // Role name comes first and schema name second; an empty schema name is sent as is and
        // handled by the stored function.
        command.Parameters.Add(SqlParameters.AddNameShort(roleName));
        command.Parameters.Add(SqlParameters.AddNameShort(schemaName));
        ReadOnlyCollection<GrantRelation> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<GrantRelation>);

        // ok becomes true whenever the call completes, even if the reader returned null, so
        // callers must still check the collection.
        ok = true;
        return list;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Применить дополнительные права доступа к объектам базы данных для заданной роли.
    /// </summary>
    /// <param name="query">Фрагмент запроса.</param>
    /// <param name="relationType">Тип metaданного.</param>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <param name="ownerOID">Идентификатор владельца (БД, схемы и пр.).</param>
    /// <param name="schemaName">Имя схемы БД.</param>
    /// <returns>Коллекция объектов типа <see cref="GrantRelation">GrantRelation</see>.
    /// </returns>
    public IEnumerable<GrantRelation> GrantRelationApplyOpt(string query, ERelationType relationType, string roleName, out bool ok, long ownerOID, string schemaName = "")
    {
      // Parameter order is query text, relation type as an integer, schema, role and owner OID,
      // which must match admin.grant_params_apply_opt.
      ok = false;

      NpgsqlCommand command = GetAdminCommand("grant_params_apply_opt");
      command.Parameters.Add(SqlParameters.AddTextValue(query));
      command.Parameters.Add(SqlParameters.AddNumberInt32((int)relationType));
      command.Parameters.Add(SqlParameters.AddTextValue(schemaName));
      command.Parameters.Add(SqlParameters.AddTextValue(roleName));
      command.Parameters.Add(SqlParameters.AddId(ownerOID));

      try
      {
        ReadOnlyCollection<GrantRelation> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<GrantRelation>);

        ok = true;
        return list;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Применить доступ к объекту базы данных для заданной роли.
    /// </summary>
    /// <param name="grantRelation">Образец объекта.</param>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Объект типа <see cref="GrantRelation">GrantRelation</see>.</returns>
    public GrantRelation GrantRelationApply(GrantRelation grantRelation, string roleName, out bool ok)
    {
      ok = false;

      // A null relation or a NoType relation returns null with ok false and no database call.
      if (grantRelation == null)
      {
        return null;
      }

      if (grantRelation.relation_type == ERelationType.NoType)
      {
        return null;
      }

      NpgsqlCommand command = GetAdminCommand("grant_apply");

      try
      {
        command.Parameters.Add(SqlParameters.AddId(grantRelation.rel_oid));
        // The privilege statement is a format template in which the role name fills placeholder
        // {0} before it is sent.
        command.Parameters.Add(SqlParameters.AddTextValue(string.Format(grantRelation.SQLUpdatePrivilegeString, roleName)));
        command.Parameters.Add(SqlParameters.AddNumberInt32((int)grantRelation.relation_type));
        command.Parameters.Add(SqlParameters.AddTextValue(grantRelation.table_full_name));
        command.Parameters.Add(SqlParameters.AddTextValue(roleName));
        ReadOnlyCollection<GrantRelation> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<GrantRelation>);

        // Only a null reader result is checked here; an empty collection makes list[0] throw,
        // which the catch reports, and the method returns null.
        if (list == null)
        {
          return null;
        }

        ok = true;

        // The first returned row is the refreshed state of the relation after the grant was
        // applied.
        return list[0];
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Применить доступ к объекту базы данных для заданной роли.
    /// </summary>
    /// <param name="grantRelation">Образец объекта.</param>
    /// <param name="paramType">Тип параметра.</param>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Объект типа <see cref="GrantRelation">GrantRelation</see>.</returns>
    public GrantRelation GrantRelationParamsApply(GrantRelation grantRelation, ERelationParamether paramType, string roleName, out bool ok)
    {
      ok = false;

      if (grantRelation == null)
      {
        return null;
      }

      if (grantRelation.relation_type == ERelationType.NoType)
      {
        return null;
      }

      NpgsqlCommand command = GetAdminCommand("grant_params_apply");

      try
      {
        // The kind of change picks which SQL text the relation supplies; the other parameters are
        // the same for every kind.
        switch (paramType)
        {
          case ERelationParamether.Comment:
            command.Parameters.Add(SqlParameters.AddTextValue(grantRelation.SQLUpdateRelationComment));
            break;
          case ERelationParamether.Owner:
            command.Parameters.Add(SqlParameters.AddTextValue(grantRelation.SQLUpdateRelationOwner));
            break;
          case ERelationParamether.FuncOpt:
            command.Parameters.Add(SqlParameters.AddTextValue(grantRelation.SQLUpdateFuncOptionsString));
            break;
          // Any other parameter kind sends an empty statement, leaving the stored function to work
          // with no SQL text.
          default:
            command.Parameters.Add(SqlParameters.AddTextValue(""));
            break;
        }

        // Relation type, full table name and role follow the SQL text in this fixed order.
        command.Parameters.Add(SqlParameters.AddNumberInt32((int)grantRelation.relation_type));
        command.Parameters.Add(SqlParameters.AddTextValue(grantRelation.table_full_name));
        command.Parameters.Add(SqlParameters.AddTextValue(roleName));
        ReadOnlyCollection<GrantRelation> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<GrantRelation>);

        if (list != null)
        {
          ok = true;

          return list[0];
        }

        return null;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Получить свойства функции.
    /// </summary>
    /// <param name="funcOid">Идентификатор функции.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Объекта <see cref="FuncOption">FuncOption</see>.</returns>
    public FuncOption GetFuncOptions(long funcOid, out bool ok)
    {
      ok = false;

      // Zero or negative OIDs are rejected locally, returning null with ok false.
      if (funcOid <= 0)
      {
        return null;
      }

      NpgsqlCommand command = GetAdminCommand("func_options_get");
      command.Parameters.Add(SqlParameters.AddId(funcOid));

      try
      {
        ReadOnlyCollection<FuncOption> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<FuncOption>);

        // Options for one function come back as a single row, so only the first element is
        // returned.
        if (list != null)
        {
          ok = true;
          return list[0];
        }

        return null;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Получить список функций, от которых зависит привилегия.
    /// </summary>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="funcOID">Идентификатор OID функции.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Коллекция объектов типа <see cref="GrantRelation">GrantRelation</see>.
    /// </returns>
    public IEnumerable<GrantRelation> GetFuncDependences(string roleName, long funcOID, out bool ok)
    {
      ok = false;

      // ok is set to true once the reader call returns, even when it returned null.
      NpgsqlCommand command = GetAdminCommand("grant_func_dependences_get");

      try
      {
        command.Parameters.Add(SqlParameters.AddNameShort(roleName));
        command.Parameters.Add(SqlParameters.AddId(funcOID));
        ReadOnlyCollection<GrantRelation> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<GrantRelation>);

        ok = true;
        return list;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Получить все роли.
    /// </summary>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <param name="roleType">Тип роли.</param>
    /// <param name="roleName">Имя роли.</param>
    /// <returns>Коллекция ролей.</returns>
    public IEnumerable<PrometheusRole> GetRoles(out bool ok, ERoleType roleType = ERoleType.NoType, string roleName = "")
    {
      ok = false;
      NpgsqlCommand command = GetAdminCommand("roles_get");
      command.Parameters.Add(SqlParameters.AddTextValue(roleName));
      // The boolean parameter is true only for ERoleType.Role, so NoType and every other type are
      // sent as false.
      command.Parameters.Add(SqlParameters.AddBooleanValue(roleType == ERoleType.Role));

      try
      {
        ReadOnlyCollection<PrometheusRole> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<PrometheusRole>);

        if (list != null)
        {
          // Each role arrives with a raw accordances string array, which is turned into
          // RoleAccordance objects paired with the role name.
          foreach (PrometheusRole _i in list)
          {
            foreach (string _j in _i.accordances)
            {
              _i.role_accordances.Add(new RoleAccordance(_i.role_name, _j));
            }

            // The raw array is cleared after conversion and HistoryClear is called on each loaded
            // role; from then on only role_accordances holds the pairs.
            _i.accordances = null;
            _i.HistoryClear();
          }

          ok = true;
          return list;
        }

        return null;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Получить все схемы.
    /// </summary>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Коллекция схем.</returns>
    public IEnumerable<PrometheusSchema> GetSchemas(out bool ok)
    {
      ok = false;
      // Takes no parameters; a null reader result is reported as null with ok false.
      NpgsqlCommand command = GetAdminCommand("schemas_get");

      try
      {
        ReadOnlyCollection<PrometheusSchema> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<PrometheusSchema>);

        if (list != null)
        {
          ok = true;
          return list;
        }

        return null;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Удалить роль.
    /// </summary>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="roleType">Тип роли.</param>
    /// <returns>Флаг успешного выполнения операции.</returns>
    public bool DropRole(string roleName, ERoleType roleType)
    {
      bool retVal = false;

      // An empty or null role name returns false without calling the database.
      if (!string.IsNullOrEmpty(roleName))
      {
        try
        {
          NpgsqlCommand command = GetAdminCommand("role_drop");
          command.Parameters.Add(SqlParameters.AddTextValue(roleName));
          // The role-type flag follows the same rule as in GetRoles: true only for ERoleType.Role.
          command.Parameters.Add(SqlParameters.AddBooleanValue(roleType == ERoleType.Role));
          ReadOnlyCollection<PrometheusRole> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<PrometheusRole>);

          if (list != null)
          {
            foreach (PrometheusRole _i in list)
            {
              _i.HistoryClear();

              foreach (string _j in _i.accordances)
              {
                _i.role_accordances.Add(new RoleAccordance(_i.role_name, _j));
              }

              _i.accordances = null;
            }
          }

          // A drop counts as successful only when the function returns an empty, non-null set; any
          // returned row means the role still exists.
          retVal = (list != null) && (list.Count == 0);
        }
        catch (Exception e)
        {
          ShowError(e);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Сохранить роль.
    /// </summary>
    /// <param name="role">Экземпляр объекта типа <see cref="PrometheusRole">PrometheusRole</see>.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <param name="withAdmin">Флаг поддержки роли администратором.</param>
    /// <returns>Экземпляр объекта типа <see cref="PrometheusRole">PrometheusRole</see>.</returns>
    public PrometheusRole ApplyRole(PrometheusRole role, out bool ok, bool withAdmin = false)
    {
      ok = false;
      PrometheusRole retVal = null;

      if (role != null)
      {
        try
        {
          // withAdmin selects a separate stored function; IsRegistered passes true when it creates
          // a role for a new user.
          NpgsqlCommand command = GetAdminCommand(withAdmin ? "role_apply_with_admin" : "role_apply");
          command.Parameters.Add(SqlParameters.AddTextValue(role.role_name));
          // The role builds its own DDL text, and the Demo flag is passed in to
          // SQLUpdateRoleString.
          command.Parameters.Add(SqlParameters.AddTextValue(role.SQLUpdateRoleString(AppIsDemo)));
          command.Parameters.Add(SqlParameters.AddBooleanValue(role.role_type == ERoleType.Role));
          ReadOnlyCollection<PrometheusRole> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<PrometheusRole>);

          if (list != null)
          {
            foreach (PrometheusRole _i in list)
            {
              _i.HistoryClear();

              foreach (string _j in _i.accordances)
              {
                _i.role_accordances.Add(new RoleAccordance(_i.role_name, _j));
              }

              _i.accordances = null;
            }

            // ok and the result are set only when at least one row came back; the first row is the
            // role as saved.
            if (list.Count > 0)
            {
              ok = true;
              retVal = list[0];
            }
          }
        }
        catch (Exception e)
        {
          ShowError(e);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Выбрать учётную запись Active Directory.
    /// </summary>
    /// <param name="window">Родитель-владелец.</param>
    /// <param name="userAccount">Учётная запись пользователя.</param>
    /// <param name="userDescription">Описание учётной записи пользователя.</param>
    /// <returns>Флаг успешного выполнения операции.</returns>
    public bool ChooseAccount(IWin32Window window, out string userAccount, out string userDescription)
    {
      bool ok = false;
      userAccount = string.Empty;
      userDescription = string.Empty;

      try
      {
        // Picks a single user; Demo mode limits the search to the local computer, otherwise the
        // enterprise domain is used.
        DirectoryObjectPickerDialog dialog = new DirectoryObjectPickerDialog
        {
          AllowedObjectTypes = ObjectTypes.Users,
          MultiSelect = false,
          ShowAdvancedView = false,
          AllowedLocations = AppIsDemo ? Locations.LocalComputer : Locations.EnterpriseDomain,
          DefaultObjectTypes = ObjectTypes.Groups | ObjectTypes.BuiltInGroups,
          DefaultLocations = AppIsDemo ? Locations.LocalComputer : Locations.EnterpriseDomain
        };

        // The attributes are fetched in a fixed order, and the code below reads them by index: 0
        // account name, 1 company, 2 department, 3 title.
        dialog.AttributesToFetch.Clear();
        dialog.AttributesToFetch.Add("sAMAccountName");
        dialog.AttributesToFetch.Add("company");
        dialog.AttributesToFetch.Add("department");
        dialog.AttributesToFetch.Add("title");
        if (dialog.ShowDialog(window) == DialogResult.OK)
        {
          DirectoryObject directoryObject = dialog.SelectedObject;

          // If the account name was not returned, Demo mode falls back to the object's display
          // name and otherwise the account stays empty, which later makes ok false; the chosen
          // value is passed through LangReplacer.Replace.
          userAccount = LangReplacer.Replace(
            ((object[])directoryObject.FetchedAttributes)[0] == null
              ? (AppIsDemo
                ? directoryObject.Name
                : userAccount)
              : (string)((object[])directoryObject.FetchedAttributes)[0]);

          // Missing company, department or title values become empty strings so the description
          // can be assembled without null checks.
          string[] extendedAttributes = new[]
          {
            ((object[])directoryObject.FetchedAttributes)[1] == null ? string.Empty : (string)((object[])directoryObject.FetchedAttributes)[1],
            ((object[])directoryObject.FetchedAttributes)[2] == null ? string.Empty : (string)((object[])directoryObject.FetchedAttributes)[2],
            ((object[])directoryObject.FetchedAttributes)[3] == null ? string.Empty : (string)((object[])directoryObject.FetchedAttributes)[3]
          };

          // Each non-empty attribute is followed by a line break; company "A", empty department
          // and title "B" give "A", a break, "B" and a trailing break.
          userDescription = string.Format("{0}{1}{2}",
            string.IsNullOrEmpty(extendedAttributes[0]) ? string.Empty : string.Format("{0}{1}", extendedAttributes[0], Environment.NewLine),
            string.IsNullOrEmpty(extendedAttributes[1]) ? string.Empty : string.Format("{0}{1}", extendedAttributes[1], Environment.NewLine),
            string.IsNullOrEmpty(extendedAttributes[2]) ? string.Empty : string.Format("{0}{1}", extendedAttributes[2], Environment.NewLine));

          ok = !string.IsNullOrEmpty(userAccount);

          if (ok)
          {
            if (!string.IsNullOrEmpty(userDescription))
            {
              // Removes the trailing line break left by the last non-empty attribute, so the
              // example above ends in "B".
              userDescription = userDescription.Substring(0, userDescription.Length - Environment.NewLine.Length);
            }

            try
            {
              // ok is reset and set to true only after the account passes the lock check, so an
              // exception during the check leaves it false.
              ok = false;
              PrometheusUser user = new PrometheusUser(userAccount);

              // A locked account clears both outputs and shows a warning containing the
              // upper-cased account name, returning false.
              if (user.IsAccountLocked())
              {
                string lockedAccount = userAccount;
                userAccount = string.Empty;
                userDescription = string.Empty;
                Informant.ShowWarning("Авторизация доступа",
                  string.Format("Учётная карточка пользователя \"{0}\" заблокирована!", lockedAccount.ToUpper()),
                  ButtonsSet.OK);
              }
              else
              {
                ok = true;
              }
            }
            catch (Exception e)
            {
              // Both outputs are cleared so a failed check never returns a partial account to the
              // caller.
              userAccount = string.Empty;
              userDescription = string.Empty;
              Informant.ShowError(e);
            }
          }
        }
      }
      catch (Exception e)
      {
        Informant.ShowError(e);
      }

      return ok;
    }

    /// <summary>
    /// Выбрать группу Active Directory.
    /// </summary>
    /// <param name="window">Родитель-владелец.</param>
    /// <param name="accountGroup">Имя группы.</param>
    /// <returns>Флаг успешного выполнения операции.</returns>
    public bool ChooseGroupAccounts(IWin32Window window, out string accountGroup)
    {
      bool retVal = false;
      accountGroup = string.Empty;

      try
      {
        // Picks a group; the same Demo rule decides whether the local computer or the domain is
        // searched.
        DirectoryObjectPickerDialog dialog = new DirectoryObjectPickerDialog
          {
            AllowedObjectTypes = ObjectTypes.Groups | ObjectTypes.BuiltInGroups,
            MultiSelect = false,
            ShowAdvancedView = false,
            AllowedLocations = AppIsDemo ? Locations.LocalComputer : Locations.EnterpriseDomain,
            DefaultObjectTypes = ObjectTypes.Groups | ObjectTypes.BuiltInGroups,
            DefaultLocations = AppIsDemo ? Locations.LocalComputer : Locations.EnterpriseDomain
          };

        if (dialog.ShowDialog(window) == DialogResult.OK)
        {
          // Selecting more than one group shows a warning and leaves accountGroup empty.
          if (dialog.SelectedObjects.Length > 1)
          {
            Informant.ShowWarning("Выбор группы", "Вы можете выбрать только одну группу!", ButtonsSet.OK);
          }
          else
          {
            accountGroup = dialog.SelectedObject.Name;
          }

          // Success means a non-empty group name; cancelling the dialog leaves the result false.
          retVal = !string.IsNullOrEmpty(accountGroup);
        }
      }
      catch (Exception e)
      {
        ShowError(e);
      }

      return retVal;
    }

    /// <summary>
    /// Получить список ролей, соотнесённых учётным записям Active Directory,
    /// имеющим отношение к учётной записи пользователя.
    /// </summary>
    /// <param name="user"> Экземпляр объекта типа <see cref="PrometheusUser">PrometheusUser</see>.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Список ролей, соотнесённых учётным записям Active Directory, имеющим отношение
    /// к учётной записи пользователя.
    /// </returns>
    public string[] GetRolesByADUserGroups(PrometheusUser user, out bool ok)
    {
      string[] retVal = new string[0];
      ok = false;

      try
      {
        // The user's group list drives the lookup; an empty list returns an empty array with ok
        // true and makes no database call.
        List<string> groups = user.UserGroups;

        if (groups.Count == 0)
        {
          ok = true;
          return retVal;
        }

        NpgsqlCommand command = GetAdminCommand("roles_by_ad_user_groups_get");
        // The groups are sent as one varchar array parameter, so the function receives every group
        // in a single call.
        command.Parameters.Add(new NpgsqlParameter
        {
          ParameterName = "p_group_names",
          NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Varchar,
          Value = groups.ToArray()
        });

        object s = ExecuteScalar(command);

        // A SQL NULL result maps to an empty array so callers can always enumerate the result.
        if (s != DBNull.Value)
        {
          retVal = (string[])s;
        }
        else
        {
          retVal = new string[0];
        }

        ok = true;
        return retVal;
      }
      catch (Exception e)
      {
        // On failure ok stays false and the empty array created at the start is returned.
        ShowError(e);
      }

      return retVal;
    }

    /// <summary>
    /// Получить скрипт привелегий для заданной роли.
    /// </summary>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="roleType">Тип роли.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Текст скрипта.</returns>
    public string GetRolePrivilegesScript(string roleName, ERoleType roleType, out bool ok)
    {
      ok = false;
      string retVal = string.Empty;

      // The wait cursor is reset in both the success and the catch path, so it is not left showing
      // after an error.
      Cursor.Current = Cursors.WaitCursor;

      try
      {
        NpgsqlCommand command = GetAdminCommand("script_by_role_get");
        // A null role name is sent as an empty string.
        command.Parameters.Add(SqlParameters.AddValueText(string.IsNullOrEmpty(roleName) ? string.Empty : roleName));
        command.Parameters.Add(SqlParameters.AddBooleanValue(roleType == ERoleType.Role));
        object s = ExecuteScalar(command);

        // A SQL NULL script leaves the result as an empty string while ok is still set to true.
        if (s != DBNull.Value)
        {
          retVal = (string)s;
        }

        Cursor.Current = Cursors.Default;

        ok = true;
        return retVal;
      }
      catch (Exception e)
      {
        Cursor.Current = Cursors.Default;
        ShowError(e);
        return retVal;
      }
    }

    /// <summary>
    /// Получить скрипт привелегий.
    /// </summary>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Текст скрипта.</returns>
    public string GetPrivilegesScript(out bool ok)
    {
      ok = false;
      string retVal = string.Empty;

      Cursor.Current = Cursors.WaitCursor;

      try
      {
        // Same flow as GetRolePrivilegesScript, but the script covers all roles and takes no
        // parameters.
        NpgsqlCommand command = GetAdminCommand("script_all_get");
        object s = ExecuteScalar(command);

        if (s != DBNull.Value)
        {
          retVal = (string)s;
        }

        Cursor.Current = Cursors.Default;

        ok = true;
        return retVal;
      }
      catch (Exception e)
      {
        Cursor.Current = Cursors.Default;
        ShowError(e);
        return retVal;
      }
    }

    private bool AppIsDemo
    {
      get
      {
        // Reads the application type from the appSettings key and compares it case-sensitively
        // with "Demo"; the key must exist, since Get returns null for a missing key and Equals
        // would then throw.
        return System.Configuration.ConfigurationManager.AppSettings.Get("asApplicationTypeVersion").Equals("Demo");
      }
    }

    /// <summary>
    /// Диалог входа в программу.
    /// </summary>
    /// <param name="data">Прочитанные из диалога данные.</param>
    /// <returns>Флаг успешного выполнения операции.</returns>
    public static bool AuthenticateUserStatic(out string[] data)
    {
      bool retVal = false;
      data = new string[] { string.Empty, string.Empty };

      // Outside Demo mode no dialog is shown: the Windows user name in lower case and a fixed
      // literal are returned, and the result is always true.
      if (!System.Configuration.ConfigurationManager.AppSettings.Get("asApplicationTypeVersion").Equals("Demo"))
      {
        data = new[]
        {
          Environment.UserName.ToLower(),
          "<password>"
        };

        retVal = true;
      }
      else
      {
        // In Demo mode the dialog decides: only an OK result returns the typed login and password;
        // otherwise data stays as two empty strings.
        LoginDialog login = new LoginDialog();

        login.ShowDialog();

        retVal = login.DialogResult.Equals(DialogResult.OK);

        if (retVal)
        {
          data = new[]
          {
            login.Login,
            login.Password
          };
        }
      }

      return retVal;
    }

    /// <summary>
    /// Диалог входа в программу.
    /// </summary>
    /// <param name="data">Прочитанные из диалога данные.</param>
    /// <param name="userName">Имя пользователя.</param>
    /// <param name="nameEnabled">Параметр доступа имени пользователя.</param>
    /// <returns>Флаг успешного выполнения операции.</returns>
    public bool AuthenticateUser(out string[] data, string userName = "", bool nameEnabled = true)
    {
      bool ok = false;
      data = new string[] { string.Empty, string.Empty };

      // Same rule as AuthenticateUserStatic, but it reads the instance AppIsDemo property and can
      // prefill the dialog.
      if (!AppIsDemo)
      {
        data = new[]
        {
          Environment.UserName.ToLower(),
          "<password>"
        };
        
        ok = true;
      }
      else
      {
        // userName prefills the login field, and nameEnabled controls whether the user may edit
        // it.
        LoginDialog login = new LoginDialog
        {
          Title = "КИС \"Прометей\"- укажите пароль:",
          Login = userName,
          LoginEnabled = nameEnabled
        };

        login.ShowDialog();

        ok = login.DialogResult.Equals(DialogResult.OK);

        if (ok)
        {
          data = new[]
          {
            login.Login,
            login.Password
          };
        }
      }

      return ok;
    }

    /// <summary>
    /// Authentication user.
    /// </summary>
    public void Authenticate()
    {
      // A locked account, or a failed lock check as the message states, ends the process before
      // any database work.
      if (CurrentUser.IsAccountLocked())
      {
        Informant.ShowWarning("Авторизация доступа",
          string.Format("{0}{1}{2}",
          "Ваша учётная запись заблокирована,", Environment.NewLine,
          "или не удалось установить связь с сервером домена."),
          ButtonsSet.OK);

        Environment.Exit(0);
      }

      bool ok;
      // tmRegistered lets IsRegistered create a role for a new domain user whose groups map to
      // database roles.
      bool registered = IsRegistered(CurrentUser, out ok, ETestMode.tmRegistered);

      // Any failure inside the registration check ends the process without a further message.
      if (!ok)
      {
        Environment.Exit(0);
      }

      // At this point ok is always true, so an unregistered user always sees the warning and the
      // process exits; the text depends on Demo mode.
      if (!registered)
      {
        if (ok)
        {
          Informant.ShowWarning("Авторизация доступа",
            AppIsDemo
            ? "Не пройдена идентификация по паролю!"
            : "Вы не зарегистрированы в ИС \"Прометей\".",
            ButtonsSet.Close);

          Environment.Exit(0);
        }
      }
      
      // Grant level and participation are loaded only after registration succeeds, so they reflect
      // the role that may just have been created.
      CurrentUser.grant_level = GetMaximumGrantLevel(CurrentUser.user_name);
      bool isOk;
      // A null role list is replaced by an empty sequence, so dbRoles is never null below.
      List<PrometheusRole> dbRoles = (GetRoles(out isOk, CurrentUser.role_type, CurrentUser.user_name) ?? Enumerable.Empty<PrometheusRole>()).ToList();

      if (isOk &&
        (dbRoles != null) && dbRoles.Any())
      {
        // Participation is taken from the first returned role; when no roles come back it is left
        // unchanged.
        CurrentUser.participation = dbRoles.ToArray()[0].participation;
      }
    }

    /// <summary>
    /// Проверка на принадлежность роли группе SuperUsers.
    /// </summary>
    /// <param name="roleType">Тип роли.</param>
    /// <param name="roleName">Имя роли.</param>
    /// <returns>Флаг проверки факта принадлежности роли группе SuperUsers.</returns>
    public bool IsSuperUser(ERoleType roleType, string roleName)
    {
      bool ok;
      List<PrometheusRole> dbRoles = (GetRoles(out ok, roleType, roleName) ?? Enumerable.Empty<PrometheusRole>()).ToList();
      
      // The result is true only when the lookup succeeded, at least one role was found and the
      // first role has super_user set.
      return ok && (dbRoles != null) && dbRoles.Any() && dbRoles.First().super_user;
    }

    /// <summary>
    /// Проверка на принадлежность роли группе SuperUsers.
    /// </summary>
    /// <param name="user">Экземпляр класса PrometheusUser.</param>
    /// <returns>Флаг проверки факта принадлежности роли группе SuperUsers.</returns>
    public bool IsSuperUser(PrometheusUser user)
    {
      // Delegates using the user's own role type and role name.
      return IsSuperUser(user.role_type, user.role_name);
    }

    /// <summary>
    /// Проверка регистрации пользователя в системе.
    /// </summary>
    /// <param name="user">Экземпляр класса PrometheusUser.</param>
    /// <param name="ok">Флаг успешного выполнения метода.</param>
    /// <param name="testMode">Режим тестирования.</param>
    /// <returns>Флаг регистрации пользователя.</returns>
    public bool IsRegistered(PrometheusUser user, out bool ok, ETestMode testMode)
    {
      ok = false;
      bool retVal;
      // The first lookup finds existing roles for the user; retVal temporarily holds the success
      // flag of each call in turn.
      List<PrometheusRole> dbRoles = (GetRoles(
        out retVal,
        user.role_type,
        user.role_name) ?? Enumerable.Empty<PrometheusRole>()).ToList();

      ok = retVal;

      // dbRoles is never null because of the empty fallback, so this branch depends only on the
      // lookup succeeding.
      if (retVal && (dbRoles != null))
      {
        // The mapped roles of the user's directory groups are loaded next; "public" is ignored in
        // every test below.
        string[] groups = GetRolesByADUserGroups(user, out retVal);

        ok = retVal;

        if (retVal && (testMode == ETestMode.tmRegistered))
        {
          // A user with mapped groups other than "public" but no database role yet is treated as
          // new: participation is set to those groups and a role is created.
          if ((groups.Where(_i => _i != "public").ToArray().Length > 0) &&
            dbRoles.Count() == 0)
          {
            user.is_new = true;
            user.participation = groups.Where(i => i != "public").ToArray();
            user.role_description = user.DefaultDescription;

            // The role is created through the admin variant of role_apply; ok follows the call,
            // and success also requires a non-null role back.
            PrometheusRole created = ApplyRole(user, out retVal, true);

            ok = retVal;
            retVal = retVal && (created != null);

            // When a PostgreSQL connection is active, ConnectionTest is called with the new role's
            // name and password; if ConnectedWithPostgres is still true after that call, a warning
            // is shown and the result is false.
            if (retVal && DataAccessService.ConnectedWithPostgres)
            {
              DataAccessService.ConnectionTest(user.role_name, user.password);

              if (DataAccessService.ConnectedWithPostgres)
              {
                Informant.ShowWarning(string.Format("Непредвиденная ошибка подключения.{0}Попробуйте запустить систему ещё раз.",
                  Environment.NewLine), ButtonsSet.OK);

                retVal = false;
              }
            }

            ok = retVal;

            return retVal;
          }
        }

        // tmAdded only asks whether any database role exists, ignoring groups and the super-user
        // check.
        if (testMode == ETestMode.tmAdded)
        {
          retVal = dbRoles.Any();
        }
        else
        {
          // The super-user test always uses ERoleType.Role with the user's role name, whatever the
          // user's own role type is.
          if (retVal && IsSuperUser(ERoleType.Role, user.role_name))
          {
            retVal = true;
          }
          else
          {
            string[] groupsApproved = groups.Where(i => i != "public").ToArray();

            // Having database roles but no mapped groups other than "public" fails with a warning
            // and ok false; for example groups {"public"} with one role take this path.
            if (retVal &&
              (groupsApproved.Length == 0) &&
              dbRoles.Any())
            {
              Informant.ShowWarning("Вы не прошли проверку по группам Active Directory.", ButtonsSet.Close);
              retVal = false;
              ok = false;
            }
            else
            {
              // With a live PostgreSQL connection, any current user whose role name is not
              // "postgres" is reported as unregistered with ok true.
              if (DataAccessService.ConnectedWithPostgres &&
                (CurrentUser.role_name != "postgres"))
              {
                retVal = false;
                ok = true;
              }
              else
              {
                // Otherwise registration needs both a mapped group other than "public" and an
                // existing database role.
                retVal = retVal &&
                  (groups.Where(i => i != "public").ToArray().Length > 0) &&
                  dbRoles.Any();
              }
            }
          }
        }
      }

      return retVal;
    }

    /// <summary>
    /// Определить доступ к представлению для роли.
    /// </summary>
    /// <param name="viewName">Имя представления.</param>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="roleType">Тип роли.</param>
    /// <returns>Логическое значение, если True - представление доступно.</returns>
    public bool IsAllowedAccessToView(string viewName, string roleName = "", ERoleType roleType = ERoleType.Role)
    {
      NpgsqlCommand command = GetAdminCommand("views_view_allowed_access");
      command.Parameters.Add(SqlParameters.AddValueText(viewName));
      // An empty role name falls back to the current user's role, so the common call only passes
      // the view name.
      command.Parameters.Add(SqlParameters.AddValueText(string.IsNullOrEmpty(roleName)
        ? CurrentUser.role_name
        : roleName));

      command.Parameters.Add(SqlParameters.AddBooleanValue(roleType == ERoleType.Role));

      try
      {
        object s = ExecuteScalar(command);

        // A null scalar counts as no access; errors are shown and also return false.
        return (s != null) && (bool)s;
      }
      catch (Exception ex)
      {
        ShowError(ex);
        return false;
      }
    }

    /// <summary>
    /// Получить данные по доступу к элементам управления представления для текущего пользователя.
    /// </summary>
    /// <param name="viewName">Имя представления.</param>
    /// <returns>Коллекция объектов типа <see cref="ViewControlsAccess">ViewControlsAccess</see>.
    /// </returns>
    public List<ViewControlsAccess> GetViewControlsAccess(string viewName)
    {
      List<ViewControlsAccess> retVal = new List<ViewControlsAccess>();
      NpgsqlCommand command = GetAdminCommand("views_view_controls_allowed_access");
      command.Parameters.Add(SqlParameters.AddValueText(viewName));
      // The current user's user_name, not role_name, is sent here; an empty list is returned when
      // nothing is found or the call fails.
      command.Parameters.Add(SqlParameters.AddValueText(CurrentUser.user_name));

      try
      {
        ReadOnlyCollection<ViewControlsAccess> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<ViewControlsAccess>);

        if (list != null && list.Count > 0)
        {
          // The read-only result is copied into a new List so callers get an independent
          // collection they can modify.
          retVal = list.ToList();
        }
      }
      catch (Exception ex)
      {
        ShowError(ex);
      }

      return retVal;
    }

    /// <summary>
    /// Определить доступ к функции для роли.
    /// </summary>
    /// <param name="funcName">Имя функции.</param>
    /// <returns>Логическое значение, если True - функция доступна.</returns>
    public bool IsAllowedAccessToFunction(string funcName)
    {
      NpgsqlCommand command = GetAdminCommand("is_allowed_access_to_function");
      // The role is sent first and the function name second, the reverse of the view check's
      // order.
      command.Parameters.Add(SqlParameters.AddValueText(CurrentUser.role_name));
      command.Parameters.Add(SqlParameters.AddValueText(funcName));

      try
      {
        object s = ExecuteScalar(command);

        return (s != null) && (bool)s;
      }
      catch (Exception ex)
      {
        ShowError(ex);
        return false;
      }
    }

    /// <summary>
    /// Получить доступ к представлениям для текущего пользователя.
    /// </summary>
    /// <param name="viewArray">Массив имён представлений для проверки доступа.</param>
    /// <returns>Коллекция типа "ключ-значение", где ключ - представление,
    /// значение - логический тип (True - доступ есть, False - доступа нет).
    /// </returns>
    public Dictionary<string, bool> IsAllowedAccessToViews(string[] viewArray)
    {
      Dictionary<string, bool> dict = new Dictionary<string, bool>();

      NpgsqlCommand command = GetAdminCommand("views_views_allowed_access");
      
      // All view names go as one varchar array, so access for every view is resolved in a single
      // call.
      command.Parameters.Add(new NpgsqlParameter
      {
        ParameterName = "p_views_names",
        NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Varchar,
        Value = viewArray
      });

      command.Parameters.Add(SqlParameters.AddValueText(CurrentUser.role_name));

      DataTable dataTable;

      try
      {
        dataTable = ExecuteDataTable(command, null, true);

        // No rows, like an error, returns null rather than an empty dictionary, so callers must
        // null-check.
        if (dataTable.Rows.Count == 0)
        {
          return null;
        }

        foreach (DataRow row in dataTable.Rows)
        {
          // Column 0 holds the view name and column 1 the access flag; a repeated view name makes
          // Add throw, and the catch returns null.
          dict.Add((string)row[0], (bool)row[1]);
        }

        return dict;
      }
      catch (Exception ex)
      {
        ShowError(ex);
        return null;
      }
    }

    /// <summary>
    /// Проверить наличие представления как класса в сборке.
    /// </summary>
    /// <param name="viewArray">Имя представления.</param>
    public void VerifyExistenceViews(string[] viewArray)
    {
      NpgsqlCommand command = GetAdminCommand("views_verify_existence");
      // The names are sent as a varchar array, and the stored function's result is ignored; only
      // errors are reported.
      command.Parameters.Add(new NpgsqlParameter
      {
        ParameterName = "p_views",
        NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Varchar,
        Value = viewArray
      });

      try
      {
        ExecuteNonQuery(command);
      }
      catch (Exception ex)
      {
        ShowError(ex);
      }
    }

    /// <summary>
    /// Получить короткое имя класса.
    /// </summary>
    /// <param name="className">Полное имя класса с указанием пространства имён.</param>
    /// <returns>Короткое имя класса.</returns>
    public string GetShortClassName(string className)
    {
      // Uses an ordinal search for the last dot: "A.B.View" gives "View", a name with no dot is
      // returned as is, and a trailing dot gives an empty string.
      int nameSpacePos = className.LastIndexOf(".", StringComparison.Ordinal);

      if (nameSpacePos < 0)
      {
        return className;
      }

      return className.Substring(nameSpacePos + 1);
    }

    /// <summary>
    /// Обход пунктов меню на доступность их роли.
    /// </summary>
    /// <param name="menuItem">Пункт меню.</param>
    /// <returns>Логическое значение, если True - имеется хотя бы один доступный пункт меню.</returns>
    public bool InspectMenu(ToolStripMenuItem menuItem)
    {
      List<string> tags = new List<string>();

      // Items are visited from last to first, so removing the current item does not shift the
      // indexes still to be visited.
      int i = menuItem.DropDownItems.Count;

      try
      {
        while (i > 0)
        {
          ToolStripItem item = menuItem.DropDownItems[i - 1];
          // Every item Tag must be a string or null; any other tag makes the cast throw, which
          // stops the walk, reports the error and returns what was found so far.
          string tag = (string)item.Tag;

          // Tags "-1" and "ReportWorkItemController" mark submenus, which are checked recursively
          // and must be ToolStripMenuItem instances for the casts to succeed.
          if (tag == "-1" || (tag == "ReportWorkItemController"))
          {
            if (InspectMenu((ToolStripMenuItem)item))
            {
              tags.Add(tag);
            }
            else
            {
              menuItem.DropDownItems.Remove(item);
            }

            // A submenu with no children left is removed as well, even if the recursive check
            // returned true.
            if (((ToolStripMenuItem) item).DropDownItems.Count <= 0)
            {
              menuItem.DropDownItems.Remove(item);
            }
          }
          else
          {
            // A leaf stays if its tag names either an accessible view or an accessible function; a
            // tag that fails both checks is removed.
            if (!IsAllowedAccessToView(tag) && !IsAllowedAccessToFunction(tag))
            {
              menuItem.DropDownItems.Remove(item);
            }
            else
            {
              tags.Add(tag);
            }
          }

          i--;
        }
      }
      catch (Exception e)
      {
        ShowError(e);
      }

      // True when at least one item or submenu was kept, which is how the parent level decides
      // whether to keep this submenu.
      return tags.Count > 0;
    }

    /// <summary>
    /// Получить данные по доступу к представлениям для конкретной роли.
    /// </summary>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Коллекция представлений с данными по доступу к ним.</returns>
    public IEnumerable<PrometheusViewAccess> GetPrometheusViewsAccess(string roleName, out bool ok)
    {
      ok = false;
      NpgsqlCommand command = GetAdminCommand("views_view_access_get_opt");
      command.Parameters.Add(SqlParameters.AddTextValue(roleName));

      try
      {
        ReadOnlyCollection<PrometheusViewAccess> views =
          GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<PrometheusViewAccess>);

        if (views != null)
        {
          foreach (PrometheusViewAccess item in views)
          {
            // Each view's details name comes from ViewNames.FullViewsList by exact name; a name
            // missing from that list makes Find return null, the property access throws, and the
            // whole call returns null.
            item.details_name = ViewNames.FullViewsList.Find(it => it.Name == item.view_name).DetailsName;
          }

          ok = true;
          return views;
        }

        return null;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Применить данные по доступу к представлениям для конкретной роли.
    /// </summary>
    /// <param name="viewName">Имя представления.</param>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="access">Флаг доступа.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Представление с данными по доступу к нему.</returns>
    public PrometheusViewAccess ApplyPrometheusViewAccess(string viewName, string roleName, bool access, out bool ok)
    {
      ok = false;
      NpgsqlCommand command = GetAdminCommand("views_view_access_apply");
      command.Parameters.Add(SqlParameters.AddTextValue(viewName));
      command.Parameters.Add(SqlParameters.AddTextValue(roleName));
      command.Parameters.Add(SqlParameters.AddBooleanValue(access));

      try
      {
        ReadOnlyCollection<PrometheusViewAccess> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<PrometheusViewAccess>);

        if (list != null)
        {
          // The single returned view gets its details name from the same list, and an empty result
          // makes list[0] throw into the catch.
          list[0].details_name = ViewNames.FullViewsList.Find(it => it.Name == list[0].view_name).DetailsName;

          ok = true;

          return list[0];
        }

        return null;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Применить данные по доступу к представлениям для конкретной роли.
    /// </summary>
    /// <param name="viewNames">Массив имён представлений.</param>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="access">Флаг доступа.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <returns>Коллекция представлений с данными по доступу к ним.</returns>
    public IEnumerable<PrometheusViewAccess> ApplyPrometheusViewsAccess(string[] viewNames, string roleName, bool access, out bool ok)
    {
      ok = false;
      NpgsqlCommand command = GetAdminCommand("views_view_access_apply_opt");

      // The view names go as one varchar array so that one access flag is applied to many views in
      // a single call.
      command.Parameters.Add(new NpgsqlParameter
      {
        ParameterName = "p_view_names",
        NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Varchar,
        Value = viewNames
      });

      command.Parameters.Add(SqlParameters.AddTextValue(roleName));
      command.Parameters.Add(SqlParameters.AddBooleanValue(access));

      try
      {
        ReadOnlyCollection<PrometheusViewAccess> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<PrometheusViewAccess>);

        if (list != null)
        {
          foreach (PrometheusViewAccess item in list)
          {
            // Same lookup as in GetPrometheusViewsAccess, applied to every returned view.
            item.details_name = ViewNames.FullViewsList.Find(it => it.Name == item.view_name).DetailsName;
          }

          ok = true;

          return list;
        }

        return null;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }

    /// <summary>
    /// Получить доступ существования разрешения к объекту.
    /// </summary>
    /// <param name="roleName">Имя роли.</param>
    /// <param name="objOID">Идентификатор объекта.</param>
    /// <param name="ok">Флаг успешного выполнения операции.</param>
    /// <param name="viewName">Имя представления.</param>
    /// <returns>Коллекция объектов типа <see cref="HasPrivilege">HasPrivilege</see>.
    /// </returns>
    public IEnumerable<HasPrivilege> GetExistsGrantsToMeta(string roleName, out bool ok, long objOID, string viewName = "")
    {
      ok = false;
      NpgsqlCommand command = GetAdminCommand("exists_grant_to_meta");
      // Parameter order is role name, object OID and then view name, which defaults to an empty
      // string.
      command.Parameters.Add(SqlParameters.AddTextValue(roleName));
      command.Parameters.Add(SqlParameters.AddId(objOID));
      command.Parameters.Add(SqlParameters.AddTextValue(viewName));

      try
      {
        ReadOnlyCollection<HasPrivilege> list = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<HasPrivilege>);

        if (list == null)
        {
          return null;
        }

        // ok becomes true for any non-null result, including an empty collection.
        ok = true;

        return list;
      }
      catch (Exception e)
      {
        ShowError(e);
        return null;
      }
    }
  }
}
