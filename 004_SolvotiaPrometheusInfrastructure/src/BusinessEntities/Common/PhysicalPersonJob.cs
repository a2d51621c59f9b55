/*
 * Links a physical person to a department job, together with a declaration's written, start and
 * end dates, amount, percentage and two flags. GetObjFromDataReader builds an instance from a
 * reader row. For the linked person and job it reads only their ids and wraps them in new objects
 * that carry nothing else.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public class PhysicalPersonJob : VersionedBusinessObject
    {
        public PhysicalPerson PhysicalPerson { get; set; }
        public DepartmentJob DepartmentJob { get; set; }
        public DateTime DeclarationWritten { get; set; }
        public DateTime DeclarationStart { get; set; }
        public DateTime DeclarationEnd { get; set; }
        public decimal DeclarationAmount { get; set; }
        public Int32 DeclarationPercent { get; set; }
        public bool DeclarationFromWages { get; set; }
        public bool DeclarationWritOfExecution { get; set; }

        public PhysicalPersonJob()
            : base(-1)
        {
            // Defaults: the written and start dates are Base.DatePeriodStart, the end date is
            // Base.DatePeriodMax, the amount and percent are 0, and both flags are false.
            PhysicalPerson = new PhysicalPerson(-1);
            DepartmentJob = new DepartmentJob();
            DeclarationWritten = Base.DatePeriodStart;
            DeclarationStart = Base.DatePeriodStart;
            DeclarationEnd = Base.DatePeriodMax;
            DeclarationAmount = 0;
            DeclarationPercent = 0;
        }

        /// <summary>
        /// PhysicalPerson and DepartmentJob are copied as references, so the new object shares
        /// those instances with obj and changes to them show through both.
        /// </summary>
        public PhysicalPersonJob(PhysicalPersonJob obj)
        {
            PhysicalPerson = obj.PhysicalPerson;
            DepartmentJob = obj.DepartmentJob;
            DeclarationWritten = obj.DeclarationWritten;
            DeclarationStart = obj.DeclarationStart;
            DeclarationEnd = obj.DeclarationEnd;
            DeclarationAmount = obj.DeclarationAmount;
            DeclarationPercent = obj.DeclarationPercent;
            DeclarationFromWages = obj.DeclarationFromWages;
            DeclarationWritOfExecution = obj.DeclarationWritOfExecution;
        }

        /// <summary>
        /// Matches columns by name and ignores unknown ones, while columns missing from the row
        /// keep the constructor defaults. A null person id or job id produces an object with id -1.
        /// </summary>
        public static PhysicalPersonJob GetObjFromDataReader(IDataReader dr)
        {
            var obj = new PhysicalPersonJob();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "physicalperson_job_id":
                        obj.Id = (long) dr[i];
                        break;
                    case "physicalpersonid":
                        obj.PhysicalPerson = new PhysicalPerson(dr[i] != DBNull.Value ? (long) dr[i] : -1);
                        break;
                    case "department_job_id":
                        obj.DepartmentJob = new DepartmentJob(dr[i] != DBNull.Value ? (long) dr[i] : -1);
                        break;
                    case "declaration_written":
                        obj.DeclarationWritten = dr[i] != DBNull.Value ? (DateTime) dr[i] : Base.DatePeriodStart;
                        break;
                    case "declaration_start":
                        obj.DeclarationStart = dr[i] != DBNull.Value ? (DateTime) dr[i] : Base.DatePeriodStart;
                        break;
                    case "declaration_end":
                        // A null end date becomes Base.DatePeriodMax, matching the constructor
                        // default.
                        obj.DeclarationEnd = dr[i] != DBNull.Value ? (DateTime) dr[i] : Base.DatePeriodMax;
                        break;
                    case "declaration_amount":
                        // A null amount yields -1.
                        obj.DeclarationAmount = dr[i] != DBNull.Value ? (decimal) dr[i] : -1;
                        break;
                    case "declaration_percent":
                        // Unboxing needs the provider to return exactly an Int32, otherwise the
                        // cast throws.
                        obj.DeclarationPercent = dr[i] != DBNull.Value ? (Int32) dr[i] : 0;
                        break;
                    case "declaration_from_wages":
                        // Both flags, and the id and version columns, are unboxed without a DBNull
                        // check, so a null value in any of them throws InvalidCastException.
                        obj.DeclarationFromWages = (bool) dr[i];
                        break;
                    case "declaration_writ_of_execution":
                        obj.DeclarationWritOfExecution = (bool) dr[i];
                        break;
                    case "version":
                        obj.Version = (DateTime) dr[i];
                        break;
                }
            }
            return obj;
        }
    }
}
