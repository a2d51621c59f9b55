/*
 * Models a signer record with a name, a position and a fio, and moves such records between lists,
 * DataTables and the jurist.eps_signers table. GetDataTable builds a seven-column table through
 * GetDataRow and accepts the changes. GetDataAdapter returns an adapter whose commands read the
 * name, signer_position, signer_fio and id columns of such a table. Its RowUpdated handler writes
 * the generated id back after each insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using NpgsqlTypes;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class EpsSigners
  {
    /// <summary>
    /// Fixed name for the signers table; GetDataTable takes its own tableName argument and does not
    /// read this value.
    /// </summary>
    public static string DataTableName
    {
      get { return "signers"; }
    }

    public long Id { get; set; }
    public string CreatedBy { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime UpdateTime { get; set; }
    public string Name { get; set; }
    public string SignerPosition { get; set; }
    public string SignerFio { get; set; }

    /// <summary>
    /// ToString override
    /// </summary>
    public override string ToString()
    {
      return string.Format("{0}", Name);
    }

    #region DataTable methods

    public static DataRow GetDataRow(DataTable srcTable, EpsSigners signer)
    {
      // The row stays detached until the caller adds it, and the column names must match those
      // GetDataTable creates.
      DataRow row = srcTable.NewRow();

      row["id"] = signer.Id;
      row["user$"] = signer.CreatedBy;
      row["create_time$"] = signer.CreateTime;
      row["update_time$"] = signer.UpdateTime;
      row["name"] = signer.Name;
      row["signer_position"] = signer.SignerPosition;
      row["signer_fio"] = signer.SignerFio;

      return row;
    }

    public static DataTable GetDataTable(string tableName, IEnumerable<EpsSigners> signers)
    {
      DataTable result = new DataTable(tableName);

      // These column names match both the database columns and the source columns of the adapter
      // parameters, which lets Update map edited rows to SQL.
      result.Columns.AddRange(new[] { 
        new DataColumn("id", Type.GetType("System.Int64")),
        new DataColumn("user$", Type.GetType("System.String")),
        new DataColumn("create_time$", Type.GetType("System.DateTime")),
        new DataColumn("update_time$", Type.GetType("System.DateTime")),
        new DataColumn("name", Type.GetType("System.String")),
        new DataColumn("signer_position", Type.GetType("System.String")),
        new DataColumn("signer_fio", Type.GetType("System.String"))
      });

      DataRow newRow;
      foreach (EpsSigners item in signers)
      {
        newRow = GetDataRow(result, item);
        result.Rows.Add(newRow);
      }
      // Rows become unchanged here, so Update ignores them until they are edited later.
      result.AcceptChanges();

      return result;
    }
    #endregion

    #region DataAdapter methods

    public static NpgsqlDataAdapter GetDataAdapter(NpgsqlConnection connection, string selectCommand)
    {
      NpgsqlDataAdapter result = new NpgsqlDataAdapter(selectCommand, connection);
      result.RowUpdated += new NpgsqlRowUpdatedEventHandler(dataAdapter_RowUpdated);

      // The parameter names :position and :fio differ from the column names; the fourth argument
      // of each parameter names the DataTable column it reads.
      result.UpdateCommand = new NpgsqlCommand(@"UPDATE jurist.eps_signers SET update_time$=NOW(), name=:name, signer_position=:position, signer_fio=:fio WHERE id=:id", connection);
      result.UpdateCommand.Parameters.AddRange(new[] { 
        new NpgsqlParameter(":name", NpgsqlDbType.Text, 255, "name"),
        new NpgsqlParameter(":position", NpgsqlDbType.Text, 255, "signer_position"),
        new NpgsqlParameter(":fio", NpgsqlDbType.Text, 255, "signer_fio"),
        new NpgsqlParameter(":id", NpgsqlDbType.Bigint, 20, "id")
      });

      // user$ and create_time$ are set by the server, and RETURNING id feeds the :new_id output
      // parameter.
      result.InsertCommand = new NpgsqlCommand(@"INSERT INTO jurist.eps_signers
                                                            (user$, create_time$, name, signer_position, signer_fio)
                                                            VALUES (USER, clock_timestamp(), :name, :position, :fio)
                                                            RETURNING id", connection);
      result.InsertCommand.Parameters.AddRange(new[] { 
        new NpgsqlParameter(":name", NpgsqlDbType.Text, 255, "name"),
        new NpgsqlParameter(":position", NpgsqlDbType.Text, 255, "signer_position"),
        new NpgsqlParameter(":fio", NpgsqlDbType.Text, 255, "signer_fio"),
        new NpgsqlParameter(":new_id", NpgsqlDbType.Bigint, 20, "id", ParameterDirection.Output, false, 20, 0, DataRowVersion.Current, null),
      });

      // Deletes by id alone, unlike the eps_reference adapters, which also match on classname.
      result.DeleteCommand = new NpgsqlCommand(@"DELETE FROM jurist.eps_signers WHERE id = :id", connection);
      result.DeleteCommand.Parameters.Add(":id", NpgsqlDbType.Bigint, 20, "id");

      return result;
    }
    #endregion

    #region Request class

    /// <summary>
    /// For insert statements, copies :new_id into the row's id so the table holds the database key;
    /// other statement types are left alone.
    /// </summary>
    private static void dataAdapter_RowUpdated(object sender, NpgsqlRowUpdatedEventArgs e)
    {
      if (e.StatementType == System.Data.StatementType.Insert)
        e.Row["id"] = ((NpgsqlParameter)e.Command.Parameters[":new_id"]).Value;
    }

    #endregion
  }
}
