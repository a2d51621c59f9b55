/*
 * A register status that knows its neighbours in a chain through prior and next status ids. A
 * non-positive id on either side marks the start or end of that chain. Equality, cloning and
 * display work on these fields.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist {
    public class EnforcementProceedingsRegisterStatus {
        /// <summary>
        /// The defaults give an undefined status with no neighbours, so a fresh instance reports
        /// both is_first and is_last as true.
        /// </summary>
        public EnforcementProceedingsRegisterStatus() {
            this.status_id = -1;
            this.status_description = "Не определено!";
            this.prior_status_id = -1;
            this.next_status_id = -1;
        }

        public long status_id { get; set; }
        public string status_description { get; set; }
        public long prior_status_id { get; set; }
        public long next_status_id { get; set; }

        public bool is_first {
            get { return prior_status_id <= 0; }
        }

        public bool is_last {
            get { return next_status_id <= 0; }
        }

        public override string ToString() {
            return this.status_description;
        }

        /// <summary>
        /// Compares next id, prior id and description only, leaving status_id out. Two statuses
        /// with different ids but the same neighbours and text are therefore Equal.
        /// </summary>
        public override bool Equals(object obj) {
            bool retValue = false;
            if (obj is EnforcementProceedingsRegisterStatus) {
                EnforcementProceedingsRegisterStatus new_obj = (EnforcementProceedingsRegisterStatus)obj;
                retValue = new_obj.next_status_id.Equals(this.next_status_id) && new_obj.prior_status_id.Equals(this.prior_status_id) && new_obj.status_description.Equals(this.status_description);
            }
            return retValue;
        }

        public EnforcementProceedingsRegisterStatus Clone() {
            return new EnforcementProceedingsRegisterStatus() {
                status_id = this.status_id,
                status_description = this.status_description,
                prior_status_id = this.prior_status_id,
                next_status_id = this.next_status_id
            };
        }
    }
}
