/*
 * Holds the display strings and small filter types used by list and combo-box selections, plus a
 * helper that opens bundled user manuals. UserManual keeps document file names that OpenUserManual
 * resolves under Resources\Manuals next to the executable. Each filter class turns a code string
 * into the Russian caption its ToString returns, and keeps a search value for queries.
 * FilterCounter and RatingConst instead turn a caption back into a number. All constants are
 * public static fields that are not readonly, so any assignment changes what every later instance
 * and comparison sees.
 */
using System;
using System.Diagnostics;
using System.IO;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    /// <summary>
    /// File names only, without folders; OpenUserManual adds the Resources\Manuals folder of the
    /// application base directory, so each name must match a file shipped there exactly, including
    /// its extension.
    /// </summary>
    public class UserManual
    {
        // Начисление и перерасчет
        public static string ManualNameForPenaltyCharge = "Инструкция - начисление пени.docx";
        public static string ManualNameForCharge = "Инструкция - начисление.docx";
        public static string ManualNameForPhysicalPersonView1С = "Инструкция - работа с списком сотрудников КГУП.docx";
        public static string ManualNameForObtainSubsidyView = "Инструкция - обмен информацией о гражданах, получающих субсидию.docx";
        public static string ManualNameForDeptWarningsView = "Инструкция - печать предупреждений о ДЗ.docx";
        public static string ManualNameForBillSettingsView = "Инструкция - работа с настройками отчетов.docx";
        public static string ManualNameForDocumentsView = "Инструкция - работа с документами.docx";
        public static string ManualNameForTriggerServiceView = "Инструкция - массовое сезонное выключение и включение услуг.docx";
        public static string ManualNameForCounterInstallationView = "Инструкция - работа с услугой Установка ОДПУ.docx";
        public static string ManualNameForCalculation4openHeatView = "Инструкция по алгоритму расчета.docx";
        public static string ManualNameForCollectorAgencyContractPeriodView = "Инструкция - работа по коллекторскому агенству.docx";
        public static string ManualNameForGroupCounterView = "Инструкция - работа с групповыми счетчиками.docx";
        public static string ManualNameForAccountDebtorInventory = "Инструкция - работа по инвентаризации расчетов.docx";
        public static string ManualNameForDebitContractView = "Инструкция - работа с соглашениями о рассрочке платежей.docx";
        public static string ManualNameForRecalculationAncientYear = "Алгоритм работы с перерасчетами прошлых лет.docx";
        public static string ManualExchange1CServiceAndCompanyObject = "Алгоритм работы при обмене данными с 1С.docx";
        public static string ManualImportRegsitration = "Инструкция - импорт показаний счетчиков.docx";
        public static string ManualAddCounter4Act = "Алгоритм работы создания счетчика по Акту.docx";
        public static string ManualAddPaymentAct = "Алгоритм работы создания Оплат.docx";

        // Юрист
        public static string ManualNameForReportSuitWorkInfo = "Юрист - Отчет о исковой работе.pdf";
        public static string ManualNameForReportPaymentsBySanctionType = "Юрист - Отчёт факсограмма 37.pdf";
        public static string ManualNameForDebtorsView = "Юрист - Список дебеторов.pdf";
        public static string ManualNameForBatchPleaView = "Юрист - Массовая печать исков.pdf";
        public static string ManualNameForCombiningIndividualDataView = "Юрист - Объединение данных физлиц.pdf";
        public static string ManualWriteoffDocument = "Юрист - Реестры на списание.docx";
        public static string ManualDebtWriteoff = "Юрист - Списание дебиторской задолженности.docx";
        public static string ManualExecDocVerification = "Юрист – Сверка исполнительных производств ОСП.pdf";
        public static string ManualRefundView = "Описание - Форма возврата оплаты.pdf";
        public static string ManualEnforcementProceedingsRegister = "Описание Юрист – Печать заявлений о возбуждении исполнительного производства.pdf";

        public static string ManualAnalysisOfAccountsReceivable = "Юрист - Анализ дебеторской задолженности.pdf";


        // Администратор
        public static string ManualNameForAdminUsersView = "Администратор - Пользователи.pdf";

        /// <summary>
        /// Opens the named manual in whatever program the system uses for its extension, or tells
        /// the user why it could not. Errors from building the path or starting the process are
        /// caught and shown, so callers get no exception from those steps.
        /// </summary>
        public static void OpenUserManual(string manualName)
        {
            try
            {
                // The path is built from the folder of the executable, so the lookup does not depend
                // on the process working directory.
                var fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Manuals", manualName);
                if (File.Exists(fileName))
                {
                    // The document path itself is passed, not a program, so opening relies on the
                    // shell picking the viewer for .docx or .pdf.
                    Process.Start(fileName);
                }
                else
                {
                    // A missing file is a warning naming only the manual, not the full path that
                    // was checked.
                    Informant.ShowWarning(string.Format("Файла '{0}' не существует.", manualName), ButtonsSet.OK);
                }
            }
            catch (Exception ex)
            {
                // Access errors get their own message with the folder to fix. TrimEnd removes the
                // trailing backslash so it is not doubled: a base of C:\App\ gives
                // C:\App\Resources\Manuals\.
                if (ex is UnauthorizedAccessException)
                {
                    Informant.ShowWarning($"Недостаточно прав доступа к файлу {manualName} по пути {string.Format("{0}\\Resources\\Manuals\\", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\'))}!{Environment.NewLine}Обратитесь к системному администратору для урегулирования прав доступа по данному пути.", ButtonsSet.OK);
                    return;
                }

                // Any other failure, such as no program registered for the extension, goes to the
                // generic error display.
                Informant.ShowError(ex);
            }

        }
    }

    /// <summary>
    /// Класс описывает стандартную рейтинговую шкалу
    /// о - без рейтинга, с - стандартная, н - не стандартная, в - высокая
    /// </summary>
    public class RatingConst
    {
        /// <summary>
        /// Single-letter rating codes; FindIndexInList and the default constructor compare against
        /// these exact strings.
        /// </summary>
        public static string Rating_O = "О";
        public static string Rating_C = "С";
        public static string Rating_H = "Н";
        public static string Rating_B = "В";
        /// <summary>
        /// Поиск по строкоые представлени8ю
        /// </summary>
        public static int FindIndexInList(string raiting)
        {
            // Starts at 0, so Rating_O, null, a lowercase letter or any unknown string all give
            // index 0. The comparison is exact and case-sensitive: Rating_C gives 1, Rating_H
            // gives 2 and Rating_B gives 3, matching the order О, С, Н, В.
            var findIndex = 0;
            if (raiting == Rating_C)
            {
                findIndex = 1;
            }
            else if (raiting == Rating_H)
            {
                findIndex = 2;
            }
            else if (raiting == Rating_B)
            {
                findIndex = 3;
            }
            return findIndex;
        }

        /// <summary>
        /// Empty title and Rating_O as description, so a default item displays as the no-rating
        /// letter.
        /// </summary>
        public RatingConst()
        {
            Title = "";
            Description = Rating_O;
        }

        /// <summary>
        /// Values are stored as given, with no check against the rating constants.
        /// </summary>
        public RatingConst(string type, string description)
        {
            Title = type;
            Description = description;
        }
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Display uses Description, not Title, so list controls show the rating letter or text
        /// passed as the description.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }


    /// <summary>
    /// Класс описывает стандартный фильтр для категории 
    /// </summary>
    public class GovernmentFilter
    {
        public static string AllTypes = "all";
        public static string IsGovernment = "government";
        public static string NotGovernment = "not_government";
        public static string AllTypesRus = "Все";
        public static string IsGovernmentRus = "Да";
        public static string NotGovernmentRus = "Нет";

        /// <summary>
        /// Defaults to the all case by chaining to the main constructor with AllTypes.
        /// </summary>
        public GovernmentFilter()
            : this(AllTypes)
        {
        }

        /// <summary>
        /// Only the two exact codes are recognised; AllTypes, null or any other string falls to the
        /// final branch. Example: "government" gives title Да and search code 1; "xyz" gives Все
        /// and -1.
        /// </summary>
        public GovernmentFilter(string type)
        {
            // Есть случаи когда и AllTypes example - null
            if (type == IsGovernment)
            {
                Title = IsGovernmentRus;
                CodeForSearch = 1;
            }
            else if (type == NotGovernment)
            {
                Title = NotGovernmentRus;
                CodeForSearch = 0;
            }
            else
            {
                Title = AllTypesRus;
                // -1 marks the all case, separate from the 1 and 0 used for the two real choices.
                CodeForSearch = -1;
            }
        }

        public string Title { get; set; }
        public int CodeForSearch { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// Класс описывает стандартный фильтр для категории 
    /// </summary>
    public class PhysicalFilter
    {
        public static string AllTypes = "all";
        public static string OnlyPhysical = "physical";
        public static string OnlyJuridical = "juridical";
        public static string AllTypesRus = "Все лицевые";
        public static string OnlyPhysicalRus = "Только физические лица";
        public static string OnlyJuridicalRus = "Только юридические лица";

        public PhysicalFilter()
            : this(AllTypes)
        {
        }

        /// <summary>
        /// Only the caption is chosen here; the search value is the input code itself.
        /// </summary>
        public PhysicalFilter(string type)
        {
            // Есть случаи когда и AllTypes example - null
            if (type == OnlyPhysical)
            {
                Title = OnlyPhysicalRus;
            }
            else if (type == OnlyJuridical)
            {
                Title = OnlyJuridicalRus;
            }
            else
            {
                Title = AllTypesRus;
            }
            
            // The raw input is kept, unlike GovernmentFilter which normalises it. "xyz" is titled
            // Все лицевые but searches with "xyz", and null stays null.
            CodeForSearch = type;
        }

        public string Title { get; set; }
        public string CodeForSearch { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// Класс описывает фильтр отбора по Повышающему коэффиценту
    /// </summary>
    public class IncreasingFactorFilter
    {
        public static string All = "all";
        public static string Yes = "yes";
        public static string No = "no";
        public static string AllRus = "Все";
        public static string YesRus = "Да";
        public static string NoRus = "Нет";


        public IncreasingFactorFilter()
            : this(All)
        {
        }

        /// <summary>
        /// Same scheme as PhysicalFilter: yes and no get their own captions, everything else is
        /// captioned Все.
        /// </summary>
        public IncreasingFactorFilter(string type)
        {
            if (type == Yes)
            {
                Title = YesRus;
            }
            else if (type == No)
            {
                Title = NoRus;
            }
            else
            {
                Title = AllRus;
            }
            
            // The untouched input string is the search value, so an unknown code reaches the query
            // as it is.
            CodeForSearch = type;
        }

        public string Title { get; set; }
        public string CodeForSearch { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }

    public class IsDidWriteoffFilter
    {
        public static string All = "all";
        public static string Yes = "yes";
        public static string No = "no";
        /// <summary>
        /// Captions are copied from Base once, when this type is first initialised; later changes
        /// to Base values do not reach these fields.
        /// </summary>
        public static string AllRus = Base.RusNameAll;
        public static string YesRus = Base.RusNameYes;
        public static string NoRus = Base.RusNameNo;


        public IsDidWriteoffFilter()
            : this(All)
        {
        }

        public IsDidWriteoffFilter(string type)
        {
            if (type == Yes)
            {
                Title = YesRus;
            }
            else if (type == No)
            {
                Title = NoRus;
            }
            else
            {
                Title = AllRus;
            }

            // As in the other string filters, the input code is kept as the search value even when
            // the caption fell back to the all case.
            CodeForSearch = type;
        }

        public string Title { get; set; }
        public string CodeForSearch { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// класс реализующий фильтра отбора вывода квитанции
    /// </summary>
    public class OrmMarkFilter 
    {
        /// <summary>
        /// Values are set explicitly from 1 to 3, so a code of 0 matches none of the members.
        /// </summary>
        public enum OrmMarkEnum
        {
            WithOutOmrOnePage = 1,
            WithOutOmrTwoPages = 2,
            WithOmrTwoPages = 3
        }

        /// <summary>
        /// Explanatory text for the OMR choice; the constructor does not use it.
        /// </summary>
        public static string DesctiptionType =
            "OMR метка - обычно темная сплошная линия, которая расположена перпендикулярно направлению движения бумаги.\r\n\t OMR метка, позволяет вкладывать разное количество листов в один конверт.";
        public static string WithOutOmrOnePage = "Без OMR меток, 1-сторонняя печать";
        public static string WithOutOmrTwoPages = "Без OMR меток, 2-сторонняя печать";
        public static string WithOmrTwoPages = "Добавлять OMR метки, 2-сторонняя печать";
        
        /// <summary>
        /// There is no default constructor, so a caption must be given. The caption becomes the
        /// title as it is, and the code is derived from it.
        /// </summary>
        public OrmMarkFilter(string type)
        {
            Title = type;
            // Only the two exact captions without OMR are checked; any other text, including null,
            // maps to WithOmrTwoPages.
            if (type == WithOutOmrOnePage)
            {
                CodeForSearch = OrmMarkEnum.WithOutOmrOnePage;
            }
            else if (type == WithOutOmrTwoPages)
            {
                CodeForSearch = OrmMarkEnum.WithOutOmrTwoPages;
            }
            else
            {
                CodeForSearch = OrmMarkEnum.WithOmrTwoPages;
            }
        }

        public string Title { get; set; }
        public OrmMarkEnum CodeForSearch { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// Each string here is both the caption shown and the value callers compare against, so
    /// changing the text changes matching as well.
    /// </summary>
    public static class FilterDebitContractStatus
    {
        public static string ExistOpened = "Есть действующие";
        public static string NotExistOpened = "Нет действующих";
        public static string All = "Все";
    }

    public static class FilterAccountStatus
    {
        public static string AccountOpened = "Открытые лс";
        public static string AccountClosed = "Закрытые лс";
        public static string AccountAll = "Все";
    }

    public static class FilterSendWay
    {
        public static string SendOnPaper = "Бумажный";
        public static string SendByEmail = "Электронный";
        public static string SendWayAll = "Все";
    }

    public static class FilterCounter
    {        
        public static string NotExist = "Нет счетчика(ов)";
        public static string Exist = "Существует счетчик(и)";
        public static string All = "Все";

        /// <summary>
        /// Maps a caption to a query code: NotExist gives 0, Exist gives 1 and All gives -1.
        /// Comparison is exact, so null or any other text returns 0, the same as NotExist. Example:
        /// "Все" returns -1, "все" returns 0.
        /// </summary>
        public static int GetCodeForQuery(string val)
        {
            if (val == NotExist)
            {
                return 0;
            }
            if (val == Exist)
            {
                return 1;
            }
            if (val == All)
            {
                return -1;
            }
            return 0;
            
        }
    }

  
}
