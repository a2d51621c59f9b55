/*
 * Lets an operator choose a month, a service and an address or address group, then build one of
 * five counter reports. For the ИПУ and ОДПУ report types it also lets the operator type new meter
 * readings row by row into editable lists. The presenter arrives through the Presenter property in
 * the designer part and supplies the settings, report, counter, register and calculation services.
 * OnLoad has to run first: it reads the last charge date into _lcd and fills the combo boxes that
 * btnGenerate_Click reads. Generating checks the filter, rebuilds _filtersGroup, loads a
 * DataTable, turns its rows into ListView items whose tags carry counter, registration and detail
 * ids, and hands the same table to the report viewer. Selecting a row copies its cells and tags
 * into _registrationIpu or _registrationOdpu and the inputs; saving or deleting calls the counter
 * service, rewrites the row in place, adjusts the filled count, and a save then moves to the next
 * row still tagged below zero.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterMeterView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using Infrastructure.Components;
    using Infrastructure.Interface;
    using Infrastructure.Interface.BusinessEntities;
    using Infrastructure.Interface.BusinessEntities.Admin;
    using Infrastructure.Interface.BusinessEntities.Common;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;
    using Microsoft.Reporting.WinForms;
    using Infrastructure.Library.Utility;

    /// <summary>
    /// Класс "Массовый редактор показаний счетчиков"
    /// </summary>
    [SmartPart]
    public partial class CounterMeterView : PrometheusView, ICounterMeterView
    {
        /// <summary>
        /// Set only through the Presenter property in the designer part, which also points the
        /// presenter's View back at this control, and disposed in Dispose. Every service call in
        /// this class goes through it.
        /// </summary>
        private CounterMeterViewPresenter _presenter;

        /// <summary>
        /// Имя события журнала регистрации для ручного внесения
        /// показаний ипу по л/с
        /// </summary>
        private const string FlatCountersRegistrationsManualAddEventName = "Внесение показаний ИПУ вручную по л/с";

        /// <summary>
        /// Имя события журнала регистрации для ручного внесения
        /// показаний одпу
        /// </summary>
        private const string HouseCounterRegistrationAddEventName = "Ручное внесение показаний ОДПУ";

        /// <summary>
        /// Список услуг
        /// </summary>
        private List<Service> _services;

        /// <summary>
        /// Сортировка
        /// </summary>
        private ListViewColumnSorter _lvwColumnSorter;

        /// <summary>
        /// Отчет
        /// </summary>
        private string _requestedReportName = "";

        /// <summary>
        /// Отчет
        /// </summary>
        private string _reportSaveAsName = "";

        /// <summary>
        /// Ответственный период
        /// </summary>
        private DateTime _lcd;

        /// <summary>
        /// Отборы
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();

        /// <summary>
        /// Показания
        /// </summary>
        private DataTable _registrationsIpu;

        /// <summary>
        /// Показания
        /// </summary>
        private DataTable _registrationsOdpu;

        /// <summary>
        /// Registration edited on the ИПУ tab and rebuilt on each row selection. Its
        /// CounterRegistrationId is -1 for rows without a stored reading, and StateDetailIpu reads
        /// its IsNew flag to lock or unlock the inputs.
        /// </summary>
        private CounterRegistration _registrationIpu = new CounterRegistration();

        /// <summary>
        /// Same role for the ОДПУ tab; SaveValueOdpu also fills its OpenHeatDelta and IrregularDays
        /// before sending it to the counter service.
        /// </summary>
        private CounterRegistration _registrationOdpu = new CounterRegistration();

        /// <summary>
        /// Account of the selected ИПУ row, built from that row's tags. Saving and deleting use its
        /// AccountId for the charge lookup and its AddressObjectId for recalculation, and pass it
        /// to the event log.
        /// </summary>
        private AccountFullNumber _accountFullNumber;

        /// <summary>
        /// Number of ОДПУ rows that already hold a reading. FillCountersListOdpu resets and counts
        /// it, and Statistica4Odpu moves it by +1 on save and -1 on delete.
        /// </summary>
        private int _statusListOdpu;

        /// <summary>
        /// ИПУ counterpart, counted from rows whose new_id is not -1.
        /// </summary>
        private int _statusListIpu; 
        
        /// <summary>
        /// Detail (quantity and square) of the selected ОДПУ row, with its id taken from the
        /// sub-item 3 tag. btnHouseCounterValuesDelete_Click acts only when that Id is above zero.
        /// </summary>
        private HouseCounterDetail _houseCounterDetail;

        /// <summary>
        /// Общедомовой счетчик
        /// </summary>
        private HouseCounter _houseCounter;

        /// <summary>
        /// Конструктор
        /// </summary>
        public CounterMeterView()
        {
            // Builds the controls only; the presenter is injected through a property after
            // construction, so anything that needs services waits for OnLoad.
            InitializeComponent();
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="e">Параметр события</param>
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before the base load runs and before any
            // service is read below.
            _presenter.OnViewReady();

            base.OnLoad(e);

            this.ViewTitle = labelTitle.Text;

            // _lcd, the last charge date, anchors the dates in this view: the filter month, the
            // fallback entry dates and the date written into new registrations.
            _lcd = _presenter.GetSettingService.GetLastChargeDate;


            #region Таб выбора

            #region по л/с

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtMonth);

            // The filter month starts on the day after the last charge date and cannot be moved
            // later. For example, if _lcd is the last day of a month, the picker opens on the
            // first day of the next month.
            dtMonth.Value = _lcd.AddDays(1);
            dtMonth.MaxDate = dtMonth.Value;

            // The account picker and the address group panel below share the presenter's address
            // service.
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;

            #endregion

            #region по группе адресов

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtCounterClosedDateFrom);

            // The closed-since filter defaults to one year before the filter month; only the
            // auto-closed report type enables it.
            dtCounterClosedDateFrom.Value = dtMonth.Value.AddYears(-1);

            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;

            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;

            #endregion

            #endregion

            #region Заполнение показаний ОДПУ

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDateNewOdpu);

            // The ОДПУ entry date defaults to the last day of the current calendar month by the
            // machine clock, for example day 30 in a 30-day month; selecting a row overwrites it.
            dtDateNewOdpu.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));

            #endregion

            #region список услуг

            // The list is kept in _services because the ОДПУ selection handler looks up the row's
            // service by name in it.
            _services= _presenter.GetServiceService.GetFlatServices(false).ToList();

            // GetUnionService goes in first and is the default choice, ahead of the individual
            // services.
            cbService.Items.Add(Service.GetUnionService());
            cbService.Items.AddRange(_services.ToArray());
            cbService.SelectedIndex = 0;
            // Checking the group radio raises rbAddressGroup_CheckedChanged, which enables the
            // group panel and disables the account picker.
            rbAddressGroup.Checked = true;

            #endregion

            #region Список типов отчетов

            cbReportType.Items.Add(Infrastructure.Library.Utility.Reports.CounterRegistration4Ipu);
            cbReportType.Items.Add(Infrastructure.Library.Utility.Reports.IpuAutoClosedBy354DecisionList);
            cbReportType.Items.Add(Infrastructure.Library.Utility.Reports.CounterRegistration4Odpu);
            cbReportType.Items.Add(Infrastructure.Library.Utility.Reports.CounterRegistration4IpuByAccountFill);
            cbReportType.Items.Add(Infrastructure.Library.Utility.Reports.CounterRegistration4IpuByAccountFillAgr);
            // Selecting index 0 raises cbReportType_SelectedIndexChanged. That handler sets
            // _requestedReportName and the active tab for the first report type; without it the
            // report name would stay empty.
            cbReportType.SelectedIndex = 0;

            #endregion

            // Clicking a column header re-sorts the ОДПУ list through this sorter.
            _lvwColumnSorter = new ListViewColumnSorter();

            lvCountersOdpu.ListViewItemSorter = _lvwColumnSorter;

            // Starting in difference mode raises rbSetDif_CheckedChanged, which enables the
            // difference input and disables the new-reading input.
            rbSetDif.Checked = true;

            // Placeholder detail built from -1 until an ОДПУ row is selected; the detail delete
            // handler tests its Id before doing anything.
            _houseCounterDetail = new HouseCounterDetail(-1L);

            ToolTip tl = new ToolTip();
            tl.AutoPopDelay = 5000;
            tl.InitialDelay = 1000;
            tl.ReshowDelay = 500;
            tl.ShowAlways = true;

            // The tooltip says the detail is written for the month shown in the entry-date field;
            // SaveValueOdpu does take DetailMonth from dtDateNewOdpu.
            tl.SetToolTip(gbHouseCountersDetail, string.Format("Запись показания на месяц указанный в поле {0}", labelDateCounterValueAdd.Text));

            // Both status labels stay blank until a list is filled.
            labelListStatusIpu.Text = labelListStatusOdpu.Text = "";
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Wait cursor for the service call and list fill; it is set back to default at the end
            // of the method.
            Cursor.Current = Cursors.WaitCursor;

            // IsAddressFilterValid replaces _filtersGroup with a fresh object holding the month,
            // address or group and heat region, so the assignments below must come after it. If it
            // fails it has already shown a warning, and nothing is loaded.
            if (IsAddressFilterValid())
            {
                _filtersGroup.ReportType = (string)cbReportType.SelectedItem;
                _filtersGroup.Service = (Service)cbService.SelectedItem;
                // Both month-count pickers are limited to 0..10 in the designer, so these int
                // casts stay in range.
                _filtersGroup.CountMonthNotReg = (int)nudCountMonthNotReg.Value;
                _filtersGroup.CountMonthNotRegEqual = (int)nudCountMonthNotRegEqual.Value;
                _filtersGroup.ReportTitleName = _filtersGroup.ReportType;
                // PeriodEnd takes the closed-since picker, which only the auto-closed report type
                // enables.
                _filtersGroup.PeriodEnd = dtCounterClosedDateFrom.Value;
                // Save-as name is the report title, an underscore and the filter month as yyyy-MM,
                // passed through UppercaseFirstForAll. UpdateReportViewer later prefixes it with
                // the heat region code.
                _reportSaveAsName = UtilityBillingCenter.UppercaseFirstForAll(string.Format("{0}_{1}", _filtersGroup.ReportTitleName, _filtersGroup.Month.ToString("yyyy-MM")));                

                // Dispatch by report type. Both by-account fill types fall into the last else,
                // which only renders the report and fills no list.
                if (_filtersGroup.ReportType == Infrastructure.Library.Utility.Reports.CounterRegistration4Ipu)
                {
                    FillCountersListIpu();
                }
                else if (_filtersGroup.ReportType == Infrastructure.Library.Utility.Reports.IpuAutoClosedBy354DecisionList)
                {
                    FillIpuAutoclosedBy354Decision();
                }
                else if (_filtersGroup.ReportType == Infrastructure.Library.Utility.Reports.CounterRegistration4Odpu)
                {
                    FillCountersListOdpu();
                }
                else
                {
                    FillCounterRegistration4IpuByAccountFill();
                }          
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads the counters for the current filter and sends them straight to the report viewer;
        /// neither list view is touched.
        /// </summary>
        private void FillCounterRegistration4IpuByAccountFill()
        {
            DataTable reg = _presenter.GetReportService.GetCounters4Registration(_filtersGroup);
            UpdateReportViewer(reg);
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void listViewCounters_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // ColumnSorted takes the clicked column from the event arguments, and Sort then
            // reorders the ОДПУ list through _lvwColumnSorter.
            _lvwColumnSorter.ColumnSorted(e);
            lvCountersOdpu.Sort();
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="isEnable">Параметр события</param>
        private void StateFormValuesEdit(bool isEnable)
        {
            // Switches the ОДПУ editing controls together. nudValueNewOdpu is not in this set; its
            // state comes from the radio buttons and the selection handler.
            numHouseCounterValue.Enabled = isEnable;
            numCounterIrregularDays.Enabled = isEnable;
            rbSetValue.Enabled = isEnable;
            rbSetDif.Enabled = isEnable;
            nudValueDifOdpu.Enabled = isEnable;
            tbCommentOdpu.Enabled = isEnable;
            gbHouseCountersDetail.Enabled = isEnable;
            btnDeleteValueOdpu.Enabled = isEnable;
            btnHouseCounterSave.Enabled = isEnable;
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void listViewCountersOdpu_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal currentValue;
            decimal newValue;
            decimal difValue;

            // The ListView also raises this event while the old row is being deselected, with no
            // items selected. So the else branch can run briefly before the new row's data
            // arrives.
            if (lvCountersOdpu.SelectedItems.Count > 0)
            {
                StateFormValuesEdit(true);

                ListViewItem item = lvCountersOdpu.SelectedItems[0];

                // A new registration for each selection: CounterId comes from the item tag,
                // CounterRegistrationId from the first sub-item tag (-1 when the row has no
                // reading) and irregular days from column 16. int.Parse needs that column to hold
                // integer text.
                _registrationOdpu = new CounterRegistration();
                _registrationOdpu.CounterId = long.Parse(item.Tag.ToString());
                _registrationOdpu.CounterRegistrationId = long.Parse(item.SubItems[0].Tag.ToString());
                _registrationOdpu.IrregularDays = int.Parse(item.SubItems[16].Text);

                // Column layout comes from FillCountersListOdpu: 1 counter number, 2 service, 4
                // previous reading, 5 new date text, 6 new reading, 8 open-heat delta, 9 comment,
                // 12 square, 13 quantity. The full address, detail id and open-heat flag travel in
                // the tags of sub-items 4, 3 and 5.
                tbCounterOdpu.Text = item.SubItems[1].Text;

                tbServiceOdpu.Text = item.SubItems[2].Text;
                tbHouseAddress.Text = item.SubItems[4].Tag.ToString();

                // The detail id tag is a long after a fill but a string after a save or delete, so
                // it goes through ToString before conversion.
                _houseCounterDetail = new HouseCounterDetail(Convert.ToInt64(item.SubItems[3].Tag.ToString()));
                _houseCounter = new HouseCounter(_registrationOdpu.CounterId );
                _houseCounterDetail.HouseCounter = _houseCounter;

                // Service matched by display name against _services; if none matches, an empty
                // Service stands in, so the IsServiceHeating checks below still have an object to
                // read.
                _houseCounter.Service =  _services.Find(service => service.Name == item.SubItems[2].Text) ?? new Service();

                // The flag is stored as the text of is_open_heat_water, so Convert.ToBoolean
                // expects True or False here.
                _houseCounterIsOpenHeatWater = Convert.ToBoolean(item.SubItems[5].Tag.ToString());

                // Текущие значения
                currentValue = 0;
                newValue = 0;
                difValue = 0;

                // Commas become dots, and the parse uses a fresh NumberFormatInfo whose number
                // decimal separator is a dot, so either separator in the cell works.
                // AllowDecimalPoint rejects signs and group separators, and a failed parse leaves
                // 0; for example, -3 yields 0.
                decimal.TryParse(item.SubItems[4].Text.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.NumberFormatInfo { CurrencyDecimalSeparator = "." }
                    , out currentValue
                    );
                // Spaces are removed first because SaveValueOdpu writes this column with the "###
                // ##0.0000" pattern. For example, a cell reading 1 234,5000 becomes 1234.5000 and
                // parses as 1234.5.
                decimal.TryParse(item.SubItems[6].Text.Replace(" ", "").Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.NumberFormatInfo { CurrencyDecimalSeparator = "." }
                    , out newValue
                    );
                decimal.TryParse(item.SubItems[8].Text.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.NumberFormatInfo { CurrencyDecimalSeparator = "." }
                    , out difValue
                    );

                _registrationOdpu.Value = currentValue;
                nudValueOdpu.Value = currentValue;
                // The new reading is pre-filled with the saved one, or with the previous reading
                // when none is saved (0), so in value mode the user edits from the last known
                // value.
                nudValueNewOdpu.Value = (newValue > 0) ? newValue : currentValue;
                nudValueDifOdpu4OpenHeat.Value = difValue;

                // With a saved date text of the form MM.yyyy, prefixing 01. gives the first of
                // that month, and adding a month then subtracting a day gives its last day; in a
                // 30-day month that is day 30. With no saved date it is one month after _lcd.
                // Convert.ToDateTime parses with the current culture, which must read
                // day.month.year.
                dtDateNewOdpu.Value = (!string.IsNullOrEmpty(item.SubItems[5].Text)) ? Convert.ToDateTime("01." + item.SubItems[5].Text).AddMonths(1).AddDays(-1) : _lcd.AddMonths(1);

                tbCommentOdpu.Text = item.SubItems[9].Text;
               
                // Значения жилые и нежилые помещения
                currentValue = 0;
                // Columns 12 and 13 hold the detail square and quantity; each becomes 0 when empty
                // or unparsable.
                decimal.TryParse(item.SubItems[12].Text.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.NumberFormatInfo { CurrencyDecimalSeparator = "." }
                    , out currentValue
                    );
                numHouseCounterSquareGeneralValue.Value = currentValue;
                currentValue = 0;
                decimal.TryParse(item.SubItems[13].Text.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.NumberFormatInfo { CurrencyDecimalSeparator = "." }
                    , out currentValue
                    );
                numHouseCounterValue.Value = currentValue;
                numCounterIrregularDays.Value = _registrationOdpu.IrregularDays;

                // For an open heat-water counter on a heating service only the total open-system
                // consumption is entered, so the reading and difference inputs and the mode radios
                // are disabled.
                if (_houseCounterIsOpenHeatWater && _houseCounter.Service.IsServiceHeating)
                {
                    rbSetDif.Enabled = rbSetValue.Enabled = false;
                    nudValueNewOdpu.Enabled = nudValueDifOdpu.Enabled = false;
                    nudValueDifOdpu4OpenHeat.Enabled = true;
                    nudValueDifOdpu4OpenHeat.Focus();
                }
                else
                {
                    // Otherwise the radio mode decides whether the new reading or the difference
                    // is enabled, and that input gets focus with its text selected for overtyping.
                    rbSetDif.Enabled = rbSetValue.Enabled = true;
                    nudValueNewOdpu.Enabled = nudValueDifOdpu.Enabled = true;
                    nudValueDifOdpu4OpenHeat.Enabled = false;
                               
                    if (rbSetValue.Checked)
                    {
                        nudValueNewOdpu.Select(0, nudValueNewOdpu.Text.Length);
                        nudValueNewOdpu.Focus();
                        nudValueDifOdpu.Enabled = false;
                        nudValueNewOdpu.Enabled = true;
                    }
                    else
                    {
                        nudValueDifOdpu.Select(0, nudValueDifOdpu.Text.Length);
                        nudValueDifOdpu.Focus();
                        nudValueDifOdpu.Enabled = true;
                        nudValueNewOdpu.Enabled = false;
                    }

                }
            }
            else
            {
                // No selection: editing is disabled and the fields are zeroed. _registrationOdpu
                // keeps the last row's data, and StateDetailOdpu below reads it.
                StateFormValuesEdit(false);

                tbCounterOdpu.Text = string.Empty;
                nudValueOdpu.Value = 0;
                nudValueNewOdpu.Value = 0;
                tbCommentOdpu.Text = string.Empty;
                nudValueDifOdpu.Value = 0;
                numHouseCounterValue.Value = 0;
                numHouseCounterSquareGeneralValue.Value = 0;
                _houseCounterIsOpenHeatWater = false;
            }

            // Locks the inputs when the row already holds a reading, so a saved value has to be
            // deleted before it can be changed.
            StateDetailOdpu();
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void listViewCounters_DoubleClick(object sender, EventArgs e)
        {
            // Only the ОДПУ list raises this handler, but the report type still decides which
            // input gets focus.
            if (_filtersGroup.ReportType == Infrastructure.Library.Utility.Reports.CounterRegistration4Ipu
                 || _filtersGroup.ReportType == Infrastructure.Library.Utility.Reports.IpuAutoClosedBy354DecisionList
                 )
            {
                nudCounterValueNewIpu.Focus();    
            }
            else
            {
                if (rbSetValue.Checked)
                {
                    nudValueNewOdpu.Focus();
                }
                else
                {
                    nudValueDifOdpu.Focus();
                }                
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="lv">Компонент отображения списка</param>
        private void FindNextCounter(ListView lv)
        {
            // Needs a selected item. Searches from the row after it for a row whose
            // registration-id tag is below zero, then wraps to the start. With 5 rows, row 2
            // selected and rows 3 and 4 filled, the first loop finds nothing and the second picks
            // row 0. MultiSelect is off, so selecting that row replaces the selection and fires
            // the selection handler, which loads it.
            long counterId;

            for (var selectedIndex = lv.SelectedItems[0].Index + 1; selectedIndex < lv.Items.Count; selectedIndex++)
            {            
                // Tags hold either a long from the fill or the string "-1" written by a delete, so
                // they are read through ToString and long.Parse.
                counterId = long.Parse(lv.Items[selectedIndex].SubItems[0].Tag.ToString());
                if (counterId < 0)
                {
                    lv.EnsureVisible(selectedIndex);
                    lv.Items[selectedIndex].Selected = true;
                    return;
                }
            }

            for (int selectedIndex = 0; selectedIndex < lv.Items.Count; selectedIndex++)
            {
                counterId = long.Parse(lv.Items[selectedIndex].SubItems[0].Tag.ToString());
                if (counterId < 0)
                {
                    lv.EnsureVisible(selectedIndex);
                    lv.Items[selectedIndex].Selected = true;
                    return;
                }
            }

            // Every row holds a reading: the first row is selected and the user is told all
            // readings are entered. An empty list does nothing.
            if (lv.Items.Count > 0)
            {
                lv.EnsureVisible(0);
                lv.Items[0].Selected = true;
                Informant.ShowInformation("Все показания внесены");
            }

        }

        /// <summary>
        /// Renders the table with the report resource chosen by the report type. The caption is "
        /// за " plus the month as yyyy-MM, then the service name in brackets unless the service is
        /// new, then each month-count label with its value when that value is above 0. For example,
        /// CountMonthNotReg 2 and CountMonthNotRegEqual 0 add only the not-registered label and 2.
        /// </summary>
        public void UpdateReportViewer(DataTable table)
        {
            var subCaption = " за " + _filtersGroup.Month.ToString("yyyy-MM")
                                  + ((_filtersGroup.Service.IsNew) ? "" : " (" + _filtersGroup.Service.Name + ")")
                                  + ((_filtersGroup.CountMonthNotReg > 0) ? " " + labelCountMonthNotReg.Text + " " + _filtersGroup.CountMonthNotReg : "")
                                  + ((_filtersGroup.CountMonthNotRegEqual > 0) ? " " + labelCountMonthNotRegEqual.Text + " " + _filtersGroup.CountMonthNotRegEqual : "");

            // Параметры отчета
            DataTable tCommon = Constants.ReportCommonTable.GetTitleMonthAddressOther(_filtersGroup.ReportTitleName, _filtersGroup.DateShear, _filtersGroup.GetAddressOrAddressGroup, subCaption);

            // Reset drops the previous report and its data sources, so the two sources added below
            // do not pile up across generations.
            reportViewer.Reset();
            reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("Counters", _requestedReportName);
            reportViewer.LocalReport.EnableExternalImages = true;

            // The data source name equals _requestedReportName, so the report resource must name
            // its dataset the same way; tCommon carries the title, month, address and caption.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, table));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", tCommon));
            reportViewer.RefreshReport();

            // DisplayName is what the viewer offers as the export file name: the heat region code
            // from the address picker or group panel, an underscore, then the save-as name.
            reportViewer.LocalReport.DisplayName = _filtersGroup.HeatRegion.RegionCode + "_" + _reportSaveAsName;
            reportViewer.ZoomMode = ZoomMode.Percent;
            reportViewer.ZoomPercent = 100;           
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab indexes follow the designer order: 0 report, 1 ИПУ entry, 2 ОДПУ entry. Each
            // branch enables at most one entry tab, selects the matching tab and sets the report
            // name that UpdateReportViewer loads.
            _filtersGroup.ReportType = (string)cbReportType.SelectedItem;
            // The two filters are reset to their defaults first; only the auto-closed type changes
            // them.
            nudCountMonthNotRegEqual.Enabled = true;
            dtCounterClosedDateFrom.Enabled = false;

            if (_filtersGroup.ReportType == Infrastructure.Library.Utility.Reports.CounterRegistration4Odpu)
            {
                tabControl1.TabPages[2].Enabled = true;
                tabControl1.TabPages[1].Enabled = false;
                tabControl1.SelectTab(2);
                _requestedReportName = "AddressObjectSheetHouseCounter";
                // Editing stays off until an ОДПУ row is selected.
                StateFormValuesEdit(false);
            }
            else if (_filtersGroup.ReportType == Infrastructure.Library.Utility.Reports.CounterRegistration4Ipu)
            {
                tabControl1.TabPages[2].Enabled = false;
                tabControl1.TabPages[1].Enabled = true;
                tabControl1.SelectTab(1);
                _requestedReportName = "AddressObjectSheet";
            }
            else if (_filtersGroup.ReportType == Infrastructure.Library.Utility.Reports.IpuAutoClosedBy354DecisionList)
            {
                tabControl1.TabPages[2].Enabled = false;
                tabControl1.TabPages[1].Enabled = false;
                nudCountMonthNotRegEqual.Enabled = false;
                dtCounterClosedDateFrom.Enabled = true;
                tabControl1.SelectTab(0);
                _requestedReportName = "IpuAutoClosedBy354DecisionList";
            }
            else if (_filtersGroup.ReportType == Infrastructure.Library.Utility.Reports.CounterRegistration4IpuByAccountFill)
            {
                tabControl1.TabPages[2].Enabled = false;
                tabControl1.TabPages[1].Enabled = false;
                tabControl1.SelectTab(0);
                _requestedReportName = "AddressObjectSheetFill";
            }
            else 
            {
                // Remaining type: the aggregate by-account fill.
                tabControl1.TabPages[2].Enabled = false;
                tabControl1.TabPages[1].Enabled = false;
                tabControl1.SelectTab(0);
                _requestedReportName = "AddressObjectSheetFillAggregate";
            }
        }
        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void tbAccountFullNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter selects the first ИПУ row whose account number equals the typed text, either
            // exactly or with hyphens removed on both sides; for example, 12-345 matches 12345.
            // Selecting it fires the selection handler, and no match leaves the selection
            // unchanged.
            if (e.KeyCode == Keys.Return)
            {
                foreach (ListViewItem item in lvCountersIpu.Items)
                {
                    if (item.SubItems[0].Text.Trim() == tbAccountFullNumberIpu.Text.Trim() || item.SubItems[0].Text.Trim().Replace("-", "") == tbAccountFullNumberIpu.Text.Trim().Replace("-", ""))
                    {
                        item.Selected = true;
                        lvCountersIpu.EnsureVisible(lvCountersIpu.SelectedItems[0].Index);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Параметр события</param>
        private void btnDeleteValueIpu_Click(object sender, EventArgs e)
        {
            // Only a stored reading can be deleted; a new registration gets a message instead.
            if (!_registrationIpu.IsNew)
            {
                if (Constants.MessageBoxConstant.DeleteConfirm(" последнее показание для счетчика " + _registrationIpu.Value))
                {
                        Cursor.Current = Cursors.WaitCursor;

                        long chargedId = 0;

                        // Once the permitted entry date has passed, a chargedId above 0 makes the
                        // user confirm the change and later triggers recalculation; declining
                        // aborts with ErorrDatePermit as the reason. Before that date chargedId
                        // stays 0 and no recalculation follows.
                        if (_presenter.GetSettingService.GetFlatCounterRegistrationDatePermit() < DateTime.Now)
                        {
                            // Вычисление id начисления для изменения показаний
                            chargedId =
                                _presenter.GetRegisterService.GetExistsChargeHouse4Account(_accountFullNumber.AccountId);
                            // Подтвердить удаление показаний прошлого периода
                            if (chargedId > 0
                                && !Constants.MessageBoxConstant.ChangeCounterRegistrationConfirm(
                                    _registrationIpu.ErorrDatePermit, false))
                            {
                                Constants.MessageBoxConstant.DeleteAbort("показания счетчика",
                                    _registrationIpu.ErorrDatePermit);
                                return;
                            }
                        }

                        // Сохранение без перерасчета
                        string result = _presenter.GetCounterService.DeleteCounterRegistration(_registrationIpu);


                        // Обработка ответа сервиса
                        if (result != string.Empty)
                        {
                            // An empty string from the service means success; any other text is
                            // shown as the reason.
                            Constants.MessageBoxConstant.DeleteAbort("показания счетчика ипу", result);
                        }
                        else
                        {
                            // перерасчет
                            if (chargedId > 0)
                            {
                                // Recalculation runs only after a successful delete, only for a
                                // positive chargedId, and with the account's AddressObjectId.
                                Cursor.Current = Cursors.WaitCursor;

                                result = _presenter.GetCalculationService.AddCharge(chargedId,
                                    _accountFullNumber.AddressObjectId, string.Empty, false);
                                if (result != string.Empty)
                                {
                                    Constants.MessageBoxConstant.ChargeAbort("", result);
                                }
                                else
                                {
                                    Constants.MessageBoxConstant.ChargeCompleted("",
                                                                                 "Показание счетчика удалено");
                                }
                                Cursor.Current = Cursors.Default;
                            }

                            // запоминание позиции
                            int lastIndex = lvCountersIpu.SelectedItems[0].Index;
                            // Tag "-1" marks the row unfilled for FindNextCounter. Columns 7 to 10
                            // (new date, new reading, difference, comment) are blanked.
                            lvCountersIpu.SelectedItems[0].SubItems[0].Tag = "-1";
                            lvCountersIpu.SelectedItems[0].SubItems[7].Text = "";
                            lvCountersIpu.SelectedItems[0].SubItems[8].Text = "";
                            lvCountersIpu.SelectedItems[0].SubItems[9].Text = "";
                            lvCountersIpu.SelectedItems[0].SubItems[10].Text = "";
                            // восстановление позиции
                            lvCountersIpu.EnsureVisible(lastIndex);
                            // Reselecting the row refreshes the inputs through the selection
                            // handler.
                            lvCountersIpu.Items[lastIndex].Selected = true;
                            // Registration id -1 lets StateDetailIpu unlock the inputs for a new
                            // entry, and the filled count then drops by one.
                            _registrationIpu.CounterRegistrationId = -1L;

                            Cursor.Current = Cursors.Default;

                            StateDetailIpu();
                            nudCounterValueNewIpu.Focus();
                            Statistica4Ipu(-1);
                        }
                }
            }
            else
            {
                Constants.MessageBoxConstant.DeleteAbort("показания счетчика", "Показание еще не сохранено");
            }
        }

        /// <summary>
        /// событие
        /// </summary>
        /// <param name="sender">отправитель события</param>
        /// <param name="e">параметр события</param>
        private void nudCounterValueNewIpu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves on to the comment, and Enter there saves, so the keyboard path is
            // reading, Enter, comment, Enter.
            if (e.KeyCode == Keys.Return)
            {
                tbCommentIpu.Focus();
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>        
        private void tbCounterCommentIpu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Saving needs a selected row and a counter id of zero or more.
                if (lvCountersIpu.SelectedItems.Count < 1 || _registrationIpu.CounterId < 0)
                {
                    Constants.MessageBoxConstant.AddAbort("показания счетчика", "Не выбран счетчик");
                    return;
                }

                // Дата прошлого месяца
                _registrationIpu.Date = _lcd.AddMonths(1);
                // The date written just above is one month after _lcd. AddMonths keeps the day
                // number, clamped to the shorter month, so day 31 moving into a 30-day month gives
                // day 30.
                _registrationIpu.Note = tbCommentIpu.Text.Trim();
                long result;
                decimal currentValue;
                // Difference for display only, rounded to 7 places; for example, 1250.5 new minus
                // 1200 previous gives 50.5. It is not sent to the service.
                currentValue = nudCounterValueNewIpu.Value - nudCounterValueIpu.Value;                
                currentValue = Math.Round(currentValue, 7);

                _registrationIpu.Value = nudCounterValueNewIpu.Value;

                // Проверка даты ввода
                long chargedId = 0;

                // Same permit-date rule as delete: after that date a positive chargedId needs
                // confirmation, and declining aborts before anything is saved.
                if (_presenter.GetSettingService.GetFlatCounterRegistrationDatePermit() < DateTime.Now)
                {
                    // Вычисление id начисления для получения согласия на изменение показаний
                    chargedId = _presenter.GetRegisterService.GetExistsChargeHouse4Account(_accountFullNumber.AccountId);
                    // Подтвердить изменение показаний прошлого периода
                    if (chargedId > 0 && !Constants.MessageBoxConstant.ChangeCounterRegistrationConfirm(_registrationIpu.ErorrDatePermit, true))
                    {
                        Constants.MessageBoxConstant.AddAbort("показания счетчика", _registrationIpu.ErorrDatePermit);
                        return;
                    }
                }

                // Сохранение без перерасчета
                string invalidSettings = _presenter.GetCounterService.AddCounterRegistration(_registrationIpu);

                // Обработка ответа сервиса
                if (long.TryParse(invalidSettings, out result))
                {
                    // значение в строке списка
                    lvCountersIpu.SelectedItems[0].SubItems[7].Text = _registrationIpu.Date.ToString("MM.yyyy");
                    // AddCounterRegistration returns the new registration id as text on success
                    // and error text otherwise. On success the row gets the month as MM.yyyy, the
                    // reading in spaced "### ##0.0000000" form (hence the space stripping on
                    // read), the difference and the comment, and its tag becomes the id so
                    // FindNextCounter skips it.
                    lvCountersIpu.SelectedItems[0].SubItems[8].Text = nudCounterValueNewIpu.Value.ToString("### ##0.0000000");
                    lvCountersIpu.SelectedItems[0].SubItems[9].Text = currentValue.ToString();
                    lvCountersIpu.SelectedItems[0].SubItems[10].Text = _registrationIpu.Note;

                    // идентификатор показания в строке списка
                    lvCountersIpu.SelectedItems[0].SubItems[0].Tag = result;

                    //Журнал регистрации сообщение FlatCountersRegistrationsManualAddEventName
                    _presenter.GetSettingService.LogEvents(FlatCountersRegistrationsManualAddEventName, _accountFullNumber);

                    //Записать идентификатор показания в CounterRegistration
                    _registrationIpu.CounterRegistrationId = result;

                    // Locks the inputs and adds one to the filled count.
                    StateDetailIpu();
                    Statistica4Ipu(1);

                    // перерасчет
                    if (chargedId > 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // Recalculation after saving into a charged period; its outcome is only
                        // reported, and the reading stays saved either way.
                        invalidSettings = _presenter.GetCalculationService.AddCharge(chargedId, _accountFullNumber.AddressObjectId, string.Empty, false);
                        if (invalidSettings != string.Empty)
                        {
                            Constants.MessageBoxConstant.ChargeAbort("", invalidSettings);
                        }
                        else
                        {
                            Constants.MessageBoxConstant.ChargeCompleted("", "Показание счетчика сохранено");
                        }
                        Cursor.Current = Cursors.Default;
                    }
                    // Moves to the next row without a reading, which reloads the inputs through
                    // the selection handler.
                    FindNextCounter(lvCountersIpu);
                    nudCounterValueNewIpu.Focus();
                }
                else
                {
                    // On failure the registration's Value goes back to the previous reading, so it
                    // again matches what is stored.
                    _registrationIpu.Value = nudCounterValueIpu.Value;
                    Constants.MessageBoxConstant.AddAbort("показания счетчика", invalidSettings);
                    nudCounterValueNewIpu.Focus();
                }
            }
        }

        /// <summary>
        /// заполнить список показаний Ipu
        /// </summary>
        private void FillCountersListIpu()
        {
            // Clears the inputs and the counter, loads the table for _filtersGroup and rebuilds
            // the ИПУ list from scratch.
            ClearDetailsIpu();
            _statusListIpu = 0;
            

            _registrationsIpu = _presenter.GetReportService.GetCounters4Registration(_filtersGroup);

            lvCountersIpu.Items.Clear();

            foreach (DataRow register in _registrationsIpu.Rows)
            {
                // The selection, save and delete handlers index into this column order: 0 account
                // number, 3 counter number, 4 service, 6 previous reading, 7 new date text, 8 new
                // reading, 9 difference, 10 comment, 11 months without reading, 12 months with the
                // same reading.
                var item = new ListViewItem(register["account_number"].ToString());
                item.SubItems.Add(register["account_address"].ToString());
                item.SubItems.Add(register["account_personname"].ToString());
                item.SubItems.Add(register["counter_number"].ToString());
                item.SubItems.Add(register["service_name"].ToString());
                item.SubItems.Add(register["reg_date"].ToString());
                item.SubItems.Add(register["reg_value"].ToString());
                item.SubItems.Add(register["new_date_text"].ToString());
                item.SubItems.Add(register["new_value"].ToString());
                item.SubItems.Add(register["dif_value"].ToString());
                // A row counts as filled when its new_id is not -1.
                if (register["new_id"].ToString() != "-1") _statusListIpu++;
                item.SubItems.Add(register["last_value_comment"].ToString());
                item.SubItems.Add(register["count_month_without_value"].ToString());
                item.SubItems.Add(register["count_month_same_value"].ToString());


                // Id счетчика
                item.Tag = Convert.ToInt64(register["counterId"].ToString());
                // Ids ride in tags: the item tag is the counter id; sub-item 0 holds the
                // registration id (-1 when unfilled), 1 the account id, 2 the service group id and
                // 3 the full address string used as AddressObjectId. Convert.ToInt64 needs these
                // columns to hold integer text.
                item.SubItems[0].Tag = Convert.ToInt64(register["new_id"].ToString());
                item.SubItems[1].Tag = Convert.ToInt64(register["accountid"].ToString());                
                item.SubItems[2].Tag = Convert.ToInt64(register["servicegroupid"].ToString());
                item.SubItems[3].Tag = register["account_address_full"].ToString();

                lvCountersIpu.Items.Add(item);
            }

            // Status label first, then the same table goes to the report tab.
            Statistica4Ipu(0);
            UpdateReportViewer(_registrationsIpu);
        }

        /// <summary>
        /// заполнить список показаний iPU автозакрытых по 354 постановлению
        /// </summary>
        private void FillIpuAutoclosedBy354Decision()
        {
            // For the auto-closed report the table only feeds the report; the list is emptied, so
            // the status shows zero found.
            ClearDetailsIpu();
            _statusListIpu = 0;
            _registrationsIpu = _presenter.GetReportService.GetCounters4Registration(_filtersGroup);
            lvCountersIpu.Items.Clear();
            Statistica4Ipu(0);
            UpdateReportViewer(_registrationsIpu);
        }

        /// <summary>
        /// Метод
        /// </summary>
        /// <param name="dif">Параметр</param>
        public void Statistica4Ipu(int dif)
        {
            // dif is 0 after a fill, +1 after a save and -1 after a delete. For example, 40 rows
            // with 12 filled show 40, 12 and 28, and one save changes that to 13 and 27.
            _statusListIpu += dif;
            labelListStatusIpu.Text = string.Format("Найдено счетчиков: {0}; Заполнено: {1}; Осталось: {2}",
                                                    lvCountersIpu.Items.Count.ToString(),
                                                    _statusListIpu.ToString(),
                                                    (lvCountersIpu.Items.Count - _statusListIpu).ToString());
        }

        /// <summary>
        /// Очистка полей показания ИПУ
        /// </summary>
        private void ClearDetailsIpu()
        {
            // A fresh registration replaces the edited one, and the search, new-reading and
            // comment inputs are emptied.
            _registrationIpu = new CounterRegistration();
            tbCounterOdpu.Text = string.Empty;
            tbAccountFullNumberIpu.Text = string.Empty;
            nudCounterValueNewIpu.Value = 0;
            tbCommentIpu.Text = string.Empty;
        }

        #region Заполнение показаний ИПУ
        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void listViewCountersIpu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvCountersIpu.SelectedItems.Count > 0)
            {
                ListViewItem item = lvCountersIpu.SelectedItems[0];

                // Rebuilds the registration and account from the row tags set in
                // FillCountersListIpu.
                _registrationIpu = new CounterRegistration();
                _registrationIpu.CounterId = long.Parse(item.Tag.ToString());
                _registrationIpu.CounterRegistrationId = long.Parse(item.SubItems[0].Tag.ToString());
                _accountFullNumber = new AccountFullNumber();
                _accountFullNumber.AccountId = long.Parse(item.SubItems[1].Tag.ToString());
                _accountFullNumber.ServiceGroupId = long.Parse(item.SubItems[2].Tag.ToString());
                _accountFullNumber.AddressObjectId = item.SubItems[3].Tag.ToString();


                tbCounterIpu.Text = item.SubItems[3].Text;
                tbServiceIpu.Text = item.SubItems[4].Text;

                decimal currentValue = 0;
                decimal newValue = 0;

                // Previous reading from column 6, parsed with the same comma-to-dot rule as the
                // ОДПУ handler; 0 when empty or unparsable.
                decimal.TryParse(item.SubItems[6].Text.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.NumberFormatInfo { CurrencyDecimalSeparator = "." }
                    , out currentValue
                    );

                // Saved new reading from column 8, with spaces removed because the save writes it
                // with a spaced group pattern.
                decimal.TryParse(item.SubItems[8].Text.Replace(" ", "").Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.NumberFormatInfo { CurrencyDecimalSeparator = "." }
                    , out newValue
                    );

                _registrationIpu.Value = currentValue;

                tbAccountFullNumberIpu.Text = item.SubItems[0].Text;
                // Pre-fills with the saved reading, or with the previous reading when none is
                // saved (0).
                nudCounterValueNewIpu.Value = (newValue > 0) ? newValue : currentValue;
                nudCounterValueIpu.Value = currentValue;

                // Same entry-date rule as the ОДПУ handler, using the new date text in column 7.
                dtDateNewIpu.Value = (!string.IsNullOrEmpty(item.SubItems[7].Text)) ? Convert.ToDateTime("01." + item.SubItems[7].Text).AddMonths(1).AddDays(-1) : _lcd.AddMonths(1);

                // The comment input starts empty on each selection; column 10 is not loaded back
                // into it.
                tbCommentIpu.Text = string.Empty;

                // Selecting the text lets typing replace the pre-filled value.
                nudCounterValueNewIpu.Select(0, nudCounterValueNewIpu.Text.Length);
            }
            else
            {
                ClearDetailsIpu();
            }

            // Runs on every selection change, including the empty one.
            StateDetailIpu();
        }

        /// <summary>
        /// A stored registration gives read-only inputs and an enabled delete button; a new one
        /// gives editable inputs and a disabled delete. Changing a stored reading therefore means
        /// deleting it first.
        /// </summary>
        private void StateDetailIpu()
        {
            nudCounterValueNewIpu.ReadOnly = !_registrationIpu.IsNew;
            tbCommentIpu.ReadOnly = !_registrationIpu.IsNew;
            btnDeleteValueIpu.Enabled = !_registrationIpu.IsNew;
        }

        private void listViewCountersIpu_Click(object sender, EventArgs e)
        {
            // A click gives focus to the new-reading input, so the user can type straight after
            // picking a row.
            nudCounterValueNewIpu.Focus();
        }
        #endregion

        #region Заполнение показаний ОДПУ

        /// <summary>
        /// заполнить список показаний Odpu
        /// </summary>
        private void FillCountersListOdpu()
        {
            // Unlike the ИПУ list, filled rows are counted by a non-empty new_date_text, and the
            // inputs are not cleared before the rebuild.
            _statusListOdpu = 0;
            _registrationsOdpu = _presenter.GetReportService.GetCounters4Registration(_filtersGroup);

            lvCountersOdpu.Items.Clear();
            foreach (DataRow register in _registrationsOdpu.Rows)
            {
                var item = new ListViewItem(register["house_address"].ToString());
                item.SubItems.Add(register["counter_number"].ToString());
                item.SubItems.Add(register["service_name"].ToString());
                item.SubItems.Add(register["reg_date"].ToString());
                item.SubItems.Add(register["reg_value"].ToString());
                item.SubItems.Add(register["new_date_text"].ToString());
                item.SubItems.Add(register["new_value"].ToString());
                item.SubItems.Add(register["dif_value"].ToString());
                item.SubItems.Add(register["open_heat_delta"].ToString());
                item.SubItems.Add(register["last_value_comment"].ToString());
                if (!string.IsNullOrEmpty(register["new_date_text"].ToString())) _statusListOdpu++;
                item.SubItems.Add(register["sumsquare"].ToString());
                item.SubItems.Add(register["sumgeneralsquare"].ToString());
                item.SubItems.Add(register["generalsquare"].ToString());
                item.SubItems.Add(register["quantity"].ToString());
                item.SubItems.Add(register["count_month_without_value"].ToString());
                item.SubItems.Add(register["count_month_same_value"].ToString());
                item.SubItems.Add(register["irregular_days"].ToString());


                // Id счетчика
                item.Tag = Convert.ToInt64(register["counterId"].ToString());
                // These tags are what the selection handler converts back; a detail id of -1 is
                // also what a detail delete, or a save that returns no id, writes.
                item.SubItems[0].Tag = Convert.ToInt64(register["new_id"].ToString());
                item.SubItems[3].Tag = Convert.ToInt64(register["housecounterdetailId"].ToString());
                item.SubItems[4].Tag = register["address"].ToString();
                item.SubItems[5].Tag = register["is_open_heat_water"].ToString();

                lvCountersOdpu.Items.Add(item);
            }
            // Status label first, then the same table goes to the report tab.
            Statistica4Odpu(0);
            UpdateReportViewer(_registrationsOdpu);
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Параметр события</param>
        private void btnDeleteValueOdpu_Click(object sender, EventArgs e)
        {
            // Unlike the ИПУ delete there is no permit-date check and no recalculation, and the
            // house counter detail is left in place.
            if (!_registrationOdpu.IsNew)
            {
                if (Constants.MessageBoxConstant.DeleteConfirm(" последнее показание для счетчика " + _registrationOdpu.Value))
                {
                    Cursor.Current = Cursors.WaitCursor;

                    string result = _presenter.GetCounterService.DeleteCounterRegistration(_registrationOdpu);

                    if (result != string.Empty)
                    {
                        Constants.MessageBoxConstant.DeleteAbort("показания счетчика ОДПУ", result);
                    }
                    else
                    {
                        // запоминание позиции
                        int lastIndex = lvCountersOdpu.SelectedItems[0].Index;
                        // Tag -1 marks the row unfilled. Columns 5 to 9 (new date, new reading,
                        // difference, open-heat delta, comment) are blanked, while column 16 keeps
                        // its irregular days.
                        lvCountersOdpu.SelectedItems[0].SubItems[0].Tag = "-1";
                        lvCountersOdpu.SelectedItems[0].SubItems[5].Text = "";
                        lvCountersOdpu.SelectedItems[0].SubItems[6].Text = "";
                        lvCountersOdpu.SelectedItems[0].SubItems[7].Text = "";
                        lvCountersOdpu.SelectedItems[0].SubItems[8].Text = "";
                        lvCountersOdpu.SelectedItems[0].SubItems[9].Text = "";
                        // восстановление позиции
                        lvCountersOdpu.EnsureVisible(lastIndex);
                        lvCountersOdpu.Items[lastIndex].Selected = true;

                        // Registration id -1 lets StateDetailOdpu unlock the inputs, and the
                        // filled count then drops by one.
                        _registrationOdpu.CounterRegistrationId = -1L;

                        Cursor.Current = Cursors.Default;
                        StateDetailOdpu();
                        nudValueNewOdpu.Focus();
                        Statistica4Odpu(-1);
                    }
                }
            }
            else
            {
                Constants.MessageBoxConstant.DeleteAbort("показания счетчика", "Показание еще не сохранено");
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Параметр события</param>
        private void rbSetValue_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this radio becomes checked; the partner radio's handler ignores the
            // unchecking, so each switch is handled once.
            if (rbSetValue.Checked)
            {
                nudValueDifOdpu.Enabled = false;
                nudValueNewOdpu.Enabled = true;
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Параметр события</param>
        private void rbSetDif_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSetDif.Checked)
            {
                nudValueDifOdpu.Enabled = true;
                nudValueNewOdpu.Enabled = false;
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Параметр события</param>
        private void btnHouseCounterValuesCopy_Click(object sender, EventArgs e)
        {
            // Copies column 11 (sumgeneralsquare) into the square input and the new reading into
            // the quantity input. Nothing is stored until the save button.
            if ((lvCountersOdpu.SelectedItems != null) && (lvCountersOdpu.SelectedItems.Count > 0))
            {
                var item = lvCountersOdpu.SelectedItems[0];
                decimal itemValue = 0;

                decimal.TryParse(item.SubItems[11].Text.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.NumberFormatInfo { CurrencyDecimalSeparator = "." }, out itemValue);

                numHouseCounterSquareGeneralValue.Value = itemValue;
                numHouseCounterValue.Value = nudValueNewOdpu.Value;
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">Параметр события</param>
        private void btnHouseCounterValuesClear_Click(object sender, EventArgs e)
        {
            // Only the inputs are zeroed; a stored detail is removed by the Delete button.
            numHouseCounterSquareGeneralValue.Value = 0;
            numHouseCounterValue.Value = 0;
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void btnHouseCounterSave_Click(object sender, EventArgs e)
        {
            // cчетчик не находится на открытом отоплении
            if (!_houseCounterIsOpenHeatWater || !_houseCounter.Service.IsServiceHeating)
            {
                // In value mode the difference is recomputed only when the new reading is above
                // the previous one; otherwise the old difference stays. In difference mode, new
                // reading = difference + previous, so 1200 and 50.5 give 1250.5. Open heat-water
                // heating counters skip both and keep the loaded reading.
                if (rbSetValue.Checked && nudValueOdpu.Value < nudValueNewOdpu.Value)
                {
                    nudValueDifOdpu.Value = nudValueNewOdpu.Value - nudValueOdpu.Value;
                }
                if (rbSetDif.Checked)
                {
                    nudValueNewOdpu.Value = nudValueDifOdpu.Value + nudValueOdpu.Value;
                }
            }

            // Writes the registration, then the detail.
            SaveValueOdpu();
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void numHouseCounterValueNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs the same sync as the save button, then moves to the comment; the
                // Enter chain continues through comment, quantity and square to the save button.
                if (rbSetValue.Checked && nudValueOdpu.Value < nudValueNewOdpu.Value)
                {
                    nudValueDifOdpu.Value = nudValueNewOdpu.Value - nudValueOdpu.Value;
                }
                if (rbSetDif.Checked)
                {
                    nudValueNewOdpu.Value = nudValueDifOdpu.Value + nudValueOdpu.Value;
                }
                tbCommentOdpu.Focus();
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void numHouseCounterValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the quantity input moves on to the square input.
                numHouseCounterSquareGeneralValue.Focus();
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void numHouseCounterSquareGeneralValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the square input moves focus to the save button.
                btnHouseCounterSave.Focus();
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void btnHouseCounterValuesDelete_Click(object sender, EventArgs e)
        {
            // Only a stored detail (Id above 0) can be deleted; otherwise the click does nothing.
            if (_houseCounterDetail.Id > 0)
            {
                if (Constants.MessageBoxConstant.DeleteConfirm())
                {
                    string result = _presenter.GetCounterService.DeleteHouseCounterDetail(_houseCounterDetail);
                    if (result != string.Empty)
                    {
                        Informant.ShowWarning("Ошибка при удалении показаний!",result, ButtonsSet.OK);
                    }
                    else
                    {
                        // After deletion the row and inputs show no detail. The irregular-days
                        // input is also zeroed here, in the input only.
                        _houseCounterDetail.Id = -1;
                        lvCountersOdpu.SelectedItems[0].SubItems[12].Text = "";
                        lvCountersOdpu.SelectedItems[0].SubItems[13].Text = "";
                        lvCountersOdpu.SelectedItems[0].SubItems[3].Tag = "-1";
                        numHouseCounterValue.Value = 0;
                        numHouseCounterSquareGeneralValue.Value = 0;
                        numCounterIrregularDays.Value = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void tbHouseCounterComment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the comment moves on to the detail quantity.
                numHouseCounterValue.Focus();
            }
        }

        /// <summary>
        /// Метод
        /// </summary>
        /// <param name="dif">Параметр</param>
        public void Statistica4Odpu(int dif)
        {
            // Same counting rule as Statistica4Ipu, applied to the ОДПУ list.
            _statusListOdpu += dif;
            labelListStatusOdpu.Text = string.Format("Найдено счетчиков: {0}; Заполнено: {1}; Осталось: {2}",
                                                      lvCountersOdpu.Items.Count.ToString(),
                                                      _statusListOdpu.ToString(),
                                                      (lvCountersOdpu.Items.Count - _statusListOdpu).ToString());
        }

        /// <summary>
        /// Метод для сохранения показания
        /// </summary>
        private void SaveValueOdpu()
        {
            // Проверка выбора объекта
            if (lvCountersOdpu.SelectedItems.Count < 1 || _registrationOdpu.CounterId < 0)
            {
                // Saving needs a selected row and a counter id of zero or more.
                Constants.MessageBoxConstant.AddAbort("показания счетчика", "Не выбран счетчик");
                return;
            }

            // Дата текущего месяца
            _registrationOdpu.Date = _lcd.AddDays(1).AddMonths(1).AddDays(-1);
            // The date set just above is one day after _lcd, plus a month, minus a day. If _lcd is
            // the last day of a month this gives the last day of the following month, unlike the
            // ИПУ save, which uses _lcd.AddMonths(1).
            _registrationOdpu.Note = tbCommentOdpu.Text.Trim();

            long result;

            decimal currentValue;
            // Difference for display only, rounded to 7 places.
            currentValue = nudValueNewOdpu.Value - nudValueOdpu.Value;
            currentValue = Math.Round(currentValue, 7);

            _registrationOdpu.Value = nudValueNewOdpu.Value;
            // Open-heat delta and irregular days are sent with every save, even when their inputs
            // are disabled.
            _registrationOdpu.OpenHeatDelta = nudValueDifOdpu4OpenHeat.Value;
            _registrationOdpu.IrregularDays = Convert.ToInt32(numCounterIrregularDays.Value);
           

            // Сохранение
            string invalidSettings = _presenter.GetCounterService.AddCounterRegistration(_registrationOdpu);

            // Обработка ответа сервиса
            if (long.TryParse(invalidSettings, out result))
            {
                // The event is logged with an empty AccountFullNumber.
                _presenter.GetSettingService.LogEvents(HouseCounterRegistrationAddEventName, new AccountFullNumber());

                // значение в строке списка
                lvCountersOdpu.SelectedItems[0].SubItems[5].Text = _registrationOdpu.Date.ToString("MM.yyyy");
                // Row update as in the ИПУ save, but the reading uses four decimals, column 8 gets
                // the open-heat delta and column 16 the irregular days.
                lvCountersOdpu.SelectedItems[0].SubItems[6].Text = nudValueNewOdpu.Value.ToString("### ##0.0000");
                lvCountersOdpu.SelectedItems[0].SubItems[7].Text =currentValue.ToString();
                lvCountersOdpu.SelectedItems[0].SubItems[8].Text = nudValueDifOdpu4OpenHeat.Value.ToString();
                lvCountersOdpu.SelectedItems[0].SubItems[9].Text = _registrationOdpu.Note;
                lvCountersOdpu.SelectedItems[0].SubItems[16].Text = numCounterIrregularDays.Value.ToString();
                // идентификатор показания в строке списка
                lvCountersOdpu.SelectedItems[0].SubItems[0].Tag = result;

                //Записать идентификатор показания в CounterRegistration
                _registrationOdpu.CounterRegistrationId = result;

                // детализация
                _houseCounterDetail.DetailMonth = new DateTime(dtDateNewOdpu.Value.Year, dtDateNewOdpu.Value.Month, 1);
                // The detail month is the first day of the month in dtDateNewOdpu, which the
                // selection handler set from the row, not from the registration date above.
                _houseCounterDetail.Quantity = Convert.ToDecimal(numHouseCounterValue.Value);
                _houseCounterDetail.GeneralSquare = Convert.ToDecimal(numHouseCounterSquareGeneralValue.Value);

                // SaveHouseCounterDetail returns an empty string, a numeric id or error text.
                // Empty leaves tempid at -1, and a number becomes the detail id. Other text stops
                // here after the registration is already stored and shown in the row, so the
                // statistics and the move to the next row are skipped.
                string result2 = _presenter.GetCounterService.SaveHouseCounterDetail(_houseCounterDetail);

                long tempid = -1;

                if (result2 != string.Empty && !long.TryParse(result2, out tempid))
                    {
                    Constants.MessageBoxConstant.AddAbort("показания", result2);
                    return;
                }

                lvCountersOdpu.SelectedItems[0].SubItems[12].Text = _houseCounterDetail.GeneralSquare.ToString();
                lvCountersOdpu.SelectedItems[0].SubItems[13].Text = _houseCounterDetail.Quantity.ToString();
                _houseCounterDetail.Id = tempid;
                lvCountersOdpu.SelectedItems[0].SubItems[3].Tag = tempid.ToString();

                // Locks the inputs, adds one to the filled count and moves to the next unfilled
                // row.
                StateDetailOdpu();

                Statistica4Odpu(1);

                FindNextCounter(lvCountersOdpu);
            }
            else
            {
                // On failure the registration's Value goes back to the previous reading.
                _registrationOdpu.Value = nudValueOdpu.Value;
                Constants.MessageBoxConstant.AddAbort("показания счетчика", invalidSettings);
                nudValueNewOdpu.Focus();
            }
        }

        /// <summary>
        /// Установка доступности полей показания ОДПУ
        /// </summary>
        private void StateDetailOdpu()
        {
            // Read-only inputs and an enabled delete when the ОДПУ registration is stored;
            // editable inputs and a disabled delete when it is new.
            nudValueNewOdpu.ReadOnly = !_registrationOdpu.IsNew;
            nudValueDifOdpu.ReadOnly = !_registrationOdpu.IsNew;
            nudValueDifOdpu4OpenHeat.ReadOnly = !_registrationOdpu.IsNew;
            numCounterIrregularDays.ReadOnly = !_registrationOdpu.IsNew;
            tbCommentOdpu.ReadOnly = !_registrationOdpu.IsNew;
            btnDeleteValueOdpu.Enabled = !_registrationOdpu.IsNew;
            numHouseCounterValue.ReadOnly = !_registrationOdpu.IsNew;
            numHouseCounterSquareGeneralValue.ReadOnly = !_registrationOdpu.IsNew;
        }

        #endregion

        /// <summary>
        /// Проверка отборов по адресам
        /// </summary>
        /// <returns>Если отборы не заданы, возвращается false</returns>
        private bool IsAddressFilterValid()
        {
            string message = string.Empty;

            // Each call starts a fresh FiltersGroup, so no address, group or region survives from
            // an earlier generation.
            _filtersGroup = new FiltersGroup();
            _filtersGroup.Month = dtMonth.Value;

            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    _filtersGroup.Address = accountPicker1.SelectedText;
                    _filtersGroup.AddressGroup = string.Empty;
                    _filtersGroup.HeatRegion = accountPicker1.CurrentHeatRegion;
                }
                else
                {
                    // Messages accumulate, so a missing address and a missing service are reported
                    // together in one warning.
                    message += Infrastructure.Library.Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                _filtersGroup.Address = string.Empty;
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    message += Infrastructure.Library.Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            // OnLoad always adds the union service at index 0 and selects it, so this only trips
            // when nothing is selected.
            if (cbService.SelectedItem == null)
            {
                message += "Должна быть выбрана услуга";
            }

            if (!string.IsNullOrEmpty(message))
            {
                Informant.ShowWarning(message, ButtonsSet.OK);
                return false;
            }
            return true;
        }



        /// <summary>
        /// Событие
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметр события</param>
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                // Acts only for the radio being checked. SetRadioButtonChanged enables the
                // matching address control and disables the other.
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker1.Focus();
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

        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            // Exactly one of the two address controls is enabled, because the two radios are
            // exclusive.
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        private void lvCountersOdpu_Click(object sender, EventArgs e)
        {
            // In open heat-water mode both inputs are disabled, so Focus has no effect there.
            if (rbSetValue.Checked)
            {
                nudValueNewOdpu.Focus();
            }
            else
            {
                nudValueDifOdpu.Focus();
            }   
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void helperReportType_Click(object sender, EventArgs e)
        {
            string message="";

            // SelectedItem is set from OnLoad onward. The texts for the two by-account types only
            // repeat the report name.
            if (cbReportType.SelectedItem.ToString() == Infrastructure.Library.Utility.Reports.CounterRegistration4Ipu)
            {
                message = "Отчет \"" + Infrastructure.Library.Utility.Reports.CounterRegistration4Ipu + "\" возвращает данные для печати обходных листов по счетчикам, которые открыты в выбранном месяце\r\n\r\n";
                
            }
            else if (cbReportType.SelectedItem.ToString() == Infrastructure.Library.Utility.Reports.IpuAutoClosedBy354DecisionList)
            {
                message = "Отчет \"" + Infrastructure.Library.Utility.Reports.IpuAutoClosedBy354DecisionList + "\" возвращает только закрытые счетчики\r\n\r\n";
            }
            else if (cbReportType.SelectedItem.ToString() == Infrastructure.Library.Utility.Reports.CounterRegistration4Odpu)
            {
                message = "Отчет \"" + Infrastructure.Library.Utility.Reports.CounterRegistration4Odpu + "\" возвращает данные для печати обходных листов по ОПУ, которые открыты в выбранном месяце\r\n\r\n";
            }
            else if (cbReportType.SelectedItem.ToString() == Infrastructure.Library.Utility.Reports.CounterRegistration4IpuByAccountFill)
            {
                message = "Отчет \"" + Infrastructure.Library.Utility.Reports.CounterRegistration4IpuByAccountFill + "\" \r\n\r\n";
            }
            else
            {
                message = "Отчет \"" + Infrastructure.Library.Utility.Reports.CounterRegistration4IpuByAccountFillAgr + "\" \r\n\r\n";
            }

            Informant.ShowInformation(cbReportType.SelectedItem.ToString(), message);
        }
    }
}
