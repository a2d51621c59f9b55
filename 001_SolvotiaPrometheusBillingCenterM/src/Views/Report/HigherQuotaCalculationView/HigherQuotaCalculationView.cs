/*
 * Shows the report on raised coefficients applied to quotas. OnLoad fills the month,
 * physical-person and grouping controls with defaults, and each control's change handler copies
 * its value into the shared _filtersGroup. The Generate button validates the address panel, which
 * also writes the chosen address group into _filtersGroup, builds the save-as name and then asks
 * the presenter for data. The presenter calls back UpdateReportViewer with a two-table DataSet,
 * which is bound to the embedded report. The presenter must be injected before OnLoad, because
 * loading calls it and reads its services.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;

using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Components = Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HigherQuotaCalculationView
{
    /// <summary>
    /// Должники. Отчет о применении повышающих коэффициентов к нормативам
    /// </summary>
    [SmartPart]
    public partial class HigherQuotaCalculationView : PrometheusView, IHigherQuotaCalculationView
    {
        #region .  Поля  .

        private HigherQuotaCalculationViewPresenter _presenter;

        /// <summary>
        /// Serves two purposes: it is the key for looking up the embedded report resource, and it
        /// is the name of the report's main data source.
        /// </summary>
        private const string RequestedReportName = "HigherQuotaCalculation";
        
        // фильтры
        private readonly FiltersGroup _filtersGroup = new FiltersGroup();

        // Заголовок подсказки по отчету
        private const string ReportHelpTextHeader = "Описание выбранного отчета";

        /// <summary>
        /// Stays empty until the first successful Generate. UpdateReportViewer reads it to name the
        /// exported file.
        /// </summary>
        private string _reportSaveAsName = "";

        #endregion

        #region .  Конструктор  .
        public HigherQuotaCalculationView()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// ObjectBuilder creates a new presenter and assigns it here. The setter links the
        /// presenter back to this view so that it can call UpdateReportViewer.
        /// </summary>
        [CreateNew]
        public HigherQuotaCalculationViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ViewTitle = labelTitle.Text;
            _presenter.OnViewReady();

            #region запрет для выбора "свежих" лицевых счетов

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtReportMonth);

            #endregion

            #region Настройка РСО (заполнение фильтра "Месяц")

            // Picks the first day of the previous month. AddMonths(-1) handles the year rollover,
            // so in January this gives the first of December of the previous year. Assigning the
            // value raises ValueChanged, which stores the month in _filtersGroup.
            dtReportMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);

            #endregion

            #region Комбобокс "учет физиков"

            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            // Needs at least two physical types. Setting the index raises SelectedIndexChanged,
            // which copies the selected PhysicalFilter into _filtersGroup.
            cbPhysicalGroup.SelectedIndex = 1;

            #endregion

            #region Комбобокс *группировка

            cbGroupType.Items.Add(Filters.GroupByAddressHouse);
            cbGroupType.Items.Add(Filters.GroupByMunicipality);
            // Raises SelectedIndexChanged, which sets the filter's ReportType and ReportTitleName
            // before any report is generated.
            cbGroupType.SelectedIndex = 1; // "По муниципальным образованиям"

            #endregion

            // The designer leaves the box unchecked, so assigning false changes nothing and does
            // not raise CheckedChanged.
            chbIsIncludeRecalculation.Checked = false; // default - false: учет перерасчетов

            // панельку лс
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            // Both services come from the injected presenter, so this runs only after the
            // Presenter setter.
            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsValidateFilters())
            {
                // наименование сохраняемого файла отчета
                _reportSaveAsName = string.Format("{0}.За_{1}", _filtersGroup.ReportTitleName.UppercaseFirstForAll(' ', true), _filtersGroup.Month.ToString("MM-yyyy"));
                _presenter.GetHigherQuotaCalculation(_filtersGroup);
            }
            Cursor.Current = Cursors.Default;
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, a new PhysicalFilter is stored instead of null.
            _filtersGroup.PhysicalFilter = cbPhysicalGroup.SelectedItem != null ? (PhysicalFilter)cbPhysicalGroup.SelectedItem : new PhysicalFilter();
        }

        private void dtReportMonth_ValueChanged(object sender, EventArgs e)
        {
            _filtersGroup.Month = dtReportMonth.Value.Date;
        }

        private void cbGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            _filtersGroup.ReportType = cbGroupType.SelectedItem != null ? cbGroupType.SelectedItem.ToString() : string.Empty;
            // The title is built from the label, a fixed phrase and the grouping text. It is used
            // for the save-as name and the report's title table.
            _filtersGroup.ReportTitleName = labelTitle.Text + " потребления услуг " + _filtersGroup.ReportType;
        }

        private void chbIsIncludeRecalculation_CheckedChanged(object sender, EventArgs e)
        {
            _filtersGroup.IsIncludeRecalculation = chbIsIncludeRecalculation.Checked;
        }

        private void btnReportHelp_Click(object sender, EventArgs e)
        {
            // {0} receives the report title and {1} the selected grouping.
            const string helpText = "{0} {1}\r\n\r\n" +
                              "1. Отчет формируется исключительно по муниципальным образованиям. Формирование отчета по остальным группам адресов недоступно\r\n" +
                              "2. Услуга \"ХВС\" включает в себя также ХВС на всех животных и ХВС на полив\r\n" +
                              "3. Дома, все лицевые в которых исключительно юр. лица, в отчете не учитываются\r\n" +
                              "4. Логика учета перерасчетов при их выборе аналогична логике учета сумм в \"Отчете о начислении по нормативам\". \r\n" +
                              "Т.е., например, из расчета исключаются межуслужные перерасчеты и др.\r\n" +
                              "Тажке, если начисления не было, но перерасчет есть, то его сумма попадет в сумму выручки\r\n" +
                              "5. По любой услуге, кроме отопления, учитываем, что до 31.07.2016 начисления производились по повышенным нормативам. Кроме некоторых исключений, индивидуальных для каждого ТР, либо если начисление производилось по благоустройству \"Уличная водоразборная колонка\", что действует для всех ТР\r\n" +
                              "6. При формировании отчета с группировкой по домам, название муниципального образования в отчете не указывается";

            MessageBoxConstant.HelpInformation(ReportHelpTextHeader, string.Format(helpText, labelTitle.Text, cbGroupType.SelectedItem));
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// The check fails only when the address panel has no company object type or that type is
        /// not a municipality. On success it copies the panel's selection into _filtersGroup, so it
        /// must run before the presenter call.
        /// </summary>
        private bool IsValidateFilters()
        {
            var errorText = string.Empty;

            if (addressGroupPanel1.CurrentCompanyObjectType == null ||
               !addressGroupPanel1.CurrentCompanyObjectType.IsMunicipality)
            {
                errorText += Filters.GetErrorTextIfFilterNotSelect(lblAddressGroup.Text);
            }
            else
            {
                // Exactly one of the two is used. With no address group text, the municipality
                // type is sent and AddressGroup is empty. With text, a blank CompanyObjectType is
                // sent and AddressGroup carries the text.
                _filtersGroup.CompanyObject.CompanyObjectType =
                    string.IsNullOrEmpty(addressGroupPanel1.SelectedAddressGroupText)
                        ? addressGroupPanel1.CurrentCompanyObjectType
                        : new CompanyObjectType();
                _filtersGroup.AddressGroup = !string.IsNullOrEmpty(addressGroupPanel1.SelectedAddressGroupText)
                                                 ? addressGroupPanel1.SelectedAddressGroupText
                                                 : string.Empty;
                // The heat region is copied whether or not an address group was chosen.
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
            }
       
            if (!string.IsNullOrEmpty(errorText))
            {
                // The warning shows the accumulated message, and generation is skipped.
                Informant.ShowWarning(errorText, Components.ButtonsSet.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update Report Viewer
        /// </summary>
        /// <param name="dataSet">Выборка данных </param>
        public void UpdateReportViewer(DataSet dataSet)
        {
            try
            {
                // Reset clears earlier data sources, so running Generate again does not stack
                // duplicate sources.
                reportViewer.Reset();

                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(RequestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;
                // RDLC data sources bind by name. Table 0 must be the report data and table 1 the
                // common title table, matching the order the presenter builds them in.
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(RequestedReportName, dataSet.Tables[0]));
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));

                reportViewer.RefreshReport();

                // устанавливаем имя вывода печати при нажатии кнопки "сохранить"
                reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;

                // Replaces the designer's PageWidth zoom with a fixed 100 percent once data is
                // shown.
                reportViewer.ZoomMode = ZoomMode.Percent;
                reportViewer.ZoomPercent = 100;
            }
            catch (Exception ex)
            {
                // Any binding or rendering error is shown to the user and not rethrown.
                Informant.ShowError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter may be null if injection never happened, so it is checked before
                // disposal.
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
