/*
 * Holds a start and end date read from one reader row, and formats them as a single phrase in the
 * current culture.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public class TempValuesPeriod 
    {
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }

        public static TempValuesPeriod GetObjFromDataReader(System.Data.IDataReader dr)
        {
            TempValuesPeriod obj = new TempValuesPeriod();

            for (int j = 0; j < dr.FieldCount; j++)
            {
                // NULL columns are skipped, so a missing or NULL bound stays at the default
                // DateTime, DateTime.MinValue.
                if (dr[j] != null && !dr.IsDBNull(j))
                {
                    switch (dr.GetName(j))
                    {
                        case "period_start":
                            {
                                obj.PeriodStart = (DateTime)dr[j];
                                break;
                            }
                        case "period_end":
                            {
                                obj.PeriodEnd = (DateTime)dr[j];
                                break;
                            }
                    }
                }
            }

            return obj;
        }
        public override string ToString()
        {
            // Both dates use the current culture's long date pattern inside a Russian "from … to"
            // phrase.
            return string.Format("с {0} по {1}", PeriodStart.ToLongDateString(), PeriodEnd.ToLongDateString());
        }
    }
}
