/*
 * Lets an operator import a DBF file of social subsidy recipients, map its service names and rows
 * to our own services and accounts, and write the stored rows back out as a DBF. Choosing a file
 * validates its name, derives the file month and reads the file into _dt to collect its distinct
 * GKU service names. The two processing buttons unlock only once every such name has a stored
 * mapping. Processing saves the rows through the bank service, either one row at a time or as one
 * packed string, and shows them in lvSubsidy, where each row's back color records whether it is
 * tied to an account. A third tab lists previously imported files for deletion, reloading or
 * export, and most handlers share state through _subsidy, _subsidyService, _fileInfo, _fileDate
 * and notRelationship4ServiceName, so what each button acts on depends on what the operator did
 * before.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialSubsidyView
{
    /// <summary>
    /// OnLoad calls into _presenter at once, so the injected Presenter setter must have run before
    /// the control loads.
    /// </summary>
    [SmartPart]
    public class ExchangeSocialSubsidyView : PrometheusView, IExchangeSocialSubsidyView
    {
        #region Constants

        /// <summary>
        /// Event labels passed to LogEvents after a completed import and a completed export; the
        /// text is stored as written, so changing it changes what the event log records.
        /// </summary>
        private const string OsznSocialSubsidyImportEventName = "Импорт данных из ОСЗН. Льготники с 10.2015";
        private const string OsznSocialSubsidyExportEventName = "Экспорт данных в ОСЗН. Льготники с 10.2015";

        private const string CsvFileExtension = ".csv";
        private const string CsvFileDelimiter = ";";

        /// <summary>
        /// Serves two roles: the lvSubsidy sub-item index that the link and unlink handlers
        /// overwrite, and the position in the export table whose value fills the PRIZN field. In
        /// FillSubsidy the sub-items at 15 and 16 are subsidy.Id and AccountId, so any change here
        /// must be checked against that column order and against the export query.
        /// </summary>
        private const int ColumnIndex4AccountId = 15; //колонка с AccountID

        #endregion

        #region Instance fields
        /// <summary>
        /// Holds the rows read by CompareImportServices when a file is chosen; ExportFileNewMethod
        /// packs this same table instead of rereading the file, so it reflects the file as of the
        /// last selection.
        /// </summary>
        private DataTable _dt = new DataTable();
        /// <summary>
        /// Subsidy rows currently shown in lvSubsidy, replaced wholesale by each import or load
        /// from the database and redrawn by FillSubsidy.
        /// </summary>
        private List<Subsidy> _subsidies = new List<Subsidy>();
        /// <summary>
        /// Stored mappings from imported service names to our services, reloaded from the bank
        /// service on file selection, after each successful link or unlink and on load from the
        /// database.
        /// </summary>
        private List<SubsidyService> _subsidyServices;
        /// <summary>
        /// Services offered in cbService: a placeholder from Service.GetNotExistService first, then
        /// every service that is neither obsolete nor a duty service, filled once in OnLoad.
        /// </summary>
        private List<Service> _services;
        /// <summary>
        /// The imported row that the account link and unlink buttons act on; a fresh Subsidy
        /// (IsNew) means no row is selected, and the linking controls then stay disabled.
        /// </summary>
        private Subsidy _subsidy = new Subsidy();
        /// <summary>
        /// The mapping selected in lvSubsidyServices, or a fresh SubsidyService when nothing is
        /// selected; the link and unlink buttons send this object to the bank service.
        /// </summary>
        private SubsidyService _subsidyService = new SubsidyService();

        /// <summary>
        /// Set when a file is chosen or a stored file is picked; the export builds its output file
        /// name from _fileInfo.Name.
        /// </summary>
        private FileInfo _fileInfo;
        private string _fileName;
        /// <summary>
        /// Count of pink, still unlinked rows in lvSubsidy, recomputed from scratch by
        /// DisplayStatusRows.
        /// </summary>
        private int _countNotRelationship;

        /// <summary>
        /// Distinct GKU names from the current file that have no stored mapping. A successful link
        /// removes a name and a successful unlink adds it back; the processing buttons are enabled
        /// after a link only when this list is empty.
        /// </summary>
        private List<string> notRelationship4ServiceName = new List<string>();

        /// <summary>
        /// First day of the month parsed from the file name, or a stored file's date;
        /// DateTime.MinValue means the name could not be parsed. It is saved with every imported
        /// row and passed to the export query.
        /// </summary>
        private DateTime _fileDate = DateTime.MinValue;

        private ExchangeSocialSubsidyViewPresenter _presenter;

        #endregion

        #region Constructors

        public ExchangeSocialSubsidyView()
        {
            InitializeComponent();
        }

        #endregion

        #region Overridden methods
        /// <summary>
        /// Runs the presenter's ready hook before the base load, then resets the form. The picker
        /// is wired to the presenter's account service, the service combo and the file list are
        /// filled, and every editing control starts disabled until a selection or a validated file
        /// enables it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);

            ViewTitle = labelTitle.Text; //задали заглавие для нашей закладки

            // Начилнаяем всегда с периода по умолчанию.
            dtReportMonth.Value = Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMin;

            // Both picker events go to the same focus logic, which moves the operator to unlink
            // for a linked row and to link for an unlinked one.
            accountPicker1.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AddressChangedHandler;

            lvSubsidy.Items.Clear();
            DisplayStatusRows();

            btnSubsidyImport.Focus();

            // Must be checked before FillSubsidyFiles below, which lists only rows that match the
            // checked radio button; with neither button checked the file list would be empty.
            rbCurrentYear.Checked = true;

            //Список Услуг
            _services = new List<Service> { Service.GetNotExistService() };
            foreach (var service in _presenter.GetServiceService.GetServiceses().ToList().Where(service => !service.IsObsolete && !service.IsServiceDuty))
            {
                _services.Add(service);
            }

            cbService.Items.AddRange(_services.ToArray());

            // Called with no selection, so _subsidyService starts as a fresh SubsidyService and
            // the mapping controls start cleared and disabled.
            lvSubsidyServices_SelectedIndexChanged(null, new EventArgs());

            FillSubsidyFiles();

            //Состояние контролов
            StateSubsidyEdit(false);
            StateSubsidyFileEdit(false);
            StateSubsidyServiceEdit(false);

            // Processing stays locked until btnSubsidyImport_Click validates a file and all of its
            // service names are mapped.
            btnSubsidyImportDo.Enabled = false;
            btnSubsidyImportDoNewMethod.Enabled = false;
        }

        #endregion
        
        #region Method

        /// <summary>
        /// Only a single selected row counts. The row's back color decides which button gets focus;
        /// ColorRelationship means the row is already tied to an account.
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            try
            {
                if (lvSubsidy.SelectedItems.Count == 1)
                {
                    if (lvSubsidy.SelectedItems[0].BackColor == ColorRelationship)
                        btnSubsidy2AccountUnLink.Focus();
                    else
                        btnSubsidy2AccountLink.Focus();
                }
            }
            catch
            {
                Informant.ShowWarning("Лицевой счет не найден.", ButtonsSet.Ok);
            }
        }

        /// <summary>
        /// Same focus rule as AccountIdSelectedHandler, but with no warning on failure.
        /// </summary>
        public void AddressChangedHandler(object sender, EventArgs e)
        {
            if (lvSubsidy.SelectedItems.Count == 1)
            {
                if (lvSubsidy.SelectedItems[0].BackColor == ColorRelationship)
                    btnSubsidy2AccountUnLink.Focus();
                else
                    btnSubsidy2AccountLink.Focus();
            }
        }

        /// <summary>
        /// Picks a DBF file, checks its name and derives _fileDate from it, then reads the file to
        /// compare its service names against the stored mappings. The row list and both processing
        /// buttons are cleared before the dialog opens, so a cancelled dialog or a rejected name
        /// leaves nothing to process.
        /// </summary>
        private void btnSubsidyImport_Click(object sender, EventArgs e)
        {
            // status
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Файлы DBF|*.dbf";
            fileDialog.Title = "Загрузка файла";

            lvSubsidy.Items.Clear();
            DisplayStatusRows();

            btnSubsidyImportDo.Enabled = false;
            btnSubsidyImportDoNewMethod.Enabled = false;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Загрузка файла в ЛВ
                _fileInfo = new FileInfo(fileDialog.FileName);

                string messageString = string.Empty;

                // Rejecting short names here keeps the Substring calls below within range. The
                // later Length != 16 check then makes exactly 16 characters the only accepted
                // length.
                if (_fileInfo.Name.Length < 16)
                {
                    MessageBoxConstant.ImportFileAbort("Длина имени загружаемого файла не должна быть менее 16 символов");
                    return;
                }

                // The date message below can overwrite this message; either way, a non-empty
                // message aborts the selection.
                if (_fileInfo.Name.ToUpper().Substring(0, 3) != "SZS")
                    messageString = "Неверное имя файла. Файл должен начинаться с SZS";

                int monthChange;
                // Reads characters 4 to 6. A failed parse leaves 0, which the check below rejects
                // because the value must be at least 1.
                int.TryParse(_fileInfo.Name.Substring(4, 3), out monthChange); // код отдела соц защиты отсюда

                int year;
                // Positions count from the end of the name. For a 16-character name ending in a
                // 4-character extension, the year is characters 8 to 11 and the month is
                // characters 6 and 7.
                int.TryParse(_fileInfo.Name.Substring(_fileInfo.Name.Length - 8, 4), out year);
                int month;
                int.TryParse(_fileInfo.Name.Substring(_fileInfo.Name.Length - 10, 2), out month);

                // A year not above 2000, or a month outside 1 to 12, yields DateTime.MinValue;
                // this includes a failed parse, which leaves 0.
                _fileDate = year > 2000 && month > 0 && month <= 12 ? new DateTime(year, month, 1) : DateTime.MinValue;

                // The derived date must lie after DatePeriodMin and no later than DatePeriodMax.
                // Any failure resets _fileDate to MinValue, so nothing downstream uses a partial
                // result.
                if (_fileDate <= Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMin || _fileDate > Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMax||
                    _fileInfo.Name.Length != 16 || monthChange < 1)
                {
                    _fileDate = DateTime.MinValue;
                    messageString = "Не удается получить дату назначеных соцвыплат: из названия файла.";
                }

                if (!string.IsNullOrEmpty(messageString))
                {
                    // Format index 0 is the line break, so the message is followed by a blank line
                    // and then the naming-template lines, each on its own line.
                    MessageBoxConstant.ImportFileAbort(string.Format("{1}{0}{0}{2}{0}{3}{0}{4}",
                                                                     Environment.NewLine,
                                                                     messageString,
                                                                     @"Название файла должно быть построено по",
                                                                     @"шаблону ""SZS кодТР месяц год.DBF"" и без пробелов",
                                                                     @"Например: ""SZS035012008.DBF"""));

                    tbFileNamePathImport.Text = "";
                    dtReportMonth.Value = Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMin;
                    return;
                }
                else
                {
                    tbFileNamePathImport.Text = fileDialog.FileName;
                    dtReportMonth.Value = _fileDate;
                    // The folder of the chosen file becomes the default export folder.
                    tbFileNamePathExport.Text = _fileInfo.Directory.FullName;

                    // Processing unlocks only when every GKU name in the file already has a
                    // mapping; otherwise CompareImportServices has already switched to the
                    // mappings tab.
                    if (CompareImportServices())
                    {
                        btnSubsidyImportDo.Enabled = true;
                        btnSubsidyImportDoNewMethod.Enabled = true;
                    }
                }
            }

            // status
            StateSubsidyEdit(false);
            StateSubsidyFileEdit(false);
            StateSubsidyServiceEdit(false);
        }
        /// <summary>
        /// Row-by-row processing. On success it jumps to the first unlinked row; then it refreshes
        /// the stored-file list and returns to the first tab whether or not the import worked.
        /// </summary>
        private void ImportSubsidy()
        {
            Cursor.Current = Cursors.WaitCursor;

            if (ExportFile(tbFileNamePathImport.Text))
            {
                // The Next handler does not read its arguments, and it starts from row 0 here
                // because ExportFile has just redrawn the list with no selection.
                btnSubsidy2AccountNext_Click(new object(), null);
            }

            FillSubsidyFiles();
            tcSubsidyCharge.SelectTab(0);

            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Same sequence as ImportSubsidy, but the rows go to the bank service in a single call
        /// built from _dt.
        /// </summary>
        private void ImportSubsidyNewMethod()
        {
            Cursor.Current = Cursors.WaitCursor;

            if (ExportFileNewMethod(tbFileNamePathImport.Text))
            {
                btnSubsidy2AccountNext_Click(new object(), null);
            }

            FillSubsidyFiles();
            tcSubsidyCharge.SelectTab(0);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the mappings tab: stored mappings first, then one row for each unmapped name
        /// with an empty second column. btnSubsidyServiceNext relies on that empty column to find
        /// rows that still need a mapping.
        /// </summary>
        private void FillSubsidyServices()
        {
            lvSubsidyServices.Items.Clear();
            foreach (SubsidyService subsidyService in _subsidyServices)
            {
                // Each mapping's Service is replaced by the instance from _services with the same
                // Id, or by a blank Service, so the object later assigned to
                // cbService.SelectedItem is one of the combo's own items.
                subsidyService.Service = _services.Find(s => s.Id == subsidyService.Service.Id) ?? new Service();

                var lvi = lvSubsidyServices.Items.Add(new ListViewItem(subsidyService.ServiceName));
                lvi.SubItems.Add(subsidyService.Service.Name);
                lvi.Tag = subsidyService;
            }

            foreach (string s in notRelationship4ServiceName)
            {
                // Unmapped rows carry a SubsidyService built from the name alone, which gives the
                // link button a name to store.
                var subsidyService = new SubsidyService(s);
                var lvi = lvSubsidyServices.Items.Add(new ListViewItem(s));
                lvi.SubItems.Add("");
                lvi.Tag = subsidyService;
            }
        }
        /// <summary>
        /// Reads the chosen file into _dt and records each distinct trimmed GKU value that no
        /// stored mapping matches by exact name. Returns true only when every name is mapped.
        /// Otherwise, or on any exception, it shows a message, selects the mappings tab and returns
        /// false.
        /// </summary>
        private bool CompareImportServices()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The import expects 21 fields, the same number of fields the export writes.
                const int columnCount = 21; //Загружается DBF с 21 полями
                var gkuList = new List<string>();
                notRelationship4ServiceName = new List<string>();

                _subsidyServices = _presenter.GetBankService.GetSubsidyServices();

                // Code page 866 is used both for this read and for the row-by-row import, so
                // service names compare the same way in both places.
                using (_dt = ParseDBF.ReadDBF(tbFileNamePathImport.Text, Encoding.GetEncoding(866)))
                {
                    // A column-count mismatch only shows a message; reading then continues with
                    // whatever columns the file has.
                    if (_dt.Columns.Count != columnCount) MessageBoxConstant.ImportFileAbort("В файле неверное число колонок, должно быть " + columnCount);

                    foreach (DataRow dataRow in _dt.Rows)
                    {
                        string serviceName = dataRow["GKU"].ToString().Trim();
                        // gkuList keeps each name once, so a service repeated on many rows
                        // produces one unmapped entry. For example, names A, B, A with only B
                        // mapped give the single entry A.
                        if (!gkuList.Contains(serviceName))
                        {
                            gkuList.Add(serviceName);
                            if (!_subsidyServices.Exists(s => s.ServiceName == serviceName)) notRelationship4ServiceName.Add(serviceName);
                        }
                    }
                }

                FillSubsidyServices();

                if (notRelationship4ServiceName.Count > 0)
                {
                    // Returning false keeps the processing buttons disabled; once the operator
                    // maps the names on the mappings tab, btnSubsidyServicesLink_Click re-enables
                    // them.
                    MessageBoxConstant.ImportFileAbort("Есть несвязанные услуги");
                    tcSubsidyCharge.SelectTab(1);
                    Cursor.Current = Cursors.Default;
                    return false;
                }

                tcSubsidyCharge.SelectTab(0);

                return true;
            }
            catch (Exception exception)
            {
                MessageBoxConstant.ImportFileAbort(exception.Message);
                tcSubsidyCharge.SelectTab(1);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return false;
        }

        /// <summary>
        /// Keeps _subsidyService pointing at the selected mapping, or at a fresh one when the
        /// selection is cleared, and shows it in the editor fields.
        /// </summary>
        private void lvSubsidyServices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSubsidyServices.SelectedItems.Count > 0)
            {
                _subsidyService = (SubsidyService)lvSubsidyServices.SelectedItems[0].Tag;
                StateSubsidyServiceEdit(true);
            }
            else
            {
                _subsidyService = new SubsidyService();
                StateSubsidyServiceEdit(false);
            }

            cbService.SelectedItem = _subsidyService.Service;
            tbImportServiceName.Text = _subsidyService.ServiceName;
        }
        /// <summary>
        /// Shared by the link button and btnSubsidyServicesLinkUpdate. The update button sends the
        /// mapping with its Id reset to InvalidId; the plain link button sends it with its current
        /// Id. An empty status string means success, after which the mappings are reloaded and the
        /// name leaves the unmapped list.
        /// </summary>
        private void btnSubsidyServicesLink_Click(object sender, EventArgs e)
        {
            if (cbService.SelectedIndex >= 0)
            {
                _subsidyService.Service = (Service)cbService.SelectedItem;
                var but = (Button)sender;
                _subsidyService.ServiceName = tbImportServiceName.Text.Trim();
                if (but.Name == btnSubsidyServicesLinkUpdate.Name) _subsidyService.Id = Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.InvalidId;

                var fileInfo = new FileInfo(tbFileNamePathImport.Text);
                // The imported file's name is sent along with the mapping.
                var status = _presenter.GetBankService.AddSubsidyService(_subsidyService, fileInfo.Name);

                if (status != string.Empty) MessageBoxConstant.AddAbort("связки импортированной услуги и нашей", status);
                else
                {
                    //обновляем
                    _subsidyServices = _presenter.GetBankService.GetSubsidyServices();
                    if (notRelationship4ServiceName.Contains(_subsidyService.ServiceName)) notRelationship4ServiceName.Remove(_subsidyService.ServiceName);
                    FillSubsidyServices();
                }

                // Runs whether or not the save succeeded, so the processing buttons reflect the
                // unmapped list as it stands after this click.
                if (notRelationship4ServiceName.Count == 0)
                {
                    btnSubsidyImportDo.Enabled = true;
                    btnSubsidyImportDoNewMethod.Enabled = true;
                }
                else
                {
                    btnSubsidyImportDo.Enabled = false;
                    btnSubsidyImportDoNewMethod.Enabled = false;
                    btnSubsidyServiceNext.Focus();
                }
            }
        }
        /// <summary>
        /// Does nothing for a mapping that IsNew reports as unsaved. After a successful delete the
        /// name goes back on the unmapped list, so the mappings tab shows it as still needing a
        /// mapping.
        /// </summary>
        private void btnSubsidyServicesUnLink_Click(object sender, EventArgs e)
        {
            if (!_subsidyService.IsNew)
            {
                string status = _presenter.GetBankService.DeleteSubsidyService(_subsidyService);
                if (status != string.Empty)
                {
                    MessageBoxConstant.DeleteAbort("связки импортированной услуги и нашей", status);
                    return;
                }
                notRelationship4ServiceName.Add(_subsidyService.ServiceName);
                _subsidyServices = _presenter.GetBankService.GetSubsidyServices();
                FillSubsidyServices();
            }
        }

        /// <summary>
        /// Saves the current _subsidy with an empty AccountFullNumber. On success it marks the
        /// selected row as unlinked: the sub-item is set to 0 and the row turns ColorEmpty. A
        /// failed save leaves the row and the counts unchanged.
        /// </summary>
        private void btnSubsidy2AccountUnLink_Click(object sender, EventArgs e)
        {
            _subsidy.AccountFullNumber = new AccountFullNumber();
            string status = _presenter.GetBankService.UpdateSubsidy(_subsidy);

            if (status == string.Empty)
            {
                lvSubsidy.SelectedItems[0].SubItems[ColumnIndex4AccountId].Text = "0";
                lvSubsidy.SelectedItems[0].BackColor = ColorEmpty;
            }
            else
            {
                MessageBoxConstant.AddAbort("привязки лицевого", status); 
                return;
            }

            DisplayStatusRows();
        }
        /// <summary>
        /// Requires a selected row and an account id above 0. The row is recolored only after the
        /// service reports success.
        /// </summary>
        private void btnSubsidy2AccountLink_Click(object sender, EventArgs e)
        {
            if (lvSubsidy.SelectedItems.Count > 0 && accountPicker1.AccountFullNumber.AccountId > 0)
            {
                // The picker's current number is stored on the shared _subsidy, which
                // lvSubsidy_SelectedIndexChanged set to the selected row's object.
                _subsidy.AccountFullNumber = accountPicker1.AccountFullNumber;
                
                string status = _presenter.GetBankService.UpdateSubsidy(_subsidy);
                if (status != string.Empty)
                {
                    MessageBoxConstant.AddAbort("привязки лицевого", status);
                    return;
                }

                lvSubsidy.SelectedItems[0].SubItems[ColumnIndex4AccountId].Text = accountPicker1.AccountFullNumber.AccountId.ToString();
                lvSubsidy.SelectedItems[0].BackColor = ColorRelationship;
                DisplayStatusRows();
                
                // Focus moves to Next so the operator can keep linking rows from the keyboard.
                btnSubsidy2AccountNext.Focus();
            }
        }
        /// <summary>
        /// Selects the first unlinked (ColorEmpty) row after the current one. The start wraps to 0
        /// only when the last row is selected; the scan itself does not wrap. With 5 rows and row 4
        /// selected it starts at 0; with row 2 selected it checks only rows 3 and 4, and if both
        /// are linked, focus moves to the folder button.
        /// </summary>
        private void btnSubsidy2AccountNext_Click(object sender, EventArgs e)
        {
            int i = lvSubsidy.SelectedItems.Count > 0 ? lvSubsidy.SelectedItems[0].Index + 1 : 0;

            i = lvSubsidy.Items.Count == i ? 0 : i;
            for (; i < lvSubsidy.Items.Count; i++)
            {
                if (lvSubsidy.Items[i].BackColor == ColorEmpty)
                {
                    lvSubsidy.Items[i].Selected = true;
                    lvSubsidy.Focus();
                    lvSubsidy.EnsureVisible(lvSubsidy.Items[i].Index);
                    accountPicker1.SetAccountIdFocus();
                    return;
                }
            }
            
            btnChangeDirSFileName.Focus();
        }

        /// <summary>
        /// Reads the file at fileName into Subsidy objects, saves each one through AddSubsidy and
        /// keeps the returned objects in _subsidies for display. On any exception it ends the list
        /// update and returns false; rows already passed to AddSubsidy are not undone here.
        /// </summary>
        private bool ExportFile(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                lvSubsidy.Items.Clear();
                DisplayStatusRows();

                lvSubsidy.BeginUpdate();

                // Starts at -1 so the first data row gets Rowindex 0.
                int countLine = -1;

                using (DataTable table = ParseDBF.ReadDBF(fileInfo.FullName, Encoding.GetEncoding(866)))
                {
                    _subsidies = new List<Subsidy>();

                    foreach (DataRow dataRow in table.Rows)
                    {
                        countLine++;

                        var subsidy = new Subsidy();

                        subsidy.Lchet = dataRow["LS"].ToString().Trim();
                        subsidy.ImportPlace = dataRow["NP"].ToString().Trim();
                        subsidy.ImportStreet = dataRow["UL"].ToString().Trim();
                        subsidy.ImportHouse = dataRow["DOM"].ToString().Trim();
                        subsidy.ImportCorpus = dataRow["KOR"].ToString().Trim();
                        subsidy.ImportFlat = dataRow["KV"].ToString().Trim();
                        subsidy.ImportRoom = dataRow["KOM"].ToString().Trim();
                        subsidy.SubsidyService.ServiceName = dataRow["GKU"].ToString().Trim();
                        // A GKU name with no stored mapping gets the Service of a blank
                        // SubsidyService.
                        subsidy.SubsidyService.Service = (_subsidyServices.Find(s => s.ServiceName == subsidy.SubsidyService.ServiceName) ?? new SubsidyService()).Service;
                        // DATEP is parsed from its string form with the current culture; a value
                        // that does not parse throws, and the rest of the file is not processed.
                        subsidy.ImportMonth = Convert.ToDateTime(dataRow["DATEP"].ToString().Trim());
                        subsidy.ImportPku = dataRow["PKU"].ToString().Trim();
                        subsidy.ImportKodterotde = dataRow["KODTEROTDE"].ToString().Trim();
                        subsidy.Rowindex = countLine;
                        subsidy.Filename = fileInfo.Name.Trim();
                        subsidy.Filedate = _fileDate;

                        // The object returned by AddSubsidy goes into the list instead of the one
                        // built here, so FillSubsidy shows the values as saved.
                        _subsidy = _presenter.GetBankService.AddSubsidy(subsidy);
                        _subsidies.Add(_subsidy);
                    }
                } //DataTable

                //Log the event
                _presenter.GetSettingService.LogEvents(OsznSocialSubsidyImportEventName, new AccountFullNumber());

                FillSubsidy();

                MessageBoxConstant.ImportFileComplete();

                lvSubsidy.EndUpdate();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception mess)
            {
                lvSubsidy.EndUpdate();
                MessageBoxConstant.ImportFileAbort("Ошибка! В исходном файле нарушенна целостность данных: " + mess.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Packs _dt into one string and hands it, with the file name and _fileDate, to
        /// AddSubsidyList, which returns the saved rows. It does not reread the file, so it depends
        /// on CompareImportServices having filled _dt for the same selection.
        /// </summary>
        private bool ExportFileNewMethod(string fileName)
        {
            //SZS035052015.DBF

            FileInfo fileInfo = new FileInfo(fileName);
            bool listUpdating = false;
            try
            {
                // Stops when no file has been read or the file was empty.
                if (_dt.Columns.Count < 1 || _dt.Rows.Count < 1)
                {
                    MessageBoxConstant.ImportFileAbort("Отсутствуют загруженные данные");
                    return false;
                }

                // Uses a column-major layout: each column becomes a brace group of its trimmed
                // cell values in quotes, with inner quotes escaped as backslash-quote, and the
                // groups are comma-joined inside outer braces. A table with columns A and B and
                // rows (x, y) and (z, w) becomes {{"x","z"},{"y","w"}}.
                string importString = string.Join("", "{", 
                                                  string.Join(",", _dt.Columns.Cast<DataColumn>().Select(column => "{" + string.Join(",", _dt.Rows.Cast<DataRow>().Select(row => "\"" + row.ItemArray[column.Ordinal].ToString().Trim().Replace("\"", "\\\"") + "\"").ToArray()) + "}")),
                                                  "}");

                lvSubsidy.Items.Clear();
                DisplayStatusRows();

                lvSubsidy.BeginUpdate();
                // Tracks whether BeginUpdate ran, so the catch block ends the update only when one
                // is open.
                listUpdating = true;

                _subsidies = new List<Subsidy>();

                _subsidies.AddRange(_presenter.GetBankService.AddSubsidyList(importString, fileInfo.Name, _fileDate));

                _presenter.GetSettingService.LogEvents(OsznSocialSubsidyImportEventName, new AccountFullNumber());

                FillSubsidy();

                MessageBoxConstant.ImportFileComplete();

                lvSubsidy.EndUpdate();

                return true;
            }
            catch (Exception exception)
            {
                if (listUpdating) lvSubsidy.EndUpdate();
                MessageBoxConstant.ImportFileAbort(string.Format(@"Произошла ошибка обработки: ""{0}""", exception.Message));
                return false;
            }
        }

        /// <summary>
        /// Redraws lvSubsidy from _subsidies. The sub-item order must match the column headers set
        /// in InitializeComponent and the index in ColumnIndex4AccountId. Each row's color comes
        /// from AccountId &gt; 0 and is what the later link checks and counts read.
        /// </summary>
        public void FillSubsidy()
        {
            lvSubsidy.Items.Clear();
            foreach (Subsidy subsidy in _subsidies)
            {
                var lvi = lvSubsidy.Items.Add(new ListViewItem(subsidy.Lchet));
                lvi.SubItems.Add(subsidy.ImportPlace);
                lvi.SubItems.Add(subsidy.ImportStreet);
                lvi.SubItems.Add(subsidy.ImportHouse);
                lvi.SubItems.Add(subsidy.ImportCorpus);
                lvi.SubItems.Add(subsidy.ImportFlat);
                lvi.SubItems.Add(subsidy.ImportRoom);

                lvi.SubItems.Add(subsidy.SubsidyService.ServiceName);
                // Shows our service name through an Id lookup in _services, or the name of a blank
                // Service when the Id is not listed.
                lvi.SubItems.Add((_services.Find(s=>s.Id == subsidy.SubsidyService.Service.Id) ?? new Service()).Name);

                lvi.SubItems.Add(subsidy.ImportMonth.ToShortDateString());
                lvi.SubItems.Add(subsidy.ImportPku);
                lvi.SubItems.Add(subsidy.ImportKodterotde);
                lvi.SubItems.Add(subsidy.Rowindex.ToString());
                lvi.SubItems.Add(subsidy.Filename);
                lvi.SubItems.Add(subsidy.Filedate.ToShortDateString());
                lvi.SubItems.Add(subsidy.Id.ToString());
                lvi.SubItems.Add(subsidy.AccountFullNumber.AccountId.ToString());

                lvi.Tag = subsidy;
                lvi.BackColor = subsidy.AccountFullNumber.AccountId > 0 ? ColorRelationship : ColorEmpty;
            }

            // The list has just been rebuilt with no selection, so this call clears the detail
            // fields and disables the linking controls.
            lvSubsidy_SelectedIndexChanged(null, new EventArgs());
            _subsidy = new Subsidy();

            DisplayStatusRows();
        }
        /// <summary>
        /// Counts pink rows as unlinked. For example, 10 rows of which 3 are pink give a total of
        /// 10, linked 7 and unlinked 3.
        /// </summary>
        private void DisplayStatusRows()
        {
            _countNotRelationship = 0;

            foreach (ListViewItem item in lvSubsidy.Items)
                _countNotRelationship += item.BackColor == ColorEmpty ? 1 : 0;

            labelRelationCount.Text = string.Format("Всего строк: {0}, Связанно: {1}, Несвязанно: {2}",
              lvSubsidy.Items.Count, lvSubsidy.Items.Count - _countNotRelationship, _countNotRelationship);
        }

        /// <summary>
        /// After confirmation, deletes all stored rows of the selected file through
        /// DeleteSubsidyByFile. On success the two working lists are cleared only when the current
        /// import path contains the deleted name, and the file list is refreshed.
        /// </summary>
        private void btnSubsidyFileDelete_Click(object sender, EventArgs e)
        {
            if (lvFileNames.SelectedItems.Count > 0 && MessageBoxConstant.DeleteConfirm("субсидии " + lvFileNames.SelectedItems[0].SubItems[0].Text))
            {
                string fileName = lvFileNames.SelectedItems[0].SubItems[0].Text;
                string status = _presenter.GetBankService.DeleteSubsidyByFile(fileName);

                if (status == string.Empty)
                {
                    if (tbFileNamePathImport.Text.Contains(fileName))
                    {
                        lvSubsidyServices.Items.Clear();
                        lvSubsidy.Items.Clear();
                    }
                    MessageBoxConstant.DeleteCompleted("файл: " + fileName);
                    tbFileNamePathExport.Text = "";
                    DisplayStatusRows();
                    FillSubsidyFiles();
                }
                else
                    MessageBoxConstant.DeleteAbort("файл: " + fileName, status);
            }
        }

        private void lvSubsidyFileNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvFileNames.SelectedItems.Count > 0)
            {
                DataRow dataRow = (DataRow)lvFileNames.SelectedItems[0].Tag;
                // The item's Tag holds the DataRow that FillSubsidyFiles attached, which is where
                // import_date comes from.
                DateTime transactionDate = Convert.ToDateTime(dataRow["import_date"].ToString());

                btnSubsidyFileDelete.Enabled =
                btnSubsidyFileLoadFromDb.Enabled = lvFileNames.SelectedItems.Count > 0 && transactionDate > _presenter.GetSettingService.GetLastChargeDate;
                btnSubsidyExportFromBd.Enabled = lvFileNames.SelectedItems.Count > 0;

                StateSubsidyFileEdit(true);
            }
            else
            {
                StateSubsidyFileEdit(false);
            }
        }
        /// <summary>
        /// Lists stored files from GetSubsidyFiles: all of them when rbAll is checked, otherwise
        /// only those whose filedate falls in the current year. Each item's Tag keeps its DataRow
        /// for the selection, export and load handlers to read back. A refresh drops any selection,
        /// so delete and load are disabled.
        /// </summary>
        private void FillSubsidyFiles()
        {
            Cursor.Current = Cursors.WaitCursor;
            lvFileNames.Items.Clear();

            DataTable table = _presenter.GetBankService.GetSubsidyFiles();

            foreach (DataRow dataRow in table.Rows)
            {
                // DateTime.Parse uses the current culture; a filedate that does not parse throws
                // out of this method.
                DateTime fileDate = DateTime.Parse(dataRow["filedate"].ToString());

                if (rbAll.Checked || ((rbCurrentYear.Checked && Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.InCurrentYear(fileDate))))
                {
                    ListViewItem item = new ListViewItem(dataRow["filename"].ToString());
                    item.SubItems.Add(dataRow["filedate"].ToString());
                    item.SubItems.Add(dataRow["countrow"].ToString());
                    item.SubItems.Add(dataRow["import_date"].ToString());
                    item.Tag = dataRow;
                    lvFileNames.Items.Add(item);
                }
            }
            btnSubsidyFileDelete.Enabled = false;
            btnSubsidyFileLoadFromDb.Enabled = false;
            Cursor.Current = Cursors.Default;
        }

        private void btnFileNamesUpdate_Click(object sender, EventArgs e)
        {
            FillSubsidyFiles();
        }

        /// <summary>
        /// The linking controls on the first tab are enabled and disabled together;
        /// lvSubsidy_SelectedIndexChanged enables them only when a saved row is selected.
        /// </summary>
        private void StateSubsidyEdit(bool enabled)
        {
            accountPicker1.Enabled = enabled;
            btnSubsidy2AccountLink.Enabled = enabled;
            btnSubsidy2AccountUnLink.Enabled = enabled;
            btnSubsidy2AccountNext.Enabled = enabled;
        }
        private void StateSubsidyServiceEdit(bool enabled)
        {
            cbService.Enabled = enabled;
            btnSubsidyServicesLink.Enabled = enabled;
            btnSubsidyServicesUnLink.Enabled = enabled;
            btnSubsidyServiceNext.Enabled = enabled;
        }
        private void StateSubsidyFileEdit(bool enabled)
        {
            btnSubsidyFileDelete.Enabled = enabled;
            btnSubsidyFileLoadFromDb.Enabled = enabled;
        }

        /// <summary>
        /// Loads the selected row into _subsidy and the detail boxes. A linked row puts its stored
        /// account into the picker; an unlinked row asks the picker to look up the imported account
        /// number. With no selection, _subsidy becomes a fresh Subsidy, which disables the linking
        /// controls below.
        /// </summary>
        private void lvSubsidy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSubsidy.SelectedItems.Count > 0)
            {
                try
                {
                    _subsidy = (Subsidy)lvSubsidy.SelectedItems[0].Tag;
                    tbSubsidyLchet.Text = _subsidy.Lchet;
                    tbSubsidyAddress.Text = _subsidy.ImportAdress;

                    ListViewItem lvi = lvSubsidy.SelectedItems[0];
                    if (lvi.BackColor == ColorRelationship) accountPicker1.AccountFullNumber = _subsidy.AccountFullNumber;
                    else accountPicker1.SetByFullNumberId = tbSubsidyLchet.Text;
                }
                catch (Exception mess)
                {
                    Informant.ShowError(mess);
                }
            }
            else
            {
                tbSubsidyLchet.Text = string.Empty;
                tbSubsidyAddress.Text = string.Empty;
                accountPicker1.SelectDefaultAddress();
                _subsidy = new Subsidy();
            }

            StateSubsidyEdit(!_subsidy.IsNew);
        }

        /// <summary>
        /// The folder dialog opens at the current text of the export folder box.
        /// </summary>
        private void btnChangeDirSFileName_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = tbFileNamePathExport.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                tbFileNamePathExport.Text = folderBrowserDialog.SelectedPath;
        }
        /// <summary>
        /// Writes the stored rows of a file to a DBF in the export folder under the same file name.
        /// From btnSubsidyExportFromBd, the name and date come from the selected stored file; from
        /// btnSubsidyExport, they come from the last chosen or loaded file. The checks run in order
        /// and stop at the first failure: the folder exists, a file is named, the operator
        /// confirms, and _fileInfo is set.
        /// </summary>
        private void btnSubsidyExport_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Name == btnSubsidyExportFromBd.Name && lvFileNames.SelectedItems.Count > 0)
            {
                DataRow dataRow = (DataRow)lvFileNames.SelectedItems[0].Tag;
                _fileName = dataRow["filename"].ToString();
                _fileInfo = new FileInfo(_fileName);
                // Convert.ToDateTime parses the stored filedate text with the current culture.
                _fileDate = Convert.ToDateTime(dataRow["filedate"].ToString());
                tbFileNamePathImport.Text = _fileName;
            }

            if (!Directory.Exists(tbFileNamePathExport.Text))
            {
                MessageBoxConstant.ExportToFileAbort(String.Format("Не выбрана {0}", labelExportPath.Text));
                return;
            }
            if (tbFileNamePathImport.Text.Length < 1)
            {
                MessageBoxConstant.ExportToFileAbort("Не выбран файл");
                return;
            }
            if (!MessageBoxConstant.ExportToFileConfirm(tbFileNamePathImport.Text))
            {
                return;
            }
            if (_fileInfo == null)
            {
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The output path is the export folder, a backslash and the imported file's name,
                // so the written file reuses that name.
                var fileName = tbFileNamePathExport.Text + @"\" + _fileInfo.Name;
                DbfObject dbfFile = new DbfObject(fileName);

                // заголовок dbf файла
                DbfHeaderItem fLS = new DbfHeaderItem(DbfFieldType.DbfChar, "LS", 50, 0);
                // The 21 fields are declared in a fixed order, and each row below reads the export
                // table by position 0 to 20 in that same order, so the query's column order must
                // match this list.
                DbfHeaderItem fNP = new DbfHeaderItem(DbfFieldType.DbfChar, "NP", 75, 0);
                DbfHeaderItem fUL = new DbfHeaderItem(DbfFieldType.DbfChar, "UL", 100, 0);
                DbfHeaderItem fDOM = new DbfHeaderItem(DbfFieldType.DbfChar, "DOM", 10, 0);
                DbfHeaderItem fKOR = new DbfHeaderItem(DbfFieldType.DbfChar, "KOR", 10, 0);
                DbfHeaderItem fKV = new DbfHeaderItem(DbfFieldType.DbfChar, "KV", 10, 0);
                DbfHeaderItem fKOM = new DbfHeaderItem(DbfFieldType.DbfChar, "KOM", 10, 0);
                DbfHeaderItem fGKU = new DbfHeaderItem(DbfFieldType.DbfChar, "GKU", 150, 0);
                DbfHeaderItem fPL = new DbfHeaderItem(DbfFieldType.DbfNumerical, "PL", 6, 2);
                DbfHeaderItem fKOLP = new DbfHeaderItem(DbfFieldType.DbfNumerical, "KOLP", 11, 2);
                DbfHeaderItem fNORM = new DbfHeaderItem(DbfFieldType.DbfNumerical, "NORM", 12, 8);
                DbfHeaderItem fFAKTP = new DbfHeaderItem(DbfFieldType.DbfNumerical, "FAKTP", 12, 8);
                DbfHeaderItem fFAKTPER = new DbfHeaderItem(DbfFieldType.DbfNumerical, "FAKTPER", 12, 8);
                DbfHeaderItem fTARIF = new DbfHeaderItem(DbfFieldType.DbfNumerical, "TARIF", 7, 4);
                DbfHeaderItem fDATEP = new DbfHeaderItem(DbfFieldType.DbfDate, "DATEP", 8, 0);
                DbfHeaderItem fPRIZN = new DbfHeaderItem(DbfFieldType.DbfNumerical, "PRIZN", 11, 0);
                DbfHeaderItem fPRIM = new DbfHeaderItem(DbfFieldType.DbfChar, "PRIM", 200, 0);
                DbfHeaderItem fPKU = new DbfHeaderItem(DbfFieldType.DbfChar, "PKU", 20, 0);
                DbfHeaderItem fMESD = new DbfHeaderItem(DbfFieldType.DbfNumerical, "MESD", 11, 0);
                DbfHeaderItem fRESTRDOLG = new DbfHeaderItem(DbfFieldType.DbfNumerical, "RESTRDOLG", 11, 0);
                DbfHeaderItem fKODTEROTDE = new DbfHeaderItem(DbfFieldType.DbfChar, "KODTEROTDE", 2, 0);

                dbfFile.HeaderItems.Add(fLS);
                dbfFile.HeaderItems.Add(fNP);
                dbfFile.HeaderItems.Add(fUL);
                dbfFile.HeaderItems.Add(fDOM);
                dbfFile.HeaderItems.Add(fKOR);
                dbfFile.HeaderItems.Add(fKV);
                dbfFile.HeaderItems.Add(fKOM);
                dbfFile.HeaderItems.Add(fGKU);
                dbfFile.HeaderItems.Add(fPL);
                dbfFile.HeaderItems.Add(fKOLP);
                dbfFile.HeaderItems.Add(fNORM);
                dbfFile.HeaderItems.Add(fFAKTP);
                dbfFile.HeaderItems.Add(fFAKTPER);
                dbfFile.HeaderItems.Add(fTARIF);
                dbfFile.HeaderItems.Add(fDATEP);
                dbfFile.HeaderItems.Add(fPRIZN);
                dbfFile.HeaderItems.Add(fPRIM);
                dbfFile.HeaderItems.Add(fPKU);
                dbfFile.HeaderItems.Add(fMESD);
                dbfFile.HeaderItems.Add(fRESTRDOLG);
                dbfFile.HeaderItems.Add(fKODTEROTDE);

                // GetSubsidy4Export receives the file name, its month and the current time.
                DataTable table = _presenter.GetBankService.GetSubsidy4Export(_fileInfo.Name, _fileDate, DateTime.Now);

                foreach (DataRow dr in table.Rows)
                {
                    //заполнение строки dbf файла
                    DbfFieldItem fLSValue = new DbfFieldItem() { Value = dr[0], Type = fLS };
                    DbfFieldItem fNPValue = new DbfFieldItem() { Value = dr[1], Type = fNP };
                    DbfFieldItem fULValue = new DbfFieldItem() { Value = dr[2], Type = fUL };
                    DbfFieldItem fDOMValue = new DbfFieldItem() { Value = dr[3], Type = fDOM };
                    DbfFieldItem fKORValue = new DbfFieldItem() { Value = dr[4], Type = fKOR };
                    DbfFieldItem fKVValue = new DbfFieldItem() { Value = dr[5], Type = fKV };
                    DbfFieldItem fKOMValue = new DbfFieldItem() { Value = dr[6], Type = fKOM };
                    DbfFieldItem fGKUValue = new DbfFieldItem() { Value = dr[7], Type = fGKU };
                    DbfFieldItem fPLValue = new DbfFieldItem() { Value = dr[8], Type = fPL };
                    DbfFieldItem fKOLPValue = new DbfFieldItem() { Value = dr[9], Type = fKOLP };
                    DbfFieldItem fNORMValue = new DbfFieldItem() { Value = dr[10], Type = fNORM };
                    DbfFieldItem fFAKTPValue = new DbfFieldItem() { Value = dr[11], Type = fFAKTP };
                    DbfFieldItem fFAKTPERValue = new DbfFieldItem() { Value = dr[12], Type = fFAKTPER };
                    DbfFieldItem fTARIFValue = new DbfFieldItem() { Value = dr[13], Type = fTARIF };
                    DbfFieldItem fDATEPValue = new DbfFieldItem() { Value = dr[14], Type = fDATEP };
                    // PRIZN reads position ColumnIndex4AccountId, which is 15, the same position
                    // its place in the field order gives.
                    DbfFieldItem fPRIZNValue = new DbfFieldItem() { Value = dr[ColumnIndex4AccountId], Type = fPRIZN };
                    DbfFieldItem fPRIMValue = new DbfFieldItem() { Value = dr[16], Type = fPRIM };
                    DbfFieldItem fPKUValue = new DbfFieldItem() { Value = dr[17], Type = fPKU };
                    DbfFieldItem fMESDValue = new DbfFieldItem() { Value = dr[18], Type = fMESD };
                    DbfFieldItem fRESTRDOLGValue = new DbfFieldItem() { Value = dr[19], Type = fRESTRDOLG };
                    DbfFieldItem fKODTEROTDEValue = new DbfFieldItem() { Value = dr[20], Type = fKODTEROTDE };

                    DbfRowItem rowItem = new DbfRowItem();

                    rowItem.Fields.Add(fLSValue);
                    rowItem.Fields.Add(fNPValue);
                    rowItem.Fields.Add(fULValue);
                    rowItem.Fields.Add(fDOMValue);
                    rowItem.Fields.Add(fKORValue);
                    rowItem.Fields.Add(fKVValue);
                    rowItem.Fields.Add(fKOMValue);
                    rowItem.Fields.Add(fGKUValue);
                    rowItem.Fields.Add(fPLValue);
                    rowItem.Fields.Add(fKOLPValue);
                    rowItem.Fields.Add(fNORMValue);
                    rowItem.Fields.Add(fFAKTPValue);
                    rowItem.Fields.Add(fFAKTPERValue);
                    rowItem.Fields.Add(fTARIFValue);
                    rowItem.Fields.Add(fDATEPValue);
                    rowItem.Fields.Add(fPRIZNValue);
                    rowItem.Fields.Add(fPRIMValue);
                    rowItem.Fields.Add(fPKUValue);
                    rowItem.Fields.Add(fMESDValue);
                    rowItem.Fields.Add(fRESTRDOLGValue);
                    rowItem.Fields.Add(fKODTEROTDEValue);

                    dbfFile.RowItems.Add(rowItem);
                }

                // запись в dbf файл
                dbfFile.Save();
                
                //Log the event
                _presenter.GetSettingService.LogEvents(OsznSocialSubsidyExportEventName, new AccountFullNumber());

                Cursor.Current = Cursors.Default;
                MessageBoxConstant.ExportToFileComplete(fileName);
            }
            catch (Exception exception)
            {
                // Any failure while building or saving the file is shown as an export abort.
                MessageBoxConstant.ExportToFileAbort(exception.Message);
            }
        }


        /// <summary>
        /// After confirmation, reloads a stored file into the working lists. Its rows go to
        /// lvSubsidy, and _fileName, _fileInfo and _fileDate take the stored values, so a later
        /// export uses them. The unmapped list is emptied, so the mappings tab shows only stored
        /// mappings.
        /// </summary>
        private void btnSubsidyFileLoadFromDb_Click(object sender, EventArgs e)
        {
            if (lvFileNames.SelectedItems.Count > 0 && MessageBoxConstant.LoadFileConfirm("субсидии " + lvFileNames.SelectedItems[0].SubItems[0].Text))
            {
                Cursor.Current = Cursors.WaitCursor;

                DataRow dataRow = (DataRow)lvFileNames.SelectedItems[0].Tag;
                _fileName = dataRow["filename"].ToString();
                _fileInfo = new FileInfo(_fileName);
                _fileDate = Convert.ToDateTime(dataRow["filedate"].ToString());

                _subsidies = _presenter.GetBankService.GetSubsidyByFile(_fileName);
                FillSubsidy();

                List<string> gkuList = new List<string>();
                notRelationship4ServiceName = new List<string>();
                _subsidyServices = _presenter.GetBankService.GetSubsidyServices();
                foreach (Subsidy subsidy in _subsidies)
                {
                    string serviceName = subsidy.SubsidyService.ServiceName;
                    if (!gkuList.Contains(serviceName))
                    {
                        gkuList.Add(serviceName);
                    }
                }

                FillSubsidyServices();

                tbFileNamePathImport.Text = _fileName;
                dtReportMonth.Value = _fileDate;

                DisplayStatusRows();

                MessageBoxConstant.ExportFromDataBaseComplete();

                tcSubsidyCharge.SelectTab(0);

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same wrap-once scan as btnSubsidy2AccountNext_Click, here looking for the first row
        /// after the selection whose second column, our service, is empty.
        /// </summary>
        private void btnSubsidyServiceNext_Click(object sender, EventArgs e)
        {
            int i = lvSubsidyServices.SelectedItems.Count > 0 ? lvSubsidyServices.SelectedItems[0].Index + 1 : 0;

            i = lvSubsidyServices.Items.Count == i ? 0 : i;
            for (; i < lvSubsidyServices.Items.Count; i++)
            {
                if (string.IsNullOrEmpty(lvSubsidyServices.Items[i].SubItems[1].Text))
                {
                    lvSubsidyServices.Items[i].Selected = true;
                    lvSubsidyServices.EnsureVisible(i);
                    cbService.Focus();
                    return;
                }
            }
            btnChangeDirSFileName.Focus();
        }

        /// <summary>
        /// Pressing Enter in the combo only moves focus to the link button; it does not link.
        /// </summary>
        private void cbService_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnSubsidyServicesLink.Focus();
        }

        private void btnSubsidyImportDo_Click(object sender, EventArgs e)
        {
            ImportSubsidy();
        }

        private void btnSubsidyImportDoNewMethod_Click(object sender, EventArgs e)
        {
            ImportSubsidyNewMethod();
        }

        private void bntHelpTitle_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Льготники", String.Format("Льготники - особая группа граждан, которые имеют право на компенсацию коммунальных услуг{0}{0}" +
                                                                          "На данный момент возможны два варианта обработки данных:{0}" +
                                                                          "старый и новый (более быстрый, но первое время, пожалуйста, проверйте по возможности отсутствие ошибок)",
                                                                          Environment.NewLine));
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion

        #region Dispose method

        /// <summary>
        /// The presenter is disposed together with the view's designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Dependency properties

        /// <summary>
        /// Setter-only injection point. ObjectBuilder creates a new presenter here, and the setter
        /// gives it a back-reference to this view.
        /// </summary>
        [CreateNew]
        public ExchangeSocialSubsidyViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion

        /// <summary>
        /// Row back colors record link state in lvSubsidy: ColorRelationship marks rows tied to an
        /// account and ColorEmpty marks the rest. The counts, the Next scan and the focus handlers
        /// all read these colors.
        /// </summary>
        private static readonly Color ColorRelationship = Color.White;
        private static readonly Color ColorEmpty = Color.Pink;

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private Button button1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private Label label3;
        private DateTimePicker dtReportMonth;
        private Label labelFilePath;
        private Button btnSubsidyImport;
        private Label labelTitle;
        private TextBox tbFileNamePathImport;
        private TabControl tcSubsidyCharge;
        private TabPage tpSocPaymentLoad;
        private ListView lvSubsidy;
        private ColumnHeader chLchet;
        private ColumnHeader AccountId;
        private Button btnSubsidy2AccountNext;
        private Label label6;
        private TextBox tbSubsidyLchet;
        private TextBox tbSubsidyAddress;
        private Label labelRelationCount;
        private AccountPicker accountPicker1;
        private Button btnSubsidy2AccountUnLink;
        private Label label7;
        private Button btnSubsidy2AccountLink;
        private TabPage tpSocPaymentWays;
        private Button btnSubsidyServicesLink;
        private ListView lvSubsidyServices;
        private ColumnHeader chImportServiceName;
        private ColumnHeader chServce;
        private TabPage tabPageDelete;
        private Button btnFileNamesUpdate;
        private RadioButton rbCurrentYear;
        private RadioButton rbAll;
        private ListView lvFileNames;
        private ColumnHeader columnHeaderFileName;
        private ColumnHeader columnHeaderMonth;
        private ColumnHeader columnHeaderCountRow;
        private ColumnHeader columnHeaderTransactionDate;
        private Button btnSubsidyFileDelete;
        private Label label1;
        private Label labelService;
        private ComboBox cbService;
        private TextBox tbImportServiceName;
        private Button btnSubsidyServicesUnLink;
        private ColumnHeader chImportPlace;
        private ColumnHeader chImportStreet;
        private ColumnHeader chImportHouse;
        private ColumnHeader chImportCorpus;
        private ColumnHeader chImportFlat;
        private ColumnHeader chSubsidy_id;
        private ColumnHeader chImportService;
        private ColumnHeader chService;
        private ColumnHeader chMonth;
        private ColumnHeader chPku;
        private ColumnHeader chKodterotde;
        private ColumnHeader chRowindex;
        private ColumnHeader chFilename;
        private ColumnHeader chFiledate;
        private Label labelExportPath;
        private TextBox tbFileNamePathExport;
        private Button btnChangeDirSFileName;
        private Button btnSubsidyFileLoadFromDb;
        private Button btnSubsidyServiceNext;
        private Button btnSubsidyImportDo;
        private ColumnHeader chImportRoom;
        private Button btnSubsidyExport;
        private Button btnSubsidyExportFromBd;
        private Button bntHelpTitle;
        private Button btnSubsidyServicesLinkUpdate;
        private Button btHide;
        private Button btnSubsidyImportDoNewMethod;

        /// <summary>
        /// Builds and lays out the controls. btnSubsidyServicesLink and
        /// btnSubsidyServicesLinkUpdate share one Click handler, as do btnSubsidyExport and
        /// btnSubsidyExportFromBd; each handler tells its buttons apart by Name. The lvSubsidy
        /// column order set here is the order in which FillSubsidy writes sub-items.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.label3 = new Label();
            this.dtReportMonth = new DateTimePicker();
            this.labelFilePath = new Label();
            this.btnSubsidyImport = new Button();
            this.labelTitle = new Label();
            this.tbFileNamePathImport = new TextBox();
            this.tcSubsidyCharge = new TabControl();
            this.tpSocPaymentLoad = new TabPage();
            this.btnSubsidyExport = new Button();
            this.lvSubsidy = new ListView();
            this.chLchet = new ColumnHeader();
            this.chImportPlace = new ColumnHeader();
            this.chImportStreet = new ColumnHeader();
            this.chImportHouse = new ColumnHeader();
            this.chImportCorpus = new ColumnHeader();
            this.chImportFlat = new ColumnHeader();
            this.chImportRoom = new ColumnHeader();
            this.chImportService = new ColumnHeader();
            this.chService = new ColumnHeader();
            this.chMonth = new ColumnHeader();
            this.chPku = new ColumnHeader();
            this.chKodterotde = new ColumnHeader();
            this.chRowindex = new ColumnHeader();
            this.chFilename = new ColumnHeader();
            this.chFiledate = new ColumnHeader();
            this.chSubsidy_id = new ColumnHeader();
            this.AccountId = new ColumnHeader();
            this.btnSubsidy2AccountNext = new Button();
            this.label6 = new Label();
            this.tbSubsidyLchet = new TextBox();
            this.tbSubsidyAddress = new TextBox();
            this.labelRelationCount = new Label();
            this.accountPicker1 = new AccountPicker();
            this.btnSubsidy2AccountUnLink = new Button();
            this.label7 = new Label();
            this.btnSubsidy2AccountLink = new Button();
            this.tpSocPaymentWays = new TabPage();
            this.btnSubsidyServicesLinkUpdate = new Button();
            this.btnSubsidyServiceNext = new Button();
            this.btnSubsidyServicesUnLink = new Button();
            this.tbImportServiceName = new TextBox();
            this.label1 = new Label();
            this.labelService = new Label();
            this.cbService = new ComboBox();
            this.btnSubsidyServicesLink = new Button();
            this.lvSubsidyServices = new ListView();
            this.chImportServiceName = new ColumnHeader();
            this.chServce = new ColumnHeader();
            this.tabPageDelete = new TabPage();
            this.btnSubsidyExportFromBd = new Button();
            this.btnSubsidyFileLoadFromDb = new Button();
            this.btnFileNamesUpdate = new Button();
            this.rbCurrentYear = new RadioButton();
            this.rbAll = new RadioButton();
            this.lvFileNames = new ListView();
            this.columnHeaderFileName = new ColumnHeader();
            this.columnHeaderMonth = new ColumnHeader();
            this.columnHeaderCountRow = new ColumnHeader();
            this.columnHeaderTransactionDate = new ColumnHeader();
            this.btnSubsidyFileDelete = new Button();
            this.labelExportPath = new Label();
            this.tbFileNamePathExport = new TextBox();
            this.btnChangeDirSFileName = new Button();
            this.btnSubsidyImportDo = new Button();
            this.bntHelpTitle = new Button();
            this.btHide = new Button();
            this.btnSubsidyImportDoNewMethod = new Button();
            this.tcSubsidyCharge.SuspendLayout();
            this.tpSocPaymentLoad.SuspendLayout();
            this.tpSocPaymentWays.SuspendLayout();
            this.tabPageDelete.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.Location = new Point(362, 53);
            this.button1.Name = "button1";
            this.button1.Size = new Size(92, 23);
            this.button1.TabIndex = 45;
            this.button1.Text = "Сформировать";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(16, 36);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(250, 17);
            this.radioButton1.TabIndex = 47;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "сводный (с выбранного месяца по текущий)";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(16, 13);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(72, 17);
            this.radioButton2.TabIndex = 46;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "за месяц";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // reportViewer1
            // 
            this.reportViewer1.AutoSize = true;
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.Fine001.rdlc";
            this.reportViewer1.Location = new Point(3, 82);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(806, 256);
            this.reportViewer1.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(95, 61);
            this.label3.Name = "label3";
            this.label3.Size = new Size(92, 13);
            this.label3.TabIndex = 64;
            this.label3.Text = "Найденная дата:";
            // 
            // dtReportMonth
            // 
            this.dtReportMonth.CustomFormat = "MMMM yyyy";
            this.dtReportMonth.Enabled = false;
            this.dtReportMonth.Format = DateTimePickerFormat.Custom;
            this.dtReportMonth.Location = new Point(191, 57);
            this.dtReportMonth.Name = "dtReportMonth";
            this.dtReportMonth.ShowUpDown = true;
            this.dtReportMonth.Size = new Size(121, 20);
            this.dtReportMonth.TabIndex = 63;
            this.dtReportMonth.Value = new DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // labelFilePath
            // 
            this.labelFilePath.AutoSize = true;
            this.labelFilePath.Location = new Point(82, 34);
            this.labelFilePath.Name = "labelFilePath";
            this.labelFilePath.Size = new Size(108, 13);
            this.labelFilePath.TabIndex = 61;
            this.labelFilePath.Text = "Загруженный файл:";
            // 
            // btnSubsidyImport
            // 
            this.btnSubsidyImport.Location = new Point(5, 29);
            this.btnSubsidyImport.Name = "btnSubsidyImport";
            this.btnSubsidyImport.Size = new Size(76, 23);
            this.btnSubsidyImport.TabIndex = 58;
            this.btnSubsidyImport.Text = "Загрузить";
            this.btnSubsidyImport.UseVisualStyleBackColor = true;
            this.btnSubsidyImport.Click += new EventHandler(this.btnSubsidyImport_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = Color.Navy;
            this.labelTitle.Location = new Point(6, 4);
            this.labelTitle.Margin = new Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(193, 22);
            this.labelTitle.TabIndex = 60;
            this.labelTitle.Text = "Льготники с 10.2015 ";
            // 
            // tbFileNamePathImport
            // 
            this.tbFileNamePathImport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbFileNamePathImport.Location = new Point(191, 31);
            this.tbFileNamePathImport.Name = "tbFileNamePathImport";
            this.tbFileNamePathImport.ReadOnly = true;
            this.tbFileNamePathImport.Size = new Size(632, 20);
            this.tbFileNamePathImport.TabIndex = 59;
            // 
            // tcSubsidyCharge
            // 
            this.tcSubsidyCharge.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tcSubsidyCharge.Controls.Add(this.tpSocPaymentLoad);
            this.tcSubsidyCharge.Controls.Add(this.tpSocPaymentWays);
            this.tcSubsidyCharge.Controls.Add(this.tabPageDelete);
            this.tcSubsidyCharge.Location = new Point(3, 116);
            this.tcSubsidyCharge.Name = "tcSubsidyCharge";
            this.tcSubsidyCharge.SelectedIndex = 0;
            this.tcSubsidyCharge.Size = new Size(825, 397);
            this.tcSubsidyCharge.TabIndex = 67;
            // 
            // tpSocPaymentLoad
            // 
            this.tpSocPaymentLoad.Controls.Add(this.btnSubsidyExport);
            this.tpSocPaymentLoad.Controls.Add(this.lvSubsidy);
            this.tpSocPaymentLoad.Controls.Add(this.btnSubsidy2AccountNext);
            this.tpSocPaymentLoad.Controls.Add(this.label6);
            this.tpSocPaymentLoad.Controls.Add(this.tbSubsidyLchet);
            this.tpSocPaymentLoad.Controls.Add(this.tbSubsidyAddress);
            this.tpSocPaymentLoad.Controls.Add(this.labelRelationCount);
            this.tpSocPaymentLoad.Controls.Add(this.accountPicker1);
            this.tpSocPaymentLoad.Controls.Add(this.btnSubsidy2AccountUnLink);
            this.tpSocPaymentLoad.Controls.Add(this.label7);
            this.tpSocPaymentLoad.Controls.Add(this.btnSubsidy2AccountLink);
            this.tpSocPaymentLoad.Location = new Point(4, 22);
            this.tpSocPaymentLoad.Name = "tpSocPaymentLoad";
            this.tpSocPaymentLoad.Padding = new Padding(3);
            this.tpSocPaymentLoad.Size = new Size(817, 371);
            this.tpSocPaymentLoad.TabIndex = 1;
            this.tpSocPaymentLoad.Text = "Обработка назначеных из загруженного файла";
            this.tpSocPaymentLoad.UseVisualStyleBackColor = true;
            // 
            // btnSubsidyExport
            // 
            this.btnSubsidyExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSubsidyExport.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnSubsidyExport.Location = new Point(676, 340);
            this.btnSubsidyExport.Name = "btnSubsidyExport";
            this.btnSubsidyExport.Size = new Size(132, 23);
            this.btnSubsidyExport.TabIndex = 75;
            this.btnSubsidyExport.Text = "Выгрузить";
            this.btnSubsidyExport.UseVisualStyleBackColor = true;
            this.btnSubsidyExport.Click += new EventHandler(this.btnSubsidyExport_Click);
            // 
            // lvSubsidy
            // 
            this.lvSubsidy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvSubsidy.Columns.AddRange(new ColumnHeader[] {
            this.chLchet,
            this.chImportPlace,
            this.chImportStreet,
            this.chImportHouse,
            this.chImportCorpus,
            this.chImportFlat,
            this.chImportRoom,
            this.chImportService,
            this.chService,
            this.chMonth,
            this.chPku,
            this.chKodterotde,
            this.chRowindex,
            this.chFilename,
            this.chFiledate,
            this.chSubsidy_id,
            this.AccountId});
            this.lvSubsidy.FullRowSelect = true;
            this.lvSubsidy.GridLines = true;
            this.lvSubsidy.HideSelection = false;
            this.lvSubsidy.Location = new Point(3, 7);
            this.lvSubsidy.MultiSelect = false;
            this.lvSubsidy.Name = "lvSubsidy";
            this.lvSubsidy.Size = new Size(805, 270);
            this.lvSubsidy.TabIndex = 1;
            this.lvSubsidy.UseCompatibleStateImageBehavior = false;
            this.lvSubsidy.View = System.Windows.Forms.View.Details;
            this.lvSubsidy.SelectedIndexChanged += new EventHandler(this.lvSubsidy_SelectedIndexChanged);
            // 
            // chLchet
            // 
            this.chLchet.Text = "Полученный лс";
            this.chLchet.Width = 100;
            // 
            // chImportPlace
            // 
            this.chImportPlace.Text = "Населен. пункт";
            this.chImportPlace.Width = 150;
            // 
            // chImportStreet
            // 
            this.chImportStreet.Text = "Улица";
            this.chImportStreet.Width = 150;
            // 
            // chImportHouse
            // 
            this.chImportHouse.Text = "Дом";
            this.chImportHouse.Width = 50;
            // 
            // chImportCorpus
            // 
            this.chImportCorpus.Text = "Корпус";
            this.chImportCorpus.Width = 40;
            // 
            // chImportFlat
            // 
            this.chImportFlat.Text = "Кв.";
            this.chImportFlat.Width = 40;
            // 
            // chImportRoom
            // 
            this.chImportRoom.Text = "Ком.";
            this.chImportRoom.Width = 45;
            // 
            // chImportService
            // 
            this.chImportService.Text = "Импорт. услуга";
            this.chImportService.Width = 150;
            // 
            // chService
            // 
            this.chService.Text = "Услуга";
            this.chService.Width = 120;
            // 
            // chMonth
            // 
            this.chMonth.Text = "Месяц";
            // 
            // chPku
            // 
            this.chPku.Text = "PKU";
            // 
            // chKodterotde
            // 
            this.chKodterotde.Text = "Код отдел.";
            this.chKodterotde.Width = 30;
            // 
            // chRowindex
            // 
            this.chRowindex.Text = "Номер строки";
            this.chRowindex.Width = 30;
            // 
            // chFilename
            // 
            this.chFilename.Text = "Название файла";
            this.chFilename.Width = 100;
            // 
            // chFiledate
            // 
            this.chFiledate.Text = "Дата файла";
            // 
            // chSubsidy_id
            // 
            this.chSubsidy_id.Text = "subsidy_id";
            // 
            // AccountId
            // 
            this.AccountId.Text = "AccountID";
            // 
            // btnSubsidy2AccountNext
            // 
            this.btnSubsidy2AccountNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSubsidy2AccountNext.Location = new Point(286, 340);
            this.btnSubsidy2AccountNext.Name = "btnSubsidy2AccountNext";
            this.btnSubsidy2AccountNext.Size = new Size(100, 23);
            this.btnSubsidy2AccountNext.TabIndex = 32;
            this.btnSubsidy2AccountNext.Text = "Следующий";
            this.btnSubsidy2AccountNext.UseVisualStyleBackColor = true;
            this.btnSubsidy2AccountNext.Click += new EventHandler(this.btnSubsidy2AccountNext_Click);
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(7, 286);
            this.label6.Name = "label6";
            this.label6.Size = new Size(126, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "Данные от соцзащиты:";
            // 
            // tbSubsidyLchet
            // 
            this.tbSubsidyLchet.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbSubsidyLchet.Location = new Point(146, 283);
            this.tbSubsidyLchet.Name = "tbSubsidyLchet";
            this.tbSubsidyLchet.ReadOnly = true;
            this.tbSubsidyLchet.Size = new Size(123, 20);
            this.tbSubsidyLchet.TabIndex = 24;
            // 
            // tbSubsidyAddress
            // 
            this.tbSubsidyAddress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbSubsidyAddress.Location = new Point(275, 283);
            this.tbSubsidyAddress.Name = "tbSubsidyAddress";
            this.tbSubsidyAddress.ReadOnly = true;
            this.tbSubsidyAddress.Size = new Size(533, 20);
            this.tbSubsidyAddress.TabIndex = 27;
            // 
            // labelRelationCount
            // 
            this.labelRelationCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelRelationCount.AutoSize = true;
            this.labelRelationCount.Location = new Point(404, 345);
            this.labelRelationCount.Name = "labelRelationCount";
            this.labelRelationCount.Size = new Size(122, 13);
            this.labelRelationCount.TabIndex = 33;
            this.labelRelationCount.Text = "Несвязанных лицевых";
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsImportedNumberVisible = true;
            this.accountPicker1.Location = new Point(121, 309);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new Size(690, 23);
            this.accountPicker1.TabIndex = 28;
            // 
            // btnSubsidy2AccountUnLink
            // 
            this.btnSubsidy2AccountUnLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSubsidy2AccountUnLink.Location = new Point(155, 340);
            this.btnSubsidy2AccountUnLink.Name = "btnSubsidy2AccountUnLink";
            this.btnSubsidy2AccountUnLink.Size = new Size(120, 23);
            this.btnSubsidy2AccountUnLink.TabIndex = 33;
            this.btnSubsidy2AccountUnLink.Text = "Удалить связь";
            this.btnSubsidy2AccountUnLink.UseVisualStyleBackColor = true;
            this.btnSubsidy2AccountUnLink.Click += new EventHandler(this.btnSubsidy2AccountUnLink_Click);
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(7, 313);
            this.label7.Name = "label7";
            this.label7.Size = new Size(114, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "Поиск соответствия:";
            // 
            // btnSubsidy2AccountLink
            // 
            this.btnSubsidy2AccountLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSubsidy2AccountLink.Location = new Point(9, 340);
            this.btnSubsidy2AccountLink.Name = "btnSubsidy2AccountLink";
            this.btnSubsidy2AccountLink.Size = new Size(140, 23);
            this.btnSubsidy2AccountLink.TabIndex = 30;
            this.btnSubsidy2AccountLink.Text = "Связать выбранный л/с";
            this.btnSubsidy2AccountLink.UseVisualStyleBackColor = true;
            this.btnSubsidy2AccountLink.Click += new EventHandler(this.btnSubsidy2AccountLink_Click);
            // 
            // tpSocPaymentWays
            // 
            this.tpSocPaymentWays.Controls.Add(this.btnSubsidyServicesLinkUpdate);
            this.tpSocPaymentWays.Controls.Add(this.btnSubsidyServiceNext);
            this.tpSocPaymentWays.Controls.Add(this.btnSubsidyServicesUnLink);
            this.tpSocPaymentWays.Controls.Add(this.tbImportServiceName);
            this.tpSocPaymentWays.Controls.Add(this.label1);
            this.tpSocPaymentWays.Controls.Add(this.labelService);
            this.tpSocPaymentWays.Controls.Add(this.cbService);
            this.tpSocPaymentWays.Controls.Add(this.btnSubsidyServicesLink);
            this.tpSocPaymentWays.Controls.Add(this.lvSubsidyServices);
            this.tpSocPaymentWays.Location = new Point(4, 22);
            this.tpSocPaymentWays.Name = "tpSocPaymentWays";
            this.tpSocPaymentWays.Padding = new Padding(3);
            this.tpSocPaymentWays.Size = new Size(817, 371);
            this.tpSocPaymentWays.TabIndex = 0;
            this.tpSocPaymentWays.Text = "Настройки";
            this.tpSocPaymentWays.UseVisualStyleBackColor = true;
            // 
            // btnSubsidyServicesLinkUpdate
            // 
            this.btnSubsidyServicesLinkUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSubsidyServicesLinkUpdate.Location = new Point(175, 345);
            this.btnSubsidyServicesLinkUpdate.Name = "btnSubsidyServicesLinkUpdate";
            this.btnSubsidyServicesLinkUpdate.Size = new Size(311, 23);
            this.btnSubsidyServicesLinkUpdate.TabIndex = 63;
            this.btnSubsidyServicesLinkUpdate.Text = "Добавить новую связь (услуга из файла и наша услуга)";
            this.btnSubsidyServicesLinkUpdate.UseVisualStyleBackColor = true;
            this.btnSubsidyServicesLinkUpdate.Click += new EventHandler(this.btnSubsidyServicesLink_Click);
            // 
            // btnSubsidyServiceNext
            // 
            this.btnSubsidyServiceNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSubsidyServiceNext.Location = new Point(637, 318);
            this.btnSubsidyServiceNext.Name = "btnSubsidyServiceNext";
            this.btnSubsidyServiceNext.Size = new Size(100, 23);
            this.btnSubsidyServiceNext.TabIndex = 62;
            this.btnSubsidyServiceNext.Text = "Следующий";
            this.btnSubsidyServiceNext.UseVisualStyleBackColor = true;
            this.btnSubsidyServiceNext.Click += new EventHandler(this.btnSubsidyServiceNext_Click);
            // 
            // btnSubsidyServicesUnLink
            // 
            this.btnSubsidyServicesUnLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSubsidyServicesUnLink.Location = new Point(520, 318);
            this.btnSubsidyServicesUnLink.Name = "btnSubsidyServicesUnLink";
            this.btnSubsidyServicesUnLink.Size = new Size(111, 23);
            this.btnSubsidyServicesUnLink.TabIndex = 61;
            this.btnSubsidyServicesUnLink.Text = "Удалить связь";
            this.btnSubsidyServicesUnLink.UseVisualStyleBackColor = true;
            this.btnSubsidyServicesUnLink.Click += new EventHandler(this.btnSubsidyServicesUnLink_Click);
            // 
            // tbImportServiceName
            // 
            this.tbImportServiceName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbImportServiceName.Location = new Point(173, 265);
            this.tbImportServiceName.Name = "tbImportServiceName";
            this.tbImportServiceName.ReadOnly = true;
            this.tbImportServiceName.Size = new Size(564, 20);
            this.tbImportServiceName.TabIndex = 60;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 265);
            this.label1.Name = "label1";
            this.label1.Size = new Size(146, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "Название услуги из файла:";
            // 
            // labelService
            // 
            this.labelService.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelService.AutoSize = true;
            this.labelService.Location = new Point(9, 294);
            this.labelService.Name = "labelService";
            this.labelService.Size = new Size(46, 13);
            this.labelService.TabIndex = 57;
            this.labelService.Text = "Услуга:";
            // 
            // cbService
            // 
            this.cbService.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new Point(173, 291);
            this.cbService.Name = "cbService";
            this.cbService.Size = new Size(564, 21);
            this.cbService.TabIndex = 56;
            this.cbService.KeyUp += new KeyEventHandler(this.cbService_KeyUp);
            // 
            // btnSubsidyServicesLink
            // 
            this.btnSubsidyServicesLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSubsidyServicesLink.Location = new Point(175, 319);
            this.btnSubsidyServicesLink.Name = "btnSubsidyServicesLink";
            this.btnSubsidyServicesLink.Size = new Size(90, 23);
            this.btnSubsidyServicesLink.TabIndex = 1;
            this.btnSubsidyServicesLink.Text = "Привязать";
            this.btnSubsidyServicesLink.UseVisualStyleBackColor = true;
            this.btnSubsidyServicesLink.Click += new EventHandler(this.btnSubsidyServicesLink_Click);
            // 
            // lvSubsidyServices
            // 
            this.lvSubsidyServices.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lvSubsidyServices.Columns.AddRange(new ColumnHeader[] {
            this.chImportServiceName,
            this.chServce});
            this.lvSubsidyServices.FullRowSelect = true;
            this.lvSubsidyServices.GridLines = true;
            this.lvSubsidyServices.HideSelection = false;
            this.lvSubsidyServices.Location = new Point(3, 9);
            this.lvSubsidyServices.MultiSelect = false;
            this.lvSubsidyServices.Name = "lvSubsidyServices";
            this.lvSubsidyServices.Size = new Size(734, 248);
            this.lvSubsidyServices.TabIndex = 0;
            this.lvSubsidyServices.UseCompatibleStateImageBehavior = false;
            this.lvSubsidyServices.View = System.Windows.Forms.View.Details;
            this.lvSubsidyServices.SelectedIndexChanged += new EventHandler(this.lvSubsidyServices_SelectedIndexChanged);
            // 
            // chImportServiceName
            // 
            this.chImportServiceName.Text = "Название услуги из файла";
            this.chImportServiceName.Width = 342;
            // 
            // chServce
            // 
            this.chServce.Text = "Услуга";
            this.chServce.Width = 274;
            // 
            // tabPageDelete
            // 
            this.tabPageDelete.Controls.Add(this.btnSubsidyExportFromBd);
            this.tabPageDelete.Controls.Add(this.btnSubsidyFileLoadFromDb);
            this.tabPageDelete.Controls.Add(this.btnFileNamesUpdate);
            this.tabPageDelete.Controls.Add(this.rbCurrentYear);
            this.tabPageDelete.Controls.Add(this.rbAll);
            this.tabPageDelete.Controls.Add(this.lvFileNames);
            this.tabPageDelete.Controls.Add(this.btnSubsidyFileDelete);
            this.tabPageDelete.Location = new Point(4, 22);
            this.tabPageDelete.Name = "tabPageDelete";
            this.tabPageDelete.Padding = new Padding(3);
            this.tabPageDelete.Size = new Size(817, 371);
            this.tabPageDelete.TabIndex = 2;
            this.tabPageDelete.Text = "Работа с импортированными данными";
            this.tabPageDelete.UseVisualStyleBackColor = true;
            // 
            // btnSubsidyExportFromBd
            // 
            this.btnSubsidyExportFromBd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSubsidyExportFromBd.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnSubsidyExportFromBd.Location = new Point(348, 342);
            this.btnSubsidyExportFromBd.Name = "btnSubsidyExportFromBd";
            this.btnSubsidyExportFromBd.Size = new Size(208, 23);
            this.btnSubsidyExportFromBd.TabIndex = 76;
            this.btnSubsidyExportFromBd.Text = "Выгрузить в файл";
            this.btnSubsidyExportFromBd.UseVisualStyleBackColor = true;
            this.btnSubsidyExportFromBd.Click += new EventHandler(this.btnSubsidyExport_Click);
            // 
            // btnSubsidyFileLoadFromDb
            // 
            this.btnSubsidyFileLoadFromDb.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSubsidyFileLoadFromDb.Location = new Point(110, 342);
            this.btnSubsidyFileLoadFromDb.Name = "btnSubsidyFileLoadFromDb";
            this.btnSubsidyFileLoadFromDb.Size = new Size(223, 23);
            this.btnSubsidyFileLoadFromDb.TabIndex = 65;
            this.btnSubsidyFileLoadFromDb.Text = "Загрузить файл из Базы данных";
            this.btnSubsidyFileLoadFromDb.UseVisualStyleBackColor = true;
            this.btnSubsidyFileLoadFromDb.Click += new EventHandler(this.btnSubsidyFileLoadFromDb_Click);
            // 
            // btnFileNamesUpdate
            // 
            this.btnFileNamesUpdate.Location = new Point(273, 6);
            this.btnFileNamesUpdate.Name = "btnFileNamesUpdate";
            this.btnFileNamesUpdate.Size = new Size(75, 23);
            this.btnFileNamesUpdate.TabIndex = 64;
            this.btnFileNamesUpdate.Text = "Обновить";
            this.btnFileNamesUpdate.UseVisualStyleBackColor = true;
            this.btnFileNamesUpdate.Click += new EventHandler(this.btnFileNamesUpdate_Click);
            // 
            // rbCurrentYear
            // 
            this.rbCurrentYear.AutoSize = true;
            this.rbCurrentYear.Location = new Point(117, 9);
            this.rbCurrentYear.Name = "rbCurrentYear";
            this.rbCurrentYear.Size = new Size(150, 17);
            this.rbCurrentYear.TabIndex = 63;
            this.rbCurrentYear.TabStop = true;
            this.rbCurrentYear.Text = "Скрыть старые периоды";
            this.rbCurrentYear.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new Point(20, 9);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new Size(91, 17);
            this.rbAll.TabIndex = 62;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Все периоды";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // lvFileNames
            // 
            this.lvFileNames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvFileNames.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderFileName,
            this.columnHeaderMonth,
            this.columnHeaderCountRow,
            this.columnHeaderTransactionDate});
            this.lvFileNames.FullRowSelect = true;
            this.lvFileNames.GridLines = true;
            this.lvFileNames.HideSelection = false;
            this.lvFileNames.Location = new Point(3, 35);
            this.lvFileNames.MultiSelect = false;
            this.lvFileNames.Name = "lvFileNames";
            this.lvFileNames.Size = new Size(808, 301);
            this.lvFileNames.TabIndex = 58;
            this.lvFileNames.UseCompatibleStateImageBehavior = false;
            this.lvFileNames.View = System.Windows.Forms.View.Details;
            this.lvFileNames.SelectedIndexChanged += new EventHandler(this.lvSubsidyFileNames_SelectedIndexChanged);
            // 
            // columnHeaderFileName
            // 
            this.columnHeaderFileName.Text = "Название файла";
            this.columnHeaderFileName.Width = 350;
            // 
            // columnHeaderMonth
            // 
            this.columnHeaderMonth.Text = "Загруженный месяц";
            this.columnHeaderMonth.Width = 130;
            // 
            // columnHeaderCountRow
            // 
            this.columnHeaderCountRow.Text = "Кол-во строк";
            this.columnHeaderCountRow.Width = 130;
            // 
            // columnHeaderTransactionDate
            // 
            this.columnHeaderTransactionDate.Text = "Дата импорта";
            this.columnHeaderTransactionDate.Width = 130;
            // 
            // btnSubsidyFileDelete
            // 
            this.btnSubsidyFileDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSubsidyFileDelete.Location = new Point(6, 342);
            this.btnSubsidyFileDelete.Name = "btnSubsidyFileDelete";
            this.btnSubsidyFileDelete.Size = new Size(75, 23);
            this.btnSubsidyFileDelete.TabIndex = 38;
            this.btnSubsidyFileDelete.Text = "Удалить";
            this.btnSubsidyFileDelete.UseVisualStyleBackColor = true;
            this.btnSubsidyFileDelete.Click += new EventHandler(this.btnSubsidyFileDelete_Click);
            // 
            // labelExportPath
            // 
            this.labelExportPath.AutoSize = true;
            this.labelExportPath.Location = new Point(337, 61);
            this.labelExportPath.Name = "labelExportPath";
            this.labelExportPath.Size = new Size(114, 13);
            this.labelExportPath.TabIndex = 74;
            this.labelExportPath.Text = "Папка для выгрузки:";
            // 
            // tbFileNamePathExport
            // 
            this.tbFileNamePathExport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbFileNamePathExport.Location = new Point(451, 58);
            this.tbFileNamePathExport.Name = "tbFileNamePathExport";
            this.tbFileNamePathExport.Size = new Size(341, 20);
            this.tbFileNamePathExport.TabIndex = 73;
            // 
            // btnChangeDirSFileName
            // 
            this.btnChangeDirSFileName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnChangeDirSFileName.Location = new Point(798, 56);
            this.btnChangeDirSFileName.Name = "btnChangeDirSFileName";
            this.btnChangeDirSFileName.Size = new Size(25, 23);
            this.btnChangeDirSFileName.TabIndex = 72;
            this.btnChangeDirSFileName.Text = "...";
            this.btnChangeDirSFileName.UseVisualStyleBackColor = true;
            this.btnChangeDirSFileName.Click += new EventHandler(this.btnChangeDirSFileName_Click);
            // 
            // btnSubsidyImportDo
            // 
            this.btnSubsidyImportDo.Enabled = false;
            this.btnSubsidyImportDo.Location = new Point(5, 58);
            this.btnSubsidyImportDo.Name = "btnSubsidyImportDo";
            this.btnSubsidyImportDo.Size = new Size(76, 23);
            this.btnSubsidyImportDo.TabIndex = 68;
            this.btnSubsidyImportDo.Text = "Обработать";
            this.btnSubsidyImportDo.UseVisualStyleBackColor = true;
            this.btnSubsidyImportDo.Click += new EventHandler(this.btnSubsidyImportDo_Click);
            // 
            // bntHelpTitle
            // 
            this.bntHelpTitle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bntHelpTitle.Location = new Point(686, 4);
            this.bntHelpTitle.Name = "bntHelpTitle";
            this.bntHelpTitle.Size = new Size(23, 23);
            this.bntHelpTitle.TabIndex = 75;
            this.bntHelpTitle.Text = "?";
            this.bntHelpTitle.UseVisualStyleBackColor = true;
            this.bntHelpTitle.Click += new EventHandler(this.bntHelpTitle_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btHide.Location = new Point(713, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new Size(110, 23);
            this.btHide.TabIndex = 76;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new EventHandler(this.btHide_Click);
            // 
            // btnSubsidyImportDoNewMethod
            // 
            this.btnSubsidyImportDoNewMethod.Enabled = false;
            this.btnSubsidyImportDoNewMethod.Location = new Point(5, 87);
            this.btnSubsidyImportDoNewMethod.Name = "btnSubsidyImportDoNewMethod";
            this.btnSubsidyImportDoNewMethod.Size = new Size(150, 23);
            this.btnSubsidyImportDoNewMethod.TabIndex = 77;
            this.btnSubsidyImportDoNewMethod.Text = "Обработать (новый метод)";
            this.btnSubsidyImportDoNewMethod.UseVisualStyleBackColor = true;
            this.btnSubsidyImportDoNewMethod.Click += new EventHandler(this.btnSubsidyImportDoNewMethod_Click);
            // 
            // ExchangeSocialSubsidyView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnSubsidyImportDoNewMethod);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.bntHelpTitle);
            this.Controls.Add(this.btnSubsidyImportDo);
            this.Controls.Add(this.labelExportPath);
            this.Controls.Add(this.tcSubsidyCharge);
            this.Controls.Add(this.tbFileNamePathExport);
            this.Controls.Add(this.btnChangeDirSFileName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtReportMonth);
            this.Controls.Add(this.labelFilePath);
            this.Controls.Add(this.btnSubsidyImport);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.tbFileNamePathImport);
            this.Name = "ExchangeSocialSubsidyView";
            this.Size = new Size(831, 516);
            this.tcSubsidyCharge.ResumeLayout(false);
            this.tpSocPaymentLoad.ResumeLayout(false);
            this.tpSocPaymentLoad.PerformLayout();
            this.tpSocPaymentWays.ResumeLayout(false);
            this.tpSocPaymentWays.PerformLayout();
            this.tabPageDelete.ResumeLayout(false);
            this.tabPageDelete.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
