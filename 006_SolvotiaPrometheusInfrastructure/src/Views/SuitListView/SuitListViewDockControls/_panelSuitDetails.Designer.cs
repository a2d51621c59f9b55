using System;
using System.ComponentModel;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls
{
    partial class _panelSuitDetails
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pgSuit = new System.Windows.Forms.PropertyGrid();
            this.lbNotSuit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pgSuit
            // 
            this.pgSuit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pgSuit.CategoryForeColor = System.Drawing.Color.Navy;
            this.pgSuit.CommandsDisabledLinkColor = System.Drawing.SystemColors.WindowText;
            this.pgSuit.CommandsVisibleIfAvailable = false;
            this.pgSuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgSuit.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pgSuit.HelpBackColor = System.Drawing.SystemColors.Info;
            this.pgSuit.HelpForeColor = System.Drawing.SystemColors.InfoText;
            this.pgSuit.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pgSuit.Location = new System.Drawing.Point(0, 0);
            this.pgSuit.MinimumSize = new System.Drawing.Size(240, 0);
            this.pgSuit.Name = "pgSuit";
            this.pgSuit.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.pgSuit.Size = new System.Drawing.Size(440, 580);
            this.pgSuit.TabIndex = 0;
            this.pgSuit.ToolbarVisible = false;
            this.pgSuit.ViewForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(45)))));
            this.pgSuit.Visible = false;
            this.pgSuit.Resize += new System.EventHandler(this.pgSuit_Resize);
            // 
            // lbNotSuit
            // 
            this.lbNotSuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNotSuit.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lbNotSuit.ForeColor = System.Drawing.Color.Navy;
            this.lbNotSuit.Location = new System.Drawing.Point(0, 0);
            this.lbNotSuit.Name = "lbNotSuit";
            this.lbNotSuit.Size = new System.Drawing.Size(440, 580);
            this.lbNotSuit.TabIndex = 1;
            this.lbNotSuit.Text = "Иск не выбран";
            this.lbNotSuit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _panelSuitDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(430, 0);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pgSuit);
            this.Controls.Add(this.lbNotSuit);
            this.Name = "_panelSuitDetails";
            this.Size = new System.Drawing.Size(440, 580);
            this.ResumeLayout(false);

        }
        #endregion

        public cdSuitListManager Manager { get; set; }
        public SuitListViewPresenter ViewPresenter { get; set; }

        public class AttributeUpdateEventArgs : EventArgs
        {
            public string attributeStrId { get; set; }
            public string attributeValue { get; set; }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        private class CourtInfo
        {
            private string _number_case_court;
            private DateTime _date_of_decision;
            private DateTime _date_of_decision_receipt;
            private string _court_decision;
            private DateTime _period_start;
            private DateTime _period_end;
            private decimal _debt;
            private decimal _penalty;
            private decimal _duty;
            private int _numerator;
            private int _denominator;

            private event EventHandler<AttributeUpdateEventArgs> _AttributeUpdateEvent;

            public CourtInfo(SCInfo _SCInfo, EventHandler<AttributeUpdateEventArgs> _eventArgs)
            {
                if (_SCInfo != null)
                {
                    _number_case_court = _SCInfo.number_case_court;
                    _date_of_decision = _SCInfo.date_of_decision;
                    _date_of_decision_receipt = _SCInfo.date_of_decision_receipt;
                    _court_decision = _SCInfo.court_decision;
                    _period_start = _SCInfo.period_start;
                    _period_end = _SCInfo.period_end;
                    _debt = _SCInfo.debt;
                    _penalty = _SCInfo.penalty;
                    _duty = _SCInfo.duty;
                    _AttributeUpdateEvent = _eventArgs;
                    _numerator = _SCInfo.numerator;
                    _denominator = _SCInfo.denominator;
                }
            }

            [DisplayName("Номер дела"),
            Description("Измените содержимое поля и нажмите кл. <Enter>")]
            public string number_case_court
            {
                get { return _number_case_court; }
                set
                {
                    if (_AttributeUpdateEvent != null)
                        _AttributeUpdateEvent(this, new AttributeUpdateEventArgs { attributeStrId = "number case court", attributeValue = value });
                }
            }

            [DisplayName("Дата вынесения решения")]
            public DateTime date_of_decision
            {
                get { return _date_of_decision; }
                set { }
            }

            [DisplayName("Дата получения решения")]
            public DateTime date_of_decision_receipt
            {
                get { return _date_of_decision_receipt; }
                set { }
            }

            [DisplayName("Содержание решения суда")]
            public string court_decision
            {
                get { return _court_decision; }
                set { }
            }

            [DisplayName("Период по суду")]
            public Period period
            {
                get { return new Period(_period_start, _period_end); }
                set { }
            }

            [DisplayName("Суммы по суду")]
            public AmountsSet Price
            {
                get { return new AmountsSet(_debt, _penalty, _duty, _numerator, _denominator); }
                set { }
            }

            public override string ToString()
            {
                return "";
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        private class AmountsSet
        {
            private decimal _debt;
            private decimal _duty;
            private decimal _penalty;
            private int _numerator;
            private int _denominator;

            private string GetFormatString()
            {
                if (_debt == 0 && _duty == 0 && _penalty == 0)
                {
                    return null;
                }
                return
                    (_debt == 0 ? "" : "ДЗ: " + _debt.ToString("0.00") + "; ") +
                    (_penalty == 0 ? "" : "Пеня: " + _penalty.ToString("0.00") + "; ") +
                    (_duty == 0 ? "" : "Г/П: " + _duty.ToString("0.00"));

            }

            public AmountsSet(decimal Debt, decimal Penalty, decimal Duty, int Numerator, int Denominator)
            {
                _debt = Debt;
                _penalty = Penalty;
                _duty = Duty;
                _numerator = Numerator;
                _denominator = Denominator;
            }

            [DisplayName("Реализация")]
            [Description("Сумма реализации")]
            public decimal Debt
            {
                get { return _debt; }
                set { }
            }

            [DisplayName("Пени")]
            [Description("Сумма пени")]
            public decimal Penalty
            {
                get { return _penalty; }
                set { }
            }

            [DisplayName("Судебные расходы")]
            [Description("Сумма госпошлины")]
            public decimal Duty
            {
                get { return _duty; }
                set { }
            }

            [DisplayName("Цена")]
            [Description("Сумма по реализации и пени")]
            public decimal SuitPrice
            {
                get { return _debt + _penalty; }
                set { }
            }

            [DisplayName("Доля долга")]
            public string suitShare
            {
                get
                {
                    return string.Format("{0}/{1}", _numerator, _denominator);
                }
                set { }
            }
            
            [DisplayName("Всего")]
            [Description("Итоговая сумма (реализация + долг + пеня)")]
            public decimal SuitTotal
            {
                get { return _debt + _penalty + _duty; }
                set { }
            }

            public override string ToString()
            {
                return GetFormatString();
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        private class Period
        {
            private DateTime _begin;
            private DateTime _end;

            public Period(DateTime Begin, DateTime End)
            {
                _begin = Begin;
                _end = End;
            }

            [DisplayName("Начало")]
            [Description("Начало периода")]
            public DateTime PeriodBegin
            {
                get { return _begin; }
                set { }
            }

            [DisplayName("Конец")]
            [Description("Конец периода")]
            public DateTime PeriodEnd
            {
                get { return _end; }
                set { }
            }
            [DisplayName("Месяцев")]
            [Description("Количество месяцев в периоде")]
            public int Interval
            {
                get { return CalculateInterval(); }
                set { }
            }

            private int CalculateInterval()
            {
                var calculatedInterval = (_end.Year - _begin.Year) * 12 + _end.Month - _begin.Month + (_end.Day >= _begin.Day - 1 ? 0 : -1);
                int lastDayComplement;

                if (_begin.Day == 1 && DateTime.DaysInMonth(_end.Year, _end.Month) == _end.Day)
                { lastDayComplement = 1; }
                else
                { lastDayComplement = 0; };

                int result = calculatedInterval + lastDayComplement;

                return result;
            }



            public override string ToString()
            {
                return string.Format("{0} - {1}", _begin.ToShortDateString(), _end.ToShortDateString());
            }
        }

        private class SuitInfo
        {
            private Suit _suit;
            private SCInfo _info;
            private SOInfo _other;

            public event EventHandler<AttributeUpdateEventArgs> AttributeUpdateEvent;

            public SuitInfo(Suit suit, SCInfo court_info = null, SOInfo other_info = null)
            {
                _suit = suit;
                _info = court_info;
                _other = other_info;
            }

            public void RefreshOtherInfo(SOInfo other_info = null)
            {
                _other = other_info;
            }

            public void RefreshCourtInfo(SCInfo court_info = null)
            {
                _info = court_info;
            }

            [DisplayName("ID")]
            [Description("Уникальный идентификатор заявления")]
            [Category("1. Параметры иска")]
            public long suitId { get { return _suit.SuitId; } set { } }

            [Category("1. Параметры иска")]
            [DisplayName("Вид заявления")]
            [Description("Наименование вида заявления")]
            public string SuitTypeDescription { get { return _suit.SuitTypeDescription; } set { } }

            [Category("1. Параметры иска")]
            [DisplayName("Тип заявления")]
            [Description("Наименование типа заявления")]
            public string SuitType { get { return _suit.IsOldSuit ? "Ручной (импортированный)" : "Системный (по дебеторке)"; } set { } }

            [Category("1. Параметры иска")]
            [DisplayName("Дата формирования")]
            [Description("Дата создания заявления в БД")]
            public DateTime SuitCreatedDate { get { return _suit.CreatedDate; } set { } }

            [Category("1. Параметры иска")]
            [DisplayName("Заявление создал")]
            [Description("Логин пользователя, сформировавшего заявление")]
            public string SuitCreatedBy { get { return _suit.CreatedBy; } set { } }

            [Category("1. Параметры иска")]
            [DisplayName("Текущий статус")]
            [Description("Текущее состояние иска")]
            public string SuitState { get { return _suit.SuitState; } set { } }

            [Category("2. Лицевой счёт")]
            [DisplayName("Номер лицевого счёта")]
            [Description("Номер лицевого счёта [короткий/полный]")]
            public string AccountNumber { get { return string.Format("[{0}/{1}]", _suit.AccountId, _suit.Number); } set { } }

            [Category("2. Лицевой счёт")]
            [DisplayName("Адрес")]
            [Description("Адрес лицевого счёта")]
            public string AccountAddress { get { return _suit.Address; } set { } }

            [Category("2. Лицевой счёт")]
            [DisplayName("Ф.И.О.")]
            [Description("Фамилия Имя Отчество ответственного квартиросъёмщика")]
            public string AccountFio { get { return _suit.Fio; } set { } }

            [Category("2. Лицевой счёт")]
            [DisplayName("Группа услуг")]
            [Description("Наименование группы услуг")]
            public string AccountServiceGroupName { get { return _suit.ServiceGroupName; } set { } }

            [Category("2. Лицевой счёт")]
            [DisplayName("Наличие соглашения")]
            [Description("Наличие соглашения")]
            public string ExistsDebitContract { get { return (_other != null) ? _other.contract_document : null; } set { } }

            [Category("3. Суммы и периоды")]
            [DisplayName("Период по заявлению")]
            [Description("Период образования задолженности по заявлению")]
            public Period SuitPeriod { get { return new Period(_suit.FirstPaymentPeriodStart, _suit.FirstPaymentPeriodEnd); } set { } }

            [Category("3. Суммы и периоды")]
            [DisplayName("Цена иска")]
            public AmountsSet SuitPrice { get { return new AmountsSet(_suit.FirstDebtSum, _suit.FirstPenalty, _suit.FirstDutySum, _suit.Numerator, _suit.Denominator); } set { } }

            [Category("3. Суммы и периоды")]
            [DisplayName("Текущая задолженность")]
            [Description("Задолженность по периоду иска по состоянию на конец текущего месяца")]
            public AmountsSet SuitBalance { get { return new AmountsSet(_suit.Balance, _suit.penalty_balance, _suit.duty_balance, _suit.Numerator, _suit.Denominator); } set { } }


            [Category("3. Суммы и периоды")]
            [DisplayName("Разница")]
            [Description("Разица между ценой иска и фактическим отстаком задолженности на конец текущего месяца")]
            public AmountsSet SuitBalanceDefacto { get { return new AmountsSet(_suit.FirstDebtSum - _suit.Balance, _suit.FirstPenalty - _suit.penalty_balance, _suit.FirstDutySum - _suit.duty_balance, _suit.Numerator, _suit.Denominator); } set { } }


            [Category("4. Решение суда")]
            [DisplayName("Решение суда")]
            public CourtInfo courtInfo
            {
                get { return (_info != null) ? new CourtInfo(_info, AttributeUpdateEvent) : null; }
                set { }
            }

            [Category("5. Исполнительный лист")]
            [DisplayName("Номер исп. листа")]
            [Description("Номера всех И/Л")]
            public string ExecutionNumber
            {
                get { return (_other != null) ? _other.writ_of_execution_number : null; }
                set { }
            }

            [Category("6. Прочее")]
            [DisplayName("Импорт оплат")]
            [Description("Первоначальная сумма оплат (для импортированных исков)")]
            public decimal? SuitStartPaidAmount { get { return _suit.StartPaidAmount; } set { } }

            [Category("6. Прочее")]
            [DisplayName("Последнее изменение")]
            [Description("Дата и время когда было применено последнее изменение иска")]
            public DateTime SuitLastModifyTime
            {
                get { return (_other != null) ? _other.last_modify_date : DateTime.Parse("01.01.0001"); }
                set { }
            }

            [Category("6. Прочее")]
            [DisplayName("Пользователь")]
            [Description("Пользователь, применивший последнее изменение состояния иска")]
            public string SuitWhoLastModify
            {
                get { return (_other != null) ? _other.who_last_modify : null; }
                set { }
            }

            [Category("6. Прочее")]
            [DisplayName("Комментарий")]
            [Description("Измените содержимое поля комментария и нажмите кл. <Enter>")]
            public string SuitComment
            {
                get { return (_other != null) ? _other.suit_comment : null; }
                set
                {
                    if (AttributeUpdateEvent != null && _other != null)
                        AttributeUpdateEvent(_other, new AttributeUpdateEventArgs { attributeStrId = "comment", attributeValue = value });
                }
            }
        }

        private System.Windows.Forms.PropertyGrid pgSuit;
        private System.Windows.Forms.Label lbNotSuit;
    }
}
