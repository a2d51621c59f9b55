/*
 * Models one eps_reference record and turns collections of records into DataTables whose column
 * names match the database columns. GetDataTable creates the seven-column schema, fills it through
 * GetDataRow and accepts the changes. The id, name and value columns are the ones the adapters
 * from EpsHeaderReference and EpsPetitionaryReference read.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class EpsReference
  {
    public long Id { get; set; }
    public string CreatedBy { get; set; }
    public DateTime CreateTime { get; set; }
    public DateTime UpdateTime { get; set; }
    public string ClassName { get; set; }
    public string Name { get; set; }
    public string Value { get; set; }

    /// <summary>
    /// ToString override
    /// </summary>
    public override string ToString()
    {
      return string.Format("{0}", Name);
    }

    #region DataTable methods

    public static DataRow GetDataRow(DataTable srcTable, EpsReference data)
    {
      // NewRow gives the row the table's schema but leaves it detached until the caller adds it.
      // Every column name used here must exist in that schema.
      DataRow row = srcTable.NewRow();

      row["id"] = data.Id;
      row["user$"] = data.CreatedBy;
      row["create_time$"] = data.CreateTime;
      row["update_time$"] = data.UpdateTime;
      row["classname"] = data.ClassName;
      row["name"] = data.Name;
      row["value"] = data.Value;

      return row;
    }

    public static DataTable GetDataTable(string tableName, IEnumerable<EpsReference> data)
    {
      DataTable result = new DataTable(tableName);

      result.Columns.AddRange(new[] { 
        new DataColumn("id", Type.GetType("System.Int64")),
        new DataColumn("user$", Type.GetType("System.String")),
        new DataColumn("create_time$", Type.GetType("System.DateTime")),
        new DataColumn("update_time$", Type.GetType("System.DateTime")),
        new DataColumn("classname", Type.GetType("System.String")),
        new DataColumn("name", Type.GetType("System.String")),
        new DataColumn("value", Type.GetType("System.String"))
      });

      DataRow newRow;
      foreach (EpsReference item in data)
      {
        newRow = GetDataRow(result, item);
        result.Rows.Add(newRow);
      }
      // AcceptChanges marks all rows as unchanged, so an adapter Update sends none of them until
      // they are edited, added or deleted.
      result.AcceptChanges();

      return result;
    }

    #endregion
  }
}
