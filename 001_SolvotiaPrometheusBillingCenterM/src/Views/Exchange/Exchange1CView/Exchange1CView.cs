/*
 * Links records from the 1C accounting system to this program's own entities. On the services tab,
 * 1C nomenclature rows are linked to a service, a quota type and a multi-flat filter. On the sales
 * tab, 1C sales rows (organization, subdivision, partner, contract) are linked to one or more
 * boiler-type company objects. Rows come either from the database through the presenter's bank
 * service or from an .xls file read through Excel interop. Selecting a row in either
 * ObjectListView sets a current entity field that the combo boxes edit and the add/delete handlers
 * send to the bank service. An add returns a string that parses as the new id on success; a delete
 * returns an empty string on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Office.Interop.Excel;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.Exchange1CView
{
    /// <summary>
    ///     представление для электронного обмена данными с 1С
    /// </summary>
    [SmartPart]
    public class Exchange1CView: PrometheusView, IExchange1CView
    {
        /// <summary>
        /// Last .xls file chosen on either tab. After a service link is added or deleted, the file
        /// is parsed again so its rows show up next to the database rows.
        /// </summary>
        private FileInfo _fileInfo;
        /// <summary>
        /// Rows bound to olService1C. A database reload replaces this list, while a file parse
        /// appends to it.
        /// </summary>
        private List<Service1C> _service1CListLoaded = new List<Service1C>();
        /// <summary>
        /// Row being edited on the services tab. When nothing is selected it holds a fresh
        /// Service1C instead of null, so reads of its properties and the enable rules still work.
        /// </summary>
        private Service1C _service1C = new Service1C();
        private List<Service> _services;
        /// <summary>
        /// Quota types from the quota service, plus the counter-house quota type appended in
        /// OnLoad. FillCurrentService1C and the add handler resolve a link's quota type against
        /// this list.
        /// </summary>
        private List<QuotaType> _quotaTypes = new List<QuotaType>();
        /// <summary>
        /// Sales rows bound to olCompanyObject. A database reload replaces this list, while a file
        /// parse appends to it.
        /// </summary>
        private List<CompanyObject1C> _companyObject1CLoad = new List<CompanyObject1C>();
        /// <summary>
        /// Boiler company objects. Their FullName is the text shown in cbBoiler and
        /// lbAddressGroupTo, and it is the key used to map that text back to an object.
        /// </summary>
        private List<CompanyObject> _companyObjectList = new List<CompanyObject>();
        private CompanyObject1C _companyObject1C = new CompanyObject1C();
        private HeatRegion _heatRegion;
        /// <summary>
        /// The boiler company-object type, used to query boilers and stamped onto each one.
        /// </summary>
        private CompanyObjectType _companyObjectType;
        /// <summary>
        /// Contains compares exact strings, so only a lower-case ".xls" extension passes the check.
        /// </summary>
        private readonly string[] _excelExtensions = { ".xls" };
        private Exchange1CViewPresenter _presenter;

        public Exchange1CView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ObjectBuilder injects a new presenter here. The setter gives the presenter its
        /// back-reference to this view, and it must run before OnLoad, which calls the presenter
        /// straight away.
        /// </summary>
        [CreateNew]
        public Exchange1CViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Fills the reference data first, then the existing links. The link loaders resolve
        /// references against the lists built earlier, so the order of these calls matters.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            // If the service list comes back null, the combo stays empty and _services is not
            // assigned.
            var services = _presenter.GetServiceService.GetServiceses();
            if (services != null)
            {
                _services = services.ToList();
                // Virtual services are left out of the combo but kept in _services, so existing
                // links to them still resolve.
                foreach (Service service in _services)    // тут нам не нужна фиктивная услуга. ее не должно быть список для привязки
                    if (!service.IsVirtual)
                        cbService.Items.Add(service);
            }
            var quotaTypes = _presenter.GetQuotaService.GetQuotaTypes();
            if (quotaTypes != null)
            {
                _quotaTypes = quotaTypes.ToList();
                // для возможности теплового расчета включаем норматив с типом учета - показания счетчика
                _quotaTypes.Add(QuotaType.GetCounterHouseQuotaType());
            }
            // Must follow the loading of _services and _quotaTypes, because it looks up each
            // link's service and quota type in them.
            FillCurrentService1C();
            _heatRegion = _presenter.GetSettingService.GetHeatRegion();
            // Find returns null when no type carries BoilerId.
            _companyObjectType = _presenter.GetCompanyObjectService.GetCompanyObjectTypes().Find(t => t.Id == CompanyObjectType.BoilerId);

            // Fills the multi-flat combo with the shared boolean filter values and selects the
            // "all" entry by default.
            cbMultiFlatFilter.Items.AddRange(Base.FillBooleanFilters());
            cbMultiFlatFilter.SelectedItem = Base.RusNameAll;

            // Must come before FillCurrentCompanyObject1C, which copies boiler details out of
            // _companyObjectList.
            FillBoilerList();
            FillCurrentCompanyObject1C();
        }

        /// <summary>
        /// Reloads the saved nomenclature links from the database. Each link's Service and
        /// QuotaType are replaced with the matching instances from the local lists, looked up by
        /// Id, so names display and combo selection matches those same objects.
        /// </summary>
        private void FillCurrentService1C()
        {
            _service1CListLoaded = _presenter.GetBankService.GetService1C();
            foreach (Service1C service1C in _service1CListLoaded)
            {
                // Local copy that the lambdas below capture.
                Service1C service1C1 = service1C;
                service1C.Service = _services.Find(s => s.Id == service1C1.Service.Id);
                service1C.QuotaType = _quotaTypes.Find(q => q.Id == service1C1.QuotaType.Id);
            }
            // Clears, refreshes and rebinds inside Begin/EndUpdate so the list redraws once with
            // the new objects.
            olService1C.ClearObjects();
            olService1C.Refresh();
            olService1C.BeginUpdate();
            olService1C.Objects = _service1CListLoaded;
            olService1C.EndUpdate();

            // Applies the enable rules to the current row, which may still be the one selected
            // before the reload.
            StateServiceEdit();
        }

        /// <summary>
        /// Lets the user pick an .xls nomenclature file, checks its extension, records its path and
        /// parses it under a wait cursor.
        /// </summary>
        private void btnServiceLoad_Click(object sender, EventArgs e)
        {
            var folderDialog = new OpenFileDialog
                                   {
                                       Filter = @"Файлы (*.xls)|*.xls",
                                       Title = "Загрузка файла номенклатур"
                                   };

            if (folderDialog.ShowDialog() != DialogResult.OK)
                return;
            _fileInfo = new FileInfo(folderDialog.FileName);
            // A name typed into the dialog can still have another extension, so the check is
            // repeated here.
            if (!_excelExtensions.Contains(_fileInfo.Extension))
            {
                Informant.ShowCancel("Загружаемый файл некорректен",
                                     "Неверное расширение файла. Доспускается загружать только файлы формата Excel ('*.xls')",
                                     ButtonsSet.Ok);
                return;
            }
            tbPath4ServiceLoad.Text = folderDialog.FileName;

            Cursor.Current = Cursors.WaitCursor;
            ParseExcelFileForImport();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Starts a hidden Excel instance, opens _fileInfo and reads sheet 1. After a header row,
        /// each row becomes a Service1C appended to _service1CListLoaded. Any exception is caught
        /// and shown only after Excel has been shut down in the finally block.
        /// </summary>
        public void ParseExcelFileForImport()
        {
            Exception exc = null;
            //--открываем приложения Excel  
            var xl = new Microsoft.Office.Interop.Excel.Application();

            try
            {
                try
                {
                    //--открываем книги  
                    Workbooks wbs = xl.Workbooks;
                    //--открываем в приложении выбранный файл  
                    Workbook wb = wbs.Open(_fileInfo.FullName, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                        Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    //--выбираем страницы  
                    Sheets shs = wb.Sheets;
                    // Excel collections are one-based, so 1 is the first sheet.
                    var wsh = shs[1] as Worksheet;
                    // Indexes into UsedRange are relative to its top-left cell, so column 1 is the
                    // first used column, not necessarily column A.
                    Range range = wsh.UsedRange;
                    int j;
                    // Searches rows 1 to Count-1 for the header "Код / Наименование / Базовая
                    // единица измерения" and leaves j on the first data row. For example, with 10
                    // used rows and the header on row 3, j becomes 4 and rows 4–10 are read. If no
                    // header is found, the loop ends with j == Count and the check below aborts.
                    for (j = 1; j < wsh.UsedRange.Rows.Count; j++)
                        if (((Range)range[j, 1]).Text.ToString().Trim() == "Код"
                            && ((Range)range[j, 2]).Text.ToString().Trim() == "Наименование"
                            && ((Range)range[j, 3]).Text.ToString().Trim() == "Базовая единица измерения")
                        {
                            j++;
                            break;
                        }
                    // True when no header was found, or when the header is on the last used row so
                    // no data follows.
                    if (wsh.UsedRange.Rows.Count <= j)
                        MessageBoxConstant.ImportFileAbort("Нет строк для импорта");
                    else
                    {
                        // Reads columns 1–5 as code, name, unit, VAT and group, trimming each
                        // value and turning a null Text into an empty string.
                        while (j <= wsh.UsedRange.Rows.Count)
                        {
                            var service1C = new Service1C
                            {
                                Service1CCode = (((Range)range[j, 1]).Text ?? string.Empty).ToString().Trim(),
                                Service1CName = (((Range)range[j, 2]).Text ?? string.Empty).ToString().Trim(),
                                Service1CUnit = (((Range)range[j, 3]).Text ?? string.Empty).ToString().Trim(),
                                Service1CVat = (((Range)range[j, 4]).Text ?? string.Empty).ToString().Trim(),
                                Service1CGroup = (((Range)range[j, 5]).Text ?? string.Empty).ToString().Trim(),
                                FileName = _fileInfo.Name
                            };
                            // Duplicates are judged by Service1C's own equality. A row that
                            // matches an existing entry, whether from the database or from an
                            // earlier parse, is skipped.
                            if (!_service1CListLoaded.Contains(service1C))
                                _service1CListLoaded.Add(service1C);
                            j++;
                        }

                        olService1C.ClearObjects();
                        olService1C.Refresh();
                        olService1C.BeginUpdate();
                        olService1C.Objects = _service1CListLoaded;
                        olService1C.EndUpdate();
                    }

                    //--закрываем книги  
                    wb.Close();
                    // Closes the workbooks and releases each COM wrapper, so no reference keeps
                    // the Excel process alive after Quit.
                    wbs.Close();
                    if (Marshal.IsComObject(range)) Marshal.FinalReleaseComObject(range);
                    if (Marshal.IsComObject(shs)) Marshal.FinalReleaseComObject(shs);
                    if (Marshal.IsComObject(wsh)) Marshal.FinalReleaseComObject(wsh);
                    if (Marshal.IsComObject(wb)) Marshal.FinalReleaseComObject(wb);
                    if (Marshal.IsComObject(wbs)) Marshal.FinalReleaseComObject(wbs);
                }
                catch (Exception ex) { exc = ex; }
            }
            finally
            {
                //--закрываем Excel  
                xl.Quit();
                // Quit, a final release of the application object and a forced GC with finalizers
                // together let the Excel process exit once parsing is done.
                if (Marshal.IsComObject(xl)) Marshal.FinalReleaseComObject(xl);
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Reported here rather than in the catch, so the message box appears after Excel is
            // closed.
            if (exc != null)
                MessageBoxConstant.ImportFileAbort(exc.Message);
        }

        /// <summary>
        /// Makes the clicked row current and shows its 1C name, code and unit. Setting cbService
        /// raises its SelectedIndexChanged handler, which rebuilds the quota combo for that
        /// service.
        /// </summary>
        private void olService1C_SelectedIndexChanged(object sender, EventArgs e)
        {
            _service1C = olService1C.SelectedItem == null ? new Service1C() : (Service1C)olService1C.SelectedItem.RowObject;
            tbImportServiceName.Text = _service1C.Service1CName;
            tbImportServiceCode.Text = _service1C.Service1CCode;
            tbImportServiceUnit.Text = _service1C.Service1CUnit;
            
            // An IsNew service means the row is not linked yet, so the combo is cleared instead of
            // set.
            if (_service1C.Service.IsNew)
                cbService.SelectedIndex = -1;
            else cbService.SelectedItem = _service1C.Service;
            cbMultiFlatFilter.SelectedIndex = Base.FindBooleanFilters(cbMultiFlatFilter, _service1C.MultiflatFilter);
            StateServiceEdit();
        }
        /// <summary>
        /// Enable rules keyed on the current row. Nothing is editable without a 1C name. An unsaved
        /// link allows choosing a service, Add and Next. A saved link allows Delete and adding a
        /// second link for the same 1C item.
        /// </summary>
        private void StateServiceEdit()
        {
            cbService.Enabled = !string.IsNullOrEmpty(_service1C.Service1CName) && _service1C.IsNew;
            cbMultiFlatFilter.Enabled = cbServiceQuotaType.Enabled = !string.IsNullOrEmpty(_service1C.Service1CName);
            btnServiceLinkAdd.Enabled = cbService.Enabled;
            btnServiceLinkAddDouble.Enabled = !string.IsNullOrEmpty(_service1C.Service1CName) && !_service1C.IsNew;
            btnServiceLinkDelete.Enabled = !_service1C.IsNew;
            btnServiceLinkNext.Enabled = cbService.Enabled;
        }

        /// <summary>
        /// Collects every missing selection before showing one message, so the user sees all
        /// problems at once. Each message names the field by its label with the colon removed, for
        /// example "Услуга:" becomes "Услуга".
        /// </summary>
        private bool ValidateServiceControls()
        {
            var messages = new List<string>();

            if (olService1C.SelectedItem == null)
                messages.Add("Должна быть выбрана Номенклатура");
            if (cbService.SelectedIndex < 0)
                messages.Add(string.Format("Нужно выбрать значение в поле '{1}'{0}",
                    Environment.NewLine,
                    labelService.Text.Replace(":", "")));
            if (cbServiceQuotaType.SelectedIndex < 0)
                messages.Add(string.Format("Нужно выбрать значение в поле '{1}'{0}",
                    Environment.NewLine,
                    labelServiceQuotaType.Text.Replace(":", "")));

            if (cbMultiFlatFilter.SelectedIndex < 0)
                messages.Add(string.Format("Нужно выбрать значение в поле '{1}'{0}",
                    Environment.NewLine,
                    labelMultiFlatFilter.Text.Replace(":", "")));

            if (messages.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("", messages);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles both "Привязать" and the "add new link" button. The second one saves the same 1C
        /// row as a separate link record.
        /// </summary>
        private void btnServiceLinkAdd_Click(object sender, EventArgs e)
        {
            if (!ValidateServiceControls())
                return;
            // The sender's Name tells the two buttons apart.
            var doubleAdd = ((System.Windows.Forms.Button)sender).Name == btnServiceLinkAddDouble.Name;
            // An Id of -1 makes the save create a new record instead of updating the existing
            // link.
            if (doubleAdd)
                _service1C.Id = -1;
            _service1C.MultiflatFilter = Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.GetBooleanFilters(cbMultiFlatFilter);
            int id = 0;
            string result = _presenter.GetBankService.AddService1C(_service1C);
            // The service returns the new id as text on success; any other text is an error
            // message.
            if (int.TryParse(result, out id))
            {
                // For a plain add, the selected row is updated in place. SubItems 4, 5 and 6 are
                // the service, quota type and multi-flat columns, in the order they were added in
                // InitializeComponent.
                if (!doubleAdd)
                {
                _service1C.Id = id;
                _service1C.Service = _services.Find(s => s.Id == _service1C.Service.Id);
                olService1C.SelectedItem.SubItems[4].Text = _service1C.ServiceName;
                _service1C.QuotaType = _quotaTypes.Find(q => q.Id == _service1C.QuotaType.Id);
                olService1C.SelectedItem.SubItems[5].Text = _service1C.QuotaTypeName;
                olService1C.SelectedItem.SubItems[6].Text = cbMultiFlatFilter.SelectedItem.ToString();
            }
                else
                {
                    // After a second link is added, the list is reloaded from the database and the
                    // file re-parsed, so the new record appears as its own row.
                    FillCurrentService1C();
                    if (_fileInfo != null && !string.IsNullOrEmpty(_fileInfo.FullName))
                        ParseExcelFileForImport();
                }
            }
            else
            {
                MessageBoxConstant.AddAbort("привязка услуги", result);
                return;
            }
            MessageBoxConstant.AddCompleted("привязка услуги");
            // Moves on to the next row after every successful add.
            btnServiceLinkNext_Click(null, new EventArgs());
        }

        /// <summary>
        /// Rebuilds the quota combo for the chosen service and writes the choice into the current
        /// link. A cleared selection only clears the quota selection.
        /// </summary>
        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbService.SelectedItem == null)
            {
                cbServiceQuotaType.SelectedIndex = -1;
                return;
            }
            cbServiceQuotaType.Items.Clear();
            _service1C.Service = (Service)cbService.SelectedItem;
            List<QuotaType> quotaTypes = _presenter.GetQuotaService.GetQuotaTypesToService(_service1C.Service);
            // For heating services the counter-house quota type is listed first.
            if (_service1C.Service.IsServiceHeating)
                cbServiceQuotaType.Items.Add(QuotaType.GetCounterHouseQuotaType());
            cbServiceQuotaType.Items.AddRange(quotaTypes.ToArray());
            // Reselects the link's stored quota type by Id. The counter-house type is not in
            // quotaTypes, so it is never matched here, but for a heating service it becomes the
            // index-0 fallback below.
            cbServiceQuotaType.SelectedItem = quotaTypes.Find(q => q.Id == _service1C.QuotaType.Id);
            if (cbServiceQuotaType.Items.Count > 0 && cbServiceQuotaType.SelectedIndex < 0)
                cbServiceQuotaType.SelectedIndex = 0;
        }

        private void cbServiceQuotaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbServiceQuotaType.SelectedItem != null)
                _service1C.QuotaType = (QuotaType)cbServiceQuotaType.SelectedItem;
        }

        /// <summary>
        /// An empty result means the delete succeeded. The current row is then reset and the list
        /// reloaded from the database and, if a file was loaded, from the file again.
        /// </summary>
        private void btnServiceLinkDelete_Click(object sender, EventArgs e)
        {
            string result = _presenter.GetBankService.DeleteService1C(_service1C);
            if (result == String.Empty)
            {
                MessageBoxConstant.DeleteCompleted("привязка услуги");
                _service1C = new Service1C();
                FillCurrentService1C();
                if (_fileInfo != null && !string.IsNullOrEmpty(_fileInfo.FullName))
                    ParseExcelFileForImport();
            }
            else MessageBoxConstant.DeleteAbort("привязка услуги", result);
        }

        /// <summary>
        /// Wraps to the first row after the last one. For example, with 5 rows and row 4 selected
        /// the next index is 0, and with none selected (-1) it is also 0. Selecting the row raises
        /// olService1C_SelectedIndexChanged, which repopulates the editors.
        /// </summary>
        private void btnServiceLinkNext_Click(object sender, EventArgs e)
        {
            int nextIndex = olService1C.SelectedIndex >= (olService1C.Items.Count - 1) ? 0 : olService1C.SelectedIndex + 1;
            _service1C = new Service1C();
            cbService.SelectedIndex = -1;
            cbServiceQuotaType.Items.Clear();

            olService1C.Items[nextIndex].Selected = true;
            olService1C.Focus();
            olService1C.EnsureVisible(olService1C.Items[nextIndex].Index);
            olService1C.Focus();
            cbService.Focus();
        }

        private void btnService1cReload_Click(object sender, EventArgs e)
        {
            FillCurrentService1C();
        }

        /// <summary>
        /// Loads the saved sales links. Each attached company object is completed with heat region,
        /// type, full name and address from the boiler list, matched by CompanyObjectId. An object
        /// not found there gets an empty HeatRegion.
        /// </summary>
        private void FillCurrentCompanyObject1C()
        {
            _companyObject1CLoad = _presenter.GetBankService.GetCompanyObject1C();
            foreach (CompanyObject1C companyObject1C in _companyObject1CLoad)
                foreach (CompanyObject co in companyObject1C.CompanyObjects)
                {
                    CompanyObject companyObject = _companyObjectList.Find(c => c.CompanyObjectId == co.CompanyObjectId);
                    if (companyObject != null)
                    {
                        co.HeatRegion = companyObject.HeatRegion;
                        co.CompanyObjectType = companyObject.CompanyObjectType;
                        co.FullName = companyObject.FullName;
                        co.PartAddress = companyObject.PartAddress;
                    }
                    else
                        co.HeatRegion = new HeatRegion();
                }
            olCompanyObject.ClearObjects();
            olCompanyObject.Refresh();
            olCompanyObject.BeginUpdate();
            olCompanyObject.Objects = _companyObject1CLoad;
            olCompanyObject.EndUpdate();
        }

        /// <summary>
        /// Lets the user pick a 1C sales .xls file, checks its extension and parses it under a wait
        /// cursor.
        /// </summary>
        private void btnCompanyObjectLoadFromFile_Click(object sender, EventArgs e)
        {
            var folderDialog = new OpenFileDialog
            {
                Filter = @"Файлы (*.xls)|*.xls",
                Title = "Загрузка файла продаж 1С"
            };

            if (folderDialog.ShowDialog() != DialogResult.OK)
                return;
            _fileInfo = new FileInfo(folderDialog.FileName);
            if (!_excelExtensions.Contains(_fileInfo.Extension))
            {
                Informant.ShowCancel("Загружаемый файл некорректен",
                                     "Неверное расширение файла. Доспускается загружать только файлы формата Excel ('*.xls')",
                                     ButtonsSet.Ok);
                return;
            }
            tbPath4CompanyObjectLoad.Text = folderDialog.FileName;

            Cursor.Current = Cursors.WaitCursor;
            ParseExcelFileForImportCompanyObject();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same interop flow as ParseExcelFileForImport, but for the sales report. It finds a
        /// header with "Организация", "Подразделение" and "Контрагент" in columns 3, 5 and 7, then
        /// reads codes and names from columns 2–9 into CompanyObject1C rows.
        /// </summary>
        public void ParseExcelFileForImportCompanyObject()
        {
            Exception exc = null;
            //--открываем приложения Excel  
            var xl = new Microsoft.Office.Interop.Excel.Application();

            try
            {
                try
                {
                    //--открываем книги  
                    Workbooks wbs = xl.Workbooks;
                    //--открываем в приложении выбранный файл  
                    Workbook wb = wbs.Open(_fileInfo.FullName, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                           Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                           Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    //--выбираем страницы  
                    var wsh = (Worksheet)wb.Sheets[1];
                    int j;
                    for (j = 1; j < wsh.UsedRange.Rows.Count; j++)
                        if (((Range)wsh.UsedRange[j, 3]).Text.ToString().Trim() == "Организация"
                            && ((Range)wsh.UsedRange[j, 5]).Text.ToString().Trim() == "Подразделение"
                            && ((Range)wsh.UsedRange[j, 7]).Text.ToString().Trim() == "Контрагент")
                        {
                            j++;
                            break;
                        }
                    if (wsh.UsedRange.Rows.Count <= j)
                        MessageBoxConstant.ImportFileAbort("Нет строк для импорта");
                    else
                    {
                        // Reads until the last used row, or until a new row has an empty
                        // organization code, which ends the data. Rows already present by
                        // CompanyObject1C equality are skipped without stopping the loop.
                        while (j <= wsh.UsedRange.Rows.Count)
                        {
                            var companyObject1C = new CompanyObject1C
                            {
                                OrganizationCode = (((Range) wsh.UsedRange[j, 2]).Text ?? string.Empty).ToString().Trim(),
                                OrganizationName = (((Range) wsh.UsedRange[j, 3]).Text ?? string.Empty).ToString().Trim(),
                                SubdivisionCode = (((Range) wsh.UsedRange[j, 4]).Text ?? string.Empty).ToString().Trim(),
                                SubdivisionName = (((Range) wsh.UsedRange[j, 5]).Text ?? string.Empty).ToString().Trim(),
                                PartnerCode = (((Range) wsh.UsedRange[j, 6]).Text ?? string.Empty).ToString().Trim(),
                                PartnerName = (((Range) wsh.UsedRange[j, 7]).Text ?? string.Empty).ToString().Trim(),
                                ContractCode = (((Range) wsh.UsedRange[j, 8]).Text ?? string.Empty).ToString().Trim(),
                                ContractName = (((Range) wsh.UsedRange[j, 9]).Text ?? string.Empty).ToString().Trim()
                            };
                            if (!_companyObject1CLoad.Contains(companyObject1C))
                                if (!string.IsNullOrEmpty(companyObject1C.OrganizationCode))
                                {
                                    companyObject1C.FileName = _fileInfo.Name;
                                    _companyObject1CLoad.Add(companyObject1C);
                                }
                                else break;
                            j++;
                        }

                        olCompanyObject.ClearObjects();
                        olCompanyObject.Refresh();
                        olCompanyObject.BeginUpdate();
                        olCompanyObject.Objects = _companyObject1CLoad;
                        olCompanyObject.EndUpdate();
                    }
                }
                catch (Exception ex) { exc = ex; }
            }
            finally
            {
                //--закрываем Excel  
                xl.Quit();
            }
            if (exc != null)
                MessageBoxConstant.ImportFileAbort(exc.Message);
        }

        private void btnCompanyObjectLoadFromDB_Click(object sender, EventArgs e)
        {
            FillCurrentCompanyObject1C();
        }

        /// <summary>
        /// Shows the selected sales row and lists the full names of its linked boilers, each only
        /// once. The boiler combo is cleared for a fresh pick.
        /// </summary>
        private void olCompanyObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (olCompanyObject.SelectedItem != null)
                _companyObject1C = (CompanyObject1C)olCompanyObject.SelectedItem.RowObject;
            else _companyObject1C = new CompanyObject1C();
            tbOrganization.Text = _companyObject1C.OrganizationName;
            tbOrganizationCode.Text = _companyObject1C.OrganizationCode;
            tbSubdivision.Text = _companyObject1C.SubdivisionName;
            tbSubdivisionCode.Text = _companyObject1C.SubdivisionCode;
            tbPartner.Text = _companyObject1C.PartnerName;
            tbPartnerCode.Text = _companyObject1C.PartnerCode;
            tbContract.Text = _companyObject1C.ContractName;
            tbContractCode.Text = _companyObject1C.ContractCode;
            lbAddressGroupTo.Items.Clear();
            foreach (CompanyObject co in _companyObject1C.CompanyObjects)
                if (!lbAddressGroupTo.Items.Contains(co.FullName))
                    lbAddressGroupTo.Items.Add(co.FullName);
            cbBoiler.SelectedIndex = -1;
            StateCompanyObjectEdit();
        }
        /// <summary>
        /// Linking and Next need a row with an organization code; Delete needs a saved link.
        /// </summary>
        private void StateCompanyObjectEdit()
        {
            cbBoiler.Enabled = !string.IsNullOrEmpty(_companyObject1C.OrganizationCode);
            btnCompanyObjectLinkAdd.Enabled = cbBoiler.Enabled;
            btnCompanyObjectLinkDelete.Enabled = !_companyObject1C.IsNew;
            btnCompanyObjectNext.Enabled = cbBoiler.Enabled;
        }

        /// <summary>
        /// Loads boiler company objects, passing an empty HeatRegion to the picker service. Each
        /// one gets its full HeatRegion from the settings list and the boiler type. Only named
        /// objects go into cbBoiler, by FullName.
        /// </summary>
        private void FillBoilerList()
        {
            Cursor.Current = Cursors.WaitCursor;
            _companyObjectList = _presenter.GetAcccounPickerService.GetCompanyObjectByType(_companyObjectType, new HeatRegion());
            // Remove drops only the first object whose HeatRegion IsNew; if there is none,
            // Remove(null) changes nothing.
            _companyObjectList.Remove(_companyObjectList.Find(h => h.HeatRegion.IsNew));
            List<HeatRegion> heatRegionList = _presenter.GetSettingService.GetHeatRegionList();
            foreach (CompanyObject companyObject in _companyObjectList)
            {
                // Becomes null when the region Id is not in the settings list.
                companyObject.HeatRegion = heatRegionList.Find(h => h.Id == companyObject.HeatRegion.Id);
                companyObject.CompanyObjectType = _companyObjectType;
                if (!string.IsNullOrEmpty(companyObject.Name))
                    cbBoiler.Items.Add(companyObject.FullName);
            }
            StateCompanyObjectEdit();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the current row's boiler list from lbAddressGroupTo. An empty result deletes
        /// the link; otherwise the link is saved. The displayed boiler column becomes the names
        /// joined with ';'.
        /// </summary>
        private void btnCompanyObjectLinkAdd_Click(object sender, EventArgs e)
        {
            if (_companyObject1C != null)
            {
                var result = string.Empty;
                string coList = string.Empty;
                Cursor.Current = Cursors.WaitCursor;
                _companyObject1C.CompanyObjects = new List<CompanyObject>();
                // If the box is empty but a boiler is picked, the pick is added first, so one
                // click links a single boiler.
                if (lbAddressGroupTo.Items.Count == 0 && cbBoiler.SelectedItem != null)
                    btnAddressGroupAdd2list_Click(sender, e);
                foreach (object item in lbAddressGroupTo.Items)
                {
                    CompanyObject companyObject = _companyObjectList.Find(o => o.FullName == item.ToString());
                    if (companyObject != null)
                    {
                        // Builds ";A;B", which Substring(1) below turns into "A;B".
                        coList = coList + ";" + companyObject.FullName;
                        _companyObject1C.CompanyObjects.Add(companyObject);
                    }
                }
                // With no boilers left, saving becomes removing the link.
                if (_companyObject1C.CompanyObjects.Count == 0)
                    btnCompanyObjectLinkDelete_Click(sender, e);
                else
                {
                    result = _presenter.GetBankService.AddCompanyObject1C(_companyObject1C);
                    int newId = 0;
                    if (int.TryParse(result, out newId))
                    {
                        _companyObject1C.Id = newId;
                        // SubItems 8 is the boiler column, the last one added to olCompanyObject.
                        olCompanyObject.SelectedItem.SubItems[8].Text = coList.Length > 0 ? coList.Substring(1) : "";
                        olCompanyObject.EnsureVisible(olCompanyObject.SelectedItem.Index);
                    }
                    else
                    {
                        MessageBoxConstant.AddAbort("привязка котельной", result);
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    // Only the Link button advances to the next row. When the list-box delete
                    // re-saves through this method, the current row stays selected.
                    if (((Control)sender).Name == btnCompanyObjectLinkAdd.Name)
                        btnCompanyObjectNext_Click(null, new EventArgs());
                }
            }
            else
            {
                olCompanyObject.SelectedItem.SubItems[8].Text = "";
                MessageBoxConstant.AddAbort("привязка котельной", "Необходимо выбрать котельную из базы 'Прометея'");

            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// On success the selected row's object is made current again and its boiler list, display
        /// cell and list box are cleared.
        /// </summary>
        private void btnCompanyObjectLinkDelete_Click(object sender, EventArgs e)
        {
            string result = _presenter.GetBankService.DeleteCompanyObject1C(_companyObject1C);
            if (result == String.Empty)
            {
                _companyObject1C = (CompanyObject1C)olCompanyObject.SelectedItem.RowObject;
                _companyObject1C.CompanyObjects = new List<CompanyObject>();
                olCompanyObject.SelectedItem.SubItems[8].Text = "";
                lbAddressGroupTo.Items.Clear();
                MessageBoxConstant.DeleteCompleted("привязка продажи");
            }
            else MessageBoxConstant.DeleteAbort("привязка продажи", result);
        }

        /// <summary>
        /// Same wrap-around as the services tab: after the last row, the next index is 0.
        /// </summary>
        private void btnCompanyObjectNext_Click(object sender, EventArgs e)
        {
            int nextIndex = olCompanyObject.SelectedIndex >= (olCompanyObject.Items.Count - 1) ? 0 : olCompanyObject.SelectedIndex + 1;
            olCompanyObject.Items[nextIndex].Selected = true;
            olCompanyObject.EnsureVisible(olCompanyObject.Items[nextIndex].Index);
            olCompanyObject.Focus();
        }

        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualExchange1CServiceAndCompanyObject);
        }
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }


        /// <summary>
        /// Removes the first selected boiler name, then re-saves the link through the add handler.
        /// If that empties the list, the link is deleted.
        /// </summary>
        private void btnAddressGroupToSelectedClear_Click(object sender, EventArgs e)
        {
            if (lbAddressGroupTo.SelectedItems.Count > 0)
            {
                lbAddressGroupTo.Items.Remove(lbAddressGroupTo.SelectedItems[0]);
                btnCompanyObjectLinkAdd_Click(sender, e);
            }
        }

        private void lbAddressGroupTo_DoubleClick(object sender, EventArgs e)
        {
            btnAddressGroupToSelectedClear_Click(sender, new EventArgs());
        }

        private void lbAddressGroupTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                btnAddressGroupToSelectedClear_Click(sender, new EventArgs());
        }

        /// <summary>
        /// Adds the picked boiler's full name to the list box only if it is not already there.
        /// </summary>
        private void btnAddressGroupAdd2list_Click(object sender, EventArgs e)
        {
            if (cbBoiler.SelectedItem != null)
            {
                CompanyObject companyObject = _companyObjectList.Find(o => o.FullName == cbBoiler.SelectedItem.ToString());
                if (!lbAddressGroupTo.Items.Contains(companyObject.FullName))
                    lbAddressGroupTo.Items.Add(companyObject.FullName);
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPath4ServiceLoad;
        private System.Windows.Forms.TextBox tbPath4ServiceLoad;
        private System.Windows.Forms.Button btnServiceLoad;
        private System.Windows.Forms.TabControl tcSubsidyCharge;
        private System.Windows.Forms.TabPage tpServiceLink;
        private System.Windows.Forms.Button btnServiceLinkNext;
        private System.Windows.Forms.Button btnServiceLinkDelete;
        private System.Windows.Forms.TextBox tbImportServiceName;
        private System.Windows.Forms.Label labelImportServiceName;
        private System.Windows.Forms.Label labelService;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.Button btnServiceLinkAdd;
        private BrightIdeasSoftware.ObjectListView olService1C;
        private BrightIdeasSoftware.OLVColumn olService1Code;
        private BrightIdeasSoftware.OLVColumn olService1CName;
        private BrightIdeasSoftware.OLVColumn olService1CUnit;
        private BrightIdeasSoftware.OLVColumn olService1CGroup;
        private BrightIdeasSoftware.OLVColumn olServiceName;
        private System.Windows.Forms.TextBox tbImportServiceUnit;
        private System.Windows.Forms.Label labelImportServiceUnit;
        private System.Windows.Forms.TextBox tbImportServiceCode;
        private System.Windows.Forms.Label labelImportServiceCode;
        private System.Windows.Forms.Button btnService1cReload;
        private System.Windows.Forms.TabPage tpSale;
        private System.Windows.Forms.TextBox tbPartner;
        private System.Windows.Forms.Label labelPartner;
        private System.Windows.Forms.TextBox tbSubdivision;
        private System.Windows.Forms.Label labelSubdivision;
        private System.Windows.Forms.Button btnCompanyObjectNext;
        private System.Windows.Forms.Button btnCompanyObjectLinkDelete;
        private System.Windows.Forms.TextBox tbOrganization;
        private System.Windows.Forms.Label labelOrganization;
        private System.Windows.Forms.Button btnCompanyObjectLinkAdd;
        private System.Windows.Forms.Button btnCompanyObjectLoadFromDB;
        private BrightIdeasSoftware.ObjectListView olCompanyObject;
        private BrightIdeasSoftware.OLVColumn olvCompanyObject;
        private BrightIdeasSoftware.OLVColumn olvOrganizationCode;
        private BrightIdeasSoftware.OLVColumn olvOrganizationName;
        private BrightIdeasSoftware.OLVColumn olvSubdivisionCode;
        private BrightIdeasSoftware.OLVColumn olvSubdivisionName;
        private BrightIdeasSoftware.OLVColumn olvPartnerCode;
        private BrightIdeasSoftware.OLVColumn olvPartnerName;
        private BrightIdeasSoftware.OLVColumn olvContractCode;
        private BrightIdeasSoftware.OLVColumn olvContractName;
        private System.Windows.Forms.Label labelPath4CompanyObjectLoad;
        private System.Windows.Forms.TextBox tbPath4CompanyObjectLoad;
        private System.Windows.Forms.Button btnCompanyObjectLoadFromFile;
        private System.Windows.Forms.TextBox tbContract;
        private System.Windows.Forms.Label labelContract;
        private System.Windows.Forms.Label labelBoiler;
        private System.Windows.Forms.ComboBox cbBoiler;
        private System.Windows.Forms.TextBox tbContractCode;
        private System.Windows.Forms.TextBox tbPartnerCode;
        private System.Windows.Forms.TextBox tbSubdivisionCode;
        private System.Windows.Forms.TextBox tbOrganizationCode;
        private System.Windows.Forms.ComboBox cbServiceQuotaType;
        private System.Windows.Forms.Label labelServiceQuotaType;
        private BrightIdeasSoftware.OLVColumn olServiceQuotaType;
        private System.Windows.Forms.Button btnOpenUserManual;
        private System.Windows.Forms.ComboBox cbMultiFlatFilter;
        private System.Windows.Forms.Label labelMultiFlatFilter;
        private BrightIdeasSoftware.OLVColumn olMultiflat;
        private System.Windows.Forms.Button btnServiceLinkAddDouble;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.Button btnAddressGroupAdd2list;
        private System.Windows.Forms.Button btnAddressGroupToSelectedClear;
        private System.Windows.Forms.ListBox lbAddressGroupTo;

        /// <summary>
        /// Disposes the injected presenter together with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The "add new link" button's Click is wired to btnServiceLinkAdd_Click,
        /// and the column order set here fixes the SubItems indexes used by the add handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelPath4ServiceLoad = new System.Windows.Forms.Label();
            this.tbPath4ServiceLoad = new System.Windows.Forms.TextBox();
            this.btnServiceLoad = new System.Windows.Forms.Button();
            this.tcSubsidyCharge = new System.Windows.Forms.TabControl();
            this.tpSale = new System.Windows.Forms.TabPage();
            this.btnAddressGroupAdd2list = new System.Windows.Forms.Button();
            this.btnAddressGroupToSelectedClear = new System.Windows.Forms.Button();
            this.tbContractCode = new System.Windows.Forms.TextBox();
            this.tbPartnerCode = new System.Windows.Forms.TextBox();
            this.lbAddressGroupTo = new System.Windows.Forms.ListBox();
            this.tbSubdivisionCode = new System.Windows.Forms.TextBox();
            this.tbOrganizationCode = new System.Windows.Forms.TextBox();
            this.labelBoiler = new System.Windows.Forms.Label();
            this.cbBoiler = new System.Windows.Forms.ComboBox();
            this.tbContract = new System.Windows.Forms.TextBox();
            this.labelContract = new System.Windows.Forms.Label();
            this.tbPartner = new System.Windows.Forms.TextBox();
            this.labelPartner = new System.Windows.Forms.Label();
            this.tbSubdivision = new System.Windows.Forms.TextBox();
            this.labelSubdivision = new System.Windows.Forms.Label();
            this.btnCompanyObjectNext = new System.Windows.Forms.Button();
            this.btnCompanyObjectLinkDelete = new System.Windows.Forms.Button();
            this.tbOrganization = new System.Windows.Forms.TextBox();
            this.labelOrganization = new System.Windows.Forms.Label();
            this.btnCompanyObjectLinkAdd = new System.Windows.Forms.Button();
            this.btnCompanyObjectLoadFromDB = new System.Windows.Forms.Button();
            this.olCompanyObject = new BrightIdeasSoftware.ObjectListView();
            this.olvOrganizationCode = new BrightIdeasSoftware.OLVColumn();
            this.olvOrganizationName = new BrightIdeasSoftware.OLVColumn();
            this.olvSubdivisionCode = new BrightIdeasSoftware.OLVColumn();
            this.olvSubdivisionName = new BrightIdeasSoftware.OLVColumn();
            this.olvPartnerCode = new BrightIdeasSoftware.OLVColumn();
            this.olvPartnerName = new BrightIdeasSoftware.OLVColumn();
            this.olvContractCode = new BrightIdeasSoftware.OLVColumn();
            this.olvContractName = new BrightIdeasSoftware.OLVColumn();
            this.olvCompanyObject = new BrightIdeasSoftware.OLVColumn();
            this.labelPath4CompanyObjectLoad = new System.Windows.Forms.Label();
            this.tbPath4CompanyObjectLoad = new System.Windows.Forms.TextBox();
            this.btnCompanyObjectLoadFromFile = new System.Windows.Forms.Button();
            this.tpServiceLink = new System.Windows.Forms.TabPage();
            this.btnServiceLinkAddDouble = new System.Windows.Forms.Button();
            this.cbMultiFlatFilter = new System.Windows.Forms.ComboBox();
            this.labelMultiFlatFilter = new System.Windows.Forms.Label();
            this.cbServiceQuotaType = new System.Windows.Forms.ComboBox();
            this.labelServiceQuotaType = new System.Windows.Forms.Label();
            this.btnService1cReload = new System.Windows.Forms.Button();
            this.tbImportServiceCode = new System.Windows.Forms.TextBox();
            this.labelImportServiceCode = new System.Windows.Forms.Label();
            this.tbImportServiceUnit = new System.Windows.Forms.TextBox();
            this.labelImportServiceUnit = new System.Windows.Forms.Label();
            this.olService1C = new BrightIdeasSoftware.ObjectListView();
            this.olService1Code = new BrightIdeasSoftware.OLVColumn();
            this.olService1CName = new BrightIdeasSoftware.OLVColumn();
            this.olService1CUnit = new BrightIdeasSoftware.OLVColumn();
            this.olService1CGroup = new BrightIdeasSoftware.OLVColumn();
            this.olServiceName = new BrightIdeasSoftware.OLVColumn();
            this.olServiceQuotaType = new BrightIdeasSoftware.OLVColumn();
            this.olMultiflat = new BrightIdeasSoftware.OLVColumn();
            this.btnServiceLinkNext = new System.Windows.Forms.Button();
            this.btnServiceLinkDelete = new System.Windows.Forms.Button();
            this.tbImportServiceName = new System.Windows.Forms.TextBox();
            this.labelImportServiceName = new System.Windows.Forms.Label();
            this.labelService = new System.Windows.Forms.Label();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.btnServiceLinkAdd = new System.Windows.Forms.Button();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.tcSubsidyCharge.SuspendLayout();
            this.tpSale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olCompanyObject)).BeginInit();
            this.tpServiceLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olService1C)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(315, 22);
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "Электронный обмен данными с 1С";
            // 
            // labelPath4ServiceLoad
            // 
            this.labelPath4ServiceLoad.AutoSize = true;
            this.labelPath4ServiceLoad.Location = new System.Drawing.Point(355, 11);
            this.labelPath4ServiceLoad.Name = "labelPath4ServiceLoad";
            this.labelPath4ServiceLoad.Size = new System.Drawing.Size(42, 13);
            this.labelPath4ServiceLoad.TabIndex = 80;
            this.labelPath4ServiceLoad.Text = "Папка:";
            // 
            // tbPath4ServiceLoad
            // 
            this.tbPath4ServiceLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPath4ServiceLoad.Location = new System.Drawing.Point(412, 8);
            this.tbPath4ServiceLoad.Name = "tbPath4ServiceLoad";
            this.tbPath4ServiceLoad.ReadOnly = true;
            this.tbPath4ServiceLoad.Size = new System.Drawing.Size(525, 20);
            this.tbPath4ServiceLoad.TabIndex = 79;
            // 
            // btnServiceLoad
            // 
            this.btnServiceLoad.Location = new System.Drawing.Point(184, 6);
            this.btnServiceLoad.Name = "btnServiceLoad";
            this.btnServiceLoad.Size = new System.Drawing.Size(165, 23);
            this.btnServiceLoad.TabIndex = 75;
            this.btnServiceLoad.Text = "Загрузить услуги из файла";
            this.btnServiceLoad.UseVisualStyleBackColor = true;
            this.btnServiceLoad.Click += new System.EventHandler(this.btnServiceLoad_Click);
            // 
            // tcSubsidyCharge
            // 
            this.tcSubsidyCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSubsidyCharge.Controls.Add(this.tpSale);
            this.tcSubsidyCharge.Controls.Add(this.tpServiceLink);
            this.tcSubsidyCharge.Location = new System.Drawing.Point(3, 35);
            this.tcSubsidyCharge.Name = "tcSubsidyCharge";
            this.tcSubsidyCharge.SelectedIndex = 0;
            this.tcSubsidyCharge.Size = new System.Drawing.Size(951, 582);
            this.tcSubsidyCharge.TabIndex = 81;
            // 
            // tpSale
            // 
            this.tpSale.Controls.Add(this.btnAddressGroupAdd2list);
            this.tpSale.Controls.Add(this.btnAddressGroupToSelectedClear);
            this.tpSale.Controls.Add(this.tbContractCode);
            this.tpSale.Controls.Add(this.tbPartnerCode);
            this.tpSale.Controls.Add(this.lbAddressGroupTo);
            this.tpSale.Controls.Add(this.tbSubdivisionCode);
            this.tpSale.Controls.Add(this.tbOrganizationCode);
            this.tpSale.Controls.Add(this.labelBoiler);
            this.tpSale.Controls.Add(this.cbBoiler);
            this.tpSale.Controls.Add(this.tbContract);
            this.tpSale.Controls.Add(this.labelContract);
            this.tpSale.Controls.Add(this.tbPartner);
            this.tpSale.Controls.Add(this.labelPartner);
            this.tpSale.Controls.Add(this.tbSubdivision);
            this.tpSale.Controls.Add(this.labelSubdivision);
            this.tpSale.Controls.Add(this.btnCompanyObjectNext);
            this.tpSale.Controls.Add(this.btnCompanyObjectLinkDelete);
            this.tpSale.Controls.Add(this.tbOrganization);
            this.tpSale.Controls.Add(this.labelOrganization);
            this.tpSale.Controls.Add(this.btnCompanyObjectLinkAdd);
            this.tpSale.Controls.Add(this.btnCompanyObjectLoadFromDB);
            this.tpSale.Controls.Add(this.olCompanyObject);
            this.tpSale.Controls.Add(this.labelPath4CompanyObjectLoad);
            this.tpSale.Controls.Add(this.tbPath4CompanyObjectLoad);
            this.tpSale.Controls.Add(this.btnCompanyObjectLoadFromFile);
            this.tpSale.Location = new System.Drawing.Point(4, 22);
            this.tpSale.Name = "tpSale";
            this.tpSale.Padding = new System.Windows.Forms.Padding(3);
            this.tpSale.Size = new System.Drawing.Size(943, 556);
            this.tpSale.TabIndex = 1;
            this.tpSale.Text = "Продажи";
            this.tpSale.UseVisualStyleBackColor = true;
            // 
            // btnAddressGroupAdd2list
            // 
            this.btnAddressGroupAdd2list.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddressGroupAdd2list.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnAddressGroupAdd2list.Location = new System.Drawing.Point(490, 434);
            this.btnAddressGroupAdd2list.Name = "btnAddressGroupAdd2list";
            this.btnAddressGroupAdd2list.Size = new System.Drawing.Size(35, 23);
            this.btnAddressGroupAdd2list.TabIndex = 115;
            this.btnAddressGroupAdd2list.Text = "->";
            this.btnAddressGroupAdd2list.UseVisualStyleBackColor = true;
            this.btnAddressGroupAdd2list.Click += new System.EventHandler(this.btnAddressGroupAdd2list_Click);
            // 
            // btnAddressGroupToSelectedClear
            // 
            this.btnAddressGroupToSelectedClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddressGroupToSelectedClear.Location = new System.Drawing.Point(530, 526);
            this.btnAddressGroupToSelectedClear.Name = "btnAddressGroupToSelectedClear";
            this.btnAddressGroupToSelectedClear.Size = new System.Drawing.Size(75, 23);
            this.btnAddressGroupToSelectedClear.TabIndex = 74;
            this.btnAddressGroupToSelectedClear.Text = "Удалить";
            this.btnAddressGroupToSelectedClear.UseVisualStyleBackColor = true;
            this.btnAddressGroupToSelectedClear.Click += new System.EventHandler(this.btnAddressGroupToSelectedClear_Click);
            // 
            // tbContractCode
            // 
            this.tbContractCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbContractCode.Location = new System.Drawing.Point(158, 404);
            this.tbContractCode.Name = "tbContractCode";
            this.tbContractCode.ReadOnly = true;
            this.tbContractCode.Size = new System.Drawing.Size(104, 20);
            this.tbContractCode.TabIndex = 113;
            // 
            // tbPartnerCode
            // 
            this.tbPartnerCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbPartnerCode.Location = new System.Drawing.Point(158, 380);
            this.tbPartnerCode.Name = "tbPartnerCode";
            this.tbPartnerCode.ReadOnly = true;
            this.tbPartnerCode.Size = new System.Drawing.Size(104, 20);
            this.tbPartnerCode.TabIndex = 112;
            // 
            // lbAddressGroupTo
            // 
            this.lbAddressGroupTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAddressGroupTo.FormattingEnabled = true;
            this.lbAddressGroupTo.Location = new System.Drawing.Point(530, 436);
            this.lbAddressGroupTo.Name = "lbAddressGroupTo";
            this.lbAddressGroupTo.Size = new System.Drawing.Size(407, 82);
            this.lbAddressGroupTo.TabIndex = 72;
            this.lbAddressGroupTo.DoubleClick += new System.EventHandler(this.lbAddressGroupTo_DoubleClick);
            this.lbAddressGroupTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbAddressGroupTo_KeyDown);
            // 
            // tbSubdivisionCode
            // 
            this.tbSubdivisionCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSubdivisionCode.Location = new System.Drawing.Point(158, 354);
            this.tbSubdivisionCode.Name = "tbSubdivisionCode";
            this.tbSubdivisionCode.ReadOnly = true;
            this.tbSubdivisionCode.Size = new System.Drawing.Size(104, 20);
            this.tbSubdivisionCode.TabIndex = 111;
            // 
            // tbOrganizationCode
            // 
            this.tbOrganizationCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbOrganizationCode.Location = new System.Drawing.Point(158, 330);
            this.tbOrganizationCode.Name = "tbOrganizationCode";
            this.tbOrganizationCode.ReadOnly = true;
            this.tbOrganizationCode.Size = new System.Drawing.Size(104, 20);
            this.tbOrganizationCode.TabIndex = 110;
            // 
            // labelBoiler
            // 
            this.labelBoiler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelBoiler.AutoSize = true;
            this.labelBoiler.Location = new System.Drawing.Point(88, 437);
            this.labelBoiler.Name = "labelBoiler";
            this.labelBoiler.Size = new System.Drawing.Size(64, 13);
            this.labelBoiler.TabIndex = 109;
            this.labelBoiler.Text = "Котельная:";
            // 
            // cbBoiler
            // 
            this.cbBoiler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbBoiler.FormattingEnabled = true;
            this.cbBoiler.Location = new System.Drawing.Point(158, 434);
            this.cbBoiler.Name = "cbBoiler";
            this.cbBoiler.Size = new System.Drawing.Size(326, 21);
            this.cbBoiler.TabIndex = 108;
            // 
            // tbContract
            // 
            this.tbContract.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbContract.Location = new System.Drawing.Point(268, 403);
            this.tbContract.Name = "tbContract";
            this.tbContract.ReadOnly = true;
            this.tbContract.Size = new System.Drawing.Size(669, 20);
            this.tbContract.TabIndex = 107;
            // 
            // labelContract
            // 
            this.labelContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelContract.AutoSize = true;
            this.labelContract.Location = new System.Drawing.Point(9, 407);
            this.labelContract.Name = "labelContract";
            this.labelContract.Size = new System.Drawing.Size(145, 13);
            this.labelContract.TabIndex = 106;
            this.labelContract.Text = "Код, Договор контрагента:";
            // 
            // tbPartner
            // 
            this.tbPartner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPartner.Location = new System.Drawing.Point(268, 379);
            this.tbPartner.Name = "tbPartner";
            this.tbPartner.ReadOnly = true;
            this.tbPartner.Size = new System.Drawing.Size(669, 20);
            this.tbPartner.TabIndex = 104;
            // 
            // labelPartner
            // 
            this.labelPartner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPartner.AutoSize = true;
            this.labelPartner.Location = new System.Drawing.Point(61, 383);
            this.labelPartner.Name = "labelPartner";
            this.labelPartner.Size = new System.Drawing.Size(93, 13);
            this.labelPartner.TabIndex = 103;
            this.labelPartner.Text = "Код, Контрагент:";
            // 
            // tbSubdivision
            // 
            this.tbSubdivision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSubdivision.Location = new System.Drawing.Point(268, 353);
            this.tbSubdivision.Name = "tbSubdivision";
            this.tbSubdivision.ReadOnly = true;
            this.tbSubdivision.Size = new System.Drawing.Size(669, 20);
            this.tbSubdivision.TabIndex = 102;
            // 
            // labelSubdivision
            // 
            this.labelSubdivision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSubdivision.AutoSize = true;
            this.labelSubdivision.Location = new System.Drawing.Point(39, 357);
            this.labelSubdivision.Name = "labelSubdivision";
            this.labelSubdivision.Size = new System.Drawing.Size(115, 13);
            this.labelSubdivision.TabIndex = 101;
            this.labelSubdivision.Text = "Код, Подразделение:";
            // 
            // btnCompanyObjectNext
            // 
            this.btnCompanyObjectNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCompanyObjectNext.Location = new System.Drawing.Point(282, 526);
            this.btnCompanyObjectNext.Name = "btnCompanyObjectNext";
            this.btnCompanyObjectNext.Size = new System.Drawing.Size(100, 23);
            this.btnCompanyObjectNext.TabIndex = 100;
            this.btnCompanyObjectNext.Text = "Следующий";
            this.btnCompanyObjectNext.UseVisualStyleBackColor = true;
            this.btnCompanyObjectNext.Click += new System.EventHandler(this.btnCompanyObjectNext_Click);
            // 
            // btnCompanyObjectLinkDelete
            // 
            this.btnCompanyObjectLinkDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCompanyObjectLinkDelete.Location = new System.Drawing.Point(165, 526);
            this.btnCompanyObjectLinkDelete.Name = "btnCompanyObjectLinkDelete";
            this.btnCompanyObjectLinkDelete.Size = new System.Drawing.Size(111, 23);
            this.btnCompanyObjectLinkDelete.TabIndex = 99;
            this.btnCompanyObjectLinkDelete.Text = "Удалить связь";
            this.btnCompanyObjectLinkDelete.UseVisualStyleBackColor = true;
            this.btnCompanyObjectLinkDelete.Click += new System.EventHandler(this.btnCompanyObjectLinkDelete_Click);
            // 
            // tbOrganization
            // 
            this.tbOrganization.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOrganization.Location = new System.Drawing.Point(268, 329);
            this.tbOrganization.Name = "tbOrganization";
            this.tbOrganization.ReadOnly = true;
            this.tbOrganization.Size = new System.Drawing.Size(669, 20);
            this.tbOrganization.TabIndex = 98;
            // 
            // labelOrganization
            // 
            this.labelOrganization.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelOrganization.AutoSize = true;
            this.labelOrganization.Location = new System.Drawing.Point(52, 332);
            this.labelOrganization.Name = "labelOrganization";
            this.labelOrganization.Size = new System.Drawing.Size(102, 13);
            this.labelOrganization.TabIndex = 97;
            this.labelOrganization.Text = "Код, Организация:";
            // 
            // btnCompanyObjectLinkAdd
            // 
            this.btnCompanyObjectLinkAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCompanyObjectLinkAdd.Location = new System.Drawing.Point(29, 526);
            this.btnCompanyObjectLinkAdd.Name = "btnCompanyObjectLinkAdd";
            this.btnCompanyObjectLinkAdd.Size = new System.Drawing.Size(90, 23);
            this.btnCompanyObjectLinkAdd.TabIndex = 94;
            this.btnCompanyObjectLinkAdd.Text = "Привязать";
            this.btnCompanyObjectLinkAdd.UseVisualStyleBackColor = true;
            this.btnCompanyObjectLinkAdd.Click += new System.EventHandler(this.btnCompanyObjectLinkAdd_Click);
            // 
            // btnCompanyObjectLoadFromDB
            // 
            this.btnCompanyObjectLoadFromDB.Location = new System.Drawing.Point(7, 6);
            this.btnCompanyObjectLoadFromDB.Name = "btnCompanyObjectLoadFromDB";
            this.btnCompanyObjectLoadFromDB.Size = new System.Drawing.Size(185, 23);
            this.btnCompanyObjectLoadFromDB.TabIndex = 93;
            this.btnCompanyObjectLoadFromDB.Text = "Загрузить отчет продаж из БД";
            this.btnCompanyObjectLoadFromDB.UseVisualStyleBackColor = true;
            this.btnCompanyObjectLoadFromDB.Click += new System.EventHandler(this.btnCompanyObjectLoadFromDB_Click);
            // 
            // olCompanyObject
            // 
            this.olCompanyObject.AllColumns.Add(this.olvOrganizationCode);
            this.olCompanyObject.AllColumns.Add(this.olvOrganizationName);
            this.olCompanyObject.AllColumns.Add(this.olvSubdivisionCode);
            this.olCompanyObject.AllColumns.Add(this.olvSubdivisionName);
            this.olCompanyObject.AllColumns.Add(this.olvPartnerCode);
            this.olCompanyObject.AllColumns.Add(this.olvPartnerName);
            this.olCompanyObject.AllColumns.Add(this.olvContractCode);
            this.olCompanyObject.AllColumns.Add(this.olvContractName);
            this.olCompanyObject.AllColumns.Add(this.olvCompanyObject);
            this.olCompanyObject.AllowColumnReorder = true;
            this.olCompanyObject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olCompanyObject.CellEditUseWholeCell = false;
            this.olCompanyObject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvOrganizationCode,
            this.olvOrganizationName,
            this.olvSubdivisionCode,
            this.olvSubdivisionName,
            this.olvPartnerCode,
            this.olvPartnerName,
            this.olvContractCode,
            this.olvContractName,
            this.olvCompanyObject});
            this.olCompanyObject.Cursor = System.Windows.Forms.Cursors.Default;
            this.olCompanyObject.EmptyListMsg = "";
            this.olCompanyObject.FullRowSelect = true;
            this.olCompanyObject.GridLines = true;
            this.olCompanyObject.HideSelection = false;
            this.olCompanyObject.Location = new System.Drawing.Point(7, 34);
            this.olCompanyObject.MultiSelect = false;
            this.olCompanyObject.Name = "olCompanyObject";
            this.olCompanyObject.SelectAllOnControlA = false;
            this.olCompanyObject.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.olCompanyObject.ShowCommandMenuOnRightClick = true;
            this.olCompanyObject.ShowGroups = false;
            this.olCompanyObject.ShowImagesOnSubItems = true;
            this.olCompanyObject.ShowItemCountOnGroups = true;
            this.olCompanyObject.Size = new System.Drawing.Size(930, 289);
            this.olCompanyObject.TabIndex = 92;
            this.olCompanyObject.TintSortColumn = true;
            this.olCompanyObject.UseCellFormatEvents = true;
            this.olCompanyObject.UseCompatibleStateImageBehavior = false;
            this.olCompanyObject.UseFiltering = true;
            this.olCompanyObject.UseOverlays = false;
            this.olCompanyObject.View = System.Windows.Forms.View.Details;
            this.olCompanyObject.SelectedIndexChanged += new System.EventHandler(this.olCompanyObject_SelectedIndexChanged);
            // 
            // olvOrganizationCode
            // 
            this.olvOrganizationCode.AspectName = "OrganizationCode";
            this.olvOrganizationCode.Text = "Код, Организация";
            this.olvOrganizationCode.Width = 67;
            // 
            // olvOrganizationName
            // 
            this.olvOrganizationName.AspectName = "OrganizationName";
            this.olvOrganizationName.AspectToStringFormat = "";
            this.olvOrganizationName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOrganizationName.Text = "Организация";
            this.olvOrganizationName.Width = 168;
            // 
            // olvSubdivisionCode
            // 
            this.olvSubdivisionCode.AspectName = "SubdivisionCode";
            this.olvSubdivisionCode.Text = "Код, Подразделение";
            this.olvSubdivisionCode.Width = 76;
            // 
            // olvSubdivisionName
            // 
            this.olvSubdivisionName.AspectName = "SubdivisionName";
            this.olvSubdivisionName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvSubdivisionName.Text = "Подразделение";
            this.olvSubdivisionName.Width = 165;
            // 
            // olvPartnerCode
            // 
            this.olvPartnerCode.AspectName = "PartnerCode";
            this.olvPartnerCode.Text = "Код, Контрагент";
            this.olvPartnerCode.Width = 80;
            // 
            // olvPartnerName
            // 
            this.olvPartnerName.AspectName = "PartnerName";
            this.olvPartnerName.AspectToStringFormat = "";
            this.olvPartnerName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPartnerName.Text = "Контрагент";
            this.olvPartnerName.Width = 210;
            // 
            // olvContractCode
            // 
            this.olvContractCode.AspectName = "ContractCode";
            this.olvContractCode.Text = "Код, Договор контрагента";
            // 
            // olvContractName
            // 
            this.olvContractName.AspectName = "ContractName";
            this.olvContractName.Text = "Договор контрагента";
            this.olvContractName.Width = 210;
            // 
            // olvCompanyObject
            // 
            this.olvCompanyObject.AspectName = "CompanyObjectName";
            this.olvCompanyObject.Text = "Котельная";
            this.olvCompanyObject.Width = 210;
            // 
            // labelPath4CompanyObjectLoad
            // 
            this.labelPath4CompanyObjectLoad.AutoSize = true;
            this.labelPath4CompanyObjectLoad.Location = new System.Drawing.Point(398, 11);
            this.labelPath4CompanyObjectLoad.Name = "labelPath4CompanyObjectLoad";
            this.labelPath4CompanyObjectLoad.Size = new System.Drawing.Size(42, 13);
            this.labelPath4CompanyObjectLoad.TabIndex = 91;
            this.labelPath4CompanyObjectLoad.Text = "Папка:";
            // 
            // tbPath4CompanyObjectLoad
            // 
            this.tbPath4CompanyObjectLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPath4CompanyObjectLoad.Location = new System.Drawing.Point(446, 8);
            this.tbPath4CompanyObjectLoad.Name = "tbPath4CompanyObjectLoad";
            this.tbPath4CompanyObjectLoad.ReadOnly = true;
            this.tbPath4CompanyObjectLoad.Size = new System.Drawing.Size(491, 20);
            this.tbPath4CompanyObjectLoad.TabIndex = 90;
            // 
            // btnCompanyObjectLoadFromFile
            // 
            this.btnCompanyObjectLoadFromFile.Location = new System.Drawing.Point(198, 6);
            this.btnCompanyObjectLoadFromFile.Name = "btnCompanyObjectLoadFromFile";
            this.btnCompanyObjectLoadFromFile.Size = new System.Drawing.Size(194, 23);
            this.btnCompanyObjectLoadFromFile.TabIndex = 89;
            this.btnCompanyObjectLoadFromFile.Text = "Загрузить отчет продаж из файла";
            this.btnCompanyObjectLoadFromFile.UseVisualStyleBackColor = true;
            this.btnCompanyObjectLoadFromFile.Click += new System.EventHandler(this.btnCompanyObjectLoadFromFile_Click);
            // 
            // tpServiceLink
            // 
            this.tpServiceLink.Controls.Add(this.btnServiceLinkAddDouble);
            this.tpServiceLink.Controls.Add(this.cbMultiFlatFilter);
            this.tpServiceLink.Controls.Add(this.labelMultiFlatFilter);
            this.tpServiceLink.Controls.Add(this.cbServiceQuotaType);
            this.tpServiceLink.Controls.Add(this.labelServiceQuotaType);
            this.tpServiceLink.Controls.Add(this.btnService1cReload);
            this.tpServiceLink.Controls.Add(this.tbImportServiceCode);
            this.tpServiceLink.Controls.Add(this.labelImportServiceCode);
            this.tpServiceLink.Controls.Add(this.tbImportServiceUnit);
            this.tpServiceLink.Controls.Add(this.labelImportServiceUnit);
            this.tpServiceLink.Controls.Add(this.olService1C);
            this.tpServiceLink.Controls.Add(this.labelPath4ServiceLoad);
            this.tpServiceLink.Controls.Add(this.btnServiceLinkNext);
            this.tpServiceLink.Controls.Add(this.tbPath4ServiceLoad);
            this.tpServiceLink.Controls.Add(this.btnServiceLinkDelete);
            this.tpServiceLink.Controls.Add(this.tbImportServiceName);
            this.tpServiceLink.Controls.Add(this.labelImportServiceName);
            this.tpServiceLink.Controls.Add(this.btnServiceLoad);
            this.tpServiceLink.Controls.Add(this.labelService);
            this.tpServiceLink.Controls.Add(this.cbService);
            this.tpServiceLink.Controls.Add(this.btnServiceLinkAdd);
            this.tpServiceLink.Location = new System.Drawing.Point(4, 22);
            this.tpServiceLink.Name = "tpServiceLink";
            this.tpServiceLink.Padding = new System.Windows.Forms.Padding(3);
            this.tpServiceLink.Size = new System.Drawing.Size(943, 556);
            this.tpServiceLink.TabIndex = 0;
            this.tpServiceLink.Text = "Привязка услуг";
            this.tpServiceLink.UseVisualStyleBackColor = true;
            // 
            // btnServiceLinkAddDouble
            // 
            this.btnServiceLinkAddDouble.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnServiceLinkAddDouble.Location = new System.Drawing.Point(154, 527);
            this.btnServiceLinkAddDouble.Name = "btnServiceLinkAddDouble";
            this.btnServiceLinkAddDouble.Size = new System.Drawing.Size(311, 23);
            this.btnServiceLinkAddDouble.TabIndex = 93;
            this.btnServiceLinkAddDouble.Text = "Добавить новую связь (услуга из файла и наша услуга)";
            this.btnServiceLinkAddDouble.UseVisualStyleBackColor = true;
            this.btnServiceLinkAddDouble.Click += new System.EventHandler(this.btnServiceLinkAdd_Click);
            // 
            // cbMultiFlatFilter
            // 
            this.cbMultiFlatFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbMultiFlatFilter.FormattingEnabled = true;
            this.cbMultiFlatFilter.Location = new System.Drawing.Point(136, 497);
            this.cbMultiFlatFilter.Name = "cbMultiFlatFilter";
            this.cbMultiFlatFilter.Size = new System.Drawing.Size(64, 21);
            this.cbMultiFlatFilter.TabIndex = 91;
            // 
            // labelMultiFlatFilter
            // 
            this.labelMultiFlatFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelMultiFlatFilter.AutoSize = true;
            this.labelMultiFlatFilter.Location = new System.Drawing.Point(5, 500);
            this.labelMultiFlatFilter.Name = "labelMultiFlatFilter";
            this.labelMultiFlatFilter.Size = new System.Drawing.Size(129, 13);
            this.labelMultiFlatFilter.TabIndex = 92;
            this.labelMultiFlatFilter.Text = "Многоквартирный Дом:";
            // 
            // cbServiceQuotaType
            // 
            this.cbServiceQuotaType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbServiceQuotaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceQuotaType.FormattingEnabled = true;
            this.cbServiceQuotaType.Location = new System.Drawing.Point(136, 474);
            this.cbServiceQuotaType.Name = "cbServiceQuotaType";
            this.cbServiceQuotaType.Size = new System.Drawing.Size(322, 21);
            this.cbServiceQuotaType.TabIndex = 90;
            this.cbServiceQuotaType.SelectedIndexChanged += new System.EventHandler(this.cbServiceQuotaType_SelectedIndexChanged);
            // 
            // labelServiceQuotaType
            // 
            this.labelServiceQuotaType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelServiceQuotaType.AutoSize = true;
            this.labelServiceQuotaType.Location = new System.Drawing.Point(71, 478);
            this.labelServiceQuotaType.Name = "labelServiceQuotaType";
            this.labelServiceQuotaType.Size = new System.Drawing.Size(61, 13);
            this.labelServiceQuotaType.TabIndex = 89;
            this.labelServiceQuotaType.Text = "Норматив:";
            // 
            // btnService1cReload
            // 
            this.btnService1cReload.Location = new System.Drawing.Point(7, 6);
            this.btnService1cReload.Name = "btnService1cReload";
            this.btnService1cReload.Size = new System.Drawing.Size(157, 23);
            this.btnService1cReload.TabIndex = 88;
            this.btnService1cReload.Text = "Загрузить услуги из БД";
            this.btnService1cReload.UseVisualStyleBackColor = true;
            this.btnService1cReload.Click += new System.EventHandler(this.btnService1cReload_Click);
            // 
            // tbImportServiceCode
            // 
            this.tbImportServiceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImportServiceCode.Location = new System.Drawing.Point(568, 498);
            this.tbImportServiceCode.Name = "tbImportServiceCode";
            this.tbImportServiceCode.ReadOnly = true;
            this.tbImportServiceCode.Size = new System.Drawing.Size(120, 20);
            this.tbImportServiceCode.TabIndex = 86;
            // 
            // labelImportServiceCode
            // 
            this.labelImportServiceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelImportServiceCode.AutoSize = true;
            this.labelImportServiceCode.Location = new System.Drawing.Point(484, 501);
            this.labelImportServiceCode.Name = "labelImportServiceCode";
            this.labelImportServiceCode.Size = new System.Drawing.Size(81, 13);
            this.labelImportServiceCode.TabIndex = 85;
            this.labelImportServiceCode.Text = "Код услуги 1С:";
            // 
            // tbImportServiceUnit
            // 
            this.tbImportServiceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImportServiceUnit.Location = new System.Drawing.Point(568, 475);
            this.tbImportServiceUnit.Name = "tbImportServiceUnit";
            this.tbImportServiceUnit.ReadOnly = true;
            this.tbImportServiceUnit.Size = new System.Drawing.Size(120, 20);
            this.tbImportServiceUnit.TabIndex = 84;
            // 
            // labelImportServiceUnit
            // 
            this.labelImportServiceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelImportServiceUnit.AutoSize = true;
            this.labelImportServiceUnit.Location = new System.Drawing.Point(464, 478);
            this.labelImportServiceUnit.Name = "labelImportServiceUnit";
            this.labelImportServiceUnit.Size = new System.Drawing.Size(98, 13);
            this.labelImportServiceUnit.TabIndex = 83;
            this.labelImportServiceUnit.Text = "Ед.измерения 1С:";
            // 
            // olService1C
            // 
            this.olService1C.AllColumns.Add(this.olService1Code);
            this.olService1C.AllColumns.Add(this.olService1CName);
            this.olService1C.AllColumns.Add(this.olService1CUnit);
            this.olService1C.AllColumns.Add(this.olService1CGroup);
            this.olService1C.AllColumns.Add(this.olServiceName);
            this.olService1C.AllColumns.Add(this.olServiceQuotaType);
            this.olService1C.AllColumns.Add(this.olMultiflat);
            this.olService1C.AllowColumnReorder = true;
            this.olService1C.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olService1C.CellEditUseWholeCell = false;
            this.olService1C.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olService1Code,
            this.olService1CName,
            this.olService1CUnit,
            this.olService1CGroup,
            this.olServiceName,
            this.olServiceQuotaType,
            this.olMultiflat});
            this.olService1C.Cursor = System.Windows.Forms.Cursors.Default;
            this.olService1C.EmptyListMsg = "";
            this.olService1C.FullRowSelect = true;
            this.olService1C.GridLines = true;
            this.olService1C.HideSelection = false;
            this.olService1C.Location = new System.Drawing.Point(6, 35);
            this.olService1C.MultiSelect = false;
            this.olService1C.Name = "olService1C";
            this.olService1C.SelectAllOnControlA = false;
            this.olService1C.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.olService1C.ShowCommandMenuOnRightClick = true;
            this.olService1C.ShowGroups = false;
            this.olService1C.ShowImagesOnSubItems = true;
            this.olService1C.ShowItemCountOnGroups = true;
            this.olService1C.Size = new System.Drawing.Size(931, 409);
            this.olService1C.TabIndex = 82;
            this.olService1C.TintSortColumn = true;
            this.olService1C.UseCellFormatEvents = true;
            this.olService1C.UseCompatibleStateImageBehavior = false;
            this.olService1C.UseFiltering = true;
            this.olService1C.UseOverlays = false;
            this.olService1C.View = System.Windows.Forms.View.Details;
            this.olService1C.SelectedIndexChanged += new System.EventHandler(this.olService1C_SelectedIndexChanged);
            // 
            // olService1Code
            // 
            this.olService1Code.AspectName = "Service1CCode";
            this.olService1Code.AspectToStringFormat = "";
            this.olService1Code.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olService1Code.Text = "Код услуги 1С";
            this.olService1Code.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olService1Code.Width = 85;
            // 
            // olService1CName
            // 
            this.olService1CName.AspectName = "Service1CName";
            this.olService1CName.Text = "Наименование 1С";
            this.olService1CName.Width = 340;
            // 
            // olService1CUnit
            // 
            this.olService1CUnit.AspectName = "Service1CUnit";
            this.olService1CUnit.Text = "Ед.измерения 1С";
            this.olService1CUnit.Width = 118;
            // 
            // olService1CGroup
            // 
            this.olService1CGroup.AspectName = "Service1CGroup";
            this.olService1CGroup.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olService1CGroup.Text = "Номенклатурная группа";
            this.olService1CGroup.Width = 108;
            // 
            // olServiceName
            // 
            this.olServiceName.AspectName = "ServiceName";
            this.olServiceName.AspectToStringFormat = "";
            this.olServiceName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olServiceName.Text = "Услуга в \"Прометеи\"";
            this.olServiceName.Width = 200;
            // 
            // olServiceQuotaType
            // 
            this.olServiceQuotaType.AspectName = "QuotaTypeName";
            this.olServiceQuotaType.Text = "Тип норматива";
            this.olServiceQuotaType.Width = 173;
            // 
            // olMultiflat
            // 
            this.olMultiflat.AspectName = "MultiflatFilterName";
            this.olMultiflat.Text = "Многоквартирный Дом";
            // 
            // btnServiceLinkNext
            // 
            this.btnServiceLinkNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnServiceLinkNext.Location = new System.Drawing.Point(588, 527);
            this.btnServiceLinkNext.Name = "btnServiceLinkNext";
            this.btnServiceLinkNext.Size = new System.Drawing.Size(100, 23);
            this.btnServiceLinkNext.TabIndex = 62;
            this.btnServiceLinkNext.Text = "Следующий";
            this.btnServiceLinkNext.UseVisualStyleBackColor = true;
            this.btnServiceLinkNext.Click += new System.EventHandler(this.btnServiceLinkNext_Click);
            // 
            // btnServiceLinkDelete
            // 
            this.btnServiceLinkDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnServiceLinkDelete.Location = new System.Drawing.Point(471, 527);
            this.btnServiceLinkDelete.Name = "btnServiceLinkDelete";
            this.btnServiceLinkDelete.Size = new System.Drawing.Size(111, 23);
            this.btnServiceLinkDelete.TabIndex = 61;
            this.btnServiceLinkDelete.Text = "Удалить связь";
            this.btnServiceLinkDelete.UseVisualStyleBackColor = true;
            this.btnServiceLinkDelete.Click += new System.EventHandler(this.btnServiceLinkDelete_Click);
            // 
            // tbImportServiceName
            // 
            this.tbImportServiceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImportServiceName.Location = new System.Drawing.Point(568, 451);
            this.tbImportServiceName.Name = "tbImportServiceName";
            this.tbImportServiceName.ReadOnly = true;
            this.tbImportServiceName.Size = new System.Drawing.Size(369, 20);
            this.tbImportServiceName.TabIndex = 60;
            // 
            // labelImportServiceName
            // 
            this.labelImportServiceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelImportServiceName.AutoSize = true;
            this.labelImportServiceName.Location = new System.Drawing.Point(478, 454);
            this.labelImportServiceName.Name = "labelImportServiceName";
            this.labelImportServiceName.Size = new System.Drawing.Size(84, 13);
            this.labelImportServiceName.TabIndex = 58;
            this.labelImportServiceName.Text = "Номенклатура:";
            // 
            // labelService
            // 
            this.labelService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(83, 453);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(46, 13);
            this.labelService.TabIndex = 57;
            this.labelService.Text = "Услуга:";
            // 
            // cbService
            // 
            this.cbService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(136, 450);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(322, 21);
            this.cbService.TabIndex = 56;
            this.cbService.SelectedIndexChanged += new System.EventHandler(this.cbService_SelectedIndexChanged);
            // 
            // btnServiceLinkAdd
            // 
            this.btnServiceLinkAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnServiceLinkAdd.Location = new System.Drawing.Point(18, 527);
            this.btnServiceLinkAdd.Name = "btnServiceLinkAdd";
            this.btnServiceLinkAdd.Size = new System.Drawing.Size(90, 23);
            this.btnServiceLinkAdd.TabIndex = 1;
            this.btnServiceLinkAdd.Text = "Привязать";
            this.btnServiceLinkAdd.UseVisualStyleBackColor = true;
            this.btnServiceLinkAdd.Click += new System.EventHandler(this.btnServiceLinkAdd_Click);
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManual.Location = new System.Drawing.Point(724, 6);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(110, 23);
            this.btnOpenUserManual.TabIndex = 82;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(840, 6);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(110, 23);
            this.btHide.TabIndex = 83;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // Exchange1CView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnOpenUserManual);
            this.Controls.Add(this.tcSubsidyCharge);
            this.Controls.Add(this.labelTitle);
            this.Name = "Exchange1CView";
            this.Size = new System.Drawing.Size(957, 620);
            this.tcSubsidyCharge.ResumeLayout(false);
            this.tpSale.ResumeLayout(false);
            this.tpSale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olCompanyObject)).EndInit();
            this.tpServiceLink.ResumeLayout(false);
            this.tpServiceLink.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olService1C)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
