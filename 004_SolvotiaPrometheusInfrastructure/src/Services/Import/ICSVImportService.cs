/*
 * Declares import of payment files. InitImport turns file paths plus import and archive
 * directories into ImportCSVFile entries, and the parse methods then turn each entry into
 * CSVFileRow lists, one method per bank or file format.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Import.CSV;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Import
{
  public interface ICSVImportService
  {
    List<ImportCSVFile> InitImport(string[] files, string importDir, string archDir);
    /// <summary>
    /// Every parser takes a WinForms Label so parse statistics can be shown on screen.
    /// </summary>
    List<CSVFileRow> ParseFile(ImportCSVFile importFile, string importFileType, Label statisticsLabel);
    /// <summary>
    /// isFormat202011 chooses between two Sberbank layouts.
    /// </summary>
    List<CSVFileRow> ParseImportFileForSberBank(ImportCSVFile importFile, bool isFormat202011, Label statisticsLabel);
    List<CSVFileRow> ParseImportFileForSberBankIpu202005(ImportCSVFile importFile, Label statisticsLabel);
    List<CSVFileRow> ParseImportFileForVtb(ImportCSVFile importFile, Label statisticsLabel);
    List<CSVFileRow> ParseFileForImportBank(ImportCSVFile importFile, string importFileType, Label statisticsLabel);
    List<CSVFileRow> ParseExcelFileForImport(ImportCSVFile importFile, string importFileType, Label statisticsLabel);
  }
}
