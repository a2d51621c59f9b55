/*
 * Windows Forms view that shows a production calendar as twelve month calendars in a three-by-four
 * grid, with a column of year buttons built from the records the presenter supplies. The presenter
 * is injected through the Presenter property. On load, the view reads every record into _years,
 * collects the month controls into _panels in month order, and builds one button per year.
 * Checking a year button fills the month calendars from _years. Menu clicks on a month calendar
 * ask the presenter to change a day's type, then copy the month's fresh counts back into the
 * cached record, so _years and the calendars stay in step.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
using Solvotia.Prometheus.Infrastructure.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ProductionCalendarView
{
    [SmartPart]
    public class ProductionCalendarView : PrometheusView, IProductionCalendarView
    {
        /// <summary>
        /// Records from the presenter, each carrying a year, a month and day counts; null when
        /// reading fails.
        /// </summary>
        private List<ProductionCalendar> _years;
        /// <summary>
        /// Month controls indexed by month minus one, so January is at 0 and December at 11.
        /// </summary>
        private Calendar[] _panels;
        private ProductionCalendarViewPresenter _presenter;

        public ProductionCalendarView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Свойство презентер.
        /// </summary>
        [CreateNew]
        public ProductionCalendarViewPresenter Presenter
        {
            set
            {
                // The back reference lets the presenter reach this view through
                // IProductionCalendarView.
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad, which raises Load, so the presenter is ready before
            // ProductionCalendarView_Load reads the calendar.
            _presenter.OnViewReady();
            base.OnLoad(e);
            // Read after base.OnLoad, so the title is the label's final text.
            ViewTitle = labelTitle.Text;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// A failed read leaves _years null, so BuildMenu leaves the year panel empty and no month
        /// is filled.
        /// </summary>
        private void ProductionCalendarView_Load(object sender, EventArgs e)
        {
            // считывание производственного календаря
            if (!_presenter.ProductionCalendarGet(out _years))
                _years = null;
            // создание панелей
            _panels = new Calendar[] { clJanuary, clFebruary, clMarch, clApril, clMay, clJune, clJuly, clAugust, clSeptember, clOctober, clNovember, clDecember };
            // создание меню
            BuildMenu();
        }

        /// <summary>
        /// флаг доступа к возможности редактирования календаря
        /// </summary>
        /// <returns></returns>
        private bool GetUserEditingAllowedAcces()
        {
            // Only developer users get the calendars' editing buttons; LoadYear applies this to
            // each month it fills.
            return _presenter.CurrentUser.IsDeveloper;
        }

        /// <summary>
        /// Создание меню
        /// </summary>
        private void BuildMenu()
        {
            // очистка панели меню
            pnYearsMenu.Controls.Clear();
            // проверка загрузки календаря
            if (_years == null)
                return;
            // проверка наличия записей
            if (_years.Count.Equals(0))
                return;
            // создание кнопок с указанием года
            int year = 0;
            // A button is made each time a record's year differs from the previous one, so records
            // must arrive grouped by year to get one button per year. For example, years 2019,
            // 2019, 2020 give index 1 for 2019 and index 2 for 2020. Starting year at 0 makes the
            // first record always create a button.
            int index = 0;
            foreach (var item in _years)
            {
                if (year != item.Year)
                {
                    index++;
                    year = item.Year;
                    CreateYearButton(index, year);
                }
            }
        }

        private void CreateYearButton(int index, int year)
        {
            // Setting Parent places the button in pnYearsMenu. Button-style radio buttons there
            // check one at a time. Top for index 1 is 2 and for index 2 is 28; a height of 25
            // leaves a 1-pixel gap, and Left 3 with Width minus 6 leaves 3-pixel side margins.
            var btn = new RadioButton()
            {
                Name = string.Format("rb{0}", year),
                Tag = year,
                Parent = pnYearsMenu,
                Left = 3,
                Top = 2 + (26 * (index - 1)),
                AutoSize = false,
                Height = 25,
                Width = pnYearsMenu.Width - 6,
                Appearance = System.Windows.Forms.Appearance.Button,
                FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                Checked = false,
                Cursor = Cursors.Hand,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = Convert.ToString(year),
                UseVisualStyleBackColor = false,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
            };
            btn.FlatAppearance.CheckedBackColor = Color.LightCyan;
            // The handler is attached before Checked is set, so checking the current year's button
            // loads that year at startup. With no record for the current year, the months stay
            // empty until a button is clicked.
            btn.CheckedChanged += new EventHandler(rb_CheckedChanged);
            if (year.Equals(DateTime.Now.Year))
                btn.Checked = true;
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // Tag holds the year as an int, set in CreateYearButton; CheckedChanged is raised both
            // when a button gains its check and when it loses it.
            LoadYear((int)((RadioButton)sender).Tag);
        }

        /// <summary>
        /// выводит данные о годовом графике
        /// </summary>
        /// <param name="year">год</param>
        private void LoadYear(int year)
        {
            // данные для заполнения календарей указанного года
            List<ProductionCalendar> data = _years.Where((ProductionCalendar item) =>
            { return item.Year.Equals(year); }).ToList();
            // заполнение календарей на год
            foreach (var item in data)
            {
                // Record months must be 1 to 12, or the index is out of range. Months without a
                // record keep whatever they showed before.
                Calendar cm = _panels[item.Month - 1];
                // начало обновления данных
                cm.BeginUpdate();
                cm.Year = year;  // год
                cm.ButtonsEnabled = GetUserEditingAllowedAcces(); // разрешение редактирования
                cm.Workers = item.Workers; // количество рабочих дней
                cm.Holiday = item.Holidays; // количество праздничных дней
                cm.PreHoliday = item.PreHolidays; // количество предпраздничных дней
                // запись событий на кнопки
                cm.OnWorkersMenuClick -= new EventHandler(calendar_OnWorkersMenuClick);
                cm.OnHolidaysMenuClick -= new EventHandler(calendar_OnHolidaysMenuClick);
                cm.OnPreHolidaysMenuClick -= new EventHandler(calendar_OnPreHolidaysMenuClick);
                cm.OnWorkersMenuClick += new EventHandler(calendar_OnWorkersMenuClick);
                cm.OnHolidaysMenuClick += new EventHandler(calendar_OnHolidaysMenuClick);
                cm.OnPreHolidaysMenuClick += new EventHandler(calendar_OnPreHolidaysMenuClick);
                // конец обновления данных
                cm.EndUpdate();
            }
        }

        private void calendar_OnPreHolidaysMenuClick(object sender, EventArgs e)
        {
            // The sender must be a RadioButton whose Tag is the day's DateTime, or the casts
            // throw. The three handlers differ only in the target day type.
            MoveCalendarDayType((DateTime)((RadioButton)sender).Tag, CalendarDayType.PreHoliday);
        }

        private void calendar_OnHolidaysMenuClick(object sender, EventArgs e)
        {
            MoveCalendarDayType((DateTime)((RadioButton)sender).Tag, CalendarDayType.Holiday);
        }

        private void calendar_OnWorkersMenuClick(object sender, EventArgs e)
        {
            MoveCalendarDayType((DateTime)((RadioButton)sender).Tag, CalendarDayType.Worker);
        }

        /// <summary>
        /// Перемещение дня из одного типа в другой
        /// </summary>
        /// <param name="day">день</param>
        /// <param name="toType">тип в который нужно переместить день</param>
        private void MoveCalendarDayType(DateTime day, CalendarDayType toType)
        {
            // The month's control is chosen the same way as in LoadYear, by month minus one.
            Calendar cm = _panels[day.Month - 1];
            // The control is updated only after the presenter reports the change as stored;
            // otherwise nothing changes on screen or in _years.
            if (_presenter.CalendarDayTypeSet(day, toType))
            {
                cm.SetDayStatus(day, toType);
                ProductionCalendar data;
                if (_presenter.ProductionCalendarFromMonthGet(day, out data))
                {
                    // Takes the first cached record with the day's year and month. If there is
                    // none, indexing the empty list throws ArgumentOutOfRangeException.
                    ProductionCalendar item = _years.Where(
                        (ProductionCalendar calendarItem) => { return calendarItem.Year.Equals(day.Year) && calendarItem.Month.Equals(day.Month); }).ToList()[0];
                    // Copying the recalculated counts into the cached record makes a later
                    // LoadYear show the new totals without reading the calendar again.
                    item.Workers = data.Workers;
                    item.Holidays = data.Holidays;
                    item.PreHolidays = data.PreHolidays;
                }
            }
        }

        /// <summary>
        /// Освобождение занятых ресурсов
        /// </summary>
        /// <param name="disposing">true - если освобождаемый объект управляемый, иначе -  false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter is disposed together with the view.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container passed to each month Calendar's constructor, and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Panel pnTitle;
        private Label labelTitle;
        private Panel pnMenu;
        private TableLayoutPanel tlCalendar;
        private Panel pnDecember;
        private Panel pnDecemberTitle;
        private Panel pnNovember;
        private Panel pnNovemberTitle;
        private Panel pnOctober;
        private Panel pnOctoberTitle;
        private Panel pnSeptember;
        private Panel pnSeptemberTitle;
        private Panel pnAugust;
        private Panel pnAugustTitle;
        private Panel pnJuly;
        private Panel pnJulyTitle;
        private Panel pnJune;
        private Panel pnJuneTitle;
        private Panel pnMay;
        private Panel pnMayTitle;
        private Panel pnApril;
        private Panel pnAprilTitle;
        private Panel pnMarch;
        private Panel pnMarchTitle;
        private Panel pnFebruary;
        private Panel pnFebruaryTitle;
        private Panel pnJanuary;
        private Panel pnJanuaryTitle;
        /// <summary>
        /// One control per month; InitializeComponent sets each Month, and
        /// ProductionCalendarView_Load collects them into _panels. The design-time Year and
        /// disabled buttons are replaced by LoadYear.
        /// </summary>
        private Calendar clDecember;
        private Calendar clNovember;
        private Calendar clOctober;
        private Calendar clSeptember;
        private Calendar clAugust;
        private Calendar clJuly;
        private Calendar clJune;
        private Calendar clMay;
        private Calendar clApril;
        private Calendar clMarch;
        private Calendar clFebruary;
        private Calendar clJanuary;
        private Label lbDecember;
        private Label lbNovember;
        private Label lbOctober;
        private Label lbSeptember;
        private Label lbAugust;
        private Label lbJuly;
        private Label lbJune;
        private Label lbMay;
        private Label lbApril;
        private Label lbMarch;
        private Label lbFebruary;
        private Label lbJanuary;
        private Panel pnYearsMenu;
        private Panel pnHide;
        private Button btHide;

        /// <summary>
        /// Designer layout: the title is docked at the top, the 136-pixel year menu on the left,
        /// and the month grid fills the rest. The grid places month m at column (m-1)%3 and row
        /// (m-1)/3; for August, 7%3 = 1 and 7/3 = 2, giving cell (1, 2).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnTitle = new Panel();
            this.labelTitle = new Label();
            this.pnMenu = new Panel();
            this.pnYearsMenu = new Panel();
            this.pnHide = new Panel();
            this.btHide = new Button();
            this.tlCalendar = new TableLayoutPanel();
            this.pnDecember = new Panel();
            this.clDecember = new Calendar(this.components);
            this.pnDecemberTitle = new Panel();
            this.lbDecember = new Label();
            this.pnNovember = new Panel();
            this.clNovember = new Calendar(this.components);
            this.pnNovemberTitle = new Panel();
            this.lbNovember = new Label();
            this.pnOctober = new Panel();
            this.clOctober = new Calendar(this.components);
            this.pnOctoberTitle = new Panel();
            this.lbOctober = new Label();
            this.pnSeptember = new Panel();
            this.clSeptember = new Calendar(this.components);
            this.pnSeptemberTitle = new Panel();
            this.lbSeptember = new Label();
            this.pnAugust = new Panel();
            this.clAugust = new Calendar(this.components);
            this.pnAugustTitle = new Panel();
            this.lbAugust = new Label();
            this.pnJuly = new Panel();
            this.clJuly = new Calendar(this.components);
            this.pnJulyTitle = new Panel();
            this.lbJuly = new Label();
            this.pnJune = new Panel();
            this.clJune = new Calendar(this.components);
            this.pnJuneTitle = new Panel();
            this.lbJune = new Label();
            this.pnMay = new Panel();
            this.clMay = new Calendar(this.components);
            this.pnMayTitle = new Panel();
            this.lbMay = new Label();
            this.pnApril = new Panel();
            this.clApril = new Calendar(this.components);
            this.pnAprilTitle = new Panel();
            this.lbApril = new Label();
            this.pnMarch = new Panel();
            this.clMarch = new Calendar(this.components);
            this.pnMarchTitle = new Panel();
            this.lbMarch = new Label();
            this.pnFebruary = new Panel();
            this.clFebruary = new Calendar(this.components);
            this.pnFebruaryTitle = new Panel();
            this.lbFebruary = new Label();
            this.pnJanuary = new Panel();
            this.clJanuary = new Calendar(this.components);
            this.pnJanuaryTitle = new Panel();
            this.lbJanuary = new Label();
            this.pnTitle.SuspendLayout();
            this.pnMenu.SuspendLayout();
            this.pnHide.SuspendLayout();
            this.tlCalendar.SuspendLayout();
            this.pnDecember.SuspendLayout();
            this.pnDecemberTitle.SuspendLayout();
            this.pnNovember.SuspendLayout();
            this.pnNovemberTitle.SuspendLayout();
            this.pnOctober.SuspendLayout();
            this.pnOctoberTitle.SuspendLayout();
            this.pnSeptember.SuspendLayout();
            this.pnSeptemberTitle.SuspendLayout();
            this.pnAugust.SuspendLayout();
            this.pnAugustTitle.SuspendLayout();
            this.pnJuly.SuspendLayout();
            this.pnJulyTitle.SuspendLayout();
            this.pnJune.SuspendLayout();
            this.pnJuneTitle.SuspendLayout();
            this.pnMay.SuspendLayout();
            this.pnMayTitle.SuspendLayout();
            this.pnApril.SuspendLayout();
            this.pnAprilTitle.SuspendLayout();
            this.pnMarch.SuspendLayout();
            this.pnMarchTitle.SuspendLayout();
            this.pnFebruary.SuspendLayout();
            this.pnFebruaryTitle.SuspendLayout();
            this.pnJanuary.SuspendLayout();
            this.pnJanuaryTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnTitle
            // 
            this.pnTitle.Controls.Add(this.labelTitle);
            this.pnTitle.Dock = DockStyle.Top;
            this.pnTitle.Location = new Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new Size(1140, 27);
            this.pnTitle.TabIndex = 40;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Arial", 14.25F);
            this.labelTitle.ForeColor = Color.Navy;
            this.labelTitle.Location = new Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(331, 22);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "График рабочих и праздничных дней";
            // 
            // pnMenu
            // 
            this.pnMenu.BorderStyle = BorderStyle.FixedSingle;
            this.pnMenu.Controls.Add(this.pnYearsMenu);
            this.pnMenu.Controls.Add(this.pnHide);
            this.pnMenu.Dock = DockStyle.Left;
            this.pnMenu.Location = new Point(0, 27);
            this.pnMenu.Name = "pnMenu";
            this.pnMenu.Size = new Size(136, 673);
            this.pnMenu.TabIndex = 41;
            // 
            // pnYearsMenu
            // 
            this.pnYearsMenu.AutoScroll = true;
            this.pnYearsMenu.Dock = DockStyle.Fill;
            this.pnYearsMenu.Location = new Point(0, 0);
            this.pnYearsMenu.Name = "pnYearsMenu";
            this.pnYearsMenu.Size = new Size(134, 610);
            this.pnYearsMenu.TabIndex = 12;
            // 
            // pnHide
            // 
            this.pnHide.Controls.Add(this.btHide);
            this.pnHide.Dock = DockStyle.Bottom;
            this.pnHide.Location = new Point(0, 610);
            this.pnHide.Name = "pnHide";
            this.pnHide.Size = new Size(134, 61);
            this.pnHide.TabIndex = 13;
            // 
            // btHide
            // 
            this.btHide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btHide.Cursor = Cursors.Hand;
            this.btHide.FlatStyle = FlatStyle.Popup;
            this.btHide.Location = new Point(6, 33);
            this.btHide.Name = "btHide";
            this.btHide.Size = new Size(122, 23);
            this.btHide.TabIndex = 0;
            this.btHide.Text = "Закрыть форму";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new EventHandler(this.btHide_Click);
            // 
            // tlCalendar
            // 
            this.tlCalendar.ColumnCount = 3;
            this.tlCalendar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tlCalendar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tlCalendar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tlCalendar.Controls.Add(this.pnDecember, 2, 3);
            this.tlCalendar.Controls.Add(this.pnNovember, 1, 3);
            this.tlCalendar.Controls.Add(this.pnOctober, 0, 3);
            this.tlCalendar.Controls.Add(this.pnSeptember, 2, 2);
            this.tlCalendar.Controls.Add(this.pnAugust, 1, 2);
            this.tlCalendar.Controls.Add(this.pnJuly, 0, 2);
            this.tlCalendar.Controls.Add(this.pnJune, 2, 1);
            this.tlCalendar.Controls.Add(this.pnMay, 1, 1);
            this.tlCalendar.Controls.Add(this.pnApril, 0, 1);
            this.tlCalendar.Controls.Add(this.pnMarch, 2, 0);
            this.tlCalendar.Controls.Add(this.pnFebruary, 1, 0);
            this.tlCalendar.Controls.Add(this.pnJanuary, 0, 0);
            this.tlCalendar.Dock = DockStyle.Fill;
            this.tlCalendar.Location = new Point(136, 27);
            this.tlCalendar.Name = "tlCalendar";
            this.tlCalendar.RowCount = 4;
            this.tlCalendar.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlCalendar.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlCalendar.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlCalendar.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlCalendar.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlCalendar.Size = new Size(1004, 673);
            this.tlCalendar.TabIndex = 42;
            // 
            // pnDecember
            // 
            this.pnDecember.BorderStyle = BorderStyle.Fixed3D;
            this.pnDecember.Controls.Add(this.clDecember);
            this.pnDecember.Controls.Add(this.pnDecemberTitle);
            this.pnDecember.Dock = DockStyle.Fill;
            this.pnDecember.Location = new Point(669, 505);
            this.pnDecember.Margin = new Padding(1);
            this.pnDecember.Name = "pnDecember";
            this.pnDecember.Size = new Size(334, 167);
            this.pnDecember.TabIndex = 23;
            // 
            // clDecember
            // 
            this.clDecember.BackColor = Color.WhiteSmoke;
            this.clDecember.ButtonsEnabled = false;
            this.clDecember.Dock = DockStyle.Fill;
            this.clDecember.Location = new Point(0, 22);
            this.clDecember.Month = 12;
            this.clDecember.Name = "clDecember";
            this.clDecember.Size = new Size(330, 141);
            this.clDecember.TabIndex = 2;
            this.clDecember.Year = 2019;
            // 
            // pnDecemberTitle
            // 
            this.pnDecemberTitle.Controls.Add(this.lbDecember);
            this.pnDecemberTitle.Dock = DockStyle.Top;
            this.pnDecemberTitle.Location = new Point(0, 0);
            this.pnDecemberTitle.Name = "pnDecemberTitle";
            this.pnDecemberTitle.Size = new Size(330, 22);
            this.pnDecemberTitle.TabIndex = 0;
            // 
            // lbDecember
            // 
            this.lbDecember.BackColor = Color.MediumBlue;
            this.lbDecember.Dock = DockStyle.Fill;
            this.lbDecember.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbDecember.ForeColor = Color.WhiteSmoke;
            this.lbDecember.Location = new Point(0, 0);
            this.lbDecember.Name = "lbDecember";
            this.lbDecember.Size = new Size(330, 22);
            this.lbDecember.TabIndex = 1;
            this.lbDecember.Text = "ДЕКАБРЬ";
            this.lbDecember.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnNovember
            // 
            this.pnNovember.BorderStyle = BorderStyle.Fixed3D;
            this.pnNovember.Controls.Add(this.clNovember);
            this.pnNovember.Controls.Add(this.pnNovemberTitle);
            this.pnNovember.Dock = DockStyle.Fill;
            this.pnNovember.Location = new Point(335, 505);
            this.pnNovember.Margin = new Padding(1);
            this.pnNovember.Name = "pnNovember";
            this.pnNovember.Size = new Size(332, 167);
            this.pnNovember.TabIndex = 22;
            // 
            // clNovember
            // 
            this.clNovember.BackColor = Color.WhiteSmoke;
            this.clNovember.ButtonsEnabled = false;
            this.clNovember.Dock = DockStyle.Fill;
            this.clNovember.Location = new Point(0, 22);
            this.clNovember.Month = 11;
            this.clNovember.Name = "clNovember";
            this.clNovember.Size = new Size(328, 141);
            this.clNovember.TabIndex = 2;
            this.clNovember.Year = 2019;
            // 
            // pnNovemberTitle
            // 
            this.pnNovemberTitle.Controls.Add(this.lbNovember);
            this.pnNovemberTitle.Dock = DockStyle.Top;
            this.pnNovemberTitle.Location = new Point(0, 0);
            this.pnNovemberTitle.Name = "pnNovemberTitle";
            this.pnNovemberTitle.Size = new Size(328, 22);
            this.pnNovemberTitle.TabIndex = 0;
            // 
            // lbNovember
            // 
            this.lbNovember.BackColor = Color.MediumBlue;
            this.lbNovember.Dock = DockStyle.Fill;
            this.lbNovember.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbNovember.ForeColor = Color.WhiteSmoke;
            this.lbNovember.Location = new Point(0, 0);
            this.lbNovember.Name = "lbNovember";
            this.lbNovember.Size = new Size(328, 22);
            this.lbNovember.TabIndex = 1;
            this.lbNovember.Text = "НОЯБРЬ";
            this.lbNovember.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnOctober
            // 
            this.pnOctober.BorderStyle = BorderStyle.Fixed3D;
            this.pnOctober.Controls.Add(this.clOctober);
            this.pnOctober.Controls.Add(this.pnOctoberTitle);
            this.pnOctober.Dock = DockStyle.Fill;
            this.pnOctober.Location = new Point(1, 505);
            this.pnOctober.Margin = new Padding(1);
            this.pnOctober.Name = "pnOctober";
            this.pnOctober.Size = new Size(332, 167);
            this.pnOctober.TabIndex = 21;
            // 
            // clOctober
            // 
            this.clOctober.BackColor = Color.WhiteSmoke;
            this.clOctober.ButtonsEnabled = false;
            this.clOctober.Dock = DockStyle.Fill;
            this.clOctober.Location = new Point(0, 22);
            this.clOctober.Month = 10;
            this.clOctober.Name = "clOctober";
            this.clOctober.Size = new Size(328, 141);
            this.clOctober.TabIndex = 2;
            this.clOctober.Year = 2019;
            // 
            // pnOctoberTitle
            // 
            this.pnOctoberTitle.Controls.Add(this.lbOctober);
            this.pnOctoberTitle.Dock = DockStyle.Top;
            this.pnOctoberTitle.Location = new Point(0, 0);
            this.pnOctoberTitle.Name = "pnOctoberTitle";
            this.pnOctoberTitle.Size = new Size(328, 22);
            this.pnOctoberTitle.TabIndex = 0;
            // 
            // lbOctober
            // 
            this.lbOctober.BackColor = Color.MediumBlue;
            this.lbOctober.Dock = DockStyle.Fill;
            this.lbOctober.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbOctober.ForeColor = Color.WhiteSmoke;
            this.lbOctober.Location = new Point(0, 0);
            this.lbOctober.Name = "lbOctober";
            this.lbOctober.Size = new Size(328, 22);
            this.lbOctober.TabIndex = 1;
            this.lbOctober.Text = "ОКТЯБРЬ";
            this.lbOctober.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnSeptember
            // 
            this.pnSeptember.BorderStyle = BorderStyle.Fixed3D;
            this.pnSeptember.Controls.Add(this.clSeptember);
            this.pnSeptember.Controls.Add(this.pnSeptemberTitle);
            this.pnSeptember.Dock = DockStyle.Fill;
            this.pnSeptember.Location = new Point(669, 337);
            this.pnSeptember.Margin = new Padding(1);
            this.pnSeptember.Name = "pnSeptember";
            this.pnSeptember.Size = new Size(334, 166);
            this.pnSeptember.TabIndex = 20;
            // 
            // clSeptember
            // 
            this.clSeptember.BackColor = Color.WhiteSmoke;
            this.clSeptember.ButtonsEnabled = false;
            this.clSeptember.Dock = DockStyle.Fill;
            this.clSeptember.Location = new Point(0, 22);
            this.clSeptember.Month = 9;
            this.clSeptember.Name = "clSeptember";
            this.clSeptember.Size = new Size(330, 140);
            this.clSeptember.TabIndex = 2;
            this.clSeptember.Year = 2019;
            // 
            // pnSeptemberTitle
            // 
            this.pnSeptemberTitle.Controls.Add(this.lbSeptember);
            this.pnSeptemberTitle.Dock = DockStyle.Top;
            this.pnSeptemberTitle.Location = new Point(0, 0);
            this.pnSeptemberTitle.Name = "pnSeptemberTitle";
            this.pnSeptemberTitle.Size = new Size(330, 22);
            this.pnSeptemberTitle.TabIndex = 0;
            // 
            // lbSeptember
            // 
            this.lbSeptember.BackColor = Color.MediumBlue;
            this.lbSeptember.Dock = DockStyle.Fill;
            this.lbSeptember.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbSeptember.ForeColor = Color.WhiteSmoke;
            this.lbSeptember.Location = new Point(0, 0);
            this.lbSeptember.Name = "lbSeptember";
            this.lbSeptember.Size = new Size(330, 22);
            this.lbSeptember.TabIndex = 1;
            this.lbSeptember.Text = "СЕНТЯБРЬ";
            this.lbSeptember.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnAugust
            // 
            this.pnAugust.BorderStyle = BorderStyle.Fixed3D;
            this.pnAugust.Controls.Add(this.clAugust);
            this.pnAugust.Controls.Add(this.pnAugustTitle);
            this.pnAugust.Dock = DockStyle.Fill;
            this.pnAugust.Location = new Point(335, 337);
            this.pnAugust.Margin = new Padding(1);
            this.pnAugust.Name = "pnAugust";
            this.pnAugust.Size = new Size(332, 166);
            this.pnAugust.TabIndex = 19;
            // 
            // clAugust
            // 
            this.clAugust.BackColor = Color.WhiteSmoke;
            this.clAugust.ButtonsEnabled = false;
            this.clAugust.Dock = DockStyle.Fill;
            this.clAugust.Location = new Point(0, 22);
            this.clAugust.Month = 8;
            this.clAugust.Name = "clAugust";
            this.clAugust.Size = new Size(328, 140);
            this.clAugust.TabIndex = 2;
            this.clAugust.Year = 2019;
            // 
            // pnAugustTitle
            // 
            this.pnAugustTitle.Controls.Add(this.lbAugust);
            this.pnAugustTitle.Dock = DockStyle.Top;
            this.pnAugustTitle.Location = new Point(0, 0);
            this.pnAugustTitle.Name = "pnAugustTitle";
            this.pnAugustTitle.Size = new Size(328, 22);
            this.pnAugustTitle.TabIndex = 0;
            // 
            // lbAugust
            // 
            this.lbAugust.BackColor = Color.MediumBlue;
            this.lbAugust.Dock = DockStyle.Fill;
            this.lbAugust.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbAugust.ForeColor = Color.WhiteSmoke;
            this.lbAugust.Location = new Point(0, 0);
            this.lbAugust.Name = "lbAugust";
            this.lbAugust.Size = new Size(328, 22);
            this.lbAugust.TabIndex = 1;
            this.lbAugust.Text = "АВГУСТ";
            this.lbAugust.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnJuly
            // 
            this.pnJuly.BorderStyle = BorderStyle.Fixed3D;
            this.pnJuly.Controls.Add(this.clJuly);
            this.pnJuly.Controls.Add(this.pnJulyTitle);
            this.pnJuly.Dock = DockStyle.Fill;
            this.pnJuly.Location = new Point(1, 337);
            this.pnJuly.Margin = new Padding(1);
            this.pnJuly.Name = "pnJuly";
            this.pnJuly.Size = new Size(332, 166);
            this.pnJuly.TabIndex = 18;
            // 
            // clJuly
            // 
            this.clJuly.BackColor = Color.WhiteSmoke;
            this.clJuly.ButtonsEnabled = false;
            this.clJuly.Dock = DockStyle.Fill;
            this.clJuly.Location = new Point(0, 22);
            this.clJuly.Month = 7;
            this.clJuly.Name = "clJuly";
            this.clJuly.Size = new Size(328, 140);
            this.clJuly.TabIndex = 2;
            this.clJuly.Year = 2019;
            // 
            // pnJulyTitle
            // 
            this.pnJulyTitle.Controls.Add(this.lbJuly);
            this.pnJulyTitle.Dock = DockStyle.Top;
            this.pnJulyTitle.Location = new Point(0, 0);
            this.pnJulyTitle.Name = "pnJulyTitle";
            this.pnJulyTitle.Size = new Size(328, 22);
            this.pnJulyTitle.TabIndex = 0;
            // 
            // lbJuly
            // 
            this.lbJuly.BackColor = Color.MediumBlue;
            this.lbJuly.Dock = DockStyle.Fill;
            this.lbJuly.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbJuly.ForeColor = Color.WhiteSmoke;
            this.lbJuly.Location = new Point(0, 0);
            this.lbJuly.Name = "lbJuly";
            this.lbJuly.Size = new Size(328, 22);
            this.lbJuly.TabIndex = 1;
            this.lbJuly.Text = "ИЮЛЬ";
            this.lbJuly.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnJune
            // 
            this.pnJune.BorderStyle = BorderStyle.Fixed3D;
            this.pnJune.Controls.Add(this.clJune);
            this.pnJune.Controls.Add(this.pnJuneTitle);
            this.pnJune.Dock = DockStyle.Fill;
            this.pnJune.Location = new Point(669, 169);
            this.pnJune.Margin = new Padding(1);
            this.pnJune.Name = "pnJune";
            this.pnJune.Size = new Size(334, 166);
            this.pnJune.TabIndex = 17;
            // 
            // clJune
            // 
            this.clJune.BackColor = Color.WhiteSmoke;
            this.clJune.ButtonsEnabled = false;
            this.clJune.Dock = DockStyle.Fill;
            this.clJune.Location = new Point(0, 22);
            this.clJune.Month = 6;
            this.clJune.Name = "clJune";
            this.clJune.Size = new Size(330, 140);
            this.clJune.TabIndex = 2;
            this.clJune.Year = 2019;
            // 
            // pnJuneTitle
            // 
            this.pnJuneTitle.Controls.Add(this.lbJune);
            this.pnJuneTitle.Dock = DockStyle.Top;
            this.pnJuneTitle.Location = new Point(0, 0);
            this.pnJuneTitle.Name = "pnJuneTitle";
            this.pnJuneTitle.Size = new Size(330, 22);
            this.pnJuneTitle.TabIndex = 0;
            // 
            // lbJune
            // 
            this.lbJune.BackColor = Color.MediumBlue;
            this.lbJune.Dock = DockStyle.Fill;
            this.lbJune.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbJune.ForeColor = Color.WhiteSmoke;
            this.lbJune.Location = new Point(0, 0);
            this.lbJune.Name = "lbJune";
            this.lbJune.Size = new Size(330, 22);
            this.lbJune.TabIndex = 1;
            this.lbJune.Text = "ИЮНЬ";
            this.lbJune.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnMay
            // 
            this.pnMay.BorderStyle = BorderStyle.Fixed3D;
            this.pnMay.Controls.Add(this.clMay);
            this.pnMay.Controls.Add(this.pnMayTitle);
            this.pnMay.Dock = DockStyle.Fill;
            this.pnMay.Location = new Point(335, 169);
            this.pnMay.Margin = new Padding(1);
            this.pnMay.Name = "pnMay";
            this.pnMay.Size = new Size(332, 166);
            this.pnMay.TabIndex = 16;
            // 
            // clMay
            // 
            this.clMay.BackColor = Color.WhiteSmoke;
            this.clMay.ButtonsEnabled = false;
            this.clMay.Dock = DockStyle.Fill;
            this.clMay.Location = new Point(0, 22);
            this.clMay.Month = 5;
            this.clMay.Name = "clMay";
            this.clMay.Size = new Size(328, 140);
            this.clMay.TabIndex = 2;
            this.clMay.Year = 2019;
            // 
            // pnMayTitle
            // 
            this.pnMayTitle.Controls.Add(this.lbMay);
            this.pnMayTitle.Dock = DockStyle.Top;
            this.pnMayTitle.Location = new Point(0, 0);
            this.pnMayTitle.Name = "pnMayTitle";
            this.pnMayTitle.Size = new Size(328, 22);
            this.pnMayTitle.TabIndex = 0;
            // 
            // lbMay
            // 
            this.lbMay.BackColor = Color.MediumBlue;
            this.lbMay.Dock = DockStyle.Fill;
            this.lbMay.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbMay.ForeColor = Color.WhiteSmoke;
            this.lbMay.Location = new Point(0, 0);
            this.lbMay.Name = "lbMay";
            this.lbMay.Size = new Size(328, 22);
            this.lbMay.TabIndex = 1;
            this.lbMay.Text = "МАЙ";
            this.lbMay.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnApril
            // 
            this.pnApril.BorderStyle = BorderStyle.Fixed3D;
            this.pnApril.Controls.Add(this.clApril);
            this.pnApril.Controls.Add(this.pnAprilTitle);
            this.pnApril.Dock = DockStyle.Fill;
            this.pnApril.Location = new Point(1, 169);
            this.pnApril.Margin = new Padding(1);
            this.pnApril.Name = "pnApril";
            this.pnApril.Size = new Size(332, 166);
            this.pnApril.TabIndex = 15;
            // 
            // clApril
            // 
            this.clApril.BackColor = Color.WhiteSmoke;
            this.clApril.ButtonsEnabled = false;
            this.clApril.Dock = DockStyle.Fill;
            this.clApril.Location = new Point(0, 22);
            this.clApril.Month = 4;
            this.clApril.Name = "clApril";
            this.clApril.Size = new Size(328, 140);
            this.clApril.TabIndex = 2;
            this.clApril.Year = 2019;
            // 
            // pnAprilTitle
            // 
            this.pnAprilTitle.Controls.Add(this.lbApril);
            this.pnAprilTitle.Dock = DockStyle.Top;
            this.pnAprilTitle.Location = new Point(0, 0);
            this.pnAprilTitle.Name = "pnAprilTitle";
            this.pnAprilTitle.Size = new Size(328, 22);
            this.pnAprilTitle.TabIndex = 0;
            // 
            // lbApril
            // 
            this.lbApril.BackColor = Color.MediumBlue;
            this.lbApril.Dock = DockStyle.Fill;
            this.lbApril.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbApril.ForeColor = Color.WhiteSmoke;
            this.lbApril.Location = new Point(0, 0);
            this.lbApril.Name = "lbApril";
            this.lbApril.Size = new Size(328, 22);
            this.lbApril.TabIndex = 1;
            this.lbApril.Text = "АПРЕЛЬ";
            this.lbApril.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnMarch
            // 
            this.pnMarch.BorderStyle = BorderStyle.Fixed3D;
            this.pnMarch.Controls.Add(this.clMarch);
            this.pnMarch.Controls.Add(this.pnMarchTitle);
            this.pnMarch.Dock = DockStyle.Fill;
            this.pnMarch.Location = new Point(669, 1);
            this.pnMarch.Margin = new Padding(1);
            this.pnMarch.Name = "pnMarch";
            this.pnMarch.Size = new Size(334, 166);
            this.pnMarch.TabIndex = 14;
            // 
            // clMarch
            // 
            this.clMarch.BackColor = Color.WhiteSmoke;
            this.clMarch.ButtonsEnabled = false;
            this.clMarch.Dock = DockStyle.Fill;
            this.clMarch.Location = new Point(0, 22);
            this.clMarch.Month = 3;
            this.clMarch.Name = "clMarch";
            this.clMarch.Size = new Size(330, 140);
            this.clMarch.TabIndex = 2;
            this.clMarch.Year = 2019;
            // 
            // pnMarchTitle
            // 
            this.pnMarchTitle.Controls.Add(this.lbMarch);
            this.pnMarchTitle.Dock = DockStyle.Top;
            this.pnMarchTitle.Location = new Point(0, 0);
            this.pnMarchTitle.Name = "pnMarchTitle";
            this.pnMarchTitle.Size = new Size(330, 22);
            this.pnMarchTitle.TabIndex = 0;
            // 
            // lbMarch
            // 
            this.lbMarch.BackColor = Color.MediumBlue;
            this.lbMarch.Dock = DockStyle.Fill;
            this.lbMarch.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbMarch.ForeColor = Color.WhiteSmoke;
            this.lbMarch.Location = new Point(0, 0);
            this.lbMarch.Name = "lbMarch";
            this.lbMarch.Size = new Size(330, 22);
            this.lbMarch.TabIndex = 1;
            this.lbMarch.Text = "МАРТ";
            this.lbMarch.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnFebruary
            // 
            this.pnFebruary.BorderStyle = BorderStyle.Fixed3D;
            this.pnFebruary.Controls.Add(this.clFebruary);
            this.pnFebruary.Controls.Add(this.pnFebruaryTitle);
            this.pnFebruary.Dock = DockStyle.Fill;
            this.pnFebruary.Location = new Point(335, 1);
            this.pnFebruary.Margin = new Padding(1);
            this.pnFebruary.Name = "pnFebruary";
            this.pnFebruary.Size = new Size(332, 166);
            this.pnFebruary.TabIndex = 13;
            // 
            // clFebruary
            // 
            this.clFebruary.BackColor = Color.WhiteSmoke;
            this.clFebruary.ButtonsEnabled = false;
            this.clFebruary.Dock = DockStyle.Fill;
            this.clFebruary.Location = new Point(0, 22);
            this.clFebruary.Month = 2;
            this.clFebruary.Name = "clFebruary";
            this.clFebruary.Size = new Size(328, 140);
            this.clFebruary.TabIndex = 2;
            this.clFebruary.Year = 2019;
            // 
            // pnFebruaryTitle
            // 
            this.pnFebruaryTitle.Controls.Add(this.lbFebruary);
            this.pnFebruaryTitle.Dock = DockStyle.Top;
            this.pnFebruaryTitle.Location = new Point(0, 0);
            this.pnFebruaryTitle.Name = "pnFebruaryTitle";
            this.pnFebruaryTitle.Size = new Size(328, 22);
            this.pnFebruaryTitle.TabIndex = 0;
            // 
            // lbFebruary
            // 
            this.lbFebruary.BackColor = Color.MediumBlue;
            this.lbFebruary.Dock = DockStyle.Fill;
            this.lbFebruary.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbFebruary.ForeColor = Color.WhiteSmoke;
            this.lbFebruary.Location = new Point(0, 0);
            this.lbFebruary.Name = "lbFebruary";
            this.lbFebruary.Size = new Size(328, 22);
            this.lbFebruary.TabIndex = 1;
            this.lbFebruary.Text = "ФЕВРАЛЬ";
            this.lbFebruary.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnJanuary
            // 
            this.pnJanuary.BorderStyle = BorderStyle.Fixed3D;
            this.pnJanuary.Controls.Add(this.clJanuary);
            this.pnJanuary.Controls.Add(this.pnJanuaryTitle);
            this.pnJanuary.Dock = DockStyle.Fill;
            this.pnJanuary.Location = new Point(1, 1);
            this.pnJanuary.Margin = new Padding(1);
            this.pnJanuary.Name = "pnJanuary";
            this.pnJanuary.Size = new Size(332, 166);
            this.pnJanuary.TabIndex = 12;
            // 
            // clJanuary
            // 
            this.clJanuary.BackColor = Color.WhiteSmoke;
            this.clJanuary.ButtonsEnabled = false;
            this.clJanuary.Dock = DockStyle.Fill;
            this.clJanuary.Location = new Point(0, 22);
            this.clJanuary.Month = 1;
            this.clJanuary.Name = "clJanuary";
            this.clJanuary.Size = new Size(328, 140);
            this.clJanuary.TabIndex = 1;
            this.clJanuary.Year = 2019;
            // 
            // pnJanuaryTitle
            // 
            this.pnJanuaryTitle.Controls.Add(this.lbJanuary);
            this.pnJanuaryTitle.Dock = DockStyle.Top;
            this.pnJanuaryTitle.Location = new Point(0, 0);
            this.pnJanuaryTitle.Name = "pnJanuaryTitle";
            this.pnJanuaryTitle.Size = new Size(328, 22);
            this.pnJanuaryTitle.TabIndex = 0;
            // 
            // lbJanuary
            // 
            this.lbJanuary.BackColor = Color.MediumBlue;
            this.lbJanuary.Dock = DockStyle.Fill;
            this.lbJanuary.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lbJanuary.ForeColor = Color.WhiteSmoke;
            this.lbJanuary.Location = new Point(0, 0);
            this.lbJanuary.Name = "lbJanuary";
            this.lbJanuary.Size = new Size(328, 22);
            this.lbJanuary.TabIndex = 0;
            this.lbJanuary.Text = "ЯНВАРЬ";
            this.lbJanuary.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ProductionCalendarView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlCalendar);
            this.Controls.Add(this.pnMenu);
            this.Controls.Add(this.pnTitle);
            this.Name = "ProductionCalendarView";
            this.Size = new Size(1140, 700);
            this.Load += new EventHandler(this.ProductionCalendarView_Load);
            this.pnTitle.ResumeLayout(false);
            this.pnTitle.PerformLayout();
            this.pnMenu.ResumeLayout(false);
            this.pnHide.ResumeLayout(false);
            this.tlCalendar.ResumeLayout(false);
            this.pnDecember.ResumeLayout(false);
            this.pnDecemberTitle.ResumeLayout(false);
            this.pnNovember.ResumeLayout(false);
            this.pnNovemberTitle.ResumeLayout(false);
            this.pnOctober.ResumeLayout(false);
            this.pnOctoberTitle.ResumeLayout(false);
            this.pnSeptember.ResumeLayout(false);
            this.pnSeptemberTitle.ResumeLayout(false);
            this.pnAugust.ResumeLayout(false);
            this.pnAugustTitle.ResumeLayout(false);
            this.pnJuly.ResumeLayout(false);
            this.pnJulyTitle.ResumeLayout(false);
            this.pnJune.ResumeLayout(false);
            this.pnJuneTitle.ResumeLayout(false);
            this.pnMay.ResumeLayout(false);
            this.pnMayTitle.ResumeLayout(false);
            this.pnApril.ResumeLayout(false);
            this.pnAprilTitle.ResumeLayout(false);
            this.pnMarch.ResumeLayout(false);
            this.pnMarchTitle.ResumeLayout(false);
            this.pnFebruary.ResumeLayout(false);
            this.pnFebruaryTitle.ResumeLayout(false);
            this.pnJanuary.ResumeLayout(false);
            this.pnJanuaryTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
