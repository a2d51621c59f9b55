/*
 * Imports a DBF file of assigned social payments into the billing database and turns its rows into
 * payment transactions. The load button checks the file name and takes the report month from it.
 * It then collects the distinct payment-way names from column 32 and requires every name to have a
 * type other than 4 before processing. Processing either inserts light rows (express mode) or
 * fills lvLoadedNSocPayment, matches each row to an account and colours it. The user fixes the
 * links, ValidateByService checks the services, and SavePayments writes a register with one
 * transaction per linked row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.BillingCenterModule.Constants;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialAssignView
{
    using Account = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.Account;

    /// <summary>
    /// Rows of lvLoadedNSocPayment carry the state shared by the handlers. Their colour means Pink
    /// for unlinked, White for linked to an active account, Plum for linked to a closed one and Red
    /// for failed validation. Sub-item 28 holds the linked account id ("0" when none) and sub-item
    /// 29 the stored import row id.
    /// </summary>
    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public class ExchangeSocialAssignView : PrometheusView, IExchangeSocialAssignView
    {
        /// <summary>
        /// Filters the imported-file list in FillObtatinSubsideFiles; a region whose Id is -1 turns
        /// the region filter off, and null hides every file.
        /// </summary>
        private HeatRegion _currentSettingHeatRegion;

        /// <summary>
        /// Набор направлений перечислений субсидий, расчитанных МЦОЗН.
        /// </summary>
        private List<SocialPaymentWay> listWays;
        /// <summary>
        /// Is null until OnLoad fills it from the service, and LoadSocPaymentWayList and
        /// lvSocPaymentWays_SelectedIndexChanged call Find on it.
        /// </summary>
        private List<SocialPaymentWayType> listTypeWays;
        /// <summary>
        /// Уникальные имена направлений перечислений, прочитанных из исходного файла.
        /// В результате получаем набор, не привязанный к имеющейся в базе данных.
        /// </summary>
        private readonly List<string> _listOfPaymentWays = new List<string>();
        /// <summary>
        /// Counts of White, Pink and Plum rows are recomputed only by DisplayStatusRows, and
        /// btnSavePayments_Click trusts them as current. Red rows fall into none of the three
        /// counts.
        /// </summary>
        int _countWhite;
        int _countPink;
        int _countPlum;

        /// <summary>
        /// Holds the first day of the month parsed from the file name, or MinValue when that fails.
        /// It is written into every imported row, and SavePayments uses its year and month for the
        /// register date.
        /// </summary>
        DateTime _fileDate = DateTime.MinValue;
        /// <summary>
        /// Is set by LoadSocPaymentWayList when a name from the file has no stored way or has a way
        /// of type 4.
        /// </summary>
        private bool _fileHasUnlinkingRows=false;

        /// <summary>
        /// Sub-item positions in lvLoadedNSocPayment: ExportFile adds 28 sub-items before the
        /// account id and the import row id, so these values must move if that layout changes.
        /// </summary>
        private int _accountIndex = 28;
        private int _obtainIndex = 29;

        /// <summary>
        /// Set once through the injected Presenter property; every service call in this view goes
        /// through it.
        /// </summary>
        private ExchangeSocialAssignViewPresenter _presenter;

        /// <summary>
        /// Конструктор формы представления.
        /// </summary>
        public ExchangeSocialAssignView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object builder creates a new presenter and assigns it here; the setter hands the
        /// presenter this view so it can call back.
        /// </summary>
        [CreateNew]
        public ExchangeSocialAssignViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Load-обработчик формы.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is readied before any of its services are read below.
            _presenter.OnViewReady();

            base.OnLoad(e);

            ViewTitle = labelTitle.Text;
            dtReportMonth.Value = Base.DatePeriodMin;
            // The picker needs the service before its events can fire; both handlers only move
            // focus to the link or unlink button.
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker1.AddressChanged += AddressChangedHandler;

            /// Создание списка Типов направлений.
            IEnumerable<SocialPaymentWayType> types = _presenter.GetSocialPaymentService.GetSocialPaymentWayTypes();
            if (types != null)
            {
                // The same type list feeds the combo box and listTypeWays, so type names shown in
                // lvSocPaymentWays and the combo selection stay in step.
                cbPaymentWays.Items.AddRange(types.ToArray());
                listTypeWays = types.ToList();
            }

            labelInformerSetting.Text = "";

            FormClear();
            lvSocPaymentWays.Items.Clear();

            // Locks the processing buttons and the way-linking panel until a file is loaded.
            StateLoad();

            btnOperateSocPaymentWay.Focus();
            cbRelationAccountIsClosed.Checked = true;
            rbCurrentYear.Checked = true;

            _currentSettingHeatRegion = _presenter.GetSettingService.GetHeatRegion();
            // The union entry is added first so it heads the combo box; the regions from settings
            // follow it.
            cbHeatRegion.Items.Add(HeatRegion.GetUnionHeatRegion());
            List<HeatRegion> listHeatRegion = _presenter.GetSettingService.GetHeatRegionList();
            if (listHeatRegion != null)
            {
                cbHeatRegion.Items.AddRange(listHeatRegion.ToArray());
            }

            // When the stored region matches an item, the selection change fires
            // cbHeatRegion_SelectedIndexChanged, which fills the imported-file list.
            cbHeatRegion.SelectedItem = _currentSettingHeatRegion;
            // Starts in full-analysis mode, although the designer sets the box checked.
            cbExpress.Checked = false;
        }

        /// <summary>
        /// Moves focus to the likely next action for the single selected row: a White row is
        /// already linked to an open account, so focus goes to the unlink button; any other colour
        /// goes to the link button.
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            try
            {
            if (lvLoadedNSocPayment.SelectedItems.Count == 1)
            {
                if (lvLoadedNSocPayment.SelectedItems[0].BackColor == Color.White) { btnBondLchetWithAccountDelete.Focus(); }
                else { btnBondLchetWithAccount.Focus(); }
            }
        }
            catch
            {
                Informant.ShowWarning("Лицевой счет не найден.");
            }
        }

        /// <summary>
        /// Same focus rule as AccountIdSelectedHandler, run when the picker's address changes.
        /// </summary>
        public void AddressChangedHandler(object sender, EventArgs e)
        {
            if (lvLoadedNSocPayment.SelectedItems.Count == 1)
            {
                if (lvLoadedNSocPayment.SelectedItems[0].BackColor == Color.White) { btnBondLchetWithAccountDelete.Focus(); }
                else { btnBondLchetWithAccount.Focus(); }
            }
        }


        /// <summary>
        /// Обработка нажатия кнопки "Загрузить" поставщика на форме
        /// </summary>
        private void btnOperateSocPaymentWay_Click(object sender, EventArgs e)
        {
            // The file name carries the report month, so it is checked before anything is read. A
            // name such as SZN035012008.DBF (the one the error text shows) gives file number 35,
            // month 01 and year 2008.
            if (ofdSocPaymentWays.ShowDialog() == DialogResult.OK)
            {
                var fi = new FileInfo(ofdSocPaymentWays.FileName);
                //Проверяем имя файла, который загружаем
                var msg = string.Empty;

                // The substrings below start 13, 10 and 8 characters from the end, so shorter
                // names are refused before they are cut.
                if (fi.Name.Length < 16)
                {
                    Informant.ShowCancel("Длина имени загружаемого файла не должна быть менее 16 символов");
                    return;
                }

                // The prefix check ignores case; a failure only records the message, and the user
                // sees it together with any date error further down.
                if (fi.Name.ToUpper().Substring(0, 3) != "SZN")
                {
                    msg = "Неверное имя файла.";
                }

                int fileno, month, year;
                // Parse failures leave the value 0, which the range checks below reject. For the
                // 16-character example, positions 3, 6 and 8 give "035", "01" and "2008".
                int.TryParse(fi.Name.Substring(fi.Name.Length - 13, 3), out fileno);
                int.TryParse(fi.Name.Substring(fi.Name.Length - 8, 4), out year);
                int.TryParse(fi.Name.Substring(fi.Name.Length - 10, 2), out month);
                // Year must be above 2000 and month 1 to 12, otherwise the date stays MinValue;
                // the day is always set to 1.
                _fileDate = (year > 2000 && month > 0 && month <= 12) ? new DateTime(year, month, 1) : DateTime.MinValue;

                // Besides the period range, the name must be exactly 16 characters and the file
                // number at least 1.
                if (_fileDate <= Base.DatePeriodMin || _fileDate > Base.DatePeriodMax || fi.Name.Length != 16 || fileno < 1)
                {
                    _fileDate = DateTime.MinValue;
                    msg = "Не удается получить дату назначеных соцвыплат: из названия файла.";
                }

                // A correctly named file must fall after the last charge date, since earlier
                // months are already charged.
                if (string.IsNullOrEmpty(msg) && _fileDate <= _presenter.GetSettingService.GetLastChargeDate)
                {
                    Informant.ShowWarning("Дата назначеных соцвыплат должна быть больше даты последнего начисления");
                    return;
                }
                else if (_fileDate > new DateTime(DateTime.Now.AddMonths(1).Year, DateTime.Now.AddMonths(1).Month, 1))
                {
                    var message = string.Format("Дата назначеных соцвыплат {1} больше ожидаемой. {0}"
                                                    +" Продолжить?", Environment.NewLine, _fileDate.ToShortDateString());
                    if (Informant.ShowQuestion(message) == DialogResult.No)
                        return;
                }

                // Any name or date error resets the path and the month and returns the form to its
                // initial locked state.
                if (!string.IsNullOrEmpty(msg))
                {
                    Informant.ShowWarning("Ошибка обработки", string.Format("{1}{0}{0}{2}{0}{3}{0}{4}",
                                        Environment.NewLine, msg, "Название файла должно быть построено по",
                                        "шаблону \"SZN кодТР месяц год.DBF\" и без пробелов", "Например: \"SZN035012008.DBF\""));

                    tbFileNamePath.Text = "";
                    dtReportMonth.Value = Base.DatePeriodMin;
                    StateLoad();
                    return;
                }

                tbFileNamePath.Text = ofdSocPaymentWays.FileName;
                dtReportMonth.Value = _fileDate;

                // Keeps the link button off until LoadSocPaymentWayList enables the way panel.
                StatePanelPaymentWayTypeOperate();
                
                Cursor.Current = Cursors.WaitCursor;

                // Processing starts at once only when every payment-way name in the file already
                // has a usable type; otherwise the user is left on the settings tab to assign
                // types first.
                if (CompareObtainPaymentWays())
                {
                    btnSubsidyChargeCalculate_Click(null, new EventArgs());
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    Informant.ShowInformation("Файл загружен. Обработка приостановлена"
                        , string.Format("Файл \"{1}\" загружен.{0}"
                            + "{2}{0}", Environment.NewLine, fi.Name, "Для обработки нужно выставить соответствие для пустых направлений переводов"));
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Загружает прочитанные из файла направления перечислений расчитанных субсидий.
        /// </summary>
        private bool CompareObtainPaymentWays()
        {
            // Rebuilt on each load so names from a previous file do not linger.
            _listOfPaymentWays.Clear();
            int indexLastField;
            try
            {
                // Column 32, the 33rd column, holds the payment-way name in this DBF layout;
                // ExportFile reads the same column.
                indexLastField = 32;

                // DBF text is read with code page 866.
                using (DataTable dbf = ParseDBF.ReadDBF(tbFileNamePath.Text, Encoding.GetEncoding(866)))
                {
                    if (dbf.Columns.Count < indexLastField) Informant.ShowCancel("Ошибка. \r\nВ файле недостаточное число колонок");

                    foreach (DataRow dr in dbf.Rows)
                    {
                        // Keeps each trimmed name once, in first-seen order, which is the order
                        // shown in lvSocPaymentWays.
                        if (!_listOfPaymentWays.Contains(dr[indexLastField].ToString().Trim()))
                            _listOfPaymentWays.Add(dr[indexLastField].ToString().Trim());
                    }
                }
                return LoadSocPaymentWayList();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            return true;
        }


        /// <summary>
        /// Rebuilds lvSocPaymentWays from the names read out of the file, tagging each row with its
        /// stored SocialPaymentWay or with a new unsaved one built from the name. Returns false
        /// when any name is unknown or typed 4, which ExportFile would refuse; btnLinkWay_Click
        /// calls this again after each save.
        /// </summary>
        private bool LoadSocPaymentWayList()
        {
            //Список установленных для данного субъекта типов.
            listWays = _presenter.GetSocialPaymentService.GetSocialPaymentWays().ToList();

            //Список направлений считанных из файла.
            lvSocPaymentWays.Items.Clear();
            
            // Reset before the scan so that linking the last open way clears the flag.
            _fileHasUnlinkingRows = false;
            foreach (string str in _listOfPaymentWays)
            {
                // Matching is by exact name, after the trim done when reading the file.
                SocialPaymentWay paymentWay = listWays.Find(w => w.Name == str);
                if (paymentWay == null || paymentWay.SocialPaymentWayTypeId == 4)
                {
                    _fileHasUnlinkingRows = true;
                }

                //Отображает в списке направлений.
                if (paymentWay == null)
                {
                    // The new object lives only in the row's Tag until btnLinkWay_Click saves it
                    // with a chosen type.
                    paymentWay = new SocialPaymentWay(str, 0, 0);
                }
                var item = lvSocPaymentWays.Items.Add(paymentWay.Name);
                item.Tag = paymentWay;
                // A way with no matching type shows an empty type cell.
                SocialPaymentWayType type = listTypeWays.Find(wt => wt.Id == paymentWay.SocialPaymentWayTypeId);
                item.SubItems.Add(type == null ? "" : type.Name);
            }

            // Turns on the combo box and the link button so the types can be edited.
            StatePanelPaymentWayTypeSet(true);
            if (_fileHasUnlinkingRows)
            {
                
                StatePanelDetailOperate();

                labelInformerSetting.Text = "Есть \"Игнорируемые\" или неопределенные направления переводов";
                labelInformerSetting.ForeColor = Color.Red;
                // Tab 1 is the settings tab, by the order in which the designer adds the pages.
                tcSubsidyCharge.SelectTab(1);
                return false;
            }

            // Processing is enabled only on this branch, when every name has a usable type.
            btnSubsidyChargeCalculate.Enabled = true;
            labelInformerSetting.Text = "Все направления переводов определены";
            labelInformerSetting.ForeColor = Color.Black;
            // Tab 0 is the processing tab.
            tcSubsidyCharge.SelectTab(0);
            btnSubsidyChargeCalculate.Focus();
            return true;
        }

        //------------Настройка направлений----------//
        #region event handler : Настройка направлений
        private void btnLinkWay_Click(object sender, EventArgs e)
        {
            // Needs both a selected way and a chosen type.
            if (lvSocPaymentWays.SelectedItems.Count > 0 && cbPaymentWays.SelectedIndex >= 0)
            {
                // The Tag is the object stored by LoadSocPaymentWayList, so this edits that way in
                // place before saving it.
                var paymentWay = (SocialPaymentWay)lvSocPaymentWays.SelectedItems[0].Tag;

                paymentWay.SocialPaymentWayTypeId = ((SocialPaymentWayType)cbPaymentWays.SelectedItem).Id;

                _presenter.GetSocialPaymentService.SaveSocialPaymentWay(paymentWay);
                // Reloading recomputes the missing-type flag and enables processing once no
                // unknown or type-4 way is left.
                LoadSocPaymentWayList();
            }
        }
        #endregion

        #region event handler : Операции с загруженными данными
        /// <summary>
        /// Разбирает файл назначенных соцвыплат(SZN...)
        /// и подготавливает списки согласно входному файлу 
        /// </summary>
        private void btnSubsidyChargeCalculate_Click(object sender, EventArgs e)
        {
            // Express mode only stores the raw rows and leaves the list empty. Full mode rebuilds
            // the list, links accounts and then jumps to the first row that needs attention.
            Cursor.Current = Cursors.WaitCursor;

            if (cbExpress.Checked)
            {
                ExportFile2(tbFileNamePath.Text);
            }
            else
            {
                if (ExportFile(tbFileNamePath.Text))
                {
                    StatePanelDetailSave();
                    // Selects the first Pink, Red or (when checked) Plum row; the arguments are
                    // not read.
                    btnNextError_Click(new object(), null);
                }

                // Refreshes the imported-file tab so the new file appears there.
                FillObtatinSubsideFiles();

                // Enables saving even when ExportFile returned false; btnSavePayments_Click
                // repeats its own checks.
                StateSaveValid(true);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Обновляем ФИО у физика вокруга найденного лса(в списке загрузки), на содержимое из файла
        /// </summary>
        private void btnFioUpdate_Click(object sender, EventArgs e)
        {
            if (lvLoadedNSocPayment.SelectedItems.Count > 0)
            {
                var item = lvLoadedNSocPayment.SelectedItems[0];
                // An account id of "0" means the row has no link, so there is no person to update.
                if (item.SubItems[_accountIndex].Text != "0")
                {
                    Account account = _presenter.GetAccountService.GetAccountById(Convert.ToInt64(item.SubItems[_accountIndex].Text));
                    // Splits the full name at the first two gaps. For "Aa Bb Cc Dd", surname is
                    // "Aa", name is "Bb" and patronymic is the rest, "Cc Dd".
                    var surname = Regex.Match(item.SubItems[2].Text, @"\w+").Value;
                    var name = Regex.Match(item.SubItems[2].Text, @"(?<=(\w+?)\s)\w+").Value;
                    var patronymic = Regex.Match(item.SubItems[2].Text, @"(?<=((\w+)\s){2}).*").Value;

                    var physical = _presenter.GetPhysicalPersonService.UpdatePhysicalPerson_FullName(account.PhysicalPersonId, surname, name, patronymic);
                    // Success is reported only when the service returns the same person id it was
                    // given.
                    if (physical == account.PhysicalPersonId)
                    {
                        Informant.ShowApply("ФИО у абонента обновлено");
                        btnNextError.Focus();
                    }
                }
                else { Informant.ShowInformation("У данного абонента нет соответствия в нашей БД"); }
            }
        }

        /// <summary>
        /// Находит следующую необработанную запись
        /// </summary>
        private void btnNextError_Click(object sender, EventArgs e)
        {
            // Scans from the top, so a row stays the target until its colour changes. Plum rows
            // count only while closed-account checking is on.
            foreach (ListViewItem item in lvLoadedNSocPayment.Items)
            {
                if (item.BackColor == Color.Pink || item.BackColor == Color.Red
                    || (item.BackColor == Color.Plum && cbRelationAccountIsClosed.Checked))
                {
                    // MultiSelect is off, so selecting this row clears the previous selection and
                    // fires lvLoadedNSocPayment_SelectedIndexChanged.
                    item.Selected = true;
                    lvLoadedNSocPayment.Focus();
                    lvLoadedNSocPayment.EnsureVisible(item.Index);
                    accountPicker1.SetAccountIdFocus();
                    StateRowSelected();
                    return;
                }
            }
            // Nothing left to fix, so focus goes to saving.
            btnSavePayments.Focus();
        }

        /// <summary>
        /// Save payments into universe database in postgreServe.
        /// </summary>
        private void btnSavePayments_Click(object sender, EventArgs e)
        {
            // setting flats closed
            if (_countPink == 0 && _countPlum > 0)
            {
                // When all rows are linked but some point to closed accounts, the user either goes
                // back to relink them or accepts them. Unticking the box below lets the next check
                // pass.
                if (Informant.ShowQuestion($@"Внимание! В загруженных лицевых есть назначенные соцвыплаты на закрытые лс. Исправить связи?")
                    == DialogResult.Yes)
                {
                    cbRelationAccountIsClosed.Checked = true;
                    btnNextError_Click(null, new EventArgs());
                    return;
                }

                cbRelationAccountIsClosed.Checked = false;
            }

            // last test of flats bond
            if (_countPink > 0 || (_countPlum > 0 && cbRelationAccountIsClosed.Checked))
            {
                Informant.ShowInformation("Еще есть несвязанные лицевые"
                                          + (cbRelationAccountIsClosed.Checked ? @" или привязки к закрытым лицевым" : ""));
                return;
            }

            //проверка корректности назначенных сумм
            var message = ValidateByService();
            if (!string.IsNullOrEmpty(message))
            {
                Informant.ShowInformation("Сохранение данных прервано, так как есть лицевые, по которым загружены ненулевые суммы на несуществующие услуги." +
                                          $"{Environment.NewLine}{Environment.NewLine}{message}");
                // Jumps to the first Red row so the user can see the failures.
                btnNextError_Click(null, new EventArgs());
                return;
            }

            SavePayments();
        }

        /// <summary>
        /// Обработчик события выбора записи в списке загруженных данных.
        /// </summary>
        private void lvLoadedNSocPayment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the loaded account number, FIO and address into the read-only boxes and
            // points the picker at a candidate account.
            if (lvLoadedNSocPayment.SelectedItems.Count > 0)
            {
                try
                {
                    var item = lvLoadedNSocPayment.SelectedItems[0];
                    tbSubsidyLchet.Text = item.SubItems[0].Text;
                    tbSubsidyFio.Text = item.SubItems[2].Text;
                    tbSubsidyAddress.Text = item.SubItems[3].Text;

                    // Auto-show is turned off while the picker is set from code, so no list pops
                    // up, and turned back on afterwards.
                    accountPicker1.IsAccountListAutoShow = false;
                    // Every non-Pink row (White, Plum or Red) already holds an account id in
                    // sub-item 28.
                    if (item.BackColor != Color.Pink) // Связанные записи 
                    {
                        accountPicker1.SetByAccountId = Convert.ToInt64(item.SubItems[_accountIndex].Text);
                    }
                    else // Неизвестные записи
                    {
                        // For an unlinked row the picker first tries the loaded number as a full
                        // account number and falls back to the imported number when no account is
                        // found.
                        accountPicker1.SetByFullNumberId = tbSubsidyLchet.Text;
                        if (accountPicker1.AccountFullNumber.AccountId < 1)
                            accountPicker1.SetByImportedNumber = tbSubsidyLchet.Text;
                    }
                    accountPicker1.IsAccountListAutoShow = true;
                }
                catch (Exception ex)
                {
                    Informant.ShowError(ex);
                }
                finally
                {
                    // Runs in the finally block, so the row buttons are enabled even when filling
                    // the picker failed.
                    StateRowSelected();
                }
            }
            else
            {
                // With no selection the boxes are cleared and the row buttons are locked.
                tbSubsidyLchet.Text=string.Empty;
                tbSubsidyFio.Text = string.Empty;
                tbSubsidyAddress.Text = string.Empty;
                accountPicker1.SelectDefaultAddress();
                StateRowLoad();
            }
        }

        /// <summary>
        /// Автоматическая связка загруженных с лицевыми по введенному номеру лс
        /// </summary>
        private void btnAutoRelation_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Counts rows for which the lookup found an account, for the summary message.
            int i = 0;

            foreach (ListViewItem item in lvLoadedNSocPayment.Items)
            {
                // Only unlinked rows are tried; linked rows keep their link.
                if (item.BackColor == Color.Pink)
                {
                    var surname = Regex.Match(item.SubItems[2].Text, @"\w+").Value;
                    var name = Regex.Match(item.SubItems[2].Text, @"(?<=(\w+?)\s)\w+").Value;
                    var patronymic = Regex.Match(item.SubItems[2].Text, @"(?<=((\w+)\s){2}).*").Value;
                    // The loaded number is passed as both search numbers and combined with the
                    // split FIO, as in btnFioUpdate_Click.
                    var obtainNumber = item.SubItems[0].Text;

                    AccountFullNumber account = _presenter.GetAccountNumberService.GetAccountFullNumber_ByObtainNumberAndFio(obtainNumber,
                                                                                        obtainNumber, surname, name, patronymic, false);
                    if (account.AccountId > 0)
                    {
                        ++i;
                        // The account id goes into sub-item 28 straight away; the colour is then
                        // chosen from the flat's lodger record.
                        item.SubItems[_accountIndex].Text = account.AccountId.ToString();
                        List<FlatLodger> list = _presenter.GetAccountNumberService.GetFlatLodgers(account.AddressObjectId);
                 
                        foreach (var flatLodger in list)
                        {
                            if (flatLodger.AccountId == account.AccountId)
                            {
                                // The first lodger whose account matches decides the colour: Plum
                                // for a closed account, White for an open one.
                                item.BackColor = flatLodger.IsClosed ? Color.Plum : Color.White;
                                break;
                            }
                        }

                        // Stores the link on the saved import row, identified by sub-item 29.
                        _presenter.GetSocialPaymentService.UpdateObtainSubsidyCharge(Convert.ToInt64(item.SubItems[_obtainIndex].Text), account.AccountId);
                    }
                }
            }

            Cursor.Current = Cursors.Default;
            Informant.ShowInformation(string.Format("Автоматически связано {0} лицевых", i));

            // Recounts colours so the status label and the save checks see the new links.
            DisplayStatusRows();
            btnNextError.Focus();
        }

        /// <summary>
        /// Отмена связи загруженного лицевого с лицевым счетом в бд
        /// </summary>
        private void btnBondLchetWithAccountDelete_Click(object sender, EventArgs e)
        {
            // Works on the first selected row: the link is cleared on screen and in the database,
            // and the row returns to Pink.
            lvLoadedNSocPayment.SelectedItems[0].SubItems[_accountIndex].Text = "0";
            lvLoadedNSocPayment.SelectedItems[0].BackColor = Color.Pink;
            _presenter.GetSocialPaymentService.UpdateObtainSubsidyCharge(Convert.ToInt64(lvLoadedNSocPayment.SelectedItems[0].SubItems[_obtainIndex].Text), 0);
            // Leaves only the link button enabled, since the row is now unlinked.
            StateErrorRowBonded(false);
            DisplayStatusRows();
        }

        /// <summary>
        /// Связывание загруженного лицевого с лицевым счетом по адресу на форме
        /// </summary>
        private void btnBondLchetWithAccount_Click(object sender, EventArgs e)
        {
            // Links the selected row to the account chosen in the picker; the colour follows
            // whether that account is closed.
            if (lvLoadedNSocPayment.SelectedItems.Count > 0 && accountPicker1.AccountFullNumber.AccountId > 0)
            {
                lvLoadedNSocPayment.SelectedItems[0].SubItems[_accountIndex].Text = accountPicker1.AccountFullNumber.AccountId.ToString();
                lvLoadedNSocPayment.SelectedItems[0].BackColor = accountPicker1.GetCurrentFlatLodger.IsClosed ? Color.Plum : Color.White;
                _presenter.GetSocialPaymentService.UpdateObtainSubsidyCharge(Convert.ToInt64(lvLoadedNSocPayment.SelectedItems[0].SubItems[_obtainIndex].Text)
                    , accountPicker1.AccountFullNumber.AccountId);
                // Leaves only the unlink button enabled for the now-linked row.
                StateErrorRowBonded(true);
                DisplayStatusRows();
                btnNextError.Focus();
            }
        }

        #endregion

        #region event handler : Работа с расчитанными файлами

        private void cbHeatRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection leaves the current region and the list unchanged.
            if (cbHeatRegion.SelectedItem != null)
            {
                _currentSettingHeatRegion = (HeatRegion)cbHeatRegion.SelectedItem;
                FillObtatinSubsideFiles();
            }
        }
        #endregion

        #region panels state
        /// <summary>
        /// Initial state before a file is accepted: processing is locked and way types cannot be
        /// edited.
        /// </summary>
        private void StateLoad()
        {
            StatePanelDetailLock();
            StatePanelPaymentWayTypeSet(false);
        }

        /// <summary>
        /// Disables only the link button; the combo box keeps its state.
        /// </summary>
        private void StatePanelPaymentWayTypeOperate()
        {
            btnLinkWay.Enabled = false;
        }

        private void StatePanelPaymentWayTypeSet(bool enable)
        {
            btnLinkWay.Enabled = enable;
            cbPaymentWays.Enabled = enable;
        }

        /// <summary>
        /// Turns off every detail action and the per-row controls.
        /// </summary>
        private void StatePanelDetailLock()
        {
            btnSubsidyChargeCalculate.Enabled = false;
            btnDeleteByFileName.Enabled = false;
            btnSavePayments.Enabled = false;
            btnAutoRelation.Enabled = false;
            StateRowLoad();
        }

        /// <summary>
        /// Used when ways need types: saving and auto-linking stay off, but processing is not
        /// touched.
        /// </summary>
        private void StatePanelDetailOperate()
        {
            btnSavePayments.Enabled = false;
            StateRowLoad();
            btnAutoRelation.Enabled = false;
        }

        /// <summary>
        /// State after a full load: processing and auto-linking are available, and saving waits for
        /// StateSaveValid.
        /// </summary>
        private void StatePanelDetailSave()
        {
            btnSubsidyChargeCalculate.Enabled = true;
            btnSavePayments.Enabled = false;
            StateRowLoad();
            btnAutoRelation.Enabled = true;
        }

        /// <summary>
        /// Enables exactly one of link and unlink, depending on whether the row is now linked.
        /// </summary>
        private void StateErrorRowBonded(Boolean enable)
        {
            btnBondLchetWithAccount.Enabled = !enable;
            btnBondLchetWithAccountDelete.Enabled = enable;
        }

        /// <summary>
        /// Enables every per-row action at once, whatever the row's colour.
        /// </summary>
        private void StateRowSelected()
        {
            accountPicker1.Enabled = true;
            btnBondLchetWithAccount.Enabled = true;
            btnBondLchetWithAccountDelete.Enabled = true;
            btnFioUpdate.Enabled = true;
            btnNextError.Enabled = true;
            btnAutoRelation.Enabled = true;
        }

        /// <summary>
        /// Locks per-row actions; btnAutoRelation keeps its state.
        /// </summary>
        private void StateRowLoad()
        {
            accountPicker1.Enabled = false;
            btnBondLchetWithAccount.Enabled = false;
            btnBondLchetWithAccountDelete.Enabled = false;
            btnFioUpdate.Enabled = false;
            btnNextError.Enabled = false;
        }

        private void StateSaveValid(bool valid)
        {
            btnSavePayments.Enabled = valid;
        }
        #endregion

        #region Отдельно взятые функции

        /// <summary>
        /// Converts a Stream to a byte array.
        /// </summary>
        /// <param name="stream">The stream object to convert.</param>
        /// <returns>A byte array.</returns>
        protected byte[] StreamToByteArray(Stream stream)
        {
            // Sizes the buffer from the stream's length and fills it with one Read call. It closes
            // the stream it was given, so the caller must not use it afterwards.
            Int32 length = (int)stream.Length;

            // create the byte array to the correct length
            Byte[] buffer = new Byte[length];

            // read from the begninning
            stream.Read(buffer, 0, length);

            // close the stream to release resources
            stream.Close();

            // return the created byte array
            return buffer;
        }

        private static string ImportFio(DataRow dr)
        {
            // Joins columns 1 to 3, trimmed and separated by spaces; this is the string the FIO
            // regexes later split.
            return string.Format("{0} {1} {2}", dr[1].ToString().Trim(), dr[2].ToString().Trim(), dr[3].ToString().Trim());
        }
        private static string ImportAddress(DataRow dr)
        {
            // Columns 4 to 8 are street, locality type, house, building and flat. An empty
            // building gives "…, дом 5, кв. 12", and building "2" gives "дом 5/2".
            return string.IsNullOrEmpty(dr[7].ToString().Trim()) ?
                                        string.Format("{0}, {1}, дом {2}, кв. {3}", dr[4].ToString().Trim(),
                                                      dr[5].ToString().Trim(), dr[6].ToString().Trim(), dr[8].ToString().Trim()):
                                        string.Format("{0}, {1}, дом {2}/{3}, кв. {4}", dr[4].ToString().Trim(),
                                                      dr[5].ToString().Trim(), dr[6].ToString().Trim(), dr[7].ToString().Trim(), dr[8].ToString().Trim());
        }

        /// <summary>
        /// Экспорт в листВью в dataGrid
        /// </summary>
        private bool ExportFile(string fileName)
        {
            // Rebuilds lvLoadedNSocPayment from the DBF and stores each row through
            // InsertObtainSubsidyCharge. The service's reply supplies the account id, the import
            // row id and the row colour. Returns true only when at least one row was stored, and
            // false when a way of type 4 is met.
            var fileInfo = new FileInfo(fileName);
            var valid = false;

            try
            {
                #region Переопределение обработки
                Cursor.Current = Cursors.WaitCursor;

                // Clears the list and the summary labels before filling.
                FormClear();

                lvLoadedNSocPayment.BeginUpdate();


                // Zero-based row number passed to the insert for each row.
                var i = -1;

                //расчеты
                var heatSum = new decimal(0);
                var hotWaterSum = new decimal(0);
                var heatReSum = new decimal(0);
                var hotWaterReSum = new decimal(0);
                using (DataTable dbf = ParseDBF.ReadDBF(fileInfo.FullName, Encoding.GetEncoding(866)))
                {

                    foreach (DataRow dr in dbf.Rows)
                    {
                        ++i;
                        
                        // получение типа адреса перечсления расчитанного субсидия из БД
                        SocialPaymentWay socialFlatLodger = _presenter.GetSocialPaymentService.GetSocialPaymentWay(dr[32].ToString().Trim());

                        // Cтроки Принудительного игнорирования.
                        if (socialFlatLodger.SocialPaymentWayTypeId == 4)
                        {
                            // A single row typed 4 stops the whole load; LoadSocPaymentWayList
                            // should already have sent the user to settings for such names.
                            Informant.ShowCancel("При обработке был обнаружен тип направления \"Игнорируемые\". Обработка остановлена");
                            lvLoadedNSocPayment.EndUpdate();
                            return false;
                        }
                        // формирование строки
                        var item = lvLoadedNSocPayment.Items.Add(dr[0].ToString().Trim());
                        var itemSubWay = item.SubItems.Add(socialFlatLodger.Name);
                        // SavePayments reads this Tag to get the way id for each transaction.
                        itemSubWay.Tag = socialFlatLodger;
                        item.SubItems.Add(ImportFio(dr));
                        item.SubItems.Add(ImportAddress(dr));

                        // создание
                        for (int ii = 9; ii < 32; ii++)
                        {
                            if (ii == 10)
                            {
                                item.SubItems.Add(ParseValueToDouble(dr[ii], 0).ToString());
                                continue;
                            }
                            if (ii == 15 || ii == 16)
                            {
                                item.SubItems.Add(ParseValueToDouble(dr[ii], 6).ToString());
                                continue;
                            }

                            item.SubItems.Add(ParseValueToDouble(dr[ii], 2).ToString());
                        }
                        // Sub-item 27 repeats the way name, which keeps the account id at 28 and
                        // the import row id at 29.
                        item.SubItems.Add(dr[32].ToString().Trim());

                        long accountId = 0;

                        if (!cbExpress.Checked)
                        {
                            // Only btnSubsidyChargeCalculate_Click calls this method, and only
                            // with express unchecked, so this lookup runs for each row.
                            accountId = _presenter.GetAccountNumberService.
                                            GetAccountFullNumber_ByObtainNumberAndFio(item.SubItems[0].Text, "", dr[1].ToString().Trim(), 
                                                dr[2].ToString().Trim(), dr[3].ToString().Trim(), true).AccountId;
                        }

                        // Running totals of columns 23, 24, 26 and 27, which are the same values
                        // as sub-items 18, 19, 21 and 22 read by ValidateByService and
                        // SavePayments.
                        heatSum += Convert.ToDecimal(ParseValueToDouble(dr[23], 2));
                        hotWaterSum += Convert.ToDecimal(ParseValueToDouble(dr[24], 2));
                        heatReSum += Convert.ToDecimal(ParseValueToDouble(dr[26], 2));
                        hotWaterReSum += Convert.ToDecimal(ParseValueToDouble(dr[27], 2));

                        //Строки для добавления в БД.
                        var drReturn = _presenter.GetSocialPaymentService.InsertObtainSubsidyCharge
                    (
                    dr[0].ToString().Trim()	/*1-nn1_ls*/,
                    dr[1].ToString().Trim()	/*2-nn2_fio1*/,
                    dr[2].ToString().Trim() /*3-nn3_fio2*/,
                    dr[3].ToString().Trim() /*4-nn4_fio3*/,
                    dr[4].ToString().Trim() /*5-nn5_ul*/,
                    dr[5].ToString().Trim() /*6-nn6_ltype*/,
                    dr[6].ToString().Trim() /*7-nn7_d*/,
                    dr[7].ToString().Trim() /*8-nn8_korp*/,
                    dr[8].ToString().Trim() /*9-nn9_k*/,
                    ParseValueToDouble(dr[9], 2) /*10-nn10_pl*/,
                    ParseValueToDouble(dr[10], 0)	/*11-nn11_prop*/,
                    ParseValueToDouble(dr[11], 2) /*12-nn12_m1*/,
                    ParseValueToDouble(dr[12], 2) /*13-nn13_m2*/,
                    ParseValueToDouble(dr[13], 2) /*14-nn14_t1*/,
                    ParseValueToDouble(dr[14], 2) /*15-nn15_t2*/,
                    Math.Round(ParseValueToDouble((dr[15]), 7), 6)/*16-nn16_ttvs1*/,
                    Math.Round(ParseValueToDouble((dr[16]), 7), 6) /*17-nn17_ttvs2*/,
                    ParseValueToDouble(dr[17], 2)	/*18-nn18_ntvs1*/,
                    ParseValueToDouble(dr[18], 2)	/*19-nn19_ntvs2*/,
                    ParseValueToDouble(dr[19], 2)	/*20-nn20_nvs1*/,
                    ParseValueToDouble(dr[20], 2)	/*21-nn21_nvs2*/,
                    ParseValueToDouble(dr[21], 2) /*22-nn22_lbk1*/,
                    ParseValueToDouble(dr[22], 2) /*23-nn23_lbk2*/,
                    ParseValueToDouble(dr[23], 2) /*24-nn24_lbvs1*/,
                    ParseValueToDouble(dr[24], 2) /*25-nn25_lbvs2*/,
                    ParseValueToDouble(dr[25], 2) /*26-nn26_rezh1*/,
                    ParseValueToDouble(dr[26], 2) /*27-nn27_rezh2*/,
                    ParseValueToDouble(dr[27], 2) /*28-nn28_rdod1*/,
                    ParseValueToDouble(dr[28], 2) /*29-nn29_rdod2*/,
                    ParseValueToDouble(dr[29], 2) /*30-nn30_ragtig1*/,
                    ParseValueToDouble(dr[30], 2) /*31-nn31_ragtig2*/,
                    ParseValueToDouble(dr[31], 2) /*32-nn32_itogo*/,
                    dr[32].ToString().Trim() /*33-nn33_tipspd*/,
                    fileInfo.Name /*Имя это файла*/, _fileDate,
                    accountId,
                    i
                    );
                        // The account id from the reply goes into sub-item 28 and the new import
                        // row id into sub-item 29; these are the ids later handlers read and
                        // update.
                        item.SubItems.Add(drReturn.Rows[0]["o_accountId"].ToString());
                        item.SubItems.Add(drReturn.Rows[0]["o_obtainsubsidychargeid"].ToString());

                        var isActive = Convert.ToBoolean(drReturn.Rows[0]["o_isactive"].ToString());
                        // Reply account "0" gives Pink; otherwise o_isactive chooses White for
                        // true and Plum for false.
                        item.BackColor = (drReturn.Rows[0]["o_accountId"].ToString() == "0") ? Color.Pink : (isActive) ? Color.White : Color.Plum;

                        // Set after the first stored row, so an empty file ends with false and the
                        // integrity message.
                        valid = true;
                    }
                }

                labelLoaded.Text = string.Format(
                    "Из файла загруженно и обработано: {1} строк.{0}" +
                    "Отопление: начислено = {2}; перерасчет = {4}{0}" +
                    "Гор. вод.: начислено = {3}; перерасчет = {5}{0}" +
                    "Итого: {6}", Environment.NewLine, lvLoadedNSocPayment.Items.Count, heatSum, hotWaterSum
                                 , heatReSum, hotWaterReSum, heatSum + hotWaterSum + heatReSum + hotWaterReSum);
                Informant.ShowApply("Загрузка завершена", labelLoaded.Text);

                // Pairs with BeginUpdate above; the catch block also ends the update on failure.
                lvLoadedNSocPayment.EndUpdate();

                // Fills the colour counters that btnSavePayments_Click relies on.
                DisplayStatusRows();

                Cursor.Current = Cursors.Default;
                #endregion
            }
            catch (Exception ex)
            {
                lvLoadedNSocPayment.EndUpdate();
                Informant.ShowError(ex);
            }
            if (!valid) Informant.ShowCancel("Ошибка! В исходном файле нарушена целостность данных.");

            return valid;
        }

        /// <summary>
        /// Экспорт в листВью в dataGrid (упрощенный более быстрый... over the wold)
        /// </summary>
        private void ExportFile2(string fileName)
        {
            // Stores only the account number, way name, file name, month and row index for each
            // row, with no account lookup and no list rows, so saving has nothing to work on
            // afterwards. Totals are computed as in ExportFile.
            FileInfo fileInfo = new FileInfo(fileName);
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                FormClear();

                int i = -1;


                //расчеты
                decimal heatSum = 0;
                decimal hotWaterSum = 0;
                decimal heatReSum = 0;
                decimal hotWaterReSum = 0;

                using (DataTable dbf = ParseDBF.ReadDBF(fileInfo.FullName, Encoding.GetEncoding(866)))
                {
                    foreach (DataRow dr in dbf.Rows)
                    {
                        ++i;

                        //Подсчет итоговой суммы
                        heatSum += Convert.ToDecimal(ParseValueToDouble(dr[23], 2));
                        hotWaterSum += Convert.ToDecimal(ParseValueToDouble(dr[24], 2));
                        heatReSum += Convert.ToDecimal(ParseValueToDouble(dr[26], 2));
                        hotWaterReSum += Convert.ToDecimal(ParseValueToDouble(dr[27], 2));

                        _presenter.GetSocialPaymentService.InsertObtainSubsidyChargeLight(dr[0].ToString().Trim(), dr[32].ToString().Trim(),
                                                          fileInfo.Name, _fileDate, i);
                    }
                }

                labelLoaded.Text = string.Format("Из файла загруженно и обработано: {1} строк.{0}" +
                                                 "Отопление: начислено = {2}; перерасчет = {4}{0}" +
                                                 "Гор. вод.: начислено = {3}; перерасчет = {5}{0}" +
                                                 "Итого: {6}", Environment.NewLine, i + 1, heatSum, hotWaterSum
                                              , heatReSum, hotWaterReSum, heatSum + hotWaterSum + heatReSum + hotWaterReSum);
                Informant.ShowInformation("Загрузка завершена", labelLoaded.Text);
            
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }


        /// <summary>
        /// Вспомогательный метод при считывании файла SzN
        /// обрабатывает входное значение для БД
        /// </summary>
        /// <param name="value">обратабатываемое значение</param>
        /// <param name="round">округление после запятой</param>
        private static double ParseValueToDouble(object value, int round)
        {
            // Unparsable text gives 0. Only a round of 6 or more changes the parsed value. That
            // branch cuts the text to integer digits plus point plus round digits before rounding:
            // for round 6, "0.123456789" becomes "0.123456".
            var str = value.ToString();
            double vd;
            double.TryParse(str, out vd);

            int vi;
            int.TryParse(str, out vi);

            // The length check avoids cutting past the end of short values, which keep their
            // parsed value.
            if (round >= 6 && vi.ToString().Length + 1 + round <= str.Length) 
                vd = Math.Round(Convert.ToDouble(str.Substring(0, vi.ToString().Length + 1 + round)), round);

            return vd;
        }



        /// <summary>
        /// Генерация сообщения о правильности суммы. Если сообщение "" - все прошло корректно.
        /// </summary>
        private string ValidateByService()
        {
            // Checks each linked row against the services on its account; rows with a non-zero
            // amount for a service the account lacks turn Red and add a line to the returned text.
            var result = "";
            decimal a;
            foreach (ListViewItem item in lvLoadedNSocPayment.Items)
            {
                long accountId = Convert.ToInt64(item.SubItems[_accountIndex].Text);
                if (accountId > 0)
                {
                    List<AccountServicePeriod> accountServicePeriods = _presenter.GetAccountService
                        .GetAccountServiceDetails(accountId, 0).ToList();

                    var sumHeat = new decimal(0);
                    // decimal is a value type, so the two sums start at zero independently.
                    var sumHotWater = sumHeat;
                    // Heat uses sub-items 18 and 21 and hot water uses 19 and 22, each as an
                    // absolute value. Charges of -10 and a recalculation of 5 give 15, which
                    // counts as non-zero.
                    if (decimal.TryParse(item.SubItems[18].Text, out a))
                    {
                        sumHeat += Math.Abs(a);
                    }
                    if (decimal.TryParse(item.SubItems[19].Text, out a))
                    {
                        sumHotWater += Math.Abs(a);
                    }
                    if (decimal.TryParse(item.SubItems[21].Text, out a))
                    {
                        sumHeat += Math.Abs(a);
                    }
                    if (decimal.TryParse(item.SubItems[22].Text, out a))
                    {
                        sumHotWater += Math.Abs(a);
                    }

                    // The heating check requires service Id 1 on the account.
                    if (sumHeat > 0 && accountServicePeriods.Find(
                        sp => sp.Service.Id == 1) == null)
                    {
                        item.BackColor = Color.Red;
                        result += string.Format("загруженный лс {1}, связанный короткий лс {2}, услуга отопление{0}",
                            Environment.NewLine, item.SubItems[0].Text, accountId);
                    }
                    // The hot-water check passes when the account has any of service Ids 2, 29 or
                    // 52.
                    if (sumHotWater > 0 && 
                        accountServicePeriods.Find(sp => 
                            (sp.Service.Id == 2 
                            || sp.Service.Id == 29
                            || sp.Service.Id == 52)
                            ) == null
                        )
                    {
                        item.BackColor = Color.Red;
                        result += string.Format("загруженный лс {1}, связанный короткий лс {2}, услуга подогрев{0}",
                            Environment.NewLine, item.SubItems[0].Text, accountId);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Сохранение импортированных данных в системе.
        /// </summary>
        private void SavePayments()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Every transaction of the import is dated the 25th of the file's month; for a January
            // file that is 25 January.
            DateTime _paymentRegisterDate = new DateTime(_fileDate.Year, _fileDate.Month, 25);

            PaymentRegister setting = new PaymentRegister();
            setting.Date = _paymentRegisterDate;
            setting.Note = Path.GetFileName(tbFileNamePath.Text);
            setting.PaymentWay = new PaymentWay(PaymentWay.PaymentWayForSocialCharge);
            setting.TransactionRegisterType = new TransactionRegisterType(TransactionRegisterType.RegisterOfSocialCharge);
            // The service returns the new register id as text; anything that does not parse as a
            // number is an error text, shown below.
            var result = _presenter.GetRegisterService.AddPaymentRegister(setting);

            long id;
            if (!long.TryParse(result, out id))
            {
                MessageBoxConstant.AddAbort("реестра оплат", result);
                id = -1;
                return;
            }

                var heatSum = new decimal(0);
                var hotWaterSum = new decimal(0);
                var heatReSum = new decimal(0);
                var hotWaterReSum = new decimal(0);
                var sumTotal = new decimal(0);
                foreach (var item in lvLoadedNSocPayment.Items)
                {
                    // Unlinked rows (id 0) are skipped and add nothing to the sums.
                    long id_ls = Convert.ToInt64(((ListViewItem)item).SubItems[_accountIndex].Text);
                    if (id_ls > 0)
                    {
                        try
                        {
                            decimal heatNowSum = 0;
                            decimal heatReSum1 = 0;
                            decimal hotWaterNowSum = 0;
                            decimal hotWaterReSum1 = 0;
                            // Each amount must parse as a decimal; a failure throws with the field
                            // number, and the catch below reports it for that account only.
                            if (!decimal.TryParse(((ListViewItem)item).SubItems[18].Text, out heatNowSum)) throw new InvalidCastException("Неверный формат числа [Поле №24]");
                            if (!decimal.TryParse(((ListViewItem)item).SubItems[19].Text, out hotWaterNowSum)) throw new InvalidCastException("Неверный формат числа [Поле №25]");
                            if (!decimal.TryParse(((ListViewItem)item).SubItems[21].Text, out heatReSum1)) throw new InvalidCastException("Неверный формат числа [Поле №27]");
                            if (!decimal.TryParse(((ListViewItem)item).SubItems[22].Text, out hotWaterReSum1)) throw new InvalidCastException("Неверный формат числа [Поле №28]");

                            heatSum += heatNowSum;
                            hotWaterSum += hotWaterNowSum;
                            heatReSum += heatReSum1;
                            hotWaterReSum += hotWaterReSum1;
                            // The totals grow only after all four amounts parsed, and before the
                            // transaction is written.
                            sumTotal += heatNowSum + hotWaterNowSum + heatReSum1 + hotWaterReSum1;

                            var socialPaymentWay = (SocialPaymentWay)((ListViewItem)item).SubItems[1].Tag;
                            // The same date is passed as both dates of the transaction.
                            _presenter.GetBankService.AddPaymentSocialCharge(id_ls, id, socialPaymentWay.Id,
                                    _paymentRegisterDate, _paymentRegisterDate, heatNowSum, heatReSum1, hotWaterNowSum, hotWaterReSum1);
                        }
                        catch (Exception e)
                        {
                            // A failing row is reported and the loop moves on, so the other rows
                            // are still saved.
                            Informant.ShowError(e, string.Empty,
                                                string.Format("Ошибка по лс = {0}", id_ls),
                                                "Ошибка при проводке транзакции");
                        }

                    }
                }

            // The row count is the whole list, unlinked rows included, while the sums cover only
            // rows that reached the transaction step.
            labelSavedTransaction.Text = string.Format("Сохранено: {1} строк.{0}" +
                                                       "Отопление: начислено = {2}; перерасчет = {4}{0}" +
                                                       "Гор. вод.: начислено = {3}; перерасчет = {5}{0}" +
                                                       "Итого: {6}", Environment.NewLine, lvLoadedNSocPayment.Items.Count, heatSum, hotWaterSum
                                          , heatReSum, hotWaterReSum, sumTotal);

            Cursor.Current = Cursors.Default;

            // Refreshes the imported-file tab after saving.
            FillObtatinSubsideFiles();
            Informant.ShowApply("Сохранение завершено успешно.", labelSavedTransaction.Text);
        }

        /// <summary>
        /// Вывод на экран сообщений о неверном формате полей
        /// </summary>
        /// <param name="dr">Вся строка</param>
        /// <returns></returns>
        private bool isAmountValid(DataRow dr)
        {
            // Checks columns 24, 25, 27 and 28 of a raw DBF row: an empty value passes and any
            // other text must parse as a decimal. All failures are shown together in one message.
            decimal a;
            var message = "";
            var result = true;
            if (!string.IsNullOrEmpty(dr[24].ToString()) && !decimal.TryParse(dr[24].ToString(), out a))
            {
                message = "\r\nНеверный формат числа [Поле №24] (отопление, соцвыплаты, начисления) = " + dr[24];
                result = false;
            }
            if (!string.IsNullOrEmpty(dr[25].ToString()) && !decimal.TryParse(dr[25].ToString(), out a))
            {
                message += "\r\nНеверный формат числа [Поле №25] (горячее водоснабжение, соцвыплаты, начисления) = " + dr[25];
                result = false;
            }
            if (!string.IsNullOrEmpty(dr[27].ToString()) && !decimal.TryParse(dr[27].ToString(), out a))
            {
                message += "\r\nНеверный формат числа [Поле №27] (отопление, соцвыплаты, перерасчеты) = " + dr[27];
                result = false;
            }
            if (!string.IsNullOrEmpty(dr[28].ToString()) && !decimal.TryParse(dr[28].ToString(), out a))
            {
                message += "\r\nНеверный формат числа [Поле №28] (горячее водоснабжение, соцвыплаты, перерасчеты) = " + dr[28];
                result = false;
            }

            if (!string.IsNullOrEmpty(message))
                Informant.ShowCancel("Ошибка импорта", message);
            return result;
        }

        /// <summary>
        /// Отображение статусов строк загруженных данных на экран
        /// </summary>
        private void DisplayStatusRows()
        {
            // Resets the counters and recounts them by row colour.
            _countWhite = _countPink = _countPlum = 0;
            foreach (ListViewItem item in lvLoadedNSocPayment.Items)
            {
                _countWhite += item.BackColor == Color.White ? 1 : 0;
                _countPink += item.BackColor == Color.Pink ? 1 : 0;
                _countPlum += item.BackColor == Color.Plum ? 1 : 0;
            }

            labelRelationCount.Text = string.Format("Лицевые счета. Всего: {0}; Связанно с открытыми: {1}, Связанных с закрытыми: {2}, Несвязанно: {3}",
                                                    lvLoadedNSocPayment.Items.Count, _countWhite, _countPlum, _countPink);
        }

        private void FormClear()
        {
            // Clears the loaded rows and the three summary labels; the payment-way list is left as
            // it is.
            lvLoadedNSocPayment.Items.Clear();
            labelRelationCount.Text = "";
            labelLoaded.Text = "";
            labelSavedTransaction.Text = "";
        }
        #endregion


        //--------------- Блок работы с сохраннеными данными ------------//
        #region work whith saved data
        private void btnDeleteByFileName_Click(object sender, EventArgs e)
        {
            // Reads the first selected file row; an unparsable month leaves MinValue, which is
            // then passed to the delete.
            DateTime reportMonth = DateTime.MinValue;
            DateTime.TryParse(lvObtainSubsidyFileNames.SelectedItems[0].SubItems[1].Text, out reportMonth);
            var fileName = lvObtainSubsidyFileNames.SelectedItems[0].SubItems[0].Text;

            var warning = String.Format("{1} '{2}' за '{3}'{0}{0}{4}{0}{0}. ", Environment.NewLine,
                                               "данные об назанченных субсидиях, загруженных из файла", 
                                               lvObtainSubsidyFileNames.SelectedItems[0].SubItems[0].Text,
                                               lvObtainSubsidyFileNames.SelectedItems[0].SubItems[1].Text,
                                               "(транзакции при этом не удалятся)");

            // The warning notes that only the imported rows go, while transactions already saved
            // stay.
            if (MessageBoxConstant.DeleteConfirm(warning))
            {
                long countDeleteRow = _presenter.GetSocialPaymentService.DeleteObtainSubsidyChargeByFile(fileName, reportMonth);
                // Matches by substring of the loaded path, and clears the processing screen when
                // that file's rows are gone.
                if (tbFileNamePath.Text.Contains(fileName))
                {
                    lvSocPaymentWays.Items.Clear();
                    lvLoadedNSocPayment.Items.Clear();
                    labelLoaded.Text = "";
                    labelSavedTransaction.Text = "";
                    StateLoad();
                }

                MessageBoxConstant.DeleteCompleted(countDeleteRow + " строк");
                FillObtatinSubsideFiles();
            }
        }

        private void lvSocPaymentWays_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Preselects the stored type of the chosen way; when no type matches, the combo box
            // shows no selection.
            if (lvSocPaymentWays.SelectedItems.Count > 0)
            {
                cbPaymentWays.Enabled = true;
                btnLinkWay.Enabled = true;

                var paymentWay = (SocialPaymentWay)lvSocPaymentWays.SelectedItems[0].Tag;
                cbPaymentWays.SelectedItem = listTypeWays.Find(wt => wt.Id == paymentWay.SocialPaymentWayTypeId);
            }
            else
            {
                cbPaymentWays.Enabled = false;
                btnLinkWay.Enabled = false;
                cbPaymentWays.SelectedIndex = -1;
            }
        }

        private void lvSocPaymentWays_DoubleClick(object sender, EventArgs e)
        {
            // A double click moves focus to the type combo box to choose a type.
            if (lvSocPaymentWays.SelectedItems.Count > 0)
                cbPaymentWays.Focus();
        }

        private void lvObtainSubsidyFileNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deleting and verifying both need a selected file.
            btnDeleteByFileName.Enabled = lvObtainSubsidyFileNames.SelectedItems.Count > 0;
            btnSubsidyVerification.Enabled = lvObtainSubsidyFileNames.SelectedItems.Count > 0;
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is on rbAll alone, so switching between the two radio buttons refreshes
            // the list.
            FillObtatinSubsideFiles();
        }


        /// <summary>
        /// Заполняет вспомогательны список по типу ТранзакционныйРегистр
        /// общее количество операций в файле, количество транзакций и дата последней транзации
        ///  Тип = Соцвыплаты
        /// </summary>
        private void FillObtatinSubsideFiles()
        {
            // Lists the imported files from the bank service, filtered by heat region and period.
            // Leaves the delete and verify buttons off, since the refill clears any selection.
            Cursor.Current = Cursors.WaitCursor;
            lvObtainSubsidyFileNames.Items.Clear();

            DataTable content = _presenter.GetBankService.GetSubsidyChargeFileNames();
            foreach (DataRow dr in content.Rows)
            {
                // Parsed before the filters, so every returned row needs a readable
                // periodStartDate.
                DateTime transactionDate = DateTime.Parse(dr["periodStartDate"].ToString());

                if (_currentSettingHeatRegion == null)
                {
                    continue;
                }

                // Region filter: keeps rows whose sourceid equals the region's Id, or every row
                // when the Id is -1.
                if (Convert.ToInt64(dr["sourceid"].ToString()) != _currentSettingHeatRegion.Id
                    && _currentSettingHeatRegion.Id != -1)
                {
                    continue;
                }

                // With "all" checked every period passes; with "current year" only dates in the
                // current year pass; with neither checked no row passes.
                if (!rbAll.Checked && !(rbCurrentYear.Checked && Base.InCurrentYear(transactionDate)))
                {
                    continue;
                }

                var item = new ListViewItem(dr["filename"].ToString());
                item.SubItems.Add(dr["periodStartDate"].ToString());
                item.SubItems.Add(dr["countRow"].ToString());
                item.SubItems.Add(dr["transactionRegisterId"].ToString());
                item.SubItems.Add(dr["transactionDate"].ToString());

                lvObtainSubsidyFileNames.Items.Add(item);
            }

            btnDeleteByFileName.Enabled = false;
            btnSubsidyVerification.Enabled = false;
            Cursor.Current = Cursors.Default;
        }

        private void btnSubsidyVerification_Click(object sender, EventArgs e)
        {
            if (lvObtainSubsidyFileNames.SelectedItems.Count == 1)
            {
                string fileName = lvObtainSubsidyFileNames.SelectedItems[0].SubItems[0].Text;
                string periodStartDate = lvObtainSubsidyFileNames.SelectedItems[0].SubItems[1].Text;
                // Passes the procedure name together with the file name and the month text to the
                // bank service.
                _presenter.GetBankService.OSZNFileVerification("obtainsubsidycharge_oszn_verification", fileName, periodStartDate);
            }
            else
            {
                Informant.ShowWarning("Не выбран файл для сверки");
            }
        }

        private void btnUpdateByFileName_Click(object sender, EventArgs e)
        {
            FillObtatinSubsideFiles();
        }
        #endregion

        private void btHide_Click(object sender, EventArgs e)
        {
            // Hides the view rather than disposing it.
            HideView();
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer component container; Dispose releases it after the presenter.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view owns the presenter created for it, so disposing the view disposes the
                // presenter.
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the events. The column order of lvLoadedNSocPayment here
        /// has to match the sub-item order built in ExportFile: 28 data columns, then the account
        /// id and the import row id.
        /// </summary>
        private void InitializeComponent()
        {
            columnHeader47 = new ColumnHeader();
            labelTitle = new Label();
            tcSubsidyCharge = new TabControl();
            tpSocPaymentLoad = new TabPage();
            labelSavedTransaction = new Label();
            labelLoaded = new Label();
            lvLoadedNSocPayment = new ListView();
            chPersonalAccount = new ColumnHeader();
            chSocWay = new ColumnHeader();
            chFIO = new ColumnHeader();
            chAddress = new ColumnHeader();
            chNN10 = new ColumnHeader();
            chNN11 = new ColumnHeader();
            chNN12 = new ColumnHeader();
            chNN13 = new ColumnHeader();
            chNN14 = new ColumnHeader();
            chNN15 = new ColumnHeader();
            chNN16 = new ColumnHeader();
            chNN17 = new ColumnHeader();
            chNN18 = new ColumnHeader();
            chNN19 = new ColumnHeader();
            chNN20 = new ColumnHeader();
            chNN21 = new ColumnHeader();
            chNN22 = new ColumnHeader();
            chNN23 = new ColumnHeader();
            chNN24 = new ColumnHeader();
            chNN25 = new ColumnHeader();
            chNN26 = new ColumnHeader();
            chNN27 = new ColumnHeader();
            chNN28 = new ColumnHeader();
            chNN29 = new ColumnHeader();
            chNN30 = new ColumnHeader();
            chNN31 = new ColumnHeader();
            chNN32 = new ColumnHeader();
            chNN33 = new ColumnHeader();
            AccountId = new ColumnHeader();
            obtainsubsidychargeid = new ColumnHeader();
            btnNextError = new Button();
            label6 = new Label();
            label2 = new Label();
            tbSubsidyLchet = new TextBox();
            btnFioUpdate = new Button();
            tbSubsidyAddress = new TextBox();
            btnAutoRelation = new Button();
            tbSubsidyFio = new TextBox();
            labelRelationCount = new Label();
            accountPicker1 = new AccountPicker();
            btnBondLchetWithAccountDelete = new Button();
            label7 = new Label();
            btnSavePayments = new Button();
            btnBondLchetWithAccount = new Button();
            tpSocPaymentWays = new TabPage();
            labelInformerSetting = new Label();
            labelPaymentWays = new Label();
            cbPaymentWays = new ComboBox();
            btnLinkWay = new Button();
            lvSocPaymentWays = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            tabPageDelete = new TabPage();
            btnUpdateByFileName = new Button();
            rbCurrentYear = new RadioButton();
            rbAll = new RadioButton();
            cbHeatRegion = new ComboBox();
            labelHeatRegion = new Label();
            btnSubsidyVerification = new Button();
            lvObtainSubsidyFileNames = new ListView();
            columnHeaderFileName = new ColumnHeader();
            columnHeaderMonth = new ColumnHeader();
            columnHeaderCountRow = new ColumnHeader();
            columnHeaderTransactionRegisterId = new ColumnHeader();
            columnHeaderTransactionDate = new ColumnHeader();
            btnDeleteByFileName = new Button();
            tbFileNamePath = new TextBox();
            btnOperateSocPaymentWay = new Button();
            columnHeader48 = new ColumnHeader();
            columnHeader46 = new ColumnHeader();
            columnHeader49 = new ColumnHeader();
            columnHeader52 = new ColumnHeader();
            columnHeader50 = new ColumnHeader();
            columnHeader45 = new ColumnHeader();
            columnHeader51 = new ColumnHeader();
            columnHeader44 = new ColumnHeader();
            columnHeader37 = new ColumnHeader();
            columnHeader43 = new ColumnHeader();
            columnHeader38 = new ColumnHeader();
            columnHeader36 = new ColumnHeader();
            columnHeader39 = new ColumnHeader();
            columnHeader42 = new ColumnHeader();
            columnHeader40 = new ColumnHeader();
            columnHeader53 = new ColumnHeader();
            columnHeader41 = new ColumnHeader();
            button4 = new Button();
            panel14 = new Panel();
            button5 = new Button();
            button6 = new Button();
            addressPanel1 = new AddressPanel();
            comboBox1 = new ComboBox();
            comboBox2 = new ComboBox();
            label13 = new Label();
            textBox3 = new TextBox();
            label14 = new Label();
            label15 = new Label();
            textBox4 = new TextBox();
            textBox5 = new TextBox();
            button7 = new Button();
            button8 = new Button();
            button9 = new Button();
            button10 = new Button();
            tableLayoutPanel8 = new TableLayoutPanel();
            panel15 = new Panel();
            button11 = new Button();
            label16 = new Label();
            textBox6 = new TextBox();
            listView3 = new ListView();
            columnHeader54 = new ColumnHeader();
            columnHeader55 = new ColumnHeader();
            columnHeader56 = new ColumnHeader();
            columnHeader57 = new ColumnHeader();
            columnHeader58 = new ColumnHeader();
            panel16 = new Panel();
            button12 = new Button();
            comboBox3 = new ComboBox();
            comboBox4 = new ComboBox();
            label17 = new Label();
            textBox7 = new TextBox();
            label18 = new Label();
            textBox8 = new TextBox();
            button13 = new Button();
            button14 = new Button();
            button15 = new Button();
            button16 = new Button();
            columnHeader35 = new ColumnHeader();
            button1 = new Button();
            panel10 = new Panel();
            label9 = new Label();
            textBox1 = new TextBox();
            columnHeader34 = new ColumnHeader();
            panel11 = new Panel();
            button2 = new Button();
            panel12 = new Panel();
            button3 = new Button();
            groupBox1 = new GroupBox();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            radioButton3 = new RadioButton();
            radioButton4 = new RadioButton();
            columnHeader26 = new ColumnHeader();
            columnHeader25 = new ColumnHeader();
            ofdSocPaymentWays = new OpenFileDialog();
            folderBrowserDialog = new FolderBrowserDialog();
            listView1 = new ListView();
            tableLayoutPanel6 = new TableLayoutPanel();
            columnHeader28 = new ColumnHeader();
            label11 = new Label();
            columnHeader29 = new ColumnHeader();
            label12 = new Label();
            columnHeader33 = new ColumnHeader();
            columnHeader30 = new ColumnHeader();
            columnHeader32 = new ColumnHeader();
            columnHeader27 = new ColumnHeader();
            columnHeader31 = new ColumnHeader();
            listView2 = new ListView();
            textBox2 = new TextBox();
            panel13 = new Panel();
            tableLayoutPanel7 = new TableLayoutPanel();
            columnHeader75 = new ColumnHeader();
            columnHeader74 = new ColumnHeader();
            columnHeader67 = new ColumnHeader();
            columnHeader73 = new ColumnHeader();
            columnHeader68 = new ColumnHeader();
            columnHeader66 = new ColumnHeader();
            columnHeader69 = new ColumnHeader();
            columnHeader72 = new ColumnHeader();
            columnHeader70 = new ColumnHeader();
            columnHeader71 = new ColumnHeader();
            columnHeader65 = new ColumnHeader();
            columnHeader64 = new ColumnHeader();
            columnHeader59 = new ColumnHeader();
            columnHeader60 = new ColumnHeader();
            listView4 = new ListView();
            columnHeader61 = new ColumnHeader();
            columnHeader62 = new ColumnHeader();
            columnHeader63 = new ColumnHeader();
            dateTimePicker1 = new DateTimePicker();
            panel18 = new Panel();
            button18 = new Button();
            button19 = new Button();
            tableLayoutPanel9 = new TableLayoutPanel();
            panel17 = new Panel();
            button17 = new Button();
            label19 = new Label();
            textBox9 = new TextBox();
            labelFilePath = new Label();
            btnSubsidyChargeCalculate = new Button();
            label3 = new Label();
            dtReportMonth = new DateTimePicker();
            cbRelationAccountIsClosed = new CheckBox();
            cbExpress = new CheckBox();
            btHide = new Button();
            tcSubsidyCharge.SuspendLayout();
            tpSocPaymentLoad.SuspendLayout();
            tpSocPaymentWays.SuspendLayout();
            tabPageDelete.SuspendLayout();
            panel14.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            panel15.SuspendLayout();
            panel16.SuspendLayout();
            panel10.SuspendLayout();
            panel11.SuspendLayout();
            panel12.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            panel13.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            panel18.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            panel17.SuspendLayout();
            SuspendLayout();
            // 
            // columnHeader47
            // 
            columnHeader47.Text = "26";
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelTitle.ForeColor = Color.Navy;
            labelTitle.Location = new Point(6, 4);
            labelTitle.Margin = new Padding(10, 10, 3, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(356, 22);
            labelTitle.TabIndex = 15;
            labelTitle.Text = "Загрузка назначенных соцвыплат (SZN)";
            // 
            // tcSubsidyCharge
            // 
            tcSubsidyCharge.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            tcSubsidyCharge.Controls.Add(tpSocPaymentLoad);
            tcSubsidyCharge.Controls.Add(tpSocPaymentWays);
            tcSubsidyCharge.Controls.Add(tabPageDelete);
            tcSubsidyCharge.Location = new Point(3, 89);
            tcSubsidyCharge.Name = "tcSubsidyCharge";
            tcSubsidyCharge.SelectedIndex = 0;
            tcSubsidyCharge.Size = new Size(825, 424);
            tcSubsidyCharge.TabIndex = 1;
            // 
            // tpSocPaymentLoad
            // 
            tpSocPaymentLoad.Controls.Add(labelSavedTransaction);
            tpSocPaymentLoad.Controls.Add(labelLoaded);
            tpSocPaymentLoad.Controls.Add(lvLoadedNSocPayment);
            tpSocPaymentLoad.Controls.Add(btnNextError);
            tpSocPaymentLoad.Controls.Add(label6);
            tpSocPaymentLoad.Controls.Add(label2);
            tpSocPaymentLoad.Controls.Add(tbSubsidyLchet);
            tpSocPaymentLoad.Controls.Add(btnFioUpdate);
            tpSocPaymentLoad.Controls.Add(tbSubsidyAddress);
            tpSocPaymentLoad.Controls.Add(btnAutoRelation);
            tpSocPaymentLoad.Controls.Add(tbSubsidyFio);
            tpSocPaymentLoad.Controls.Add(labelRelationCount);
            tpSocPaymentLoad.Controls.Add(accountPicker1);
            tpSocPaymentLoad.Controls.Add(btnBondLchetWithAccountDelete);
            tpSocPaymentLoad.Controls.Add(label7);
            tpSocPaymentLoad.Controls.Add(btnSavePayments);
            tpSocPaymentLoad.Controls.Add(btnBondLchetWithAccount);
            tpSocPaymentLoad.Location = new Point(4, 22);
            tpSocPaymentLoad.Name = "tpSocPaymentLoad";
            tpSocPaymentLoad.Padding = new Padding(3);
            tpSocPaymentLoad.Size = new Size(817, 398);
            tpSocPaymentLoad.TabIndex = 1;
            tpSocPaymentLoad.Text = "Обработка назначеных из загруженного файла";
            tpSocPaymentLoad.UseVisualStyleBackColor = true;
            // 
            // labelSavedTransaction
            // 
            labelSavedTransaction.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            labelSavedTransaction.AutoSize = true;
            labelSavedTransaction.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelSavedTransaction.Location = new Point(298, 339);
            labelSavedTransaction.Name = "labelSavedTransaction";
            labelSavedTransaction.Size = new Size(39, 13);
            labelSavedTransaction.TabIndex = 56;
            labelSavedTransaction.Text = "Сумма";
            // 
            // labelLoaded
            // 
            labelLoaded.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            labelLoaded.AutoSize = true;
            labelLoaded.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelLoaded.Location = new Point(4, 339);
            labelLoaded.Name = "labelLoaded";
            labelLoaded.Size = new Size(39, 13);
            labelLoaded.TabIndex = 55;
            labelLoaded.Text = "Сумма";
            // 
            // lvLoadedNSocPayment
            // 
            lvLoadedNSocPayment.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            lvLoadedNSocPayment.Columns.AddRange(new ColumnHeader[] {
            chPersonalAccount,
            chSocWay,
            chFIO,
            chAddress,
            chNN10,
            chNN11,
            chNN12,
            chNN13,
            chNN14,
            chNN15,
            chNN16,
            chNN17,
            chNN18,
            chNN19,
            chNN20,
            chNN21,
            chNN22,
            chNN23,
            chNN24,
            chNN25,
            chNN26,
            chNN27,
            chNN28,
            chNN29,
            chNN30,
            chNN31,
            chNN32,
            chNN33,
            AccountId,
            obtainsubsidychargeid});
            lvLoadedNSocPayment.FullRowSelect = true;
            lvLoadedNSocPayment.GridLines = true;
            lvLoadedNSocPayment.HideSelection = false;
            lvLoadedNSocPayment.Location = new Point(3, 7);
            lvLoadedNSocPayment.MultiSelect = false;
            lvLoadedNSocPayment.Name = "lvLoadedNSocPayment";
            lvLoadedNSocPayment.Size = new Size(805, 169);
            lvLoadedNSocPayment.TabIndex = 1;
            lvLoadedNSocPayment.UseCompatibleStateImageBehavior = false;
            lvLoadedNSocPayment.View = System.Windows.Forms.View.Details;
            lvLoadedNSocPayment.SelectedIndexChanged += new EventHandler(lvLoadedNSocPayment_SelectedIndexChanged);
            // 
            // chPersonalAccount
            // 
            chPersonalAccount.Text = "Лицевой счет";
            chPersonalAccount.Width = 83;
            // 
            // chSocWay
            // 
            chSocWay.Text = "Направление";
            chSocWay.Width = 83;
            // 
            // chFIO
            // 
            chFIO.Text = "ФИО";
            chFIO.Width = 140;
            // 
            // chAddress
            // 
            chAddress.Text = "Адрес";
            chAddress.Width = 158;
            // 
            // chNN10 .. chNN33
            // 
            chNN10.Text = "Площадь";
            chNN11.Text = "Прописано";
            chNN12.Text = "12";
            chNN13.Text = "13";
            chNN14.Text = "14";
            chNN15.Text = "15";
            chNN16.Text = "16";
            chNN17.Text = "17";
            chNN18.Text = "18";
            chNN19.Text = "19";
            chNN20.Text = "20";
            chNN21.Text = "21";
            chNN22.Text = "22";
            chNN23.Text = "23";
            chNN24.Text = "24";
            chNN25.Text = "25";
            chNN26.Text = "26";
            chNN27.Text = "27";
            chNN28.Text = "28";
            chNN29.Text = "29";
            chNN30.Text = "30";
            chNN31.Text = "31";
            chNN32.Text = "32";
            chNN33.Text = "33";
            chNN33.Width = 0;
            // 
            // AccountId
            // 
            AccountId.Text = "новый лс";
            AccountId.Width = 40;
            // 
            // obtainsubsidychargeid
            // 
            obtainsubsidychargeid.Text = "obtainsubsidychargeid";
            // 
            // btnNextError
            // 
            btnNextError.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnNextError.Location = new Point(473, 271);
            btnNextError.Name = "btnNextError";
            btnNextError.Size = new Size(107, 23);
            btnNextError.TabIndex = 32;
            btnNextError.Text = "Следующий";
            btnNextError.UseVisualStyleBackColor = true;
            btnNextError.Click += new EventHandler(btnNextError_Click);
            // 
            // label6
            // 
            label6.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label6.AutoSize = true;
            label6.Location = new Point(4, 188);
            label6.Name = "label6";
            label6.Size = new Size(126, 13);
            label6.TabIndex = 26;
            label6.Text = "Данные от соцзащиты:";
            // 
            // label2
            // 
            label2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label2.AutoSize = true;
            label2.Location = new Point(4, 276);
            label2.Name = "label2";
            label2.Size = new Size(346, 13);
            label2.TabIndex = 37;
            label2.Text = "Исправить ФИО для л/с, в соответствии с полученными данными";
            // 
            // tbSubsidyLchet
            // 
            tbSubsidyLchet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            tbSubsidyLchet.Location = new Point(143, 185);
            tbSubsidyLchet.Name = "tbSubsidyLchet";
            tbSubsidyLchet.ReadOnly = true;
            tbSubsidyLchet.Size = new Size(87, 20);
            tbSubsidyLchet.TabIndex = 24;
            // 
            // btnFioUpdate
            // 
            btnFioUpdate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnFioUpdate.Location = new Point(360, 271);
            btnFioUpdate.Name = "btnFioUpdate";
            btnFioUpdate.Size = new Size(107, 23);
            btnFioUpdate.TabIndex = 31;
            btnFioUpdate.Text = "Исправить ФИО";
            btnFioUpdate.UseVisualStyleBackColor = true;
            btnFioUpdate.Click += new EventHandler(btnFioUpdate_Click);
            // 
            // tbSubsidyAddress
            // 
            tbSubsidyAddress.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            tbSubsidyAddress.Location = new Point(501, 185);
            tbSubsidyAddress.Name = "tbSubsidyAddress";
            tbSubsidyAddress.ReadOnly = true;
            tbSubsidyAddress.Size = new Size(307, 20);
            tbSubsidyAddress.TabIndex = 25;
            // 
            // btnAutoRelation
            // 
            btnAutoRelation.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnAutoRelation.Location = new Point(236, 243);
            btnAutoRelation.Name = "btnAutoRelation";
            btnAutoRelation.Size = new Size(345, 23);
            btnAutoRelation.TabIndex = 34;
            btnAutoRelation.Text = "Связать автоматически по л/с и фимилли и сокращенному И.О.";
            btnAutoRelation.UseVisualStyleBackColor = true;
            btnAutoRelation.Click += new EventHandler(btnAutoRelation_Click);
            // 
            // tbSubsidyFio
            // 
            tbSubsidyFio.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            tbSubsidyFio.Location = new Point(236, 185);
            tbSubsidyFio.Name = "tbSubsidyFio";
            tbSubsidyFio.ReadOnly = true;
            tbSubsidyFio.Size = new Size(259, 20);
            tbSubsidyFio.TabIndex = 27;
            // 
            // labelRelationCount
            // 
            labelRelationCount.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            labelRelationCount.AutoSize = true;
            labelRelationCount.Location = new Point(4, 298);
            labelRelationCount.Name = "labelRelationCount";
            labelRelationCount.Size = new Size(122, 13);
            labelRelationCount.TabIndex = 33;
            labelRelationCount.Text = "Несвязанных лицевых";
            // 
            // accountPicker1
            // 
            accountPicker1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            accountPicker1.IsAccountIdVisible = true;
            accountPicker1.IsAddressPanelInSecondLine = false;
            accountPicker1.IsAutoShowAddressStripHouse = true;
            accountPicker1.IsDisplayAllAddress = false;
            accountPicker1.IsDisplayAllFlatAddress = false;
            accountPicker1.IsFillByAccountId = true;
            accountPicker1.IsImportedNumberVisible = true;
            accountPicker1.Location = new Point(118, 211);
            accountPicker1.Name = "accountPicker1";
            accountPicker1.Size = new Size(690, 23);
            accountPicker1.TabIndex = 28;
            // 
            // btnBondLchetWithAccountDelete
            // 
            btnBondLchetWithAccountDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnBondLchetWithAccountDelete.Location = new Point(5, 242);
            btnBondLchetWithAccountDelete.Name = "btnBondLchetWithAccountDelete";
            btnBondLchetWithAccountDelete.Size = new Size(75, 23);
            btnBondLchetWithAccountDelete.TabIndex = 33;
            btnBondLchetWithAccountDelete.Text = "Отменить";
            btnBondLchetWithAccountDelete.UseVisualStyleBackColor = true;
            btnBondLchetWithAccountDelete.Click += new EventHandler(btnBondLchetWithAccountDelete_Click);
            // 
            // label7
            // 
            label7.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label7.AutoSize = true;
            label7.Location = new Point(4, 215);
            label7.Name = "label7";
            label7.Size = new Size(114, 13);
            label7.TabIndex = 29;
            label7.Text = "Поиск соответствия:";
            // 
            // btnSavePayments
            // 
            btnSavePayments.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnSavePayments.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnSavePayments.Location = new Point(473, 315);
            btnSavePayments.Name = "btnSavePayments";
            btnSavePayments.Size = new Size(107, 23);
            btnSavePayments.TabIndex = 12;
            btnSavePayments.Text = "Сохранить";
            btnSavePayments.UseVisualStyleBackColor = true;
            btnSavePayments.Click += new EventHandler(btnSavePayments_Click);
            // 
            // btnBondLchetWithAccount
            // 
            btnBondLchetWithAccount.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnBondLchetWithAccount.Location = new Point(81, 242);
            btnBondLchetWithAccount.Name = "btnBondLchetWithAccount";
            btnBondLchetWithAccount.Size = new Size(140, 23);
            btnBondLchetWithAccount.TabIndex = 30;
            btnBondLchetWithAccount.Text = "Связать выбранный л/с";
            btnBondLchetWithAccount.UseVisualStyleBackColor = true;
            btnBondLchetWithAccount.Click += new EventHandler(btnBondLchetWithAccount_Click);
            // 
            // tpSocPaymentWays
            // 
            tpSocPaymentWays.Controls.Add(labelInformerSetting);
            tpSocPaymentWays.Controls.Add(labelPaymentWays);
            tpSocPaymentWays.Controls.Add(cbPaymentWays);
            tpSocPaymentWays.Controls.Add(btnLinkWay);
            tpSocPaymentWays.Controls.Add(lvSocPaymentWays);
            tpSocPaymentWays.Location = new Point(4, 22);
            tpSocPaymentWays.Name = "tpSocPaymentWays";
            tpSocPaymentWays.Padding = new Padding(3);
            tpSocPaymentWays.Size = new Size(817, 398);
            tpSocPaymentWays.TabIndex = 0;
            tpSocPaymentWays.Text = "Настройки";
            tpSocPaymentWays.UseVisualStyleBackColor = true;
            // 
            // labelInformerSetting
            // 
            labelInformerSetting.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            labelInformerSetting.AutoSize = true;
            labelInformerSetting.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(204)));
            labelInformerSetting.Location = new Point(7, 322);
            labelInformerSetting.Name = "labelInformerSetting";
            labelInformerSetting.Size = new Size(103, 13);
            labelInformerSetting.TabIndex = 52;
            labelInformerSetting.Text = "labelInformerSetting:";
            // 
            // labelPaymentWays
            // 
            labelPaymentWays.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            labelPaymentWays.AutoSize = true;
            labelPaymentWays.Location = new Point(6, 289);
            labelPaymentWays.Name = "labelPaymentWays";
            labelPaymentWays.Size = new Size(106, 13);
            labelPaymentWays.TabIndex = 51;
            labelPaymentWays.Text = "Типы направлений:";
            // 
            // cbPaymentWays
            // 
            cbPaymentWays.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            cbPaymentWays.FormattingEnabled = true;
            cbPaymentWays.Location = new Point(122, 286);
            cbPaymentWays.Name = "cbPaymentWays";
            cbPaymentWays.Size = new Size(298, 21);
            cbPaymentWays.TabIndex = 50;
            // 
            // btnLinkWay
            // 
            btnLinkWay.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnLinkWay.Location = new Point(426, 285);
            btnLinkWay.Name = "btnLinkWay";
            btnLinkWay.Size = new Size(75, 23);
            btnLinkWay.TabIndex = 1;
            btnLinkWay.Text = "Связать";
            btnLinkWay.UseVisualStyleBackColor = true;
            btnLinkWay.Click += new EventHandler(btnLinkWay_Click);
            // 
            // lvSocPaymentWays
            // 
            lvSocPaymentWays.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            lvSocPaymentWays.Columns.AddRange(new ColumnHeader[] {
            columnHeader1,
            columnHeader2});
            lvSocPaymentWays.FullRowSelect = true;
            lvSocPaymentWays.GridLines = true;
            lvSocPaymentWays.HideSelection = false;
            lvSocPaymentWays.Location = new Point(3, 9);
            lvSocPaymentWays.MultiSelect = false;
            lvSocPaymentWays.Name = "lvSocPaymentWays";
            lvSocPaymentWays.Size = new Size(510, 268);
            lvSocPaymentWays.TabIndex = 0;
            lvSocPaymentWays.UseCompatibleStateImageBehavior = false;
            lvSocPaymentWays.View = System.Windows.Forms.View.Details;
            lvSocPaymentWays.SelectedIndexChanged += new EventHandler(lvSocPaymentWays_SelectedIndexChanged);
            lvSocPaymentWays.DoubleClick += new EventHandler(lvSocPaymentWays_DoubleClick);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Направление";
            columnHeader1.Width = 301;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Тип";
            columnHeader2.Width = 195;
            // 
            // tabPageDelete
            // 
            tabPageDelete.Controls.Add(btnUpdateByFileName);
            tabPageDelete.Controls.Add(rbCurrentYear);
            tabPageDelete.Controls.Add(rbAll);
            tabPageDelete.Controls.Add(cbHeatRegion);
            tabPageDelete.Controls.Add(labelHeatRegion);
            tabPageDelete.Controls.Add(btnSubsidyVerification);
            tabPageDelete.Controls.Add(lvObtainSubsidyFileNames);
            tabPageDelete.Controls.Add(btnDeleteByFileName);
            tabPageDelete.Location = new Point(4, 22);
            tabPageDelete.Name = "tabPageDelete";
            tabPageDelete.Padding = new Padding(3);
            tabPageDelete.Size = new Size(817, 398);
            tabPageDelete.TabIndex = 2;
            tabPageDelete.Text = "Работа с импортированными данными";
            tabPageDelete.UseVisualStyleBackColor = true;
            // 
            // btnUpdateByFileName
            // 
            btnUpdateByFileName.Location = new Point(690, 6);
            btnUpdateByFileName.Name = "btnUpdateByFileName";
            btnUpdateByFileName.Size = new Size(75, 23);
            btnUpdateByFileName.TabIndex = 64;
            btnUpdateByFileName.Text = "Обновить";
            btnUpdateByFileName.UseVisualStyleBackColor = true;
            btnUpdateByFileName.Click += new EventHandler(btnUpdateByFileName_Click);
            // 
            // rbCurrentYear
            // 
            rbCurrentYear.AutoSize = true;
            rbCurrentYear.Location = new Point(534, 9);
            rbCurrentYear.Name = "rbCurrentYear";
            rbCurrentYear.Size = new Size(150, 17);
            rbCurrentYear.TabIndex = 63;
            rbCurrentYear.TabStop = true;
            rbCurrentYear.Text = "Скрыть старые периоды";
            rbCurrentYear.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            rbAll.AutoSize = true;
            rbAll.Location = new Point(437, 9);
            rbAll.Name = "rbAll";
            rbAll.Size = new Size(91, 17);
            rbAll.TabIndex = 62;
            rbAll.TabStop = true;
            rbAll.Text = "Все периоды";
            rbAll.UseVisualStyleBackColor = true;
            rbAll.CheckedChanged += new EventHandler(rbAll_CheckedChanged);
            // 
            // cbHeatRegion
            // 
            cbHeatRegion.DropDownStyle = ComboBoxStyle.DropDownList;
            cbHeatRegion.FormattingEnabled = true;
            cbHeatRegion.Location = new Point(148, 6);
            cbHeatRegion.Name = "cbHeatRegion";
            cbHeatRegion.Size = new Size(273, 21);
            cbHeatRegion.TabIndex = 61;
            cbHeatRegion.SelectedIndexChanged += new EventHandler(cbHeatRegion_SelectedIndexChanged);
            // 
            // labelHeatRegion
            // 
            labelHeatRegion.AutoSize = true;
            labelHeatRegion.Location = new Point(4, 9);
            labelHeatRegion.Name = "labelHeatRegion";
            labelHeatRegion.Size = new Size(136, 13);
            labelHeatRegion.TabIndex = 60;
            labelHeatRegion.Text = "Управляющая компания:";
            // 
            // btnSubsidyVerification
            // 
            btnSubsidyVerification.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnSubsidyVerification.Location = new Point(90, 369);
            btnSubsidyVerification.Name = "btnSubsidyVerification";
            btnSubsidyVerification.Size = new Size(177, 23);
            btnSubsidyVerification.TabIndex = 59;
            btnSubsidyVerification.Text = "Выгрузить расхождения в Excel";
            btnSubsidyVerification.UseVisualStyleBackColor = true;
            btnSubsidyVerification.Click += new EventHandler(btnSubsidyVerification_Click);
            // 
            // lvObtainSubsidyFileNames
            // 
            lvObtainSubsidyFileNames.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            lvObtainSubsidyFileNames.Columns.AddRange(new ColumnHeader[] {
            columnHeaderFileName,
            columnHeaderMonth,
            columnHeaderCountRow,
            columnHeaderTransactionRegisterId,
            columnHeaderTransactionDate});
            lvObtainSubsidyFileNames.FullRowSelect = true;
            lvObtainSubsidyFileNames.GridLines = true;
            lvObtainSubsidyFileNames.HideSelection = false;
            lvObtainSubsidyFileNames.Location = new Point(3, 35);
            lvObtainSubsidyFileNames.MultiSelect = false;
            lvObtainSubsidyFileNames.Name = "lvObtainSubsidyFileNames";
            lvObtainSubsidyFileNames.Size = new Size(808, 328);
            lvObtainSubsidyFileNames.TabIndex = 58;
            lvObtainSubsidyFileNames.UseCompatibleStateImageBehavior = false;
            lvObtainSubsidyFileNames.View = System.Windows.Forms.View.Details;
            lvObtainSubsidyFileNames.SelectedIndexChanged += new EventHandler(lvObtainSubsidyFileNames_SelectedIndexChanged);
            // 
            // columnHeaderFileName
            // 
            columnHeaderFileName.Text = "Название файла";
            columnHeaderFileName.Width = 250;
            // 
            // columnHeaderMonth
            // 
            columnHeaderMonth.Text = "Загруженный месяц";
            columnHeaderMonth.Width = 150;
            // 
            // columnHeaderCountRow
            // 
            columnHeaderCountRow.Text = "Количество строк из файла";
            columnHeaderCountRow.Width = 150;
            // 
            // columnHeaderTransactionRegisterId
            // 
            columnHeaderTransactionRegisterId.Text = "Номер транзакции";
            // 
            // columnHeaderTransactionDate
            // 
            columnHeaderTransactionDate.Text = "Дата транзакции";
            columnHeaderTransactionDate.Width = 80;
            // 
            // btnDeleteByFileName
            // 
            btnDeleteByFileName.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnDeleteByFileName.Location = new Point(6, 369);
            btnDeleteByFileName.Name = "btnDeleteByFileName";
            btnDeleteByFileName.Size = new Size(75, 23);
            btnDeleteByFileName.TabIndex = 38;
            btnDeleteByFileName.Text = "Удалить";
            btnDeleteByFileName.UseVisualStyleBackColor = true;
            btnDeleteByFileName.Click += new EventHandler(btnDeleteByFileName_Click);
            // 
            // tbFileNamePath
            // 
            tbFileNamePath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            tbFileNamePath.Location = new Point(348, 60);
            tbFileNamePath.Name = "tbFileNamePath";
            tbFileNamePath.ReadOnly = true;
            tbFileNamePath.Size = new Size(480, 20);
            tbFileNamePath.TabIndex = 0;
            // 
            // btnOperateSocPaymentWay
            // 
            btnOperateSocPaymentWay.Location = new Point(5, 29);
            btnOperateSocPaymentWay.Name = "btnOperateSocPaymentWay";
            btnOperateSocPaymentWay.Size = new Size(76, 23);
            btnOperateSocPaymentWay.TabIndex = 0;
            btnOperateSocPaymentWay.Text = "Загрузить";
            btnOperateSocPaymentWay.UseVisualStyleBackColor = true;
            btnOperateSocPaymentWay.Click += new EventHandler(btnOperateSocPaymentWay_Click);
            // 
            // columnHeader36 .. columnHeader53
            // 
            columnHeader48.Text = "27";
            columnHeader46.Text = "25";
            columnHeader49.Text = "28";
            columnHeader52.Text = "31";
            columnHeader50.Text = "29";
            columnHeader45.Text = "24";
            columnHeader51.Text = "30";
            columnHeader44.Text = "23";
            columnHeader37.Text = "16";
            columnHeader43.Text = "22";
            columnHeader38.Text = "17";
            columnHeader36.Text = "15";
            columnHeader39.Text = "18";
            columnHeader42.Text = "21";
            columnHeader40.Text = "19";
            columnHeader53.Text = "32";
            columnHeader41.Text = "20";
            // 
            // button4
            // 
            button4.Location = new Point(163, 3);
            button4.Name = "button4";
            button4.Size = new Size(75, 23);
            button4.TabIndex = 12;
            button4.Text = "Сохранить";
            button4.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            panel14.Controls.Add(button4);
            panel14.Controls.Add(button5);
            panel14.Controls.Add(button6);
            panel14.Controls.Add(addressPanel1);
            panel14.Controls.Add(comboBox1);
            panel14.Controls.Add(comboBox2);
            panel14.Controls.Add(label13);
            panel14.Controls.Add(textBox3);
            panel14.Controls.Add(label14);
            panel14.Controls.Add(label15);
            panel14.Controls.Add(textBox4);
            panel14.Controls.Add(textBox5);
            panel14.Controls.Add(button7);
            panel14.Controls.Add(button8);
            panel14.Controls.Add(button9);
            panel14.Controls.Add(button10);
            panel14.Dock = DockStyle.Fill;
            panel14.Location = new Point(3, 336);
            panel14.Name = "panel14";
            panel14.Size = new Size(586, 138);
            panel14.TabIndex = 2;
            // 
            // button5
            // 
            button5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            button5.Location = new Point(555, 87);
            button5.Name = "button5";
            button5.Size = new Size(28, 21);
            button5.TabIndex = 11;
            button5.Text = "->";
            button5.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            button6.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            button6.Location = new Point(554, 60);
            button6.Name = "button6";
            button6.Size = new Size(28, 23);
            button6.TabIndex = 10;
            button6.Text = "...";
            button6.UseVisualStyleBackColor = true;
            // 
            // addressPanel1
            // 
            addressPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            addressPanel1.CurrentAddressTop = null;
            addressPanel1.CurrentHeatRegion = null;
            addressPanel1.IsDisplayAllAddress = false;
            addressPanel1.IsDisplayAllFlatAddress = false;
            addressPanel1.Location = new Point(365, 61);
            addressPanel1.Margin = new Padding(0);
            addressPanel1.Name = "addressPanel1";
            addressPanel1.Size = new Size(186, 22);
            addressPanel1.TabIndex = 8;
            // 
            // comboBox1
            // 
            comboBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            comboBox1.Enabled = false;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new Point(365, 34);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(186, 21);
            comboBox1.TabIndex = 7;
            // 
            // comboBox2
            // 
            comboBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            comboBox2.FormattingEnabled = true;
            comboBox2.Location = new Point(365, 87);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(186, 21);
            comboBox2.TabIndex = 7;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(-3, 92);
            label13.Name = "label13";
            label13.Size = new Size(37, 13);
            label13.TabIndex = 6;
            label13.Text = "ФИО:";
            // 
            // textBox3
            // 
            textBox3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            textBox3.Location = new Point(82, 87);
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(277, 20);
            textBox3.TabIndex = 5;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(-3, 66);
            label14.Name = "label14";
            label14.Size = new Size(41, 13);
            label14.TabIndex = 4;
            label14.Text = "Адрес:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(-3, 40);
            label15.Name = "label15";
            label15.Size = new Size(79, 13);
            label15.TabIndex = 4;
            label15.Text = "Лицевой счет:";
            // 
            // textBox4
            // 
            textBox4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            textBox4.Location = new Point(82, 61);
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(277, 20);
            textBox4.TabIndex = 2;
            // 
            // textBox5
            // 
            textBox5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            textBox5.Location = new Point(82, 35);
            textBox5.Name = "textBox5";
            textBox5.Size = new Size(277, 20);
            textBox5.TabIndex = 2;
            // 
            // button7
            // 
            button7.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            button7.Location = new Point(491, 3);
            button7.Name = "button7";
            button7.Size = new Size(95, 23);
            button7.TabIndex = 3;
            button7.Text = "След. ошибка";
            button7.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            button8.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            button8.Location = new Point(508, 112);
            button8.Name = "button8";
            button8.Size = new Size(75, 23);
            button8.TabIndex = 1;
            button8.Text = "Выбрать";
            button8.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            button9.Location = new Point(82, 3);
            button9.Name = "button9";
            button9.Size = new Size(75, 23);
            button9.TabIndex = 1;
            button9.Text = "Обработать";
            button9.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            button10.Location = new Point(1, 3);
            button10.Name = "button10";
            button10.Size = new Size(75, 23);
            button10.TabIndex = 0;
            button10.Text = "Загрузить";
            button10.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 1;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.Controls.Add(panel15, 0, 0);
            tableLayoutPanel8.Controls.Add(listView3, 0, 1);
            tableLayoutPanel8.Controls.Add(panel16, 0, 2);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Location = new Point(0, 0);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 3;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 113F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel8.Size = new Size(598, 483);
            tableLayoutPanel8.TabIndex = 1;
            // 
            // panel15
            // 
            panel15.Controls.Add(button11);
            panel15.Controls.Add(label16);
            panel15.Controls.Add(textBox6);
            panel15.Dock = DockStyle.Fill;
            panel15.Location = new Point(3, 3);
            panel15.Name = "panel15";
            panel15.Size = new Size(592, 29);
            panel15.TabIndex = 0;
            // 
            // button11
            // 
            button11.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            button11.Location = new Point(560, 2);
            button11.Name = "button11";
            button11.Size = new Size(25, 23);
            button11.TabIndex = 4;
            button11.Text = "...";
            button11.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(2, 6);
            label16.Name = "label16";
            label16.Size = new Size(160, 13);
            label16.TabIndex = 3;
            label16.Text = "Файл назначеных соцвыплат:";
            // 
            // textBox6
            // 
            textBox6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            textBox6.Enabled = false;
            textBox6.Location = new Point(168, 3);
            textBox6.Name = "textBox6";
            textBox6.Size = new Size(389, 20);
            textBox6.TabIndex = 2;
            // 
            // listView3
            // 
            listView3.Columns.AddRange(new ColumnHeader[] {
            columnHeader54,
            columnHeader55,
            columnHeader56,
            columnHeader57,
            columnHeader58});
            listView3.Dock = DockStyle.Fill;
            listView3.FullRowSelect = true;
            listView3.GridLines = true;
            listView3.HideSelection = false;
            listView3.Location = new Point(3, 38);
            listView3.MultiSelect = false;
            listView3.Name = "listView3";
            listView3.Size = new Size(592, 329);
            listView3.TabIndex = 1;
            listView3.UseCompatibleStateImageBehavior = false;
            listView3.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader54
            // 
            columnHeader54.Text = "Лицевой счет";
            columnHeader54.Width = 83;
            // 
            // columnHeader55
            // 
            columnHeader55.Text = "ФИО";
            columnHeader55.Width = 140;
            // 
            // columnHeader56
            // 
            columnHeader56.Text = "Отопление";
            columnHeader56.Width = 80;
            // 
            // columnHeader57
            // 
            columnHeader57.Text = "ГВС";
            // 
            // columnHeader58
            // 
            columnHeader58.Text = "Всего";
            // 
            // panel16
            // 
            panel16.Controls.Add(button12);
            panel16.Controls.Add(comboBox3);
            panel16.Controls.Add(comboBox4);
            panel16.Controls.Add(label17);
            panel16.Controls.Add(textBox7);
            panel16.Controls.Add(label18);
            panel16.Controls.Add(textBox8);
            panel16.Controls.Add(button13);
            panel16.Controls.Add(button14);
            panel16.Controls.Add(button15);
            panel16.Controls.Add(button16);
            panel16.Dock = DockStyle.Fill;
            panel16.Location = new Point(3, 373);
            panel16.Name = "panel16";
            panel16.Size = new Size(592, 107);
            panel16.TabIndex = 2;
            // 
            // button12
            // 
            button12.Location = new Point(163, 3);
            button12.Name = "button12";
            button12.Size = new Size(75, 23);
            button12.TabIndex = 12;
            button12.Text = "Сохранить";
            button12.UseVisualStyleBackColor = true;
            // 
            // comboBox3
            // 
            comboBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            comboBox3.FormattingEnabled = true;
            comboBox3.Location = new Point(369, 57);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new Size(220, 21);
            comboBox3.TabIndex = 7;
            // 
            // comboBox4
            // 
            comboBox4.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            comboBox4.Enabled = false;
            comboBox4.FormattingEnabled = true;
            comboBox4.Location = new Point(369, 32);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new Size(220, 21);
            comboBox4.TabIndex = 7;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(7, 65);
            label17.Name = "label17";
            label17.Size = new Size(37, 13);
            label17.TabIndex = 6;
            label17.Text = "ФИО:";
            // 
            // textBox7
            // 
            textBox7.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            textBox7.Location = new Point(86, 32);
            textBox7.Name = "textBox7";
            textBox7.Size = new Size(277, 20);
            textBox7.TabIndex = 5;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(4, 39);
            label18.Name = "label18";
            label18.Size = new Size(79, 13);
            label18.TabIndex = 4;
            label18.Text = "Лицевой счет:";
            // 
            // textBox8
            // 
            textBox8.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            textBox8.Location = new Point(86, 58);
            textBox8.Name = "textBox8";
            textBox8.Size = new Size(277, 20);
            textBox8.TabIndex = 2;
            // 
            // button13
            // 
            button13.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            button13.Location = new Point(497, 3);
            button13.Name = "button13";
            button13.Size = new Size(95, 23);
            button13.TabIndex = 3;
            button13.Text = "След. ошибка";
            button13.UseVisualStyleBackColor = true;
            // 
            // button14
            // 
            button14.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            button14.Location = new Point(514, 81);
            button14.Name = "button14";
            button14.Size = new Size(75, 23);
            button14.TabIndex = 1;
            button14.Text = "Выбрать";
            button14.UseVisualStyleBackColor = true;
            // 
            // button15
            // 
            button15.Location = new Point(82, 3);
            button15.Name = "button15";
            button15.Size = new Size(75, 23);
            button15.TabIndex = 1;
            button15.Text = "Обработать";
            button15.UseVisualStyleBackColor = true;
            // 
            // button16
            // 
            button16.Location = new Point(1, 3);
            button16.Name = "button16";
            button16.Size = new Size(75, 23);
            button16.TabIndex = 0;
            button16.Text = "Загрузить";
            button16.UseVisualStyleBackColor = true;
            // 
            // columnHeader35
            // 
            columnHeader35.Text = "14";
            // 
            // button1
            // 
            button1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            button1.Location = new Point(351, 1);
            button1.Name = "button1";
            button1.Size = new Size(25, 23);
            button1.TabIndex = 2;
            button1.Text = "...";
            button1.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            panel10.Controls.Add(button1);
            panel10.Controls.Add(label9);
            panel10.Controls.Add(textBox1);
            panel10.Dock = DockStyle.Fill;
            panel10.Location = new Point(3, 3);
            panel10.Name = "panel10";
            panel10.Size = new Size(378, 28);
            panel10.TabIndex = 1;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(3, 6);
            label9.Name = "label9";
            label9.Size = new Size(160, 13);
            label9.TabIndex = 1;
            label9.Text = "Файл назначеных соцвыплат:";
            // 
            // textBox1
            // 
            textBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            textBox1.Enabled = false;
            textBox1.Location = new Point(169, 3);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(178, 20);
            textBox1.TabIndex = 0;
            // 
            // columnHeader34
            // 
            columnHeader34.Text = "13";
            // 
            // panel11
            // 
            panel11.Controls.Add(button2);
            panel11.Dock = DockStyle.Fill;
            panel11.Location = new Point(387, 3);
            panel11.Name = "panel11";
            panel11.Size = new Size(202, 28);
            panel11.TabIndex = 2;
            // 
            // button2
            // 
            button2.Location = new Point(3, 2);
            button2.Name = "button2";
            button2.Size = new Size(76, 22);
            button2.TabIndex = 0;
            button2.Text = "Обработать";
            button2.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            panel12.Controls.Add(button3);
            panel12.Controls.Add(groupBox1);
            panel12.Dock = DockStyle.Fill;
            panel12.Location = new Point(387, 37);
            panel12.Name = "panel12";
            panel12.Size = new Size(202, 437);
            panel12.TabIndex = 3;
            // 
            // button3
            // 
            button3.Location = new Point(6, 117);
            button3.Name = "button3";
            button3.Size = new Size(75, 23);
            button3.TabIndex = 1;
            button3.Text = "Связать";
            button3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(radioButton1);
            groupBox1.Controls.Add(radioButton2);
            groupBox1.Controls.Add(radioButton3);
            groupBox1.Controls.Add(radioButton4);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(202, 111);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Типы направлений";
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(6, 88);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(168, 17);
            radioButton1.TabIndex = 3;
            radioButton1.TabStop = true;
            radioButton1.Text = "Игнорируемое направление";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(6, 65);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(139, 17);
            radioButton2.TabIndex = 2;
            radioButton2.TabStop = true;
            radioButton2.Text = "Прямое перечисление";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.Location = new Point(6, 42);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new Size(55, 17);
            radioButton3.TabIndex = 1;
            radioButton3.TabStop = true;
            radioButton3.Text = "Почта";
            radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            radioButton4.AutoSize = true;
            radioButton4.Location = new Point(6, 19);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new Size(50, 17);
            radioButton4.TabIndex = 0;
            radioButton4.TabStop = true;
            radioButton4.Text = "Банк";
            radioButton4.UseVisualStyleBackColor = true;
            // 
            // columnHeader26
            // 
            columnHeader26.Text = "Тип";
            // 
            // columnHeader25
            // 
            columnHeader25.Text = "Направление";
            columnHeader25.Width = 301;
            // 
            // listView1
            // 
            listView1.Columns.AddRange(new ColumnHeader[] {
            columnHeader25,
            columnHeader26});
            listView1.Dock = DockStyle.Fill;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(3, 37);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.Size = new Size(378, 437);
            listView1.TabIndex = 0;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = System.Windows.Forms.View.Details;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tableLayoutPanel6.Controls.Add(listView1, 0, 1);
            tableLayoutPanel6.Controls.Add(panel10, 0, 0);
            tableLayoutPanel6.Controls.Add(panel11, 1, 0);
            tableLayoutPanel6.Controls.Add(panel12, 1, 1);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Location = new Point(3, 3);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 2;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.Size = new Size(592, 477);
            tableLayoutPanel6.TabIndex = 0;
            // 
            // columnHeader28
            // 
            columnHeader28.Text = "Направление";
            columnHeader28.Width = 83;
            // 
            // label11
            // 
            label11.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            label11.AutoSize = true;
            label11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label11.ForeColor = Color.Green;
            label11.Location = new Point(505, 6);
            label11.Name = "label11";
            label11.Size = new Size(64, 13);
            label11.TabIndex = 4;
            label11.Text = "Загружен";
            // 
            // columnHeader29
            // 
            columnHeader29.Text = "ФИО";
            columnHeader29.Width = 140;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(2, 6);
            label12.Name = "label12";
            label12.Size = new Size(160, 13);
            label12.TabIndex = 3;
            label12.Text = "Файл назначеных соцвыплат:";
            // 
            // columnHeader27 .. columnHeader33
            // 
            columnHeader33.Text = "12";
            columnHeader30.Text = "Адрес";
            columnHeader30.Width = 158;
            columnHeader32.Text = "Прописано";
            columnHeader27.Text = "Лицевой счет";
            columnHeader27.Width = 83;
            columnHeader31.Text = "Площадь";
            // 
            // listView2
            // 
            listView2.Columns.AddRange(new ColumnHeader[] {
            columnHeader27,
            columnHeader28,
            columnHeader29,
            columnHeader30,
            columnHeader31,
            columnHeader32,
            columnHeader33,
            columnHeader34,
            columnHeader35,
            columnHeader36,
            columnHeader37,
            columnHeader38,
            columnHeader39,
            columnHeader40,
            columnHeader41,
            columnHeader42,
            columnHeader43,
            columnHeader44,
            columnHeader45,
            columnHeader46,
            columnHeader47,
            columnHeader48,
            columnHeader49,
            columnHeader50,
            columnHeader51,
            columnHeader52,
            columnHeader53});
            listView2.Dock = DockStyle.Fill;
            listView2.FullRowSelect = true;
            listView2.GridLines = true;
            listView2.HideSelection = false;
            listView2.Location = new Point(3, 38);
            listView2.MultiSelect = false;
            listView2.Name = "listView2";
            listView2.Size = new Size(586, 292);
            listView2.TabIndex = 1;
            listView2.UseCompatibleStateImageBehavior = false;
            listView2.View = System.Windows.Forms.View.Details;
            // 
            // textBox2
            // 
            textBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            textBox2.Enabled = false;
            textBox2.Location = new Point(168, 3);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(330, 20);
            textBox2.TabIndex = 2;
            // 
            // panel13
            // 
            panel13.Controls.Add(label11);
            panel13.Controls.Add(label12);
            panel13.Controls.Add(textBox2);
            panel13.Dock = DockStyle.Fill;
            panel13.Location = new Point(3, 3);
            panel13.Name = "panel13";
            panel13.Size = new Size(586, 29);
            panel13.TabIndex = 0;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 1;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel7.Controls.Add(panel13, 0, 0);
            tableLayoutPanel7.Controls.Add(listView2, 0, 1);
            tableLayoutPanel7.Controls.Add(panel14, 0, 2);
            tableLayoutPanel7.Dock = DockStyle.Fill;
            tableLayoutPanel7.Location = new Point(3, 3);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 3;
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 144F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel7.Size = new Size(592, 477);
            tableLayoutPanel7.TabIndex = 0;
            // 
            // columnHeader59 .. columnHeader75
            // 
            columnHeader75.Text = "Тариф по ГВС";
            columnHeader74.Text = "Факт. подогрев ГВС";
            columnHeader67.Text = "Квартира";
            columnHeader73.Text = "Тариф по отоплению";
            columnHeader68.Text = "Площадь";
            columnHeader66.Text = "Корпус";
            columnHeader69.Text = "Кол-во проживающих";
            columnHeader72.Text = "Факт. потребление отопление";
            columnHeader70.Text = "Норматив отопления";
            columnHeader71.Text = "Норматив ГВС";
            columnHeader65.Text = "Дом";
            columnHeader64.Text = "Улица";
            columnHeader59.Text = "Номер счета";
            columnHeader60.Text = "Фамилия";
            // 
            // listView4
            // 
            listView4.Columns.AddRange(new ColumnHeader[] {
            columnHeader59,
            columnHeader60,
            columnHeader61,
            columnHeader62,
            columnHeader63,
            columnHeader64,
            columnHeader65,
            columnHeader66,
            columnHeader67,
            columnHeader68,
            columnHeader69,
            columnHeader70,
            columnHeader71,
            columnHeader72,
            columnHeader73,
            columnHeader74,
            columnHeader75});
            listView4.Dock = DockStyle.Fill;
            listView4.Location = new Point(3, 38);
            listView4.Name = "listView4";
            listView4.Size = new Size(592, 372);
            listView4.TabIndex = 2;
            listView4.UseCompatibleStateImageBehavior = false;
            listView4.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader61
            // 
            columnHeader61.Text = "Имя";
            // 
            // columnHeader62
            // 
            columnHeader62.Text = "Отчество";
            // 
            // columnHeader63
            // 
            columnHeader63.Text = "Населенный пункт";
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Location = new Point(9, 6);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(119, 20);
            dateTimePicker1.TabIndex = 2;
            // 
            // panel18
            // 
            panel18.Controls.Add(dateTimePicker1);
            panel18.Controls.Add(button18);
            panel18.Controls.Add(button19);
            panel18.Dock = DockStyle.Fill;
            panel18.Location = new Point(3, 416);
            panel18.Name = "panel18";
            panel18.Size = new Size(592, 64);
            panel18.TabIndex = 1;
            // 
            // button18
            // 
            button18.Location = new Point(134, 3);
            button18.Name = "button18";
            button18.Size = new Size(109, 23);
            button18.TabIndex = 1;
            button18.Text = "Сформировать";
            button18.UseVisualStyleBackColor = true;
            // 
            // button19
            // 
            button19.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            button19.Location = new Point(514, 3);
            button19.Name = "button19";
            button19.Size = new Size(75, 23);
            button19.TabIndex = 0;
            button19.Text = "Сохранить";
            button19.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.ColumnCount = 1;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.Controls.Add(panel17, 0, 0);
            tableLayoutPanel9.Controls.Add(panel18, 0, 2);
            tableLayoutPanel9.Controls.Add(listView4, 0, 1);
            tableLayoutPanel9.Dock = DockStyle.Fill;
            tableLayoutPanel9.Location = new Point(0, 0);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 3;
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            tableLayoutPanel9.Size = new Size(598, 483);
            tableLayoutPanel9.TabIndex = 0;
            // 
            // panel17
            // 
            panel17.Controls.Add(button17);
            panel17.Controls.Add(label19);
            panel17.Controls.Add(textBox9);
            panel17.Dock = DockStyle.Fill;
            panel17.Location = new Point(3, 3);
            panel17.Name = "panel17";
            panel17.Size = new Size(592, 29);
            panel17.TabIndex = 0;
            // 
            // button17
            // 
            button17.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            button17.Location = new Point(564, 3);
            button17.Name = "button17";
            button17.Size = new Size(25, 23);
            button17.TabIndex = 7;
            button17.Text = "...";
            button17.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(6, 7);
            label19.Name = "label19";
            label19.Size = new Size(144, 13);
            label19.TabIndex = 6;
            label19.Text = "Директория для выгрузки:";
            // 
            // textBox9
            // 
            textBox9.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            textBox9.Enabled = false;
            textBox9.Location = new Point(156, 4);
            textBox9.Name = "textBox9";
            textBox9.Size = new Size(405, 20);
            textBox9.TabIndex = 5;
            // 
            // labelFilePath
            // 
            labelFilePath.AutoSize = true;
            labelFilePath.Location = new Point(234, 64);
            labelFilePath.Name = "labelFilePath";
            labelFilePath.Size = new Size(108, 13);
            labelFilePath.TabIndex = 46;
            labelFilePath.Text = "Загруженный файл:";
            // 
            // btnSubsidyChargeCalculate
            // 
            btnSubsidyChargeCalculate.Location = new Point(84, 29);
            btnSubsidyChargeCalculate.Name = "btnSubsidyChargeCalculate";
            btnSubsidyChargeCalculate.Size = new Size(75, 23);
            btnSubsidyChargeCalculate.TabIndex = 47;
            btnSubsidyChargeCalculate.Text = "Обработать";
            btnSubsidyChargeCalculate.UseVisualStyleBackColor = true;
            btnSubsidyChargeCalculate.Click += new EventHandler(btnSubsidyChargeCalculate_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(2, 64);
            label3.Name = "label3";
            label3.Size = new Size(92, 13);
            label3.TabIndex = 54;
            label3.Text = "Найденная дата:";
            // 
            // dtReportMonth
            // 
            dtReportMonth.CustomFormat = "MMMM yyyy";
            dtReportMonth.Enabled = false;
            dtReportMonth.Format = DateTimePickerFormat.Custom;
            dtReportMonth.Location = new Point(97, 60);
            dtReportMonth.Name = "dtReportMonth";
            dtReportMonth.ShowUpDown = true;
            dtReportMonth.Size = new Size(121, 20);
            dtReportMonth.TabIndex = 53;
            dtReportMonth.Value = new DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // cbRelationAccountIsClosed
            // 
            cbRelationAccountIsClosed.AutoSize = true;
            cbRelationAccountIsClosed.Checked = true;
            cbRelationAccountIsClosed.CheckState = CheckState.Checked;
            cbRelationAccountIsClosed.Location = new Point(246, 33);
            cbRelationAccountIsClosed.Name = "cbRelationAccountIsClosed";
            cbRelationAccountIsClosed.Size = new Size(326, 17);
            cbRelationAccountIsClosed.TabIndex = 55;
            cbRelationAccountIsClosed.Text = "Проверять, чтобы не было связей с закрытыми лицевыми";
            cbRelationAccountIsClosed.UseVisualStyleBackColor = true;
            // 
            // cbExpress
            // 
            cbExpress.AutoSize = true;
            cbExpress.Checked = true;
            cbExpress.CheckState = CheckState.Checked;
            cbExpress.Location = new Point(644, 33);
            cbExpress.Name = "cbExpress";
            cbExpress.Size = new Size(167, 17);
            cbExpress.TabIndex = 57;
            cbExpress.Text = "Обработать без анализа лс";
            cbExpress.UseVisualStyleBackColor = true;
            // 
            // btHide
            // 
            btHide.Location = new Point(162, 29);
            btHide.Name = "btHide";
            btHide.Size = new Size(75, 23);
            btHide.TabIndex = 58;
            btHide.Text = "Закрыт&ь";
            btHide.UseVisualStyleBackColor = true;
            btHide.Click += new EventHandler(btHide_Click);
            // 
            // ExchangeSocialAssignView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btHide);
            Controls.Add(cbExpress);
            Controls.Add(cbRelationAccountIsClosed);
            Controls.Add(label3);
            Controls.Add(dtReportMonth);
            Controls.Add(btnSubsidyChargeCalculate);
            Controls.Add(tcSubsidyCharge);
            Controls.Add(labelFilePath);
            Controls.Add(btnOperateSocPaymentWay);
            Controls.Add(labelTitle);
            Controls.Add(tbFileNamePath);
            Name = "ExchangeSocialAssignView";
            Size = new Size(831, 516);
            tcSubsidyCharge.ResumeLayout(false);
            tpSocPaymentLoad.ResumeLayout(false);
            tpSocPaymentLoad.PerformLayout();
            tpSocPaymentWays.ResumeLayout(false);
            tpSocPaymentWays.PerformLayout();
            tabPageDelete.ResumeLayout(false);
            tabPageDelete.PerformLayout();
            panel14.ResumeLayout(false);
            panel14.PerformLayout();
            tableLayoutPanel8.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel15.PerformLayout();
            panel16.ResumeLayout(false);
            panel16.PerformLayout();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel11.ResumeLayout(false);
            panel12.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            panel13.ResumeLayout(false);
            panel13.PerformLayout();
            tableLayoutPanel7.ResumeLayout(false);
            panel18.ResumeLayout(false);
            tableLayoutPanel9.ResumeLayout(false);
            panel17.ResumeLayout(false);
            panel17.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Controls created by InitializeComponent; only the fields named in the handlers above are
        /// read by the view's logic.
        /// </summary>
        private ColumnHeader columnHeader47;
        private Label labelTitle;
        private TabControl tcSubsidyCharge;
        private TabPage tpSocPaymentWays;
        private ListView lvSocPaymentWays;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private TextBox tbFileNamePath;
        private Button btnOperateSocPaymentWay;
        private Button btnLinkWay;
        private TabPage tpSocPaymentLoad;
        /// <summary>
        /// Main working list: one row per loaded DBF row, with state kept in its colour and in
        /// sub-items 28 and 29.
        /// </summary>
        private ListView lvLoadedNSocPayment;
        private ColumnHeader chPersonalAccount;
        private ColumnHeader chSocWay;
        private ColumnHeader chFIO;
        private ColumnHeader chAddress;
        private ColumnHeader chNN10;
        private ColumnHeader chNN11;
        private ColumnHeader chNN12;
        private ColumnHeader chNN13;
        private ColumnHeader chNN14;
        private ColumnHeader chNN15;
        private ColumnHeader chNN16;
        private ColumnHeader chNN17;
        private ColumnHeader chNN18;
        private ColumnHeader chNN19;
        private ColumnHeader chNN20;
        private ColumnHeader chNN21;
        private ColumnHeader chNN22;
        private ColumnHeader chNN23;
        private ColumnHeader chNN24;
        private ColumnHeader chNN25;
        private ColumnHeader chNN26;
        private ColumnHeader chNN27;
        private ColumnHeader chNN28;
        private ColumnHeader chNN29;
        private ColumnHeader chNN30;
        private ColumnHeader chNN31;
        private ColumnHeader chNN32;
        private Button btnSavePayments;
        private ColumnHeader columnHeader48;
        private ColumnHeader columnHeader46;
        private ColumnHeader columnHeader49;
        private ColumnHeader columnHeader52;
        private ColumnHeader columnHeader50;
        private ColumnHeader columnHeader45;
        private ColumnHeader columnHeader51;
        private ColumnHeader columnHeader44;
        private ColumnHeader columnHeader37;
        private ColumnHeader columnHeader43;
        private ColumnHeader columnHeader38;
        private ColumnHeader columnHeader36;
        private ColumnHeader columnHeader39;
        private ColumnHeader columnHeader42;
        private ColumnHeader columnHeader40;
        private ColumnHeader columnHeader53;
        private ColumnHeader columnHeader41;
        private Button button4;
        private Panel panel14;
        private Button button5;
        private Button button6;
        private AddressPanel addressPanel1;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Label label13;
        private TextBox textBox3;
        private Label label14;
        private Label label15;
        private TextBox textBox4;
        private TextBox textBox5;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        private TableLayoutPanel tableLayoutPanel8;
        private Panel panel15;
        private Button button11;
        private Label label16;
        private TextBox textBox6;
        private ListView listView3;
        private ColumnHeader columnHeader54;
        private ColumnHeader columnHeader55;
        private ColumnHeader columnHeader56;
        private ColumnHeader columnHeader57;
        private ColumnHeader columnHeader58;
        private Panel panel16;
        private Button button12;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private Label label17;
        private TextBox textBox7;
        private Label label18;
        private TextBox textBox8;
        private Button button13;
        private Button button14;
        private Button button15;
        private Button button16;
        private ColumnHeader columnHeader35;
        private Button button1;
        private Panel panel10;
        private Label label9;
        private TextBox textBox1;
        private ColumnHeader columnHeader34;
        private Panel panel11;
        private Button button2;
        private Panel panel12;
        private Button button3;
        private GroupBox groupBox1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader25;
        /// <summary>
        /// Open dialog used by the load button; its FileName is checked by name pattern before use.
        /// </summary>
        private OpenFileDialog ofdSocPaymentWays;
        private FolderBrowserDialog folderBrowserDialog;
        private ListView listView1;
        private TableLayoutPanel tableLayoutPanel6;
        private ColumnHeader columnHeader28;
        private Label label11;
        private ColumnHeader columnHeader29;
        private Label label12;
        private ColumnHeader columnHeader33;
        private ColumnHeader columnHeader30;
        private ColumnHeader columnHeader32;
        private ColumnHeader columnHeader27;
        private ColumnHeader columnHeader31;
        private ListView listView2;
        private TextBox textBox2;
        private Panel panel13;
        private TableLayoutPanel tableLayoutPanel7;
        private ColumnHeader columnHeader75;
        private ColumnHeader columnHeader74;
        private ColumnHeader columnHeader67;
        private ColumnHeader columnHeader73;
        private ColumnHeader columnHeader68;
        private ColumnHeader columnHeader66;
        private ColumnHeader columnHeader69;
        private ColumnHeader columnHeader72;
        private ColumnHeader columnHeader70;
        private ColumnHeader columnHeader71;
        private ColumnHeader columnHeader65;
        private ColumnHeader columnHeader64;
        private ColumnHeader columnHeader59;
        private ColumnHeader columnHeader60;
        private ListView listView4;
        private ColumnHeader columnHeader61;
        private ColumnHeader columnHeader62;
        private ColumnHeader columnHeader63;
        private DateTimePicker dateTimePicker1;
        private Panel panel18;
        private Button button18;
        private Button button19;
        private TableLayoutPanel tableLayoutPanel9;
        private Panel panel17;
        private Button button17;
        private Label label19;
        private TextBox textBox9;
        private TextBox tbSubsidyFio;
        private Label label6;
        private TextBox tbSubsidyAddress;
        private TextBox tbSubsidyLchet;
        private Label label7;
        private AccountPicker accountPicker1;
        private Label labelRelationCount;
        private Button btnBondLchetWithAccountDelete;
        private Button btnBondLchetWithAccount;
        /// <summary>
        /// Column header for sub-item 28, the linked account id.
        /// </summary>
        private ColumnHeader AccountId;
        private Button btnAutoRelation;
        private ColumnHeader chNN33;
        private Button btnFioUpdate;
        private Label label2;
        private Button btnNextError;
        /// <summary>
        /// Column header for sub-item 29, the id of the stored import row that
        /// UpdateObtainSubsidyCharge updates.
        /// </summary>
        private ColumnHeader obtainsubsidychargeid;
        private Button btnDeleteByFileName;
        private Label labelSavedTransaction;
        private Label labelLoaded;
        private Label labelFilePath;
        private TabPage tabPageDelete;
        private Button btnSubsidyChargeCalculate;
        private Label label3;
        private DateTimePicker dtReportMonth;
        private ComboBox cbPaymentWays;
        private Label labelPaymentWays;
        private Label labelInformerSetting;
        /// <summary>
        /// List of previously imported files, filled only by FillObtatinSubsideFiles.
        /// </summary>
        private ListView lvObtainSubsidyFileNames;
        private ColumnHeader columnHeaderFileName;
        private ColumnHeader columnHeaderMonth;
        private ColumnHeader columnHeaderCountRow;
        private ColumnHeader columnHeaderTransactionRegisterId;
        private ColumnHeader columnHeaderTransactionDate;
        private Button btnSubsidyVerification;
        /// <summary>
        /// When checked, Plum rows count as errors for btnNextError_Click and block saving.
        /// </summary>
        private CheckBox cbRelationAccountIsClosed;
        private ComboBox cbHeatRegion;
        private Label labelHeatRegion;
        private RadioButton rbCurrentYear;
        private RadioButton rbAll;
        private Button btnUpdateByFileName;
        /// <summary>
        /// Chooses ExportFile2 (store only) over ExportFile (full analysis) when processing.
        /// </summary>
        private CheckBox cbExpress;
        private Button btHide;

        #endregion
    }
}
