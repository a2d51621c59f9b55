using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace Solvotia.Prometheus.Infrastructure.Library.Services {
    /// <summary>
    /// Сервис экспорта наборов данных в документы Excel
    /// </summary>
    public class ExcelService :IExcelService {
        public const string ersColumnName = "ExcRowFormat";
        
        private Application _excelApp;
        private Workbooks _excelWbooks;

        private readonly Object _missingValue = Missing.Value;

        public ExcelService() {}

        #region IExcelService

        /// <summary>
        /// Инициализация сеанса работы с Excel
        /// </summary>
        public void InitExcel() {
            // An Application that already exists is reused, so a second call does not start
            // another Excel process. Alerts are turned off so that SaveAs and Close do not wait on
            // dialogs nobody can see in a hidden instance.
            _excelApp = _excelApp??new Application {
                                              ScreenUpdating = false, 
                                              DisplayAlerts = false,
                                              Visible = false
                                          };
            _excelWbooks = _excelApp.Workbooks;
        }

        /// <summary>
        /// Освобождение зависимостей сервиса работы с Excel 
        /// </summary>
        public void FreeExcel() {
            // Workbooks are closed and released before Quit, and each field is nulled so that a
            // later InitExcel builds a new instance.
            if(_excelWbooks != null) {
                _excelWbooks.Close();
                if (Marshal.IsComObject(_excelWbooks)) Marshal.ReleaseComObject(_excelWbooks);
                _excelWbooks = null;
            }
            if(_excelApp != null) {
                _excelApp.Quit();
                if (Marshal.IsComObject(_excelApp)) Marshal.ReleaseComObject(_excelApp);
                _excelApp = null;
            }

            // Collecting twice around the finalizers lets runtime wrappers that were never
            // released explicitly give up their COM references; without that the Excel process may
            // stay alive after Quit.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Получаем внутреннее представление рабочью книгу Excel, содержимое который будет представлять собой 
        /// табличкое представление наборов данных, которые подлежат вставке в документ Excel
        /// </summary>
        /// <param name="ds">Набор данных, который подлежит преобразованию и вставке в форматированный отчет</param>
        /// <param name="showColumnNames">Признак необходимости отображения заголовка колонок</param>
        /// <param name="allCellsTypeText">Признак необходимости задать типизацию ячеек как текст</param>
        /// <returns>Рабочая книга Excel, содержащая в себе набор данных</returns>
        private Workbook GetExcelWb(DataSet ds, bool showColumnNames, bool allCellsTypeText = false) {
            bool isRowStyled = false;
            Workbook wb;
            Sheets sheets = null;
            Worksheet ws = null;
            Range rg = null;
            try {
                wb = _excelWbooks.Add(_missingValue);
                sheets = wb.Worksheets;
                foreach(DataTable dt in ds.Tables) {
                    // Each new sheet is inserted before sheet 1, so the last table in the DataSet
                    // ends up as the first sheet of the workbook.
                    ws = (Worksheet) sheets.Add(_missingValue, _missingValue, 1, XlSheetType.xlWorksheet);
                    ws.Name = dt.TableName;
                    isRowStyled = false;
                    // With the text flag the array is typed string, so each stored value has to be
                    // a string or null; the extra first row is kept for column titles.
                    var cells = allCellsTypeText? 
                        new string[dt.Rows.Count + (showColumnNames?1:0), dt.Columns.Count]: 
                        new object[dt.Rows.Count + (showColumnNames?1:0), dt.Columns.Count];
                    if(showColumnNames) {
                        for(int i = 0; i < dt.Columns.Count; i++) {
                            if(!dt.Columns[i].ColumnName.Equals(ersColumnName)) {
                                cells[0, i] = dt.Columns[i].ColumnName;
                            }
                        }
                    }
                    for(int j = 0; j < dt.Rows.Count; j++) {
                        for(int z = 0; z < dt.Columns.Count; z++) {
                            // The style column is never written to the cell array, so its cell
                            // stays empty while every other column keeps its own position.
                            if(dt.Columns[z].ColumnName.Equals(ersColumnName)) {
                                isRowStyled = true;
                            } else {
                                cells[j + (showColumnNames ? 1 : 0), z] = allCellsTypeText ? Convert.ToString(dt.Rows[j][z]) : dt.Rows[j][z];
                            }
                        }
                    }
                    // A table with no rows writes nothing, keeping its sheet blank even when
                    // column titles were asked for.
                    if(dt.Rows.Count > 0) {
                        rg = ws.get_Range(ws.Cells[1, 1], ws.Cells[dt.Rows.Count + (showColumnNames ? 1 : 0), dt.Columns.Count]);
                        rg.set_Value(XlRangeValueDataType.xlRangeValueDefault, cells);
                        // This flag is cleared at the start of each table of the same DataSet.
                        if(isRowStyled) {
                            for(int j = 0; j < dt.Rows.Count; j++) {
                                DataRow dr = dt.Rows[j];
                                // Every row of a table that has the style column must hold a value
                                // there that unboxes to int; DBNull or another numeric type makes
                                // this cast throw.
                                int excelRowFormat = (int) dr[ersColumnName];
                                ExcelRowStyle ers = (ExcelRowStyle) excelRowFormat;
                                if(ers != ExcelRowStyle.ersDefault) {
                                    Range row = ws.get_Range(
                                        ws.Cells[j + 1 + (showColumnNames ? 1 : 0), 1],
                                        ws.Cells[j + 1 + (showColumnNames ? 1 : 0), dt.Columns.Count - 1]);
                                    row.Interior.Color = ers == ExcelRowStyle.ersAttention
                                        ? ColorTranslator.ToOle(Color.Yellow)
                                        : ers == ExcelRowStyle.ersBad
                                            ? ColorTranslator.ToOle(Color.LavenderBlush)
                                            : ColorTranslator.ToOle(SystemColors.Window);
                                    row.Font.Color = ers == ExcelRowStyle.ersAttention
                                        ? ColorTranslator.ToOle(Color.Red)
                                        : ers == ExcelRowStyle.ersBad
                                            ? ColorTranslator.ToOle(Color.DarkRed)
                                            : ColorTranslator.ToOle(SystemColors.WindowText);
                                }
                            }
                        }
                        for(int i = 0; i < dt.Columns.Count; i++) {
                            if(dt.Columns[i].DataType == typeof (DateTime)) {
                                // The range runs from sheet row 2 to row Rows.Count, whether or
                                // not a title row was written. Each format in the list is tried in
                                // turn, so a Russian-locale Excel that rejects the first pattern
                                // still gets the second.
                                SetCellFromat(ws.get_Range(ws.Cells[2, 1 + i], ws.Cells[dt.Rows.Count, 1 + i]), "dd/mm/yyyy;ДД/ММ/ГГГГ");
                            }
                        }
                    }
                }
                // rg points only at the data range of the last table that had rows, so only that
                // sheet's columns are auto-fitted.
                if(rg!=null) {
                    rg.EntireColumn.AutoFit();
                }
                // Sheets are added at the front, one per table, so the data sheets sit at
                // positions 1..Tables.Count and the workbook's own default sheets follow them;
                // every sheet past Tables.Count is deleted from the same index. With three tables
                // and three default sheets, sheets.Count is 6 and sheets[4] is deleted three
                // times.
                for(int i = sheets.Count; i > ds.Tables.Count; i--) {
                    ((Worksheet)sheets[ds.Tables.Count + 1]).Delete();
                }
            } finally {
                if(rg != null) {
                    if (Marshal.IsComObject(rg)) Marshal.ReleaseComObject(rg);
                    rg = null;
                }
                if(ws != null) {
                    if (Marshal.IsComObject(ws)) Marshal.ReleaseComObject(ws);
                    ws = null;
                }
                if(sheets != null) {
                    if (Marshal.IsComObject(sheets)) Marshal.ReleaseComObject(sheets);
                    sheets = null;
                }
            }
            return wb;
        }

        /// <summary>
        /// Установка формата ячейки (первый из списка, который установился успешно)
        /// </summary>
        /// <param name="cell">Ячейка, для которой устанавливается формат</param>
        /// <param name="format">Формат данных в ячейке, для импорта в Excel</param>
        private static void SetCellFromat(Range cell, string format) {
            // Formats are separated by ';', and the first one Excel accepts wins. When none is
            // accepted, a warning listing the whole string is shown instead of an exception.
            string[] formats = format.Split(';');
            int length = formats.Length;
            if(length <= 0) return;
            foreach(string fmt in formats) {
                try {
                    cell.NumberFormat = fmt;
                } catch (Exception) {
                    continue;
                }
                return;
            }
            Informant.ShowWarning("Генератор отчётов в Excel.", String.Format("Ошибка при установке формата в ячейку. {0}", format), ButtonsSet.bsOk);
        }

        #region Экспорт данных в пошаровой отчет в Excel без форматирования

        /// <summary>
        /// Генерируем Excel книгу из набора таблиц
        /// </summary>
        /// <param name="filename">Имя сохраняемого файла</param>
        /// <param name="ds">Представление набора таблиц</param>
        /// <param name="showColumnNames">Признак необходимости отображения заголовка колонок</param>
        public void Ds2Excel(string filename, DataSet ds, bool showColumnNames) {
            Ds2Excel(filename, ds, showColumnNames, null, null);
        }

        /// <summary>
        /// Генерируем Excel книгу из набора таблиц
        /// </summary>
        /// <param name="filename">Имя сохраняемого файла</param>
        /// <param name="ds">Представление набора таблиц</param>
        /// <param name="showColumnNames">Признак необходимости отображения заголовка колонок</param>
        /// <param name="header">Не используется</param>
        /// <param name="footer">Не используется</param>
        public void Ds2Excel(string filename, DataSet ds, bool showColumnNames, Range header, Range footer) {
            Workbook wb = null;
            try {
                InitExcel();
                wb = GetExcelWb(ds, showColumnNames);
                // SaveAs with xlOpenXMLWorkbook writes the .xlsx format whatever extension the
                // filename carries.
                wb.SaveAs(filename, XlFileFormat.xlOpenXMLWorkbook, _missingValue, _missingValue, _missingValue, _missingValue, XlSaveAsAccessMode.xlExclusive, _missingValue, _missingValue, _missingValue, _missingValue, _missingValue);
            } catch(COMException ex) {
                Informant.ShowError(ex);
            } finally {
                // The workbook is closed without saving and released before FreeExcel quits the
                // application.
                if(wb != null) {
                    wb.Close(false, _missingValue, _missingValue);
                    if (Marshal.IsComObject(wb)) Marshal.ReleaseComObject(wb);
                    wb = null;
                }
                FreeExcel();
            }
        }

        #endregion

        #region Генерация из DataSet

        /// <summary>
        /// Генерируем Excel книгу из набора таблиц
        /// </summary>
        /// <param name="filename">Имя сохраняемого файла</param>
        /// <param name="ds">Представление набора таблиц</param>
        /// <param name="showColumnNames">Признак необходимости отображения колонок</param>
        /// <param name="header">Наименования колонок сетки</param>
        /// <param name="headerOnEverySheet">Признак необходимости вывода заголовка колонок для каждой страницы</param>
        public void Ds2Excel(string filename, DataSet ds, bool showColumnNames, string[] header, bool headerOnEverySheet) {
            Ds2Excel(filename, ds, showColumnNames, header, headerOnEverySheet, false);
        }

        /// <summary>
        /// Генерируем отчет в формате Excel из набора данных DataSet
        /// </summary>
        /// <param name="filename">Имя сохраняемого файла</param>
        /// <param name="ds">Набор данных, который нужно сохранить</param>
        /// <param name="showColumnNames">Признак необходимости отображения заголовка колонок</param>
        /// <param name="header">Массив наименований колонок</param>
        /// <param name="headerOnEverySheet">Признак необходимости повторения заголовка колонок на каждой странице</param>
        /// <param name="allCellsTypeText">Признак необходимости задать типизацию ячеек как текст</param>
        public void Ds2Excel(string filename, DataSet ds, bool showColumnNames, string[] header, bool headerOnEverySheet, bool allCellsTypeText) {
            Workbook wb = null;
            try {
                InitExcel();
                wb = GetExcelWb(ds, showColumnNames, allCellsTypeText);
                Sheets sheets = wb.Worksheets;
                int i = 0;
                // The loop runs over the application's worksheet collection, not over sheets taken
                // from wb.
                foreach(Worksheet worksheet in _excelApp.Application.Worksheets) {
                    // The condition is true on every sheet when headerOnEverySheet is set, and
                    // otherwise only on the first sheet visited. i is increased only when the body
                    // runs, so with headerOnEverySheet false it stays 1 and every later sheet is
                    // skipped.
                    if(!(headerOnEverySheet | !headerOnEverySheet & i == 0)) continue;
                    for(int j = 0; j < header.Length; j++) {
                        Range firstRow = (Range)worksheet.Cells[1, 1];
                        Range newFirstRow = firstRow.EntireRow;
                        // One whole empty row is inserted above the data for each title line, so
                        // with two lines the data starts at sheet row 3.
                        newFirstRow.Insert(XlInsertShiftDirection.xlShiftDown, false);
                    }

                    // Title lines go into column A from row 1 downward, filling the rows inserted
                    // above.
                    for(int j = 0; j < header.Length; j++) {
                        Range range = (Range)worksheet.Cells[j + 1, 1];
                        range.Value2 = header[j];
                    }
                    i++;
                }
                if(sheets != null) {
                    if (Marshal.IsComObject(sheets)) Marshal.ReleaseComObject(sheets);
                    sheets = null;
                }
                wb.SaveAs(filename, XlFileFormat.xlOpenXMLWorkbook, _missingValue, _missingValue, _missingValue, _missingValue, XlSaveAsAccessMode.xlExclusive, _missingValue, _missingValue, _missingValue, _missingValue, _missingValue);
            } finally {
                if(wb != null) {
                    wb.Close(false, _missingValue, _missingValue);
                    if (Marshal.IsComObject(wb)) Marshal.ReleaseComObject(wb);
                    wb = null;
                }
                FreeExcel();
            }
        }

        #endregion

        #endregion
    }
}
