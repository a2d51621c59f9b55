/*
 * Holds one imported line of person and address data stored as plain strings, linked to an account
 * id and a service group id, plus three pairs of service name and payment texts. Lines come from
 * the twelve-argument constructor, which leaves the three service pairs null, or from the copy
 * constructor that Clone uses. Equality is layered: Equals and GetHashCode cover the base class
 * and all eighteen fields declared here, while the == operator adds only the account number and
 * three name parts to the base comparison. The property setters only store values.
 */
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange
{
    public class OsznTeacherImportLine : VersionedBusinessObject
    {
        #region overrides

        /// <summary>
        /// Demands an identical runtime type before the field-by-field protected Equals runs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((OsznTeacherImportLine)obj);
        }

        protected bool Equals(OsznTeacherImportLine other)
        {
            // Starts from the base class Equals, then compares all sixteen string fields with the
            // null-safe ordinal string.Equals and the two ids by value. Birthday is compared as
            // text, so two differently formatted spellings of one day are unequal.
            return base.Equals(other) && string.Equals(AccountNumber, other.AccountNumber) && string.Equals(SurName, other.SurName) && string.Equals(Name, other.Name) && string.Equals(MiddleName, other.MiddleName) && string.Equals(Birthday, other.Birthday) && string.Equals(Place, other.Place) && string.Equals(Street, other.Street) && string.Equals(House, other.House) && string.Equals(HouseDetails, other.HouseDetails) && string.Equals(Flat, other.Flat) && AccountId == other.AccountId && ServiceGroupId == other.ServiceGroupId && string.Equals(FirstObtainServiceName, other.FirstObtainServiceName) && string.Equals(SecondObtainServiceName, other.SecondObtainServiceName) && string.Equals(ThirdObtainServiceName, other.ThirdObtainServiceName) && string.Equals(FirstObtainServiceSocialPayment, other.FirstObtainServiceSocialPayment) && string.Equals(SecondObtainServiceSocialPayment, other.SecondObtainServiceSocialPayment) && string.Equals(ThirdObtainServiceSocialPayment, other.ThirdObtainServiceSocialPayment);
        }

        public override int GetHashCode()
        {
            // Hashes the same fields Equals compares, in the same order, with a null string
            // counting as 0, so two lines that are equal under Equals always share a hash code. A
            // field added to Equals belongs here too.
            int hashCode = base.GetHashCode();
            hashCode = (hashCode * 397) ^ (AccountNumber != null ? AccountNumber.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (SurName != null ? SurName.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (MiddleName != null ? MiddleName.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Birthday != null ? Birthday.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Place != null ? Place.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Street != null ? Street.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (House != null ? House.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (HouseDetails != null ? HouseDetails.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Flat != null ? Flat.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ AccountId.GetHashCode();
            hashCode = (hashCode * 397) ^ ServiceGroupId.GetHashCode();
            hashCode = (hashCode * 397) ^ (FirstObtainServiceName != null ? FirstObtainServiceName.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (SecondObtainServiceName != null ? SecondObtainServiceName.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (ThirdObtainServiceName != null ? ThirdObtainServiceName.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (FirstObtainServiceSocialPayment != null ? FirstObtainServiceSocialPayment.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (SecondObtainServiceSocialPayment != null ? SecondObtainServiceSocialPayment.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (ThirdObtainServiceSocialPayment != null ? ThirdObtainServiceSocialPayment.GetHashCode() : 0);
            return hashCode;
        }

        #endregion

        /// <summary>
        /// Leaves every string null and both ids 0. Equals and GetHashCode both cope with the null
        /// strings.
        /// </summary>
        public OsznTeacherImportLine()
        {
        }

        /// <summary>
        /// Copies all eighteen declared fields, and the base constructor carries the inherited
        /// state. Clone returns the result of this constructor.
        /// </summary>
        public OsznTeacherImportLine(OsznTeacherImportLine obj)
            : base(obj)
        {
            AccountNumber = obj.AccountNumber;
            SurName = obj.SurName;
            Name = obj.Name;
            MiddleName = obj.MiddleName;
            Birthday = obj.Birthday;

            Place = obj.Place;
            Street = obj.Street;
            House = obj.House;
            HouseDetails = obj.HouseDetails;
            Flat = obj.Flat;

            AccountId = obj.AccountId;
            ServiceGroupId = obj.ServiceGroupId;

            FirstObtainServiceName = obj.FirstObtainServiceName;
            SecondObtainServiceName = obj.SecondObtainServiceName;
            ThirdObtainServiceName = obj.ThirdObtainServiceName;

            FirstObtainServiceSocialPayment = obj.FirstObtainServiceSocialPayment;
            SecondObtainServiceSocialPayment = obj.SecondObtainServiceSocialPayment;
            ThirdObtainServiceSocialPayment = obj.ThirdObtainServiceSocialPayment;
        }


        /// <summary>
        /// The six service name and payment fields are not parameters here and stay null until set.
        /// </summary>
        public OsznTeacherImportLine(string accountNumber, string surName, string name, string middleName,
                                     string birthday, string place, string street, string house,
                                     string houseDetails, string flat, long accountid, long serviceGroupId)
        {
            AccountNumber = accountNumber;
            SurName = surName;
            Name = name;
            MiddleName = middleName;
            Birthday = birthday;

            Place = place;
            Street = street;
            House = house;
            HouseDetails = houseDetails;
            Flat = flat;

            AccountId = accountid;
            ServiceGroupId = serviceGroupId;
        }

        #region Identity & Navigation properties

        public string AccountNumber { get; set; }

        public string SurName { get; set; }

        public string Name { get; set; }

        public string MiddleName { get; set; }

        public string Birthday { get; set; }

        public string Place { get; set; }

        public string Street { get; set; }

        public string House { get; set; }

        public string HouseDetails { get; set; }

        public string Flat { get; set; }

        public long AccountId { get; set; }

        public long ServiceGroupId { get; set; }

        public string FirstObtainServiceName { get; set; }

        public string SecondObtainServiceName { get; set; }

        public string ThirdObtainServiceName { get; set; }

        public string FirstObtainServiceSocialPayment { get; set; }

        public string SecondObtainServiceSocialPayment { get; set; }

        public string ThirdObtainServiceSocialPayment { get; set; }

        /// <summary>
        /// After the VersionedBusinessObject == operator reports a match, only AccountNumber,
        /// SurName, Name and MiddleName are compared, using ordinal string ==. So two lines that
        /// differ in address or ids can be == while Equals reports them unequal. A null obj1 that
        /// passed the base check returns true.
        /// </summary>
        public static bool operator ==(OsznTeacherImportLine obj1, OsznTeacherImportLine obj2)
        {
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                if ((object)obj1 == null)
                    return true;
                return obj1.AccountNumber == obj2.AccountNumber
                    && obj1.SurName == obj2.SurName
                    && obj1.Name == obj2.Name
                    && obj1.MiddleName == obj2.MiddleName
                    ;
            }
            else
                return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(OsznTeacherImportLine obj1, OsznTeacherImportLine obj2)
        {
            return !(obj1 == obj2);
        }

        public override object Clone()
        {
            return new OsznTeacherImportLine(this);
        }

        #endregion
    }
}
