/*
 * Prepares an Npgsql data adapter for the jurist.eps_reference rows whose classname is
 * petitionary. It is built like EpsHeaderReference.GetDataAdapter, apart from that class name.
 * Rows in the filled DataTable must carry id, name and value columns. On Update, changed rows go
 * through the parameterised update, insert and delete commands, and new ids come back through the
 * RowUpdated handler.
 */
using System.Collections.Generic;
using Npgsql;
using NpgsqlTypes;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class EpsPetitionaryReference : EpsReference
  {
    public const string ReferenceClassName = "petitionary";
    public const string DataTableName = "petitionary";

    #region DataAdapter methods

    public static NpgsqlDataAdapter GetDataAdapter(NpgsqlConnection connection, string selectCommand)
    {
      NpgsqlDataAdapter result = new NpgsqlDataAdapter(selectCommand, connection);
      result.RowUpdated += new NpgsqlRowUpdatedEventHandler(dataAdapter_RowUpdated);

      // The name and value parameters take sizes 255 and 4096, and id is matched only within the
      // petitionary class.
      result.UpdateCommand = new NpgsqlCommand(string.Format(@"UPDATE jurist.eps_reference SET update_time$=NOW(), name=:name, value=:value WHERE classname = '{0}' AND id=:id", ReferenceClassName), connection);
      result.UpdateCommand.Parameters.AddRange(new[] { 
        new NpgsqlParameter(":name", NpgsqlDbType.Text, 255, "name"),
        new NpgsqlParameter(":value", NpgsqlDbType.Text, 4096, "value"),
        new NpgsqlParameter(":id", NpgsqlDbType.Bigint, 20, "id")
      });

      // The server stamps the current user and clock time; only name and value come from the row,
      // and RETURNING id supplies the key.
      result.InsertCommand = new NpgsqlCommand(string.Format(@"INSERT INTO jurist.eps_reference
                                                                          (user$, create_time$, classname, name, value)
                                                                          VALUES (USER, clock_timestamp(), '{0}', :name, :value)
                                                                          RETURNING id", ReferenceClassName), connection);
      // :new_id maps to the row's id column as an output parameter, and the handler reads it after
      // the insert.
      result.InsertCommand.Parameters.AddRange(new[] { 
        new NpgsqlParameter(":name", NpgsqlDbType.Text, 255, "name"),
        new NpgsqlParameter(":value", NpgsqlDbType.Text, 4096, "value"),
        new NpgsqlParameter(":new_id", NpgsqlDbType.Bigint, 20, "id", ParameterDirection.Output, false, 20, 0, DataRowVersion.Current, null),
      });

      result.DeleteCommand = new NpgsqlCommand(string.Format(@"DELETE FROM jurist.eps_reference WHERE classname = '{0}' AND id = :id", ReferenceClassName), connection);
      result.DeleteCommand.Parameters.Add(":id", NpgsqlDbType.Bigint, 20, "id");

      return result;
    }

    #endregion

    #region Request class

    /// <summary>
    /// Runs for every row the adapter updates; only insert statements copy :new_id into the row, so
    /// the DataTable learns the generated key.
    /// </summary>
    private static void dataAdapter_RowUpdated(object sender, NpgsqlRowUpdatedEventArgs e)
    {
      if (e.StatementType == System.Data.StatementType.Insert)
        e.Row["id"] = ((NpgsqlParameter)e.Command.Parameters[":new_id"]).Value;
    }

    #endregion
  }
}
