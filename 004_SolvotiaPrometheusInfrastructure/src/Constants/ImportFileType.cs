/*
 * Maps each supported import file type, named by a string constant, to its column layout and to a
 * human-readable header label for every column. GetCollumnNames switches on one of these constants
 * and walks the matching column enums from value 0 upward. For each position it asks a per-format
 * comment method for the label, and for the flat single-table formats it asks GetColumnName for
 * the key. Block-based formats (SberBank, OOOrc, SberBankWithEls202011, SberBankIpu202005, Vtb)
 * are built from several enums in a fixed order, and only one group of each repeated block is
 * emitted, with a suffix of 1. Every column enum is assumed to run without gaps from 0, because
 * names and labels are both found by parsing a loop counter back into the enum. The remaining
 * constants hold service column names, a column delimiter, a block-end marker, group counts and
 * service ids for reading the SberBank-style files.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

 // ReSharper disable once CheckNamespace
namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Типы файлов для импорта
    /// (должен соответствовать полям типа файла спределенным в файле Resources\Dictionaries\Import.xlsx, лист ImportFileTypes: ImportFileType)
    /// </summary>
    public static class ImportFileType
    {
        /// <summary>
        /// Сбербанк
        /// </summary>
        public const string SberBank = "Сбербанк";
        /// <summary>
        /// Import type key that GetCollumnNames handles together with SberBank and OOOrc. It gets
        /// the same account, counter and service columns as SberBank, but takes
        /// Sb202011SummaryColumns instead of SbSummaryColumns as its last block. That adds three
        /// summary columns, so the map has 22 entries instead of 19.
        /// </summary>
        public const string SberBankWithEls202011 = "Сбербанк (формат с ЕЛС от 11.2020)";

        /// <summary>
        /// Import type key for the flat SbIpuColumns202001 layout. It has 27 columns: an account
        /// column, a reading date, twelve id/value pairs and KANAL. Both GetCollumnNames and
        /// GetColumnName have a case for it.
        /// </summary>
        public const string SberBankIpu202001 = "Сбербанк (ИПУ с 01.2020)";
        /// <summary>
        /// Import type key for the block-based reading layout. GetCollumnNames emits the two
        /// SbIpu202005AccountColumns and then one SbIpu202005CountersColumns group suffixed with 1,
        /// five entries in all. GetColumnName has no case for it and returns an empty string.
        /// </summary>
        public const string SberBankIpu202005 = "Сбербанк (ИПУ с 05.2020)";

        /// <summary>
        /// ВТБ
        /// </summary>
        public const string Vtb = "ПАО «ВТБ»";
        /// <summary>
        /// Онлайн кабинет
        /// </summary>
        public const string OnlineCabinet = "Онлайн кабинет";
        /// <summary>
        /// Феникс
        /// </summary>
        public const string Phoenix = "Импорт реестров Феникс";
        /// <summary>
        /// Примсоцбанк
        /// </summary>
        public const string PrimBank = "Банк Приморье";
        /// <summary>
        /// РНКО
        /// </summary>
        public const string Rnko = "РНКО";
        /// <summary>
        /// Почта
        /// </summary>
        public const string Post = "Почта России";
        /// <summary>
        /// РНКО (Почта)
        /// </summary>
        public const string RnkoPost = "РНКО(Почта)";
        /// <summary>
        /// Касса
        /// </summary>
        public const string CashBox = "Касса";
        /// <summary>
        /// Import type key that GetCollumnNames groups with SberBank, so it yields exactly the same
        /// 19 column keys and labels. GetColumnName has no case for it.
        /// </summary>
        public const string OOOrc = "ООО РЦ (Большой Камень с 06.2020)";

        /// <summary>
        /// Служебная колонка "Нумерация строк" - Отображене
        /// </summary>
        public const string ColumnNumberText = "№ строки";
        /// <summary>
        /// Служебная колонка "Нумерация строк" - Наименование колонки
        /// </summary>
        public const string ColumnNumber = "ColumnNumber";
        /// <summary>
        /// Служебная колонка "Ошибки" - Отображение
        /// </summary>
        public const string ColumnErrorsText = "Ошибки";
        /// <summary>
        /// Служебная колонка "Ошибки" - Наименование колонки
        /// </summary>
        public const string ColumnErrors = "ColumnErrors";
        /// <summary>
        /// Текст, который выводится в заголовки колонок, если при их заполнении произошла ошибка
        /// </summary>
        public const string ColumnErrorText = "Ошибка. Обратитесь к разработчикам";

        /// <summary>
        /// Разделитель колонок в файле Сбербанка
        /// </summary>
        public const char SbColumnsDelimeter = ';';

        /// <summary>
        /// Маркер конца блока колонок
        /// </summary>
        public const string SbBlockEndFlag = "[!]";

        /// <summary>
        /// Служебное наименование колонки с данными об ошибке
        /// </summary>
        public const string SbErrorColumnName = "ErrorColumn";
        /// <summary>
        /// Наименование для колонки с данными об ошибке (визуальное отображение)
        /// </summary>
        public const string SbColumnErrorText = "Лишняя колонка";

        /// <summary>
        /// Количество групп (блоков) колонок для счетчиков (каждая группа - 4 колонки)
        /// </summary>
        public const int SbCountersGroupsCount = 14;
        /// <summary>
        /// Количество групп (блоков) колонок для услуг (каждая группа - 3 колонки)
        /// </summary>
        public const int SbServicesGroupsCount = 20;
        /// <summary>
        /// ID услуги 'Пени'
        /// </summary>
        public const int SbPenyServiceId = 16;
        /// <summary>
        /// ID услуги 'Госпошлина'
        /// </summary>
        public const int SbDutyServiceId = 999;
        /// <summary>
        /// Имя колонки с идентификаторм счетчика в файле Сбербанка
        /// </summary>
        public const string SbIpuIdColumnName = "SCHID";
        /// <summary>
        /// Имя колонки со значением счетчика в файле Сбербанка
        /// </summary>
        public const string SbIpuValueColumnName = "SCHVAL";

        /// <summary>
        /// Возвращает комментарий, соответствующий колонке Сбербанка
        /// </summary>
        /// <param name="sbColumnsBlock">Блок колонок Сбербанка [SbAccountColumns, SbCountersColumns, SbServicesColumns, SbSummaryColumns]</param>
        /// <param name="columnIndex">Индекс колонки</param>
        /// <returns></returns>
        public static string GetCberBankColumnComment(Type sbColumnsBlock, byte columnIndex)
        {
            // Every branch below ends in a switch with a default. Once Enum.Parse succeeds, this
            // value is therefore replaced by either a label or ColumnErrorText, and it is never
            // returned empty.
            var sbColumnComment = string.Empty;

            // The block is chosen by exact Type equality. Any Type that is not one of the first
            // four named enums is handled by the final else branch. A null Type compares unequal
            // to all four and reaches that branch, where Enum.Parse throws ArgumentNullException.
            if (sbColumnsBlock == typeof (SbAccountColumns))
            {
                // Enum.Parse accepts a numeric string and returns that value even when no member
                // is defined for it. An index such as 9 therefore becomes an undefined
                // SbAccountColumns value and reaches the default case instead of throwing.
                var accountColumn = (SbAccountColumns) Enum.Parse(sbColumnsBlock, columnIndex.ToString());
                switch (accountColumn)
                {
                    case SbAccountColumns.DATAPL:
                        sbColumnComment = "Дата платежа";
                        break;
                    case SbAccountColumns.VREMPL:
                        sbColumnComment = "Время платежа";
                        break;
                    case SbAccountColumns.NOMEROTD:
                        sbColumnComment = "Номер отделения";
                        break;
                    case SbAccountColumns.NOMERKASS_US_SBOL:
                        sbColumnComment = "Номер кассира/УС/СБОЛ";
                        break;
                    case SbAccountColumns.KODOPER:
                        sbColumnComment = "Код операции в ЕПС";
                        break;
                    // LS sits at index 5 here and also in VtbAccountColumns, so the account number
                    // occupies the same position in both account blocks.
                    case SbAccountColumns.LS:
                        sbColumnComment = "Лицевой счет";
                        break;
                    case SbAccountColumns.FIO:
                        sbColumnComment = "Фио";
                        break;
                    case SbAccountColumns.ADRES:
                        sbColumnComment = "Адрес";
                        break;
                    case SbAccountColumns.PERIOD:
                        sbColumnComment = "Период оплаты";
                        break;
                    default:
                        // Reached for any index from 9 to 255. For example, columnIndex 12 parses
                        // to an undefined value, and the header then shows ColumnErrorText rather
                        // than failing.
                        sbColumnComment = ColumnErrorText;
                        break;
                }
            }
            else if (sbColumnsBlock == typeof (SbCountersColumns))
            {
                // Counter indexes are relative to one group of four columns (0 to 3), not to the
                // column's position in the file. Callers number the groups themselves, as
                // GetCollumnNames does by appending 1.
                var countersColumn = (SbCountersColumns)Enum.Parse(sbColumnsBlock, columnIndex.ToString());
                switch (countersColumn)
                {
                    case SbCountersColumns.SCHKOD:
                        sbColumnComment = "Код счетчика";
                        break;
                    case SbCountersColumns.SCHNAME:
                        sbColumnComment = "Имя счетчика";
                        break;
                    case SbCountersColumns.SCHVALPRED:
                        sbColumnComment = "Предыдущее показание счетчика";
                        break;
                    case SbCountersColumns.SCHVALTEK:
                        sbColumnComment = "Текущее показание счетчика";
                        break;
                    default:
                        // Any counter index of 4 or higher lands here.
                        sbColumnComment = ColumnErrorText;
                        break;
                }
            }
            else if (sbColumnsBlock == typeof (SbServicesColumns))
            {
                // Service indexes run 0 to 2 within one group of three columns.
                var servicesColumn = (SbServicesColumns)Enum.Parse(sbColumnsBlock, columnIndex.ToString());
                switch (servicesColumn)
                {
                    case SbServicesColumns.USLKOD:
                        sbColumnComment = "Код услуги";
                        break;
                    case SbServicesColumns.USLNAME:
                        sbColumnComment = "Имя услуги";
                        break;
                    case SbServicesColumns.USLSUM:
                        sbColumnComment = "Сумма по услуге";
                        break;
                    default:
                        // Any service index of 3 or higher lands here.
                        sbColumnComment = ColumnErrorText;
                        break;
                }
            }
            else if (sbColumnsBlock == typeof (SbSummaryColumns))
            {
                // This is the older three-column summary block. The extended six-column block is
                // handled by the final else.
                var summaryColumn = (SbSummaryColumns)Enum.Parse(sbColumnsBlock, columnIndex.ToString());
                switch (summaryColumn)
                {
                    case SbSummaryColumns.SUMPL:
                        sbColumnComment = "Общая сумма оплаты";
                        break;
                    case SbSummaryColumns.SUMPER:
                        sbColumnComment = "Общая сумма перевода";
                        break;
                    case SbSummaryColumns.SUMKOM:
                        sbColumnComment = "Сумма комиссии";
                        break;
                    default:
                        sbColumnComment = ColumnErrorText;
                        break;
                }
            }
            else
            {
                // GetCollumnNames uses this branch for SberBankWithEls202011. Indexes 0 to 2
                // repeat the SbSummaryColumns labels, and indexes 3 to 5 add the three extra
                // columns. Because this branch also catches every other Type, a Type that is not
                // an enum makes Enum.Parse throw ArgumentException here.
                switch ((Sb202011SummaryColumns)Enum.Parse(sbColumnsBlock, columnIndex.ToString()))
                {
                    case Sb202011SummaryColumns.SUMPL:
                        sbColumnComment = "Общая сумма оплаты";
                        break;
                    case Sb202011SummaryColumns.SUMPER:
                        sbColumnComment = "Общая сумма перевода";
                        break;
                    case Sb202011SummaryColumns.SUMKOM:
                        sbColumnComment = "Сумма комиссии";
                        break;
                    case Sb202011SummaryColumns.KANAL:
                        sbColumnComment = "Канал приема";
                        break;
                    case Sb202011SummaryColumns.UIPGISGKH:
                        sbColumnComment = "УИП ГИС ЖКХ";
                        break;
                    case Sb202011SummaryColumns.DATAOTPRGISGKH:
                        sbColumnComment = "Дата отпр. ГИС ЖКХ";
                        break;
                    default:
                        // Index 6 or above within the extended summary block.
                        sbColumnComment = ColumnErrorText;
                        break;
                }
            }

            // Exceptions from Enum.Parse are not caught here and pass straight to the caller.
            return sbColumnComment;
        }
        
        /// <summary>
        /// Возвращает комментарий, соответствующий колонке Сбербанка файла ИПУ
        /// </summary>
        /// <param name="sbIpu202005ColumnsBlock">Блок колонок Сбербанк [SbIpu202005AccountColumns, SbIpu202005CountersColumns]</param>
        /// <param name="columnIndex">Индекс колонки</param>
        /// <returns></returns>
        public static string GetSbIpuColumnComment202005(Type sbIpu202005ColumnsBlock, byte columnIndex)
        {
            // Follows the same scheme as GetCberBankColumnComment with two branches. Each branch
            // has a default that yields ColumnErrorText for an undefined index.
            var sbColumnComment = string.Empty;

            // Any Type other than SbIpu202005AccountColumns, null included, is treated as the
            // counters block.
            if (sbIpu202005ColumnsBlock == typeof(SbIpu202005AccountColumns))
            {
                // Only indexes 0 and 1 are defined. Index 2 and above parse to undefined values
                // and reach the default.
                var accountColumn = (SbIpu202005AccountColumns)Enum.Parse(sbIpu202005ColumnsBlock, columnIndex.ToString());
                switch (accountColumn)
                {
                    case SbIpu202005AccountColumns.LS:
                        sbColumnComment = "л/с";
                        break;
                    case SbIpu202005AccountColumns.DATAPOK:
                        sbColumnComment = "Дата показаний";
                        break;
                    default:
                        sbColumnComment = ColumnErrorText;
                        break;
                }
            }
            else
            {
                // A null block Type makes Enum.Parse throw ArgumentNullException here.
                var countersColumn = (SbIpu202005CountersColumns)Enum.Parse(sbIpu202005ColumnsBlock, columnIndex.ToString());
                switch (countersColumn)
                {
                    case SbIpu202005CountersColumns.SCHTYPE:
                        // All three counter labels end with a space. When GetCollumnNames appends
                        // the group number, the header therefore reads as the label, a space and
                        // 1, while the key becomes SCHID1 with no space.
                        sbColumnComment = "Счетчик (Тип усл.) ";
                        break;
                    case SbIpu202005CountersColumns.SCHID:
                        sbColumnComment = "Счетчик (ID) ";
                        break;
                    case SbIpu202005CountersColumns.SCHVAL:
                        sbColumnComment = "Показание счетчика ";
                        break;
                    default:
                        sbColumnComment = ColumnErrorText;
                        break;
                }
            }

            return sbColumnComment;
        }
                
        /// <summary>
        /// Возвращает комментарий, соответствующий колонке Сбербанка файла ИПУ
        /// </summary>
        /// <param name="index">Индекс колонки</param>
        /// <returns></returns>
        public static string GetSbIpuColumnComment202001(int index)
        {
            // Unlike the block-based methods, this switch has no default. Any index outside 0 to
            // 26 parses to an undefined SbIpuColumns202001 value, and the method returns this
            // empty string instead of ColumnErrorText.
            var commentString = "";
            // Here index.ToString() uses the current culture, whereas GetColumnName formats with
            // InvariantCulture. For the non-negative counters GetCollumnNames passes, both produce
            // plain digits.
            var columnName = (SbIpuColumns202001)Enum.Parse(typeof(SbIpuColumns202001), index.ToString());
            // Id/value pair n sits at positions 2n and 2n + 1. Counter 1 is at columns 2 and 3,
            // counter 12 is at columns 24 and 25, and KANAL follows at 26.
            switch (columnName)
            {
                case SbIpuColumns202001.LS:
                    commentString = "л/с";
                    break;
                case SbIpuColumns202001.DATAPOK:
                    commentString = "Дата показаний";
                    break;
                case SbIpuColumns202001.SCHID1:
                    commentString = "Счетчик 1 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL1:
                    commentString = "Показание счетчика 1";
                    break;
                case SbIpuColumns202001.SCHID2:
                    commentString = "Счетчик 2 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL2:
                    commentString = "Показание счетчика 2";
                    break;
                case SbIpuColumns202001.SCHID3:
                    commentString = "Счетчик 3 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL3:
                    commentString = "Показание счетчика 3";
                    break;
                case SbIpuColumns202001.SCHID4:
                    commentString = "Счетчик 4 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL4:
                    commentString = "Показание счетчика 4";
                    break;
                case SbIpuColumns202001.SCHID5:
                    commentString = "Счетчик 5 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL5:
                    commentString = "Показание счетчика 5";
                    break;
                case SbIpuColumns202001.SCHID6:
                    commentString = "Счетчик 6 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL6:
                    commentString = "Показание счетчика 6";
                    break;
                case SbIpuColumns202001.SCHID7:
                    commentString = "Счетчик 7 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL7:
                    commentString = "Показание счетчика 7";
                    break;
                case SbIpuColumns202001.SCHID8:
                    commentString = "Счетчик 8 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL8:
                    commentString = "Показание счетчика 8";
                    break;
                case SbIpuColumns202001.SCHID9:
                    commentString = "Счетчик 9 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL9:
                    commentString = "Показание счетчика 9";
                    break;
                case SbIpuColumns202001.SCHID10:
                    commentString = "Счетчик 10 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL10:
                    commentString = "Показание счетчика 10";
                    break;
                case SbIpuColumns202001.SCHID11:
                    commentString = "Счетчик 11 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL11:
                    commentString = "Показание счетчика 11";
                    break;
                case SbIpuColumns202001.SCHID12:
                    commentString = "Счетчик 12 (ID)";
                    break;
                case SbIpuColumns202001.SCHVAL12:
                    commentString = "Показание счетчика 12";
                    break;
                case SbIpuColumns202001.KANAL:
                    commentString = "Канал передачи показаний";
                    break;
            }
            // Holds the label, or the empty string when the index had no case.
            return commentString;
        }

        /// <summary>
        /// Возвращает комментарий, соответствующий колонке ВТБ
        /// </summary>
        /// <param name="vtbColumnsBlock">Блок колонок ВТБ [VtbAccountColumns, VtbCountersColumns, VtbServicesColumns, VtbSummaryColumns]</param>
        /// <param name="columnIndex">Индекс колонки</param>
        /// <returns></returns>
        public static string GetVtbColumnComment(Type vtbColumnsBlock, byte columnIndex)
        {
            // Mirrors GetCberBankColumnComment for the Vtb layout. The difference is that only one
            // summary block exists, with three columns, and the final else covers it.
            var vtbColumnComment = string.Empty;

            // Uses exact Type matching. Any other Type, null included, reaches the final
            // VtbSummaryColumns branch.
            if (vtbColumnsBlock == typeof (VtbAccountColumns))
            {
                var accountColumn = (VtbAccountColumns)Enum.Parse(vtbColumnsBlock, columnIndex.ToString());
                switch (accountColumn)
                {
                    case VtbAccountColumns.DATAPL:
                        vtbColumnComment = "Дата платежа";
                        break;
                    case VtbAccountColumns.VREMPL:
                        vtbColumnComment = "Время платежа";
                        break;
                    // INSTRPL and NOMERBANKDOC occupy indexes 2 and 3, where SbAccountColumns has
                    // NOMEROTD and NOMERKASS_US_SBOL. The other seven account positions carry the
                    // same member names in both layouts.
                    case VtbAccountColumns.INSTRPL:
                        vtbColumnComment = "Инструмент платежа";
                        break;
                    case VtbAccountColumns.NOMERBANKDOC:
                        vtbColumnComment = "Номер банк. док-та";
                        break;
                    // KODOPER has the same enum name and index as in SbAccountColumns, but the
                    // label here differs from the one GetCberBankColumnComment returns.
                    case VtbAccountColumns.KODOPER:
                        vtbColumnComment = "Уник. номер операции";
                        break;
                    case VtbAccountColumns.LS:
                        vtbColumnComment = "Лицевой счет";
                        break;
                    case VtbAccountColumns.FIO:
                        vtbColumnComment = "Фио";
                        break;
                    case VtbAccountColumns.ADRES:
                        vtbColumnComment = "Адрес";
                        break;
                    case VtbAccountColumns.PERIOD:
                        vtbColumnComment = "Период оплаты";
                        break;
                    default:
                        // Any account index of 9 or above.
                        vtbColumnComment = ColumnErrorText;
                        break;
                }
            }
            else if (vtbColumnsBlock == typeof (VtbCountersColumns))
            {
                // Counter indexes 0 to 3 within one group, with the same names and order as
                // SbCountersColumns.
                var countersColumn = (VtbCountersColumns)Enum.Parse(vtbColumnsBlock, columnIndex.ToString());
                switch (countersColumn)
                {
                    case VtbCountersColumns.SCHKOD:
                        vtbColumnComment = "Код счетчика";
                        break;
                    case VtbCountersColumns.SCHNAME:
                        vtbColumnComment = "Имя счетчика";
                        break;
                    case VtbCountersColumns.SCHVALPRED:
                        vtbColumnComment = "Предыдущее показание счетчика";
                        break;
                    case VtbCountersColumns.SCHVALTEK:
                        vtbColumnComment = "Текущее показание счетчика";
                        break;
                    default:
                        vtbColumnComment = ColumnErrorText;
                        break;
                }
            }
            else if (vtbColumnsBlock == typeof (VtbServicesColumns))
            {
                var servicesColumn = (VtbServicesColumns)Enum.Parse(vtbColumnsBlock, columnIndex.ToString());
                switch (servicesColumn)
                {
                    case VtbServicesColumns.USLKOD:
                        vtbColumnComment = "Код услуги";
                        break;
                    case VtbServicesColumns.USLNAME:
                        vtbColumnComment = "Имя услуги";
                        break;
                    case VtbServicesColumns.USLSUM:
                        vtbColumnComment = "Сумма по услуге";
                        break;
                    default:
                        vtbColumnComment = ColumnErrorText;
                        break;
                }
            }
            else
            {
                // A null Type reaches this line, and Enum.Parse throws ArgumentNullException.
                var summaryColumn = (VtbSummaryColumns)Enum.Parse(vtbColumnsBlock, columnIndex.ToString());
                switch (summaryColumn)
                {
                    case VtbSummaryColumns.SUMPL:
                        // The SUMPL label here differs from the one GetCberBankColumnComment gives
                        // for SbSummaryColumns.SUMPL, although the enum names and indexes match.
                        vtbColumnComment = "Общая сумма платежа";
                        break;
                    case VtbSummaryColumns.SUMPER:
                        vtbColumnComment = "Общая сумма перевода";
                        break;
                    case VtbSummaryColumns.SUMKOM:
                        vtbColumnComment = "Сумма комиссии";
                        break;
                    default:
                        vtbColumnComment = ColumnErrorText;
                        break;
                }
            }

            // Once Enum.Parse succeeds, this is always a label or ColumnErrorText.
            return vtbColumnComment;
        }

        /// <summary>
        /// Возвращает комментарий, соответствующий колонке РНКО
        /// </summary>
        /// <param name="index">Индекс колонки</param>
        /// <returns></returns>
        public static string GetRnkoColumnComment(int index)
        {
            // No default case follows, so an undefined index returns this empty string.
            var commentString = "";
            // RnkoColumns lists KODUSL at 1 and INFO at 2, while the switch below is ordered
            // differently. The order does not matter because each case matches by value.
            var columnName = (RnkoColumns)Enum.Parse(typeof(RnkoColumns), index.ToString());
            switch (columnName)
            {
                // GetCollumnNames calls this method for both the Rnko and the RnkoPost import
                // types.
                case RnkoColumns.IDENT:
                    commentString = "л/с";
                    break;
                case RnkoColumns.INFO:
                    commentString = "ФИО";
                    break;
                case RnkoColumns.KODUSL:
                    commentString = "Код ТР";
                    break;
                case RnkoColumns.TYPE_USL:
                    commentString = "Типы услуг";
                    break;
                case RnkoColumns.PERIOD:
                    commentString = "Период оплаты";
                    break;
                case RnkoColumns.OCENKA:
                    commentString = "Оценка деятельности";
                    break;
                // Six counter/value pairs occupy positions 6 to 17. Counter n has its number at 4
                // + 2n and its reading at 5 + 2n, so counter 3 is at columns 10 and 11.
                case RnkoColumns.SCHNUM1:
                    commentString = "Счетчик 1";
                    break;
                case RnkoColumns.SCHVAL1:
                    commentString = "Показания счетчика 1";
                    break;
                case RnkoColumns.SCHNUM2:
                    commentString = "Счетчик 2";
                    break;
                case RnkoColumns.SCHVAL2:
                    commentString = "Показания счетчика 2";
                    break;
                case RnkoColumns.SCHNUM3:
                    commentString = "Счетчик 3";
                    break;
                case RnkoColumns.SCHVAL3:
                    commentString = "Показания счетчика 3";
                    break;
                case RnkoColumns.SCHNUM4:
                    commentString = "Счетчик 4";
                    break;
                case RnkoColumns.SCHVAL4:
                    commentString = "Показания счетчика 4";
                    break;
                case RnkoColumns.SCHNUM5:
                    commentString = "Счетчик 5";
                    break;
                case RnkoColumns.SCHVAL5:
                    commentString = "Показания счетчика 5";
                    break;
                case RnkoColumns.SCHNUM6:
                    commentString = "Счетчик 6";
                    break;
                case RnkoColumns.SCHVAL6:
                    commentString = "Показания счетчика 6";
                    break;
                // The amounts SUMPL, SUMPENI, SUMDUTY, SUMKOM and SUMPR follow at 18 to 22, then
                // FILIAL, KASAP, NOMPL, DATADOC, NOMPR and DATAPR at 23 to 28. SUMDUTY is the one
                // amount that PostColumns does not have.
                case RnkoColumns.SUMPL:
                    commentString = "Сумма без пени";
                    break;
                case RnkoColumns.SUMPENI:
                    commentString = "Сумма пени";
                    break;
                case RnkoColumns.SUMDUTY:
                    commentString = "Сумма судебных расходов";
                    break;
                case RnkoColumns.SUMKOM:
                    commentString = "Сумма комиссии";
                    break;
                case RnkoColumns.SUMPR:
                    commentString = "Сумма к перечислению";
                    break;
                case RnkoColumns.FILIAL:
                    commentString = "Номер филиала";
                    break;
                case RnkoColumns.KASAP:
                    commentString = "Номер оператора";
                    break;
                case RnkoColumns.NOMPL:
                    commentString = "Номер платежа в филиале в течении дня";
                    break;
                case RnkoColumns.DATADOC:
                    commentString = "Дата приема платежа";
                    break;
                case RnkoColumns.NOMPR:
                    commentString = "Номер платежного поручения";
                    break;
                case RnkoColumns.DATAPR:
                    commentString = "Дата платежного поручения";
                    break;
            }
            // RnkoColumns has 29 members, so GetCollumnNames adds 29 entries for Rnko or RnkoPost.
            return commentString;
        }

        /// <summary>
        /// Возвращает комментарий, соответствующий колонке Почта России
        /// </summary>
        /// <param name="index">Индекс колонки</param>
        /// <returns></returns>
        public static string GetPostColumnComment(int index)
        {
            // No default: any index outside 0 to 15 yields an empty string.
            var commentString = "";
            // PostColumns is RnkoColumns without the six counter pairs and without SUMDUTY. Every
            // later column therefore sits 12 or 13 places earlier: SUMPL moves from 18 to 6, and
            // FILIAL moves from 23 to 10.
            var columnName = (PostColumns)Enum.Parse(typeof(PostColumns), index.ToString());
            switch (columnName)
            {
                case PostColumns.IDENT:
                    commentString = "л/с";
                    break;
                case PostColumns.INFO:
                    commentString = "ФИО";
                    break;
                case PostColumns.KODUSL:
                    commentString = "Код ТР";
                    break;
                case PostColumns.TYPE_USL:
                    commentString = "Типы услуг";
                    break;
                case PostColumns.PERIOD:
                    commentString = "Период оплаты";
                    break;
                case PostColumns.OCENKA:
                    commentString = "Оценка деятельности";
                    break;
                case PostColumns.SUMPL:
                    commentString = "Сумма без пени";
                    break;
                case PostColumns.SUMPENI:
                    commentString = "Сумма пени";
                    break;
                case PostColumns.SUMKOM:
                    commentString = "Сумма комиссии";
                    break;
                case PostColumns.SUMPR:
                    commentString = "Сумма к перечислению";
                    break;
                case PostColumns.FILIAL:
                    commentString = "Номер филиала";
                    break;
                case PostColumns.KASAP:
                    commentString = "Номер оператора";
                    break;
                case PostColumns.NOMPL:
                    commentString = "Номер платежа в филиале в течении дня";
                    break;
                case PostColumns.DATADOC:
                    commentString = "Дата приема платежа";
                    break;
                case PostColumns.NOMPR:
                    commentString = "Номер платежного поручения";
                    break;
                case PostColumns.DATAPR:
                    commentString = "Дата платежного поручения";
                    break;
            }
            // Sixteen labels in all, one per PostColumns member.
            return commentString;
        }

        /// <summary>
        /// Возвращает комментарий, соответствующий колонке кассы
        /// </summary>
        /// <param name="index">Индекс колонки</param>
        /// <returns></returns>
        public static string GetCashBoxColumnComment(int index)
        {
            // No default: any index outside 0 to 6 yields an empty string.
            var commentString = "";
            // CashBoxColumns keeps the first five RnkoColumns positions, IDENT through PERIOD,
            // then has SUMPL at 5 and DATADOC at 6.
            var columnName = (CashBoxColumns)Enum.Parse(typeof(CashBoxColumns), index.ToString());
            switch (columnName)
            {
                case CashBoxColumns.IDENT:
                    commentString = "л/с";
                    break;
                case CashBoxColumns.INFO:
                    commentString = "ФИО";
                    break;
                case CashBoxColumns.KODUSL:
                    commentString = "Код ТР";
                    break;
                case CashBoxColumns.TYPE_USL:
                    commentString = "Типы услуг";
                    break;
                case CashBoxColumns.PERIOD:
                    commentString = "Период оплаты";
                    break;
                case CashBoxColumns.SUMPL:
                    commentString = "Сумма без пени";
                    break;
                case CashBoxColumns.DATADOC:
                    commentString = "Дата приема платежа";
                    break;
            }
            return commentString;
        }

        /// <summary>
        /// Возвращает комментарий, соответствующий колонке Примсоцбанк
        /// </summary>
        /// <param name="index">Индекс колонки</param>
        /// <returns></returns>
        public static string GetPrimBankColumnComment(int index)
        {
            // No default: any index outside 0 to 27 yields an empty string.
            var commentString = "";
            // PbColumns puts INFO at 1 and starts the counter pairs at 2, so counter n is at 2n
            // and its reading at 2n + 1. OCENKA and SERVICES come last, at 26 and 27, whereas
            // RnkoColumns has OCENKA at 5 and TYPE_USL at 3.
            var columnName = (PbColumns)Enum.Parse(typeof(PbColumns), index.ToString());
            switch (columnName)
            {
                case PbColumns.IDENT:
                    commentString = "л/с";
                    break;
                case PbColumns.INFO:
                    commentString = "ФИО";
                    break;
                case PbColumns.SCHNUM1:
                    commentString = "Счетчик 1";
                    break;
                case PbColumns.SCHVAL1:
                    commentString = "Показания счетчика 1";
                    break;
                case PbColumns.SCHNUM2:
                    commentString = "Счетчик 2";
                    break;
                case PbColumns.SCHVAL2:
                    commentString = "Показания счетчика 2";
                    break;
                case PbColumns.SCHNUM3:
                    commentString = "Счетчик 3";
                    break;
                case PbColumns.SCHVAL3:
                    commentString = "Показания счетчика 3";
                    break;
                case PbColumns.SCHNUM4:
                    commentString = "Счетчик 4";
                    break;
                case PbColumns.SCHVAL4:
                    commentString = "Показания счетчика 4";
                    break;
                case PbColumns.SCHNUM5:
                    commentString = "Счетчик 5";
                    break;
                case PbColumns.SCHVAL5:
                    commentString = "Показания счетчика 5";
                    break;
                case PbColumns.SCHNUM6:
                    commentString = "Счетчик 6";
                    break;
                case PbColumns.SCHVAL6:
                    commentString = "Показания счетчика 6";
                    break;
                case PbColumns.SUMMAPL:
                    commentString = "Сумма без пени";
                    break;
                case PbColumns.SUMMAPENI:
                    commentString = "Сумма пени";
                    break;
                case PbColumns.SUMMA:
                    commentString = "Сумма платежа";
                    break;
                case PbColumns.SUMKOMPL:
                    commentString = "Сумма комиссии с каждого платежа";
                    break;
                case PbColumns.SUMKOM:
                    commentString = "Сумма комиссии";
                    break;
                case PbColumns.SUMPR:
                    commentString = "Сумма к перечислению";
                    break;
                case PbColumns.FILIAL:
                    commentString = "Номер филиала";
                    break;
                case PbColumns.KASAP:
                    commentString = "Номер оператора";
                    break;
                case PbColumns.NOMPL:
                    commentString = "Номер платежа в филиале в течении дня";
                    break;
                case PbColumns.DATADOC:
                    commentString = "Дата приема платежа";
                    break;
                case PbColumns.NOMPR:
                    commentString = "Номер платежного поручения";
                    break;
                case PbColumns.DATAPR:
                    commentString = "Дата платежного поручения";
                    break;
                case PbColumns.OCENKA:
                    commentString = "Оценка деятельности";
                    break;
                case PbColumns.SERVICES:
                    commentString = "Типы услуг";
                    break;
            }
            // Twenty-eight possible labels, one per PbColumns member.
            return commentString;
        }

        /// <summary>
        /// Builds the map from column key to header label for one import type. Keys are enum member
        /// names, and labels come from the per-format comment methods. A type with no case here,
        /// such as OnlineCabinet or Phoenix, gets an empty dictionary. A null type matches no case
        /// and also gets an empty dictionary. Dictionary.Add throws on a repeated key, so keys must
        /// stay distinct across all blocks combined for one type.
        /// </summary>
        public static Dictionary<string, string> GetCollumnNames(string type)
        {
            // Receives the entries in column order, block by block.
            var Result = new Dictionary<string, string>();
            // Reused as the member count of each block in turn.
            int colCount = 0;
            switch (type)
            {
                // OOOrc and SberBank share one layout. SberBankWithEls202011 differs only in the
                // summary block chosen below.
                case OOOrc:
                case SberBank:
                case SberBankWithEls202011:
                    // Nine account columns, added under their bare member names, DATAPL through
                    // PERIOD.
                    colCount = Enum.GetNames(typeof(SbAccountColumns)).Length;
                    // The loop assumes the enum values are exactly 0 to count − 1. A gap would
                    // parse to an undefined value, which gives a numeric key and ColumnErrorText
                    // as its label.
                    for (int cnt = 0; cnt < colCount; cnt++)
                    {   // Колонки с информацией об оплате
                        // The counter is parsed with InvariantCulture and cast back to the member,
                        // whose ToString is the key; for example, cnt 5 gives the key LS. The same
                        // counter, narrowed to byte, fetches the label from
                        // GetCberBankColumnComment.
                        Result.Add(((SbAccountColumns)Enum.Parse(typeof(SbAccountColumns), cnt.ToString(CultureInfo.InvariantCulture))).ToString(), GetCberBankColumnComment(typeof(SbAccountColumns), (byte)cnt));
                    }

                    colCount = Enum.GetNames(typeof(SbCountersColumns)).Length;
                    for (int blockCnt = 0; blockCnt < colCount; blockCnt++)
                    {   // Группа колонок со счетчиками
                        // Only one counter group is emitted, with the suffix 1. String-plus-int
                        // concatenation gives keys SCHKOD1 through SCHVALTEK1, and the 1 is
                        // appended directly to each label with no space.
                        Result.Add(((SbCountersColumns)Enum.Parse(typeof(SbCountersColumns), blockCnt.ToString(CultureInfo.InvariantCulture))).ToString() + 1, GetCberBankColumnComment(typeof(SbCountersColumns), (byte)blockCnt) + 1);
                    }
                    colCount = Enum.GetNames(typeof(SbServicesColumns)).Length;
                    for (int blockCnt = 0; blockCnt < colCount; blockCnt++)
                    {   // Группа колонок с услугами
                        // Likewise, one service group is emitted, with keys USLKOD1, USLNAME1 and
                        // USLSUM1.
                        Result.Add(((SbServicesColumns)Enum.Parse(typeof(SbServicesColumns), blockCnt.ToString(CultureInfo.InvariantCulture))).ToString() + 1, GetCberBankColumnComment(typeof(SbServicesColumns), (byte)blockCnt) + 1);
                    }

                    // Only SberBankWithEls202011 gets the six-column summary; SberBank and OOOrc
                    // take the three-column SbSummaryColumns. That makes 9 + 4 + 3 + 3 = 19
                    // entries, or 22 with the extended block.
                    var columns = type == SberBankWithEls202011 ? typeof(Sb202011SummaryColumns) : typeof(SbSummaryColumns);

                    // colCount is 6 for the extended block and 3 otherwise.
                    colCount = Enum.GetNames(columns).Length;
                    for (int cnt = 0; cnt < colCount; cnt++)
                    {   // Группа колонок с информацией об общей сумме оплаты
                        // Here the enum is only known as a Type, so the boxed result of Enum.Parse
                        // is turned into a string without a cast. That still yields the member
                        // name, as in the typed loops. Summary keys carry no suffix.
                        Result.Add(Enum.Parse(columns, cnt.ToString(CultureInfo.InvariantCulture)).ToString(), GetCberBankColumnComment(columns, (byte)cnt));
                    }
                    break;
                case SberBankIpu202005:
                    // Two account columns, keyed LS and DATAPOK without a suffix.
                    colCount = Enum.GetNames(typeof(SbIpu202005AccountColumns)).Length;
                    for (int cnt = 0; cnt < colCount; cnt++)
                    {   // Колонки с информацией об оплате
                        Result.Add(((SbIpu202005AccountColumns)Enum.Parse(typeof(SbIpu202005AccountColumns), cnt.ToString(CultureInfo.InvariantCulture))).ToString(), GetSbIpuColumnComment202005(typeof(SbIpu202005AccountColumns), (byte)cnt));
                    }

                    colCount = Enum.GetNames(typeof(SbIpu202005CountersColumns)).Length;
                    for (int blockCnt = 0; blockCnt < colCount; blockCnt++)
                    {   // Группа колонок со счетчиками
                        // One counter group is emitted, with keys SCHTYPE1, SCHID1 and SCHVAL1.
                        // Because those labels already end in a space, the appended 1 is separated
                        // from the text.
                        Result.Add(((SbIpu202005CountersColumns)Enum.Parse(typeof(SbIpu202005CountersColumns), blockCnt.ToString(CultureInfo.InvariantCulture))).ToString() + 1, GetSbIpuColumnComment202005(typeof(SbIpu202005CountersColumns), (byte)blockCnt) + 1);
                    }
                    break;
                case SberBankIpu202001:
                    // Twenty-seven columns. Keys come from GetColumnName, which returns
                    // SbIpuColumns202001 member names for this type, so key 0 is LS and key 26 is
                    // KANAL.
                    colCount = Enum.GetNames(typeof(SbIpuColumns202001)).Length;
                    for (int cnt = 0; cnt < colCount; cnt++)
                    {
                        Result.Add(GetColumnName(cnt, type), GetSbIpuColumnComment202001(cnt));
                    }
                    break;
                case Vtb:
                    // Vtb uses the same four-block scheme as SberBank, giving 9 + 4 + 3 + 3 = 19
                    // entries, with counter and service keys suffixed 1.
                    colCount = Enum.GetNames(typeof(VtbAccountColumns)).Length;
                    for (int cnt = 0; cnt < colCount; cnt++)
                    {   // Колонки с информацией об оплате
                        // Keys DATAPL through PERIOD, except that INSTRPL and NOMERBANKDOC take
                        // positions 2 and 3.
                        Result.Add(((VtbAccountColumns)Enum.Parse(typeof(VtbAccountColumns), cnt.ToString(CultureInfo.InvariantCulture))).ToString(), GetVtbColumnComment(typeof(VtbAccountColumns), (byte)cnt));
                    }

                    colCount = Enum.GetNames(typeof(VtbCountersColumns)).Length;
                    for (int blockCnt = 0; blockCnt < colCount; blockCnt++)
                    {   // Группа колонок со счетчиками
                        // One counter group, with keys SCHKOD1 through SCHVALTEK1, the same as in
                        // the SberBank case.
                        Result.Add(((VtbCountersColumns)Enum.Parse(typeof(VtbCountersColumns), blockCnt.ToString(CultureInfo.InvariantCulture))).ToString() + 1, GetVtbColumnComment(typeof(VtbCountersColumns), (byte)blockCnt) + 1);
                    }
                    colCount = Enum.GetNames(typeof(VtbServicesColumns)).Length;
                    for (int blockCnt = 0; blockCnt < colCount; blockCnt++)
                    {   // Группа колонок с услугами
                        Result.Add(((VtbServicesColumns)Enum.Parse(typeof(VtbServicesColumns), blockCnt.ToString(CultureInfo.InvariantCulture))).ToString() + 1, GetVtbColumnComment(typeof(VtbServicesColumns), (byte)blockCnt) + 1);
                    }
                    colCount = Enum.GetNames(typeof(VtbSummaryColumns)).Length;
                    for (int cnt = 0; cnt < colCount; cnt++)
                    {   // Группа колонок с информацией об общей сумме оплаты
                        // Summary keys SUMPL, SUMPER and SUMKOM, without a suffix.
                        Result.Add(((VtbSummaryColumns)Enum.Parse(typeof(VtbSummaryColumns), cnt.ToString(CultureInfo.InvariantCulture))).ToString(), GetVtbColumnComment(typeof(VtbSummaryColumns), (byte)cnt));
                    }
                    break;
                // Rnko and RnkoPost share RnkoColumns and give 29 entries keyed IDENT through
                // DATAPR.
                case Rnko:
                case RnkoPost:
                    colCount = Enum.GetNames(typeof(RnkoColumns)).Length;
                    for (int cnt = 0; cnt < colCount; cnt++)
                    {
                        // GetColumnName must have a matching case for every type routed here.
                        // Without one it returns an empty string for each index, and the second
                        // Add would throw on the repeated empty key.
                        Result.Add(GetColumnName(cnt, type), GetRnkoColumnComment(cnt));
                    }
                    break;
                case Post:
                    // Sixteen entries, IDENT through DATAPR.
                    colCount = Enum.GetNames(typeof(PostColumns)).Length;
                    for (int cnt = 0; cnt < colCount; cnt++)
                    {
                        Result.Add(GetColumnName(cnt, type), GetPostColumnComment(cnt));
                    }
                    break;
                case CashBox:
                    // Seven entries, IDENT through DATADOC.
                    colCount = Enum.GetNames(typeof(CashBoxColumns)).Length;
                    for (int cnt = 0; cnt < colCount; cnt++)
                    {
                        Result.Add(GetColumnName(cnt, type), GetCashBoxColumnComment(cnt));
                    }
                    break;
                case PrimBank:
                    // Twenty-eight entries, IDENT through SERVICES.
                    colCount = Enum.GetNames(typeof(PbColumns)).Length;
                    for (int cnt = 0; cnt < colCount; cnt++)
                    {
                        Result.Add(GetColumnName(cnt, type), GetPrimBankColumnComment(cnt));
                    }
                    break;
            }

            // Empty for any type with no case above.
            return Result;
        }

        /// <summary>
        /// Maps a column position to its enum member name, but only for the flat single-table
        /// layouts: SberBankIpu202001, Rnko, RnkoPost, Post, CashBox and PrimBank. Block-based
        /// types such as SberBank and Vtb have no case here and get an empty string.
        /// </summary>
        public static string GetColumnName(int index, string importType)
        {
            // Returned unchanged for any import type that is not listed, null included.
            string Result = "";
            switch (importType)
            {
                case SberBankIpu202001:
                    // An index with no member still parses, and ToString then gives its digits.
                    // For example, index 30 yields the key "30" instead of throwing.
                    Result = ((SbIpuColumns202001)Enum.Parse(typeof (SbIpuColumns202001), index.ToString(CultureInfo.InvariantCulture))).ToString();
                    break;
                case Rnko:
                case RnkoPost:
                    // Rnko and RnkoPost resolve through the same enum, so both give identical
                    // names for each index.
                    Result = ((RnkoColumns)Enum.Parse(typeof (RnkoColumns), index.ToString(CultureInfo.InvariantCulture))).ToString();
                    break;
                case Post:
                    // The same numeric fallback applies for any index past DATAPR at 15.
                    Result = ((PostColumns)Enum.Parse(typeof (PostColumns), index.ToString(CultureInfo.InvariantCulture))).ToString();
                    break;
                case CashBox:
                    // The same numeric fallback applies for any index past DATADOC at 6.
                    Result = ((CashBoxColumns)Enum.Parse(typeof (CashBoxColumns), index.ToString(CultureInfo.InvariantCulture))).ToString();
                    break;
                case PrimBank:
                    // The same numeric fallback applies for any index past SERVICES at 27.
                    Result = ((PbColumns)Enum.Parse(typeof (PbColumns), index.ToString(CultureInfo.InvariantCulture))).ToString();
                    break;
            }
            // A member name, a numeric string for an undefined index, or empty for a type that is
            // not listed.
            return Result;
        }

        /// <summary>
        /// Колонки файла Сбербанка с информацией об оплате (до группы колонок со счетчиками)
        /// </summary>
        public enum SbAccountColumns : int
        {
            /// <summary>
            /// Дата оплаты
            /// </summary>
            DATAPL = 0,
            /// <summary>
            /// Время оплаты
            /// </summary>
            VREMPL = 1,
            /// <summary>
            /// Номер отделения
            /// </summary>
            NOMEROTD = 2,
            /// <summary>
            /// Номер кассира/УС/СБОЛ
            /// </summary>
            NOMERKASS_US_SBOL = 3,
            /// <summary>
            /// Код операции в ЕПС
            /// </summary>
            KODOPER = 4,
            /// <summary>
            /// Лицевой счет
            /// </summary>
            LS = 5,
            /// <summary>
            /// ФИО
            /// </summary>
            FIO = 6,
            /// <summary>
            /// Адрес
            /// </summary>
            ADRES = 7,
            /// <summary>
            /// Период оплаты
            /// </summary>
            PERIOD = 8
        }

        /// <summary>
        /// Колонки файла Сбербанка с информацией об оплате 
        ///  (Изменился формат данных файла с ЕЛС от 11.2020)
        /// </summary>
        public enum Sb202011SummaryColumns : int
        {
            /// <summary>
            /// The first three members match SbSummaryColumns by name and value. GetCollumnNames
            /// therefore produces the same three keys for them in both summary variants.
            /// </summary>
            SUMPL = 0,
            SUMPER = 1,
            SUMKOM = 2,
            /// <summary>
            /// KANAL, UIPGISGKH and DATAOTPRGISGKH, at 3 to 5, exist only in this variant.
            /// GetCberBankColumnComment labels them through its final branch.
            /// </summary>
            KANAL = 3,
            UIPGISGKH = 4,
            DATAOTPRGISGKH = 5,
        }

        /// <summary>
        /// Leading block of the SberBankIpu202005 layout. Its values must stay contiguous from 0,
        /// because GetCollumnNames walks them by count.
        /// </summary>
        public enum SbIpu202005AccountColumns : int
        {
            /// <summary>
            /// Лицевой счет
            /// </summary>
            LS = 0,
            /// <summary>
            /// Дата показаний
            /// </summary>
            DATAPOK = 1,
        }

        /// <summary>
        /// One repeated group of the SberBankIpu202005 layout. The member name SCHID equals
        /// SbIpuIdColumnName, and SCHVAL equals SbIpuValueColumnName.
        /// </summary>
        public enum SbIpu202005CountersColumns : int
        {
            /// <summary>
            /// Тип услуги
            /// </summary>
            SCHTYPE = 0,
            /// <summary>
            /// Код счетчика
            /// </summary>
            SCHID = 1,
            /// <summary>
            /// Показания счетчика
            /// </summary>
            SCHVAL = 2,
        }

        /// <summary>
        /// Flat layout with twelve fixed id/value pairs rather than repeated groups.
        /// GetSbIpuColumnComment202001 has a case for each of its 27 members.
        /// </summary>
        public enum SbIpuColumns202001 : int
        {
            LS = 0,
            DATAPOK = 1,
            SCHID1 = 2,
            SCHVAL1 = 3,
            SCHID2 = 4,
            SCHVAL2 = 5,
            SCHID3 = 6,
            SCHVAL3 = 7,
            SCHID4 = 8,
            SCHVAL4 = 9,
            SCHID5 = 10,
            SCHVAL5 = 11,
            SCHID6 = 12,
            SCHVAL6 = 13,
            SCHID7 = 14,
            SCHVAL7 = 15,
            SCHID8 = 16,
            SCHVAL8 = 17,
            SCHID9 = 18,
            SCHVAL9 = 19,
            SCHID10 = 20,
            SCHVAL10 = 21,
            SCHID11 = 22,
            SCHVAL11 = 23,
            SCHID12 = 24,
            SCHVAL12 = 25,
            /// <summary>
            /// Last column, at 26. A member added after it also needs a case in
            /// GetSbIpuColumnComment202001, or its label is empty.
            /// </summary>
            KANAL = 26
        }

        /// <summary>
        /// Колонки файла Сбербанка с информацией о счетчиках
        /// </summary>
        public enum SbCountersColumns : int
        {
            /// <summary>
            /// Код счетчика
            /// </summary>
            SCHKOD = 0,
            /// <summary>
            /// Имя счетчика
            /// </summary>
            SCHNAME = 1,
            /// <summary>
            /// Предыдущее значение счетчика
            /// </summary>
            SCHVALPRED = 2,
            /// <summary>
            /// Текущее значение счетчика
            /// </summary>
            SCHVALTEK = 3
        }

        /// <summary>
        /// Колонки файла Сбербанка с информацией об услугах
        /// </summary>
        public enum SbServicesColumns : int
        {
            /// <summary>
            /// Код услуги
            /// </summary>
            USLKOD = 0,
            /// <summary>
            /// Имя услуги
            /// </summary>
            USLNAME = 1,
            /// <summary>
            /// Сумма по услуге
            /// </summary>
            USLSUM = 2
        }

        /// <summary>
        /// Колонки файла Сбербанка с информацией об оплате (после услуг)
        /// </summary>
        public enum SbSummaryColumns : int
        {
            /// <summary>
            /// Общая сумма платежа
            /// </summary>
            SUMPL = 0,
            /// <summary>
            /// Общая сумма перевода
            /// </summary>
            SUMPER = 1,
            /// <summary>
            /// Сумма комиссии
            /// </summary>
            SUMKOM = 2
        }

        /// <summary>
        /// Колонки файла ВТБ с информацией об оплате (до группы колонок со счетчиками)
        /// </summary>
        public enum VtbAccountColumns : int
        {
            /// <summary>
            /// Дата оплаты
            /// </summary>
            DATAPL = 0,
            /// <summary>
            /// Время оплаты
            /// </summary>
            VREMPL = 1,
            /// <summary>
            /// Инструмент платежа
            /// </summary>
            INSTRPL = 2,
            /// <summary>
            /// Номер банковского документа
            /// </summary>
            NOMERBANKDOC = 3,
            /// <summary>
            /// Код операции
            /// </summary>
            KODOPER = 4,
            /// <summary>
            /// Лицевой счет
            /// </summary>
            LS = 5,
            /// <summary>
            /// ФИО
            /// </summary>
            FIO = 6,
            /// <summary>
            /// Адрес
            /// </summary>
            ADRES = 7,
            /// <summary>
            /// Период
            /// </summary>
            PERIOD = 8
        }

        /// <summary>
        /// Колонки файла ВТБ с информацией о счетчиках
        /// </summary>
        public enum VtbCountersColumns : int
        {
            /// <summary>
            /// Код счетчика
            /// </summary>
            SCHKOD = 0,
            /// <summary>
            /// Имя счетчика
            /// </summary>
            SCHNAME = 1,
            /// <summary>
            /// Предыдущее значение счетчика
            /// </summary>
            SCHVALPRED = 2,
            /// <summary>
            /// Текущее значение счетчика
            /// </summary>
            SCHVALTEK = 3
        }

        /// <summary>
        /// Колонки файла ВТБ с информацией об услугах
        /// </summary>
        public enum VtbServicesColumns : int
        {
            /// <summary>
            /// Код услуги
            /// </summary>
            USLKOD = 0,
            /// <summary>
            /// Имя услуги
            /// </summary>
            USLNAME = 1,
            /// <summary>
            /// Сумма по услуге
            /// </summary>
            USLSUM = 2
        }

        /// <summary>
        /// Колонки файла ВТБ с информацией об оплате (после услуг)
        /// </summary>
        public enum VtbSummaryColumns : int
        {
            /// <summary>
            /// Общая сумма платежа
            /// </summary>
            SUMPL = 0,
            /// <summary>
            /// Общая сумма перевода
            /// </summary>
            SUMPER = 1,
            /// <summary>
            /// Сумма комиссии
            /// </summary>
            SUMKOM = 2
        }
        /// <summary>
        /// Flat table shared by Rnko and RnkoPost. GetRnkoColumnComment, GetColumnName and
        /// GetCollumnNames all read it by numeric position, so values must stay contiguous from 0.
        /// </summary>
        public enum RnkoColumns : int
        {
            IDENT = 0,
            KODUSL = 1,
            INFO = 2,
            TYPE_USL = 3,
            PERIOD = 4,
            OCENKA = 5,
            SCHNUM1 = 6,
            SCHVAL1 = 7,
            SCHNUM2 = 8,
            SCHVAL2 = 9,
            SCHNUM3 = 10,
            SCHVAL3 = 11,
            SCHNUM4 = 12,
            SCHVAL4 = 13,
            SCHNUM5 = 14,
            SCHVAL5 = 15,
            SCHNUM6 = 16,
            SCHVAL6 = 17,
            /// <summary>
            /// The amounts start right after the sixth counter pair.
            /// </summary>
            SUMPL = 18,
            SUMPENI = 19,
            /// <summary>
            /// Only this table has SUMDUTY; PostColumns and CashBoxColumns do not.
            /// </summary>
            SUMDUTY = 20,
            SUMKOM = 21,
            SUMPR = 22,
            FILIAL = 23,
            KASAP = 24,
            NOMPL = 25,
            DATADOC = 26,
            NOMPR = 27,
            /// <summary>
            /// Last of the 29 members.
            /// </summary>
            DATAPR = 28,
        }

        /// <summary>
        /// Flat table for the Post import type. It shares the leading six columns of RnkoColumns
        /// but has no counters and no SUMDUTY.
        /// </summary>
        public enum PostColumns : int
        {
            IDENT = 0,
            KODUSL = 1,
            INFO = 2,
            TYPE_USL = 3,
            PERIOD = 4,
            OCENKA = 5,
            /// <summary>
            /// SUMPL follows OCENKA directly here, at 6 instead of 18 as in RnkoColumns.
            /// </summary>
            SUMPL = 6,
            SUMPENI = 7,
            SUMKOM = 8,
            SUMPR = 9,
            FILIAL = 10,
            KASAP = 11,
            NOMPL = 12,
            DATADOC = 13,
            NOMPR = 14,
            DATAPR = 15,
        }

        /// <summary>
        /// The smallest flat table, with seven columns, for the CashBox import type.
        /// </summary>
        public enum CashBoxColumns : int
        {
            IDENT = 0,
            KODUSL = 1,
            INFO = 2,
            TYPE_USL = 3,
            PERIOD = 4,
            /// <summary>
            /// There is no OCENKA column here, so SUMPL sits at 5.
            /// </summary>
            SUMPL = 5,
            DATADOC = 6,
        }

        /// <summary>
        /// Колонки файла Примсоцбанка
        /// </summary>
        public enum PbColumns : int
        {
            /// <summary>
            /// Лицевой счет
            /// </summary>
            IDENT = 0,
            /// <summary>
            /// ФИО
            /// </summary>
            INFO = 1,
            /// <summary>
            /// Счетчик 1
            /// </summary>
            SCHNUM1 = 2,
            /// <summary>
            /// Показания счетчика 1
            /// </summary>
            SCHVAL1 = 3,
            /// <summary>
            /// Счетчик 2
            /// </summary>
            SCHNUM2 = 4,
            /// <summary>
            /// Показания счетчика 2
            /// </summary>
            SCHVAL2 = 5,
            /// <summary>
            /// Счетчик 3
            /// </summary>
            SCHNUM3 = 6,
            /// <summary>
            /// Показания счетчика 3
            /// </summary>
            SCHVAL3 = 7,
            /// <summary>
            /// Счетчик 4
            /// </summary>
            SCHNUM4 = 8,
            /// <summary>
            /// Показания счетчика 4
            /// </summary>
            SCHVAL4 = 9,
            /// <summary>
            /// Счетчик 5
            /// </summary>
            SCHNUM5 = 10,
            /// <summary>
            /// Показания счетчика 5
            /// </summary>
            SCHVAL5 = 11,
            /// <summary>
            /// Счетчик 6
            /// </summary>
            SCHNUM6 = 12,
            /// <summary>
            /// Показания счетчика 6
            /// </summary>
            SCHVAL6 = 13,
            /// <summary>
            /// Сумма без пени
            /// </summary>
            SUMMAPL = 14,
            /// <summary>
            /// Сумма пени
            /// </summary>
            SUMMAPENI = 15,
            /// <summary>
            /// Сумма платежа
            /// </summary>
            SUMMA = 16,
            /// <summary>
            /// Сумма комиссии с каждого платежа
            /// </summary>
            SUMKOMPL = 17,
            /// <summary>
            /// Сумма комиссии
            /// </summary>
            SUMKOM = 18,
            /// <summary>
            /// Сумма к перечислению
            /// </summary>
            SUMPR = 19,
            /// <summary>
            /// Номер филиала
            /// </summary>
            FILIAL = 20,
            /// <summary>
            /// Номер кассы, откуда был произведен платеж
            /// </summary>
            KASAP = 21,
            /// <summary>
            /// Номер платежа с филиала в течении дня
            /// </summary>
            NOMPL = 22,
            /// <summary>
            /// Дата приема платежа
            /// </summary>
            DATADOC = 23,
            /// <summary>
            /// Номер платежного поручения
            /// </summary>
            NOMPR = 24,
            /// <summary>
            /// Дата платежного поручения
            /// </summary>
            DATAPR = 25,
            /// <summary>
            /// Оценка деятельности
            /// </summary>
            OCENKA = 26,
            /// <summary>
            /// Типы услуг
            /// </summary>
            SERVICES = 27
        }
    }
}
