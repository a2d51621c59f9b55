/*
 * Wraps a Transaction with extra data used when transferring it: a period, a note and two flags
 * saying whether the transfer is allowed and whether it is currently selected. Most read-only
 * properties simply forward to fields of the wrapped Transaction and its nested objects.
 * GetObjFromDataReader reads the current row of a data reader, and hands that row to
 * Transaction.GetObjFromDataReader when a transactionid column is present.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    public class TransferTransaction
    {
        public Transaction Transaction { get; set; }
        public string TransactionName { get; set; }
        public DateTime PeriodStartDate { get; set; }
        public DateTime PeriodEndDate { get; set; }
        public string TransactionNote { get; set; }
        public bool TransferPermit { get; set; }
        public bool TransferSelected { get; set; }

        /// <summary>
        /// This getter and those below dereference Transaction and its nested TransactionType,
        /// Service or TransactionRegister. Any of these being null throws NullReferenceException
        /// when the property is read.
        /// </summary>
        public bool IsCharge
        {
            get { return this.Transaction.TransactionType.IsCharge; }
        }

        public bool IsRecalculation
        {
            get { return this.Transaction.TransactionType.IsRecalculation; }
        }

        public bool IsPayment
        {
            get { return this.Transaction.TransactionType.IsPayment; }
        }

        public long TransactionId
        {
            get
            {
                return this.Transaction.Id;
            }
        }

        public string ServiceName
        {
            get
            {
                return this.Transaction.Service.Name;
            }
        }

        public decimal TransactionAmount
        {
            get
            {
                return this.Transaction.Amount;
            }
        }

        public string TransactionTypeName
        {
            get
            {
                return this.Transaction.TransactionType.name;
            }
        }

        public DateTime TransactionDate
        {
            get
            {
                return this.Transaction.TransactionDate;
            }
        }

        public string RegisterDate
        {
            get
            {
                // ToShortDateString formats using the current thread culture, so the text changes
                // with the machine's regional settings.
                return this.Transaction.TransactionRegister.Date.ToShortDateString();
            }
        }

        // default constructor
        public TransferTransaction()
        {
            // Both flags start as true and both dates start at Base.DatePeriodMin. A row without a
            // transfer_permit column therefore leaves the item permitted and selected.
            this.Transaction = new Transaction();
            this.TransactionNote = string.Empty;
            this.PeriodStartDate = Base.DatePeriodMin;
            this.PeriodEndDate = Base.DatePeriodMin;
            this.TransferPermit = true;
            this.TransferSelected = true;
        }

        // creating object from dbReader
        public static TransferTransaction GetObjFromDataReader(IDataReader dr)
        {
            TransferTransaction result = new TransferTransaction();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "transactionid":
                        // The whole reader is passed rather than column i, so the Transaction is
                        // built from the same current row as this object.
                        result.Transaction = Transaction.GetObjFromDataReader(dr);
                        break;
                    case "transaction_note":
                        result.TransactionNote = (dr[i] != DBNull.Value) ? (string)dr[i] : string.Empty;
                        break;
                    case "periodstartdate":
                        result.PeriodStartDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMin;
                        break;
                    case "periodenddate":
                        result.PeriodEndDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodMin;
                        break;
                    case "transfer_permit":
                        // A single value sets both flags, so selection starts equal to permission.
                        // A NULL value gives false for both. For example, transfer_permit = NULL
                        // gives TransferPermit false and TransferSelected false, while a missing
                        // column leaves both true.
                        result.TransferSelected = result.TransferPermit = dr[i] != DBNull.Value ? (bool)dr[i] : false;
                        break;
                }
            }
            return result;
        }
        
    }
}
