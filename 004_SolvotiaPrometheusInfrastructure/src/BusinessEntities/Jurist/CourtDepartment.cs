/*
 * Holds a court department's id and title; ToString returns the title, or an empty string when the
 * title is null.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class CourtDepartment
  {
    public long Id { get; set; }
    public string Title { get; set; }


    /// <summary>
    /// ToString override
    /// </summary>
    public override string ToString()
    {
      return string.Format("{0}", Title);
    }
  }
}
