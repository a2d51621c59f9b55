/*
 * Shows a suit payments report for a date range and a chosen set of suit states. The presenter is
 * injected through the Presenter setter and supplies both the state list and the report DataSet.
 * On load, the state list is filled, and the "all states" box then disables the list with every
 * item checked. Generating reads the two dates and the checked state ids, and binds the returned
 * tables to the local report. The item-check and all-states handlers keep the generate button
 * disabled while no state would be selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using SuitState = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist.SuitState;

namespace Solvotia.Prometheus.JuristModule.Views.SuitPaymentsReportView
{
  [SmartPart]
  public partial class SuitPaymentsReportView : PrometheusView, ISuitPaymentsReportView
  {
    #region Поля

    private SuitPaymentsReportViewPresenter _presenter;

    #endregion

    #region Конструкторы и деструкторы

    public SuitPaymentsReportView()
    {
      InitializeComponent();
    }

    #endregion

    #region Свойства

    /// <summary>
    /// The injected presenter is linked back to this view; it must be set before OnLoad, which
    /// calls it first.
    /// </summary>
    [CreateNew]
    public SuitPaymentsReportViewPresenter Presenter
    {
      set
      {
        _presenter = value;
        _presenter.View = this;
      }
    }

    #endregion

    #region Методы

    protected override void OnLoad(EventArgs e)
    {
      // The presenter is readied before base.OnLoad raises Load, so SuitPaymentsReportView_Load
      // can fetch states from it.
      _presenter.OnViewReady();
      base.OnLoad(e);
      ViewTitle = lbTitle.Text;

      // The default period runs from yesterday to today, set after the Load handler has run.
      dtpStart.Value = DateTime.Today.AddDays(-1);
      dtpEnd.Value = DateTime.Today;
    }

    private void btGenerateReport_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;

      try
      {
        var reportData = _presenter.GenerateReport(dtpStart.Value, dtpEnd.Value, StrCheckedStates());
        UpdateReportViewer(reportData);
      }
      catch (Exception ex)
      {
        // Any failure while building or binding the report is shown to the user, and the finally
        // block still restores the cursor.
        Informant.ShowError(ex);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Обновляет источник данных и параметры ReportViewer
    /// </summary>
    private void UpdateReportViewer(System.Data.DataSet reportData )
    {
      // The first table feeds the "SuitPaymentsReport" data source, and the "Common" table's first
      // row supplies the ReportPeriod parameter text.
      var dataSourceSuitPayments = new Microsoft.Reporting.WinForms.ReportDataSource("SuitPaymentsReport", reportData.Tables[0]);
      // Clearing first stops data sources from earlier runs piling up on repeated generation.
      suitPaymentsReportViewer.LocalReport.DataSources.Clear();    
      suitPaymentsReportViewer.LocalReport.DataSources.Add(dataSourceSuitPayments);
      suitPaymentsReportViewer.LocalReport.DisplayName = "Отчет по оплатам исков";

      var paramPeriod = new Microsoft.Reporting.WinForms.ReportParameter("ReportPeriod", reportData.Tables["Common"].Rows[0]["ReportPeriod"].ToString());
      var reportParams = new Microsoft.Reporting.WinForms.ReportParameter[1];
      reportParams[0] = paramPeriod;
      suitPaymentsReportViewer.LocalReport.SetParameters(reportParams);

      suitPaymentsReportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth; //100% ширина
      suitPaymentsReportViewer.ZoomPercent = 100;
      suitPaymentsReportViewer.RefreshReport();
    }

    /// <summary>
    /// Возвращает массив идентификаторов выбранных состояний исков
    /// </summary>
    /// <returns></returns>
    private long[] StrCheckedStates()
    {
      // Every checked item is cast to SuitState, and only its suit_state_id is passed on.
      return (from SuitState checkedItem in clbSuitStates.CheckedItems select checkedItem.suit_state_id).ToArray();
    }

    /// <summary>
    /// Устанавливает отметки для всех элементов списка clbSuitStates
    /// </summary>
    private void CheckAllStates(bool mode)
    {
      for (var i = 0; i < clbSuitStates.Items.Count; i++)
      {
        clbSuitStates.SetItemChecked(i, mode);
      }
    }

    /// <summary>
    /// Устанавливает доступность списка состояний
    /// </summary>
    private void SetStateListEnabled(bool iEnabled)
    {     
      clbSuitStates.Enabled = iEnabled;
      // Disabling the list checks every state and enabling it unchecks them all, so the user
      // starts a manual choice from an empty list.
      CheckAllStates(!iEnabled);
    }

    private void SuitPaymentsReportView_Load(object sender, EventArgs e)
    {
      var suitStates = _presenter.GetAllSuitStates();
      if (suitStates != null && suitStates.Count() > 0)
      {
        foreach (var suitState in _presenter.GetAllSuitStates())
        {
          clbSuitStates.Items.Add(suitState);
          clbSuitStates.SetItemChecked((clbSuitStates.Items.Count - 1), true);
          // Setting Checked raises CheckedChanged, which locks the list and enables the generate
          // button.
          cbAllStates.Checked = true;
          SetStateListEnabled(!cbAllStates.Checked);
        }
      }
    }

    private void cbAllStates_CheckedChanged(object sender, EventArgs e)
    {
      SetStateListEnabled(!cbAllStates.Checked);
      // Unchecking the box empties the list, so generation stays off until some state is checked.
      btGenerateReport.Enabled = cbAllStates.Checked;

    }

    private void clbSuitStates_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      bool generationIsPossible = false;
      if (e.NewValue == CheckState.Unchecked)
      {
        // ItemCheck fires before CheckedItems changes, so Count - 1 is what remains; unchecking
        // the only checked item gives 0 and disables generation.
        if ((clbSuitStates.CheckedItems.Count - 1) != 0)
        {
          generationIsPossible = true;
        }
      }
      else
      {
        generationIsPossible = true;
      }

      btGenerateReport.Enabled = generationIsPossible;

    }

    private void btHide_Click(object sender, EventArgs e)
    {
      // The viewer is cleared before hiding, so the old report is not shown when the view opens
      // again.
      suitPaymentsReportViewer.Clear();
      HideView();
    }
    #endregion
  }
}
