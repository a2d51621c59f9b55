/*
 * Lets an operator pick a personal account, see its debt and the certificates already issued for
 * it, and issue a new debt-absence certificate as a local report that is also saved to the
 * database. The picker's selection event drives the form: it queries the debt, sets which inputs
 * are enabled through SetControlsState, and reloads the certificate types, the issued list and the
 * next number. The Generate button checks the debt again, validates the inputs, fills report
 * parameters from per-heat-region settings, renders the report and then stores the record.
 * _informationTypes is shared state whose row order matches the combo box items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Microsoft.Reporting.WinForms;
using System.Data;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtAbsenceInformationView
{
    /// <summary>
    /// Справка о незадолженности
    /// </summary>
    [SmartPart]
    public class DebtAbsenceInformationView : PrometheusView, IDebtAbsenceInformationView
    {
        /// <summary>
        /// Certificate types loaded from the report service: column 0 holds the type code and
        /// column 1 the display name. Rows are added to the combo box in the same order, so the
        /// combo's SelectedIndex doubles as a row index here.
        /// </summary>
        private DataTable _informationTypes;

        /// <summary>
        /// Lower-cased Windows login of the current user, captured in OnLoad and stored as the
        /// executor of each issued certificate.
        /// </summary>
        private string UserName { get; set; }

        /// <summary>
        /// Injected by ObjectBuilder; the setter also gives the presenter a back-reference to this
        /// view, so it must run before OnLoad uses _presenter.
        /// </summary>
        [CreateNew]
        public DebtAbsenceInformationViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        private DebtAbsenceInformationViewPresenter _presenter;


        #region constructor

        public DebtAbsenceInformationView()
        {
            InitializeComponent();
        }

        #endregion constructor


        #region events

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is readied before the base load and before any service call below,
            // because GetReportService and WorkItem are reached through it.
            _presenter.OnViewReady();

            base.OnLoad(e);

            ViewTitle = labelTitle.Text;
            UserName = Environment.UserName.ToLower();

            // The same service object registered as IUiDataSourceService is cast and used as the
            // picker's data source.
            accountPicker1.AccountPickerService = (IAccountPickerService) _presenter.WorkItem.Services.Get<IUiDataSourceService>();
            // This subscription is added after the designer's
            // accountPicker1_AccountFullNumberSelected handler, so it runs second and its
            // SetControlsState call decides the final enabled state.
            accountPicker1.AccountFullNumberSelected += FullNumberSelectedChangedHandler;
            accountPicker1.AddressChanged += AddressChangedHandler;
            accountPicker1.SetAccountNumberFocus();

            tbInformationDebtValue.Text = "";
            // Starts with inputs locked and the print-with-debt box disabled until an account with
            // a full number is chosen.
            SetControlsState(false);
            cbIsPrintWithDebt.Enabled = false;

            FillCbDebtAbsenceInformationType();
        }

        /// <summary>
        /// Показать справку о незадолженности по лицевому счету
        /// </summary>
        public void ShowDebtAbsenceInformationViewByAccount(AccountFullNumber account)
        {
            // Only a non-null account with a positive id is applied; otherwise the form is left
            // unchanged.
            if (account != null && account.AccountId > 0)
            {
                lvDebtAbsenceInformation.Items.Clear();
                rvDebtAbsenceInformation.Reset();
                // Auto-show is turned off only while the account is assigned programmatically,
                // then restored for manual input.
                accountPicker1.IsAccountListAutoShow = false;
                accountPicker1.AccountFullNumber = account;
                accountPicker1.IsAccountListAutoShow = true;
            }
        }

        /// <summary>
        /// Заполнить список информаций о незадолженности
        /// </summary>
        private void FillDebtAbsentInformation()
        {
            try
            {
                // Rows come back with the issue date, comment, executor, number and type code in
                // columns 1 to 5; column 0 is not displayed.
                DataTable dt = _presenter.GetReportService.GetInformationDebtAbsence(accountPicker1.AccountFullNumber, 
                    accountPicker1.CurrentHeatRegion.Id);

                lvDebtAbsenceInformation.Items.Clear();

                foreach (DataRow row in dt.Rows)
                {
                    ListViewItem lvi = new ListViewItem(Convert.ToDateTime(row.ItemArray[1]).ToString("yyyy-MM-dd HH:mm")); // [Дата_выдачи]
                    lvi.SubItems.Add((string)row.ItemArray[2]); // [Комментарий]
                    lvi.SubItems.Add((string)row.ItemArray[3]); // [Исполнитель]
                    lvi.SubItems.Add((string)row.ItemArray[4]); // [Номер]
                    // The stored type code is turned into its display name through
                    // _informationTypes, so that table must already be loaded; codes not found
                    // show as an empty cell.
                    lvi.SubItems.Add(FindInformationNameByType((string)row.ItemArray[5])); // [Тип]

                    lvDebtAbsenceInformation.Items.Add(lvi);
                }

                // Column widths are recomputed after every reload so long comments stay readable.
                lvDebtAbsenceInformation.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
            catch (NpgsqlException NpgsqlExceptionError) 
            { 
                // Only database errors are caught and shown; the list may then remain cleared or
                // partly filled.
                Informant.ShowError(NpgsqlExceptionError); 
            }
        }

        /// <summary>
        /// Найти название справки по её типу
        /// </summary>
        private string FindInformationNameByType(string type)
        {
            // Linear scan over the loaded types comparing column 0 as text; the first match wins
            // and an unknown code yields an empty string.
            string typeName = "";

            foreach (DataRow row in _informationTypes.Rows)
            {
                if (row.ItemArray[0].ToString() == type)
                {
                    typeName = row.ItemArray[1].ToString();
                    return typeName;
                }
            }

            return typeName;
        }

        /// <summary>
        /// Заполнить комбобокс с типами справок
        /// </summary>
        private void FillCbDebtAbsenceInformationType()
        {
            // Reloads the types on every call, replacing the table that FindInformationNameByType
            // and the Generate button index into.
            _informationTypes = _presenter.GetReportService.GetInformationAccountDebtAbsenceTypes();

            cbDebtAbsenceInformationType.Items.Clear();

            foreach (DataRow row in _informationTypes.Rows)
            {
                // Only the first pass changes the selection: once item 0 is selected the check is
                // false for later rows. With an empty table nothing is added or selected.
                cbDebtAbsenceInformationType.Items.Add(row.ItemArray[1].ToString());

                // если не выбран, то выбирается первый тип заявки
                if (cbDebtAbsenceInformationType.SelectedItem == null)
                    cbDebtAbsenceInformationType.SelectedItem = cbDebtAbsenceInformationType.Items[0];
            }
        }

        public void FillInformationNumber()
        {
            // The next number is requested per heat region of the current account; the operator
            // may still edit it before generating.
            long informationNumber = _presenter.GetReportService.GetInformationAccountDebtAbsenceNextNumber(accountPicker1.CurrentHeatRegion.Id);
            tbInformationNumber.Text = informationNumber.ToString();
        }

        /// <summary>
        /// Изменение описателя лицевого счета
        /// </summary>
        public void FullNumberSelectedChangedHandler(object sender, EventArgs e)
        {
            // An id of zero or less means no real account is selected, and the else branch clears
            // and locks the form.
            if (accountPicker1.AccountFullNumber.AccountId > 0)
            {
                decimal debt = _presenter.GetReportService.GetInformationAccountDebtAbsenceDebt(accountPicker1.AccountFullNumber);
                // With a positive debt, such as 1234.5 shown as "1234.50", inputs stay locked
                // unless print-with-debt is already checked, and that box is enabled so the
                // operator can override.
                if (debt > 0)
                {
                    tbInformationDebtValue.Text = debt.ToString("f");
                    SetControlsState(false);

                    cbIsPrintWithDebt.Enabled = true;
                }
                else
                {
                    tbInformationDebtValue.Text = "";
                    SetControlsState(true);

                    cbIsPrintWithDebt.Enabled = false;
                }

                // Types are reloaded before the issued list because FillDebtAbsentInformation
                // resolves type names through them.
                FillCbDebtAbsenceInformationType();

                FillDebtAbsentInformation();
                FillInformationNumber();
            }
            else
            {
                tbInformationDebtValue.Text = "";
                SetControlsState(false);
                FillCbDebtAbsenceInformationType();

                cbIsPrintWithDebt.Enabled = false;
            }
        }

        /// <summary>
        /// A new address invalidates the shown debt and history; the inputs are locked until an
        /// account is selected again.
        /// </summary>
        public void AddressChangedHandler(object sender, EventArgs e)
        {
            tbInformationDebtValue.Text = "";
            lvDebtAbsenceInformation.Items.Clear();
            SetControlsState(false);
        }

        /// <summary>
        /// Выставление состояния контролов
        /// </summary>
        public void SetControlsState(bool state)
        {            
            // Without a full number the inputs are always disabled, whatever the caller asked for.
            if(accountPicker1.AccountFullNumber.FullNumber == null && state)
            {
                state = false;
            }

            // With a full number and print-with-debt checked the inputs are always enabled, so a
            // caller passing false for a debtor does not lock them.
            if (state == false && accountPicker1.AccountFullNumber.FullNumber != null && cbIsPrintWithDebt.Checked)
            {
                state = true;
            }

            cbDebtAbsenceInformationType.Enabled = state;
            cbIsSocial.Enabled = state;
            btnDebtAbsenceInformationGenerate.Enabled = state;
            tbDebtAbsenceInformationComment.Enabled = state;
            tbInformationNumber.Enabled = state;
                        
            // Every state change also clears any report shown, so a displayed certificate never
            // outlives the account or settings it was built from.
            rvDebtAbsenceInformation.Reset();
        }

        /// <summary>
        /// Сформировать отчет
        /// </summary>
        private void btnDebtAbsenceInformationGenerate_Click(object sender, EventArgs e)
        {
            // The debt is queried again at click time rather than read from the text box, so a
            // payment or charge since selection is taken into account.
            decimal debt = _presenter.GetReportService.GetInformationAccountDebtAbsenceDebt(accountPicker1.AccountFullNumber);
            if (debt > 0 && !cbIsPrintWithDebt.Checked)
            {
                Informant.ShowCancel(string.Format("У абонента есть задолженность в размере: {0}", debt.ToString("f")), ButtonsSet.Ok);
                return;
            }

            // Comment and number are trimmed before the empty check, so whitespace-only input is
            // rejected; the label texts name the field in the message.
            string debtComment = Trim(tbDebtAbsenceInformationComment.Text);
            if (debtComment == "")
            {
                Informant.ShowCancel(string.Format("Поле '{0}' должно быть заполнено", lblDebtAbsenceInformationComment.Text), ButtonsSet.Ok);
                return;
            }

            string informationNumber = Trim(tbInformationNumber.Text);
            if (informationNumber == "")
            {
                Informant.ShowCancel(string.Format("Поле '{0}' должно быть заполнено", lblInformationNumber.Text), ButtonsSet.Ok);
                return;
            }

            rvDebtAbsenceInformation.Reset();
            // The embedded report path from ReportConstants replaces the one set in the designer.
            rvDebtAbsenceInformation.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("InformationDebtAbsence");
            rvDebtAbsenceInformation.LocalReport.EnableExternalImages = true;

            // источник данных для подвала отчета
            rvDebtAbsenceInformation.LocalReport.DataSources.Add(new ReportDataSource("tCommon", _presenter.GetTableCommon("DebtAbsenceInformation", DateTime.Now)));

            // передать параметры в отчет
            PrepareReportData();

            rvDebtAbsenceInformation.RefreshReport();

            rvDebtAbsenceInformation.SetDisplayMode(DisplayMode.PrintLayout);
            rvDebtAbsenceInformation.ZoomMode = ZoomMode.Percent;
            rvDebtAbsenceInformation.ZoomPercent = 100;

            // указать в качестве документа для печати
            rvDebtAbsenceInformation.LocalReport.DisplayName = cbDebtAbsenceInformationType.SelectedItem + "_" + accountPicker1.AccountFullNumber.FullNumberFormatted;

            try
            {
                // The record is saved only after the report is already shown. The type code comes
                // from the _informationTypes row at the combo's selected index, relying on the
                // shared ordering.
                _presenter.GetReportService.AddInformationDebtAbsence(accountPicker1.AccountId,
                                                                      DateTime.Now,
                                                                      debtComment,
                                                                      UserName,
                                                                      informationNumber,
                                                                      _informationTypes.Rows[cbDebtAbsenceInformationType.SelectedIndex].ItemArray[0].ToString(),
                                                                      accountPicker1.CurrentHeatRegion.Id);

                // After a successful insert the issued list and the next free number are refreshed
                // so the form reflects the new certificate.
                FillDebtAbsentInformation();
                FillInformationNumber();
            }
            catch (NpgsqlException NpgsqlExceptionError) { Informant.ShowError(NpgsqlExceptionError); }
        }

        /// <summary>
        /// Запускается форма редактора ЛС
        /// </summary>
        private void btnAccountEditor_Click(object sender, EventArgs e)
        {
            if (accountPicker1.AccountFullNumber != null)
            {
                // The editor is opened only when the picker holds an account, but the view is
                // hidden in either case.
                _presenter.OnAccountEditorOpen(accountPicker1.AccountFullNumber);
            }

            HideView();
        }

        /// <summary>
        /// Передать параметры в отчет
        /// </summary>
        private void PrepareReportData()
        {
            // Every setting below is read for this heat region as of the current moment.
            long heatRegionID = accountPicker1.CurrentHeatRegion.Id;

            List<ReportParameter> reportParam = new List<ReportParameter>();
            // Uses the current culture's full month name, with the day wrapped in guillemets.
            ReportParameter informationDateFormated = new ReportParameter("InformationDateFormatted", DateTime.Now.ToString("«dd» MMMM yyyy"));
            reportParam.Add(informationDateFormated);

            reportParam.Add(new ReportParameter("DebtAbsenceInformationCounter", tbInformationNumber.Text));
            reportParam.Add(new ReportParameter("DebtAbsenceCompanyType",
                GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceCompanyType", DateTime.Now)))
                );
            reportParam.Add(new ReportParameter("DebtAbsenceCompanyName",
                 GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceCompanyName", DateTime.Now)))
                );
            reportParam.Add(new ReportParameter("DebtAbsenceCompanyFilial",
                 GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceCompanyFilial", DateTime.Now)))
                );

            reportParam.Add(new ReportParameter("InformationAbonent", accountPicker1.GetCurrentFlatLodger.Fio));
            reportParam.Add(new ReportParameter("InformationAddress", accountPicker1.SelectedText));
            // The start date is the Opened date of the first entry in FinedFlatLodgerList, so that
            // list must hold at least one entry.
            reportParam.Add(new ReportParameter("InformationDateFrom", accountPicker1.FinedFlatLodgerList[0].Opened.ToString("dd.MM.yyyy")));     // первая дата жильца
            reportParam.Add(new ReportParameter("InformationDateTo", DateTime.Now.ToString("dd.MM.yyyy")));                                                // текущая дата

            reportParam.Add(new ReportParameter("DebtAbsenceMakerTitul",
                 GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceMakerTitul", DateTime.Now)))
                );
            
            reportParam.Add(new ReportParameter("InformationServicesList", GetServicesString()));
            reportParam.Add(new ReportParameter("InformationMakerName", GetMakerNameString()));
            reportParam.Add(new ReportParameter("InformationMakerPhone", GetMakerPhoneString()));
            reportParam.Add(new ReportParameter("InformationAbonentFullNumber", accountPicker1.AccountFullNumber.FullNumberFormatted));

            int informationIndex = cbDebtAbsenceInformationType.SelectedIndex;
            string informationTarget = "";

            // The index selects both the target text setting and the signer. Indexes 0, 1 and 3
            // use the filial director title and ProviderDirector, while index 2 uses its own boss
            // title and name; for any other index the target stays empty and no boss parameters
            // are added.
            switch (informationIndex)
            {
                case 0:    // Taget 1
                    informationTarget = GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceInformationTarget1", DateTime.Now));

                    reportParam.Add(new ReportParameter("DebtAbsenceBossTitul",
                        GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceFilialDirectorTitul", DateTime.Now)))
                        );
                    reportParam.Add(new ReportParameter("DebtAbsenceBossName",
                        GetSettingFromTable(_presenter.GetParameter(heatRegionID, "ProviderDirector", DateTime.Now)))
                        );

                    break;
                case 1:    // Taget 2
                    informationTarget = GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceInformationTarget2", DateTime.Now));

                    reportParam.Add(new ReportParameter("DebtAbsenceBossTitul",
                        GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceFilialDirectorTitul", DateTime.Now)))
                        );
                    reportParam.Add(new ReportParameter("DebtAbsenceBossName",
                        GetSettingFromTable(_presenter.GetParameter(heatRegionID, "ProviderDirector", DateTime.Now)))
                        );

                    break;
                case 2:    // Taget 3
                    informationTarget = GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceInformationTarget3", DateTime.Now));

                    reportParam.Add(new ReportParameter("DebtAbsenceBossTitul",
                        GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceBossTitul", DateTime.Now)))
                        );
                    reportParam.Add(new ReportParameter("DebtAbsenceBossName",
                        GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceBossName", DateTime.Now)))
                        );

                    break;
                case 3:    // Taget 4
                    informationTarget = GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceInformationTarget4", DateTime.Now));

                    reportParam.Add(new ReportParameter("DebtAbsenceBossTitul",
                        GetSettingFromTable(_presenter.GetParameter(heatRegionID, "DebtAbsenceFilialDirectorTitul", DateTime.Now)))
                        );
                    reportParam.Add(new ReportParameter("DebtAbsenceBossName",
                        GetSettingFromTable(_presenter.GetParameter(heatRegionID, "ProviderDirector", DateTime.Now)))
                        );
                    
                    break;
            }
            // With the social option the lodger's name is appended after a comma and a line break,
            // and the sentence ends with a period; without it only a period is added to the target
            // text.
            if(cbIsSocial.Checked)
            {
                informationTarget += ",\nс  учетом социальной выплаты для " + accountPicker1.GetCurrentFlatLodger.Fio + ".";
                reportParam.Add(new ReportParameter("DebtAbsenceInformationTarget", informationTarget));
            }
            else
            {
                reportParam.Add(new ReportParameter("DebtAbsenceInformationTarget", informationTarget + "."));
            }

            ReportParameter[] reportParamToArray = ConvertParamsToArray(reportParam);
            // All parameters are set in one call; the report definition must declare each name
            // used above.
            rvDebtAbsenceInformation.LocalReport.SetParameters(reportParamToArray);
        }

        /// <summary>
        /// Получить строку услуг для абонента
        /// </summary>
        private string GetServicesString()
        {
            // Context holds the account description. Everything up to the first dash plus one more
            // character is dropped: for "12 - ГВС, отопление" the dash is at 3, so text from index
            // 5 is kept, giving "ГВС, отопление".
            string services = accountPicker1.AccountFullNumber.Context;

            services = services.Substring(accountPicker1.AccountFullNumber.Context.IndexOf("-") + 2);

            return services;
        }

        /// <summary>
        /// Получить фамилию исполнителя
        /// </summary>
        private string GetMakerNameString()
        {
            // Name and phone of the signed-in user come from the data access service, not from the
            // form.
            return _presenter.GetDataAccessService.CurrentUser.DisplayName;
        }

        /// <summary>
        /// Получить телефон исполнителя
        /// </summary>
        private string GetMakerPhoneString()
        {
            return _presenter.GetDataAccessService.CurrentUser.VoiceTelephoneNumber;
        }

        /// <summary>
        /// Преобразование коллекции параметров в массив (нужно для отчетов)
        /// </summary>
        private ReportParameter[] ConvertParamsToArray(List<ReportParameter> param)
        {
            ReportParameter[] paramArray = new ReportParameter[param.Count];
            // List.ToArray returns a new array of the same length, which is what SetParameters
            // takes.
            paramArray = param.ToArray();

            return paramArray;
        }

        private void accountPicker1_AccountFullNumberSelected(object sender, EventArgs e)
        {
            // Runs before FullNumberSelectedChangedHandler on the same event, so its enabling can
            // be overridden right after by SetControlsState.
            btnDebtAbsenceInformationGenerate.Enabled = true;
            cbDebtAbsenceInformationType.Enabled = true;
        }

        private void accountPicker1_AddresHasNotAccountFullNumber(object sender, EventArgs e)
        {
            // Raised when the chosen address has no account; both the generate button and the type
            // combo are locked.
            btnDebtAbsenceInformationGenerate.Enabled = false;
            cbDebtAbsenceInformationType.Enabled = false;
        }

        /// <summary>
        /// Получить настройку из таблицы
        /// </summary>
        private string GetSettingFromTable(DataTable settingTable)
        {
            // Settings tables are expected to have at least one row with a string in the first
            // column; only that first cell is read.
            return (string)settingTable.Rows[0].ItemArray[0];
        }

        /// <summary>
        /// Выход с поля комментария
        /// </summary>
        private void tbDebtAbsenceInformationComment_Leave(object sender, EventArgs e)
        {
            // Trimming on leave keeps the visible text equal to what the Generate button validates
            // and stores.
            tbDebtAbsenceInformationComment.Text = Trim(tbDebtAbsenceInformationComment.Text);
        }

        /// <summary>
        /// Выход с поля номер документа
        /// </summary>
        private void tbInformationNumber_Leave(object sender, EventArgs e)
        {
            tbInformationNumber.Text = Trim(tbInformationNumber.Text);
        }

        /// <summary>
        /// Убрать спецсимволы из начала и конца стоки
        /// </summary>
        /// <param name="str">строка</param>
        /// <returns>строка</returns>
        private string Trim(string str)
        {
            return str.Trim();
        }

        /// <summary>
        /// Изменение состояния галочки - печатать документ с долгом
        /// </summary>
        private void cbIsPrintWithDebt_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox value goes straight to SetControlsState, whose second rule forces
            // inputs on while checked and an account number exists; unchecking locks them again.
            if (cbIsPrintWithDebt.Checked)
            {
                SetControlsState(true);
            }
            else
            {
                SetControlsState(false);
            }
        }

        /// <summary>
        /// Скрыть справку о не задолженности
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion events


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The presenter is disposed together with the designer components only on explicit
            // disposal, not from a finalizer.
            if (disposing)
            {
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnAccountEditor = new System.Windows.Forms.Button();
            this.lvDebtAbsenceInformation = new System.Windows.Forms.ListView();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.columnComment = new System.Windows.Forms.ColumnHeader();
            this.columnMaker = new System.Windows.Forms.ColumnHeader();
            this.columnNumber = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbIsPrintWithDebt = new System.Windows.Forms.CheckBox();
            this.tbInformationDebtValue = new System.Windows.Forms.TextBox();
            this.lblInformationDebtValue = new System.Windows.Forms.Label();
            this.tbInformationNumber = new System.Windows.Forms.TextBox();
            this.lblInformationNumber = new System.Windows.Forms.Label();
            this.tbDebtAbsenceInformationComment = new System.Windows.Forms.TextBox();
            this.lblDebtAbsenceInformationComment = new System.Windows.Forms.Label();
            this.btnDebtAbsenceInformationGenerate = new System.Windows.Forms.Button();
            this.cbIsSocial = new System.Windows.Forms.CheckBox();
            this.cbDebtAbsenceInformationType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rvDebtAbsenceInformation = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btHide = new System.Windows.Forms.Button();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(259, 22);
            this.labelTitle.TabIndex = 43;
            this.labelTitle.Text = "Справка о незадолженности";
            // 
            // btnAccountEditor
            // 
            this.btnAccountEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccountEditor.Location = new System.Drawing.Point(472, 5);
            this.btnAccountEditor.Name = "btnAccountEditor";
            this.btnAccountEditor.Size = new System.Drawing.Size(133, 23);
            this.btnAccountEditor.TabIndex = 45;
            this.btnAccountEditor.Text = "К форме редактора ЛС";
            this.btnAccountEditor.UseVisualStyleBackColor = true;
            this.btnAccountEditor.Click += new System.EventHandler(this.btnAccountEditor_Click);
            // 
            // lvDebtAbsenceInformation
            // 
            this.lvDebtAbsenceInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDebtAbsenceInformation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDate,
            this.columnComment,
            this.columnMaker,
            this.columnNumber,
            this.columnType});
            this.lvDebtAbsenceInformation.FullRowSelect = true;
            this.lvDebtAbsenceInformation.HideSelection = false;
            this.lvDebtAbsenceInformation.Location = new System.Drawing.Point(3, 82);
            this.lvDebtAbsenceInformation.MultiSelect = false;
            this.lvDebtAbsenceInformation.Name = "lvDebtAbsenceInformation";
            this.lvDebtAbsenceInformation.Size = new System.Drawing.Size(739, 102);
            this.lvDebtAbsenceInformation.TabIndex = 46;
            this.lvDebtAbsenceInformation.UseCompatibleStateImageBehavior = false;
            this.lvDebtAbsenceInformation.View = System.Windows.Forms.View.Details;
            // 
            // columnDate
            // 
            this.columnDate.Text = "Дата";
            this.columnDate.Width = 100;
            // 
            // columnComment
            // 
            this.columnComment.Text = "Комментарий";
            this.columnComment.Width = 100;
            // 
            // columnMaker
            // 
            this.columnMaker.Text = "Исполнитель";
            this.columnMaker.Width = 100;
            // 
            // columnNumber
            // 
            this.columnNumber.Text = "Номер";
            // 
            // columnType
            // 
            this.columnType.Text = "Тип";
            this.columnType.Width = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Лицевой счет";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 49;
            this.label2.Text = "Список выданных справок";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cbIsPrintWithDebt);
            this.groupBox1.Controls.Add(this.tbInformationDebtValue);
            this.groupBox1.Controls.Add(this.lblInformationDebtValue);
            this.groupBox1.Controls.Add(this.tbInformationNumber);
            this.groupBox1.Controls.Add(this.lblInformationNumber);
            this.groupBox1.Controls.Add(this.tbDebtAbsenceInformationComment);
            this.groupBox1.Controls.Add(this.lblDebtAbsenceInformationComment);
            this.groupBox1.Controls.Add(this.btnDebtAbsenceInformationGenerate);
            this.groupBox1.Controls.Add(this.cbIsSocial);
            this.groupBox1.Controls.Add(this.cbDebtAbsenceInformationType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(739, 99);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Новая справка";
            // 
            // cbIsPrintWithDebt
            // 
            this.cbIsPrintWithDebt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIsPrintWithDebt.AutoSize = true;
            this.cbIsPrintWithDebt.Location = new System.Drawing.Point(601, 47);
            this.cbIsPrintWithDebt.Name = "cbIsPrintWithDebt";
            this.cbIsPrintWithDebt.Size = new System.Drawing.Size(122, 17);
            this.cbIsPrintWithDebt.TabIndex = 10;
            this.cbIsPrintWithDebt.Text = "Печатать с долгом";
            this.cbIsPrintWithDebt.UseVisualStyleBackColor = true;
            this.cbIsPrintWithDebt.CheckedChanged += new System.EventHandler(this.cbIsPrintWithDebt_CheckedChanged);
            // 
            // tbInformationDebtValue
            // 
            this.tbInformationDebtValue.Location = new System.Drawing.Point(380, 73);
            this.tbInformationDebtValue.Name = "tbInformationDebtValue";
            this.tbInformationDebtValue.ReadOnly = true;
            this.tbInformationDebtValue.Size = new System.Drawing.Size(122, 20);
            this.tbInformationDebtValue.TabIndex = 9;
            // 
            // lblInformationDebtValue
            // 
            this.lblInformationDebtValue.AutoSize = true;
            this.lblInformationDebtValue.Location = new System.Drawing.Point(236, 76);
            this.lblInformationDebtValue.Name = "lblInformationDebtValue";
            this.lblInformationDebtValue.Size = new System.Drawing.Size(137, 13);
            this.lblInformationDebtValue.TabIndex = 8;
            this.lblInformationDebtValue.Text = "Задолженность абонента";
            // 
            // tbInformationNumber
            // 
            this.tbInformationNumber.Location = new System.Drawing.Point(84, 73);
            this.tbInformationNumber.Name = "tbInformationNumber";
            this.tbInformationNumber.Size = new System.Drawing.Size(100, 20);
            this.tbInformationNumber.TabIndex = 7;
            this.tbInformationNumber.Leave += new System.EventHandler(this.tbInformationNumber_Leave);
            // 
            // lblInformationNumber
            // 
            this.lblInformationNumber.AutoSize = true;
            this.lblInformationNumber.Location = new System.Drawing.Point(6, 76);
            this.lblInformationNumber.Name = "lblInformationNumber";
            this.lblInformationNumber.Size = new System.Drawing.Size(41, 13);
            this.lblInformationNumber.TabIndex = 6;
            this.lblInformationNumber.Text = "Номер";
            // 
            // tbDebtAbsenceInformationComment
            // 
            this.tbDebtAbsenceInformationComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDebtAbsenceInformationComment.Location = new System.Drawing.Point(84, 45);
            this.tbDebtAbsenceInformationComment.Name = "tbDebtAbsenceInformationComment";
            this.tbDebtAbsenceInformationComment.Size = new System.Drawing.Size(508, 20);
            this.tbDebtAbsenceInformationComment.TabIndex = 5;
            this.tbDebtAbsenceInformationComment.Leave += new System.EventHandler(this.tbDebtAbsenceInformationComment_Leave);
            // 
            // lblDebtAbsenceInformationComment
            // 
            this.lblDebtAbsenceInformationComment.AutoSize = true;
            this.lblDebtAbsenceInformationComment.Location = new System.Drawing.Point(6, 48);
            this.lblDebtAbsenceInformationComment.Name = "lblDebtAbsenceInformationComment";
            this.lblDebtAbsenceInformationComment.Size = new System.Drawing.Size(77, 13);
            this.lblDebtAbsenceInformationComment.TabIndex = 4;
            this.lblDebtAbsenceInformationComment.Text = "Комментарий";
            // 
            // btnDebtAbsenceInformationGenerate
            // 
            this.btnDebtAbsenceInformationGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDebtAbsenceInformationGenerate.Location = new System.Drawing.Point(637, 71);
            this.btnDebtAbsenceInformationGenerate.Name = "btnDebtAbsenceInformationGenerate";
            this.btnDebtAbsenceInformationGenerate.Size = new System.Drawing.Size(98, 23);
            this.btnDebtAbsenceInformationGenerate.TabIndex = 3;
            this.btnDebtAbsenceInformationGenerate.Text = "Сформировать";
            this.btnDebtAbsenceInformationGenerate.UseVisualStyleBackColor = true;
            this.btnDebtAbsenceInformationGenerate.Click += new System.EventHandler(this.btnDebtAbsenceInformationGenerate_Click);
            // 
            // cbIsSocial
            // 
            this.cbIsSocial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIsSocial.AutoSize = true;
            this.cbIsSocial.Location = new System.Drawing.Point(601, 18);
            this.cbIsSocial.Name = "cbIsSocial";
            this.cbIsSocial.Size = new System.Drawing.Size(137, 17);
            this.cbIsSocial.TabIndex = 2;
            this.cbIsSocial.Text = "С учетом соцвыплаты";
            this.cbIsSocial.UseVisualStyleBackColor = true;
            // 
            // cbDebtAbsenceInformationType
            // 
            this.cbDebtAbsenceInformationType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDebtAbsenceInformationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDebtAbsenceInformationType.FormattingEnabled = true;
            this.cbDebtAbsenceInformationType.Location = new System.Drawing.Point(84, 15);
            this.cbDebtAbsenceInformationType.Name = "cbDebtAbsenceInformationType";
            this.cbDebtAbsenceInformationType.Size = new System.Drawing.Size(508, 21);
            this.cbDebtAbsenceInformationType.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Тип";
            // 
            // rvDebtAbsenceInformation
            // 
            this.rvDebtAbsenceInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rvDebtAbsenceInformation.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.BillingCenterModule.Reports.DebtAbsenceInformation.rdlc";
            this.rvDebtAbsenceInformation.Location = new System.Drawing.Point(3, 105);
            this.rvDebtAbsenceInformation.Name = "rvDebtAbsenceInformation";
            this.rvDebtAbsenceInformation.Size = new System.Drawing.Size(739, 145);
            this.rvDebtAbsenceInformation.TabIndex = 51;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.rvDebtAbsenceInformation);
            this.panel2.Location = new System.Drawing.Point(0, 190);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(745, 253);
            this.panel2.TabIndex = 52;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btHide);
            this.panel1.Controls.Add(this.btnAccountEditor);
            this.panel1.Controls.Add(this.accountPicker1);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.lvDebtAbsenceInformation);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 187);
            this.panel1.TabIndex = 53;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(608, 5);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(133, 23);
            this.btHide.TabIndex = 50;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = false;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = true;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = true;
            this.accountPicker1.Location = new System.Drawing.Point(85, 34);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(657, 23);
            this.accountPicker1.TabIndex = 47;
            this.accountPicker1.AccountFullNumberSelected += new System.EventHandler(this.accountPicker1_AccountFullNumberSelected);
            this.accountPicker1.AddresHasNotAccountFullNumber += new System.EventHandler(this.accountPicker1_AddresHasNotAccountFullNumber);
            // 
            // DebtAbsenceInformationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "DebtAbsenceInformationView";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(745, 446);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private Label labelTitle;
        private Button btnAccountEditor;
        private ListView lvDebtAbsenceInformation;
        private ColumnHeader columnDate;
        private ColumnHeader columnComment;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private Label label1;
        private Label label2;
        private GroupBox groupBox1;
        private CheckBox cbIsSocial;
        private ComboBox cbDebtAbsenceInformationType;
        private Label label3;
        private Button btnDebtAbsenceInformationGenerate;
        /// <summary>
        /// Holds the rendered certificate; SetControlsState resets it, so it is emptied whenever
        /// the account or input state changes.
        /// </summary>
        private ReportViewer rvDebtAbsenceInformation;
        private Panel panel2;
        private Panel panel1;
        private TextBox tbDebtAbsenceInformationComment;
        private Label lblDebtAbsenceInformationComment;
        private Label lblInformationNumber;
        private Label lblInformationDebtValue;
        private TextBox tbInformationNumber;
        private ColumnHeader columnMaker;
        private ColumnHeader columnNumber;
        private ColumnHeader columnType;
        private TextBox tbInformationDebtValue;
        /// <summary>
        /// Enabled only while the selected account has a positive debt; when checked it lets a
        /// certificate be issued despite that debt.
        /// </summary>
        private CheckBox cbIsPrintWithDebt;
        private Button btHide;
        #endregion
    }
}
