/*
 * Reads and writes court reservations, judicial sectors, sector types, sector-to-address links and
 * account-bound sectors by running database functions from GetJuristCommand and mapping the
 * returned rows with GetObjectsFromDataReader. Every method catches its own exceptions, shows them
 * through ShowError and returns null, an empty or partial list, or false instead. Sector reads
 * load the full sector-type list once per call, then attach a type and, for a positive judge id, a
 * judge fetched with GetJudges to each row. Address-link reads call GetJudicialSectors for every
 * link, so one link costs several further queries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Jurist
{
  /// <summary>
  /// Класс для сервиса, который работает с объектами судебного делопроизводства.
  /// </summary>
  /// <version>1.0 2014-09-28</version>
  public partial class SuitService : BasePrometheusService, ISuitService
  {
    #region Резервирование в суд

    /// <summary>
    /// Sends the single text argument to reservations_get_all and returns the mapped rows; on any
    /// error it returns null rather than an empty list, so callers must check for null.
    /// </summary>
    public IEnumerable<ReservationToCourt> GetReservationsAll(string parser_str)
    {
      NpgsqlCommand cm = GetJuristCommand("reservations_get_all");
      cm.Parameters.Add(SqlParameters.AddTextValue(parser_str));

      try
      {
        ReadOnlyCollection<ReservationToCourt> query_result = GetObjectsFromDataReader<ReservationToCourt>(cm, GetJuristObjectFromDataReader<ReservationToCourt>, true);

        return query_result;
      }
      catch (Exception ex)
      {
        ShowError(ex, null);
        return null;
      }
    }

    /// <summary>
    /// The reservation id is bound through AddSuitId. Because the method returns nothing, a failed
    /// delete is only shown to the user and the caller cannot detect it.
    /// </summary>
    public void DeleteReservationToCourt(long reservationId)
    {
      NpgsqlCommand cm = GetJuristCommand("reservation_drop");
      cm.Parameters.Add(SqlParameters.AddSuitId(reservationId));
      try
      {
        ExecuteNonQuery(cm);
      }
      catch (Exception ex)
      {
        ShowError(ex, null);
      }
    }

    /// <summary>
    /// Returns the first row produced by reservation_apply, or null when the function yields no
    /// rows. On an exception the result is still the empty ReservationToCourt created below, not
    /// null.
    /// </summary>
    public ReservationToCourt ApplyReservationToCourt(ReservationToCourt rsItem, long heatregionId)
    {
      ReadOnlyCollection<ReservationToCourt> query_result = new ReadOnlyCollection<ReservationToCourt>(new List<ReservationToCourt>());
      ReservationToCourt result = new ReservationToCourt();
      NpgsqlCommand cm = GetJuristCommand("reservation_apply");
      cm.Parameters.Add(SqlParameters.AddTextValue(rsItem.parsing_string));
      cm.Parameters.Add(SqlParameters.AddHeatRegionId(heatregionId));

      // BeginTransaction runs outside the try block, so the command's connection must already be
      // open; if starting the transaction fails, the exception goes to the caller unhandled.
      NpgsqlTransaction tr = cm.Connection.BeginTransaction(System.Data.IsolationLevel.Snapshot);
      try
      {
        query_result = GetObjectsFromDataReader<ReservationToCourt>(cm, GetJuristObjectFromDataReader<ReservationToCourt>, true);
        if (query_result != null && query_result.Count != 0)
        {
          result = query_result[0];
        }
        else
        {
          result = null;
        }
        // The commit happens only after every row has been read, so a mapping error rolls back the
        // work of reservation_apply as well.
        tr.Commit();
      }
      catch (Exception ex)
      {
        tr.Rollback();
        ShowError(ex, null);
      }
      return result;
    }

    #endregion

    #region Сектор юр отдела

    /// <summary>
    /// Uses a plain SQL query ordered by jst_id and returns an empty list on error. The sector
    /// methods below depend on this list to resolve each sector's type.
    /// </summary>
    public IEnumerable<JudicialSectorType> GetJudicialSectorTypes()
    {
      NpgsqlCommand cm = GetSqlStringCommand("SELECT * FROM jurist.judicial_sector_type ORDER BY jst_id;");
      try
      {
        return GetObjectsFromDataReader<JudicialSectorType>(cm, GetJuristObjectFromDataReader<JudicialSectorType>, true);
      }
      catch (Exception ex)
      {
        ShowError(ex, null);
        return new List<JudicialSectorType>();
      }
    }

    /// <summary>
    /// ok becomes true only after the saved row has been read back and its type resolved; every
    /// early return leaves it false.
    /// </summary>
    public JudicialSector ApplyJudicialSector(JudicialSector judicialSector, out bool ok)
    {
      ok = false;
      if (judicialSector == null)
      {
        return null;
      }
      NpgsqlCommand cm = GetJuristCommand("judicial_sector_apply");

      cm.Parameters.Add(SqlParameters.AddNumberBigint(judicialSector.js_id));
      cm.Parameters.Add(SqlParameters.AddDescriptionText(judicialSector.js_description));
      cm.Parameters.Add(SqlParameters.AddTextValue(judicialSector.js_postal_address));
      cm.Parameters.Add(SqlParameters.AddTextValue(judicialSector.js_appeal));
      // A missing type or judge is sent as -1, the same value the read methods use for an unset
      // filter.
      cm.Parameters.Add(SqlParameters.AddNumberBigint(judicialSector.judicialSectorType == null ? -1 : judicialSector.judicialSectorType.jst_id));
      cm.Parameters.Add(SqlParameters.AddNumberBigint(judicialSector.judge == null ? -1 : judicialSector.judge.judge_id));
      cm.Parameters.Add(SqlParameters.AddTextValue(judicialSector.js_office_room));
      cm.Parameters.Add(SqlParameters.AddTextValue(judicialSector.js_email));
      cm.Parameters.Add(SqlParameters.AddTextValue(judicialSector.js_statement_signer));
      cm.Parameters.Add(SqlParameters.AddTextValue(judicialSector.js_debt_signer));
      cm.Parameters.Add(SqlParameters.AddTextValue(judicialSector.js_sity));
      cm.Parameters.Add(SqlParameters.AddTextValue(judicialSector.js_receipt));
      cm.Parameters.Add(SqlParameters.AddTextValue(judicialSector.js_phone));

      try
      {
        ReadOnlyCollection<JudicialSector> collection = GetObjectsFromDataReader<JudicialSector>(cm, GetJuristObjectFromDataReader<JudicialSector>, true);
        if (collection != null && collection.Count > 0)
        {
          JudicialSector result = collection[0];
          // The type list is reloaded after the write. If no type matches js_type_id, First
          // throws, and the catch returns null with ok false.
          IEnumerable<JudicialSectorType> sectorTypes = GetJudicialSectorTypes();
          if (sectorTypes != null && sectorTypes.Count() > 0)
          {
            result.judicialSectorType = sectorTypes.First(_st => _st.jst_id == result.js_type_id);
            // Judges are fetched with the row's judge id, but the judge is attached only when that
            // id is positive.
            IEnumerable<Judge> judges = GetJudges(result.js_judge_id);
            if (judges != null && judges.Count() > 0)
            {
              if (result.js_judge_id > 0)
              {
                result.judge = judges.First(_js => _js.judge_id == result.js_judge_id);
              }
            }
            ok = true;
            return result;
          }
          // With an empty type list the saved row is discarded: the method returns null and ok
          // stays false.
          return null;
        }
        return null;
      }
      catch (Exception ex)
      {
        ShowError(ex, null);
        return null;
      }
    }

    /// <summary>
    /// Both ids are always passed, with -1 as the default when no filter is wanted.
    /// </summary>
    public IEnumerable<JudicialSector> GetJudicialSectors(long sectorTypeId = -1, long sectorId = -1)
    {
      NpgsqlCommand cm = GetJuristCommand("judicial_sector_get");
      List<JudicialSector> result = new List<JudicialSector>();
      cm.Parameters.Add(SqlParameters.AddNumberBigint(sectorTypeId));
      cm.Parameters.Add(SqlParameters.AddNumberBigint(sectorId));
      try
      {
        ReadOnlyCollection<JudicialSector> querysult = GetObjectsFromDataReader<JudicialSector>(cm, GetJuristObjectFromDataReader<JudicialSector>, true);
        IEnumerable<JudicialSectorType> sectorTypes = GetJudicialSectorTypes();
        // If the type list is empty, no sectors are returned even when the query found some.
        if (querysult != null && querysult.Count > 0 && sectorTypes != null && sectorTypes.Count() > 0)
        {
          foreach (JudicialSector _item in querysult)
          {
            // If one sector's type id is missing from the list, First throws. The catch then
            // returns only the sectors already added; for example, failing on the third row
            // returns the first two.
            _item.judicialSectorType = sectorTypes.First(_st => _st.jst_id == _item.js_type_id);
            if (_item.js_judge_id > 0)
            {
              // GetJudges runs once per sector that has a judge, so N such sectors cost N extra
              // queries.
              IEnumerable<Judge> judges = GetJudges(_item.js_judge_id);
              if (judges != null && judges.Count() > 0)
              {
                _item.judge = judges.First(_js => _js.judge_id == _item.js_judge_id);
              }
            }
            result.Add(_item);
          }
        }
      }
      catch (Exception ex)
      {
        ShowError(ex, null);
      }
      return result;
    }

    /// <summary>
    /// Returns the boolean produced by judicial_sector_drop. A null or non-boolean scalar makes the
    /// cast throw, and that case also ends in false.
    /// </summary>
    public bool DropJudicialSector(long jsId)
    {
      bool ok = false;
      NpgsqlCommand cm = GetJuristCommand("judicial_sector_drop");
      cm.Parameters.Add(SqlParameters.AddNumberBigint(jsId));
      try
      {
        ok = (bool)ExecuteScalar(cm);
      }
      catch (Exception ex)
      {
        ShowError(ex, null);
      }
      return ok;
    }

    #endregion

    #region Сектор юр отдела и адрес

    /// <summary>
    /// The link id is added only when it is positive, so the database function receives either one
    /// or two arguments.
    /// </summary>
    public IEnumerable<JudicialSectorAddressLink> GetJudicialSectorAddressLinks(long judicialSectorId, long judicialSectorAddressLinkId = -1)
    {
      NpgsqlCommand cm = GetJuristCommand("judicial_sector_address_link_get");
      cm.Parameters.Add(SqlParameters.AddNumberBigint(judicialSectorId));
      if (judicialSectorAddressLinkId > 0)
      {
        cm.Parameters.Add(SqlParameters.AddNumberBigint(judicialSectorAddressLinkId));
      }
      // The wait cursor is reset on both the success path and the error path.
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        List<JudicialSectorAddressLink> result = new List<JudicialSectorAddressLink>();
        ReadOnlyCollection<JudicialSectorAddressLink> querysult = GetObjectsFromDataReader<JudicialSectorAddressLink>(cm, GetJuristObjectFromDataReader<JudicialSectorAddressLink>, true);
        if (querysult != null && querysult.Count > 0)
        {
          foreach (JudicialSectorAddressLink _item in querysult)
          {
            // Links whose addrlink_js_id is not positive are left out of the result entirely. Each
            // remaining link triggers GetJudicialSectors, which in turn loads the types and
            // judges.
            if (_item.addrlink_js_id > 0)
            {
              IEnumerable<JudicialSector> collection = GetJudicialSectors(-1, _item.addrlink_js_id);
              if (collection != null && collection.Count() > 0)
              {
                _item.addrlink_judicial_sector = collection.ToArray()[0];
              }
              result.Add(_item);
            }
          }
        }
        Cursor.Current = Cursors.Default;
        return result;
      }
      catch (Exception ex)
      {
        Cursor.Current = Cursors.Default;
        ShowError(ex, null);
        // Returns null on error, unlike the sector readers, which return a list.
        return null;
      }
    }

    /// <summary>
    /// Rejects a null link or a non-positive sector id before any query runs, leaving ok false.
    /// </summary>
    public JudicialSectorAddressLink ApplyJudicialSectorAddressLink(JudicialSectorAddressLink newAddress, out bool ok)
    {
      ok = false;
      if (newAddress == null)
      {
        return null;
      }
      if (newAddress.addrlink_js_id <= 0)
      {
        return null;
      }

      NpgsqlCommand cm = GetJuristCommand("judicial_sector_address_link_apply");
      cm.Parameters.Add(SqlParameters.AddNumberBigint(newAddress.addrlink_id));
      cm.Parameters.Add(SqlParameters.AddAddress(newAddress.addrlink_addressobjectid));
      cm.Parameters.Add(SqlParameters.AddNumberBigint(newAddress.addrlink_js_id));

      try
      {
        ReadOnlyCollection<JudicialSectorAddressLink> collection = GetObjectsFromDataReader<JudicialSectorAddressLink>(cm, GetJuristObjectFromDataReader<JudicialSectorAddressLink>, true);
        if (collection != null && collection.Count > 0)
        {
          JudicialSectorAddressLink result = collection.ToArray()[0];
          if (result.addrlink_js_id > 0)
          {
            IEnumerable<JudicialSector> sectors = GetJudicialSectors(-1, result.addrlink_js_id);
            if (sectors != null && sectors.Count() > 0)
            {
              result.addrlink_judicial_sector = sectors.ToArray()[0];
            }
          }
          // ok is set to true once the function returns a row, even if the sector lookup found
          // nothing to attach.
          ok = true;
          return result;
        }
        return null;
      }
      catch (Exception ex)
      {
        ShowError(ex, null);
        return null;
      }
    }

    /// <summary>
    /// Works like DropJudicialSector: returns the function's boolean, or false after any error.
    /// </summary>
    public bool DropJudicialSectorAddressLink(long addrlink_id)
    {
      bool ok = false;
      NpgsqlCommand cm = GetJuristCommand("judicial_sector_address_link_drop");
      cm.Parameters.Add(SqlParameters.AddNumberBigint(addrlink_id));
      try
      {
        ok = (bool)ExecuteScalar(cm);
      }
      catch (Exception ex)
      {
        ShowError(ex, null);
      }
      return ok;
    }

    #endregion

    #region Проверка принадлежности сектора учетной записи

    /// <summary>
    /// The type filter is sent only when it is positive. Otherwise the function receives just the
    /// account id. Enrichment and partial-result behaviour match GetJudicialSectors.
    /// </summary>
    public IEnumerable<JudicialSector> GetJudicialSectorsByAccountId(long accountId, long sectorTypeId = -1)
    {
      List<JudicialSector> result = new List<JudicialSector>();
      NpgsqlCommand cm = GetJuristCommand("judicial_sector_get_by_account");
      cm.Parameters.Add(SqlParameters.AddAccountId(accountId));
      if (sectorTypeId > 0)
      {
        cm.Parameters.Add(SqlParameters.AddNumberBigint(sectorTypeId));
      }
      try
      {
        ReadOnlyCollection<JudicialSector> collection = GetObjectsFromDataReader<JudicialSector>(cm, GetJuristObjectFromDataReader<JudicialSector>, true);
        IEnumerable<JudicialSectorType> sectorTypes = GetJudicialSectorTypes();
        if (collection != null && collection.Count() > 0 && sectorTypes != null && sectorTypes.Count() > 0)
        {
          foreach (JudicialSector _item in collection)
          {
            _item.judicialSectorType = sectorTypes.First(_st => _st.jst_id == _item.js_type_id);
            if (_item.js_judge_id > 0)
            {
              IEnumerable<Judge> judges = GetJudges(_item.js_judge_id);
              if (judges != null && judges.Count() > 0)
              {
                _item.judge = judges.First(_js => _js.judge_id == _item.js_judge_id);
              }
            }
            result.Add(_item);
          }
        }
      }
      catch (Exception ex)
      {
        ShowError(ex, null);
      }
      return result;
    }

    /// <summary>
    /// Returns the first sector found for the account, or null when there is none. A sectorTypeId
    /// of zero or less applies no type filter.
    /// </summary>
    public JudicialSector GetOneJudicialSectorByAccountId(long accountId, long sectorTypeId)
    {
      IEnumerable<JudicialSector> sectors = GetJudicialSectorsByAccountId(accountId, sectorTypeId);
      if (sectors != null && sectors.Count() > 0)
      {
        return sectors.ToArray()[0];
      }
      else
      {
        return null;
      }
    }

    #endregion
  }
}
