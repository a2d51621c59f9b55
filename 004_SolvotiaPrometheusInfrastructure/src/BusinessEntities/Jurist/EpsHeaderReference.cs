/*
 * Prepares an Npgsql data adapter for the jurist.eps_reference rows whose classname is header. The
 * caller's select command fills a DataTable with id, name and value columns, like the one
 * EpsReference.GetDataTable builds. On Update the adapter runs the update, insert and delete
 * commands below, each bound to those columns. The RowUpdated handler then writes the database id
 * of each inserted row back into its id column.
 */
using System.Data;
using Npgsql;
using NpgsqlTypes;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class EpsHeaderReference : EpsReference
  {
    public const string ReferenceClassName = "header";
    public const string DataTableName = "header";

    #region DataAdapter methods

    public static NpgsqlDataAdapter GetDataAdapter(NpgsqlConnection connection, string selectCommand)
    {
      NpgsqlDataAdapter result = new NpgsqlDataAdapter(selectCommand, connection);
      result.RowUpdated += new NpgsqlRowUpdatedEventHandler(dataAdapter_RowUpdated);

      // Only name and value are written, and the classname condition limits the update to header
      // rows.
      result.UpdateCommand = new NpgsqlCommand(string.Format(@"UPDATE jurist.eps_reference SET update_time$=NOW(), name=:name, value=:value WHERE classname = '{0}' AND id=:id", ReferenceClassName), connection);
      result.UpdateCommand.Parameters.AddRange(new[] { 
        new NpgsqlParameter(":name", NpgsqlDbType.Text, 255, "name"),
        new NpgsqlParameter(":value", NpgsqlDbType.Text, 4096, "value"),
        new NpgsqlParameter(":id", NpgsqlDbType.Bigint, 20, "id")
      });

      // The classname is formatted in from the constant, user$ and create_time$ come from the
      // server, and RETURNING id hands back the new key.
      result.InsertCommand = new NpgsqlCommand(string.Format(@"INSERT INTO jurist.eps_reference
                                                                          (user$, create_time$, classname, name, value)
                                                                          VALUES (USER, clock_timestamp(), '{0}', :name, :value)
                                                                          RETURNING id", ReferenceClassName), connection);
      // :new_id is an output parameter mapped to the id column; it is the slot the RowUpdated
      // handler reads.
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
    /// After each insert, copies the value of :new_id into the row's id column, so the in-memory
    /// row carries the database key. Updates and deletes pass through unchanged.
    /// </summary>
    private static void dataAdapter_RowUpdated(object sender, NpgsqlRowUpdatedEventArgs e)
    {
      if (e.StatementType == System.Data.StatementType.Insert)
        e.Row["id"] = ((NpgsqlParameter)e.Command.Parameters[":new_id"]).Value;
    }

    #endregion
  }
}
