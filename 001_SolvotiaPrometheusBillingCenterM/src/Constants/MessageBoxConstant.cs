using System;
using System.Collections.Generic;
using System.Linq;

using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Components;


namespace Solvotia.Prometheus.BillingCenterModule.Constants
{
    /// <summary>
    /// Вывод сообщений пользователю, исходя из ситуации, с которой он столкнулся
    /// </summary>
    public class MessageBoxConstant
    {
        /// <summary>
        /// Объект в сообщениях о начислении по реестру
        /// </summary>
        public const string ChargePrefix = "по реестру";

        /// <summary>
        /// Объект в сообщениях об удалении начислений
        /// </summary>
        public const string DeletePrefix = "начисления";

        /// <summary>
        /// Вывод помощи для пользователя
        /// </summary>
        /// <param name="header">Шапка</param>
        /// <param name="text">Текст</param>
        public static void HelpInformation(string header, string text)
        {
            // The text is used as a format string: each {0} becomes a line break, so any other
            // brace in it throws a FormatException.
            Informant.ShowInformation(header, string.Format(text, Environment.NewLine));
        }

        /// <summary>
        /// Вывод сообщения о том, что невозможно выполнению oперацию, потому что некоторые важные условия не были выполнены. 
        /// </summary>
        /// <param name="header">Краткая характеристика того, что нельзя выполнить</param>
        /// <param name="messages">Детали (список причин) невозможных условий, или список невыполненных обязательных действий для выполнения операции (начнитаем со слова "необходимо", чтобы было понятно что нужно выполнить)</param>
        public static void ValidationAbort(string header, List<string> messages)
        {
            // Throws on a null header; only an empty header falls back to the default caption.
            header = header.Length > 0 ? header : "Операция прервана";
            string strFormat = header + "{0}";
            // Appends each reason followed by a {0} placeholder, so with header "H" and reasons
            // "a", "b" the format becomes "H{0}a{0}b{0}" and each item ends up on its own line.
            strFormat = messages.Aggregate(strFormat, (current, m) => current + (m + "{0}"));
            // Formatting runs twice, so braces inside a header or a message are parsed as
            // placeholders too; a literal "{{0}}" in a reason turns into a line break on the
            // second pass, and any other brace can throw.
            Informant.ShowCancel(header, string.Format(string.Format(strFormat, Environment.NewLine), Environment.NewLine));
        }

        /// <summary>
        /// Текст об том, что значение не существует
        /// </summary>
        /// <param name="val">Детали того, какой объект не существует</param>
        /// <param name="text">Текст</param>
        public static void DoesNotExist(string val, string text)
        {
            // Both values are inserted as arguments, not as the format, so braces in them are
            // shown as typed.
            Informant.ShowCancel("Ошибка", string.Format("{0} не существует. {1}", val, text));
        }

