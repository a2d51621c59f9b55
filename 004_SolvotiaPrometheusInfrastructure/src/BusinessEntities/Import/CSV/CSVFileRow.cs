/*
 * Models one row of a CSV import: a CSVFileRow holds its row number, status flags and a map from
 * column key to CSVFieldData. Each field carries its raw value, an error message and flags that
 * mark which block it belongs to.
 */
using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Import.CSV
{
    public class CSVFileRow
    {
        public int Number;
        public bool IsSummaryPayment;
        public bool IsCorrect;
        public bool IsSuccessfullyImported;
        public Dictionary<string, CSVFieldData> Fields;

        public override string ToString()
        {
            String info = "CSVFileRow:";

            foreach(string key in Fields.Keys)
            {
                // Adds one " [ key: value ]" pair per field, in dictionary enumeration order; two
                // fields give "CSVFileRow: [ a: 1 ] [ b: 2 ]".
                info += String.Format(" [ {0}: {1} ]", key, Fields[key].Value);
            }

            return info;
        }

        public AccountFullNumber FinedAccountFullNumber { get; set; }
    }

    public class CSVFieldData
    {
        public string Value;
        
        public string ErrorMessage;

        public bool IsSbAccountBlockField;

        public bool IsSbCountersBlockField;

        public bool IsSbServicesBlockField;

        public bool IsSbSummaryBlockField;

        public bool IsSbErrorField;

        
        public CSVFieldData()
        {
            // All five block flags start false, so a field belongs to no block until one of them
            // is set.
            IsSbAccountBlockField = IsSbCountersBlockField = IsSbServicesBlockField = IsSbSummaryBlockField = IsSbErrorField = false;
        }
    }
}
