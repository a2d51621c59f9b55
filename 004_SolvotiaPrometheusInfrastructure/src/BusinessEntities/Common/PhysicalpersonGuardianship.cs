/*
 * Represents a physical person together with one guardianship link: the link's id, the ids of the
 * two people it joins, an event month, an end date and a comment. Both constructors start every
 * link id at -1, which is what is_new and is_modify test for. The computed role properties compare
 * the inherited Id with guard_physicalperson_id. Equals and GetHashCode use the same seven values,
 * Id plus the six guard fields.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public class PhysicalpersonGuardianship : PhysicalPerson
    {
        #region Props

        public long guard_id { get; set; }
        public DateTime guard_event_month { get; set; }
        public long guard_physicalperson_id { get; set; }
        public long guard_to_physicalperson_id { get; set; }
        public DateTime guard_end_date { get; set; }
        public string guard_comment { get; set; }

        #endregion Props

        #region PropsComputed

        /// <summary>
        /// The role depends only on whether this record's Id equals guard_physicalperson_id. Any
        /// other Id, including one that matches neither end of the link, gets the custody label.
        /// </summary>
        public string guard_type_str => Id.Equals(guard_physicalperson_id) ? "опекун" : "опекаемый (-ая)";
        public PhysicalpersonGuardianType guard_type => Id.Equals(guard_physicalperson_id) ? PhysicalpersonGuardianType.pgtGuardian : PhysicalpersonGuardianType.pgtCustody;
        public string fio => ToString();
        #endregion PropsComputed

        /// <summary>
        /// Both constructors assign -1, so an object counts as new until a stored id replaces it.
        /// </summary>
        public bool is_new => guard_id.Equals(-1);

        private bool _is_modify;

        public bool is_modify
        {
            // A new record reports true whatever was last assigned to the flag.
            get { return is_new || _is_modify; }
            set { _is_modify = value; }
        }

        /// <summary>
        /// The person data comes from the base constructor, and the guard fields get the same
        /// defaults as in the parameterless constructor.
        /// </summary>
        public PhysicalpersonGuardianship(PhysicalPerson obj)
            : base(obj)
        {
            guard_id = -1;
            guard_event_month = DateTime.Now;
            guard_physicalperson_id = -1;
            guard_to_physicalperson_id = -1;
            // The string is parsed with the current culture, but day and month are both 01, so
            // day/month order cannot change the result.
            guard_end_date = DateTime.Parse("01.01.3001");
            guard_comment = string.Empty;
        }

        public PhysicalpersonGuardianship()
        {
            guard_id = -1;
            guard_event_month = DateTime.Now;
            guard_physicalperson_id = -1;
            guard_to_physicalperson_id = -1;
            guard_end_date = DateTime.Parse("01.01.3001");
            guard_comment = string.Empty;
        }

        public override int GetHashCode()
        {
            // Each step multiplies by 397 before XOR so field order affects the result;
            // guard_comment must not be null or this throws. Of the inherited fields only Id takes
            // part, as in Equals.
            var hash = Id.GetHashCode();
            hash = hash * 397 ^ guard_event_month.GetHashCode();
            hash = hash * 397 ^ guard_id.GetHashCode();
            hash = hash * 397 ^ guard_physicalperson_id.GetHashCode();
            hash = hash * 397 ^ guard_to_physicalperson_id.GetHashCode();
            hash = hash * 397 ^ guard_end_date.GetHashCode();
            hash = hash * 397 ^ guard_comment.GetHashCode();

            return hash;
        }

        /// <summary>
        /// This overrides object.Equals, so calls through an object reference
        /// reach it; inherited fields other than Id are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            var result = obj is PhysicalpersonGuardianship;
            if (result)
            {
                var obj1 = obj as PhysicalpersonGuardianship;

                // Every value hashed in GetHashCode is compared here, so equal objects hash alike.
                result = (
                    obj1.Id.Equals(Id) &&
                    obj1.guard_id.Equals(guard_id) &&
                    obj1.guard_event_month.Equals(guard_event_month) &&
                    obj1.guard_physicalperson_id.Equals(guard_physicalperson_id) &&
                    obj1.guard_to_physicalperson_id.Equals(guard_to_physicalperson_id) &&
                    obj1.guard_end_date.Equals(guard_end_date) &&
                    obj1.guard_comment.Equals(guard_comment)
                    );
            }
            return result;
        }

        public override string ToString()
        {
            // Both fio and ToString return the name text built by the inherited GetFIO.
            return string.Format(GetFIO());
        }
    }
}
