namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  /// <summary>
  /// Форма собственности объекта 
  /// </summary>
  public struct OwnershipForm
  {
    /// <summary>
    /// Код формы собственности 
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Описание формы собственности
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Used as display text. A default struct has a null Name and shows an empty string.
    /// </summary>
    public override string ToString()
    {
      return string.Format("{0}", Name);
    }

  }
}
