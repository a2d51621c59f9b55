// Встановлення обліку ОДПУ
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Counter;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.CounterInstallationView
{
    /// <summary>
    /// A WinForms smart part for editing one house counter's installation charge and the
    /// per-account breakdown of that charge. ShowCounterInstallation stores the counter, then
    /// FillCounterInstallation loads the installation and its detail rows from the presenter's
    /// counter service into the form. After that, FillCounterInstallation refreshes the whole form
    /// after every successful save, delete, charge or per-account change. Field edits are copied
    /// into the shared _counterInstallation entity only after IsValidateSave passes. Each button
    /// calls a service method that returns an error text: an empty string means success, and any
    /// other text is shown in an abort message. The presenter must be injected before OnLoad runs,
    /// because every step goes through its services.
    /// </summary>
    [SmartPart]
    public class CounterInstallationView :  PrometheusView , ICounterInstallationView
    {
        #region --- Поля ---    
        HouseCounter _houseCounter;                                       //счетчик для редактрования
        private CounterInstallation _counterInstallation;                 // установка обычная
        /// <summary>
        /// The detail row now shown in the right-hand panel. It is the Tag of the selected list
        /// item, or a freshly constructed detail when nothing is selected.
        /// </summary>
        CounterInstallationDetail _counterInstallationDetail;
        /// <summary>
        /// Set through the Presenter property when the view is built; the view has no other way to
        /// reach the counter and setting services.
        /// </summary>
        private CounterInstallationViewPresenter _presenter;
        private System.ComponentModel.IContainer components;
        #endregion --- Поля ---

        #region --- Конструктор ---
        public CounterInstallationView()
        {
            InitializeComponent();
        }
        #endregion --- Конструктор ---

        #region --- Загрузка и обновление ---
        private Label labelTitle;                                               //Заголовок формы редактирования
        private TextBox tbAmountDebt;
        private Label labelAmountDebt;
        private TextBox tbCounterName;
        private Label labelCountMonth;
        private Label labelAmount;
        private DateTimePicker dtStartChargeMonth;
        private RichTextBox tbNote;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numAmount;
        private Label labelNote;
        private Label labelStartChargeMonth;
        private Label labelCounterName;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numCountMonth;
        private Button btnInstallationSave;
        private Button btnInstallationDelete;
        private Button btnBackToConter;
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told first, so its services are ready before the header below reads
            // the last charge date.
            _presenter.OnViewReady();
            base.OnLoad(e);
            Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtStartChargeMonth);
            // Column 7 is the "charged in month" column, the eighth in the AddRange order. Its
            // header names the month after the last charge date: a last charge date on a month's
            // final day plus one day gives the next month, formatted as "MM.yyyy".
            lvCounterInstallationDetail.Columns[7].Text = "Начислено за " + _presenter.GetSettingService.GetLastChargeDate.AddDays(1).ToString("MM.yyyy");
        }

        /// <summary>
        /// Показ установки для счетчика
        /// </summary>
        public void ShowCounterInstallation (HouseCounter houseCounter)
        {
            // OnLoad is called directly so the presenter and the column header are refreshed each
            // time a counter is shown, not only on the first load.
            OnLoad(null);
            // Only a saved counter (Id above zero) is loaded. For null or unsaved input a "does
            // not exist" message is shown and the previous form contents stay.
            if ((houseCounter != null) && (houseCounter.Id > 0))
            {
                _houseCounter = houseCounter;
                FillCounterInstallation();
                return;
            }
            MessageBoxConstant.DoesNotExist("счетчик","");
        }

        /// <summary>
        /// Заполнение данных установки
        /// </summary>
        public void FillCounterInstallation()
        {
            // The service is always given a blank installation plus the stored counter. The
            // returned entity replaces the field, so any unsaved edits held in it are dropped.
            _counterInstallation = _presenter.GetCounterService.GetCounterInstallation(new CounterInstallation(), _houseCounter);
            tbCounterName.Text = _counterInstallation.HouseCounter.Name;
            // A new installation has no start month yet, so the picker proposes the day after the
            // last charge date, i.e. the first open month.
            dtStartChargeMonth.Value = _counterInstallation.IsNew ? _presenter.GetSettingService.GetLastChargeDate.AddDays(1) : _counterInstallation.StartChargeMonth;
            numAmount.Value  = _counterInstallation.InstallationAmount;
            numCountMonth.Value = _counterInstallation.CountMonth;
            tbNote.Text      = _counterInstallation.Note;
            tbSquareAll.Text = _counterInstallation.SquareAll.ToString();
            tbAccountCount.Text =  _counterInstallation.AccountCount.ToString();
            tbAmountDebt.Text =  _counterInstallation.AccountDebt.ToString();
            // Enabling is decided from the freshly loaded entity, so it must run after
            // _counterInstallation is replaced.
            StateInsatllationEdit();

            FillCounterInstallationDetail();
            // After the list is rebuilt nothing is selected, so this call takes the no-selection
            // branch and resets the detail panel to an empty, disabled state.
            lvCounterInstallationDetail_SelectedIndexChanged(null, new EventArgs());
        }

        /// <summary>
        /// Заполнение детализации по установке
        /// </summary>
        public void FillCounterInstallationDetail()
        {
            // Clearing first keeps repeated refreshes from stacking duplicate rows.
            lvCounterInstallationDetail.Items.Clear();
            List<CounterInstallationDetail> cidList = _presenter.GetCounterService.GetCounterInstallationDetail(_counterInstallation);
            foreach (CounterInstallationDetail cid in cidList)
            {
                // Sub-items are added in the same order as the column headers: account, flat,
                // area, initial debt, monthly payment, remaining debt, extra amount, month charge,
                // percent. Adding or reordering a column requires the same change here.
                ListViewItem lvi = lvCounterInstallationDetail.Items.Add(cid.AccountFullNumber);
                lvi.SubItems.Add(cid.Flat);
                lvi.SubItems.Add(cid.InitialSquare.ToString()+" м2");
                lvi.SubItems.Add(cid.InitialDebt.ToString());
                lvi.SubItems.Add(cid.MonthlyPayment.ToString());
                lvi.SubItems.Add(cid.RemainDebt.ToString());
                lvi.SubItems.Add(cid.AmountExtra.ToString());
                lvi.SubItems.Add(cid.Amount93.ToString());  // в этом месяце начислено
                lvi.SubItems.Add(cid.Amount94.ToString());  // в проценты
                // The entity is kept on the item so the selection handler can read its amounts
                // back without a second service call.
                lvi.Tag = cid;
            }
            _counterInstallationDetail = new CounterInstallationDetail();
        }
        #endregion

        #region --- Фунции класса ---
        /// <summary>
        /// Проверка возможности удаления
        /// </summary>
        private bool IsValidateDelete()
        {
            List<string> errorList = new List<string>();

            //дата установки станет <= даты последнего начисления
            DateTime dt = dtStartChargeMonth.Value;
            // This check uses the picker's value, not the stored entity. Removal is refused while
            // the start month is not later than the last charge date, meaning charges may already
            // exist for it.
            if (dt.Date <= _presenter.GetSettingService.GetLastChargeDate)
            {
                errorList.Add(string.Format("Нельзя удалять услугу \"Установка ОДПУ\"{0}, "
                                          + "так как " + "'{1}'" + " <= даты последнего начисления ({2})",
                                          "\r\n",
                                          labelStartChargeMonth.Text.Replace(":", ""),
                                          _presenter.GetSettingService.GetLastChargeDate.ToShortDateString()));
            }

            //Сообщаем список ошибок или удаляем 
            if (errorList.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("", errorList);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Проверка возможности сохранения
        /// </summary>
        private bool IsValidateSave()
        {
            List<string> errorList = new List<string>();

            //дата установки станет <= даты последнего начисления
            DateTime dt = dtStartChargeMonth.Value;
            // The date rule only applies when adding. An existing installation can be saved again
            // even when its start month has already been charged.
            if ((dt.Date <= _presenter.GetSettingService.GetLastChargeDate) && (_counterInstallation.IsNew))
            {
                errorList.Add(string.Format("Нельзя добавлять услугу \"Установка ОДПУ\"{0}, "
                                          + "так как " + "'{1}'" + " <= даты последнего начисления ({2})",
                                          "\r\n",
                                          labelStartChargeMonth.Text.Replace(":", ""),
                                          _presenter.GetSettingService.GetLastChargeDate.ToShortDateString()));
            }
            // Both checks compare with 1, so a fractional amount such as 0.50 is rejected as well
            // as zero.
            if (numCountMonth.Value < 1)
            {
                errorList.Add(string.Format("Поле '{0}' должно быть > 0", labelCountMonth.Text));
            }
            if (numAmount.Value < 1)
            {
                errorList.Add(string.Format("Поле '{0}' должно быть > 0", labelAmount.Text));
            }
            //Вывыодим сообщения о невыполнении условий
            if (errorList.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("", errorList);
                return false;
            }
            // заполняем сущность установки
            _counterInstallation.InstallationAmount = numAmount.Value;
            _counterInstallation.StartChargeMonth = dtStartChargeMonth.Value;
            _counterInstallation.CountMonth = (int)numCountMonth.Value;
            _counterInstallation.Note = tbNote.Text;
            return true;
        }
        #endregion

        #region --- Обработка событий --- 
        private void btnBackToConter_Click(object sender, EventArgs e)
        {
            // The counter is handed back so the presenter can return to that counter's
            // description.
            _presenter.GoBack(_houseCounter);
        }

        private void btnInstallationDelete_Click(object sender, EventArgs e)
        {
            //подтверждение удалнения
            if ((IsValidateDelete()) && (MessageBoxConstant.DeleteConfirm("услугу \"установка ОДПУ\"")))
            {
                //удаление
                Cursor.Current = Cursors.WaitCursor;
                // The && above short-circuits, so the confirmation dialog only appears when
                // IsValidateDelete has passed.
                string errorTxt = _presenter.GetCounterService.DeleteCounterInstallation(_counterInstallation);
                if (errorTxt == string.Empty)
                {
                    MessageBoxConstant.DeleteCompleted("услуги \"установка ОДПУ\"");
                    // On success the field is replaced by an empty installation tied to the same
                    // counter, so nothing refers to the deleted record before the reload below.
                    _counterInstallation = new CounterInstallation();
                    _counterInstallation.HouseCounter = _houseCounter;
                }
                else
                {
                    MessageBoxConstant.DeleteAbort("услуги \"установка ОДПУ\"", errorTxt);
                }
                // The form is reloaded whether or not the delete succeeded, so it always shows the
                // stored state.
                FillCounterInstallation();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnInstallationSave_Click(object sender, EventArgs e)
        {
            //сохранение суммы установки
            if (IsValidateSave())
            {
                Cursor.Current = Cursors.WaitCursor;
                // IsValidateSave has already copied the form values into _counterInstallation,
                // which is what gets saved here.
                string errorTxt = _presenter.GetCounterService.SaveCounterInstallation(_counterInstallation);
                if (errorTxt == string.Empty)
                {
                    MessageBoxConstant.AddCompleted("услуги \"установка ОДПУ\"");
                    // The form is reloaded only on success. After an error the user's entered
                    // values stay on screen for correction.
                    FillCounterInstallation();
                }
                else
                {
                    MessageBoxConstant.AddAbort("услуги \"установка ОДПУ\"", errorTxt);
                }
                Cursor.Current = Cursors.Default;
            }
        }

        private Button btnCharge;
        private Button btnChargeDelete;
        private TextBox tbAccountCount;
        private Label labelAccountCount;
        private TextBox tbSquareAll;
        private Label labelSquareAll;
        private System.IO.FileSystemWatcher fileSystemWatcher1;

        private void btnCharge_Click(object sender, EventArgs e)
        {
            //начисляем по установке ОДПУ
            if (lvCounterInstallationDetail.Items.Count <1)
            {
                // The count of list rows stands for the number of accounts to charge, so an empty
                // list stops the charge before any service call.
                MessageBoxConstant.DoesNotExist("Лицевых для начисления", "");
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            string errorTxt = _presenter.GetCounterService.CalculateCounterInstallation(_counterInstallation);
            // When the picker's start month is later than the day after the last charge date, this
            // message replaces the service result and the abort branch below is taken.
            errorTxt = dtStartChargeMonth.Value > _presenter.GetSettingService.GetLastChargeDate.AddDays(1)
                        ? string.Format("Первый месяц начисления больше текущего")
                        : errorTxt;

            if (errorTxt == string.Empty)
            {
                FillCounterInstallation();
                MessageBoxConstant.ChargeCompleted("услуги \"установка ОДПУ\"", "");
            }
            else
            {
                MessageBoxConstant.ChargeAbort("услуги \"установка ОДПУ\"", errorTxt);
            }
            Cursor.Current = Cursors.Default;
        }

        private System.Windows.Forms.ListView lvCounterInstallationDetail;
        private System.Windows.Forms.ColumnHeader chAccountFullNumber;
        private System.Windows.Forms.ColumnHeader chFlat;
        private System.Windows.Forms.ColumnHeader chSquare;
        private System.Windows.Forms.ColumnHeader chAmountDebt;
        private System.Windows.Forms.ColumnHeader chAmounInMonth;
        private System.Windows.Forms.ColumnHeader chInitialDebt;

        private void btnChargeDelete_Click(object sender, EventArgs e)
        {
            //удаляем начисления ОДПУ по данной установке
            if (MessageBoxConstant.DeleteConfirm("начисления услуги \"установка ОДПУ\""))
            {
                Cursor.Current = Cursors.WaitCursor;
                // The day after the last charge date selects the open month whose charges are
                // removed.
                string errorTxt = _presenter.GetCounterService.DeleteCalculateCounterInstallation(_counterInstallation, _presenter.GetSettingService.GetLastChargeDate.AddDays(1));
                if (errorTxt == string.Empty)
                {
                    FillCounterInstallation();
                    MessageBoxConstant.DeleteCompleted("начисления услуги \"установка ОДПУ\"");
                }
                else
                {
                    MessageBoxConstant.DeleteAbort("начисления услуги \"установка ОДПУ\"", errorTxt);
                }
                Cursor.Current = Cursors.Default;
            }
        }
        private System.Windows.Forms.ColumnHeader chChargeMonth;
        private System.Windows.Forms.ColumnHeader chPercent;

        /// <summary>
        /// при изменении выбора
        /// </summary>
        private void lvCounterInstallationDetail_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvCounterInstallationDetail.SelectedItems.Count > 0)
            { _counterInstallationDetail = (CounterInstallationDetail) lvCounterInstallationDetail.SelectedItems[0].Tag;}
            else
            { _counterInstallationDetail =  new CounterInstallationDetail();}
            // The allowed range runs from one monthly payment up to the remaining debt plus this
            // month's charge. For example, a remaining debt of 900, a monthly charge of 100 and a
            // monthly payment of 100 give a range of 100 to 1000.
            numAcountExtra.Maximum = _counterInstallationDetail.RemainDebt + _counterInstallationDetail.Amount93;
            numAcountExtra.Minimum = _counterInstallationDetail.MonthlyPayment;
            tbDetailAccountFullNumber.Text = _counterInstallationDetail.AccountFullNumber;
            // The same sum as the maximum is shown as text, which the Max button later parses
            // back.
            tbDetailDebt.Text = (_counterInstallationDetail.RemainDebt + _counterInstallationDetail.Amount93).ToString();
            // An existing extra amount is shown when it is positive; otherwise the regular monthly
            // payment is the default.
            numAcountExtra.Value = _counterInstallationDetail.AmountExtra > 0 ? _counterInstallationDetail.AmountExtra : _counterInstallationDetail.MonthlyPayment;
            tbDetailMonthlyPayment.Text = _counterInstallationDetail.MonthlyPayment.ToString();
            numAcountExtra.Focus();
            // Runs last so the panel's buttons follow the detail that was just chosen.
            StateInstallationDetail();
        }

        /// <summary>
        /// Новая сумма начисления
        /// </summary>
        private void btnAddDetailAcountExtra_Click(object sender, EventArgs e)
        {
            //добавить новую сумму начисления в текущем месяце
            string strError = _presenter.GetCounterService.ChangeAmountExtra2CounterInstallationCharge(_counterInstallationDetail, numAcountExtra.Value);
            // A successful change reloads the whole form. That rebuilds the list and clears the
            // selection, so the panel goes back to its empty state.
            if (strError == string.Empty)
            {
                MessageBoxConstant.AddCompleted("новой суммы начисления");
                FillCounterInstallation();
            }
            else
            {
                MessageBoxConstant.AddAbort("новой суммы начисления", strError);
            }
        }

        private void btnClearDetailAcountExtra_Click(object sender, EventArgs e)
        {
            // Resetting to the monthly payment is saved immediately through the same handler, so
            // "reset" is a save, not just a field change.
            numAcountExtra.Value = _counterInstallationDetail.MonthlyPayment;
            btnAddDetailAcountExtra_Click(null, new EventArgs());
        }

        private void btnMaxValue_Click(object sender, EventArgs e)
        {
            // tbDetailDebt was written with decimal.ToString in the current culture, so this
            // conversion reads back the same number, which equals the control's Maximum.
            numAcountExtra.Value = Convert.ToDecimal(tbDetailDebt.Text);
        }

        /// <summary>
        /// Режим кнопок по установке
        /// </summary>
        private void StateInsatllationEdit()
        {
            //дата установки больше даты последн. начисления
            bool monthChargeIsGrow = (_counterInstallation.StartChargeMonth > _presenter.GetSettingService.GetLastChargeDate);
            //редактирование данных
            numAmount.Enabled = monthChargeIsGrow && (_counterInstallation.IsNew);
            // The amount, start month and instalment count can only be changed while adding, and
            // only when the stored start month lies after the last charge date.
            dtStartChargeMonth.Enabled = monthChargeIsGrow && (_counterInstallation.IsNew);
            numCountMonth.Enabled = monthChargeIsGrow && (_counterInstallation.IsNew);
            // Deletion needs a saved installation whose start month has not been charged yet.
            btnInstallationDelete.Enabled = monthChargeIsGrow && (!_counterInstallation.IsNew);
            // Charging and removing charges need a saved installation.
            btnCharge.Enabled = (!_counterInstallation.IsNew);
            btnChargeDelete.Enabled = (!_counterInstallation.IsNew);
            btnInstallationSave.Enabled = true;

        }

        private void StateInstallationDetail()
        {
            //доступ к полям детализации
            bool isneW = (!_counterInstallationDetail.IsNew);
            // The detail panel is usable only for a detail whose IsNew is false. List rows come
            // from the service, while the no-selection placeholder is freshly constructed.
            numAcountExtra.Enabled = isneW;
            btnClearDetailAcountExtra.Enabled = isneW;
            btnSaveDetailAcountExtra.Enabled = isneW;
            btnMaxValueDetail.Enabled = isneW;
        }

        /// <summary>
        /// Закрытие формы просмотра
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            HideView();
        }
        #endregion --- Обработка событий --- 

        #region --- Методы интерфейса и свойства ---
        /// <summary>
        /// ObjectBuilder creates a new presenter for this view and passes it through the setter
        /// below.
        /// </summary>
        [CreateNew]
        public CounterInstallationViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The back-reference lets the presenter reach this view through its
                // ICounterInstallationView interface.
                _presenter.View = this;
            }
        }
        #endregion --- Методы интерфейса и свойства ---

        #region --- Шаблон --- Действия при удалении ---
        /// <summary>
        /// Метод освобождения ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter was created for this view, so it is disposed with it.
                if (_presenter !=null)
                    _presenter.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion --- Шаблон --- Действия при удалении ---

        private Panel panel4;
        private Button btnSaveDetailAcountExtra;
        private TextBox tbDetailMonthlyPayment;
        private Label labelDetailMonthlyPayment;
        private TextBox tbDetailAccountFullNumber;
        private Label labelDetailAccountFullNumber;
        private Solvotia.Prometheus.Infrastructure.Components.NumericEdit numAcountExtra;
        private ColumnHeader chAmountExtra;
        private TextBox tbDetailDebt;
        private Label labelDetailDebt;
        private Label labelDetailPayment;
        private Label label1;
        private Button btnMaxValueDetail;
        private Button btnClearDetailAcountExtra;
        private Button btClose;

        /// <summary>
        /// Метод инициализации компонентов формы
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.tbAccountCount = new System.Windows.Forms.TextBox();
            this.labelAccountCount = new System.Windows.Forms.Label();
            this.tbSquareAll = new System.Windows.Forms.TextBox();
            this.labelSquareAll = new System.Windows.Forms.Label();
            this.btnInstallationSave = new System.Windows.Forms.Button();
            this.btnInstallationDelete = new System.Windows.Forms.Button();
            this.tbAmountDebt = new System.Windows.Forms.TextBox();
            this.labelAmountDebt = new System.Windows.Forms.Label();
            this.tbCounterName = new System.Windows.Forms.TextBox();
            this.labelCountMonth = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.dtStartChargeMonth = new System.Windows.Forms.DateTimePicker();
            this.tbNote = new System.Windows.Forms.RichTextBox();
            this.numAmount = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.labelNote = new System.Windows.Forms.Label();
            this.labelStartChargeMonth = new System.Windows.Forms.Label();
            this.labelCounterName = new System.Windows.Forms.Label();
            this.numCountMonth = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.btnBackToConter = new System.Windows.Forms.Button();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.btnChargeDelete = new System.Windows.Forms.Button();
            this.lvCounterInstallationDetail = new System.Windows.Forms.ListView();
            this.chAccountFullNumber = new System.Windows.Forms.ColumnHeader();
            this.chFlat = new System.Windows.Forms.ColumnHeader();
            this.chSquare = new System.Windows.Forms.ColumnHeader();
            this.chInitialDebt = new System.Windows.Forms.ColumnHeader();
            this.chAmounInMonth = new System.Windows.Forms.ColumnHeader();
            this.chAmountDebt = new System.Windows.Forms.ColumnHeader();
            this.chAmountExtra = new System.Windows.Forms.ColumnHeader();
            this.chChargeMonth = new System.Windows.Forms.ColumnHeader();
            this.chPercent = new System.Windows.Forms.ColumnHeader();
            this.btnCharge = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnClearDetailAcountExtra = new System.Windows.Forms.Button();
            this.btnMaxValueDetail = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSaveDetailAcountExtra = new System.Windows.Forms.Button();
            this.tbDetailMonthlyPayment = new System.Windows.Forms.TextBox();
            this.labelDetailMonthlyPayment = new System.Windows.Forms.Label();
            this.tbDetailAccountFullNumber = new System.Windows.Forms.TextBox();
            this.labelDetailAccountFullNumber = new System.Windows.Forms.Label();
            this.numAcountExtra = new Solvotia.Prometheus.Infrastructure.Components.NumericEdit();
            this.tbDetailDebt = new System.Windows.Forms.TextBox();
            this.labelDetailDebt = new System.Windows.Forms.Label();
            this.labelDetailPayment = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAcountExtra)).BeginInit();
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
            this.labelTitle.Size = new System.Drawing.Size(317, 22);
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "Редактор услуги \"Установка ОДПУ\"";
            // 
            // tbAccountCount
            // 
            this.tbAccountCount.Location = new System.Drawing.Point(363, 115);
            this.tbAccountCount.Name = "tbAccountCount";
            this.tbAccountCount.ReadOnly = true;
            this.tbAccountCount.Size = new System.Drawing.Size(103, 20);
            this.tbAccountCount.TabIndex = 98;
            this.tbAccountCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAccountCount
            // 
            this.labelAccountCount.AutoSize = true;
            this.labelAccountCount.Enabled = false;
            this.labelAccountCount.Location = new System.Drawing.Point(270, 118);
            this.labelAccountCount.Name = "labelAccountCount";
            this.labelAccountCount.Size = new System.Drawing.Size(78, 13);
            this.labelAccountCount.TabIndex = 97;
            this.labelAccountCount.Text = "Кол. лицевых:";
            // 
            // tbSquareAll
            // 
            this.tbSquareAll.Location = new System.Drawing.Point(363, 92);
            this.tbSquareAll.Name = "tbSquareAll";
            this.tbSquareAll.ReadOnly = true;
            this.tbSquareAll.Size = new System.Drawing.Size(103, 20);
            this.tbSquareAll.TabIndex = 96;
            this.tbSquareAll.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSquareAll
            // 
            this.labelSquareAll.AutoSize = true;
            this.labelSquareAll.Enabled = false;
            this.labelSquareAll.Location = new System.Drawing.Point(271, 95);
            this.labelSquareAll.Name = "labelSquareAll";
            this.labelSquareAll.Size = new System.Drawing.Size(89, 13);
            this.labelSquareAll.TabIndex = 95;
            this.labelSquareAll.Text = "Сумм. площадь:";
            // 
            // btnInstallationSave
            // 
            this.btnInstallationSave.Location = new System.Drawing.Point(392, 140);
            this.btnInstallationSave.Name = "btnInstallationSave";
            this.btnInstallationSave.Size = new System.Drawing.Size(75, 23);
            this.btnInstallationSave.TabIndex = 14;
            this.btnInstallationSave.Text = "Сохранить";
            this.btnInstallationSave.UseVisualStyleBackColor = true;
            this.btnInstallationSave.Click += new System.EventHandler(this.btnInstallationSave_Click);
            // 
            // btnInstallationDelete
            // 
            this.btnInstallationDelete.Location = new System.Drawing.Point(311, 140);
            this.btnInstallationDelete.Name = "btnInstallationDelete";
            this.btnInstallationDelete.Size = new System.Drawing.Size(75, 23);
            this.btnInstallationDelete.TabIndex = 93;
            this.btnInstallationDelete.Text = "Удалить";
            this.btnInstallationDelete.UseVisualStyleBackColor = true;
            this.btnInstallationDelete.Click += new System.EventHandler(this.btnInstallationDelete_Click);
            // 
            // tbAmountDebt
            // 
            this.tbAmountDebt.Location = new System.Drawing.Point(363, 68);
            this.tbAmountDebt.Name = "tbAmountDebt";
            this.tbAmountDebt.ReadOnly = true;
            this.tbAmountDebt.Size = new System.Drawing.Size(103, 20);
            this.tbAmountDebt.TabIndex = 91;
            this.tbAmountDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAmountDebt
            // 
            this.labelAmountDebt.AutoSize = true;
            this.labelAmountDebt.Enabled = false;
            this.labelAmountDebt.Location = new System.Drawing.Point(271, 71);
            this.labelAmountDebt.Name = "labelAmountDebt";
            this.labelAmountDebt.Size = new System.Drawing.Size(52, 13);
            this.labelAmountDebt.TabIndex = 90;
            this.labelAmountDebt.Text = "Остаток:";
            // 
            // tbCounterName
            // 
            this.tbCounterName.Location = new System.Drawing.Point(64, 42);
            this.tbCounterName.Name = "tbCounterName";
            this.tbCounterName.ReadOnly = true;
            this.tbCounterName.Size = new System.Drawing.Size(402, 20);
            this.tbCounterName.TabIndex = 89;
            // 
            // labelCountMonth
            // 
            this.labelCountMonth.AutoSize = true;
            this.labelCountMonth.ForeColor = System.Drawing.Color.Black;
            this.labelCountMonth.Location = new System.Drawing.Point(15, 117);
            this.labelCountMonth.Name = "labelCountMonth";
            this.labelCountMonth.Size = new System.Drawing.Size(111, 13);
            this.labelCountMonth.TabIndex = 83;
            this.labelCountMonth.Text = "Месяцев рассрочки:";
            // 
            // labelAmount
            // 
            this.labelAmount.AutoSize = true;
            this.labelAmount.ForeColor = System.Drawing.Color.Black;
            this.labelAmount.Location = new System.Drawing.Point(15, 71);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(120, 13);
            this.labelAmount.TabIndex = 77;
            this.labelAmount.Text = "Стоимость установки:";
            // 
            // dtStartChargeMonth
            // 
            this.dtStartChargeMonth.CustomFormat = "MMMM yyyy";
            this.dtStartChargeMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartChargeMonth.Location = new System.Drawing.Point(141, 91);
            this.dtStartChargeMonth.Name = "dtStartChargeMonth";
            this.dtStartChargeMonth.Size = new System.Drawing.Size(106, 20);
            this.dtStartChargeMonth.TabIndex = 11;
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.Location = new System.Drawing.Point(560, 68);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(253, 67);
            this.tbNote.TabIndex = 13;
            this.tbNote.Text = "";
            // 
            // numAmount
            // 
            this.numAmount.DecimalPlaces = 2;
            this.numAmount.Location = new System.Drawing.Point(141, 68);
            this.numAmount.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numAmount.Name = "numAmount";
            this.numAmount.Size = new System.Drawing.Size(106, 20);
            this.numAmount.TabIndex = 10;
            this.numAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.ForeColor = System.Drawing.Color.Black;
            this.labelNote.Location = new System.Drawing.Point(480, 71);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(73, 13);
            this.labelNote.TabIndex = 82;
            this.labelNote.Text = "Примечание:";
            // 
            // labelStartChargeMonth
            // 
            this.labelStartChargeMonth.AutoSize = true;
            this.labelStartChargeMonth.ForeColor = System.Drawing.Color.Black;
            this.labelStartChargeMonth.Location = new System.Drawing.Point(15, 95);
            this.labelStartChargeMonth.Name = "labelStartChargeMonth";
            this.labelStartChargeMonth.Size = new System.Drawing.Size(109, 13);
            this.labelStartChargeMonth.TabIndex = 86;
            this.labelStartChargeMonth.Text = "Начало начисления:";
            // 
            // labelCounterName
            // 
            this.labelCounterName.AutoSize = true;
            this.labelCounterName.Enabled = false;
            this.labelCounterName.ForeColor = System.Drawing.Color.Black;
            this.labelCounterName.Location = new System.Drawing.Point(15, 45);
            this.labelCounterName.Name = "labelCounterName";
            this.labelCounterName.Size = new System.Drawing.Size(43, 13);
            this.labelCounterName.TabIndex = 80;
            this.labelCounterName.Text = "ОДПУ:";
            // 
            // numCountMonth
            // 
            this.numCountMonth.Location = new System.Drawing.Point(141, 114);
            this.numCountMonth.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numCountMonth.Name = "numCountMonth";
            this.numCountMonth.Size = new System.Drawing.Size(106, 20);
            this.numCountMonth.TabIndex = 12;
            this.numCountMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCountMonth.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // btnBackToConter
            // 
            this.btnBackToConter.Location = new System.Drawing.Point(340, 3);
            this.btnBackToConter.Name = "btnBackToConter";
            this.btnBackToConter.Size = new System.Drawing.Size(200, 23);
            this.btnBackToConter.TabIndex = 95;
            this.btnBackToConter.Text = "Вернуться к описанию Счетчика";
            this.btnBackToConter.UseVisualStyleBackColor = true;
            this.btnBackToConter.Click += new System.EventHandler(this.btnBackToConter_Click);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // btnChargeDelete
            // 
            this.btnChargeDelete.Location = new System.Drawing.Point(96, 140);
            this.btnChargeDelete.Name = "btnChargeDelete";
            this.btnChargeDelete.Size = new System.Drawing.Size(124, 23);
            this.btnChargeDelete.TabIndex = 100;
            this.btnChargeDelete.Text = "Удалить начисление";
            this.btnChargeDelete.UseVisualStyleBackColor = true;
            this.btnChargeDelete.Click += new System.EventHandler(this.btnChargeDelete_Click);
            // 
            // lvCounterInstallationDetail
            // 
            this.lvCounterInstallationDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCounterInstallationDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAccountFullNumber,
            this.chFlat,
            this.chSquare,
            this.chInitialDebt,
            this.chAmounInMonth,
            this.chAmountDebt,
            this.chAmountExtra,
            this.chChargeMonth,
            this.chPercent});
            this.lvCounterInstallationDetail.FullRowSelect = true;
            this.lvCounterInstallationDetail.GridLines = true;
            this.lvCounterInstallationDetail.HideSelection = false;
            this.lvCounterInstallationDetail.Location = new System.Drawing.Point(10, 169);
            this.lvCounterInstallationDetail.MultiSelect = false;
            this.lvCounterInstallationDetail.Name = "lvCounterInstallationDetail";
            this.lvCounterInstallationDetail.Size = new System.Drawing.Size(504, 266);
            this.lvCounterInstallationDetail.TabIndex = 2;
            this.lvCounterInstallationDetail.UseCompatibleStateImageBehavior = false;
            this.lvCounterInstallationDetail.View = System.Windows.Forms.View.Details;
            this.lvCounterInstallationDetail.SelectedIndexChanged += new System.EventHandler(this.lvCounterInstallationDetail_SelectedIndexChanged);
            // 
            // chAccountFullNumber
            // 
            this.chAccountFullNumber.Text = "Л/с";
            this.chAccountFullNumber.Width = 94;
            // 
            // chFlat
            // 
            this.chFlat.Text = "Кв.";
            this.chFlat.Width = 50;
            // 
            // chSquare
            // 
            this.chSquare.Text = "Площадь";
            this.chSquare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chInitialDebt
            // 
            this.chInitialDebt.Text = "Начальный долг";
            this.chInitialDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chInitialDebt.Width = 100;
            // 
            // chAmounInMonth
            // 
            this.chAmounInMonth.Text = "Месячный платеж";
            this.chAmounInMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmounInMonth.Width = 100;
            // 
            // chAmountDebt
            // 
            this.chAmountDebt.Text = "Остаток долга, до начисления";
            this.chAmountDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmountDebt.Width = 100;
            // 
            // chAmountExtra
            // 
            this.chAmountExtra.Text = "Особое начисление";
            this.chAmountExtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmountExtra.Width = 100;
            // 
            // chChargeMonth
            // 
            this.chChargeMonth.Text = "Начислено в месяце";
            this.chChargeMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chChargeMonth.Width = 80;
            // 
            // chPercent
            // 
            this.chPercent.Text = "% за рассрочку";
            this.chPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCharge
            // 
            this.btnCharge.Location = new System.Drawing.Point(14, 140);
            this.btnCharge.Name = "btnCharge";
            this.btnCharge.Size = new System.Drawing.Size(75, 23);
            this.btnCharge.TabIndex = 15;
            this.btnCharge.Text = "Начислить";
            this.btnCharge.UseVisualStyleBackColor = true;
            this.btnCharge.Click += new System.EventHandler(this.btnCharge_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.btnClearDetailAcountExtra);
            this.panel4.Controls.Add(this.btnMaxValueDetail);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.btnSaveDetailAcountExtra);
            this.panel4.Controls.Add(this.tbDetailMonthlyPayment);
            this.panel4.Controls.Add(this.labelDetailMonthlyPayment);
            this.panel4.Controls.Add(this.tbDetailAccountFullNumber);
            this.panel4.Controls.Add(this.labelDetailAccountFullNumber);
            this.panel4.Controls.Add(this.numAcountExtra);
            this.panel4.Controls.Add(this.tbDetailDebt);
            this.panel4.Controls.Add(this.labelDetailDebt);
            this.panel4.Controls.Add(this.labelDetailPayment);
            this.panel4.Location = new System.Drawing.Point(525, 169);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(288, 193);
            this.panel4.TabIndex = 104;
            // 
            // btnClearDetailAcountExtra
            // 
            this.btnClearDetailAcountExtra.Location = new System.Drawing.Point(17, 153);
            this.btnClearDetailAcountExtra.Name = "btnClearDetailAcountExtra";
            this.btnClearDetailAcountExtra.Size = new System.Drawing.Size(75, 23);
            this.btnClearDetailAcountExtra.TabIndex = 115;
            this.btnClearDetailAcountExtra.Text = "Сбросить";
            this.btnClearDetailAcountExtra.UseVisualStyleBackColor = true;
            this.btnClearDetailAcountExtra.Click += new System.EventHandler(this.btnClearDetailAcountExtra_Click);
            // 
            // btnMaxValueDetail
            // 
            this.btnMaxValueDetail.Location = new System.Drawing.Point(242, 108);
            this.btnMaxValueDetail.Margin = new System.Windows.Forms.Padding(1);
            this.btnMaxValueDetail.Name = "btnMaxValueDetail";
            this.btnMaxValueDetail.Size = new System.Drawing.Size(39, 20);
            this.btnMaxValueDetail.TabIndex = 114;
            this.btnMaxValueDetail.Text = "Max";
            this.btnMaxValueDetail.UseVisualStyleBackColor = true;
            this.btnMaxValueDetail.Click += new System.EventHandler(this.btnMaxValue_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(1, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(241, 15);
            this.label1.TabIndex = 113;
            this.label1.Text = "Изменить начисление в текущем месяце";
            // 
            // btnSaveDetailAcountExtra
            // 
            this.btnSaveDetailAcountExtra.Location = new System.Drawing.Point(151, 153);
            this.btnSaveDetailAcountExtra.Name = "btnSaveDetailAcountExtra";
            this.btnSaveDetailAcountExtra.Size = new System.Drawing.Size(75, 23);
            this.btnSaveDetailAcountExtra.TabIndex = 111;
            this.btnSaveDetailAcountExtra.Text = "Сохранить";
            this.btnSaveDetailAcountExtra.UseVisualStyleBackColor = true;
            this.btnSaveDetailAcountExtra.Click += new System.EventHandler(this.btnAddDetailAcountExtra_Click);
            // 
            // tbDetailMonthlyPayment
            // 
            this.tbDetailMonthlyPayment.Location = new System.Drawing.Point(135, 74);
            this.tbDetailMonthlyPayment.Name = "tbDetailMonthlyPayment";
            this.tbDetailMonthlyPayment.ReadOnly = true;
            this.tbDetailMonthlyPayment.Size = new System.Drawing.Size(103, 20);
            this.tbDetailMonthlyPayment.TabIndex = 110;
            this.tbDetailMonthlyPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDetailMonthlyPayment
            // 
            this.labelDetailMonthlyPayment.AutoSize = true;
            this.labelDetailMonthlyPayment.Enabled = false;
            this.labelDetailMonthlyPayment.Location = new System.Drawing.Point(7, 77);
            this.labelDetailMonthlyPayment.Name = "labelDetailMonthlyPayment";
            this.labelDetailMonthlyPayment.Size = new System.Drawing.Size(102, 13);
            this.labelDetailMonthlyPayment.TabIndex = 109;
            this.labelDetailMonthlyPayment.Text = "Месячный платеж:";
            // 
            // tbDetailAccountFullNumber
            // 
            this.tbDetailAccountFullNumber.Location = new System.Drawing.Point(135, 28);
            this.tbDetailAccountFullNumber.Name = "tbDetailAccountFullNumber";
            this.tbDetailAccountFullNumber.ReadOnly = true;
            this.tbDetailAccountFullNumber.Size = new System.Drawing.Size(103, 20);
            this.tbDetailAccountFullNumber.TabIndex = 108;
            this.tbDetailAccountFullNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDetailAccountFullNumber
            // 
            this.labelDetailAccountFullNumber.AutoSize = true;
            this.labelDetailAccountFullNumber.Enabled = false;
            this.labelDetailAccountFullNumber.Location = new System.Drawing.Point(7, 31);
            this.labelDetailAccountFullNumber.Name = "labelDetailAccountFullNumber";
            this.labelDetailAccountFullNumber.Size = new System.Drawing.Size(26, 13);
            this.labelDetailAccountFullNumber.TabIndex = 107;
            this.labelDetailAccountFullNumber.Text = "Л/с";
            // 
            // numAcountExtra
            // 
            this.numAcountExtra.DecimalPlaces = 2;
            this.numAcountExtra.Location = new System.Drawing.Point(135, 108);
            this.numAcountExtra.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numAcountExtra.Name = "numAcountExtra";
            this.numAcountExtra.Size = new System.Drawing.Size(103, 20);
            this.numAcountExtra.TabIndex = 100;
            this.numAcountExtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbDetailDebt
            // 
            this.tbDetailDebt.Location = new System.Drawing.Point(135, 51);
            this.tbDetailDebt.Name = "tbDetailDebt";
            this.tbDetailDebt.ReadOnly = true;
            this.tbDetailDebt.Size = new System.Drawing.Size(103, 20);
            this.tbDetailDebt.TabIndex = 106;
            this.tbDetailDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelDetailDebt
            // 
            this.labelDetailDebt.AutoSize = true;
            this.labelDetailDebt.Enabled = false;
            this.labelDetailDebt.Location = new System.Drawing.Point(7, 54);
            this.labelDetailDebt.Name = "labelDetailDebt";
            this.labelDetailDebt.Size = new System.Drawing.Size(129, 13);
            this.labelDetailDebt.TabIndex = 105;
            this.labelDetailDebt.Text = "Остаток до начисления:";
            // 
            // labelDetailPayment
            // 
            this.labelDetailPayment.AutoSize = true;
            this.labelDetailPayment.ForeColor = System.Drawing.Color.Black;
            this.labelDetailPayment.Location = new System.Drawing.Point(7, 111);
            this.labelDetailPayment.Name = "labelDetailPayment";
            this.labelDetailPayment.Size = new System.Drawing.Size(106, 13);
            this.labelDetailPayment.TabIndex = 99;
            this.labelDetailPayment.Text = "Сумма начисления:";
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(543, 3);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(92, 23);
            this.btClose.TabIndex = 105;
            this.btClose.Text = "Закрыть";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // CounterInstallationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btnBackToConter);
            this.Controls.Add(this.btnChargeDelete);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.lvCounterInstallationDetail);
            this.Controls.Add(this.labelCounterName);
            this.Controls.Add(this.btnCharge);
            this.Controls.Add(this.labelCountMonth);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.tbAccountCount);
            this.Controls.Add(this.dtStartChargeMonth);
            this.Controls.Add(this.tbCounterName);
            this.Controls.Add(this.labelAmountDebt);
            this.Controls.Add(this.labelAccountCount);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.numCountMonth);
            this.Controls.Add(this.tbAmountDebt);
            this.Controls.Add(this.tbSquareAll);
            this.Controls.Add(this.numAmount);
            this.Controls.Add(this.btnInstallationDelete);
            this.Controls.Add(this.labelSquareAll);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.labelStartChargeMonth);
            this.Controls.Add(this.btnInstallationSave);
            this.Name = "CounterInstallationView";
            this.Size = new System.Drawing.Size(825, 438);
            ((System.ComponentModel.ISupportInitialize)(this.numAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAcountExtra)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
