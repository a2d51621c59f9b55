namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  /// <summary>
  /// Запись справочника ключ/описание
  /// </summary>
  public class HandbookRecord
  {
    public long Id { get; set; }
    public long HandbookId { get; set; }
    public string Title { get; set; }

    /// <summary>
    /// ToString override
    /// </summary>
    public override string ToString()
    {
      // The title is what list controls display.
      return string.Format("{0}", Title);
    }
  }
}
