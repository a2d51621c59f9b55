/*
 * Combines a transaction register with a recalculation type, reason, period and three flags.
 * GetObjFromDataReader first lets TransactionRegister parse the row, then fills the recalculation
 * columns and keeps defaults for NULL or missing ones. IsNew comes from the inner register. Clone
 * copies references, so a clone and its source share the register, type and reason objects.
 */
using System;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers
{
    /// <summary>
    /// Реестр перерасчёта: реестр операций с типом, основанием и периодом перерасчёта
    /// (registers.GetRecalculationRegisterDetailsByFilter).
    /// </summary>
    public class RecalculationRegisterDetails : ICloneable
    {
        /// <summary>
        /// All constructors end in the third one. The first uses a parameterless RecalculationType,
        /// and the second builds one from an enum value.
        /// </summary>
        public RecalculationRegisterDetails() : this(new RecalculationType())
        {
        }

        public RecalculationRegisterDetails(RecalculationTypeValue recalculationType) : this(new RecalculationType(recalculationType))
        {
        }

        public RecalculationRegisterDetails(RecalculationType recalculationType)
        {
            RecalculationType = recalculationType;
            RecalculationReason = new RecalculationReason();
            TransactionRegister = new TransactionRegister();
            // Both period bounds start at today's date, with no time part.
            PeriodStartDate = DateTime.Today;
            PeriodEndDate = DateTime.Today;
        }

        public TransactionRegister TransactionRegister { get; set; }
        public RecalculationType RecalculationType { get; set; }
        public RecalculationReason RecalculationReason { get; set; }
        public DateTime PeriodStartDate { get; set; }
        public DateTime PeriodEndDate { get; set; }
        public bool IsAct { get; set; }
        public bool IsIndividual { get; set; }
        public bool IsSystem { get; set; }

        /// <summary>
        /// Реестр ещё не сохранён
        /// </summary>
        public bool IsNew
        {
            // Reads through TransactionRegister, so that property must not be null when this is
            // read.
            get { return TransactionRegister.IsNew; }
        }

        /// <summary>
        /// Копия с тем же реестром операций, типом и основанием.
        /// </summary>
        public object Clone()
        {
            // Dates and flags are copied by value. Assigning a new type or reason on the clone
            // leaves the source alone, but changing members of a shared object affects both.
            return MemberwiseClone();
        }

        /// <summary>
        /// Строка результата: колонки реестра операций (TransactionRegister.GetObjFromDataReader)
        /// и recalculationtypeid, recalculationreasonid, periodstartdate, periodenddate, isact,
        /// isindividual, issystem.
        /// </summary>
        public static RecalculationRegisterDetails GetObjFromDataReader(IDataReader dr)
        {
            // The register parses the whole row first. The loop below then reads only its own
            // columns from the same current row.
            var result = new RecalculationRegisterDetails { TransactionRegister = TransactionRegister.GetObjFromDataReader(dr) };
            for (int i = 0; i < dr.FieldCount; i++)
            {
                // NULL columns are skipped, so the constructor defaults stay in place and the
                // casts below never see DBNull.
                if (dr[i] == DBNull.Value) continue;
                switch (dr.GetName(i))
                {
                    case "recalculationtypeid":
                        // Only ids come from this row, so these type and reason objects have an
                        // empty Name and their flags are false.
                        result.RecalculationType = new RecalculationType((long)dr[i]);
                        break;
                    case "recalculationreasonid":
                        result.RecalculationReason = new RecalculationReason((long)dr[i]);
                        break;
                    case "periodstartdate":
                        result.PeriodStartDate = (DateTime)dr[i];
                        break;
                    case "periodenddate":
                        result.PeriodEndDate = (DateTime)dr[i];
                        break;
                    case "isact":
                        // Non-null values are unboxed directly, so these columns must be boolean,
                        // the period columns date-time and the ids long.
                        result.IsAct = (bool)dr[i];
                        break;
                    case "isindividual":
                        result.IsIndividual = (bool)dr[i];
                        break;
                    case "issystem":
                        result.IsSystem = (bool)dr[i];
                        break;
                }
            }
            return result;
        }
    }
}
