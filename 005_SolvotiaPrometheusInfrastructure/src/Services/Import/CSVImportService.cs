/*
 * Turns import files into lists of CSVFileRow objects, each holding a dictionary of named
 * CSVFieldData values with empty error messages, ready for later processing. InitImport prepares
 * the working directories and wraps each existing path in an ImportCSVFile, and then one of the
 * Parse methods reads a file line by line, or cell by cell for Excel. Every text parser works the
 * same way: pick an encoding, split each line, name each field, number the row from zero, and
 * refresh a UI label while pumping the message loop. Any failure is held until the reader or Excel
 * instance is released and is then rethrown, so no partial list is returned.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services.Import
{
  using System;
  using System.Collections.Generic;
  using System.Configuration;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using System.Text;
  using System.Windows.Forms;

  using Interface.BusinessEntities.Import.CSV;
  using Interface.Constants;
  using Interface.Services.Import;

  using Microsoft.Practices.CompositeUI;

  using System.Globalization;

  /// <summary>
  /// Сервис импорта CSV-файлов.
  /// </summary>
  public sealed class CSVImportService : ICSVImportService
  {
    /// <summary>
    /// Format for the progress label: {0} is the file name without its directory, {1} is the number
    /// of rows read so far, which is one more than the last row's zero-based Number.
    /// </summary>
    private const string ReadRowsStatisticsText = "Файл \"{0}\". Прочитано строк: {1}";

    /// <summary>
    /// Сервис для определения кодировки входного текстового файла.
    /// </summary>
    [ServiceDependency]
    public ITextEncodingService TextEncodingService { get; set; }

    /// <summary>
    /// Начать процес импорта CSV-файлов.
    /// </summary>
    /// <param name="files">Файлы.</param>
    /// <param name="importDir">Рабочий каталог загрузки.</param>
    /// <param name="archDir">Рабочий каталог архива.</param>
    public List<ImportCSVFile> InitImport(string[] files, string importDir, string archDir)
    {
      // Both directories are created before any file is checked, so they exist even if a later
      // file is missing and the method throws. Neither path is used again in this method.
      if (!Directory.Exists(importDir))
      {
        Directory.CreateDirectory(importDir);
      }

      if (!Directory.Exists(archDir))
      {
        Directory.CreateDirectory(archDir);
      }

      var importFiles = new List<ImportCSVFile>();

      // Files are checked in order, and the first missing one aborts the whole call with an
      // IOException, so no list is returned. Duplicate paths are kept as separate entries.
      foreach (var file in files)
      {
        if (!File.Exists(file))
        {
          throw new IOException("Файл " + file + " не найден.");
        }

        // IsNameCorrect starts false for every file, and nothing in this class sets it to true.
        importFiles.Add(new ImportCSVFile
          {
            Name = file,
            IsNameCorrect = false
          });
      }

      return importFiles;
    }

    /// <summary>
    /// Разбор строк CSV-файла.
    /// </summary>
    /// <param name="importFile">Обрабатываемый файл.</param>
    /// <param name="importFileType">Тип импорта.</param>
    /// <param name="statisticsLabel">Статистика.</param>
    /// <returns>Коллекция строк из файла со значениями полей и сообщениями об ошибках, если они есть.</returns>
    public List<CSVFileRow> ParseFile(ImportCSVFile importFile, string importFileType, Label statisticsLabel)
    {
      var result = new List<CSVFileRow>();

      Exception exception = null;
      // The encoding name comes from the ImportFileEncoding app setting and is resolved by
      // TextEncodingService. The same lookup is repeated in the other text parsers except
      // ParseImportFileForVtb, which always reads UTF-8.
      var encodingRow = ConfigurationManager.AppSettings.Get("ImportFileEncoding");
      var encoding = this.TextEncodingService.GetEncodingFromName(encodingRow);

      StreamReader streamReader = null;
      try
      {
        // The reader is opened inside try, so a missing or locked file is caught below. The reader
        // then stays null, and the exception is rethrown after the finally block.
        streamReader = new StreamReader(importFile.Name, encoding);
        string row = string.Empty;
        int rowCount = 0;

        while ((row = streamReader.ReadLine()) != null)
        {
          // The first blank or whitespace-only line ends reading, so no line after it is parsed at
          // all, even if it holds data.
          if (row.Trim() == "")
          {
            break;
          }

          var csvRow = new CSVFileRow { Fields = new Dictionary<string, CSVFieldData>() };
          // For this import type a dummy first column is prepended. This shifts every real column
          // one place right, so the file's first value lands at index 1 (PaymentDate) and BankCode
          // gets the constant 123. For example "a;b" becomes "123;a;b".
          if (importFileType == "Импорт реестров Феникс")
            row = "123;" + row;

          // This is a plain split on semicolons, so a quoted value containing ';' is broken apart.
          // A line with fewer than eleven fields yields fewer dictionary keys, and fields past
          // index 10 are ignored because the switch has no case for them.
          string[] rowFields = row.Split(';');
          for (int i = 0; i < rowFields.Length; i++)
          {
            switch (i)
            {
              case 0:
                {
                  // Column 0 is stored under OnlineClosetTransactionId for this import type and
                  // under BankCode for all others; its value is cleaned the same way in both
                  // cases.
                  if (importFileType == "Онлайн кабинет")
                  {
                    CSVFieldData fieldData0 = new CSVFieldData
                    {
                      Value = rowFields[0].Trim('"').Trim(),
                      ErrorMessage = string.Empty
                    };
                    csvRow.Fields.Add("OnlineClosetTransactionId", fieldData0);
                  }
                  else
                  {
                    CSVFieldData fieldData0 = new CSVFieldData
                    {
                      Value = rowFields[0].Trim('"').Trim(),
                      ErrorMessage = string.Empty
                    };
                    csvRow.Fields.Add("BankCode", fieldData0);
                  }

                  break;
                }

              case 1:
                {
                  var fieldData1 = new CSVFieldData
                  {
                    Value = rowFields[1].Trim('"').Trim(),
                    ErrorMessage = string.Empty
                  };
                  csvRow.Fields.Add("PaymentDate", fieldData1);
                  break;
                }

              case 2:
                {
                  var fieldData2 = new CSVFieldData
                  {
                    Value = rowFields[2].Trim('"').Trim(),
                    ErrorMessage = string.Empty
                  };
                  csvRow.Fields.Add("TRName", fieldData2);
                  break;
                }

              case 3:
                {
                  var fieldData3 = new CSVFieldData
                  {
                    Value = rowFields[3].Trim('"').Trim(),
                    ErrorMessage = string.Empty
                  };
                  csvRow.Fields.Add("AccountNumber", fieldData3);
                  break;
                }

              case 4:
                {
                  var fieldData4 = new CSVFieldData { Value = rowFields[4].Trim('"').Trim(), ErrorMessage = string.Empty };
                  csvRow.Fields.Add("Address", fieldData4);
                  break;
                }

              case 5:
                {
                  // Unlike the other fields, FIO only has its quotes removed and is not trimmed.
                  // For example "\"A B \"" becomes "A B " and keeps the trailing space, and a
                  // value with spaces outside its quotes keeps both the spaces and the quotes.
                  var fieldData5 = new CSVFieldData
                  {
                    Value = rowFields[5].Trim('"'),
                    ErrorMessage = string.Empty
                  };
                  csvRow.Fields.Add("FIO", fieldData5);
                  break;
                }

              case 6:
                {
                  // ServiceId is upper-cased before its quotes and spaces are trimmed, so
                  // "\"ab1\"" becomes "AB1".
                  var fieldData6 = new CSVFieldData
                  {
                    Value = rowFields[6].ToUpper().Trim('"').Trim(),
                    ErrorMessage = string.Empty
                  };
                  csvRow.Fields.Add("ServiceId", fieldData6);
                  break;
                }

              case 7:
                {
                  var fieldData7 = new CSVFieldData
                  {
                    Value = rowFields[7].Trim('"').Trim(),
                    ErrorMessage = string.Empty
                  };
                  csvRow.Fields.Add("BillMonth", fieldData7);
                  break;
                }

              case 8:
                {
                  // All spaces are removed before trimming, so a grouped amount such as "1 234,50"
                  // becomes "1234,50". PenyValue below is cleaned the same way.
                  var fieldData8 = new CSVFieldData
                  {
                    Value = rowFields[8].Replace(" ", "").Trim('"').Trim(),
                    ErrorMessage = string.Empty
                  };
                  csvRow.Fields.Add("PaymentValue", fieldData8);
                  break;
                }

              case 9:
                {
                  var fieldData9 = new CSVFieldData
                  {
                    Value = rowFields[9].Replace(" ", "").Trim('"').Trim(),
                    ErrorMessage = string.Empty
                  };
                  csvRow.Fields.Add("PenyValue", fieldData9);
                  break;
                }

              case 10:
                {
                  var fieldData10 = new CSVFieldData
                  {
                    Value = rowFields[10].Trim('"').Trim(),
                    ErrorMessage = string.Empty
                  };
                  csvRow.Fields.Add("RegNote", fieldData10);
                  break;
                }
            }
          }

          // This method does no validation, so every row starts marked correct and not imported.
          csvRow.IsCorrect = true;
          // Number is zero-based, while rowCount after the increment is the count shown on the
          // label.
          csvRow.Number = rowCount;
          csvRow.IsSuccessfullyImported = false;

          result.Add(csvRow);
          rowCount++;

          // The label is updated and the message loop pumped once per row. The method must
          // therefore run on the UI thread that owns the label. DoEvents keeps the window
          // responsive, but it also lets other UI events run while parsing is still in progress.
          statisticsLabel.Text = string.Format(ReadRowsStatisticsText, new FileInfo(importFile.Name).Name, rowCount);
          Application.DoEvents();
        }
      }
      catch (Exception ex)
      {
        // The exception is kept rather than thrown so that the reader is closed first. Rows
        // collected so far are discarded when it is rethrown below.
        exception = ex;
      }
      finally
      {
        if (streamReader != null)
        {
          streamReader.Close();
        }
      }

      if (exception != null)
      {
        throw exception;
      }

      return result;
    }

    /// <summary>
    /// Разбор строк CSV-файла для импорта Сбербанка
    /// </summary>
    /// <param name="importFile">Обрабатываемый файл</param>
    /// <param name="statisticsLabel">Статистика</param>
    /// <returns>Коллекция строк из файла со значениями полей и сообщениями об ошибках если они есть</returns>
    public List<CSVFileRow> ParseImportFileForSberBank(ImportCSVFile importFile, bool isFormat202011, Label statisticsLabel)
    {
      var result = new List<CSVFileRow>();

      Exception exception = null;
      StreamReader streamReader = null;
      var encodingRow = ConfigurationManager.AppSettings.Get("ImportFileEncoding");
      var encoding = this.TextEncodingService.GetEncodingFromName(encodingRow);

      try
      {
        streamReader = new StreamReader(importFile.Name, encoding);
        string row;
        int rowCount = 0;

        while ((row = streamReader.ReadLine()) != null)
        {
          // Reading ends at the first blank line or at the first line that starts with '=' after
          // trimming. Later lines are not read.
          if (row.Trim() == string.Empty || row.Trim().StartsWith("="))
            break;

          var fields = row.Split(';');
          // A row is cut into consecutive blocks. First comes a fixed-width account block, then up
          // to 14 counter groups and up to 20 service groups, each of which can end early at a
          // "[!]" marker. Next comes a summary block, and whatever is left over becomes error
          // columns.
          int countersColumnsCount = Enum.GetNames(typeof(ImportFileType.SbCountersColumns)).Length;
          // For example, with 3 counter columns the limit is 42 fields, that is 14 groups of 3.
          int countersColumnsCountMax = 14 * countersColumnsCount;
          int servicesColumnsCount = Enum.GetNames(typeof(ImportFileType.SbServicesColumns)).Length;
          int servicesColumnsCountMax = 20 * servicesColumnsCount;
          var accountBlockFields = fields.Take(Enum.GetNames(typeof(ImportFileType.SbAccountColumns)).Length).ToArray();
          var restBlockFields = fields.Skip(accountBlockFields.Length).ToArray();
          // TakeWhile stops at the first "[!]" or at the limit. If it stops before the limit and
          // fields remain, the next field is the marker and is dropped: with rest a,b,[!],c the
          // counters are a,b and the rest becomes c. At exactly the limit nothing is dropped, so a
          // following marker gives an empty services block and is dropped there instead.
          var countersBlockFields = restBlockFields.TakeWhile((fieldValue, index) => fieldValue != "[!]" && index < countersColumnsCountMax).ToArray();
          restBlockFields = restBlockFields.Skip(countersBlockFields.Length).ToArray();
          if (countersBlockFields.Length < countersColumnsCountMax && restBlockFields.Length > 0)
            restBlockFields = restBlockFields.Skip(1).ToArray();
          var servicesBlockFields = restBlockFields.TakeWhile((fieldValue, index) => fieldValue != "[!]" && index < servicesColumnsCountMax).ToArray();
          restBlockFields = restBlockFields.Skip(servicesBlockFields.Length).ToArray();
          if (servicesBlockFields.Length < servicesColumnsCountMax && restBlockFields.Length > 0)
            restBlockFields = restBlockFields.Skip(1).ToArray();
          // isFormat202011 only changes which enum names the summary fields; the block splitting
          // is otherwise the same.
          var summaryBlockType = isFormat202011 ? typeof(ImportFileType.Sb202011SummaryColumns) : typeof(ImportFileType.SbSummaryColumns);
          // One field more than the summary enum has names is taken, and the loop below starts at
          // 1, so the first summary field is consumed without being stored. For example, with 4
          // names, 5 fields are taken and fields 1 to 4 become members 0 to 3.
          var summaryBlockFields = restBlockFields.Take(Enum.GetNames(summaryBlockType).Length + 1).ToArray();
          // Anything after the summary block is kept as an error field rather than dropped.
          var errorBlockFields = restBlockFields.Skip(summaryBlockFields.Length).ToArray();

          var csvRow = new CSVFileRow { Fields = new Dictionary<string, CSVFieldData>() };

          for (int i = 0; i < accountBlockFields.Length; i++)
          {
            var fieldData = new CSVFieldData
            {
              Value = accountBlockFields[i].Trim('"').Trim(),
              ErrorMessage = string.Empty,
              IsSbAccountBlockField = true
            };
            // Enum.Parse of a digit string returns the member with that underlying value. Its
            // ToString is the member name, or the digits themselves when no member has that value.
            // A row shorter than the account block just gets fewer keys.
            csvRow.Fields.Add(((ImportFileType.SbAccountColumns)Enum.Parse(typeof(ImportFileType.SbAccountColumns), i.ToString(CultureInfo.InvariantCulture))).ToString(), fieldData);
          }

          for (int i = 0; i < countersBlockFields.Length; i++)
          {
            // Counter fields are numbered in groups. With 3 counter columns, i = 7 gives
            // counterNum 7/3+1 = 3 and fieldCounterNum 7-2*3 = 1, so the key is the name of member
            // 1 followed by "3". Group numbers start at 1, which keeps keys unique within the
            // block.
            int counterNum = i / Enum.GetNames(typeof(ImportFileType.SbCountersColumns)).Length + 1;
            int fieldCounterNum = i - (counterNum - 1) * Enum.GetNames(typeof(ImportFileType.SbCountersColumns)).Length;
            var fieldData = new CSVFieldData
            {
              Value = countersBlockFields[i].Trim('"').Trim(),
              ErrorMessage = string.Empty,
              IsSbCountersBlockField = true
            };
            csvRow.Fields.Add(((ImportFileType.SbCountersColumns)Enum.Parse(typeof(ImportFileType.SbCountersColumns), fieldCounterNum.ToString(CultureInfo.InvariantCulture))).ToString() + counterNum, fieldData);
          }

          for (int i = 0; i < servicesBlockFields.Length; i++)
          {
            // Services use the same grouping as counters, with at most 20 groups. A partial last
            // group just yields fewer keys for its number.
            int serviceNum = i / Enum.GetNames(typeof(ImportFileType.SbServicesColumns)).Length + 1;
            int fieldServiceNum = i - (serviceNum - 1) * Enum.GetNames(typeof(ImportFileType.SbServicesColumns)).Length;
            var fieldData = new CSVFieldData
            {
              Value = servicesBlockFields[i].Trim('"').Trim(),
              ErrorMessage = string.Empty,
              IsSbServicesBlockField = true
            };
            csvRow.Fields.Add(((ImportFileType.SbServicesColumns)Enum.Parse(typeof(ImportFileType.SbServicesColumns), fieldServiceNum.ToString(CultureInfo.InvariantCulture))).ToString() + serviceNum, fieldData);
          }

          for (int i = 1; i < summaryBlockFields.Length; i++)
          {
            var fieldData = new CSVFieldData { Value = summaryBlockFields[i].Trim('"').Trim(), ErrorMessage = string.Empty, IsSbSummaryBlockField = true };
            // Each summary key is the summaryBlockType member for i-1, which matches the one-field
            // offset taken above.
            csvRow.Fields.Add(Enum.Parse(summaryBlockType, (i - 1).ToString(CultureInfo.InvariantCulture)).ToString(), fieldData);
          }

          for (int i = 0; i < errorBlockFields.Length; i++)
          {
            // Extra fields keep their raw, untrimmed value and carry a fixed error message. Their
            // keys run ErrorColumn1, ErrorColumn2 and so on, so they never collide.
            var fieldData = new CSVFieldData { Value = errorBlockFields[i], ErrorMessage = "Лишняя колонка", IsSbErrorField = true };
            csvRow.Fields.Add(("ErrorColumn" + (i + 1)), fieldData);
          }

          // Unlike in ParseFile, IsCorrect is not assigned here.
          csvRow.Number = rowCount;
          csvRow.IsSuccessfullyImported = false;

          result.Add(csvRow);
          rowCount++;

          statisticsLabel.Text = string.Format(ReadRowsStatisticsText, new FileInfo(importFile.Name).Name, rowCount);
          Application.DoEvents();
        }
      }
      catch (Exception ex)
      {
        exception = ex;
      }
      finally
      {
        if (streamReader != null)
          streamReader.Close();
      }

      if (exception != null)
        throw exception;

      return result;
    }

    /// <summary>
    /// Разбор строк CSV-файла для импорта Сбербанка (ИПУ с 05.2020)
    /// </summary>
    /// <param name="importFile">Обрабатываемый файл</param>
    /// <param name="statisticsLabel">Статистика</param>
    /// <returns>Коллекция строк из файла со значениями полей и сообщениями об ошибках, если они есть</returns>
    public List<CSVFileRow> ParseImportFileForSberBankIpu202005(ImportCSVFile importFile, Label statisticsLabel)
    {
      // Множество строк из файла. Каждая строка содержит значения её полей и сообщения об ошибках в полях, если они есть
      var result = new List<CSVFileRow>();

      // Исключение, которое возникло при разборе файла
      Exception exception = null;
      StreamReader streamReader = null;
      var encodingRow = ConfigurationManager.AppSettings.Get("ImportFileEncoding");
      var encoding = this.TextEncodingService.GetEncodingFromName(encodingRow);
      
      try
      {
        streamReader = new StreamReader(importFile.Name, encoding);
        string row;
        int rowCount = 0;

        while ((row = streamReader.ReadLine()) != null)
        {
          // Only a blank line ends reading here; a line starting with '=' is parsed like any other
          // line.
          if (row.Trim() == String.Empty)
            break;

          // This layout has no markers, summary or error block. The first account-width fields
          // form the account block, and every remaining field is split into counter groups with no
          // upper limit on how many groups there are.
          var accountColumnsCount = Enum.GetNames(typeof(ImportFileType.SbIpu202005AccountColumns)).Length;
          var countersColumnsCount = Enum.GetNames(typeof(ImportFileType.SbIpu202005CountersColumns)).Length;
          var fields = row.Split(';');
          var accountBlockFields = fields.Take(accountColumnsCount).ToArray();
          var countersBlockFields = fields.Skip(accountColumnsCount).ToArray();
          var csvRow = new CSVFileRow { Fields = new Dictionary<string, CSVFieldData>() };
          
          for (int i = 0; i < accountBlockFields.Length; i++)
          {
            var fieldData = new CSVFieldData
            {
              Value = accountBlockFields[i].Trim('"').Trim(),
              ErrorMessage = String.Empty,
              IsSbAccountBlockField = true
            };
            csvRow.Fields.Add(((ImportFileType.SbIpu202005AccountColumns)Enum.Parse(typeof(ImportFileType.SbIpu202005AccountColumns), i.ToString(CultureInfo.InvariantCulture))).ToString(), fieldData);
          }

          for (int i = 0; i < countersBlockFields.Length; i++)
          {
            // For example, with 4 counter columns, index 9 after the account block gives
            // counterNum 9/4+1 = 3 and fieldCounterNum 9-2*4 = 1.
            int counterNum = i / countersColumnsCount + 1;
            int fieldCounterNum = i - (counterNum - 1) * countersColumnsCount;
            var fieldData = new CSVFieldData
            {
              Value = countersBlockFields[i].Trim('"').Trim(),
              ErrorMessage = String.Empty,
              IsSbCountersBlockField = true
            };
            csvRow.Fields.Add(((ImportFileType.SbIpu202005CountersColumns)Enum.Parse(typeof(ImportFileType.SbIpu202005CountersColumns), fieldCounterNum.ToString(CultureInfo.InvariantCulture))).ToString() + counterNum, fieldData);
          }

          csvRow.Number = rowCount;
          csvRow.IsSuccessfullyImported = false;
          result.Add(csvRow);
          rowCount++;

          statisticsLabel.Text = string.Format(ReadRowsStatisticsText, new FileInfo(importFile.Name).Name, rowCount);
          Application.DoEvents();
        }
      }
      catch (Exception ex)
      {
        exception = ex;
      }
      finally
      {
        if (streamReader != null)
          streamReader.Close();
      }

      if (exception != null)
        throw exception;

      return result;
    }

    /// <summary>
    /// Разбор строк CSV-файла для импорта ВТБ
    /// </summary>
    /// <param name="importFile">Обрабатываемый файл</param>
    /// <param name="statisticsLabel">Статистика</param>
    /// <returns>Коллекция строк из файла со значениями полей и сообщениями об ошибках если они есть</returns>
    public List<CSVFileRow> ParseImportFileForVtb(ImportCSVFile importFile, Label statisticsLabel)
    {
      // Множество строк из файла. Каждая строка содержит значения её полей и сообщения об ошибках в полях, если они есть
      var result = new List<CSVFileRow>();

      // Исключение, которое возникло при разборе файла
      Exception exception = null;
      StreamReader streamReader = null;
      try
      {
        // This parser ignores the ImportFileEncoding setting and always reads as UTF-8.
        streamReader = new StreamReader(importFile.Name, Encoding.UTF8);
        string row;
        int rowCount = 0;

        while ((row = streamReader.ReadLine()) != null)
        {
          if (row.Trim() == string.Empty || row.Trim().StartsWith("="))
            break;

          // Block splitting matches ParseImportFileForSberBank, with the same 14 counter and 20
          // service group limits but using the Vtb enums.
          var fields = row.Split(';');
          int countersColumnsCount = Enum.GetNames(typeof(ImportFileType.VtbCountersColumns)).Length;
          int countersColumnsCountMax = 14 * countersColumnsCount;
          int servicesColumnsCount = Enum.GetNames(typeof(ImportFileType.VtbServicesColumns)).Length;
          int servicesColumnsCountMax = 20 * servicesColumnsCount;
          var accountBlockFields = fields.Take(Enum.GetNames(typeof(ImportFileType.VtbAccountColumns)).Length).ToArray();
          var restBlockFields = fields.Skip(accountBlockFields.Length).ToArray();
          var countersBlockFields = restBlockFields.TakeWhile((fieldValue, index) => fieldValue != "[!]" && index < countersColumnsCountMax).ToArray();
          restBlockFields = restBlockFields.Skip(countersBlockFields.Length).ToArray();
          if (countersBlockFields.Length < countersColumnsCountMax && restBlockFields.Length > 0)
            restBlockFields = restBlockFields.Skip(1).ToArray();
          var servicesBlockFields = restBlockFields.TakeWhile((fieldValue, index) => fieldValue != "[!]" && index < servicesColumnsCountMax).ToArray();
          restBlockFields = restBlockFields.Skip(servicesBlockFields.Length).ToArray();
          if (servicesBlockFields.Length < servicesColumnsCountMax && restBlockFields.Length > 0)
            restBlockFields = restBlockFields.Skip(1).ToArray();
          var summaryBlockType = typeof(ImportFileType.VtbSummaryColumns);
          // No leading summary field is skipped here: exactly as many fields as VtbSummaryColumns
          // has names are taken, and they are named from member 0.
          var summaryBlockFields = restBlockFields.Take(Enum.GetNames(summaryBlockType).Length).ToArray();
          var errorBlockFields = restBlockFields.Skip(summaryBlockFields.Length).ToArray();

          var csvRow = new CSVFileRow { Fields = new Dictionary<string, CSVFieldData>() };

          for (int i = 0; i < accountBlockFields.Length; i++)
          {
            // The IsSb… flags are reused to mark which block each field came from, as in the other
            // block parser.
            var fieldData = new CSVFieldData
            {
              Value = accountBlockFields[i].Trim('"').Trim(),
              ErrorMessage = string.Empty,
              IsSbAccountBlockField = true
            };
            csvRow.Fields.Add(((ImportFileType.VtbAccountColumns)Enum.Parse(typeof(ImportFileType.VtbAccountColumns), i.ToString(CultureInfo.InvariantCulture))).ToString(), fieldData);
          }

          for (int i = 0; i < countersBlockFields.Length; i++)
          {
            int counterNum = i / Enum.GetNames(typeof(ImportFileType.VtbCountersColumns)).Length + 1;
            int fieldCounterNum = i - (counterNum - 1) * Enum.GetNames(typeof(ImportFileType.VtbCountersColumns)).Length;
            var fieldData = new CSVFieldData
            {
              Value = countersBlockFields[i].Trim('"').Trim(),
              ErrorMessage = string.Empty,
              IsSbCountersBlockField = true
            };
            csvRow.Fields.Add(((ImportFileType.VtbCountersColumns)Enum.Parse(typeof(ImportFileType.VtbCountersColumns), fieldCounterNum.ToString(CultureInfo.InvariantCulture))).ToString() + counterNum, fieldData);
          }

          for (int i = 0; i < servicesBlockFields.Length; i++)
          {
            int serviceNum = i / Enum.GetNames(typeof(ImportFileType.VtbServicesColumns)).Length + 1;
            int fieldServiceNum = i - (serviceNum - 1) * Enum.GetNames(typeof(ImportFileType.VtbServicesColumns)).Length;
            var fieldData = new CSVFieldData
            {
              Value = servicesBlockFields[i].Trim('"').Trim(),
              ErrorMessage = string.Empty,
              IsSbServicesBlockField = true
            };
            csvRow.Fields.Add(((ImportFileType.VtbServicesColumns)Enum.Parse(typeof(ImportFileType.VtbServicesColumns), fieldServiceNum.ToString(CultureInfo.InvariantCulture))).ToString() + serviceNum, fieldData);
          }

          for (int i = 0; i < summaryBlockFields.Length; i++)
          {
            var fieldData = new CSVFieldData { Value = summaryBlockFields[i].Trim('"').Trim(), ErrorMessage = string.Empty, IsSbSummaryBlockField = true };
            csvRow.Fields.Add(Enum.Parse(summaryBlockType, i.ToString(CultureInfo.InvariantCulture)).ToString(), fieldData);
          }

          for (int i = 0; i < errorBlockFields.Length; i++)
          {
            var fieldData = new CSVFieldData { Value = errorBlockFields[i], ErrorMessage = "Лишняя колонка", IsSbErrorField = true };
            csvRow.Fields.Add(("ErrorColumn" + (i + 1)), fieldData);
          }

          csvRow.Number = rowCount;
          csvRow.IsSuccessfullyImported = false;

          result.Add(csvRow);
          rowCount++;

          statisticsLabel.Text = string.Format(ReadRowsStatisticsText, new FileInfo(importFile.Name).Name, rowCount);
          Application.DoEvents();
        }
      }
      catch (Exception ex)
      {
        exception = ex;
      }
      finally
      {
        if (streamReader != null)
          streamReader.Close();
      }

      if (exception != null)
        throw exception;

      return result;
    }

    /// <summary>
    /// Разбор строк CSV-файла
    /// </summary>
    /// <param name="importFile">Обрабатываемый файл</param>
    /// <param name="importFileType">Формат файла</param>
    /// <param name="statisticsLabel">Статистика</param>
    /// <returns>Множество строк из файла. Каждая строка содержит множество полей со значениями полей и сообщениями об ошибках в полях, если они есть</returns>
    public List<CSVFileRow> ParseFileForImportBank(ImportCSVFile importFile, string importFileType, Label statisticsLabel)
    {
      // Множество строк из файла. Каждая строка содержит значения её полей и сообщения об ошибках в полях, если они есть
      var result = new List<CSVFileRow>();

      // Исключение, которое возникло при разборе файла
      Exception exception = null;
      StreamReader streamReader = null;
      var encodingRow = ConfigurationManager.AppSettings.Get("ImportFileEncoding");
      var encoding = this.TextEncodingService.GetEncodingFromName(encodingRow);
      
      try
      {
        streamReader = new StreamReader(importFile.Name, encoding);
        string row = string.Empty;
        int rowCount = 0;

        while ((row = streamReader.ReadLine()) != null)
        {
          if (row.Trim() == "")
            break;

          var csvRow = new CSVFileRow { Fields = new Dictionary<string, CSVFieldData>() };
          // The separator depends on the import type string: a semicolon for the two listed types
          // and a vertical bar for every other type.
          string[] rowFields = row.Split(importFileType == "Сбербанк (ИПУ с 01.2020)" || importFileType == "Сбербанк (ИПУ с 05.2020)" ? ';' : '|');
          for (int i = 0; i < rowFields.Length; i++)
          {
            var fieldData = new CSVFieldData
            {
              Value = rowFields[i].Trim('"').Trim(),
              ErrorMessage = string.Empty
            };
            // Column names come from ImportFileType.GetColumnName by zero-based position. If it
            // returns the same name for two positions, Dictionary.Add throws an ArgumentException,
            // which aborts the whole file through the catch below.
            csvRow.Fields.Add(ImportFileType.GetColumnName(i, importFileType), fieldData);
          }

          csvRow.Number = rowCount;
          csvRow.IsSuccessfullyImported = false;
          result.Add(csvRow);
          rowCount++;

          statisticsLabel.Text = string.Format(ReadRowsStatisticsText, new FileInfo(importFile.Name).Name, rowCount);
          Application.DoEvents();
        }
      }
      catch (Exception ex)
      {
        exception = ex;
      }
      finally
      {
        if (streamReader != null)
          streamReader.Close();
      }

      if (exception != null)
        throw exception;

      return result;
    }

    /// <summary>
    /// Прочитать строки из файла Excel-2007 (или более поздняя версия).
    /// </summary>
    /// <param name="importFile">Файл из которого нужно прочитать строки.</param>
    /// <param name="importFileType">Формат файла.</param>
    /// <param name="statisticsLabel">Статистика.</param>
    /// <returns>Множество строк из файла. Каждая строка содержит множество полей со значениями полей и сообщениями об ошибках в полях, если они есть.</returns>
    public List<CSVFileRow> ParseExcelFileForImport(ImportCSVFile importFile, string importFileType, Label statisticsLabel)
    {
      var result = new List<CSVFileRow>();
      Exception exception = null;
      // Starts a separate Excel instance through COM interop, so Excel must be installed. The
      // instance is shut down with Quit in the finally block whatever happens.
      Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
      try
      {
        Microsoft.Office.Interop.Excel.Workbooks wbs = excelApp.Workbooks;
        // Missing.Value leaves every optional Open argument at Excel's default.
        var excelWorkbook = wbs.Open(new FileInfo(importFile.Name).FullName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

        // Sheets is 1-based, so this is the first worksheet; other sheets are not read.
        var excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Sheets[1];

        // Fewer than two used rows means a header at most. The early return still runs the finally
        // block, so Excel is quit.
        if (excelWorksheet.UsedRange.Rows.Count < 2)
          return result;

        int rowCount = 0;
        // The first used row is treated as a header and skipped. The UsedRange indexer is relative
        // to the used range, so data that starts away from A1 is still read from its first used
        // cell.
        for (int rowNum = 2; rowNum <= excelWorksheet.UsedRange.Rows.Count; rowNum++)
        {
          var row = new CSVFileRow { Fields = new Dictionary<string, CSVFieldData>() };
          for (int colNum = 1; colNum <= excelWorksheet.UsedRange.Columns.Count; colNum++)
          {
            Microsoft.Office.Interop.Excel.Range cellRange = excelWorksheet.UsedRange[rowNum, colNum];
            // Text is the cell's displayed text, so a formatted number arrives as it is shown
            // rather than as its raw value. A null becomes an empty string before quotes and
            // spaces are trimmed, and colNum-1 gives the same zero-based position that
            // ParseFileForImportBank uses.
            row.Fields.Add(ImportFileType.GetColumnName(colNum - 1, importFileType), new CSVFieldData { Value = (cellRange.Text ?? string.Empty).ToString().Trim('"').Trim(), ErrorMessage = string.Empty });
          }

          // Rows whose cells are all empty are dropped without using up a Number, so numbering
          // stays contiguous among kept rows and can differ from worksheet rows. Unlike in the
          // text parsers, blank rows do not end reading.
          if (!row.Fields.Values.All(fieldData => string.IsNullOrEmpty(fieldData.Value)))
          {
            row.Number = rowCount;
            row.IsSuccessfullyImported = false;
            result.Add(row);
            rowCount++;

            statisticsLabel.Text = string.Format(ReadRowsStatisticsText, new FileInfo(importFile.Name).Name, rowCount);
            Application.DoEvents();
          }
        }
      }
      catch (Exception ex)
      {
        exception = ex;
      }
      finally
      {
        // Quit runs even after an error, and the saved exception is rethrown only after Excel has
        // been shut down.
        excelApp.Quit();
      }

      if (exception != null)
        throw exception;

      return result;
    }
  }
}
