/*
 * Punishment type reference entry with a numeric id, a string id and a description. All three
 * decide equality and feed the hash, and ToString returns the description.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public class PunishmentType
    {
        public long punishment_type_id { get; set; }
        public string punishment_type_str_id { get; set; }
        public string punishment_type_description { get; set; }


        public override string ToString()
        {
            return punishment_type_description;
        }

        public override bool Equals(object obj)
        {
            bool res = false;
            if (obj is PunishmentType)
            {
                var item =(PunishmentType)obj;
                // All three fields must match, so two entries sharing punishment_type_id but
                // differing in punishment_type_str_id are unequal.
                res = this.punishment_type_id == item.punishment_type_id &&
                      this.punishment_type_str_id == item.punishment_type_str_id &&
                      this.punishment_type_description == item.punishment_type_description;
            }
            return res;
        }

        public override int GetHashCode()
        {
            int result = 0;
            // The description, numeric id and string id are mixed in that order by multiplying by
            // 397 and xoring. The constructor's empty strings keep these calls valid for a new
            // entry.
            result = (result * 397) ^ punishment_type_description.GetHashCode();
            result = (result * 397) ^ punishment_type_id.GetHashCode();
            result = (result * 397) ^ punishment_type_str_id.GetHashCode();
            return result;
        }

        public PunishmentType()
        {
            punishment_type_id = -1;
            punishment_type_str_id = string.Empty;
            punishment_type_description = String.Empty;
        }
    }
}
