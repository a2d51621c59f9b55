/*
 * Builds a flat record of one charge or recalculation line from the current row of a data reader.
 * The row can carry service, period, amount, quota and register details. The constructor fills
 * every property with a neutral default. GetObjFromDataReader starts from those defaults and
 * overwrites only the properties whose columns appear in the row. It never calls Read, so the
 * caller must position the reader on a row first and advance it afterwards.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    /// <summary>
    /// Holds only values, with no behaviour of its own. The static factory below is the only shown
    /// code that fills it from data.
    /// </summary>
    public class ChargeWithRecalculation
    {
        public string ServiceName { get; set; }
        public DateTime TargetMonth { get; set; }
        public string TransactiontypeName { get; set; }
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        public decimal Amount { get; set; }
        public decimal SumAmount4Month { get; set; }
        public DateTime TransactionDate { get; set; }
        public long TransactionId { get; set; }
        public string QuotaName { get; set; }
        public decimal Square { get; set; }
        public int PeopleNumber { get; set; }
        public decimal QuotaQuantity { get; set; }
        public decimal ServiceQuantity { get; set; }
        public decimal RateQuantity { get; set; }
        public long TransactionRegisterId { get; set; }
        public int TransactionRegisterNumber { get; set; }
        public string TransactionRegisterNote { get; set; }


        // default constructor
        public ChargeWithRecalculation()
        {
            // Strings start empty, dates start at Base.DatePeriodStart, ids start at
            // Base.InvalidId and numbers start at zero. These same values are what the reader
            // mapping uses for DBNull, so a missing column and a null column give the same result.
            this.ServiceName = string.Empty;
            this.TargetMonth = Base.DatePeriodStart;
            this.TransactiontypeName = string.Empty;
            this.PeriodStart = Base.DatePeriodStart;
            this.PeriodEnd = Base.DatePeriodStart;
            this.Amount = 0.0M;
            this.SumAmount4Month = 0.0M;
            this.TransactionDate = Base.DatePeriodStart;
            this.TransactionId = Base.InvalidId;
            this.QuotaName = string.Empty;
            this.Square = 0.0M;
            this.PeopleNumber = 0;
            this.QuotaQuantity = 0.0M;
            this.ServiceQuantity = 0.0M;
            this.RateQuantity = 0.0M;
            this.TransactionRegisterId = Base.InvalidId;
            this.TransactionRegisterNumber = 0;
            this.TransactionRegisterNote = string.Empty;
        }


        // creating object from dbReader
        public static ChargeWithRecalculation GetObjFromDataReader(IDataReader dr)
        {
            ChargeWithRecalculation result = new ChargeWithRecalculation();
            // Columns are matched by name rather than by position, so their order in the result
            // set does not matter. Columns with unknown names are skipped. For example, a row with
            // only service_name = "X" and amount = NULL yields ServiceName "X", Amount 0 and
            // defaults everywhere else.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                // A switch on a string compares ordinally, so column names must match exactly,
                // including case. If the same name appears twice, the later column overwrites the
                // earlier one.
                switch (dr.GetName(i))
                {
                    case "service_name":
                        // DBNull is checked before the cast because casting DBNull.Value to string
                        // or to a value type would throw.
                        result.ServiceName = (dr[i] != DBNull.Value) ? (string)dr[i] : string.Empty;
                        break;
                    case "target_month":
                        result.TargetMonth = (dr[i] != DBNull.Value) ? (DateTime)dr[i] : Base.DatePeriodStart;
                        break;
                    case "transactiontype_name":
                        result.TransactiontypeName = (dr[i] != DBNull.Value) ? (string)dr[i] : string.Empty;
                        break;
                    case "period_start_date":
                        result.PeriodStart = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodStart;
                        break;
                    case "period_end_date":
                        result.PeriodEnd = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodStart;
                        break;
                    case "amount":
                        // These casts unbox the value, so the provider must return exactly a
                        // decimal here (and exactly long or int below). A boxed double or Int64 in
                        // an int field would throw InvalidCastException instead of converting.
                        result.Amount = dr[i] != DBNull.Value ? (decimal)dr[i] : 0.0M;
                        break;
                    case "sum_month":
                        // Column names differ from property names in several places: sum_month
                        // fills SumAmount4Month, and period_start_date and period_end_date fill
                        // PeriodStart and PeriodEnd.
                        result.SumAmount4Month = dr[i] != DBNull.Value ? (decimal)dr[i] : 0.0M;
                        break;
                    case "transaction_date":
                        result.TransactionDate = dr[i] != DBNull.Value ? (DateTime)dr[i] : Base.DatePeriodStart;
                        break;
                    case "transactionid":
                        result.TransactionId = dr[i] != DBNull.Value ? (long)dr[i] : Base.InvalidId;
                        break;
                    case "quota_name":
                        result.QuotaName = (dr[i] != DBNull.Value) ? (string)dr[i] : string.Empty;
                        break;
                    case "square":
                        result.Square = dr[i] != DBNull.Value ? (decimal)dr[i] : 0.0M;
                        break;
                    case "peoplenumber":
                        result.PeopleNumber = dr[i] != DBNull.Value ? (int)dr[i] : 0;
                        break;
                    case "quota_quantity":
                        result.QuotaQuantity = dr[i] != DBNull.Value ? (decimal)dr[i] : 0.0M;
                        break;
                    case "service_quantity":
                        result.ServiceQuantity = dr[i] != DBNull.Value ? (decimal)dr[i] : 0.0M;
                        break;
                    case "rate_quantity":
                        result.RateQuantity = dr[i] != DBNull.Value ? (decimal)dr[i] : 0.0M;
                        break;
                    case "transactionregisterid":
                        result.TransactionRegisterId = dr[i] != DBNull.Value ? (long)dr[i] : Base.InvalidId;
                        break;
                    case "transaction_register_number":
                        result.TransactionRegisterNumber = dr[i] != DBNull.Value ? (int)dr[i] : 0;
                        break;
                    case "transaction_register_note":
                        result.TransactionRegisterNote = (dr[i] != DBNull.Value) ? (string)dr[i] : string.Empty;
                        break;
                }
            }
            // Properties whose columns are absent from the row keep their constructor defaults.
            return result;
        }

    }
}
