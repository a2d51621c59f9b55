/*
 * Appeal type reference entry whose id and title both decide equality and the hash; ToString shows
 * the title.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public class AppealAgainstType
    {
        public long appeal_against_type_id { get; set; }
        public string appeal_against_title { get; set; }


        public override string ToString()
        {
            return appeal_against_title;
        }

        public override bool Equals(object obj)
        {
            bool res = false;
            if (obj is AppealAgainstType)
            {
                var item = (AppealAgainstType)obj;
                // Two entries with the same id but different titles are not equal.
                res = this.appeal_against_type_id == item.appeal_against_type_id &&
                      this.appeal_against_title == item.appeal_against_title;
            }
            return res;
        }

        public override int GetHashCode()
        {
            int result = 0;
            // result starts at 0, so this step leaves just the title's hash, which is then
            // multiplied by 397 and mixed with the id.
            result = (result * 397) ^ appeal_against_title.GetHashCode();
            result = (result * 397) ^ appeal_against_type_id.GetHashCode();
            return result;
        }

        public AppealAgainstType()
        {
            appeal_against_type_id = -1;
            appeal_against_title = string.Empty;
        }
    }
}
