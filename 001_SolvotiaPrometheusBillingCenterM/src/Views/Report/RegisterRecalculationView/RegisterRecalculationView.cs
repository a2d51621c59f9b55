/*
 * A report screen for recalculation registers. On load it primes the presenter, fills the period
 * pickers with the previous calendar month, fills the physical-type, grouping and service lists,
 * and gives presenter services to the account and address-group pickers. On Generate, the address
 * filter is validated into a fresh FiltersGroup, a report name and title are chosen from the
 * grouping, and the presenter is called. The presenter then returns a DataSet through
 * UpdateReportViewer. The fields set at click time carry the report and file names into that
 * callback, so they must be set before each presenter call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.RegisterRecalculationView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.RegisterRecalculationView
{
	[SmartPart]
	public partial class RegisterRecalculationView : PrometheusView, IRegisterRecalculationView
	{
		/// <summary>
		/// Set in btnGenerate_Click and read in UpdateReportViewer both to locate the embedded
		/// report and as the name of its first data source, so the report definition's data set
		/// must use this same name.
		/// </summary>
		private string _requestedReportName = "";
		private string _reportSaveAsName = "";
		/// <summary>
		/// Replaced with a new instance by IsValidateFilters on every Generate, so filter values
		/// from an earlier run never leak into the next one.
		/// </summary>
		private FiltersGroup _filtersGroup = new FiltersGroup();
		/// <summary>
		/// Stays null until cbPhysicalGroup raises SelectedIndexChanged, which OnLoad triggers by
		/// setting SelectedIndex to 1.
		/// </summary>
		private PhysicalFilter _physicalFilter;
		private Service _service = new Service();
		private RegisterRecalculationViewPresenter _presenter;

		#region << Constructor >>
		public RegisterRecalculationView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The object builder injects a new presenter here, and the setter links it back to this
		/// view; this must happen before OnLoad, which uses _presenter at once.
		/// </summary>
		[CreateNew]
		public RegisterRecalculationViewPresenter Presenter
		{
			set
			{
				_presenter = value;
				_presenter.View = this;
			}
		}
		#endregion << Constructor >>

		#region << Events >>
		protected override void OnLoad(EventArgs e)
		{
			// Runs before the presenter's services are read further down in this method.
			_presenter.OnViewReady();
			base.OnLoad(e);
			ViewTitle = labelTitle.Text;

			#region << fill DateTimePicker >>
			Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodStart);
			Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtPeriodEnd);

			// AddMonths(-1) also crosses the year, so in January the start becomes 1 December of
			// the previous year; in March it is 1 February and the end below is the last day of
			// February.
			dtPeriodStart.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
			dtPeriodEnd.Value = dtPeriodStart.Value.AddMonths(1).AddDays(-1);
			#endregion << fill DateTimePicker >>

			cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
			// Preselects the second physical type, so GetPhysicalTypes must return at least two
			// items.
			cbPhysicalGroup.SelectedIndex = 1;

			cbGroupType.Items.Add(Filters.GroupByAccount);
			cbGroupType.Items.Add(Filters.GroupByRecalculationReason);
			cbGroupType.Items.Add(Filters.GroupByRecalculationReasonAttachment2);
			// This fires cbGroupType_SelectedIndexChanged while cbService is still empty; it works
			// only because index 0 takes the branch that leaves cbService alone, whereas the
			// Attachment2 branch sets cbService.SelectedIndex to 0 and needs items.
			cbGroupType.SelectedIndex = 0;

			accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;

			// The union service is kept at index 0 because the Attachment2 grouping forces the
			// selection back to index 0.
			cbService.Items.Add(Service.GetUnionService());
			cbService.Items.AddRange(_presenter.GetServiceService.GetFlatServices(false).ToArray());
			cbService.Items.AddRange(_presenter.GetServiceService.GetHouseServices(false).ToArray());
			cbService.SelectedIndex = 0;

			addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
			addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;
			// Checking this fires rbAddress_CheckedChanged, which enables the account picker and
			// disables the address-group panel.
			rbAddress.Checked = true;

			btnGenerate.Focus();
		}

		private void btnGenerate_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			if (IsValidateFilters())
			{
				#region << Реестр перерасчетов с разделением на подкатегории Приложение №2 >>
				// The Attachment2 report covers a single month taken from dtPeriodStart; the
				// grouping handler has already locked dtPeriodEnd.
				if (cbGroupType.SelectedItem.ToString() == Filters.GroupByRecalculationReasonAttachment2)
				{
					_requestedReportName = "RegisterRecalculationMonthAttachment2";
					string reportTitleName = string.Format("Отчет о текущих перерасчетах по категории население за {0} года (руб.с НДС)", dtPeriodStart.Value.ToString("MM-yyyy"));

                    _reportSaveAsName = reportTitleName;
                    _filtersGroup.ReportTitleName = reportTitleName;
					_filtersGroup.Month = dtPeriodStart.Value;

					_presenter.GetRegisterRecalculationAttachment2(_filtersGroup);
				}
				#endregion << Реестр перерасчетов с разделением на подкатегории Приложение №2 >>

				#region << Реестры перерасчетов/реестры начислений по каждому виду перерасчетов >>
				else
				{
					if (cbGroupType.SelectedItem.ToString() == Filters.GroupByAccount)
					{
						_requestedReportName = "RegisterRecalculationMonthAccount";
					}
					else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByRecalculationReason)
					{
						_requestedReportName = "RegisterRecalculationMonth";
					}

					string reportTitleName = labelTitle.Text + " " + cbGroupType.SelectedItem;

					// Argument order differs from placeholder order: {0} is the capitalised title,
					// {3} the service name, and {1} and {2} the start and end as dd-MM-yyyy,
					// giving "Title_Service.сSTARTпоEND".
					_reportSaveAsName = string.Format("{0}_{3}.с{1}по{2}", UtilityBillingCenter.UppercaseFirstForAll(reportTitleName, ' ', true), 
						dtPeriodStart.Value.ToString("dd-MM-yyyy"), 
						dtPeriodEnd.Value.ToString("dd-MM-yyyy"),
						((Service)cbService.SelectedItem).Name);

					_filtersGroup.PeriodStart = dtPeriodStart.Value;
					_filtersGroup.PeriodEnd = dtPeriodEnd.Value;
					_filtersGroup.ReportTitleName = reportTitleName;
					// Uses the value tracked by cbService_SelectedIndexChanged; the Attachment2
					// branch sets no service and leaves the FiltersGroup default.
					_filtersGroup.Service = _service;

					// The grouping text is passed so the presenter can choose the query for
					// account or reason grouping.
					_presenter.GetRegisterRecalculation(_filtersGroup, cbGroupType.SelectedItem.ToString());
					}
				#endregion << Реестры перерасчетов/реестры начислений по каждому виду перерасчетов >>
					}

			Cursor.Current = Cursors.Default;
		}

		private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbPhysicalGroup.SelectedItem != null)
			{
				_physicalFilter = (PhysicalFilter)cbPhysicalGroup.SelectedItem;
			}
			else
			{
				// A cleared selection falls back to an empty filter rather than null.
				_physicalFilter = new PhysicalFilter();
			}
				}

		private void cbService_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbService.SelectedItem != null)
			{
				_service = (Service)cbService.SelectedItem;
			}
			else
			{
				_service = new Service();
			}
		}

		/// <summary>
		/// Builds a fresh _filtersGroup from the physical filter and whichever address mode is
		/// selected, reading only the active control. If its text is empty, it shows one warning
		/// and returns false, so no report request is made.
		/// </summary>
		private bool IsValidateFilters()
			{
			string messageStart = "";
			_filtersGroup = new FiltersGroup();
			_filtersGroup.PhysicalFilter = _physicalFilter;

			if (rbAddress.Checked)
			{
				if (!String.IsNullOrEmpty(accountPicker1.SelectedText))
				{
					_filtersGroup.Address = accountPicker1.SelectedText;
					_filtersGroup.HeatRegion = accountPicker1.CurrentHeatRegion; 
				}
				else
				{
					// Messages are appended so that several missing filters could be reported in
					// one warning.
					messageStart += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
				}
			}
			else
			{
				// The group text and heat region are stored before the emptiness check; on failure
				// the caller discards the result anyway.
				_filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
				_filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
				if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
				{
					messageStart += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
				}
			}


			if (!string.IsNullOrEmpty(messageStart))
			{
				Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowWarning(messageStart, Infrastructure.Components.ButtonsSet.Ok);
				return false;
		}

			return true;
		}

		/// <summary>
		/// CheckedChanged fires for both radio buttons on a switch, including the one being
		/// cleared; the Checked guard lets only the newly checked one act.
		/// </summary>
		private void rbAddress_CheckedChanged(object sender, EventArgs e)
		{
			if (rbAddress.Checked)
			{
				SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
				accountPicker1.SetAccountNumberFocus();
			}
		}

		private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
		{
			if (rbAddressGroup.Checked)
			{
				SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
				addressGroupPanel1.Focus();
			}
		}

		/// <summary>
		/// The radio buttons are exclusive, so after a switch exactly one of the two pickers is
		/// enabled.
		/// </summary>
		private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
		{
			accountPicker1.Enabled = isAddress;
			addressGroupPanel1.Enabled = isAddressGroup;
		}
		#endregion << Events >>

		#region << Methods >>
		/// <summary>
		/// Called back by the presenter with the fetched data. Reset clears the previous report and
		/// its data sources, so the Add calls below do not pile up across runs. The DataSet needs
		/// at least three tables, in this order: main rows, common data and culpable data.
		/// </summary>
		public void UpdateReportViewer(DataSet dataSet)
		{
			reportViewer.Reset();
			// The resource path is resolved from the "Recalculation" folder and the name chosen at
			// click time, replacing the designer default.
			reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("Recalculation", _requestedReportName);

			reportViewer.LocalReport.EnableExternalImages = true;
			reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(_requestedReportName, dataSet.Tables[0]));
			reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("tCommon", dataSet.Tables[1]));
			reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("tCulpable", dataSet.Tables[2]));

			reportViewer.RefreshReport();
			// ReportViewer uses DisplayName as the default file name when the report is exported.
			reportViewer.LocalReport.DisplayName = _reportSaveAsName;

			//установка масштаба - 100%
			reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
			// Switches from the designer's page-width zoom to a fixed 100% for each generated
			// report.
			reportViewer.ZoomPercent = 100;
		}
		#endregion << Methods >>

		/// <summary>
		/// Attachment2 forces the union service and a single month: the end date is copied into the
		/// start and locked. Other groupings unlock both and snap the start to the 1st; a start of
		/// the 17th becomes the 1st of that month.
		/// </summary>
		private void cbGroupType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbGroupType.SelectedItem.ToString() == Filters.GroupByRecalculationReasonAttachment2)
			{
				cbService.SelectedIndex = 0;
				cbService.Enabled = false;
				dtPeriodStart.Value = dtPeriodEnd.Value;
				dtPeriodEnd.Enabled = false;
			}
			else
			{
				cbService.Enabled = true;
				dtPeriodEnd.Enabled = true;
				dtPeriodStart.Value = new DateTime(dtPeriodStart.Value.Year, dtPeriodStart.Value.Month, 1);
		}
		}

		private void btHide_Click(object sender, EventArgs e)
		{
			HideView();
		}

		/// <summary>
		/// Picks the help text by grouping; the last branch covers the reason grouping and any
		/// other item.
		/// </summary>
		private void btnGroupTypeHelp_Click(object sender, EventArgs e)
		{
			string helpText = "";
			if (cbGroupType.SelectedItem.ToString() == Filters.GroupByRecalculationReasonAttachment2)
			{
				helpText = "Особенности для \"" + Filters.GroupByRecalculationReasonAttachment2 + "\"" + "\r\n" + "\r\n"
							+ "Только для услуг: Отопление,Подогрев воды,ХВС на нужды ГВС,Холодное водоснабжение,Водоотведение" + "\r\n" + "\r\n"
							+ "колонки группируют перерасчеты по типам перерасчета"

							+ "колонка 1: 1 - Перерасчет за некачественное теплоснабжение по вине обслуживающей компании, "
							+ "согласно индивидуального акта" + "\r\n" + "\r\n"

							+ "колонка 2: 2 - Перерасчет за некачественное теплоснабжение по вине АО \"Северная теплосеть\", " +
							"согласно индивидуального акта" + "\r\n" + "\r\n"

							+ "колонка 3: 3 - Централизованный перерасчет за некачественное теплоснабжение по вине обслуживающей компании"
							+ "\r\n" + "\r\n"

							+ "колонка 4: 4 - Централизованный перерасчет за некачественное теплоснабжение по вине АО \"Северная теплосеть\""
							+ "\r\n" + "\r\n"

							+ "колонка 5: 5 - Перерасчеты по актам, билетам, командировочным удостоверениям, временной прописки и пр.\r\n"
                            + "+ Перерасчет по изменению регистрации абонентов\r\n"
							+ "\r\n"

							+ "колонка 6: 6 - Перерасчеты на основании технического паспорта или акта уточнения объема\r\n" 
							+ "+ Перерасчет по показаниям счетчика, при выключенной услуге\r\n"
							+ "+ Перерасчет по статусу услуги\r\n"
							+ "+ Перерасчет по показаниям счетчика"
							+ "\r\n"

							+ "колонка 7: 7 - Перерасчеты, связанные с переходом с одной формы оплаты на другую, а также перерасчеты при выходе из строя приборов учета ИПУ, ОПУ\r\n"
							+ "+ Перерасчет по изменению вида норматива"
							+ "\r\n" + "\r\n"

							+ "колонка 8: 8 - Перерасчеты по решению суда (за текущий год)"
							+ "\r\n" + "\r\n"
							
							+ "колонка 9: 9 - Отключение"
							+ "\r\n" + "\r\n"

                            + "колонка 10: Централизованный перерасчет за отсутствие теплоснабжения по вине обслуживающей компании (а также изм.срока начала /окончания отоп.сезона)"
                            + "\r\n" + "\r\n"

                            + "колонка 11: Централизованный перерасчет за отсутствие теплоснабжения по вине АО \"Северная теплосеть\" (а также изм.срока начала /окончания отоп.сезона)";
			}
			else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByAccount)
			{
				helpText = "Отчет \"" + Filters.GroupByAccount + "\"" + "\r\n" + "\r\n"
					+ "1. Фильтром \"Период\" ограничивается дата реестров перерасчетов" + "\r\n"
					+ "2. Поле \"Сумма\" группируется в рамках реестров перерасчетов с одним и тем же периодом" + "\r\n"
					+ "3. В поле \"Котельная\" привязка котельной к адресу берется на дату реестра перерасчета";
			}
			else
			{
				helpText = "Отчет \"" + Filters.GroupByRecalculationReason + "\"" + "\r\n" + "\r\n"
					+ "Фильтром \"Период\" ограничивается дата реестров перерасчетов";
				}

			// The selected grouping name is used as the caption of the information window.
			Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowInformation(cbGroupType.SelectedItem.ToString(), helpText);
		}
	}
}
