/*
 * A status record made of an id, a sort position, a description and a flag. Two derived flags test
 * the sort position. Equality, hashing and display all work on those four fields.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist {
    public class EDExchangeStatus {
        public EDExchangeStatus() : this(-1) {
        }
        public EDExchangeStatus(long _Id) {
            this.id = _Id;
            this.sort_index = -1;
            this.description = string.Empty;
            this.in_our_favor = false;
        }
        public long id { get; set; }
        public long sort_index { get; set; }
        public string description { get; set; }
        public bool in_our_favor {get; set;}

        /// <summary>
        /// True only when sort_index is exactly 5. The test uses the sort position, not id, so
        /// renumbering sort positions changes which status counts.
        /// </summary>
        public bool is_doc_exported {
            get {
                return this.sort_index.Equals(5);   // "Выписан"
            }
        }

        public bool is_doc_revoked {
            get {
                return this.sort_index.Equals(6);   // "Получен отзыв"
            }
        }

        #region Overrides
        public override bool Equals(object obj) {
            return obj is EDExchangeStatus &&
                this.id == (obj as EDExchangeStatus).id &&
                this.sort_index == (obj as EDExchangeStatus).sort_index &&
                this.description == (obj as EDExchangeStatus).description &&
                this.in_our_favor == (obj as EDExchangeStatus).in_our_favor;
        }

        /// <summary>
        /// Mixes the same four fields that Equals compares, using multiply-by-397 and xor, so two
        /// statuses that are Equal give the same hash.
        /// </summary>
        public override int GetHashCode() {
            int hashCode = 17;
            hashCode = (hashCode * 397) ^ this.id.GetHashCode();
            hashCode = (hashCode * 397) ^ this.sort_index.GetHashCode();
            hashCode = (hashCode * 397) ^ this.description.GetHashCode();
            hashCode = (hashCode * 397) ^ this.in_our_favor.GetHashCode();
            return hashCode;
        }

        public override string ToString() {
            return this.description;
        }
        #endregion Overrides
    }
}
