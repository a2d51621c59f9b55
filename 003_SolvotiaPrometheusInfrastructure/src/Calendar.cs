/*
 * Shows one month as a grid of flat, button-style RadioButtons, one per day, in seven columns from
 * Monday to Sunday, and lets each day be marked as working, holiday or pre-holiday. The three
 * statuses are kept in int arrays of day-of-month numbers with no month or year, so they apply to
 * whichever month is shown. Layout and coloring run only while the _repaint flag is set. That flag
 * starts false, BeginUpdate clears it, and EndUpdate sets it, rebuilds the grid and recolors, so
 * callers change Year, Month and the arrays between the two calls. Clicking a day while
 * ButtonsEnabled is set opens a context menu offering the statuses the day lacks, and choosing one
 * raises the matching event with the day button as sender. SetDayStatus moves a day between the
 * arrays and recolors its button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using System.Security.Permissions;

namespace Solvotia.Prometheus.Infrastructure.Components
{
    /// <summary>
    /// Компонент "Календарь"
    /// </summary>
    public class Calendar : ScrollableControl
    {
        /// <summary>
        /// Событие при клике на меню дня "Рабочий"
        /// </summary>
        private EventHandler _onWorkersMenuClick;

        /// <summary>
        /// Событие при клике на меню дня "Выходной"
        /// </summary>
        private EventHandler _onHolidaysMenuClick;

        /// <summary>
        /// Событие при клике на меню дня "Предпраздничный"
        /// </summary>
        private EventHandler _onPreHolidaysMenuClick;

        /// <summary>
        /// Field initializers run before the constructor body, so DoCreate lays out the month
        /// current at construction.
        /// </summary>
        private int _year = DateTime.Now.Year;

        /// <summary>
        /// Год
        /// </summary>
        [DefaultValue(typeof(int), "Year")]
        [Description("Год")]
        [Category("Appearance")]
        public int Year
        {
            get
            {
                return this._year;
            }

            set
            {
                // A value equal to the current one, or outside 1900..2100, is ignored without
                // error.
                if (!_year.Equals(value) && 
                    value >= 1900 && 
                    value <= 2100)
                {
                    _year = value;

                    if (_repaint)
                    {
                        // With repaint enabled, OnResize first adds or removes buttons to match
                        // the new month length and rewrites every button's Tag with the new year.
                        // RepaintDays reads the day number from those tags, so the recolor has to
                        // come after.
                        OnResize();
                    }

                    // When no status array has been set there is nothing to color, and the buttons
                    // keep the colors they already had.
                    if (_holidays == null && _pre_holidays == null && _workers == null)
                    {
                        return;
                    }

                    if (_repaint)
                    {
                        RepaintDays();
                    }
                }
            }
        }

        private int _month = DateTime.Now.Month;

        /// <summary>
        /// Месяц
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(int), "Month")]
        [Description("Месяц")]
        public int Month
        {
            get
            {
                return this._month;
            }

            set
            {
                // Only a changed value in 1..12 is accepted; anything else is ignored without
                // error.
                if (!_month.Equals(value) && value >= 1 && value <= 12)
                {
                    _month = value;

                    if (_repaint)
                    {
                        // Same order as Year: relayout first, so the tags carry the new month,
                        // then recolor unless all three arrays are null.
                        OnResize();
                    }

                    if (_holidays == null && _pre_holidays == null && _workers == null)
                    {
                        return;
                    }

                    if (_repaint)
                    {
                        RepaintDays();
                    }
                }
            }
        }

        /// <summary>
        /// Текущий день по умолчанию
        /// </summary>
        private int _day = DateTime.Now.Day;

        /// <summary>
        /// Нажатая кнопка дня
        /// </summary>
        private RadioButton _clicked_button = null;

        /// <summary>
        /// Контейнер меню
        /// </summary>
        private ContextMenuStrip _menu = null;

        /// <summary>
        /// Доступность кнопок-дней
        /// </summary>
        private bool _buttonsEnabled = false;

        /// <summary>
        /// Доступность кнопок-дней
        /// </summary>
        [Category("Appearance")]
        [Description("Доступность кнопок")]
        [DefaultValue(typeof(bool), "ButtonsEnabled")]
        public bool ButtonsEnabled
        {
            get
            {
                return this._buttonsEnabled;
            }

            set
            {
                // This flag only decides whether DayClick opens the status menu. The day buttons
                // stay enabled and take clicks either way.
                if (_buttonsEnabled.Equals(value))
                {
                    return;
                }

                _buttonsEnabled = value;
            }
        }

        /// <summary>
        /// Доступность перерисовки
        /// </summary>
        private bool _repaint = false;

        /// <summary>
        /// Контейнер рабочих дней
        /// </summary>
        private int[] _workers = null;

        /// <summary>
        /// Рабочие дни
        /// </summary>
        [Description("Рабочие дни int[]")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int[] Workers
        {
            get
            {
                return this._workers;
            }

            set
            {
                // The setter compares references, so assigning the same array instance again after
                // editing its contents triggers no repaint. RepaintDays does not read _workers, so
                // this change only affects colors through the other two arrays.
                if (value != _workers)
                {
                    _workers = value;
                    if (_repaint)
                    {
                        RepaintDays();
                    }
                }
            }
        }  

        /// <summary>
        /// Контейнер праздничных дней
        /// </summary>
        private int[] _holidays = null;

        /// <summary>
        /// Праздничные дни (нерабочие)
        /// </summary>
        [Description("Праздничные дни int[]")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int[] Holiday
        {
            get
            {
                return this._holidays;
            }

            set
            {
                // Same reference check as Workers. Holiday days are drawn red on light cyan, and a
                // day that is also in the pre-holiday array still shows red.
                if (value != _holidays)
                {
                    _holidays = value;
                    if (_repaint)
                    {
                        RepaintDays();
                    }
                }
            }
        }  

        /// <summary>
        /// Контейнер предпраздничных дней
        /// </summary>
        private int[] _pre_holidays = null;

        /// <summary>
        /// Предпраздничные дни
        /// </summary>
        [Browsable(false)]
        [Description("Предпраздничные дни int[]")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int[] PreHoliday
        {
            get
            {
                return this._pre_holidays;
            }

            set
            {
                // Same reference check as Workers. Pre-holiday days are drawn blue on light cyan
                // unless they are also holidays.
                if (value != _pre_holidays)
                {
                    _pre_holidays = value;
                    if (_repaint)
                    {
                        RepaintDays();
                    }
                }
            }
        }  

        /// <summary>
        /// Событие при клике на меню дня "Рабочий"
        /// </summary>
        [Description("Действие при выборе меню дня 'Рабочий'")]
        [Category("Action")]
        public event System.EventHandler OnWorkersMenuClick
        {
            add
            {
                // Stored in the private delegate that dayMenuClick invokes for the menu item
                // tagged dtWorker.
                _onWorkersMenuClick += value;
            }

            remove
            {
                _onWorkersMenuClick -= value;
            }
        }

        /// <summary>
        /// Событие при клике на меню дня "Выходной"
        /// </summary>
        [Category("Action")]
        [Description("Действие при выборе меню дня 'Выходной'")]
        public event System.EventHandler OnHolidaysMenuClick
        {
            add
            {
                // Invoked by dayMenuClick for the menu item tagged dtHoliday.
                _onHolidaysMenuClick += value;
            }

            remove
            {
                _onHolidaysMenuClick -= value;
            }
        }

        /// <summary>
        /// Событие при клике на меню дня "Предпраздничный"
        /// </summary>
        [Category("Action")]
        [Description("Действие при выборе меню дня 'Предпраздничный'")]
        public event System.EventHandler OnPreHolidaysMenuClick
        {
            add
            {
                // Invoked by dayMenuClick for any menu item tag that is neither dtWorker nor
                // dtHoliday.
                _onPreHolidaysMenuClick += value;
            }

            remove
            {
                _onPreHolidaysMenuClick -= value;
            }
        }

        /// <summary>
        /// BeginUpdate
        /// </summary>
        public void BeginUpdate()
        {
            // While the flag is false, OnResize, RepaintDays and RepaintDay return at once. This
            // lets Year, Month and the status arrays change together without intermediate
            // relayouts. The flag also starts false, so nothing is relaid or recolored before the
            // first EndUpdate.
            _repaint = false;
        }

        /// <summary>
        /// EndUpdate
        /// </summary>
        public void EndUpdate()
        {
            _repaint = true;
            // Relayout comes before recoloring: OnResize matches the button count to the month and
            // rewrites each Tag, and RepaintDays then takes day numbers from those tags.
            OnResize();
            RepaintDays();
        }

        public Calendar()
        {
            this.InitializeComponent();
            // InitializeComponent runs first so the components container exists. DoCreate then
            // builds the menu and the first month's buttons.
            this.DoCreate();
        }

        public Calendar(IContainer container)
        {
            // Adding the control to the container means that disposing the container also disposes
            // this control.
            container.Add(this);
            this.InitializeComponent();
            this.DoCreate();
        }

        /// <summary>
        /// RemoveArrayItem
        /// </summary>
        /// <param name="array"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        private int[] RemoveArrayItem(int[] array, int day)
        {
            // The method works on a copy, and a null array counts as empty. List.Remove drops only
            // the first occurrence, and a missing day leaves the contents as they were. Example:
            // {3, 5, 5} minus 5 gives {3, 5}.
            List<int> list = new List<int>();
            if (array != null)
            {
                list.AddRange(array);
            }
            list.Remove(day);
            return list.ToArray();
        }

        /// <summary>
        /// AddArrayItem
        /// </summary>
        /// <param name="array"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        private int[] AddArrayItem(int[] array, int day)
        {
            List<int> list = new List<int>();
            if (array != null)
            {
                list.AddRange(array);
            }
            // The day is appended without checking for an existing entry, then the list is sorted
            // ascending. Example: {10, 2} plus 7 gives {2, 7, 10}, and {2} plus 2 gives {2, 2}.
            list.Add(day);
            list.Sort();
            return list.ToArray();
        }

        /// <summary>
        /// ReplaceArrayValue
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="day"></param>
        private void ReplaceArrayValue(CalendarDayType from, CalendarDayType to, int day)
        {
            #region Удаление/переопределение из/в структуру
            
            // The day is removed from the source array before it is added to the target. When from
            // and to are equal, the day is taken out and put back in sorted position.
            if (from.Equals(CalendarDayType.dtWorker))
            {
                _workers = RemoveArrayItem(_workers, day);
            }
            else if (from.Equals(CalendarDayType.dtHoliday))
            {
                _holidays = RemoveArrayItem(_holidays, day);
            }
            else if (from.Equals(CalendarDayType.dtPreHoliday))
            {
                _pre_holidays = RemoveArrayItem(_pre_holidays, day);
            }

            #endregion

            #region Добавление

            // Fields are assigned directly rather than through the properties, so no full
            // RepaintDays runs; the caller repaints only the one day. Each branch returns after
            // adding, so the day goes into exactly one target array.
            if (to.Equals(CalendarDayType.dtWorker))
            {
                _workers = AddArrayItem(_workers, day);
                return;
            }

            if (to.Equals(CalendarDayType.dtHoliday))
            {
                _holidays = AddArrayItem(_holidays, day);
                return;
            }

            if (to.Equals(CalendarDayType.dtPreHoliday))
            {
                _pre_holidays = AddArrayItem(_pre_holidays, day);
            }

            #endregion
        }

        /// <summary>
        /// SetDayStatus - устанавливает статус дня
        /// </summary>
        /// <param name="day">День для изменения</param>
        /// <param name="status">Изменяемый статус</param>
        public void SetDayStatus(DateTime day, CalendarDayType status)
        {
            // Finds the day button whose Tag equals the given date. Tags are built from year,
            // month and day with a midnight time, so a date that carries a time of day, or lies
            // outside the shown month, matches nothing and the call does nothing.
            for (Int32 i = 0; i < this.Controls.Count; i++)
            {
                if (Controls[i] is RadioButton)
                {
                    RadioButton button = (RadioButton)Controls[i];
                    if (day == (DateTime)button.Tag)
                    {
                        int d = ((DateTime)button.Tag).Day;

                        // The current status is inferred in this order: holiday, then worker,
                        // otherwise pre-holiday. A day listed in none of the arrays counts as
                        // pre-holiday, and removing it from that array changes nothing. Example:
                        // day 8 found in _holidays with status dtWorker is removed from _holidays
                        // and added to _workers.
                        CalendarDayType from = (_holidays != null && _holidays.Contains(d))
                                                   ? CalendarDayType.dtHoliday
                                                   : ((_workers != null && _workers.Contains(d))
                                                          ? CalendarDayType.dtWorker
                                                          : CalendarDayType.dtPreHoliday);
                        
                        ReplaceArrayValue(from, status, d);
                        
                        // Working days get a transparent background with black digits, holidays
                        // light cyan with red, and pre-holidays light cyan with blue; the hover
                        // color matches the background. While repaint is off, RepaintDay does
                        // nothing, even though the arrays are already updated.
                        RepaintDay(button,
                                   status.Equals(CalendarDayType.dtWorker) ? Color.Transparent : Color.LightCyan,
                                   status.Equals(CalendarDayType.dtHoliday)
                                       ? Color.Red
                                       : status.Equals(CalendarDayType.dtPreHoliday) ? Color.Blue : Color.Black,
                                   status.Equals(CalendarDayType.dtWorker) ? Color.Transparent : Color.LightCyan);
                        // Each day of the shown month has exactly one button, so the scan stops at
                        // the first match.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Перерисовка дня
        /// </summary>
        /// <param name="rbutton">День</param>
        /// <param name="backColor">Фон</param>
        /// <param name="foreColor">Цифра</param>
        /// <param name="mouseOverColor">Наведённая мышь</param>
        private void RepaintDay(RadioButton rbutton, Color backColor, Color foreColor, Color mouseOverColor)
        {
            // Skipped while updates are suspended; EndUpdate later recolors every day from the
            // arrays.
            if (!_repaint)
            {
                return;
            }

            rbutton.BackColor = backColor;
            rbutton.FlatAppearance.MouseOverBackColor = mouseOverColor;
            rbutton.ForeColor = foreColor;
        }

        /// <summary>
        /// Перерисовка дней
        /// </summary>
        private void RepaintDays()
        {
            if (!_repaint)
            {
                return;
            }

            // Each button's color comes from its Tag's day number: holiday red, pre-holiday blue,
            // both on light cyan, otherwise black on transparent. Because _workers is not
            // consulted, a day in neither of the other arrays looks like a working day.
            for (Int32 i = 0; i < this.Controls.Count; i++)
            {
                if (Controls[i] is RadioButton)
                {
                    RadioButton button = (RadioButton)Controls[i];
                    int d = ((DateTime)button.Tag).Day;

                    bool isHoliday = !(_holidays == null) && _holidays.Contains(d);
                    bool isPreHoliday = !(_pre_holidays == null) && _pre_holidays.Contains(d);

                    RepaintDay(button,
                               isHoliday || isPreHoliday ? Color.LightCyan : Color.Transparent,
                               isHoliday ? Color.Red : (isPreHoliday ? Color.Blue : Color.Black),
                               isHoliday || isPreHoliday ? Color.LightCyan : Color.Transparent);
                }
            }
        }

        /// <summary>
        /// AddMenuItem
        /// </summary>
        /// <param name="title"></param>
        /// <param name="value"></param>
        private void AddMenuItem(string title, CalendarDayType value)
        {
            // Items can be added only after CreateMenu has created the strip; before that the call
            // does nothing.
            if (_menu == null)
            {
                return;
            }

            ToolStripMenuItem item = new ToolStripMenuItem(title);
            // The Tag carries the status. dayMenuClick reads it to route the click, and DayClick
            // reads it to hide the item.
            item.Tag = value;
            item.Click += dayMenuClick;
            _menu.Items.Add(item);
        }

        /// <summary>
        /// DayMenuClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dayMenuClick(object sender, System.EventArgs e)
        {
            // The sender is the chosen menu item, and its Tag holds the status. dtWorker routes to
            // the working-day event, dtHoliday to the holiday event, and any other value to the
            // pre-holiday event.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            CalendarDayType value = (CalendarDayType)item.Tag;
            System.EventHandler itemEvent = value.Equals(CalendarDayType.dtWorker) ? _onWorkersMenuClick :
                (value.Equals(CalendarDayType.dtHoliday) ? _onHolidaysMenuClick : _onPreHolidaysMenuClick);
            if (itemEvent != null)
            { 
                // The handler receives the last clicked day button as sender, and that button's
                // Tag holds the date. The status arrays are not changed here; SetDayStatus is what
                // changes them.
                itemEvent(_clicked_button, e);
            }

            // The button is cleared after each menu choice, so the reference is meaningful only
            // during the handler call.
            _clicked_button = null;
        }

        /// <summary>
        /// CreateMenu
        /// </summary>
        private void CreateMenu()
        {
            // One strip with three items is built once. DayClick hides the item matching the
            // clicked day's status before each showing.
            _menu = new ContextMenuStrip();
            AddMenuItem("Рабочий", CalendarDayType.dtWorker);
            AddMenuItem("Выходной", CalendarDayType.dtHoliday);
            AddMenuItem("Предпраздничный", CalendarDayType.dtPreHoliday);
        }

        /// <summary>
        /// GetMaxDay - получить максимальный день текущего месяца в году
        /// </summary>
        /// <returns></returns>
        private int GetMaxDay()
        {
            // The last day is found as the first day of the next month minus one day. A 30-day
            // month gives 30, and February gives 28 or 29 depending on the year.
            DateTime firstDay = new DateTime(_year, _month, 1);
            DateTime nextDay = firstDay.AddMonths(1);
            DateTime maxDay = nextDay.AddDays(-1);
            return maxDay.Day;
        }

        /// <summary>
        /// GetDayOfWeek - возвращает день недели: понедельник равен 1, а воскресенье - 7
        /// </summary>
        /// <param name="day">День</param>
        /// <returns></returns>
        private int GetDayOfWeek(DateTime day)
        {
            // DayOfWeek numbers Sunday 0 and Monday to Saturday 1 to 6. Only Sunday is remapped,
            // to 7, which gives Monday-first columns 1 to 7.
            return (day.DayOfWeek == 0 ? 7 : (int)day.DayOfWeek);
        }

        /// <summary>
        /// GetWeeksCnt - получить количество недель в месяце
        /// </summary>
        /// <param name="daysCnt">Количество дней в месяце</param>
        /// <returns></returns>
        private int GetWeeksCnt(int daysCnt)
        {
            // Counts grid rows. The first day's offset (weekday minus 1) is added to the day count
            // and rounded up to whole weeks. Example: 31 days starting on Sunday (7) gives (31 + 7
            // - 2) / 7 + 1 = 6, and 28 days starting on Monday gives 27 / 7 + 1 = 4.
            return Convert.ToInt16((daysCnt + GetDayOfWeek(new DateTime(_year, _month, 1)) - 2) / 7 + 1);
        }

        /// <summary>
        /// Изменение размеров дней в календаре
        /// </summary>
        private void OnResize()
        {
            // Returns early while repaint is off, which also covers SizeChanged events before the
            // first EndUpdate.
            if (!_repaint)
            {
                return;
            }

            int maxDay = GetMaxDay();
            // The child count is taken as the number of days shown. This relies on Controls
            // holding only the day buttons in ascending day order, as DoCreate and this method add
            // them.
            int daysMonthCnt = Controls.Count;

            #region Пересоздание дней на форме

            if (maxDay != daysMonthCnt)
            {
                if (maxDay > daysMonthCnt)
                {
                    #region Добавляем дни

                    // New buttons continue the numbering, so going from a 30-day to a 31-day month
                    // creates only day 31. Their Tag is provisional; the layout loop below
                    // rewrites it.
                    for (int i = daysMonthCnt + 1; i <= maxDay; i++)
                    {
                        RadioButton button = new RadioButton();
                        button.Parent = this;
                        button.AutoSize = false;
                        button.Appearance = Appearance.Button;
                        button.TextAlign = ContentAlignment.MiddleCenter;
                        button.FlatStyle = FlatStyle.Flat;
                        button.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
                        button.FlatAppearance.BorderColor = Color.LightGray;
                        button.FlatAppearance.BorderSize = 1;
                        button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                        button.Cursor = Cursors.Hand;
                        button.AutoCheck = false;
                        button.Text = Convert.ToString(i);
                        button.Tag = new DateTime(_year, _month, i);
                        button.Click += DayClick;
                        Controls.Add(button);
                    }

                    #endregion
                }
                else
                {
                    #region Удаляем дни

                    // Removal goes from the last index down to index maxDay, so the highest days
                    // go. Going from 31 to 28 days removes indices 30, 29 and 28, leaving days 1
                    // to 28.
                    for (int i = daysMonthCnt - 1; i > maxDay - 1; i--)
                    {
                        Controls.Remove(Controls[i]);
                    }

                    #endregion
                }
            }

            #endregion

            #region Выставляем размеры дней

            // weeksCnt is the current row. It starts at 1 and advances after each Sunday.
            int weeksCnt = 1;

            // Cell size is the control size less a 2-pixel margin on each side, split into the
            // month's rows and seven columns. Example: height 150 with 5 rows gives 146 / 5 = 29,
            // and width 250 gives 246 / 7 = 35. After the 1-pixel gap each button is 34 by 28.
            int newHeight = Convert.ToInt16((this.Height - 4)/GetWeeksCnt(maxDay));
            int newWidth = Convert.ToInt16((this.Width - 4 - 0)/7);
            // Font size steps with the control's area: at least 50000 square pixels gives 9, above
            // 25000 gives 8, otherwise 7. The default 250 by 150 (37500) uses 8.
            int squareControl = this.Height*this.Width;

            for (int i = 0; i < this.Controls.Count; i++)
            {
                RadioButton day = (RadioButton)Controls[i];
                DateTime dayValue = (DateTime)day.Tag;
                int dayOfWeek = GetDayOfWeek(new DateTime(_year, _month, dayValue.Day));
                day.Font = new Font("Microsoft Sans Serif", squareControl >= 50000 ? 9 : (squareControl > 25000 ? 8 : 7),
                                    FontStyle.Regular);
                day.Width = newWidth - 1;
                day.Height = newHeight - 1;
                // The column comes from the weekday and the row from weeksCnt. The first row
                // therefore starts at the month's first weekday, and the columns before it stay
                // empty.
                day.Left = 2 + (newWidth)*(dayOfWeek - 1);
                day.Top = 2 + (newHeight)*(weeksCnt - 1);
                // Rewriting the Tag with the current year and month keeps reused buttons in step
                // after Year or Month changes. SetDayStatus, RepaintDays and the menu events all
                // read dates from it.
                day.Tag = new DateTime(_year, _month, dayValue.Day);
                // After a Sunday the row advances, except on the month's last day.
                weeksCnt = (dayOfWeek == 7 ? (weeksCnt + ((i + 1) == maxDay ? 0 : 1)) : weeksCnt);
            }

            #endregion
        }

        /// <summary>
        /// Calendar_SizeChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Calendar_SizeChanged(object sender, System.EventArgs e)
        {
            // Every size change relays out the grid, subject to the repaint flag.
            OnResize();
        }

        /// <summary>
        /// DoCreate
        /// </summary>
        private void DoCreate()
        {
            CreateMenu();
            // The default size is set first because the cell sizes below are computed from it.
            this.Height = 150;
            this.Width = 250;
            int maxDay = GetMaxDay();
            int weeksCnt = 1;
            int newHeight = Convert.ToInt16((this.Height - 4) / GetWeeksCnt(maxDay));
            int newWidth = Convert.ToInt16((this.Width - 4 - 0) / 7);
            // Unlike OnResize, this loop ignores the repaint flag. The current month's buttons
            // therefore exist and are placed at construction, with font size 8 and default colors.
            for (int i = 0; i < maxDay; i++)
            {
                DateTime iDay = new DateTime(_year, _month, i + 1);
                int dayOfWeek = GetDayOfWeek(iDay);
                RadioButton day = new RadioButton();
                day.Parent = this;
                day.AutoSize = false;
                day.Appearance = Appearance.Button;
                day.TextAlign = ContentAlignment.MiddleCenter;
                day.FlatStyle = FlatStyle.Flat;
                day.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Regular);
                day.FlatAppearance.BorderColor = Color.LightGray;
                day.FlatAppearance.BorderSize = 1;
                day.FlatAppearance.MouseOverBackColor = Color.Transparent;
                day.Width = newWidth - 1;
                day.Height = newHeight - 1;
                day.Cursor = Cursors.Hand;
                day.AutoCheck = false;
                day.Text = Convert.ToString(i + 1);
                day.Left = 2 + (newWidth) * (dayOfWeek - 1);
                day.Top = 2 + (newHeight) * (weeksCnt - 1);
                // The Tag date is the key that SetDayStatus matches and that the color and menu
                // code take the day number from.
                day.Tag = iDay;
                day.Click += DayClick;
                Controls.Add(day);
                weeksCnt = (dayOfWeek == 7 ? (weeksCnt + ((i + 1) == maxDay ? 0 : 1)) : weeksCnt);
            }
            // SizeChanged is hooked only after the buttons exist, so the size assignments above do
            // not reach OnResize.
            this.SizeChanged += Calendar_SizeChanged;
        }

        /// <summary>
        /// DayClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DayClick(object sender, System.EventArgs e)
        {
            // While ButtonsEnabled is false a click does nothing. AutoCheck is off, so the button
            // never becomes checked in either case.
            if (!_buttonsEnabled)
            {
                return;
            }

            // The button is kept for dayMenuClick, which passes it as the event sender.
            _clicked_button = (RadioButton)sender;

            int d = ((DateTime)_clicked_button.Tag).Day;

            bool isHoliday = !(_holidays == null) && _holidays.Contains(d);
            bool isPreHoliday = !(_pre_holidays == null) && _pre_holidays.Contains(d);
            bool isWorker = !(_workers == null) && _workers.Contains(d);

            // Each item is hidden when the day already has that status, so a holiday offers only
            // the working and pre-holiday items. A day in no array shows all three.
            for (int i = 0; i < _menu.Items.Count; i++)
            {
                CalendarDayType value = (CalendarDayType)_menu.Items[i].Tag;
                switch (value)
                {
                    case CalendarDayType.dtWorker:
                        _menu.Items[i].Visible = !isWorker;
                        break;
                    case CalendarDayType.dtHoliday:
                        _menu.Items[i].Visible = !isHoliday;
                        break;
                    case CalendarDayType.dtPreHoliday:
                        _menu.Items[i].Visible = !isPreHoliday;
                        break;
                }
            }

            // MousePosition is in screen coordinates, which Show(Point) takes. The 2-pixel offset
            // places the menu's corner just above and to the left of the pointer.
            _menu.Show(new Point(MousePosition.X - 2, MousePosition.Y - 2));
        }

        /// <summary>
        /// Освобождение ресурсов компонента
        /// </summary>
        /// <param name="disposing">При освобождении</param>
        protected override void Dispose(bool disposing)
        {
            // The components container from InitializeComponent is disposed only on an explicit
            // Dispose call, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализатор компонента
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private IContainer components;
    }
}
