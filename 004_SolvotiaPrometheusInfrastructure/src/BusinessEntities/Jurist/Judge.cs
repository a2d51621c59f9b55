/*
 * Holds a judge's id and name and treats an id of -1 as an unsaved judge. Judges compare by value:
 * two instances are equal when both id and name match. GetHashCode mixes the same two fields with
 * the 17 and 397 multipliers, so equal judges hash alike.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Судья
    /// </summary>
    public class Judge
    {
      /// <summary>
      /// Идентификатор
      /// </summary>
      public long judge_id { get; set; }

      /// <summary>
      /// ФИО
      /// </summary>
      public string judge_name { get; set; }

      /// <summary>
      /// Новый объект
      /// </summary>
      public bool is_new
      {
        get { return judge_id == -1; }
      }

      public override string ToString()
      {
        return string.Format("{0}", judge_name);
      }

      public override bool Equals(object obj)
      {
        return obj is Judge
               && judge_id == (obj as Judge).judge_id
               && judge_name == (obj as Judge).judge_name;
      }

      public override int GetHashCode()
      {
        int hash = 17;
        hash = (hash * 397) ^ judge_id.GetHashCode();
        hash = (hash * 397) ^ judge_name.GetHashCode();

        return hash;
      }
    }

}
