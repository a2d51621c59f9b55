/*
 * Writes a DataSet to an Excel file, each overload adding options: column names, header lines
 * optionally repeated on every sheet, and text-typed cells.
 */
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services
{
    public interface IExcelService
    {
        
        void Ds2Excel(string filename, DataSet ds, bool showColumnNames);
        void Ds2Excel(string filename, DataSet ds, bool showColumnNames, string[] header, bool headerOnEverySheet);
        void Ds2Excel(string filename, DataSet ds, bool showColumnNames, string[] header, bool headerOnEverySheet, bool allCellsTypeText);
        void InitExcel();
        void FreeExcel();
    }
}
