using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using System;
using System.Data;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HousePassportView
{
    [SmartPart]
    public partial class HousePassportView : PrometheusView, IHousePassportView
    {
        private const string ReportTitleName = "Электронный паспорт многоквартирного дома";
        private const string RequestedReportName = "HousePassport";

        private string _address;
        private string _addressGroup;

        /// <summary>
        /// Территориальное размещение
        /// </summary>
        private HeatRegion _heatRegion;
        /// <summary>
        /// храним в кеш имя файла, чтобы правильно отображать в панели отчета
        /// </summary>
        private string _reportSaveAsName = "";
        #region Constructors
        public HousePassportView()
        {
            InitializeComponent();
        }
        #endregion
        #region Presenter
        private HousePassportViewPresenter _presenter;

        [CreateNew]
        public HousePassportViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        #endregion
        #region IPrometheusView methods

        #region Overriden SmartPartView methods
        /// <summary>
        /// When the tab is loaded we need to make sure that
        /// the presenter is ready and then fill the data.
        /// </summary>
        /// <param name="e">Contains event information.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            base.ViewTitle = this.labelTitle.Text;
            _presenter.OnViewReady();
            // установим фильтры
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtMonth);
            // отчетный месяц , по умолчанию прошлый месяц
            dtMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            // адреса
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;
            // заполним котельные
            _presenter.GetCompanyObjectService.FillComboBoxByObjectType(cbBoiler, "Котельные", _presenter.GetSettingService.GetHeatRegion());
            // заполним маршруты
            _presenter.GetCompanyObjectService.FillComboBoxByObjectType(cbPath, "Маршруты обхода", _presenter.GetSettingService.GetHeatRegion());
            // заполним обходные листы
            _presenter.GetCompanyObjectService.FillComboBoxByObjectType(cbSheet, "Обходные листы", _presenter.GetSettingService.GetHeatRegion());
            // заполним группы адресов
            _presenter.GetCompanyObjectService.FillComboBoxByObjectType(cbAddressGroup, "Группы адресов для отчетов", _presenter.GetSettingService.GetHeatRegion());
            // радиобаттоны
            rbAddress.Checked = true;
        }


        #endregion
        #endregion

        #region ViewMethods
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
                DateTime monthDate = dtMonth.Value;
                // установим фильтры
                if(IsValidateFilters())
                {
                    _reportSaveAsName = string.Format("{0}.за{1}", labelTitle.Text.UppercaseFirstForAll(' ', true), monthDate.ToString("MM-yyyy"));
                    _presenter.GetHousePassport(ReportTitleName, _heatRegion, _address, _addressGroup, monthDate);
                }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Проверка наличия введенных фильтров
        /// </summary>
        private bool IsValidateFilters()
        {
            var strError = "";
            _address = _addressGroup = "";
            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    if (accountPicker1.AccountFullNumber.FullNumber != null)
                    {
                        strError += "Уровень детализации адреса не должен быть больше уровня дома (выбрать квартиру в качестве адреса нельзя)";
                    }
                    else
                    {
                        // адрес
                        _address = accountPicker1.SelectedText;
                        // регион
                        _heatRegion = accountPicker1.CurrentHeatRegion;
                    }
                }
                else
                {
                    strError += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                var cbObjects = rbBoiler.Checked ? cbBoiler : (rbPath.Checked ? cbPath : (rbSheet.Checked ? cbSheet : cbAddressGroup));
                // регион
                _heatRegion = _presenter.GetSettingService.GetHeatRegion();
                    if (cbObjects.SelectedIndex >= 0)
                    {
                        _addressGroup = ((CompanyObject)cbObjects.SelectedItem).FullNameForControl;
                    }
                    else
                    {
                        strError += Filters.GetErrorTextIfFilterNotSelect(rbBoiler.Checked ? rbBoiler.Text : (rbPath.Checked ? rbPath.Text : (rbSheet.Checked ? rbSheet.Text : rbAddressGroup.Text)));
                    }

            }
            if (!string.IsNullOrEmpty(strError))
            {
                Informant.ShowWarning(strError);
                return false;
            }
            return true;
        }

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(true, false, false, false, false);
                accountPicker1.SetAccountNumberFocus();
            }
        }

        private void rbBoiler_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBoiler.Checked)
            {
                SetRadioButtonChanged(false, true, false, false, false);
                cbBoiler.Focus();
            }
        }

        private void rbPath_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPath.Checked)
            {
                SetRadioButtonChanged(false, false, true, false, false);
                cbPath.Focus();
            }
        }

        private void rbSheet_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSheet.Checked)
            {
                SetRadioButtonChanged(false, false, false, true, false);
                cbSheet.Focus();
            }
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(false, false, false, false, true);
                cbAddressGroup.Focus();
            }
        }

        private void SetRadioButtonChanged(bool isAddress, bool isBoiler, bool isPath, bool isSheet, bool isAddressGroup)
        {
            accountPicker1.Enabled = isAddress;
            cbBoiler.Enabled = isBoiler;
            cbPath.Enabled = isPath;
            cbSheet.Enabled = isSheet;
            cbAddressGroup.Enabled = isAddressGroup;
        }
        #endregion

        #region presenter part

        public void UpdateReportViewer(DataSet dataSet)
        {
            try
            {
                reportViewer.Reset();
                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(RequestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(RequestedReportName, dataSet.Tables[0]));
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));

                reportViewer.RefreshReport();
                reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;

                reportViewer.ZoomMode = ZoomMode.PageWidth;
                reportViewer.ZoomPercent = 100;
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }
        #endregion

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
