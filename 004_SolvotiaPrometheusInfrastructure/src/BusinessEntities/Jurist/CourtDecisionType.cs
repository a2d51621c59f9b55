/*
 * Court decision type entry whose equality and hash depend on decision_type_id alone; it also has
 * a title used as its text and a boolean in_our_favor.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public class CourtDecisionType
    {
        public long decision_type_id { get; set; }
        public string decision_title { get; set; }
        public bool in_our_favor { get; set; }


        public override string ToString()
        {
            return decision_title;
        }

        public override bool Equals(object obj)
        {
            bool res = false;
            if (obj is CourtDecisionType)
            {
                // The title and in_our_favor are ignored, so an entry renamed under the same id
                // still equals the old one.
                res = this.decision_type_id == (obj as CourtDecisionType).decision_type_id;
            }
            return res;
        }

        public override int GetHashCode()
        {
            int result = 0;
            // Only the id is hashed, matching Equals.
            result = (result * 397) ^ decision_type_id.GetHashCode();
            return result;
        }

        public CourtDecisionType()
        {
            decision_type_id = -1;
            decision_title = string.Empty;
            in_our_favor = false;
        }
    }
}
