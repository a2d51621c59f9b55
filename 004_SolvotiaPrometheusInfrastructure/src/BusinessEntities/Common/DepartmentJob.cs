/*
 * Holds an employee's department and job assignment, filled either from a database reader row or
 * from a tab-separated text file that the user picks in a file dialog. GetObjFromDataReader maps
 * reader columns onto the properties by column name. ParseFileToList first finds the header line
 * by its exact cell texts, then reads each later line into a new object. It also switches the
 * shared Windows Forms cursor and opens a modal dialog, so it belongs on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public class DepartmentJob : VersionedBusinessObject
    {
        //Файл разделяется табуляцией
		private const char Separator = '\t';
        /// <summary>
        /// Header cell texts that mark each column. A cell is recognised only if it equals one of
        /// these exactly, with no trimming and no case folding.
        /// </summary>
        private static string Column1C_FIO = "Наименование";
        private static string Column1C_Organization = "Организация";
        private static string Column1C_ClockNumber = "Код (Таб. №)";
        private static string Column1C_Department = "Подразделение";
        private static string Column1C_Job = "Должность";

        public string Fio { get; set; }
        public string ClockNumber { get; set; }

        public string Organization { get; set; }
        public string Department { get; set; }
        public string Job { get; set; }

        /// <summary>
        /// Creates an entry known only by its clock number. Like the other constructors, it gives
        /// every other string property an empty string.
        /// </summary>
        public DepartmentJob(string clockNumber) :base(-1)
        {
            Fio = string.Empty;
            ClockNumber = clockNumber;
            Organization = string.Empty;
            Department = string.Empty;
            Job = string.Empty;
        }

        public DepartmentJob() :base(-1)
        {
            Fio = string.Empty;
            ClockNumber = string.Empty;
            Organization = string.Empty;
            Department = string.Empty;
            Job = string.Empty;
        }

        public DepartmentJob(long id) : base(id)
        {
            Fio = string.Empty;
            ClockNumber = string.Empty;
            Organization = string.Empty;
            Department = string.Empty;
            Job = string.Empty;
        }

        /// <summary>
        /// The base constructor receives obj first, and then every property value is copied from
        /// obj.
        /// </summary>
        public DepartmentJob(DepartmentJob obj) : base(obj)
        {
            Fio = obj.Fio;
            ClockNumber = obj.ClockNumber;
            Organization = obj.Organization;
            Department = obj.Department;
            Job = obj.Job;
        }

        /// <summary>
        /// Walks every column of the current row and switches on the column name. Unknown columns
        /// are ignored, and absent columns keep the empty defaults. DBNull strings become empty
        /// strings. department_job_id and version are unboxed directly, so they must be non-null
        /// long and DateTime values or the cast throws.
        /// </summary>
        public static DepartmentJob GetObjFromDataReader(IDataReader dr)
        {
            var obj = new DepartmentJob();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "department_job_id":
                        obj.Id = (long) dr[i];
                        break;
                    case "fio":
                        obj.Fio = dr[i] != DBNull.Value ? (string) dr[i] : string.Empty;
                        break;
                    case "clock_number":
                        obj.ClockNumber = dr[i] != DBNull.Value ? (string) dr[i] : string.Empty;
                        break;
                    case "organization":
                        obj.Organization = dr[i] != DBNull.Value ? (string) dr[i] : string.Empty;
                        break;
                    case "department":
                        obj.Department = dr[i] != DBNull.Value ? (string) dr[i] : string.Empty;
                        break;
                    case "job":
                        obj.Job = dr[i] != DBNull.Value ? (string) dr[i] : string.Empty;
                        break;
                    case "version":
                        obj.Version = (DateTime) dr[i];
                        break;
                }
            }
            return obj;
        }

        public override string ToString()
        {
            // Formats as "Department-Job Fio". For example, Department "D1", Job "J2" and Fio "F"
            // give "D1-J2 F".
            return string.Format("{0}-{1} {2}", Department, Job, Fio);
        }

        /// <summary>
        /// Returns an empty list if the dialog is cancelled. On any exception the error is shown,
        /// and the entries added before the failure are still returned.
        /// </summary>
        public static List<DepartmentJob> ParseFileToList()
        {
            Cursor.Current = Cursors.WaitCursor;
            var departmentJobList = new List<DepartmentJob>();
            try
            {
                var openFileDialog = new OpenFileDialog {Filter = "dBASE files (*.txt)|*.txt"};
                if (openFileDialog.ShowDialog() == DialogResult.OK &&
                    openFileDialog.FileName.Length > 0)
                {
                    var file_name = openFileDialog.FileName;
                    //результат
                    var tf = new StreamReader(file_name, System.Text.Encoding.UTF8);
                    string line;
                    // Column positions found in the header, where -1 means not found. A cell index
                    // is never -1, so a column without a header leaves its field empty on every
                    // row.
                    var index_fio = -1;
                    var column_organization = -1;
                    var column_clocknumber = -1;
                    var column_department = -1;
                    var column_job = -1;

                    var extra_header_count = 0;
                    var number_of_lines = 0;
                    while ((line = tf.ReadLine()) != null)
                    {
                        var departmentJob = new DepartmentJob();
                        if (!string.IsNullOrEmpty(line.Trim()))
                        {
                            var val_arr = line.Split(Separator);
                            var val_count = 0;
                            foreach (var val in val_arr)
                            {
                                // Every line read while the name column is still unknown is
                                // scanned as a header, so column matches from earlier title lines
                                // are kept as well.
                                if (number_of_lines == extra_header_count)
                                {
                                    if (val.Equals(Column1C_FIO))
                                    {
                                        index_fio = val_count;
                                    }
                                    else if (val.Equals(Column1C_Organization))
                                    {
                                        column_organization = val_count;
                                    }
                                    else if (val.Equals(Column1C_Department))
                                    {
                                        column_department = val_count;
                                    }
                                    else if (val.Equals(Column1C_Job))
                                    {
                                        column_job = val_count;
                                    }
                                    else if (val.Equals(Column1C_ClockNumber))
                                    {
                                        column_clocknumber = val_count;
                                    }
                                }
                                else if (val_count == index_fio)
                                {
                                    // On data lines the else-if chain gives each cell to at most
                                    // one field, chosen by position. Unlike header cells, the
                                    // values are trimmed.
                                    departmentJob.Fio = val.Trim();
                                }
                                else if (val_count == column_clocknumber)
                                {
                                    departmentJob.ClockNumber = val.Trim();
                                }
                                else if (val_count == column_organization)
                                {
                                    departmentJob.Organization = val.Trim();
                                }
                                else if (val_count == column_department)
                                {
                                    departmentJob.Department = val.Trim();
                                }
                                else if (val_count == column_job)
                                {
                                    departmentJob.Job = val.Trim();
                                }
                                val_count++;
                            }
                        }
                        // Only lines after the header that have a non-empty name are added, so
                        // blank lines and rows without a name cell are dropped.
                        if (number_of_lines > extra_header_count && !string.IsNullOrEmpty(departmentJob.Fio))
                        {
                            departmentJobList.Add(departmentJob);
                        }
                        // Blank lines before the header also raise the count, which keeps the
                        // header test aligned with number_of_lines.
                        if (index_fio == -1)
                        {
                            extra_header_count++;
                        }
                        number_of_lines++;
                    }
                    tf.Close();
                }
            }
            catch (Exception error)
            {
                // The cursor is reset before the error is shown, so it does not stay busy while
                // the message is open.
                Cursor.Current = Cursors.Default;
                Informant.ShowError(error);
            }
            Cursor.Current = Cursors.Default;
            return departmentJobList;
        }
    }
}