        /// <summary>
        /// Вывод сообщения при подтверждении изменений при редактировании
        /// </summary>
        /// <param name="reason">Причина</param>
        /// <param name="objectName">Имя справочника</param>
        public static bool SaveEditConfirm(string reason, string objectName)
        {
            // Trim is called before the null check, so a null objectName throws; an empty one
            // leaves no extra space before the question mark.
            return Informant.ShowQuestion("Сохранить изменения?", reason + " Вы уверены, что хотите сохранить изменения " + objectName.Trim() + (string.IsNullOrEmpty(objectName) ? "" : " ") + "?")
                == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Подтверждение создания нового объекта
        /// </summary>
        public static bool CreateConfirm(string warning, string objectName)
        {
            // The warning sits on its own line above the question; a null objectName throws on
            // Trim.
            return Informant.ShowQuestion("Создать?",
                warning + Environment.NewLine + " Вы уверены, что хотите создать " + objectName.Trim() + "?")
                == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Подтверждение удаления объекта
        /// </summary>
        public static bool DeleteConfirm()
        {
            // Delegates with an empty text, so the question reads without an object name and
            // without a trailing space.
            return DeleteConfirm("");
        }

        /// <summary>
        /// Подтверждение сохранения выбранного объекта с предварительным удалением исходного объекта
        /// </summary>
        public static bool SaveConfirm(string objectName, string warning)
        {
            // Trim runs before the null check, so a null objectName throws; this asks to confirm deleting
            // the original before saving, and a Yes answer is the only way to get true.
            return Informant.ShowQuestion("Выполнить?", warning + " Вы уверены, что хотите сначала удалить " + objectName.Trim() + (string.IsNullOrEmpty(objectName) ? "" : " ") + "?")
                == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Подтверждение удаления объекта
        /// </summary>
        /// <param name="text">Подтверждаемый текст</param>
        public static bool DeleteConfirm(string text)
        {
            // Trim runs before the null check, so a null text throws; an empty text gives "удалить
            // ?" with no double space.
            return Informant.ShowQuestion("Удалить?", "Вы уверены, что хотите удалить " + text.Trim() + (string.IsNullOrEmpty(text) ? "" : " ") + "?")
                == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Подтверждение загрузки файла
        /// </summary>
        public static bool LoadFileConfirm(string objectName)
        {
            // Any answer other than Yes, including closing the dialog, counts as a refusal.
            return Informant.ShowQuestion("Загрузить?", "Вы уверены, что хотите загрузить " + objectName.Trim() + "?")
                == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Вывод сообщения о неудачной загрузки файла
        /// </summary>
        /// <param name="errorMessage">Сообщение об ошибке</param>
        public static void ImportFileAbort(string errorMessage)
        {
            // The error text starts on a new line under the fixed sentence; a null message leaves
            // only the sentence.
            Informant.ShowCancel("Загрузка прервана", "Загрузка данных из файла прервана.\r\n" + errorMessage);
        }

        /// <summary>
        /// Вывод сообщения об успешне выполненной загрузке файла
        /// </summary>
        public static void ImportFileComplete()
        {
            Informant.ShowApply("Загрузка завершена", "Загрузка данных из файла завершена");
        }

        /// <summary>
        /// Подтверждение выгрузки в файл
        /// </summary>
        public static bool ExportToFileConfirm(string objectName)
        {
            // A null objectName throws on Trim before the dialog opens.
            return Informant.ShowQuestion("Выгрузить?", "Вы уверены, что хотите выгрузить " + objectName.Trim() + "?")
                == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Вывод сообщения об успешне выполненной выгрузке данных в файл
        /// </summary>
        public static void ExportToFileComplete()
        {
            Informant.ShowApply("Выгрузка завершена", "Выгрузка данных успешно завершена.");
        }

        /// <summary>
        /// Вывод сообщения об успешне выполненной выгрузке данных в файл
        /// filePath - полный путь к файлу
        /// </summary>
        public static void ExportToFileComplete(string filePath)
        {
            // The path is quoted as given, without trimming or shortening.
            Informant.ShowApply("Выгрузка завершена", "Выгрузка данных в файл '" + filePath + "' успешно завершена.");
        }

        /// <summary>
        /// Вывод сообщения о неудачной выгрузки данных в файл
        /// </summary>
        /// <param name="errorMessage">Сообщение об ошибке</param>
        public static void ExportToFileAbort(string errorMessage)
        {
            Informant.ShowCancel("Выгрузка прервана", "Выгрузка данных в файл прервана.\r\n" + errorMessage);
        }

        /// <summary>
        /// Подтверждение загрузки данных из БД
        /// </summary>
        public static bool ImportFromDataBaseConfirm(string databaseName, string objectName)
        {
            // Both names are trimmed, so both must be non-null.
            return Informant.ShowQuestion("Загрузить?", "Вы уверены, что хотите загрузить " + objectName.Trim() + " из базы данных " + databaseName.Trim() + "?")
                == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Вывод сообщения о неудачной загрузки данных из БД
        /// </summary>
        /// <param name="errorMessage">Сообщение об ошибке</param>
        public static void ImportFromDataBaseAbort(string databaseName, string errorMessage)
        {
            // The database name is trimmed and must be non-null; the error message may be null.
            Informant.ShowCancel("Загрузка прервана", "Загрузка из базы данных " + databaseName.Trim() + " прервана.\r\n" + errorMessage);
        }

        /// <summary>
        /// Вывод сообщения об успешно выполненной загрузке
        /// </summary>
        public static void ImportFromDataBaseComplete(string databaseName)
        {
            Informant.ShowApply("Загрузка завершена", "Загрузка из базы данных " + databaseName.Trim() + " успешно завершена");
        }

        /// <summary>
        /// Вывод сообщения о неудачной загрузки данных
        /// </summary>
        /// <param name="errorMessage">Сообщение об ошибке</param>
        public static void ImportAbort(string errorMessage)
        {
            Informant.ShowCancel("Загрузка прервана", "Загрузка данных прервана.\r\n" + errorMessage);
        }

        /// <summary>
        /// Вывод сообщения об успешно выполненной загрузке
        /// </summary>
        public static void ImportComplete()
        {
            Informant.ShowApply("Загрузка завершена", "Загрузка данных успешно завершена");
        }

        /// <summary>
        /// Вывод сообщения о неудачной выгрузки данных из БД
        /// </summary>
        /// <param name="errorMessage">Сообщение об ошибке</param>
        public static void ExportFromDataBaseAbort(string errorMessage)
        {
            Informant.ShowCancel("Выгрузка прервана", "Выгрузка данных из базы данных прервана.\r\n" + errorMessage);
        }

        /// <summary>
        /// Вывод сообщения об успешно выполненной выгрузки данных из БД
        /// </summary>
        public static void ExportFromDataBaseComplete()
        {
            Informant.ShowApply("Выгрузка завершена", "Выгрузка данных из базы данных успешно завершена.");
        }

        /// <summary>
        /// Вывод сообщения об ошибке при сохранении
        /// </summary>
        /// <param name="text">Сложный объект</param>
        /// <param name="message">Детали ошибки</param>
        public static void AddAbort(string text, string message)
        {
            // The separating space is added only for a non-empty text, so an empty object name
            // still gives "Сохранение прервано."
            Informant.ShowCancel("Сохранение прервано", "Сохранение " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "прервано. \r\n" + message);
        }

        /// <summary>
        /// Вывод сообщения об успешном сохранении
        /// </summary>
        /// <param name="text">Сложный объект</param>
        public static void AddCompleted(string text)
        {
            Informant.ShowApply("Сохранение завершено", "Сохранение " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "завершено.");
        }

        /// <summary>
        /// Вывод сообщения об успешном сохранении
        /// </summary>
        /// <param name="text">Сложный объект</param>
        /// <param name="message">Детали</param>
        public static void AddCompleted(string text, string message)
        {
            // The details go on a separate line, even when they are empty.
            Informant.ShowApply("Сохранение завершено", "Сохранение " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "завершено." + "\r\n" + message);
        }


        /// <summary>
        /// Вывод сообщения об ошибке при удалении
        /// </summary>
        /// <param name="text">Сложный объект</param>
        /// <param name="message">Детали ошибки</param>
        public static void DeleteAbort(string text, string message)
        {
            // Same spacing rule as the other completion messages: no space is added for an empty
            // text.
            Informant.ShowCancel("Удаление прервано", "Удаление " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "прервано.\r\n" + message);
        }

        /// <summary>
        /// Вывод сообщения об успешном удалении
        /// </summary>
        /// <param name="text">Сложный объект</param>
        public static void DeleteCompleted(string text)
        {
            Informant.ShowApply("Удаление завершено", "Удаление " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "завершено.");
        }

        /// <summary>
        /// Вывод сообщения о том, что нужно обратиться к системному администратору
        /// </summary>
        /// <param name="text">Сложный объект</param>
        public static void ContactYourAdministratorMessage(string text)
        {
            Informant.ShowWarning("Ошибка", text + "\r\nПожалуйста, обратитесь к системному администратору.");
        }

        /// <summary>
        /// Вывод сообщения об ошибке при начислении
        /// </summary>
        /// <param name="text">Сложный объект</param>
        /// <param name="message">Детали ошибки</param>
        public static void ChargeAbort(string text, string message)
        {
            // The details follow on a new line; the "прервано. " text keeps a trailing space
            // before the break.
            Informant.ShowCancel("Начисление прервано", "Начисление " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "прервано. \r\n" + message);
        }
        /// <summary>
        /// Вывод сообщения об успешном Начислении
        /// </summary>
        /// <param name="text">Сложный объект</param>
        public static void ChargeCompleted(string text, string comment)
        {
            Informant.ShowApply("Начисление завершено", "Начисление " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "завершено." + "\r\n" + comment);
        }

        public static bool ChangesWillBeIrreversibleWarning(string text)
        {
            // Only this question uses the warning dialog type; true means only that Yes was
            // pressed.
            return Informant.ShowQuestion("Внимание!", string.Format("ВНИМАНИЕ!! Ваши действия необратимо повлияют на {0}!! Вы уверены?!!", text), DialogType.Warning) == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Подтверждение закрытия услуги
        /// </summary>
        /// <param name="text">Подтверждаемый текст</param>
        public static bool CloseServiceConfirm(string text)
        {
            // Trim runs before the null check, so null throws and empty text drops the space.
            return Informant.ShowQuestion("Закрыть?", "Вы уверены, что хотите закрыть " + text.Trim() + (string.IsNullOrEmpty(text) ? "" : " ") + "?")
                == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Подтверждение закрытия объекта
        /// </summary>
        /// <param name="text">Подтверждаемый текст</param>
        /// <param name="foundation">Основание закрытия</param>
        public static bool CloseObjectConfirm(string text, string foundation)
        {
            // The foundation is placed in front of the question as given, without trimming.
            return Informant.ShowQuestion("Закрыть?", foundation + " Вы уверены, что хотите закрыть " + text.Trim() + (string.IsNullOrEmpty(text) ? "" : " ") + "?")
                == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Вывод сообщения об успешном закрытии объекта
        /// </summary>
        /// <param name="text">Подтверждаемый текст</param>
        /// <param name="comment">Дополнительные данные</param>
        public static void CloseObjectCompleted(string text, string comment)
        {
            Informant.ShowApply("Закрытие завершено", "Закрытие " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "завершено." + "\r\n" + comment);
        }

        public static void CloseObjectAbort(string text, string comment)
        {
            Informant.ShowCancel("Закрытие прервано", "Закрытие " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "прервано." + "\r\n" + comment);
        }

        /// <summary>
        /// Подтверждение смены общего статуса
        /// </summary>
        public static bool ChangeConfirm(string changeText1, string changeText2)
        {
            // Each value goes on its own line: "Вы действительно хотите сменить:\nA на\nB?".
            return Informant.ShowQuestion("Сменить?", string.Format("Вы действительно хотите сменить:{0}{1} на{0}{2}?", Environment.NewLine, changeText1, changeText2))
                == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Вывод сообщения об успешной смене
        /// </summary>
        public static void ChangeCompleted(string text)
        {
            Informant.ShowApply("Смена выполнена", "Смена " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "успешно выполнена.");
        }

        /// <summary>
        /// Вывод сообщения о прерванной смене
        /// </summary>
        public static void ChangeAbort(string text, string message)
        {
            Informant.ShowCancel("Смена прервана", "Смена " + text + (string.IsNullOrEmpty(text) ? "" : " ") + "прервана. \r\n" + message);
        }

        /// <summary>
        /// Вывод сообщения о результате создания периодов по интерактивным ОДПУ
        /// </summary>
        /// <param name="createPeriodResult">Детали результата</param>
        public static void PeriodCreateResult(string createPeriodResult, bool ok)
        {
            // A successful result is shown as information; a failure shows a warning that has only
            // a Close button.
            if (ok == true)
            { Informant.ShowInformation("Периоды по интерактивным ОДПУ", createPeriodResult); }
            else
            { Informant.ShowWarning("Периоды по интерактивным ОДПУ", createPeriodResult, ButtonsSet.Close); }
        }

        public static void CounterRegistrationErrorOnDelete(string message)
        {
            Informant.ShowCancel("Ошибка при удалении показания счетчика.", message);
        }

        public static bool ChangeCounterRegistrationConfirm(string text, bool isAdd)
        {
            // The caption, the verb and the noun all switch on isAdd, so both branches must be
            // kept in step; the text comes directly before the fixed sentence with no separator.
            return Informant.ShowQuestion(isAdd ? "Добавить" : "Удалить показание и переначислить дом?",
                text +
                "По указанному адресу были выполнены начисления. Поэтому " + (isAdd ? "добавление" : "удаление") + "  показания может изменить начисление." + "\r\n\n" +
                "Вы уверены, что хотите " + (isAdd ? "добавить" : "удалить") + " показание и автоматически переначислить дом?")
                == System.Windows.Forms.DialogResult.Yes;
        }


        public static bool OperationExecuteConfirm(string operation)
        {
            return Informant.ShowQuestion("Подтвердите выполнение операции", "Вы действительно хотите выполнить операцию " + operation + "?")
                == System.Windows.Forms.DialogResult.Yes;
        }

        public static void OperationExecuteCompleted(string operation)
        {
            Informant.ShowApply("Операция выполнена", "Операция " + operation + " успешно выполнена");
        }

        public static void OperationExecuteAbort(string operation, string error)
        {
            // The error block, set off by a blank line, is added only when an error is given;
            // otherwise the message ends without a period.
            Informant.ShowCancel("Операция прервана", "Выполнение " + operation + " прервано" + (!string.IsNullOrEmpty(error) ? ".\r\n\r\n" + error : String.Empty));
        }
    }
}
