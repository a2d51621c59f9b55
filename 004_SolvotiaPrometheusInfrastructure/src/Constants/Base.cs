using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Общие значения и вспомогательные методы представлений
    /// </summary>
    public static class Base
    {
        /// <summary>
        /// Недопустимый идентификатор объекта
        /// </summary>
        public const long InvalidId = -1L;

        /// <summary>
        /// Идентификатор отсутствующего объекта
        /// </summary>
        public const long MissingId = -1L;

        /// <summary>
        /// Наименьшая дата (наименьшая, которую принимает DateTimePicker): дата не задана
        /// </summary>
        public static readonly DateTime DatePeriodMin = new DateTime(1753, 1, 1);

        /// <summary>
        /// Наибольшая дата, первое число последнего месяца, который принимает DateTimePicker (выбор
        /// периода до конца этого месяца остаётся в его пределах): период без окончания
        /// </summary>
        public static readonly DateTime DatePeriodMax = new DateTime(9998, 12, 1);

        /// <summary>
        /// Начало периодов без явного начала
        /// </summary>
        public static readonly DateTime DatePeriodStart = new DateTime(1900, 1, 1);

        /// <summary>
        /// Обозначение бессрочного окончания периода
        /// </summary>
        public const string SymbolEternity = "∞";

        public const string RusNameAll = "Все";
        public const string RusNameYes = "Да";
        public const string RusNameNo = "Нет";

        /// <summary>
        /// Текст строки списка, по которой добавляется новая запись
        /// </summary>
        public const string HeaderForAddNew = "<Добавить>";

        /// <summary>
        /// Текст параметров для журнала, когда у функции базы данных нет параметров
        /// </summary>
        public const string PgsqlFunctionParametersEmpty = "{}";

        /// <summary>
        /// Имя настройки appSettings с папкой файлов импорта
        /// </summary>
        public const string ImportDirAppSettingName = "ImportDir";

        /// <summary>
        /// Категория заданий базы данных, которые строят пользовательские отчёты
        /// </summary>
        public const string CustomReportDatabaseJobCategoryName = "CustomReport";

        /// <summary>
        /// Число расчётного месяца, после которого показания счётчиков не принимаются
        /// </summary>
        public const int FlatCounterRegistrationPermit = 25;

        /// <summary>
        /// кВт·ч в одной гигакалории
        /// </summary>
        public const decimal KwtInGkall = 1163m;

        /// <summary>
        /// Кодировка Windows-1251 файлов обмена
        /// </summary>
        public static Encoding EncodingWin1251
        {
            get { return Encoding.GetEncoding(1251); }
        }

        public static string[] GetDebitContractStatus
        {
            get { return new[] { FilterDebitContractStatus.All, FilterDebitContractStatus.ExistOpened, FilterDebitContractStatus.NotExistOpened }; }
        }

        public static object[] GetAccountStatus
        {
            get { return new object[] { FilterAccountStatus.AccountAll, FilterAccountStatus.AccountOpened, FilterAccountStatus.AccountClosed }; }
        }

        public static object[] GetSendWays
        {
            get { return new object[] { FilterSendWay.SendWayAll, FilterSendWay.SendOnPaper, FilterSendWay.SendByEmail }; }
        }

        public static PhysicalFilter[] GetPhysicalTypes()
        {
            return new[] { new PhysicalFilter(PhysicalFilter.AllTypes), new PhysicalFilter(PhysicalFilter.OnlyPhysical), new PhysicalFilter(PhysicalFilter.OnlyJuridical) };
        }

        public static GovernmentFilter[] GetGovernmentTypes()
        {
            return new[] { new GovernmentFilter(GovernmentFilter.AllTypes), new GovernmentFilter(GovernmentFilter.IsGovernment), new GovernmentFilter(GovernmentFilter.NotGovernment) };
        }

        public static IncreasingFactorFilter[] GetIncreasingFactorTypes()
        {
            return new[] { new IncreasingFactorFilter(IncreasingFactorFilter.All), new IncreasingFactorFilter(IncreasingFactorFilter.Yes), new IncreasingFactorFilter(IncreasingFactorFilter.No) };
        }

        public static IsDidWriteoffFilter[] GetIsDidWriteoffTypes()
        {
            return new[] { new IsDidWriteoffFilter(IsDidWriteoffFilter.All), new IsDidWriteoffFilter(IsDidWriteoffFilter.Yes), new IsDidWriteoffFilter(IsDidWriteoffFilter.No) };
        }

        public static OrmMarkFilter[] GetOrmMarkFilterTypes()
        {
            return new[] { new OrmMarkFilter(OrmMarkFilter.WithOutOmrOnePage), new OrmMarkFilter(OrmMarkFilter.WithOutOmrTwoPages), new OrmMarkFilter(OrmMarkFilter.WithOmrTwoPages) };
        }

        /// <summary>
        /// Оценки в порядке RatingConst.FindIndexInList: О, С, Н, В.
        /// </summary>
        public static RatingConst[] GetRatingConsts()
        {
            return new[] { RatingConst.Rating_O, RatingConst.Rating_C, RatingConst.Rating_H, RatingConst.Rating_B }
                .Select(rating => new RatingConst(rating, rating)).ToArray();
        }

        public static OwnershipForm[] GetOwnershipForm()
        {
            return new[] { OwnershipForm.AllTypes, OwnershipForm.PrivateCode, OwnershipForm.MunicipalCode, OwnershipForm.BoundarPropertyCode, OwnershipForm.FederalPropertyCode, OwnershipForm.NotDefinedPropertyCode }
                .Select(code => new OwnershipForm(code)).ToArray();
        }

        /// <summary>
        /// Значения фильтра да/нет: "Все", "Да", "Нет".
        /// </summary>
        public static object[] FillBooleanFilters()
        {
            return new object[] { RusNameAll, RusNameYes, RusNameNo };
        }

        /// <summary>
        /// Код выбранного значения фильтра да/нет: "Да" - 1, "Нет" - 0, иначе -1.
        /// </summary>
        public static int GetBooleanFilters(ComboBox comboBox)
        {
            string text = comboBox.SelectedItem as string;
            return text == RusNameYes ? 1 : text == RusNameNo ? 0 : -1;
        }

        /// <summary>
        /// Название значения фильтра да/нет по коду (1, 0, иначе "Все").
        /// </summary>
        public static string FindRusName4BooleanFilters(int code)
        {
            return code == 1 ? RusNameYes : code == 0 ? RusNameNo : RusNameAll;
        }

        /// <summary>
        /// Индекс в списке значения фильтра да/нет с указанным кодом.
        /// </summary>
        public static int FindBooleanFilters(ComboBox comboBox, int code)
        {
            return comboBox.Items.IndexOf(FindRusName4BooleanFilters(code));
        }

        /// <summary>
        /// Ограничивает выбор дат диапазоном DatePeriodMin..DatePeriodMax.
        /// </summary>
        public static void ControlDateTimeLimitSet(this DateTimePicker picker)
        {
            picker.MinDate = DatePeriodMin;
            picker.MaxDate = DatePeriodMax;
        }

        /// <summary>
        /// Ограничивает выбор дат диапазоном с 2015 года до DatePeriodMax.
        /// </summary>
        public static void ControlDateTime2015YearMinLimitSet(DateTimePicker picker)
        {
            picker.MinDate = new DateTime(2015, 1, 1);
            picker.MaxDate = DatePeriodMax;
        }

        /// <summary>
        /// Дата для показа; граничные даты (не заданная и бессрочная) показываются пустой строкой.
        /// </summary>
        public static string GetShortDateByDispayLimit(this DateTime date)
        {
            return date <= DatePeriodMin || date >= DatePeriodMax ? string.Empty : date.ToShortDateString();
        }

        /// <summary>
        /// Дата начала для показа; начало не позже DatePeriodStart показывается пустой строкой.
        /// </summary>
        public static string GetShortDateByDispayStart(this DateTime date)
        {
            return date <= DatePeriodStart ? string.Empty : date.ToShortDateString();
        }

        /// <summary>
        /// Период строкой "начало - окончание"; бессрочное окончание - SymbolEternity.
        /// </summary>
        public static string GetPeriod(DateTime start, DateTime end)
        {
            return string.Format("{0} - {1}", GetShortDateByDispayStart(start), end >= DatePeriodMax ? SymbolEternity : GetShortDateByDispayLimit(end));
        }

        public static bool InCurrentYear(DateTime date)
        {
            return date.Year == DateTime.Today.Year;
        }

        /// <summary>
        /// Период (начало - окончание) захватывает текущий год.
        /// </summary>
        public static bool InCurrentYear(DateTime start, DateTime end)
        {
            return start.Year <= DateTime.Today.Year && end.Year >= DateTime.Today.Year;
        }

        /// <summary>
        /// Дата не раньше начала месяца, который был пять месяцев назад: текущий месяц и пять предыдущих.
        /// </summary>
        public static bool InCurrent6Month(DateTime date)
        {
            return date >= new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-5);
        }

        /// <summary>
        /// Строка с первой заглавной буквой.
        /// </summary>
        public static string UppercaseFirst(string text)
        {
            return string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text.Substring(1);
        }

        /// <summary>
        /// Адрес без первых частей (регион, город ...): части через запятую, начиная с указанной.
        /// </summary>
        public static string GetSubAddress(string address, int skipParts)
        {
            string[] parts = address.Split(',');
            return parts.Length <= skipParts ? address : string.Join(",", parts.Skip(skipParts)).Trim();
        }

        /// <summary>
        /// Имя файла, которого ещё нет: к занятому имени добавляется " (N)" перед расширением.
        /// </summary>
        public static string GetUniqueFileName(string fileName)
        {
            string result = fileName;
            for (int i = 1; File.Exists(result); i++)
            {
                result = Path.Combine(Path.GetDirectoryName(fileName), string.Format("{0} ({1}){2}", Path.GetFileNameWithoutExtension(fileName), i, Path.GetExtension(fileName)));
            }
            return result;
        }

        /// <summary>
        /// Выделяет в списке строку, у которой Tag равен объекту, и прокручивает к ней.
        /// </summary>
        public static void SetSelectedItem(this object item, ListView listView)
        {
            foreach (ListViewItem listViewItem in listView.Items)
            {
                listViewItem.Selected = Equals(listViewItem.Tag, item);
                if (listViewItem.Selected)
                {
                    listViewItem.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Копирует список в буфер обмена: заголовки и строки, колонки через табуляцию.
        /// </summary>
        public static void CopyListViewToClipboard(ListView listView)
        {
            var text = new StringBuilder();
            text.AppendLine(string.Join("\t", listView.Columns.Cast<ColumnHeader>().Select(column => column.Text)));
            foreach (ListViewItem item in listView.Items)
            {
                text.AppendLine(string.Join("\t", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(subItem => subItem.Text)));
            }
            Clipboard.SetText(text.ToString());
        }
    }
}
