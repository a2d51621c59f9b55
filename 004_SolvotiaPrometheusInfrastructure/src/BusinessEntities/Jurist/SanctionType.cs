/*
 * Holds a sanction type record with an id, a description and an exportable flag, kept in private
 * members behind public properties. Instances compare by value over all three fields.
 * GetObjFromDataReader fills one from the reader's current row by column name.
 */
using System.Data;
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class SanctionType
  {
    private long handbookrecordid { get; set; }
    private string title { get; set; }
    private bool exportable;

    public long Id
    {
      get { return handbookrecordid; }
      set { handbookrecordid = value; }
    }

    public string Description
    {
      get { return title; }
      set { title = value; }
    }

    public bool Exportable
    {
      get { return exportable; }
      set { exportable = value; }
    }

    public override bool Equals(object obj)
    {
      return obj is SanctionType
             && handbookrecordid == (obj as SanctionType).handbookrecordid
             && exportable == (obj as SanctionType).exportable
             && title == (obj as SanctionType).title;
    }

    public override int GetHashCode()
    {
      int hash = 17;
      hash = (hash * 397) ^ handbookrecordid.GetHashCode();
      hash = (hash * 397) ^ title.GetHashCode();
      hash = (hash * 397) ^ exportable.GetHashCode();

      return hash;
    }

    public override string ToString()
    {
      return Description;
    }

    /// <summary>
    /// The default constructor passes -1 as the id, and both constructors set an empty description,
    /// so a new instance never has a null title.
    /// </summary>
    public SanctionType() : this(-1) { }
    public SanctionType(long _Id)
    {
      this.handbookrecordid = _Id;
      this.title = String.Empty;
    }

    public static SanctionType GetObjFromDataReader(IDataReader dr)
    {
      SanctionType res = new SanctionType();
      // Reads only the handbookrecordid, title and exportable columns and ignores any others. An
      // absent column keeps its default, e.g. a reader with only title yields id -1 and exportable
      // false.
      for (int i = 0; i < dr.FieldCount; i++)
        switch (dr.GetName(i))
        {
          case "handbookrecordid":
            res.handbookrecordid = (long)dr[i];
            break;
          case "title":
            res.title = (string)dr[i];
            break;
          case "exportable":
            res.exportable = (bool)dr[i];
            break;
        }

      return res;
    }

  }
}
