/*
 * Reads and writes natural persons, their change history, employer details and person-to-employer
 * links by calling PostgreSQL stored procedures through helpers inherited from
 * BasePrometheusService. Every method follows one path: build a command with GetStoredProcCommand,
 * attach typed parameters, then either run it as a scalar or map its rows with an entity's
 * GetObjFromDataReader. Apart from what the base class holds, such as CurrentUser, no state is
 * kept between calls. Errors from the execute step do not propagate: each catch hands the
 * exception to ShowError and returns a fallback that differs by method, such as an empty object or
 * list, an empty string, zero, false or the exception message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
   /// <summary>
   /// Класс, реализующий интерфейс IPhysicalPersonService
   /// </summary>
   public sealed class PhysicalPersonService : BasePrometheusService, IPhysicalPersonService, ISearchObjectService
   {
      /// <summary>
      /// Метод, получающий объект "Физическое лицо"
      /// </summary>
      /// <param name="id">Внутренний код физического лица</param>
      /// <returns>Физическое лицо</returns>
      public PhysicalPerson GetPhysicalPerson(long id)
      {
         var sqlCommand = GetStoredProcCommand("getPhysicalPerson");
         sqlCommand.Parameters.Add(SqlParameters.AddPhysicalPersonId(id));
         try
         {
            // If the procedure returns no rows, result[0] throws an out-of-range exception that
            // lands in the catch below, so an unknown id yields a new empty PhysicalPerson rather
            // than an exception; any rows after the first are ignored.
            var result = GetObjectsFromDataReader(sqlCommand, PhysicalPerson.GetObjFromDataReader, true);
            return result[0];
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return new PhysicalPerson();
         }
      }

      /// <summary>
      /// The id is sent through the physical person id parameter, and every row returned is kept;
      /// an empty list comes back both when nothing matches and after an error.
      /// </summary>
      public List<PhysicalPerson> GetPhysicalPerson4Account(long id)
      {
         var sqlCommand = GetStoredProcCommand("get_PhysicalPerson_4account");
         sqlCommand.Parameters.Add(SqlParameters.AddPhysicalPersonId(id));
         try
         {
            return GetObjectsFromDataReaderL(sqlCommand, PhysicalPerson.GetObjFromDataReader);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return new List<PhysicalPerson>();
         }
      }

      /// <summary>
      /// Метод, записывающий в БД объект "Физическое лицо"
      /// </summary>
      /// <param name="physicalPerson">Физическое лицо</param>
      /// <returns>Пустая строка, если все в порядке, или текст ошибки</returns>
      public string SavePhysicalPerson(PhysicalPerson physicalPerson)
      {
         var sqlCommand = GetStoredProcCommand("Save_PhysicalPerson");
         // The whole entity travels as one text value produced by ParserString(), so the procedure
         // sees only the fields that method encodes into the string.
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "p_parser", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, Value = physicalPerson.ParserString( ) });
         try
         {
            return (string)ExecuteScalar(sqlCommand);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return string.Empty;
         }
      }

      public long UpdatePhysicalPerson_FullName(long physicalPersonId, string surname, string name, string middleName)
      {
         var sqlCommand = GetStoredProcCommand("UpdatePhysicalPerson_FullName");
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_physicalPersonId", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint, Value = physicalPersonId });
         sqlCommand.Parameters.Add(SqlParameters.AddSurname(surname));
         sqlCommand.Parameters.Add(SqlParameters.AddNameText(name));
         sqlCommand.Parameters.Add(SqlParameters.AddMiddlename(middleName));

         try
         {
            // The scalar is unboxed straight to long, so the procedure must return a bigint; an
            // int, a DBNull or a null makes the cast throw, and the catch then returns 0.
            return (long)ExecuteScalar(sqlCommand);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return 0;
         }
      }

      public string DeletePhysiscalPerson(long physiscalPersonId)
      {
         var sqlCommand = GetStoredProcCommand("deletephysicalperson");
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_physicalpersonid", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Bigint, Value = physiscalPersonId });

         try
         {
            // If the scalar is not a string (DBNull included), the cast throws and the catch
            // returns the exception message instead.
            return (string)ExecuteScalar(sqlCommand);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            // Returning ex.Message puts failures in the same string channel as the procedure's own
            // result, so callers inspect the returned text rather than catch exceptions; the same
            // pattern is used by the rollback, save and delete methods below.
            return ex.Message;
         }
      }

      #region Работа с историей изменений

      /// <summary>
      /// История изменений ФЛ
      /// </summary>
      /// <param name="accountId">№ УЛ</param>
      /// <returns></returns>
      public List<PhysicalPersonHistory> GetPhysicalPersonHistory(long accountId)
      {
         // The lookup is by account id only; which history rows belong to that account is decided
         // by the procedure.
         var sqlCommand = GetStoredProcCommand("get_physicalperson_history");
         sqlCommand.Parameters.Add(SqlParameters.AddAccountId(accountId));

         try
         {
            return GetObjectsFromDataReaderL( sqlCommand, PhysicalPersonHistory.GetObjFromDataReader );
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return new List<PhysicalPersonHistory>();
         }
      }

      /// <summary>
      /// Добавить историю с ФЛ
      /// </summary>
      /// <param name="personHistory"></param>
      /// <returns></returns>
      public bool AddPhysicalPersonHistory(PhysicalPersonHistory personHistory)
      {
         bool result = false;
         var sqlCommand = GetStoredProcCommand("add_physicalperson_history");
         // PhysicalPerson and DocumentPeriod are dereferenced here, before the try block, so a
         // null in either throws NullReferenceException to the caller instead of returning false.
         sqlCommand.Parameters.Add(SqlParameters.AddPhysicalPersonId(personHistory.PhysicalPerson.Id));
         sqlCommand.Parameters.Add(SqlParameters.AddAccountId(personHistory.AccountId));
         sqlCommand.Parameters.Add(SqlParameters.AddDate(personHistory.ValidtillDate));
         // The user name comes from CurrentUser on the base service, not from personHistory, so
         // the entry is recorded under the base class's current user.
         sqlCommand.Parameters.Add(SqlParameters.AddCurrentUserName(CurrentUser.user_name));
         sqlCommand.Parameters.Add(SqlParameters.AddComment(personHistory.ChangeComment));
         sqlCommand.Parameters.Add(SqlParameters.AddDocumentPeriodId(personHistory.DocumentPeriod.Id));

         try
         {
            // The scalar value is discarded; true means only that the procedure ran without
            // throwing.
            ExecuteScalar(sqlCommand);
            result = true;
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
         }

         return result;
      }

      /// <summary>
      /// Восстановить истории ФЛ
      /// </summary>
      /// <param name="accountId"></param>
      /// <returns></returns>
      public string RollbackPhysicalPersonHistory(long accountId)
      {
         // Only the account id is passed; which history entries are rolled back is decided
         // entirely by the procedure.
         var sqlCommand = GetStoredProcCommand("rollback_physicalperson_history");
         sqlCommand.Parameters.Add(SqlParameters.AddAccountId(accountId));

         try
         {
            return (string)ExecuteScalar(sqlCommand);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return ex.Message;
         }
      }

      #endregion

      /// <summary>
      /// Сохранить инф. о работодатель или ФЛ (спаривает с PhysicalPerson). Позволяет работать с работодателями или ФЛ независимо от PhysicalPerson
      /// </summary>
      /// <param name="departmentJob"></param>
      /// <returns></returns>
      public string SaveDepartmentjob(DepartmentJob departmentJob)
      {
         // departmentJob.Id is not sent; only the five text fields reach the procedure in the
         // reference_books schema.
         var sqlCommand = GetStoredProcCommand("reference_books.save_department_job");
         sqlCommand.Parameters.Add(SqlParameters.AddFio(departmentJob.Fio));
         sqlCommand.Parameters.Add(SqlParameters.AddClockNumber(departmentJob.ClockNumber));
         sqlCommand.Parameters.Add(SqlParameters.AddOrganization(departmentJob.Organization));
         sqlCommand.Parameters.Add(SqlParameters.AddDepartment(departmentJob.Department));
         sqlCommand.Parameters.Add(SqlParameters.AddJob(departmentJob.Job));

         try
         {
            return (string)ExecuteScalar(sqlCommand);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return ex.Message;
         }
      }

      /// <summary>
      /// Получить реквизиты работодателя, ФЛ. Работает с текстовыми полями
      /// </summary>
      /// <param name="departmentJob">Загрузка может идти по полям или id</param>
      /// <returns></returns>
      public List<DepartmentJob> GetDepartmentJobByFilter(DepartmentJob departmentJob)
      {
         var sqlCommand = GetStoredProcCommand("reference_books.get_department_job");
         // Here Id is sent alongside the same five text fields, and the same DepartmentJob type
         // serves both as the filter and as the type of each result row.
         sqlCommand.Parameters.Add(SqlParameters.AddId(departmentJob.Id));
         sqlCommand.Parameters.Add(SqlParameters.AddFio(departmentJob.Fio));
         sqlCommand.Parameters.Add(SqlParameters.AddClockNumber(departmentJob.ClockNumber));
         sqlCommand.Parameters.Add(SqlParameters.AddOrganization(departmentJob.Organization));
         sqlCommand.Parameters.Add(SqlParameters.AddDepartment(departmentJob.Department));
         sqlCommand.Parameters.Add(SqlParameters.AddJob(departmentJob.Job));
         try
         {
            return GetObjectsFromDataReaderList(sqlCommand, DepartmentJob.GetObjFromDataReader);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return new List<DepartmentJob>();
         }
      }

      /// <summary>
      /// Получить реквизиты работодателя, ФЛ. Работает с id ФЛ
      /// </summary>
      /// <param name="physicalPerson"></param>
      /// <returns></returns>
      public DepartmentJob GetDepartmentJobByPhysicalPerson(PhysicalPerson physicalPerson)
      {
         var sqlCommand = GetStoredProcCommand("reference_books.get_department_job_by_physicalPerson");
         // physicalPerson.Id is read before the try, so a null physicalPerson throws to the caller
         // rather than reaching ShowError.
         sqlCommand.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalPerson.Id));

         try
         {
            var departmentJobs = GetObjectsFromDataReaderList(sqlCommand, DepartmentJob.GetObjFromDataReader);
            // Only the first row is used; no rows and an error both yield a new, empty
            // DepartmentJob, so this method does not return null.
            if (departmentJobs.Count > 0)
            {
               return departmentJobs[0];
            }
            return new DepartmentJob();
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return new DepartmentJob();
         }
      }

      /// <summary>
      /// Получить связку "Работодатель и Физическое Лицо". Передается: id ФЛ - возвращает связку "работодателя и ФЛ", В реквизитах работодатель и декларации ФЛ; Для СМС, мейлов, писем
      /// </summary>
      /// <param name="physicalPerson"></param>
      /// <returns></returns>
      public PhysicalPersonJob GetPhysicalpersonJobLink(PhysicalPerson physicalPerson)
      {
         var sqlCommand = GetStoredProcCommand("reference_books.get_physicalperson_job_link");
         sqlCommand.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalPerson.Id));

         try
         {
            var physicalPersonJobs = GetObjectsFromDataReaderList(sqlCommand, PhysicalPersonJob.GetObjFromDataReader);
            // Same first-row rule as GetDepartmentJobByPhysicalPerson: an empty PhysicalPersonJob
            // comes back when nothing matches or after an error.
            if (physicalPersonJobs.Count > 0)
            {
               return physicalPersonJobs[0];
            }
            return new PhysicalPersonJob();
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return new PhysicalPersonJob();
         }
      }

      /// <summary>
      /// Сохранение связки "работодатель и Физическое лицо"
      /// </summary>
      /// <param name="physicalPersonJob"></param>
      /// <returns></returns>
      public string SavePhysicalPersonJob(PhysicalPersonJob physicalPersonJob)
      {
         var sqlCommand = GetStoredProcCommand("reference_books.save_department_job_link_PhysicalPerson");
         // The link is saved against the ids of its nested DepartmentJob and PhysicalPerson, and
         // the link's own Id is not sent; both nested objects must be non-null, or these lines
         // throw before the try block.
         sqlCommand.Parameters.Add(SqlParameters.AddId(physicalPersonJob.DepartmentJob.Id));
         sqlCommand.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalPersonJob.PhysicalPerson.Id));
         // Declaration fields go with explicit PostgreSQL types: three dates (written, start,
         // end), a numeric amount, an integer percent and two boolean flags.
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_declaration_written", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = physicalPersonJob.DeclarationWritten });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_declaration_start", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = physicalPersonJob.DeclarationStart });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_declaration_end", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = physicalPersonJob.DeclarationEnd });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_declaration_amount", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Numeric, Value = physicalPersonJob.DeclarationAmount });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_declaration_percent", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer, Value = physicalPersonJob.DeclarationPercent });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_declaration_from_wages", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean, Value = physicalPersonJob.DeclarationFromWages });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_declaration_writ_of_execution", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean, Value = physicalPersonJob.DeclarationWritOfExecution });

         try
         {
            return (string)ExecuteScalar(sqlCommand);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return ex.Message;
         }
      }

      /// <summary>
      /// Удалить связку "работодатель и Физическое лицо" по id
      /// </summary>
      /// <param name="physicalPersonJob"></param>
      /// <returns></returns>
      public string DeletePhysicalPersonJob(PhysicalPersonJob physicalPersonJob)
      {
         var sqlCommand = GetStoredProcCommand("reference_books.delete_department_job_link_PhysicalPerson");
         // Deletion is by the link's own Id, whereas saving sends the DepartmentJob and
         // PhysicalPerson ids.
         sqlCommand.Parameters.Add(SqlParameters.AddId(physicalPersonJob.Id));

         try
         {
            return (string)ExecuteScalar(sqlCommand);
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return ex.Message;
         }
      }

      // Поиск ФЛ по ФИО
      public Dictionary<long, string> GetFinedObject(string searchString, long searchId, int limitRows, int page)
      {
         var sqlCommand = GetStoredProcCommand("getphysicalpersons_limit");
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_searchedperson", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, Value = searchString });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_searchId", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer, Value = searchId });
         // A limitRows below zero becomes 1, while zero passes through unchanged; a page below 1
         // becomes 1. For example, limitRows = -5 with page = 0 sends _limit = 1 and _page = 1,
         // and limitRows = 0 sends _limit = 0.
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_limit", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer, Value = limitRows < 0 ? 1 : limitRows });
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_page", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer, Value = page < 1 ? 1 : page });
         // The dictionary is created outside the try, so entries added before a failure are still
         // returned.
         var dictionary = new Dictionary<long, string>( );

         try
         {
            ReadOnlyCollection<PhysicalPerson> result = GetObjectsFromDataReader(sqlCommand, PhysicalPerson.GetObjFromDataReader, true);
            foreach (PhysicalPerson physicalPerson in result)
            {
               // Display text is "Surname Name MiddleName", then " | " plus the birthday in the
               // current culture's short date format unless it equals Base.DatePeriodMin, then " |
               // " plus the birthplace if it is non-empty; null name parts concatenate as empty.
               // E.g. surname S, name N, middle name M, no birthday and birthplace P give "S N M |
               // P". A repeated Id makes Add throw, which ends the loop in the catch and keeps the
               // earlier entries.
               dictionary.Add(physicalPerson.Id,
                              physicalPerson.Surname + " " +
                              physicalPerson.Name + " " +
                              physicalPerson.MiddleName +
                              (physicalPerson.Birthday == Base.DatePeriodMin ? "" : " | " + physicalPerson.Birthday.ToShortDateString()) +
                              (!string.IsNullOrEmpty(physicalPerson.Birthplace) ? " | " + physicalPerson.Birthplace : ""));
            }
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
         }

         return dictionary;
      }

      // Количество v_physicalpersons, найденных по ФИО
      public long GetCountFinedObject(string searchString)
      {
         // Takes the same search text as GetFinedObject, so its count matches the result set that
         // method pages through with _limit and _page.
         var sqlCommand = GetStoredProcCommand("getphysicalpersons_countrows");
         sqlCommand.Parameters.Add(new NpgsqlParameter { ParameterName = "_searchedperson", NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text, Value = searchString });

         try
         {
            // Convert.ToInt64 accepts whichever integer type the scalar arrives as; a null scalar
            // converts to 0, and a DBNull throws InvalidCastException, which the catch also turns
            // into 0.
            return Convert.ToInt64(ExecuteScalar(sqlCommand));
         }
         catch (Exception ex)
         {
            ShowError(ex,null);
            return 0;
         }
      }
   }
}
