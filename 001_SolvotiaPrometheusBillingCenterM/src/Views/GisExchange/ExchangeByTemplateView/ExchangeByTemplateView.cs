/*
 * Builds Excel workbooks for upload to the GIS ZhKH portal from a chosen template and month, and
 * reads the portal's result workbooks back into the billing database. Each export copies a
 * template file from a Resources folder under the working directory to the path picked in a save
 * dialog. It then opens the copy through Excel interop, writes the rows fetched from the
 * presenter's exchange service in one block per sheet, saves, releases the COM objects and quits
 * Excel. The import path opens a chosen result workbook, reads it cell by cell into entity lists
 * and passes them to the same service. Each template name is used three ways: as a combo item, as
 * the resource file name, and as the marker the readers look for in a file name.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.GisGkh;
using Solvotia.Prometheus.Infrastructure.Components;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Admin = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.BillingCenterModule.Views.GisExchange.ExchangeByTemplateView
{
    /// <summary>
    /// Форма: Интеграция с системой ГИС ЖКХ: Обмен данными через шаблоны.
    /// Возможности формы
    /// - При выгрузке данных выбор шаблона.
    /// - Загрузка результатов загрузки ГИС необходимо выбрать шаблон по которому сгенерирован импорт, а потом файл с результатом обработки на ГИС и загрузить его в базу "Прометей".
    /// </summary>
    [SmartPart]
    public partial class ExchangeByTemplateView : PrometheusView, IExchangeByTemplateView
    {
        #region Member Fields

        /// <summary>
        /// Set only by the save-and-open button. btnSaveToExcel_Click clears it just before
        /// launching the saved file, so one press opens Excel once.
        /// </summary>
        private bool _openExcel;
        /// <summary>
        /// Template names. Each string is at once a combo item, the base name of the template
        /// workbook under Resources, and the substring the import readers require in a result file
        /// name. The click handlers compare the boxed SelectedItem with these fields by reference.
        /// Those checks match only because OnLoad adds these very instances to the combo, so items
        /// must come from these fields and never from equal literals.
        /// </summary>
        private static String Template4Charge = "Импорт начислений";
        private static String Template4NewAccountNumber = "Импорт лицевых";
        private static String Template4Counter = "Импорт новых ИПУ";
        private static String Template4CounterRegistration = "Импорт показаний ИПУ";
        private static String Template4Payment = "Импорт платы";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeByTemplateView"/> class.
        /// </summary>
        public ExchangeByTemplateView()
        {
            // Creates and lays out the designer controls. The presenter is injected later through
            // the Presenter setter, so it is not available yet.
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Injected presenter. Every query, save and settings lookup in this view goes through its
        /// GetExchangeService and GetSettingService.
        /// </summary>
        private ExchangeByTemplateViewPresenter _presenter;

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        [CreateNew]
        public ExchangeByTemplateViewPresenter Presenter
        {
            // Write-only. The CreateNew attribute makes the object builder create a new presenter
            // and assign it here.
            set
            {
                this._presenter = value;
                // Links the presenter back to this view before OnLoad tells it the view is ready.
                this._presenter.View = this;
            }
        }

        /// <summary>
        /// Filter passed to each exchange-service query. Every fill method replaces it with a new
        /// group whose Month is the picker value, so it only ever holds the last export's month.
        /// </summary>
        private Infrastructure.Interface.BusinessEntities.FiltersGroup _filters { get; set; }

        #endregion

        #region Methods


        #region View Overrides

        /// <summary>Occurs when the control is loaded.</summary>
        /// <param name="e">Arguments of the event.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Raises the Load event through the base class, then lets the presenter run its
            // start-up work.
            base.OnLoad(e);
            this._presenter.OnViewReady();

            // Without a settings service there is no last charge date and no database name. The
            // picker then keeps its designer value and the template list stays empty.
            if (this._presenter == null || this._presenter.GetSettingService == null)
            {
                return;
            }

            // Last charge date, read from the settings service. It decides which month the picker
            // shows first.
            DateTime lastMonyf = this._presenter.GetSettingService.GetLastChargeDate;
            // If the last charge date is the final day of a month, adding one day lands on the
            // first of the next month, and subtracting a month gives the first of the charged
            // month. The picker shows only month and year, and exports format it as yyyy-MM, so
            // the day itself never reaches a file name.
            this.dtpMonth.Value = lastMonyf.AddDays(1).AddMonths(-1);

            // The drop-down lists items in the order they are added.
            this.cbTemplateType.Items.Add(Template4Charge);                     //начисления
            this.cbTemplateType.Items.Add(Template4NewAccountNumber);           //лицевые
            this.cbTemplateType.Items.Add(Template4Counter);                    //ИПУ
            this.cbTemplateType.Items.Add(Template4CounterRegistration); //Показания по ИПУ
            this.cbTemplateType.Items.Add(Template4Payment);                    //платы пользователей
            // Preselects the payment template. The selection is the same instance added above,
            // which the reference checks in the click handlers depend on.
            this.cbTemplateType.SelectedItem = Template4Payment;

        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Marks the saved workbook for opening, then runs exactly the same save flow as the plain
        /// save button.
        /// </summary>
        private void btnReportSaveAndOpenInExcel_Click(object sender, EventArgs e)
        {
            this._openExcel = true;
            this.btnSaveToExcel_Click(sender, e);
        }

        /// <summary>
        /// Asks for a target path, removes any file already there and dispatches to the fill method
        /// for the selected template. Then, if requested, it opens the result.
        /// </summary>
        private void btnSaveToExcel_Click(object sender, EventArgs e)
        {
            // Wait cursor for the dialog and the Excel work. The cursor is set back to default
            // both on the normal exit and on the early return for an unknown template.
            Cursor.Current = Cursors.WaitCursor;
            this.saveFileDialog.Filter = "Файлы excel|*.xlsx";
            this.saveFileDialog.Title = "Сохраняем отчет";
            // Default name is '<template>_<yyyy-MM>_<database>.xlsx'. Keeping the template name in
            // it means a result file that keeps this name passes the name checks in the import
            // readers.
            this.saveFileDialog.FileName = $"{this.cbTemplateType.SelectedItem}_{this.dtpMonth.Value.ToString("yyyy-MM")}_{this._presenter.GetSettingService.GetCurrentDbName()}.xlsx";

            // On Cancel nothing is deleted or written; control goes straight to the cursor reset.
            DialogResult result = this.saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {

                String newFileName = this.saveFileDialog.FileName;

                // File.Copy with two arguments throws when the target exists, so a previous file
                // at the chosen path must be removed before a fill method copies the template
                // there.
                if (File.Exists(newFileName))
                    File.Delete(newFileName);

                // Reference comparison of the boxed selection with the template field. It matches
                // because the combo holds these same string instances.
                if (this.cbTemplateType.SelectedItem == Template4Charge)
                {
                    this.FillTemplate4Charge(newFileName);
                }
                else if (this.cbTemplateType.SelectedItem == Template4NewAccountNumber)
                {
                    this.FillTemplate4NewAccountNumber(newFileName);
                }
                else if (this.cbTemplateType.SelectedItem == Template4CounterRegistration)
                {
                    this.FillTemplate4CounterRegistration(newFileName);
                }
                else if (this.cbTemplateType.SelectedItem == Template4Counter)
                {
                    this.FillTemplate4Counter(newFileName);
                }
                else if (this.cbTemplateType.SelectedItem == Template4Payment)
                {
                    this.FillTemplate4Payment(newFileName);
                }
                else
                {
                    // Reached only when the selection matches none of the five template fields.
                    Admin.Informant.ShowWarning("Для данного шаблона механизм выгрузки данных в файл еще не разработан.");
                    Cursor.Current = Cursors.Default;
                    return;
                }

                // Runs only after a fill method returned. The flag is cleared first, and the file
                // is opened only if it exists, which is not the case when the template file was
                // missing. Process.Start opens it with the application the shell associates with
                // .xlsx.
                if (this._openExcel)
                {
                    this._openExcel = false;
                    if (File.Exists(newFileName))
                        Process.Start(newFileName);
                }

            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Exports accounts for the picked month into three sheets of the account template, one row
        /// per account on each sheet. Every sheet starts at row 3.
        /// </summary>
        private void FillTemplate4NewAccountNumber(String newFileName)
        {
            // A fresh filter for this export. Only Month is set here, taken from the picker.
            this._filters = new FiltersGroup();
            this._filters.Month = this.dtpMonth.Value;

            // The template must sit in a Resources folder under the process's current working
            // directory and be named exactly after the template field plus '.xlsx'.
            String sourceFile = Directory.GetCurrentDirectory() + "\\Resources\\" + Template4NewAccountNumber + ".xlsx";
            if (File.Exists(sourceFile) == false)
            {
                Admin.Informant.ShowWarning($"Файла '{Template4NewAccountNumber}.xlsx' не существует.");
                return;
            }

            // Fills a copy at the target path, so the template itself is never changed. The copy
            // is opened, filled and saved in place.
            File.Copy(sourceFile, newFileName);
            // Starts a separate Excel instance for this export. The finally block quits and
            // releases it whether or not the work succeeds.
            Microsoft.Office.Interop.Excel.Application xArApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {
                Workbooks xArWBs = xArApp.Workbooks;

                // Opens the copied file. Missing.Value leaves every optional Open argument at
                // Excel's default.
                Workbook xArWb = xArWBs.Open(newFileName,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);
                Sheets xArWss = xArWb.Sheets;
                // Excel sheet indexes are one-based, so 1 is the first sheet. The as-cast yields
                // null if that sheet is not a worksheet.
                Worksheet xArWs = xArWss[1] as Worksheet;

                // Only a starting value. excelCell is reassigned to each written block, and the
                // last one assigned is released at the end.
                Range excelCell = xArWs.UsedRange;

                // One list drives all three sheets, so each sheet receives the same number of rows
                // in the same order.
                List<GisAccountImport> gisAccountCharges = this._presenter.GetExchangeService.GetGisAccountImport(this._filters);

                // Data starts at row 3 in 22 columns. Rows above it keep whatever the template
                // holds.
                int startRowIndex = 3;
                int columnCount = 22;
                int zeroRowLine = 0;

                // Rows are gathered in a string matrix and written with one Value2 assignment per
                // sheet, one interop call instead of one per cell.
                string[,] rowData = new string[gisAccountCharges.Count, columnCount];

                foreach (GisAccountImport item in gisAccountCharges)
                {
                    // Column 1 carries Rn. The same value opens the matching rows on sheets 2 and
                    // 3, tying the three rows to one account.
                    rowData[zeroRowLine, 0] = item.Rn.ToString();
                    rowData[zeroRowLine, 1] = item.AccountFullNumberFormatted;
                    rowData[zeroRowLine, 2] = string.Empty; //Служебный код внутренний идентификатор помещения?
                    rowData[zeroRowLine, 3] = item.AccountType; //Тип Лицевого счета
                    rowData[zeroRowLine, 4] = item.IsEmployer;
                    rowData[zeroRowLine, 5] = item.IsAccountDivided; //Есть ли разделение лицевых счетов на доли
                    rowData[zeroRowLine, 6] = item.Surname;
                    rowData[zeroRowLine, 7] = item.Name;
                    rowData[zeroRowLine, 8] = item.MiddleName;
                    rowData[zeroRowLine, 9] = string.Empty; //имя руководителя
                    rowData[zeroRowLine, 10] = string.Empty; //Служебный код работника ЗАО
                    rowData[zeroRowLine, 11] = string.Empty;
                    rowData[zeroRowLine, 12] = string.Empty;
                    rowData[zeroRowLine, 13] = string.Empty;
                    rowData[zeroRowLine, 14] = string.Empty;
                    rowData[zeroRowLine, 15] = string.Empty;
                    rowData[zeroRowLine, 16] = string.Empty;
                    rowData[zeroRowLine, 17] = item.SquareCommonEstate;
                    rowData[zeroRowLine, 18] = item.SquareLiving;
                    rowData[zeroRowLine, 19] = item.SquareHeat;
                    rowData[zeroRowLine, 20] = item.RegistrationCount;
                    rowData[zeroRowLine, 21] = $"01.01.2015";

                    zeroRowLine++;
                }

                // Skipped for an empty list, where the end row would fall above the start row. The
                // sheet then keeps the template's contents.
                if (gisAccountCharges.Count > 0)
                {
                    // Block spans rows start..start+count-1 and columns 1..columnCount. For
                    // example, 5 accounts starting at row 3 fill rows 3 to 7 and columns A to V,
                    // exactly the 5×22 matrix.
                    excelCell = xArWs.Range[xArWs.Cells[startRowIndex, 1], xArWs.Cells[gisAccountCharges.Count + startRowIndex - 1, columnCount]];
                    excelCell.Value2 = rowData;
                }

                // Second sheet: row number, the two house address fields, a fixed premises-type
                // text and the flat number, again from row 3.
                xArWs = xArWss[2] as Worksheet;
                startRowIndex = 3;
                columnCount = 6;
                // New 6-column matrix of the same height. Index 5 is never assigned, so that
                // column is written empty.
                rowData = new string[gisAccountCharges.Count, columnCount];

                zeroRowLine = 0;
                foreach (GisAccountImport item in gisAccountCharges)
                {
                    rowData[zeroRowLine, 0] = item.Rn.ToString();
                    rowData[zeroRowLine, 1] = item.AddressHouse;
                    rowData[zeroRowLine, 2] = item.AddressFiasHouse;
                    rowData[zeroRowLine, 3] = "Жилое помещение";
                    rowData[zeroRowLine, 4] = item.AddressFlatNumber;
                    zeroRowLine++;
                }



                if (gisAccountCharges.Count > 0)
                {
                    excelCell = xArWs.Range[xArWs.Cells[startRowIndex, 1], xArWs.Cells[gisAccountCharges.Count + startRowIndex - 1, columnCount]];
                    excelCell.Value2 = rowData;
                }

                // Third sheet: row number plus two constant strings that are identical for every
                // account.
                xArWs = xArWss[3] as Worksheet;

                startRowIndex = 3;
                columnCount = 3;
                rowData = new string[gisAccountCharges.Count, columnCount];

                zeroRowLine = 0;
                foreach (GisAccountImport item in gisAccountCharges)
                {
                    rowData[zeroRowLine, 0] = item.Rn.ToString();
                    rowData[zeroRowLine, 1] = "Договор ресурсоснабжения (ЛС РСО или ЛС РЦ)";
                    rowData[zeroRowLine, 2] = "e880864f-8f1b-4e58-bb28-261b505bc485";
                    zeroRowLine++;
                }

                if (gisAccountCharges.Count > 0)
                {
                    excelCell = xArWs.Range[xArWs.Cells[startRowIndex, 1], xArWs.Cells[gisAccountCharges.Count + startRowIndex - 1, columnCount]];
                    excelCell.Value2 = rowData;
                }

                // Saves through ActiveWorkbook, the only workbook opened in this Excel instance,
                // under the same path it was opened from.
                xArApp.ActiveWorkbook.SaveAs(newFileName);

                // The workbook and then its Workbooks collection are closed before their wrappers
                // are released.
                xArWb.Close();
                xArWBs.Close();

                // Releases each runtime callable wrapper so the Excel process can end. The
                // IsComObject guard keeps non-COM values away from FinalReleaseComObject, which
                // throws on them.
                if (Marshal.IsComObject(excelCell)) Marshal.FinalReleaseComObject(excelCell);
                if (Marshal.IsComObject(xArWss)) Marshal.FinalReleaseComObject(xArWss);
                if (Marshal.IsComObject(xArWs)) Marshal.FinalReleaseComObject(xArWs);
                if (Marshal.IsComObject(xArWb)) Marshal.FinalReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.FinalReleaseComObject(xArWBs);

                if (Marshal.IsComObject(xArWb)) Marshal.ReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.ReleaseComObject(xArWBs);

                // Shown only when opening, writing, saving and releasing all ran without an
                // exception.
                Admin.Informant.ShowApply("Файл успешно сохранен");
            }
            catch (Exception e)
            {
                // Any failure between opening and saving ends here with a message. The copied
                // template stays at the target path in whatever state it reached.
                MessageBox.Show("Не удалось прочитать файл: " + e.Message);
            }
            finally
            {
                // Runs on success and on failure. It quits Excel and drops the application
                // wrapper, then forces a collection and waits for finalizers so leftover wrappers
                // are freed and the process can exit. Those include the Range objects returned by
                // Cells.
                xArApp.Quit();
                if (Marshal.IsComObject(xArApp)) Marshal.FinalReleaseComObject(xArApp);
                if (Marshal.IsComObject(xArApp)) Marshal.ReleaseComObject(xArApp);
                xArApp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Exports payment documents for the month. Each charge fills one row on sheet 1 from row 4
        /// and one on sheet 9 from row 2. Each charged service then fills one row on sheet 2 from
        /// row 4, and all three sheets are saved together.
        /// </summary>
        private void FillTemplate4Charge(String newFileName)
        {

            this._filters = new FiltersGroup();
            this._filters.Month = this.dtpMonth.Value;

            String sourceFile = Directory.GetCurrentDirectory() + "\\Resources\\" + Template4Charge + ".xlsx";
            if (File.Exists(sourceFile) == false)
            {
                Admin.Informant.ShowWarning($"Файла '{Template4Charge}.xlsx' не существует.");
                return;
            }

            File.Copy(sourceFile, newFileName);
            Microsoft.Office.Interop.Excel.Application xArApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {
                Workbooks xArWBs = xArApp.Workbooks;

                Workbook xArWb = xArWBs.Open(newFileName,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);
                Sheets xArWss = xArWb.Sheets;
                Worksheet xArWs = xArWss[1] as Worksheet;

                Range excelCell = xArWs.UsedRange;

                // The charge list feeds both sheet 1 and sheet 9, so those two get the same rows
                // in the same order.
                List<GisAccountCharge> gisAccountCharges = this._presenter.GetExchangeService.GetGisAccountCharge(this._filters);
                int startRowIndex = 4;
                int columnCount = 23;
                string[,] rowData = new string[gisAccountCharges.Count, columnCount];

                int zeroRowLine = 0;
                foreach (GisAccountCharge item in gisAccountCharges)
                {
                    // PaymentNumber, written to the third column here, reappears in the first
                    // column of sheets 9 and 2. That shared value links a document to its details
                    // and services.
                    rowData[zeroRowLine, 0] = item.GkhAccountNumberWithServiceId;
                    rowData[zeroRowLine, 1] = item.PaymentType;
                    rowData[zeroRowLine, 2] = item.PaymentNumber;
                    rowData[zeroRowLine, 3] = item.PaymentMonth;
                    // Four columns receive the constant '@' for every row, and the last two
                    // columns receive fixed code strings identical for every row.
                    rowData[zeroRowLine, 4] = "@";
                    rowData[zeroRowLine, 5] = "@";
                    rowData[zeroRowLine, 6] = "@";
                    rowData[zeroRowLine, 7] = "@";
                    rowData[zeroRowLine, 8] = string.Empty;
                    rowData[zeroRowLine, 9] = string.Empty;
                    rowData[zeroRowLine, 10] = string.Empty;
                    rowData[zeroRowLine, 11] = string.Empty;
                    rowData[zeroRowLine, 12] = string.Empty;
                    rowData[zeroRowLine, 13] = string.Empty;
                    rowData[zeroRowLine, 14] = item.PaymentRequisite;
                    rowData[zeroRowLine, 15] = string.Empty;
                    rowData[zeroRowLine, 16] = string.Empty;
                    rowData[zeroRowLine, 17] = string.Empty;
                    rowData[zeroRowLine, 18] = string.Empty;
                    rowData[zeroRowLine, 19] = string.Empty;
                    rowData[zeroRowLine, 20] = string.Empty;
                    rowData[zeroRowLine, 21] = "1022601953296";
                    rowData[zeroRowLine, 22] = "272202001";

                    zeroRowLine++;
                }

                if (gisAccountCharges.Count > 0)
                {
                    excelCell = xArWs.Range[xArWs.Cells[startRowIndex, 1], xArWs.Cells[gisAccountCharges.Count + startRowIndex - 1, columnCount]];
                    excelCell.Value2 = rowData;
                }



                // Sheet 9 by one-based index. Data begins at row 2, nine columns wide.
                xArWs = xArWss[9] as Worksheet;

                startRowIndex = 2;
                columnCount = 9;
                rowData = new string[gisAccountCharges.Count, columnCount];

                zeroRowLine = 0;
                foreach (GisAccountCharge item in gisAccountCharges)
                {
                    rowData[zeroRowLine, 0] = item.PaymentNumber;
                    rowData[zeroRowLine, 1] = item.PaymentRequisite;
                    rowData[zeroRowLine, 2] = item.BIC;
                    rowData[zeroRowLine, 3] = item.BankAccount;
                    rowData[zeroRowLine, 4] = item.AccountFullNumberFormatted;
                    rowData[zeroRowLine, 5] = item.AmountCharge;
                    rowData[zeroRowLine, 6] = item.OpeningBalance;
                    rowData[zeroRowLine, 7] = item.ClosingBalance;
                    zeroRowLine++;
                }

                if (gisAccountCharges.Count > 0)
                {
                    excelCell = xArWs.Range[xArWs.Cells[startRowIndex, 1], xArWs.Cells[gisAccountCharges.Count + startRowIndex - 1, columnCount]];
                    excelCell.Value2 = rowData;
                }




                // Services come from a separate query, so sheet 2 can hold a different number of
                // rows than sheets 1 and 9. PaymentNumber in its first column links each service
                // to its document.
                List<GisAccountChargeService> gisAccountChargeServices = this._presenter.GetExchangeService.GetGisAccountChargeService(this._filters);
                xArWs = xArWss[2] as Worksheet;
                startRowIndex = 4;
                columnCount = 15;
                rowData = new string[gisAccountChargeServices.Count, columnCount];

                zeroRowLine = 0;
                foreach (GisAccountChargeService item in gisAccountChargeServices)
                {
                    rowData[zeroRowLine, 0] = item.PaymentNumber;
                    rowData[zeroRowLine, 1] = item.ServiceName;
                    rowData[zeroRowLine, 2] = item.UnitType;
                    rowData[zeroRowLine, 3] = item.QuotaTypeName;
                    rowData[zeroRowLine, 4] = item.QuotaValue;

                    rowData[zeroRowLine, 5] = string.Empty; //Норматив потребления
                    rowData[zeroRowLine, 6] = string.Empty; //Объем (расход) отдельнокоммунальные услуги общедомовые нужды (ОИ) 

                    rowData[zeroRowLine, 7] = item.Rate;
                    rowData[zeroRowLine, 8] = item.Charge;                   //Отдельнокоммунальные услуги, всего
                    rowData[zeroRowLine, 9] = string.Empty;
                    rowData[zeroRowLine, 10] = string.Empty;
                    rowData[zeroRowLine, 11] = string.Empty;
                    rowData[zeroRowLine, 12] = string.Empty;



                    rowData[zeroRowLine, 13] = string.Empty;                    //Отдельнокоммунальные услуги. Перерасчет. Перерасчет за расчетный период
                    rowData[zeroRowLine, 14] = item.ChargeTotal;

                    zeroRowLine++;

                }

                // The as-cast gives null when the second sheet is not a worksheet. In that case
                // this whole block is bypassed, including the service write, SaveAs, the closes
                // and these releases, while the finally block still quits Excel.
                if (xArWs != null)
                {
                    if (gisAccountChargeServices.Count > 0)
                    {
                        excelCell = xArWs.Range[xArWs.Cells[startRowIndex, 1], xArWs.Cells[gisAccountChargeServices.Count + startRowIndex - 1, columnCount]];
                        excelCell.Value2 = rowData;
                    }
                    // One save for all three sheets. The earlier writes to sheets 1 and 9 reach
                    // the file only through this call.
                    xArApp.ActiveWorkbook.SaveAs(newFileName);


                    xArWb.Close();
                    xArWBs.Close();

                    if (Marshal.IsComObject(excelCell)) Marshal.FinalReleaseComObject(excelCell);
                    if (Marshal.IsComObject(xArWss)) Marshal.FinalReleaseComObject(xArWss);
                    if (Marshal.IsComObject(xArWs)) Marshal.FinalReleaseComObject(xArWs);
                }

                // The workbook and collection wrappers are released whichever way the check above
                // went.
                if (Marshal.IsComObject(xArWb)) Marshal.FinalReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.FinalReleaseComObject(xArWBs);

                if (Marshal.IsComObject(xArWb)) Marshal.ReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.ReleaseComObject(xArWBs);


                Admin.Informant.ShowApply("Файл успешно сохранен");
            }
            catch (Exception e)
            {
                MessageBox.Show("Не удалось прочитать файл: " + e.Message);
            }
            finally
            {
                xArApp.Quit();
                if (Marshal.IsComObject(xArApp)) Marshal.FinalReleaseComObject(xArApp);
                if (Marshal.IsComObject(xArApp)) Marshal.ReleaseComObject(xArApp);
                xArApp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }


        /// <summary>
        /// Exports individual meters for the month onto the first sheet of the meter template, one
        /// row per meter, 32 columns wide from row 2.
        /// </summary>
        private void FillTemplate4Counter(String newFileName)
        {
            this._filters = new FiltersGroup();
            this._filters.Month = this.dtpMonth.Value;

            String sourceFile = Directory.GetCurrentDirectory() + "\\Resources\\" + Template4Counter + ".xlsx";
            if (File.Exists(sourceFile) == false)
            {
                Admin.Informant.ShowWarning($"Файла '{Template4Counter}.xlsx' не существует.");
                return;
            }

            File.Copy(sourceFile, newFileName);
            Microsoft.Office.Interop.Excel.Application xArApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {
                Workbooks xArWBs = xArApp.Workbooks;

                Workbook xArWb = xArWBs.Open(newFileName,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);
                Sheets xArWss = xArWb.Sheets;
                Worksheet xArWs = xArWss[1] as Worksheet;

                Range excelCell = xArWs.UsedRange;

                // Meters for the month. The readings export uses the same entity type but a
                // different service query.
                List<GisAccountCounter> gisAccountCounters = this._presenter.GetExchangeService.GetGisAccountCounterImport(this._filters);
                int startRowIndex = 2;
                int columnCount = 32;
                string[,] rowData = new string[gisAccountCounters.Count, columnCount];

                int zeroRowLine = 0;

                //Обязательные поля шаблона "Прибор учета", требующие заполнения
                //согласно Протоколу взаимодействия:
                //1. УНИКАЛЬНЫЙ НОМЕР ПРИБОРА УЧЕТА 
                //2. ТИП ПРИБОРА УЧЕТА
                //3. НАИМЕНОВАНИЕ ПРИБОРА УЧЕТА
                //4. ЕДИНАЦИПМЕРЕНИЕ - col=17 - обязательна замена
                //5. КОЭФФИЦИЕНТ ТРАНСФОРМАЦИИ - необязательно
                //6. ПРИИЗМЕНЕНИИ ВАЛИДАЦИИ НА ГИС ДОМ.ГОСУСЛУГИ – ДЛЯ ЗАПОЛНЕНИЯ СТОЛБЦА В ШАБЛОНЕ «ПРИБОРУ УЧЕТА НЕ ПОДЛЕЖИТ АВТОМАТИЧЕСКОМУ СКРЫТИЮ»
                foreach (GisAccountCounter item in gisAccountCounters)
                {
                    // The first column is left empty and the meter number goes to the second.
                    rowData[zeroRowLine, 0] = string.Empty;
                    rowData[zeroRowLine, 1] = item.CounterNumber;               //ГБ-п-12.0.1
                    rowData[zeroRowLine, 2] = item.GetCounterOwnType;           // "Собственный";
                    rowData[zeroRowLine, 3] = item.CounterType;                 //"Электрические"; 
                    rowData[zeroRowLine, 4] = item.CounterName;                 //"Меркурий 200.02";
                    rowData[zeroRowLine, 5] = item.AccountAddress;

                    rowData[zeroRowLine, 6] = string.Empty;                     //Вид эл.устр 
                    rowData[zeroRowLine, 7] = item.GkhUnicalNumberFlat;
                    rowData[zeroRowLine, 8] = string.Empty;
                    rowData[zeroRowLine, 9] = item.AccountFullNumberFormatted;
                    // The constant 'нет' is written to columns 11 and 13, and the date column
                    // between them stays empty.
                    rowData[zeroRowLine, 10] = "нет";
                    rowData[zeroRowLine, 11] = string.Empty;                    //Дата последней госпроверки                    
                    rowData[zeroRowLine, 12] = "нет";
                    rowData[zeroRowLine, 13] = string.Empty;                    //+1 лет от даты последней гос поверки
                    rowData[zeroRowLine, 14] = string.Empty;

                    rowData[zeroRowLine, 15] = item.ServiceName;                //ХВод
                    rowData[zeroRowLine, 16] = item.GkhUnit;                    //м3
                    rowData[zeroRowLine, 17] = "Однотарифный";                  //Однотарифный
                    rowData[zeroRowLine, 18] = item.CurrentValueByRate1;        //3156,77
                    rowData[zeroRowLine, 19] = string.Empty;
                    rowData[zeroRowLine, 20] = string.Empty;                    //0
                    rowData[zeroRowLine, 21] = string.Empty;                    //  1

                    // Columns 23 to 25 all take the same CounterPeriodStart value.
                    rowData[zeroRowLine, 22] = item.CounterPeriodStart;         //по текущий данным (Дата принятия прибора учета на коммунальный учет)
                    rowData[zeroRowLine, 23] = item.CounterPeriodStart;         //по текущий данным
                    rowData[zeroRowLine, 24] = item.CounterPeriodStart;         //текущий период
                    rowData[zeroRowLine, 25] = string.Empty;                    //xx.01.2015

                    // Fixed service-life text and 'нет' answers are the same for every meter,
                    // while columns 29 and 31 are left empty.
                    rowData[zeroRowLine, 26] = "8 лет";                         //По умолчанию "8 лет"
                    rowData[zeroRowLine, 27] = "нет";                           //По умолчанию "Нет"
                    rowData[zeroRowLine, 28] = string.Empty;                    //По умолчанию "Нет" - если "Да",то единица измерения Дкал должна быть введлена
                    rowData[zeroRowLine, 29] = "нет";                           //По умолчанию "Нет"
                    rowData[zeroRowLine, 30] = string.Empty;                    //По умолчанию "Нет"
                    rowData[zeroRowLine, 31] = "нет";                           //По умолчанию "Нет"

                    zeroRowLine++;
                }

                // Skipped for an empty list, so the saved copy then holds only the template's own
                // rows.
                if (gisAccountCounters.Count > 0)
                {
                    excelCell = xArWs.Range[xArWs.Cells[startRowIndex, 1], xArWs.Cells[gisAccountCounters.Count + startRowIndex - 1, columnCount]];
                    excelCell.Value2 = rowData;
                }

                xArApp.ActiveWorkbook.SaveAs(newFileName);

                xArWb.Close();
                xArWBs.Close();

                if (Marshal.IsComObject(excelCell)) Marshal.FinalReleaseComObject(excelCell);
                if (Marshal.IsComObject(xArWss)) Marshal.FinalReleaseComObject(xArWss);
                if (Marshal.IsComObject(xArWs)) Marshal.FinalReleaseComObject(xArWs);
                if (Marshal.IsComObject(xArWb)) Marshal.FinalReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.FinalReleaseComObject(xArWBs);

                if (Marshal.IsComObject(xArWb)) Marshal.ReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.ReleaseComObject(xArWBs);


                Admin.Informant.ShowApply("Файл успешно сохранен");
            }
            catch (Exception e)
            {
                MessageBox.Show("Не удалось прочитать файл: " + e.Message);
            }
            finally
            {
                xArApp.Quit();
                if (Marshal.IsComObject(xArApp)) Marshal.FinalReleaseComObject(xArApp);
                if (Marshal.IsComObject(xArApp)) Marshal.ReleaseComObject(xArApp);
                xArApp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Exports the month's payments onto the first sheet of the payment template, six columns
        /// from row 2, one row per payment.
        /// </summary>
        private void FillTemplate4Payment(String newFileName)
        {
            this._filters = new FiltersGroup();
            this._filters.Month = this.dtpMonth.Value;

            String sourceFile = Directory.GetCurrentDirectory() + "\\Resources\\" + Template4Payment + ".xlsx";
            if (File.Exists(sourceFile) == false)
            {
                Admin.Informant.ShowWarning($"Файла '{Template4Payment}.xlsx' не существует.");
                return;
            }

            File.Copy(sourceFile, newFileName);
            Microsoft.Office.Interop.Excel.Application xArApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {
                Workbooks xArWBs = xArApp.Workbooks;

                Workbook xArWb = xArWBs.Open(newFileName,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);
                Sheets xArWss = xArWb.Sheets;
                Worksheet xArWs = xArWss[1] as Worksheet;

                Range excelCell = xArWs.UsedRange;

                int startRowIndex = 2;
                int columnCount = 6;
                string[,] rowData;
                // Payments are fetched only after the workbook is open. A query failure is
                // therefore caught below, and the finally block still closes Excel.
                List<GisAccountPayment> _gisAccountPayments = this._presenter.GetExchangeService.GetGisAccountPayment(this._filters);

                rowData = new string[_gisAccountPayments.Count, columnCount];
                int zeroRowLine = 0;
                foreach (GisAccountPayment item in _gisAccountPayments)
                {
                    // Row number and amount go through ToString. The other fields are written as
                    // the entity holds them.
                    rowData[zeroRowLine, 0] = item.PaymentRowNumber.ToString();
                    rowData[zeroRowLine, 1] = item.PaymentAmount.ToString();                    //458.67
                    rowData[zeroRowLine, 2] = item.PaymentDate;                                 //30.06.2020
                    rowData[zeroRowLine, 3] = item.PaymentMonth;                                //июнь 2020
                    rowData[zeroRowLine, 4] = string.Empty; //Не определен в системе какое это значение
                    rowData[zeroRowLine, 5] = item.GkhAccountNumberWithServiceId;

                    zeroRowLine++;

                }

                if (_gisAccountPayments.Count > 0)
                {
                    excelCell = xArWs.Range[xArWs.Cells[startRowIndex, 1], xArWs.Cells[_gisAccountPayments.Count + startRowIndex - 1, columnCount]];
                    excelCell.Value2 = rowData;
                }

                xArApp.ActiveWorkbook.SaveAs(newFileName);

                xArWb.Close();
                xArWBs.Close();

                if (Marshal.IsComObject(excelCell)) Marshal.FinalReleaseComObject(excelCell);
                if (Marshal.IsComObject(xArWss)) Marshal.FinalReleaseComObject(xArWss);
                if (Marshal.IsComObject(xArWs)) Marshal.FinalReleaseComObject(xArWs);
                if (Marshal.IsComObject(xArWb)) Marshal.FinalReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.FinalReleaseComObject(xArWBs);

                if (Marshal.IsComObject(xArWb)) Marshal.ReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.ReleaseComObject(xArWBs);

                Admin.Informant.ShowApply("Файл успешно сохранен");
            }
            catch (Exception e)
            {
                MessageBox.Show("Не удалось прочитать файл: " + e.Message);
            }
            finally
            {
                xArApp.Quit();
                if (Marshal.IsComObject(xArApp)) Marshal.FinalReleaseComObject(xArApp);
                if (Marshal.IsComObject(xArApp)) Marshal.ReleaseComObject(xArApp);
                xArApp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }


        /// <summary>
        /// Exports meter readings for the month onto the first sheet of the readings template, one
        /// row per reading from row 2.
        /// </summary>
        private void FillTemplate4CounterRegistration(String newFileName)
        {
            this._filters = new FiltersGroup();
            this._filters.Month = this.dtpMonth.Value;

            String sourceFile = Directory.GetCurrentDirectory() + "\\Resources\\" + Template4CounterRegistration + ".xlsx";
            if (File.Exists(sourceFile) == false)
            {
                Admin.Informant.ShowWarning($"Файла '{Template4CounterRegistration}.xlsx' не существует.");
                return;
            }

            File.Copy(sourceFile, newFileName);
            Microsoft.Office.Interop.Excel.Application xArApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {
                Workbooks xArWBs = xArApp.Workbooks;

                Workbook xArWb = xArWBs.Open(newFileName,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);
                Sheets xArWss = xArWb.Sheets;
                Worksheet xArWs = xArWss[1] as Worksheet;

                Range excelCell = xArWs.UsedRange;

                List<GisAccountCounter> gisAccountCounters = this._presenter.GetExchangeService.GetGisAccountCounterRegistrationImport(this._filters);
                int startRowIndex = 2;
                int columnCount = 9;
                // The matrix is 32 columns wide but the target range is 9. Excel fills the range
                // from the array's top-left part, so only indices 0 to 8 reach the sheet.
                string[,] rowData = new string[gisAccountCounters.Count,  32];

                int zeroRowLine = 0;
                foreach (GisAccountCounter item in gisAccountCounters)
                {
                    // Indices 4, 5 and 8 are never set, so those columns of the written block come
                    // out empty.
                    rowData[zeroRowLine, 0] = item.AccountAddress;
                    rowData[zeroRowLine, 1] = item.GkhCounterNumber;
                    rowData[zeroRowLine, 2] = item.ServiceName;                //Справочник услуг
                    rowData[zeroRowLine, 3] = item.CurrentValueByRate1;             //   ds_value
                    rowData[zeroRowLine, 6] = item.CurrenValueDate;  //ds_date
                    rowData[zeroRowLine, 7] = "нет";
                    zeroRowLine++;
                }

                if (gisAccountCounters.Count > 0)
                {
                    excelCell = xArWs.Range[xArWs.Cells[startRowIndex, 1], xArWs.Cells[gisAccountCounters.Count + startRowIndex - 1, columnCount]];
                    excelCell.Value2 = rowData;
                }

                xArApp.ActiveWorkbook.SaveAs(newFileName);

                xArWb.Close();
                xArWBs.Close();

                if (Marshal.IsComObject(excelCell)) Marshal.FinalReleaseComObject(excelCell);
                if (Marshal.IsComObject(xArWss)) Marshal.FinalReleaseComObject(xArWss);
                if (Marshal.IsComObject(xArWs)) Marshal.FinalReleaseComObject(xArWs);
                if (Marshal.IsComObject(xArWb)) Marshal.FinalReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.FinalReleaseComObject(xArWBs);

                if (Marshal.IsComObject(xArWb)) Marshal.ReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.ReleaseComObject(xArWBs);

                Admin.Informant.ShowApply("Файл успешно сохранен");
            }
            catch (Exception e)
            {
                MessageBox.Show("Не удалось прочитать файл: " + e.Message);
            }
            finally
            {
                xArApp.Quit();
                if (Marshal.IsComObject(xArApp)) Marshal.FinalReleaseComObject(xArApp);
                if (Marshal.IsComObject(xArApp)) Marshal.ReleaseComObject(xArApp);
                xArApp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }


        /// <summary>
        /// Сохраняет результат проверки данных в ГИС ЖКХ 
        /// </summary>
        /// <param name="importFileName">Файл данных экспорта на ГИС ЖКХ</param>
        private void SaveResult4GkhImportCharge(String importFileName)
        {
            // Rejects a file whose name lacks the charge template name. A result file that keeps
            // the default export name passes this check.
            if (!importFileName.Contains(Template4Charge))
            {
                MessageBox.Show("Название файла не соответствует выбранному шаблону", "Ошибка");
                return;
            }
            Cursor.Current = Cursors.Default;

            // Each reader starts its own Excel instance, and its finally block quits it.
            Microsoft.Office.Interop.Excel.Application xArApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {
                Workbooks xArWBs = xArApp.Workbooks;

                // Opens the path in the text box. btnImportResultSave_Click writes the chosen file
                // name there just before calling, so it is the same file as importFileName.
                Workbook xArWb = xArWBs.Open(tbImportResultPath.Text,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);
                Sheets xArWss = xArWb.Sheets;
                Worksheet xArWs = xArWss[1] as Worksheet;

                Range excelCell = xArWs.UsedRange;


                // Сервис по получению результата сохранения и проверки начислений на ГИС ЖКХ
                int startRowIndex = 4;

                startRowIndex = 4;   //     4 начиная с 4 строки 
                List<GisAccountCharge> GisAccountCharges = new List<GisAccountCharge>();
                this._presenter.GetExchangeService.SaveResult4GisAccountCharge(GisAccountCharges);

                // Results are read from the second sheet, the service sheet that
                // FillTemplate4Charge fills from row 4.
                xArWs = xArWss[2] as Worksheet;

                // Cell indexes below are relative to the UsedRange's top-left cell. They equal
                // sheet coordinates only when the used range begins at A1.
                excelCell = xArWs.UsedRange;
                startRowIndex = 4;   //     4 начиная с 4 строки 
                List<GisAccountChargeService> GisAccountChargeServices = new List<GisAccountChargeService>();
                // Each pass turns one sheet row, starting at row 4, into a new service entity.
                for (Int32 i = startRowIndex; i < xArWs.UsedRange.Rows.Count; i++)
                {
                    GisAccountChargeService item = new GisAccountChargeService();
                    // Text returns the cell as Excel displays it, so values arrive formatted and
                    // are then trimmed.
                    item.PaymentNumber = ((Range)excelCell[i, 1]).Text.ToString().Trim();    //"1902  код ЕЛС для ПД",
                    item.ServiceName = ((Range)excelCell[i, 2]).Text.ToString().Trim();      //"536963 код услуги по ЕЛС",
                    item.ImportResult = ((Range)excelCell[i, 38]).Text.ToString().Trim();    //'Результат проверки xml-формата проекта ПД' Заполняется значениями "Корректно с ошибками; Некорректно С учетом ранее загруженных данных; Корректно; Некорректно",
                    GisAccountChargeServices.Add(item);
                }
                // Hands all collected service rows to the exchange service in one call.
                this._presenter.GetExchangeService.SaveResult4GisAccountChargeService(GisAccountChargeServices);

                xArWb.Close();
                xArWBs.Close();

                if (Marshal.IsComObject(excelCell)) Marshal.FinalReleaseComObject(excelCell);
                if (Marshal.IsComObject(xArWss)) Marshal.FinalReleaseComObject(xArWss);
                if (Marshal.IsComObject(xArWs)) Marshal.FinalReleaseComObject(xArWs);
                if (Marshal.IsComObject(xArWb)) Marshal.FinalReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.FinalReleaseComObject(xArWBs);

                if (Marshal.IsComObject(xArWb)) Marshal.ReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.ReleaseComObject(xArWBs);

                // Reported only after the service call and the releases ran without an exception.
                MessageBox.Show("Результ импорта сохранен в базе данных");

            }
            catch (Exception e)
            {
                // Opening, reading and service failures all land here and are reported with the
                // exception message.
                MessageBox.Show("Не удалось прочитать файл или сохранить данные. Ошибка: " + e.Message);
            }
            finally
            {
                xArApp.Quit();
                if (Marshal.IsComObject(xArApp)) Marshal.FinalReleaseComObject(xArApp);
                if (Marshal.IsComObject(xArApp)) Marshal.ReleaseComObject(xArApp);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                xArApp = null;
                // Resets the cursor however the method ends.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads meter identifiers from a result workbook and saves them through the exchange
        /// service. The column layout is chosen by the file name, not by the combo selection.
        /// </summary>
        private void SaveResult4GkhCounter(String importFileName)
        {
            Cursor.Current = Cursors.Default;

            Microsoft.Office.Interop.Excel.Application xArApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {
                Workbooks xArWBs = xArApp.Workbooks;

                Workbook xArWb = xArWBs.Open(importFileName,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);
                Sheets xArWss = xArWb.Sheets;
                Worksheet xArWs = xArWss[1] as Worksheet;

                Range excelCell = xArWs.UsedRange;
                // The default start row of 3 applies to the readings layout, and the meter layout
                // below overrides it with 2.
                Int32 startRowIndex = 3;   //     3 начиная с 3 строки 


                List<GisAccountCounter> GisAccountCounters = new List<GisAccountCounter>();

                // Checked on the file name. A name containing the new-meter template name selects
                // the layout with the system number in column 33.
                if (importFileName.Contains(Template4Counter))
                {
                    startRowIndex = 2;
                    for (Int32 i = startRowIndex; i < xArWs.UsedRange.Rows.Count; i++)
                    {
                        GisAccountCounter item = new GisAccountCounter();
                        item.CounterNumber = ((Range)excelCell[i, 2]).Text.ToString().Trim(); //-- "Зав. №/Серия",
                        item.GkhCounterNumber = ((Range)excelCell[i, 33]).Text.ToString().Trim(); //-- "№ ИПУ в системе ",
                        // In this layout the value from column 10 fills both account fields.
                        item.AccountFullNumberFormatted = ((Range)excelCell[i, 10]).Text.ToString().Trim(); //-- "ЕЛС",
                        item.GkhAccountNumber = ((Range)excelCell[i, 10]).Text.ToString().Trim(); //-- "ЕЛС",
                        item.ServiceName = ((Range)excelCell[i, 16]).Text.ToString().Trim(); //-- "служба",
                        // Keeps only rows whose account value is non-empty and contains a hyphen.
                        // For example '12-345' is kept, while '' or '12345' is dropped.
                        if (item.AccountFullNumberFormatted != string.Empty
                             && item.AccountFullNumberFormatted.Contains("-"))
                        {
                            GisAccountCounters.Add(item);
                        }
                    }
                }
                else if (importFileName.Contains(Template4CounterRegistration))
                {
                    // Readings layout, from row 3. It takes identifiers from columns 2, 5, 24, 25
                    // and 43 and applies the same hyphen filter.
                    for (Int32 i = startRowIndex; i < xArWs.UsedRange.Rows.Count; i++)
                    {
                        GisAccountCounter item = new GisAccountCounter();

                        item.CounterNumber = ((Range)excelCell[i, 2]).Text.ToString().Trim(); //-- "Зав. №/Серия",
                        item.GkhCounterNumber = ((Range)excelCell[i, 5]).Text.ToString().Trim(); //-- "№ ИПУ в системе ",
                        item.AccountFullNumberFormatted = ((Range)excelCell[i, 24]).Text.ToString().Trim(); //-- "ЕЛС",
                        item.GkhAccountNumber = ((Range)excelCell[i, 25]).Text.ToString().Trim(); //-- "ЕЛС",
                        item.ServiceName = ((Range)excelCell[i, 43]).Text.ToString().Trim(); //-- "служба",

                        if (item.AccountFullNumberFormatted != string.Empty
                             && item.AccountFullNumberFormatted.Contains("-"))
                        {
                            GisAccountCounters.Add(item);
                        }
                    }
                }

                // Called even when the file name contains neither template name, and then with an
                // empty list.
                this._presenter.GetExchangeService.SaveResult4GisAccountCounter(GisAccountCounters);

                xArWb.Close();
                xArWBs.Close();

                if (Marshal.IsComObject(excelCell)) Marshal.FinalReleaseComObject(excelCell);
                if (Marshal.IsComObject(xArWss)) Marshal.FinalReleaseComObject(xArWss);
                if (Marshal.IsComObject(xArWs)) Marshal.FinalReleaseComObject(xArWs);
                if (Marshal.IsComObject(xArWb)) Marshal.FinalReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.FinalReleaseComObject(xArWBs);

                if (Marshal.IsComObject(xArWb)) Marshal.ReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.ReleaseComObject(xArWBs);

                MessageBox.Show("Результ импорта сохранен в базе данных");

            }
            catch (Exception e)
            {
                MessageBox.Show("Не удалось прочитать файл или сохранить данные. Ошибка: " + e.Message);
            }
            finally
            {
                xArApp.Quit();
                if (Marshal.IsComObject(xArApp)) Marshal.FinalReleaseComObject(xArApp);
                if (Marshal.IsComObject(xArApp)) Marshal.ReleaseComObject(xArApp);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                xArApp = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads each row of the readings result workbook and saves it: the meter number from
        /// column 2, the value of column 7 and the check result from column 9.
        /// </summary>
        private void SaveResult4GkhCounterRegistration(String importFileName)
        {
            Cursor.Current = Cursors.Default;

            Microsoft.Office.Interop.Excel.Application xArApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {
                Workbooks xArWBs = xArApp.Workbooks;

                Workbook xArWb = xArWBs.Open(importFileName,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);
                Sheets xArWss = xArWb.Sheets;
                Worksheet xArWs = xArWss[1] as Worksheet;

                Range excelCell = xArWs.UsedRange;

                int startRowIndex = 2;
                List<GisAccountCounter> GisAccountCounters = new List<GisAccountCounter>();
                // No filtering here: every row read from row 2 on becomes an entity, blank ones
                // included.
                for (Int32 i = startRowIndex; i < xArWs.UsedRange.Rows.Count; i++)
                {
                    GisAccountCounter item = new GisAccountCounter();
                    item.GkhCounterNumber = ((Range)excelCell[i, 2]).Text.ToString().Trim(); //-- "013620150ПС-Э-2469",
                    item.CurrenValueDate = ((Range)excelCell[i, 7]).Text.ToString().Trim(); //-- "2591",
                    item.ImportResult = ((Range)excelCell[i, 9]).Text.ToString().Trim(); // Заполняется следующими значениями: Корректно с ошибками; Некорректно С учетом ранее загруженных данных; Корректно; Некорректно'
                    GisAccountCounters.Add(item);

                }
                this._presenter.GetExchangeService.SaveResult4GisAccountCounterRegistration(GisAccountCounters);

                xArWb.Close();
                xArWBs.Close();

                if (Marshal.IsComObject(excelCell)) Marshal.FinalReleaseComObject(excelCell);
                if (Marshal.IsComObject(xArWss)) Marshal.FinalReleaseComObject(xArWss);
                if (Marshal.IsComObject(xArWs)) Marshal.FinalReleaseComObject(xArWs);
                if (Marshal.IsComObject(xArWb)) Marshal.FinalReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.FinalReleaseComObject(xArWBs);

                if (Marshal.IsComObject(xArWb)) Marshal.ReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.ReleaseComObject(xArWBs);

                MessageBox.Show("Результ импорта сохранен в базе данных");

            }
            catch (Exception e)
            {
                MessageBox.Show("Не удалось прочитать файл или сохранить данные. Ошибка: " + e.Message);
            }
            finally
            {
                xArApp.Quit();
                if (Marshal.IsComObject(xArApp)) Marshal.FinalReleaseComObject(xArApp);
                if (Marshal.IsComObject(xArApp)) Marshal.ReleaseComObject(xArApp);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                xArApp = null;
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Сохраняет результат проверки данных в ГИС ЖКХ 
        /// </summary>
        /// <param name="importFileName">Файл данных экспорта на ГИС ЖКХ</param>
        private void SaveResult4GkhUnifiedAccountNumberCreate(String importFileName)
        {
            // Same name check as in the charge reader, this time against the account template
            // name.
            if (!importFileName.Contains(Template4NewAccountNumber))
            {
                MessageBox.Show("Название файла не соответствует выбранному шаблону", "Ошибка");
                return;
            }
            Cursor.Current = Cursors.Default;

            Microsoft.Office.Interop.Excel.Application xArApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {
                Workbooks xArWBs = xArApp.Workbooks;

                Workbook xArWb = xArWBs.Open(importFileName,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);
                Sheets xArWss = xArWb.Sheets;
                Worksheet xArWs = xArWss[1] as Worksheet;

                Range excelCell = xArWs.UsedRange;


                int startRowIndex = 4;

                // Rows are read from row 3, the start row FillTemplate4NewAccountNumber uses on
                // the first sheet.
                startRowIndex = 3;
                List<GisAccountImport> GisAccountCharges = new List<GisAccountImport>();
                // Columns 2, 3, 22 and 23 of the first sheet feed each account entity.
                for (Int32 i = startRowIndex; i < xArWs.UsedRange.Rows.Count; i++)
                {
                    GisAccountImport account = new GisAccountImport();
                    account.AccountFullNumberFormatted = ((Range)excelCell[i, 2]).Text.ToString().Trim(); // "1902  код ЕЛС для ПД",
                    account.GkhAccountNumberWithServiceId = ((Range)excelCell[i, 3]).Text.ToString().Trim(); //-- "ЕЛС",
                    account.GkhAccountNumber = ((Range)excelCell[i, 22]).Text.ToString().Trim(); //-- "ЕЛС",
                    account.ImportResult = ((Range)excelCell[i, 23]).Text.ToString().Trim(); //-- 'Результат проверки xml-формата 'Обработка прошла по статусу загрузки штатно'
                    GisAccountCharges.Add(account);
                }
                // Passes every row read, without filtering, to the service that stores the created
                // account numbers.
                this._presenter.GetExchangeService.SaveResult4CreateGkhAccountNumber(GisAccountCharges);

                xArWb.Close();
                xArWBs.Close();

                if (Marshal.IsComObject(excelCell)) Marshal.FinalReleaseComObject(excelCell);
                if (Marshal.IsComObject(xArWss)) Marshal.FinalReleaseComObject(xArWss);
                if (Marshal.IsComObject(xArWs)) Marshal.FinalReleaseComObject(xArWs);
                if (Marshal.IsComObject(xArWb)) Marshal.FinalReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.FinalReleaseComObject(xArWBs);

                if (Marshal.IsComObject(xArWb)) Marshal.ReleaseComObject(xArWb);
                if (Marshal.IsComObject(xArWBs)) Marshal.ReleaseComObject(xArWBs);

                MessageBox.Show("Результ импорта сохранен в базе данных");

            }
            catch (Exception e)
            {
                MessageBox.Show("Не удалось прочитать файл или сохранить данные. Ошибка: " + e.Message);
            }
            finally
            {
                xArApp.Quit();
                if (Marshal.IsComObject(xArApp)) Marshal.FinalReleaseComObject(xArApp);
                if (Marshal.IsComObject(xArApp)) Marshal.ReleaseComObject(xArApp);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                xArApp = null;
                Cursor.Current = Cursors.Default;
            }
        }



        /// <summary>
        /// Lets the user pick a result workbook and routes it to the reader for the selected
        /// template. The payment template has no reader, so for it only the path box is filled.
        /// </summary>
        private void btnImportResultSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Файлы excel|*.xlsx";
            dialog.Title = "Загрузить результ импорта на ГИС ЖКХ";

            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Stored before dispatch because SaveResult4GkhImportCharge opens the file from
                // this text box.
                this.tbImportResultPath.Text = dialog.FileName;
                // Separate ifs rather than else-if. The selection equals at most one field, so at
                // most one reader runs.
                if (this.cbTemplateType.SelectedItem == Template4Charge)
                {
                    this.SaveResult4GkhImportCharge(dialog.FileName);
                }
                if (this.cbTemplateType.SelectedItem == Template4NewAccountNumber)
                {
                    this.SaveResult4GkhUnifiedAccountNumberCreate(dialog.FileName);
                }
                if (this.cbTemplateType.SelectedItem == Template4Counter)
                {
                    this.SaveResult4GkhCounter(dialog.FileName);
                }
                if (this.cbTemplateType.SelectedItem == Template4CounterRegistration)
                {
                    this.SaveResult4GkhCounterRegistration(dialog.FileName);
                }
            }
            Cursor.Current = Cursors.Default;
        }


        #endregion




        /// <summary>
        /// Shows a usage note for the selected template in an information box titled with the
        /// template name.
        /// </summary>
        private void btnTemplateTypeHelp_Click(object sender, EventArgs e)
        {
            String message = "";
            if (this.cbTemplateType.SelectedItem == Template4Charge)
            {
                message = $"После сохранения результата в файл 'Импорт начислений.xlsx'" + Environment.NewLine +
                          $"его нужно загрузить на портал https://dom.gosuslugi.ru/" + Environment.NewLine +
                          $"" + Environment.NewLine +
                          $"Меню: Оплата ЖКУ - платежные документы. кнопка 'Загрузить', пункт 'Проекты платежных документов'";
            }
            else if (this.cbTemplateType.SelectedItem == Template4Counter)
            {
                message = $"Работает только импорт счетчитков с ГИСЖКХ." + Environment.NewLine +
                          $"Файл выгружается с портала https://dom.gosuslugi.ru/" + Environment.NewLine +
                          $"" + Environment.NewLine +
                          $"Меню: Объекты управления - приборы учета. кнопка 'Выгрузить', пункт 'Прибор учета'";

            }
            else if (this.cbTemplateType.SelectedItem == Template4CounterRegistration)
            {
                message = $"После сохранения результата в файл 'Импорт показаний ИПУ.xlsx'" + Environment.NewLine +
                          $"его нужно загрузить на портал https://dom.gosuslugi.ru/" + Environment.NewLine +
                          $"" + Environment.NewLine +
                          $"Меню: Объекты управления - приборы учета. кнопка 'Загрузить', пункт 'Показания индивдуального прибора учета'";

            }
            else
            {
                // Any other selection, including the account and payment templates, gets the
                // account-template note.
                message = $"Внимание! для выгрузки этого файла в таблице addressobject должно быть заполнено поле fias_house (код ФИАС для дома)." + Environment.NewLine +
                $"После сохранения результата в файл 'Импорт лицевых.xlsx'" + Environment.NewLine +
                          $"его нужно загрузить на портал https://dom.gosuslugi.ru/" + Environment.NewLine +
                          $"" + Environment.NewLine +
                          $"Меню: Объекты управления - лицевые счета. кнопка 'Загрузить', пункт 'Информацию о лицевых счетах'";

            }
            Admin.Informant.ShowInformation($"описание шаблона: {this.cbTemplateType.SelectedItem}", message);
        }
        #endregion



    }
}
