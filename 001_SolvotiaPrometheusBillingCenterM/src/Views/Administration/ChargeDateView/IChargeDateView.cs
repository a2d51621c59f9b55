namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.ChargeDateView
{
  public interface IChargeDateView
  {
    /// <summary>
    /// Reloads the closed periods of the selected heat region.
    /// </summary>
    void RefreshListView();

    /// <summary>
    /// Clears the audit tables or the function logs up to the chosen date.
    /// </summary>
    void AuditDataClear(bool isAuditTablesClear, bool isExecuteLogsClear);

    void AppendSchemasClearResultText(string resultText);

    /// <summary>
    /// False when the chosen clearing date is past the allowed one.
    /// </summary>
    bool ValidateDbDataClear();
  }
}
