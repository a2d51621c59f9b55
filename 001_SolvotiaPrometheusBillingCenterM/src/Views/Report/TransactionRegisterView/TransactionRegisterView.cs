/*
 * Shows an account's transaction journal in an ObjectListView, filtered by month, transaction
 * types, scopes, service and a grouping mode, and lets the user start a payment return for a
 * selected payment row. On load it connects the account picker to the presenter's service, builds
 * toggle buttons for transaction types and scopes from bank-service lists, sets the month from the
 * last charge date and fills the grouping list. Most filter changes only restart the tmGet timer,
 * so a burst of changes ends in one ShowJournal call on its tick; the Get button and the grouping
 * list query at once. ShowJournal passes the current filters to GetTransactionsJournal and binds
 * the result, and the FormatRow and FormatCell handlers then colour rows by transaction type and
 * blank zero numbers. The presenter arrives through the Presenter setter and must be set before
 * OnLoad, which dereferences it throughout.
 */
using System;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using BrightIdeasSoftware;
using System.Drawing;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.TransactionRegisterView
{
    [SmartPart]
    public partial class TransactionRegisterView : PrometheusView, ITransactionRegisterView
    {
        #region Fields

        /// <summary>
        /// Массив кнопок, соответствующих типам транзакций
        /// </summary>
        private CheckBox[] _cbTypes;

        /// <summary>
        /// Массив кнопок, соответствующих типам зон
        /// </summary>
        private CheckBox[] _cbScopes;

        /// <summary>
        /// Кнопка, управляюющая доступностью кнопок, соответствующих типам зон
        /// </summary>
        private CheckBox _chbScope;

        /// <summary>
        /// Позиция для добавления нового типа транзакции на панель кнопок
        /// </summary>
        private int _left;

        /// <summary>
        /// Представитель, управляющий представлением
        /// </summary>
        private TransactionRegisterViewPresenter _presenter;

        #endregion

        #region Constructors

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public TransactionRegisterView()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Вызывается при загрузке формы
        /// </summary>
        /// <param name="e"> Аргумент события </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // устанавливаем заголовок
            ViewTitle = labelTitle.Text;

            // выполняем подготовку контрола, выбирающего лицевой счет
            accountPicker1.IsAccountListAutoShow = false;               // отключаем автоматическую подгрузку всех лицевых
            // _presenter is expected to be injected through the Presenter setter before loading;
            // without it this line throws a NullReferenceException.
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;   // устанавливаем службу подгрузки имеющихся лицевых
            accountPicker1.AccountFullNumberSelected += new EventHandler(AccountIdSelectedHandler);  // подписка на событие выбора лицевого счета
            accountPicker1.AddressChanged += new EventHandler(accountPicker1_AddressChanged);
            
            accountPicker1.SetAccountNumberFocus();     // устанавливаем фокус

            // подготовка грида для вывода услуг
            PrepareOlvData();

            // выводим типы транзакций
            ShowTransactionTypes();

            // выводим виды зон
            ShowScopes();

            // устанавливаем дату выборки (датой последнего начисления)
            dtpMonth.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1).AddMonths(-1);
            // The month set just above is the day after the last charge date moved back one month:
            // a last charge on 31 March gives 1 April, then 1 March, shown as March. This handler
            // is attached after that assignment, but the designer-wired
            // dateTimePickerMonth_ValueChanged restarts the timer too; two restarts in a row still
            // give one tick.
            dtpMonth.ValueChanged += new EventHandler(dtpMonth_ValueChanged);

            // информируем слой бизнес-логики о готовности представителя
            _presenter.OnViewReady();

            // Cell tooltips are produced only while Ctrl is held; returning null shows none. The
            // cast assumes every row object is a TransactionJournal.
            dlvData.ShowItemToolTips = true;
            dlvData.CellToolTipGetter = delegate(OLVColumn col, object x) 
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    TransactionJournal j = null;
                    j = (TransactionJournal)x;
                    string tt = string.Format(@"ID Регистра: {0}{2}ID Тразнзакции: {1}", j.TransactionRegister.Id, j.Id, System.Environment.NewLine);
                    // The type name is lowered before comparing, so any letter case of the payment
                    // type name adds the group ID line to the tooltip.
                    if (j.TransactionType.name.ToLower().Equals("оплата"))
                        tt = string.Format(@"{0}{1}ID Группы: {2}", tt, System.Environment.NewLine, j.TransactionGroupID);
                    return tt;
                }
                else
                    return null; 
            };

            // ShowJournal sends cbGroupType.Text to the service, so the text of each Filters entry
            // is what selects the grouping. Setting SelectedIndex to 0 raises
            // cbGroupType_SelectedIndexChanged, which runs ShowJournal at once; with no account
            // chosen yet that only clears the list.
            cbGroupType.Items.Add(Filters.GroupNothing);
            cbGroupType.Items.Add(Filters.GroupByDate);
            cbGroupType.Items.Add(Filters.GroupByTransactionTypeName);
            cbGroupType.Items.Add(Filters.GroupByScopeName);
            cbGroupType.Items.Add(Filters.GroupByService);
            cbGroupType.Items.Add(Filters.GroupByTransactionRegister);
            cbGroupType.SelectedIndex = 0;

        }

        /// <summary>
        /// Заполняет выпадающий список услуг наборм данных
        /// </summary>
        private void FillCbServices()
        {
            // The union entry from Service.GetUnionService is always added first, so index 0
            // exists even when no account is chosen or the service call fails, and ShowJournal can
            // always read SelectedItem as a Service once the list is filled.
            cbServiceFilter.BeginUpdate();

            // применяем к надстрочному элементу генератор коллекции всех услуг
            cbServiceFilter.Items.Clear();
            cbServiceFilter.Items.Add(Service.GetUnionService());

            bool b = false;
            long l = accountPicker1.AccountId;
            if (l > 0)
            {
                // загружаем набор имеющихся услуг
                List<Service> s = _presenter.GetBankService.GetServicesByAccountId(l, out b);
                // Account services are added only when the call reports success through b and
                // returns a non-empty list; otherwise only the union entry remains.
                if (b && s != null && s.Count > 0)
                    cbServiceFilter.Items.AddRange(s.ToArray());
            }

            // ставим фокус на надстрочный элемент
            cbServiceFilter.SelectedIndex = 0;
            
            cbServiceFilter.EndUpdate();
            
        }

        void accountPicker1_AddressChanged(object sender, EventArgs e)
        {
            // Clearing the picker leaves no valid account, so the query and return buttons are
            // disabled and the service list emptied; ShowJournal reads the service only when
            // AccountId is above zero.
            if (accountPicker1.AccountId <= 0)
            {
                btGet.Enabled = false;
                btRetieve.Enabled = false;
                btRetieveHelp.Enabled = false;
                cbServiceFilter.Items.Clear();
            }
        }

        /// <summary>
        /// Выполняет подготовку контрола, выводящего данные
        /// </summary>
        private void PrepareOlvData()
        {
            // Repeats some designer settings and adds translucent hot-item and selection drawing;
            // it must run on load before data is bound.
            dlvData.UseTranslucentHotItem = true;   // полупрозрачное выделение
            dlvData.UseHotItem = true;              // включаем выделение элемента курсором
            dlvData.FullRowSelect = true;
            dlvData.UseExplorerTheme = false;
            dlvData.UseTranslucentSelection = true; // использовать полупрозрачное выделение
        }

        /// <summary>
        /// MultiSelect is off in the designer, so SelectedItem is the single selected row or null.
        /// </summary>
        private OLVListItem GetCurrentDataRow()
        {
            return dlvData.SelectedItem;
        }

        /// <summary>
        /// Обработчик события
        /// </summary>
        /// <param name="sender"> Отправитель </param>
        /// <param name="e"> Аргумент события </param>
        void dlvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both buttons are disabled first so that every early return below leaves them off.
            btRetieve.Enabled = false;
            btRetieveHelp.Enabled = false;
            OLVListItem item = GetCurrentDataRow();
            if (item == null)
                return;
            TransactionJournal tj = (TransactionJournal)item.RowObject;

            if (tj == null)
                return;

            // A return is offered only for rows whose type name is exactly "Оплата", whose
            // RetieveTransactiongroupID equals -1, and whose scope name does not contain
            // "Социальные Выплаты"; these string comparisons are case-sensitive.
            btRetieve.Enabled = tj.TransactionType.name.Equals("Оплата") && tj.RetieveTransactiongroupID.Equals(-1L) && !tj.Scope.Name.Contains("Социальные Выплаты");
            btRetieveHelp.Enabled = btRetieve.Enabled;
        }

        /// <summary>
        /// Создает панель кнопок с наименованиями Типов транзакций
        /// </summary>
        private void ShowTransactionTypes()
        {
            // Builds one flat toggle button per transaction type in the row at Top 28, each
            // holding its TransactionType in Tag for GetCheckedItems. Buttons start disabled until
            // chbTrTypesAll is checked.
            bool res = true;
            List<TransactionType> type = _presenter.GetBankService.GetTransactionTypes();

            // если коллекция типов транзакций загрузилась
            if (res && type != null)
            {
                int i = 0;
                // _left starts 5 pixels right of chbTrTypesAll and moves by each button's width
                // plus 2; ShowScopes continues from the final value, so this method must run
                // first.
                _left = chbTrTypesAll.Left + chbTrTypesAll.Width + 5;
                
                foreach (TransactionType x in type)
                {
                    CheckBox rb;
                    rb = new CheckBox
                    {
                        Appearance = Appearance.Button,
                        FlatStyle = FlatStyle.Flat,
                        Parent = pnFilterDetails,
                        AutoSize = true,
                        Left = _left,
                        Top = 28,
                        Tag = x,
                        Text = x.name,
                        TabStop = true,
                        Cursor = Cursors.Hand,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Enabled = false,
                    };

                    rb.CheckedChanged += new EventHandler(btTrType_CheckedChanged);     // подписка на событие при изменении видимости кнопки
                    rb.FlatAppearance.BorderSize = 0;
                    rb.FlatAppearance.CheckedBackColor = InformantColor.colCheckBoxCheckedBackColor;
                    ++i;
                    _left += (2 + rb.Width);

                    // добавляем кнопку к массиву Типов транзакций
                    _cbTypes = _presenter.GetAdminService.ArrayAppend<CheckBox>(_cbTypes, rb);
                }

            }
        }

        /// <summary>
        /// Создает панель кнопок с наименованиями Зон
        /// </summary>
        private void ShowScopes()
        {
            // With a null or empty scope list no scope checkbox is created and _chbScope stays
            // null, which ShowJournal checks before reading it.
            List<Scope> scope = _presenter.GetBankService.GetScopes();

            // если коллекция зон загрузилась
            if (scope != null)
            {
                if (scope.Count.Equals(0))
                {
                    return;
                }
                int i = 0;
                // Leaves a 19-pixel gap after the last type button before the scope checkbox.
                _left += 19;

                _chbScope = new CheckBox
                {
                    Name = "_chbScope",
                    Parent = pnFilterDetails,
                    Text = "Ти&п",
                    AutoSize = true,
                    Left = _left,
                    Top = 31,
                };
                _chbScope.CheckedChanged += new EventHandler(chbScope_CheckedChanged);
                _left = _left + _chbScope.Width + 5;

                CheckBox CheckBx;
                foreach (Scope x in scope)
                {
                    CheckBx = new CheckBox
                    {
                        Appearance = Appearance.Button,
                        FlatStyle = FlatStyle.Flat,
                        Parent = pnFilterDetails,
                        AutoSize = true,
                        Left = _left,
                        Top = 28,
                        Tag = x,
                        Text = x.Name,
                        TabStop = true,
                        Cursor = Cursors.Hand,
                        Enabled = false,
                        TextAlign = ContentAlignment.MiddleCenter,
                    };

                    // Scope buttons share the type buttons' handler, so they get the same text
                    // colouring and timer restart.
                    CheckBx.CheckedChanged += new EventHandler(btTrType_CheckedChanged);     // подписка на событие при изменении видимости кнопки
                    CheckBx.FlatAppearance.BorderSize = 0;
                    CheckBx.FlatAppearance.CheckedBackColor = InformantColor.colCheckBoxCheckedBackColor;
                    ++i;
                    _left += (2 + CheckBx.Width);

                    // добавляем кнопку к массиву Зон
                    _cbScopes = _presenter.GetAdminService.ArrayAppend<CheckBox>(_cbScopes, CheckBx);
                }
            }
        }

        /// <summary>
        /// Обработчик события - изменение даты месяца отбора данных о транзакциях
        /// </summary>
        /// <param name="sender"> Отправитель </param>
        /// <param name="e"> Аргумент события </param>
        private void dtpMonth_ValueChanged(object sender, EventArgs e)
        {
            RunTmGet();
        }

        /// <summary>
        /// Обработчик события видимости кнопки выборки - включение/отключение
        /// Выполняет установку цвета текста в зависимости от меняющегося состояния
        /// </summary>
        /// <param name="sender"> Отправитель </param>
        /// <param name="e"> Аргумент события </param>
        private void btTrType_CheckedChanged(object sender, EventArgs e)
        {
            // если на обработку пришло событие от CheckBox'а
            if (sender != null && sender is CheckBox)
            {
                // Recolours the toggle's text to match its checked state, since flat button-style
                // checkboxes show state mainly by colour.
                CheckBox chb = (CheckBox)sender;
                chb.ForeColor = chb.Checked 
                    ? InformantColor.colCheckBoxCheckedForeColor
                    : InformantColor.colForeDefault;        // Устанавливаем цвет текста кнопки
            }

            RunTmGet();
        }

        /// <summary>
        /// Перезапускает таймер, выполняющий получение отфильтрованного Журнала транзакций
        /// </summary>
        private void RunTmGet()
        {
            // Switching a WinForms timer off and on restarts its full interval (300 ms from the
            // designer), so every change postpones the query and only the last change in a burst
            // leads to a tick.
            tmGet.Enabled = false;
            tmGet.Enabled = true;
        }

        /// <summary>
        /// Устанавливает положение и перерисовывает данные об операциях в регистре транзакций
        /// переданного объекта <c>account</c>
        /// </summary>
        /// <param name="account">Объект, характеризующий положение курсора</param>
        public void ShowTransactionRegister(AccountFullNumber account)
        {
            // Accounts with an id of zero or less are ignored and the picker keeps its current
            // account.
            if (account.AccountId > 0)
            {
                accountPicker1.AccountFullNumber = account;
            }
        }

        private void chbMonth_CheckedChanged(object sender, EventArgs e)
        {
            // When unchecked, the month controls are disabled and ShowJournal passes null instead
            // of a date, so the journal is not limited to one month.
            bool b = chbMonth.Checked;
            tmGet.Enabled = false;
            btRemMonth.Enabled = b;
            btAddMonth.Enabled = b;
            dtpMonth.Enabled = b;
            tmGet.Enabled = true;
        }

        private void chbTrTypesAll_CheckedChanged(object sender, EventArgs e)
        {
            SetChildBoxesEnabled(sender, _cbTypes);
        }

        private void chbScope_CheckedChanged(object sender, EventArgs e)
        {
            SetChildBoxesEnabled(sender, _cbScopes);
        }

        /// <summary>
        /// Enabling or disabling the child buttons also unchecks every one, so re-enabling always
        /// starts with nothing selected and GetCheckedItems then yields {-1}. The sender must be a
        /// CheckBox.
        /// </summary>
        private void SetChildBoxesEnabled(object sender, CheckBox[] boxes)
        {
            bool b = ((CheckBox)sender).Checked;
            tmGet.Enabled = false;
            // A null array, as when no types or scopes loaded, skips the loop.
            for (int i = 0; boxes != null && i <= boxes.Length - 1; i++)
            {
                boxes[i].Enabled = b;
                boxes[i].Checked = false;
            }
            tmGet.Enabled = true;
        }

        /// <summary>
        /// Steps one month back, for example 1 March to 1 February; the ValueChanged handlers
        /// restart the timer, and re-enabling it restarts it once more.
        /// </summary>
        private void btRemMonth_Click(object sender, EventArgs e)
        {
            tmGet.Enabled = false;
            dtpMonth.Value = dtpMonth.Value.AddMonths(-1);
            tmGet.Enabled = true;
        }

        private void btAddMonth_Click(object sender, EventArgs e)
        {
            tmGet.Enabled = false;
            dtpMonth.Value = dtpMonth.Value.AddMonths(1);
            tmGet.Enabled = true;
        }

        /// <summary>
        /// Refilling the services resets the selection to the union entry; the account then becomes
        /// queryable through btGet and a delayed refresh is scheduled.
        /// </summary>
        private void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            FillCbServices();
            btGet.Enabled = true;
            tmGet.Enabled = false;
            tmGet.Enabled = true;
        }

        private void tmGet_Tick(object sender, EventArgs e)
        {
            // Stopping the timer on its first tick makes it one-shot; left running, ShowJournal
            // would repeat every interval.
            tmGet.Enabled = false;
            ShowJournal();
        }

        /// <summary>
        /// Возвращает массив идентификаторов элементов массива <c>items</c>. Если ни один 
        /// из элементов не отмечен, в массиве помещается значение -1.
        /// </summary>
        /// <param name="items"> Перечень кнопок Типов транзакций (или Зон)</param>
        /// <returns> Перечень идентификаторов Типа транзакции (или Зоны) </returns>
        private long[] GetCheckedItems(CheckBox[] items)
        {
            // Collects the Id from the Tag of each checked button; any Tag that is not a
            // TransactionType is treated as a Scope. With types of Id 3 and 5 checked the result
            // is {3, 5}; with none checked it is {-1}.
            long[] res = null;
            for (int i = 0; items != null && i < items.Length; i++)
            {
                if (items[i].Checked)
                {
                    var x = items[i].Tag;
                    res = _presenter.GetAdminService.ArrayAppend<long>(res,
                        x is TransactionType
                        ? ((TransactionType)x).Id
                        : ((Scope)x).Id);
                }
            }
            // {-1} means the category is enabled but nothing is picked, while ShowJournal passes
            // null when the category checkbox itself is off, so the service receives two different
            // cases.
            return (res != null) ? res : new long[] { -1 };
        }

        private void ShowJournal()
        {
            // The list is rebuilt and its selection lost, so the return buttons are disabled until
            // a row is picked again.
            btRetieve.Enabled = false;
            btRetieveHelp.Enabled = false;

            dlvData.BeginUpdate();
            dlvData.Items.Clear();

            List<TransactionJournal> source = new List<TransactionJournal>();
            if ( accountPicker1.AccountFullNumber.AccountId > 0 )
            {
                // Both calls differ only in the date argument: the picker's value when the month
                // filter is on, null otherwise.
                if (chbMonth.Checked)
                {
                    source = _presenter.GetBankService.GetTransactionsJournal
                        (accountPicker1.AccountFullNumber.AccountId,
                        accountPicker1.AccountFullNumber.ServiceGroupId,
                        chbTrTypesAll.Checked ? GetCheckedItems(_cbTypes) : null,
                        _chbScope != null && _chbScope.Checked ? GetCheckedItems(_cbScopes) : null,
                        (cbServiceFilter.SelectedItem as Service).Id,
                        dtpMonth.Value, cbGroupType.Text);
                }
                else
                {
                    source = _presenter.GetBankService.GetTransactionsJournal
                        (accountPicker1.AccountFullNumber.AccountId,
                        accountPicker1.AccountFullNumber.ServiceGroupId,
                        chbTrTypesAll.Checked ? GetCheckedItems(_cbTypes) : null,
                        _chbScope != null && _chbScope.Checked ? GetCheckedItems(_cbScopes) : null,
                        (cbServiceFilter.SelectedItem as Service).Id,
                        null, cbGroupType.Text);
                }
            }
            // A null result leaves the list empty after the Clear above.
            if (source != null)
                dlvData.Objects = source;

            dlvData.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // Auto-resizing would widen the hidden TransactionRegisterId column, which is first in
            // Columns, so its width is set back to 0.
            dlvData.Columns[0].Width = 0;
            
            dlvData.EndUpdate();
        }

        /// <summary>
        /// Rows are coloured by exact type name, with a separate colour variant for duty or penalty
        /// scopes; other types keep the default alternating background.
        /// </summary>
        private void dlvData_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null)
                return;
            TransactionJournal i = (TransactionJournal)e.Model;

            switch (i.TransactionType.name)
            {
                case "Перерасчет":
                    e.Item.BackColor = i.Scope.IsDuty || i.Scope.IsPenalty 
                        ? InformantColor.colOtherRecalculation 
                        : InformantColor.colRecalculation;
                    break;
                case "Начисление":
                    e.Item.BackColor = i.Scope.IsDuty || i.Scope.IsPenalty 
                        ? InformantColor.colOtherCalculation 
                        : InformantColor.colCalculation;
                    break;
                case "Оплата":
                    e.Item.BackColor = i.Scope.IsDuty || i.Scope.IsPenalty 
                        ? InformantColor.colOtherPayment 
                        : InformantColor.colPayment;
                    break;
            }
        }

        /// <summary>
        /// Zero values show as blank cells. Amounts and rates use N2, for example 1234.5 as
        /// 1,234.50 under a culture with comma grouping; quantities use eight decimals. The casts
        /// assume these aspects hold decimals.
        /// </summary>
        private void dlvData_FormatCell(object sender, FormatCellEventArgs e)
        {
            switch (e.Column.AspectName)
            {
                case "Amount":
                case "TransactionGroupAmount":
                case "RateQuantity":
                    e.SubItem.Text = e.CellValue.Equals(0m)
                        ? 
                        string.Empty : ((decimal)e.CellValue).ToString("N2");
                    break;
                case "SquarePeoplesCount":
                    e.SubItem.Text = e.CellValue.Equals(0m)
                        ? string.Empty
                        : ((decimal)e.CellValue).ToString("N");
                    break;
                case "QuotaQuantity":
                case "ServiceQuantity":
                    e.SubItem.Text = e.CellValue.Equals(0m)
                        ? string.Empty
                        : ((decimal)e.CellValue).ToString("N08");

                    break;
            }
            // Negative amounts, such as -150, are drawn in red; others keep their current colour.
            if (e.Column.AspectName.Equals("Amount") || e.Column.AspectName.Equals("TransactionGroupAmount"))
                e.SubItem.ForeColor =
                    (decimal)e.CellValue < 0
                    ? Color.Red
                    : e.SubItem.ForeColor;
        }

        /// <summary>
        /// Queries at once and cancels any pending delayed tick, so the journal is not loaded
        /// twice.
        /// </summary>
        private void buttonGet_Click(object sender, EventArgs e)
        {
            tmGet.Enabled = false;
            ShowJournal();
        }

        private void comboBoxService_SelectedIndexChanged(object sender, EventArgs e)
        {
            tmGet.Enabled = false;
            tmGet.Enabled = true;
        }

        private void dateTimePickerMonth_ValueChanged(object sender, EventArgs e)
        {
            tmGet.Enabled = false;
            tmGet.Enabled = true;

        }

        /// <summary>
        /// Shows help text for the payment-return tool through Informant.
        /// </summary>
        private void btRetieveHelp_Click(object sender, EventArgs e)
        {
            string s = string.Format
            (
                "    Инструмент «Возврат оплаты» - альтернатива операции «Перерасчёт по оплате».{0}" +
                "    По выполнении данной операции будет создан реестр отплат с группой, идентичной возвращаемой со знаком «-», в текущем периоде учёта.{0}" +
                "    Создаваемый реестр оплат будет иметь номер реестра возвращаемой оплаты, дополненный комментарием «Возврат оплаты».{0}" +
                "    Платёж в этом реестре редактированию не подлежит.{0}" +
                "Реестр удаляется целиком, при этом операция «Возврат оплаты» отменяется.{0}" +
                "    При вызове данного инструмента относительно группы оплат по статье «Реализация» - вызывается диалог, несущий подробную информацию об участии оплаты в структуре ДЗ, а также её влияние на претензионные документы.",
                Environment.NewLine
            );
            Informant.ShowInformation(s);
        }

        /// <summary>
        /// Passes the selected row to the presenter to open the return dialog; the button is
        /// enabled only under the rule in dlvData_SelectedIndexChanged.
        /// </summary>
        private void btRetieve_Click(object sender, EventArgs e)
        {
            OLVListItem item = GetCurrentDataRow();
            if (item == null)
                return;
            TransactionJournal tj = (TransactionJournal)item.RowObject;

            if (tj == null)
                return;
            
            _presenter.OpenReturnTransactionGrupView(tj);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// A grouping change queries immediately instead of waiting for the timer.
        /// </summary>
        private void cbGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            tmGet.Enabled = false;
            ShowJournal();
        }

        /// <summary>
        /// Explains, through Informant, that the group total appears in the 'Группа, сумма' column.
        /// </summary>
        private void btnGroupType_Click(object sender, EventArgs e)
        {
            string s = string.Format
            (
                " Результат (сумма) группировки отображается {0}" +
                " в колонке 'Группа, сумма' {0}{0}" +
                " При выборе группировки 'без группировки' {0}" +
                " в колонке 'Группа, сумма' отображается общая сумма оплаты {0}",
                Environment.NewLine
            );
            Informant.ShowInformation(s);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Свойство, возвращающее/устанавливающее представителя, управляющего представлением
        /// </summary>
        /// <value>Представитель, управляющий представлением</value>
        [CreateNew]
        public TransactionRegisterViewPresenter Presenter
        {
            // ObjectBuilder's CreateNew attribute has the builder create and inject a new
            // presenter here; the setter links it back to this view, and Dispose disposes it
            // together with the components.
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        #endregion

    }
}
