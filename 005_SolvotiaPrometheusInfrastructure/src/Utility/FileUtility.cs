/*
 * Checks whether a file can be written into a folder by creating and deleting a probe file. It
 * returns an empty string on success or a Russian message for the user on failure.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Utility
{
    using System;
    using System.IO;

    /// <summary>
    /// Утилитарный класс для работы с файлами
    /// </summary>
    public static class FileUtility
    {
        /// <summary>
        /// Проверить возможность записи в папку
        /// </summary>
        /// <param name="exportDirectoryPath">Путь к папке</param>
        public static string IsFileExportIntoDirectoryPossible(string exportDirectoryPath)
        {
            try
            {
                // The path is joined to "f.txt" without a separator, so it must end with one:
                // "out\" probes "out\f.txt", while "out" would probe "outf.txt". An existing f.txt
                // there is truncated and then deleted.
                var filename = exportDirectoryPath + "f.txt";
                
                File.Create(filename).Close();
                File.Delete(filename);
            }
            catch (Exception ex)
            {
                // A missing folder, a path that is too long and denied access each get their own
                // message; any other exception gets a general one.
                if (ex is DirectoryNotFoundException)
                    return "Указанной для выгрузки папки не существует";

                if (ex is PathTooLongException)
                    return "Путь сохранения файла превышает\r\nмаксимально допустимую длину";

                if (ex is UnauthorizedAccessException)
                    return "У Вас недостаточно прав доступа\r\nдля записи файла в выбранную папку";

                return "Запись файла в выбранную папку невозможна\r\nпо неизвестной причине. Обратитесь к своему\r\nсистемному администратору";
            }
            return "";
            
        }
    }
}
