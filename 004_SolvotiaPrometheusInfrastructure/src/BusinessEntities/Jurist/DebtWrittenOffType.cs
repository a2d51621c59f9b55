/*
 * Write-off type reference entry that is compared and hashed on both its id and its title, and is
 * displayed by its title.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public class DebtWrittenOffType
    {
        public long debt_written_off_type_id { get; set; }
        public string debt_written_off_title { get; set; }


        public override string ToString()
        {
            return debt_written_off_title;
        }

        public override bool Equals(object obj)
        {
            bool res = false;
            if (obj is DebtWrittenOffType)
            {
                var item = (DebtWrittenOffType) obj;
                // Both fields must match; the same id with a different title compares unequal.
                res = this.debt_written_off_type_id == item.debt_written_off_type_id &&
                      this.debt_written_off_title == item.debt_written_off_title;
            }
            return res;
        }

        public override int GetHashCode()
        {
            int result = 0;
            // Since result starts at 0, the title hash is taken as is, then multiplied by 397 and
            // xored with the id hash, so the order of the two steps changes the value.
            result = (result * 397) ^ debt_written_off_title.GetHashCode();
            result = (result * 397) ^ debt_written_off_type_id.GetHashCode();
            return result;
        }

        public DebtWrittenOffType()
        {
            debt_written_off_type_id = -1;
            debt_written_off_title = String.Empty;
        }
    }
}
