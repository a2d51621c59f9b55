/*
 * A plain set of string pairs, a title and a value each for header, petitionary, signer and
 * performer. eprv_register_id ties the set to a register, and the class has no logic.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist {
    public class EnforcementProceedingsPrintValues {
        public EnforcementProceedingsPrintValues() {
        }

        public long eprv_register_id { get; set; }
        public string eprv_title_header { get; set; }
        public string eprv_header { get; set; }
        public string eprv_title_petitionary { get; set; }
        public string eprv_petitionary { get; set; }
        public string eprv_title_signer { get; set; }
        public string eprv_signer { get; set; }
        public string eprv_title_performer { get; set; }
        public string eprv_performer { get; set; }
    }
}
