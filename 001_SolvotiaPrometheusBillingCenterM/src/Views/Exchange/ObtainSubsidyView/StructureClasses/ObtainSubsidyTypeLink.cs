namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
  /// <summary>
  /// How a subsidy line is matched to an account; the numeric values are explicit.
  /// </summary>
  public enum ObtainSubsidyTypeLink
  {
    /// <summary>
    /// Старый способ подбора раб. ссылки
    /// </summary>
    OldLink = 0,
    /// <summary>
    /// Подбор по ФИО с врезкой из лицевого счета
    /// </summary>
    AccountFio = 1,
    /// <summary>
    /// Поиск по импортированному актуальному номеру на основании ФИО (с врезкой из финансовых документов)
    /// </summary>
    ImportedNumberFio = 2,
    /// <summary>
    ///  Ручной подбор
    /// </summary>
    HandLink = 3,

    /// <summary>
    /// Marks a matching method that is not valid.
    /// </summary>
    Invalid = 4
  }
}
