/*
 * Links one register to a suit, a writ and a physical person by their ids. link_id is -1 in both
 * constructors, so only the four reference ids come from the caller.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist {
    public class EnforcementProceedingsSuitLink {
        public EnforcementProceedingsSuitLink() {
            this.link_id = -1;
            this.link_register_id = -1;
            this.link_suit_id = -1;
            this.link_writ_id = -1;
            this.link_physicalperson_id = -1;
        }

        /// <summary>
        /// The values are stored as given, with no range checks.
        /// </summary>
        public EnforcementProceedingsSuitLink(long registerId, long suitId, long writId, long physicalpersonId) {
            this.link_id = -1;
            this.link_register_id = registerId;
            this.link_suit_id = suitId;
            this.link_writ_id = writId;
            this.link_physicalperson_id = physicalpersonId;
        }

        public long link_id { get; set; }
        public long link_register_id { get; set; }
        public long link_suit_id { get; set; }
        public long link_writ_id { get; set; }
        public long link_physicalperson_id { get; set; }
    }
}
