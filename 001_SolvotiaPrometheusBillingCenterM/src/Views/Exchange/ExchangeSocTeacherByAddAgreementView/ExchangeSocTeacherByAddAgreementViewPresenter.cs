/*
 * Drives a view that imports, links and exports a monthly file of teachers and their social
 * payments for one source region. An import reads an Excel sheet through OLE DB, or a DBF file in
 * code page 866, into a DataTable. It checks the alternating service-name and payment columns,
 * renames and pads them to three pairs, and replaces that month's rows in
 * bank.osznteachertoaccountidlink in batches of 100 before asking the payment service to link rows
 * to accounts. The linking methods pass edited lines to the service and push the results back to
 * the view. Export trims the table using the service count seen by the last import in this
 * presenter, then writes a DBF file or a CSV report. OnViewReady must run first, because it
 * resolves the services and the source id that the other methods use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using DBFTools = Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools;
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocTeacherByAddAgreementView
{
    public class ExchangeSocTeacherByAddAgreementViewPresenter : Presenter<IExchangeSocTeacherByAddAgreementView>
    {
        private const string OsznTeacherImportEventName = "Импорт данных из ОСЗН. Педагоги";
        private const string OsznTeacherExportEventName = "Экспорт данных в ОСЗН. Педагоги";
        /// <summary>
        /// Number of service-name and payment pairs stored per row. Files with fewer pairs are
        /// padded up to USLUGA_3 and SVT_3, and GetImportLine reads only these three.
        /// </summary>
        private const byte MaxServiceCount = 3;
        /// <summary>
        /// Used with MaxServiceColumnsCount when trimming the export table. Each service takes this
        /// many extra columns plus one, so 5 columns per service.
        /// </summary>
        private const byte ServiceAdditionalColumnsCount = 4;
        /// <summary>
        /// Width of the service block at the end of the export table. Three services of 5 columns
        /// each gives 15.
        /// </summary>
        private const byte MaxServiceColumnsCount = 15;
        /// <summary>
        /// Index of the first imported column in the alternating name/payment block. Even indexes
        /// from here on must be USLUGA columns and odd ones SVT columns.
        /// </summary>
        private const byte ServiceColumnsStartIndex = 10;

        private ISocialPaymentService _socialPaymentService;
        private ISettingService _settingService;
       
        /// <summary>
        /// Id of the heat region, set in OnViewReady. LoadNewData inserts rows under this id rather
        /// than under its own sourceid argument.
        /// </summary>
        public long _sourceId;

        /// <summary>
        /// Count of SVT columns in the last file loaded by LoadNewData. It stays 0 until an import
        /// runs in this presenter, and ExportData uses it to decide how to trim columns.
        /// </summary>
        private byte _baseServicesCount;

        /// <summary>
        /// Injected by ObjectBuilder. Used only to log the import and export events.
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService
        {
            get;
            set;
        }

        [Dependency]
        public IServiceService GetServiceService
        {
            get;
            set;
        }

        [Dependency]
        public IBankService GetBankService
        {
            get;
            set;
        }

        public override void OnViewReady()
        {
            // Every other method uses the payment service and _sourceId, so this must run before
            // any of them.
            _socialPaymentService = WorkItem.Services.Get<ISocialPaymentService>();
            _settingService = WorkItem.Services.Get<ISettingService>();
            _sourceId = _settingService.GetHeatRegion().Id;

            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        public void ImportFile(FileInfo file, long sourceid, DateTime monthdate)
        {
            #region чтение файла

            var filecon = String.Empty;
            System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter = null;
            var dt = new System.Data.DataTable();
            try
            {
                switch (file.Extension.ToUpper())
                {
                    case ".XLS":
                    case ".XLSX":
                        // A major version of 12 selects the ACE 12.0 provider; any other value
                        // falls back to Jet 4.0. Both use the Excel 8.0 extended property.
                        int msversion = Solvotia.Prometheus.Infrastructure.Library.Utility.GetMsOfficeVersion.GetWordMajorVersion();
                        filecon = (msversion == 12) ? @"Provider=Microsoft.ACE.OleDb.12.0; data source={0}; Extended Properties=Excel 8.0;" : @"Provider=Microsoft.Jet.OleDb.4.0;data source={0};Extended Properties=Excel 8.0;";
                        filecon = String.Format(filecon, file.FullName);
                        // Only the first worksheet found by GetFirstWorkSheets is read, as a whole
                        // table.
                        oleDbDataAdapter =
                            new System.Data.OleDb.OleDbDataAdapter(
                                string.Format("SELECT * FROM [{0}]", Solvotia.Prometheus.Infrastructure.Library.Utility.GetMsOfficeVersion.GetFirstWorkSheets(filecon)),
                                filecon);
                        try
                        {
                            using (oleDbDataAdapter)
                            {
                                oleDbDataAdapter.Fill(dt);
                            }
                        }
                        catch (Exception exception)
                        {
                            throw new Exception(exception.Message, exception.InnerException);
                        }
                        break;
                    case ".DBF":
                        dt = Solvotia.Prometheus.Infrastructure.Library.Utility.ParseDBF.ReadDBF(file.FullName, Encoding.GetEncoding(866));
                        break;
                    // An unknown extension shows a warning and stops the import before the month
                    // check and loading.
                    default:
                        {
                            Informant.ShowWarning("Ошибка. Неизвестное расширение файла. Обратитесь к системному администратору", ButtonsSet.OK);
                            return;
                        }
                }
                bool canContinue = true;
                // If the month already holds rows and the user answers No, canContinue stays true.
                // The view is then rebound to the existing rows and the import event is still
                // logged.
                if (isMonthLoaded(sourceid, monthdate))
                {
                    if (Informant.ShowQuestion("Загрузить новые данные?") == DialogResult.Yes)
                        canContinue = LoadNewData(sourceid, monthdate, file, dt);
                }
                else
                {
                    canContinue = LoadNewData(sourceid, monthdate, file, dt);
                }
                // False only when LoadNewData rejects the column layout, so nothing is bound or
                // logged.
                if (!canContinue)
                    return;
                #endregion

                base.View.BindTeacherList(_socialPaymentService.OsznTeacherGetData(sourceid, monthdate));
                GetSettingService.LogEvents(OsznTeacherImportEventName, new AccountFullNumber());
            }
            catch (Exception ex) { Informant.ShowError(ex); }
        }

        /// <summary>
        /// Returns true on every path, including when the month is empty or loading fails. Failures
        /// are only shown to the user.
        /// </summary>
        public bool LoadData(long sourceid, DateTime monthdate)
        {
            try
            {
                if (isMonthLoaded(sourceid, monthdate).Equals(false))
                {
                    Informant.ShowInformation("Данные за указанный месяц отсутствуют");
                    return true;
                }
                base.View.BindTeacherList(_socialPaymentService.OsznTeacherGetData(sourceid, monthdate));
                return true;
            }
            catch (Exception ex) { Informant.ShowError(ex); }

            return true;
        }

        /// <summary>
        /// The date is cut to the first of its month, so 2014-03-17 is checked as '2014-03-01'. The
        /// count(*) result is unboxed as long, and any row for that month and source means the
        /// month is loaded.
        /// </summary>
        private bool isMonthLoaded(long sourceid, DateTime monthdate)
        {
            return (long)WorkItem.Services.Get<IDataAccessService>().GetSqlStringCommand(
                String.Format(
                    "select count(*) from bank.osznteachertoaccountidlink where " 
                         + "monthdate = '{0}'::date and sourceid = {1}", new DateTime(monthdate.Year,monthdate.Month,1).ToString("yyyy-MM-dd"), sourceid)).ExecuteScalar() > 0;
        }

        private bool LoadNewData(long sourceid, DateTime monthdate, FileInfo file, System.Data.DataTable dt)
        {
            // A bad layout aborts before anything is renamed or deleted.
            if (!ValidateOsznFileServicesTableStructure(dt))
                return false;

            int serviceIndex = 0;
            _baseServicesCount = 0;
            
            // Columns are visited in index order. Each USLUGA column raises serviceIndex and
            // becomes USLUGA_n, and the SVT column after it takes the same n. For example, columns
            // USLUGA, SVT, USLUGA, SVT become USLUGA_1, SVT_1, USLUGA_2, SVT_2, with
            // _baseServicesCount = 2.
            foreach (var column in dt.Columns.Cast<DataColumn>()
                .Where(column => column.ColumnName.Contains("USLUGA") || column.ColumnName.Contains("SVT")))
            {
                if (column.ColumnName.Contains("USLUGA"))
                    column.ColumnName = "USLUGA_" + ++serviceIndex;
                else
                {
                    column.ColumnName = "SVT_" + serviceIndex; 
                    _baseServicesCount++;
                }
            }

            // With two pairs in the file, this adds USLUGA_3 with default "" and SVT_3 with
            // default 0. With three or more pairs nothing is added, and pairs beyond the third are
            // not read by GetImportLine.
            if (serviceIndex < MaxServiceCount)
            {
                for (int i = serviceIndex + 1; i <= MaxServiceCount; i++)
                {
                    dt.Columns.AddRange(new DataColumn[2] {
                        new DataColumn(){ColumnName = "USLUGA_" + i, DefaultValue = ""},
                        new DataColumn(){ColumnName = "SVT_" + i, DefaultValue = 0M}
                    });
                }
            }

            // The month's existing rows are removed first, so a re-import replaces them rather
            // than adding to them.
            _socialPaymentService.OsznTeacherDeleteData(sourceid, monthdate);

            LoadDataToDb(_sourceId, monthdate, file.Name, GetImportLine(dt));
            // Linking runs only after every batch has been inserted, because the inserted rows
            // carry null accountid and servicegroupid.
            _socialPaymentService.OsznTeacherTryToSetLinkForAll(sourceid, monthdate);
            return true;
        }

        private bool ValidateOsznFileServicesTableStructure(System.Data.DataTable dt)
        {

            // Only columns at index 10 and above are checked. A table with 10 or fewer columns
            // passes, because All is true on an empty sequence.
            if (!dt.Columns.Cast<DataColumn>()
                    .Where(column => dt.Columns.IndexOf(column) >= ServiceColumnsStartIndex && dt.Columns.IndexOf(column) % 2 == 0)
                    .All(column => column.ColumnName.Contains("USLUGA")) ||
                !dt.Columns.Cast<DataColumn>()
                    .Where(column => dt.Columns.IndexOf(column) >= ServiceColumnsStartIndex && dt.Columns.IndexOf(column) % 2 != 0)
                    .All(column => column.ColumnName.Contains("SVT")))
            {
                MessageBoxConstant.ValidationAbort("Загрузка файла прервана", new List<string> { "В загружаемом файле неверно указаны имена колонок с названиями услуг и (или) значениями соц. выплат по этим услугам. Также причиной может быть нарушение последовательности чередования данных колонок" });
                return false;
            }

            return true;
        }

        public void DeleteLinks(long sourceid, DateTime monthdate, List<OsznTeacherImportLine> teachers)
        {
            // The Select sets AccountId and ServiceGroupId to 0 on the caller's own line objects,
            // and ToList forces that to happen before the call. Nothing here catches exceptions,
            // so they reach the caller.
            base.View.SetLinkForTeachers(_socialPaymentService.OsznTeacherSetLinks(sourceid, monthdate, teachers.Select(c => { c.AccountId = 0; c.ServiceGroupId = 0; return c; }).ToList()));
        }

        public void ExportData(long sourceid, DateTime monthdate)
        {
            if (isMonthLoaded(sourceid, monthdate).Equals(false))
            {
                Informant.ShowInformation("Данные за указанный месяц отсутствуют");
            }
            var dbfile = new DBFTools.DBFile();
            try
            {
                #region Получение и проверка данных

                var heatRegion = new HeatRegion(sourceid);

                System.Data.DataTable dt = _socialPaymentService.OsznTeacherExportData201403(heatRegion, monthdate);
                if (dt.Columns.Count < 1)
                {
                    Informant.ShowCancel("Произошла ошибка в функции получения данных для экспорта в базе данных", ButtonsSet.OK);
                    return;
                }

                if (_baseServicesCount != 0)
                {
                    // Keeps the leading columns and 5 columns per service that was seen. For
                    // example, 25 columns with _baseServicesCount = 2 gives 25 - 15 + 10 = 20, so
                    // columns 20 to 24 are removed. With 3 services nothing is removed.
                    var usedColumnsCount = dt.Columns.Count - MaxServiceColumnsCount + _baseServicesCount * (ServiceAdditionalColumnsCount + 1);
                    for (var columnIndex = dt.Columns.Count - 1; columnIndex >= usedColumnsCount; columnIndex--)
                    {
                        dt.Columns.RemoveAt(columnIndex);
                    }
                }
                else
                {
                    int[] noncontainableColumnIndexes = {};
                    // With no import in this presenter, a service group is dropped when its
                    // lowercase usluga column is empty in every row. DBNull also prints as "", and
                    // a table with no rows drops every such group. The usluga column and the four
                    // columns after it are collected, 5 indexes in all.
                    foreach (var column in dt.Columns.Cast<DataColumn>().Where(
                            column =>
                            column.ColumnName.Contains("usluga") &&
                            dt.Rows.Cast<DataRow>().All(row => row[column].ToString() == "")))
                    {
                        for (var columnIndex = dt.Columns.IndexOf(column); columnIndex <= dt.Columns.IndexOf(column)+4; columnIndex++)
                        {
                            Array.Resize(ref noncontainableColumnIndexes, noncontainableColumnIndexes.Length + 1);
                            noncontainableColumnIndexes[noncontainableColumnIndexes.Length-1] = columnIndex;
                        }
                    }

                    if (noncontainableColumnIndexes.Length > 0)
                    {
                        // Removes only the collected indexes, from the last collected to the first,
                        // and going backwards keeps the lower indexes valid while columns are removed.
                        for (var i = noncontainableColumnIndexes.Length - 1; i >= 0; i--)
                        {
                            dt.Columns.RemoveAt(noncontainableColumnIndexes[i]);
                        }
                    }
                }
                #endregion

                #region Формирование структуры файла
                
                var list = new List<DBFTools.DbfColumnInformation>();
                foreach (DataColumn row in dt.Columns)
                {
                    // Decimal columns are written as double with size 12, and all other columns
                    // keep their type with size 100.
                    list.Add(new DBFTools.DbfColumnInformation
                    {
                        Name = row.ColumnName,
                        Type = row.DataType == typeof(decimal) ? typeof(double) : row.DataType,
                        Size = (byte)(row.DataType == typeof(decimal) ? 12 : 100),
                        Dbf4 = false
                    });
                }
                #endregion

                var save = new SaveFileDialog();
                {
                    save.Filter = @"dbf Files (*.dbf)|*.dbf";
                    save.RestoreDirectory = true;
                    save.FileName = @"ОСЗН.Педагоги.ФайлОбмена." + monthdate.ToString("yyyyMMdd");
                    var dialogResult = save.ShowDialog();
                    // The DBF is written only on OK with a file name. The export is logged and
                    // dbfile is closed even when the dialog is cancelled.
                    if (dialogResult == DialogResult.OK && save.FileName != "")
                    {
                        dbfile.WriteTable(save.FileName, dt, new DBFTools.DbfInformation(list));
                    }
                }
                GetSettingService.LogEvents(OsznTeacherExportEventName, new AccountFullNumber());
            }
            catch (Exception ex) { Informant.ShowError(ex); }
            finally { dbfile.Close(); }
        }

        public void TryToSetLink(long sourceid, DateTime monthdate, List<OsznTeacherImportLine> teachers)
        {
            try
            {
                // The service's answer is handed to the view as is, so the view decides which
                // lines changed.
                base.View.SetLinkForTeachers(_socialPaymentService.OsznTeacherTryToSetLink(sourceid, monthdate, teachers));
            }
            catch (Exception ex) { Informant.ShowError(ex); }
        }

        public void ExportReport(long sourceid, DateTime monthdate)
        {
            if (isMonthLoaded(sourceid, monthdate).Equals(false))
            {
                Informant.ShowInformation("Данные за указанный месяц отсутствуют");
            }

            try
            {
                var save = new SaveFileDialog();
                {
                    save.Filter = @"csv Files (*.csv)|*.csv";
                    save.RestoreDirectory = true;
                    save.FileName = @"ОСЗН.Протокол." + monthdate.ToString("yyyyMMdd");
                    var dialogResult = save.ShowDialog();
                    if (dialogResult == DialogResult.OK && save.FileName != "")
                    {
                        // The report is fetched only after the user picks a file. Each returned
                        // string becomes one line, written in the system's default ANSI encoding,
                        // and an existing file is overwritten.
                        var csvData = _socialPaymentService.OsznTeacherExportReport(sourceid, monthdate);
                        using (var sw = new StreamWriter(save.FileName, false, Encoding.Default))
                        {
                            foreach (var line in csvData)
                            {
                                sw.WriteLine(line);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { Informant.ShowError(ex); }
        }

        public void SetLink(long sourceid, DateTime monthdate, OsznTeacherImportLine teacher)
        {
            var result = _socialPaymentService.OsznTeacherSetLink(sourceid, monthdate, teacher);
            // An empty string means the link was accepted, and only then does the view update this
            // teacher. Any other text names the file account already linked to the chosen database
            // account, and it is shown to the user.
            if (result != string.Empty)
            {
                MessageBoxConstant.ValidationAbort("Операция привязки прервана", new List<string> {"Привязываемый лицевой из базы уже связан с другим лицевым из файла:\r\n\r\n" + result + "\r\n\r\nПожалуйста, выполните привязку лицевых корректно"});
            }
            else base.View.SetLinkForTeacher(teacher);
        }

        /// <summary>
        /// Doubles single quotes so a value such as O'Neil stays inside its SQL string literal. The
        /// value must not be null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Builds multi-row INSERT statements with 100 value tuples each and drops the trailing
        /// comma before running them. For example, 250 lines run as batches of 100, 100 and then
        /// 50, and an empty list runs nothing. Only the first batch carries the set datestyle
        /// prefix, which makes the dd.MM.yyyy month date read as day first.
        /// </summary>
        private void LoadDataToDb(long sourceId, DateTime monthdate, string filename, List<OsznTeacherImportLine> teachers)
        {
            int rowsInBatch = 0;
            var sql = new StringBuilder();
            sql.Append("set datestyle = iso, dmy;");
            sql.Append(
                    "insert into bank.osznteachertoaccountidlink (sourceid, monthdate, filename, lchet, famil, imja, otch, drog, nasp, ylic, dom, korp, kw, first_obtain_service_name, second_obtain_service_name, third_obtain_service_name, first_obtain_service_social_payment, second_obtain_service_social_payment, third_obtain_service_social_payment, accountid, servicegroupid ) values ");

            foreach (var t in teachers)
            {
                sql.Append("(" + sourceId.ToString() + ",");
                sql.Append("'" + monthdate.ToString("dd.MM.yyyy") + "',");
                sql.Append("'" + EscapeLiteral(filename) + "',");
                sql.Append("'" + EscapeLiteral(t.AccountNumber.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.SurName.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.Name.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.MiddleName.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.Birthday.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.Place.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.Street.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.House.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.HouseDetails.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.Flat.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.FirstObtainServiceName.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.SecondObtainServiceName.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.ThirdObtainServiceName.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.FirstObtainServiceSocialPayment.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.SecondObtainServiceSocialPayment.Trim()) + "',");
                sql.Append("'" + EscapeLiteral(t.ThirdObtainServiceSocialPayment.Trim()) + "',");
                // accountid and servicegroupid start as null and are set later by the linking
                // calls.
                sql.Append("null, null),");
                
                rowsInBatch++;
                if(rowsInBatch == 100)
                {
                    rowsInBatch = 0;
                    // A new builder is started without the datestyle statement, so it holds only
                    // the INSERT header.
                    WorkItem.Services.Get<IDataAccessService>().GetSqlStringCommand(sql.ToString().TrimEnd(new char[] { ',' })).ExecuteNonQuery();
                    sql = new StringBuilder();
                    sql.Append("insert into bank.osznteachertoaccountidlink (sourceid, monthdate, filename, lchet, famil, imja, otch, drog, nasp, ylic, dom, korp, kw, first_obtain_service_name, second_obtain_service_name, third_obtain_service_name, first_obtain_service_social_payment, second_obtain_service_social_payment, third_obtain_service_social_payment, accountid, servicegroupid ) values ");
                }
            }
            if(rowsInBatch >= 1)
            {
                WorkItem.Services.Get<IDataAccessService>().GetSqlStringCommand(sql.ToString().TrimEnd(new char[] { ',' })).ExecuteNonQuery();
            }
        }

        private List<OsznTeacherImportLine> GetImportLine(System.Data.DataTable dt)
        {
            // A NumberFormatInfo created with new is culture-independent, so zero prints as "0"
            // and 1234.5 prints as "1234.5", whatever the user's locale.
            var zeroX = 0.ToString(new NumberFormatInfo());

            var list = new List<OsznTeacherImportLine>();
            foreach (DataRow row in dt.Rows)
            {
                // Columns are looked up by name, so a file without lchet, famil and the other
                // address columns throws here, and ImportFile shows the error. Birthday is always
                // stored empty.
                var newLine = new OsznTeacherImportLine
                {
                    AccountNumber = row["lchet"].ToString(),
                    SurName = row["famil"].ToString(),
                    Name = row["imja"].ToString(),
                    MiddleName = row["otch"].ToString(),
                    Birthday = "",
                    Place = row["nasp"].ToString(),
                    Street = row["ylic"].ToString(),
                    House = row["dom"].ToString(),
                    HouseDetails = row["korp"].ToString(),
                    Flat = row["kw"].ToString(),
                    FirstObtainServiceName = row["USLUGA_1"].ToString(),
                    SecondObtainServiceName = row["USLUGA_2"].ToString(),
                    ThirdObtainServiceName = row["USLUGA_3"].ToString(),
                    FirstObtainServiceSocialPayment = row["SVT_1"] == DBNull.Value ? zeroX : Convert.ToDecimal(row["SVT_1"]).ToString(new NumberFormatInfo()),
                    SecondObtainServiceSocialPayment = row["SVT_2"] == DBNull.Value ? zeroX : Convert.ToDecimal(row["SVT_2"]).ToString(new NumberFormatInfo()),
                    ThirdObtainServiceSocialPayment = row["SVT_3"] == DBNull.Value ? zeroX : Convert.ToDecimal(row["SVT_3"]).ToString(new NumberFormatInfo())
                };
                list.Add(newLine);
            }
            return list;
        }
    }
}
