using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  /// <summary>
  /// Справочник
  /// </summary>
  public class Reference
  {
    /// <summary>
    /// Идентификатор
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    /// Создатель
    /// </summary>
    public string CreatedBy { get; set; }

    /// <summary>
    /// Время создания
    /// </summary>
    public DateTime CreateTime { get; set; }

    /// <summary>
    /// Время изменения
    /// </summary>
    public DateTime UpdateTime { get; set; }

    /// <summary>
    /// Класс
    /// </summary>
    public string RefClass { get; set; }

    /// <summary>
    /// Наименование
    /// </summary>
    public string RefName { get; set; }

    /// <summary>
    /// Значение
    /// </summary>
    public string RefValue { get; set; }

    /// <summary>
    /// ToString override
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // The name is used as display text.
      return string.Format("{0}", RefName);
    }
  }
}
