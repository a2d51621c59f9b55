/*
 * Maps one database row about a physical person onto an object, and renders that object as text
 * for display and logging. GetObjFromDataReader starts from an object built by the id constructor,
 * then overwrites whichever fields the reader's columns name. The copy constructor backs Clone.
 * The == operator first defers to the base class's comparison and then compares most personal
 * fields, and Equals relies on it. The constructors fill absent dates with the period bounds, so a
 * missing date is a sentinel value rather than null.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public class PhysicalPerson : VersionedBusinessObject
    {
        /// <summary>
        /// Sets Id to -1 through the property instead of calling a base constructor with an id.
        /// Open-ended dates get the period bounds: birth and passport issue get the minimum, while
        /// death and licence expiry get the maximum.
        /// </summary>
        public PhysicalPerson()
        {
            Id = -1;
            Surname = string.Empty;
            Name = string.Empty;
            MiddleName = string.Empty;
            Birthday = Constants.Base.DatePeriodMin;
            Birthplace = string.Empty;
            DeathDate = Constants.Base.DatePeriodMax;
            PassportSeries = string.Empty;
            PassportNumber = string.Empty;
            PassportWhoGave = string.Empty;
            PassportGaveDate = Constants.Base.DatePeriodMin;
            PassportGaveCode = string.Empty;
            DrivingLicenseSeries = string.Empty;
            DrivingLicenseNumber = string.Empty;
            DrivingLicenseEndDate = Constants.Base.DatePeriodMax;
            Inn = string.Empty;
            PensionerNumber = string.Empty;
            Note = string.Empty;
            StorageAgreementDocument = new DocumentPeriod();
            StorageAgreementNote = string.Empty;
            CellPhoneNumber = string.Empty;
            HomePhoneNumber = string.Empty;
            WorkingPlace = string.Empty;
            DocumentPeriodId = -1;
            IsGovernment = false;
            Email = string.Empty;
        }

        /// <summary>
        /// Any non-positive id becomes -1 before reaching the base: 0 or -5 gives -1, while 42
        /// stays 42. The body sets the same defaults as the parameterless constructor.
        /// </summary>
        public PhysicalPerson(long id)
            : base((id > 0) ? id : -1)
        {
            Surname = string.Empty;
            Name = string.Empty;
            MiddleName = string.Empty;
            Birthday = Constants.Base.DatePeriodMin;
            Birthplace = string.Empty;
            DeathDate = Constants.Base.DatePeriodMax;
            PassportSeries = string.Empty;
            PassportNumber = string.Empty;
            PassportWhoGave = string.Empty;
            PassportGaveDate = Constants.Base.DatePeriodMin;
            PassportGaveCode = string.Empty;
            DrivingLicenseSeries = string.Empty;
            DrivingLicenseNumber = string.Empty;
            DrivingLicenseEndDate = Constants.Base.DatePeriodMax;
            PostAddress = string.Empty;
            Inn = string.Empty;
            PensionerNumber = string.Empty;
            Note = string.Empty;
            StorageAgreementDocument = new DocumentPeriod();
            StorageAgreementNote = string.Empty;
            CellPhoneNumber = string.Empty;
            HomePhoneNumber = string.Empty;
            WorkingPlace = string.Empty;
            DocumentPeriodId = -1;
            IsGovernment = false;
            Email = string.Empty;
        }

        /// <summary>
        /// The base copies the inherited state, and each property is then assigned from the source;
        /// Clone depends on this list covering every field.
        /// </summary>
        public PhysicalPerson(PhysicalPerson obj) : base(obj)
        {
            Surname = obj.Surname;
            Name = obj.Name;
            MiddleName = obj.MiddleName;
            Birthday = obj.Birthday;
            Birthplace = obj.Birthplace;
            DeathDate = obj.DeathDate;
            PassportSeries = obj.PassportSeries;
            PassportNumber = obj.PassportNumber;
            PassportWhoGave = obj.PassportWhoGave;
            PassportGaveDate = obj.PassportGaveDate;
            PassportGaveCode = obj.PassportGaveCode;
            DrivingLicenseSeries = obj.DrivingLicenseSeries;
            DrivingLicenseNumber = obj.DrivingLicenseNumber;
            DrivingLicenseEndDate = obj.DrivingLicenseEndDate;
            PostAddress = obj.PostAddress;
            Inn = obj.Inn;
            PensionerNumber = obj.PensionerNumber;
            Note = obj.Note;
            StorageAgreementDocument = obj.StorageAgreementDocument;
            StorageAgreementNote = obj.StorageAgreementNote;
            CellPhoneNumber = obj.CellPhoneNumber;
            HomePhoneNumber = obj.HomePhoneNumber;
            WorkingPlace = obj.WorkingPlace;
            DocumentPeriodId = obj.DocumentPeriodId;
            IsGovernment = obj.IsGovernment;
            Email = obj.Email;
        }

        /// <summary>
        /// Columns are matched by exact name in the switch. Unknown names are ignored, and a column
        /// absent from the row leaves the constructor default. String columns without a DBNull
        /// check are cast directly, so a NULL in them throws InvalidCastException, and the same
        /// holds for version.
        /// </summary>
        public static PhysicalPerson GetObjFromDataReader(IDataReader dr)
        {
            // Starting from the id constructor gives every field a default before any column is
            // read.
            PhysicalPerson tmpO = new PhysicalPerson(-1);
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "physicalpersonid":
                        // A NULL id maps to -1, the same value the constructors use for no id.
                        tmpO.Id = (dr[i] != DBNull.Value) ? (long) dr[i] : -1;
                        break;
                    case "surname":
                        tmpO.Surname = (string) dr[i];
                        break;
                    case "name":
                        tmpO.Name = (string) dr[i];
                        break;
                    case "middlename":
                        tmpO.MiddleName = (string) dr[i];
                        break;
                    case "birthday":
                        // NULL becomes 1 January 1900, and earlier dates are raised to it. For
                        // example, 1899-12-31 is stored as 1900-01-01, so Birthday from the reader
                        // is never before 1900.
                        tmpO.Birthday = (dr[i] != DBNull.Value) ? (DateTime) dr[i] : new DateTime(1900, 1, 1);
                        if (tmpO.Birthday < new DateTime(1900, 1, 1))
                            tmpO.Birthday = new DateTime(1900, 1, 1);
                        break;
                    case "birthplace":
                        tmpO.Birthplace = (string) dr[i];
                        break;
                    case "deathdate":
                        // NULL maps to the period maximum, which ParserString prints as an empty
                        // death date.
                        tmpO.DeathDate = (dr[i] != DBNull.Value) ? (DateTime) dr[i] : Constants.Base.DatePeriodMax;
                        break;
                    case "passportseries":
                        tmpO.PassportSeries = (string) dr[i];
                        break;
                    case "passportnumber":
                        tmpO.PassportNumber = (string) dr[i];
                        break;
                    case "passportwhogave":
                        tmpO.PassportWhoGave = (string) dr[i];
                        break;
                    case "passportgavedate":
                        // NULL and any date before the period minimum are both stored as the
                        // minimum, so this field never falls below it.
                        tmpO.PassportGaveDate = (dr[i] != DBNull.Value) ? (DateTime) dr[i] : Constants.Base.DatePeriodMin;
                        if (tmpO.PassportGaveDate < Constants.Base.DatePeriodMin)
                            tmpO.PassportGaveDate = Constants.Base.DatePeriodMin;
                        break;
                    case "drivinglicense_series":
                        tmpO.DrivingLicenseSeries = (string)dr[i];
                        break;
                    case "drivinglicense_number":
                        tmpO.DrivingLicenseNumber = (string)dr[i];
                        break;
                    case "drivinglicense_enddate":
                        tmpO.DrivingLicenseEndDate = (dr[i] != DBNull.Value) ? (DateTime)dr[i] : Constants.Base.DatePeriodMax;
                        break;
                    case "passportgavecode":
                        tmpO.PassportGaveCode = (string) dr[i];
                        break;
                    case "postaddress":
                        tmpO.PostAddress = (string) dr[i];
                        break;
                    case "inn":
                        tmpO.Inn = (string) dr[i];
                        break;
                    case "pensionernumber":
                        tmpO.PensionerNumber = (string) dr[i];
                        break;
                    case "note":
                        tmpO.Note = (string) dr[i];
                        break;
                    case "email":
                        tmpO.Email = (dr[i] != DBNull.Value) ? (string)dr[i] : string.Empty;
                        break;
                    case "storage_agreement_documentid":
                        // Only the id is known here, so a DocumentPeriod is created from it; NULL
                        // passes -1.
                        tmpO.StorageAgreementDocument = new DocumentPeriod((dr[i] != DBNull.Value) ? (long) dr[i] : -1);
                        break;
                    case "storage_agreement_note":
                        tmpO.StorageAgreementNote = (dr[i] != DBNull.Value) ? (string) dr[i] : string.Empty;
                        break;
                    case "cell_phone_number":
                        tmpO.CellPhoneNumber = (string) dr[i];
                        break;
                    case "home_phone_number":
                        tmpO.HomePhoneNumber = (string) dr[i];
                        break;
                    case "working_place":
                        tmpO.WorkingPlace = (string) dr[i];
                        break;
                    case "document_period_id":
                        tmpO.DocumentPeriodId = (dr[i] != DBNull.Value) ? (long) dr[i] : -1;
                        break;
                    case "version":
                        tmpO.Version = (DateTime) dr[i];
                        break;
                    case "is_government":
                        // The && short-circuits, so a NULL column yields false without attempting
                        // the bool cast.
                        tmpO.IsGovernment = (dr[i] != DBNull.Value) && (bool) dr[i];
                        break;
                }
            }

            return tmpO;
        }

        /// <summary>
        /// Joins the three name parts with single spaces as stored, with no trimming or case
        /// change, unlike ToString.
        /// </summary>
        public string GetFIO()
        {
            return string.Format("{0} {1} {2}",
                                 Surname, Name, MiddleName);
        }

        /// <summary>
        /// Builds a "~"-separated list of key = value pairs in a fixed order. The three phone and
        /// workplace keys drop the underscores that their column names have, so this text does not
        /// round-trip through GetObjFromDataReader.
        /// </summary>
        public string ParserString()
        {
            // The dates use ToShortDateString, which follows the current culture. A death date
            // equal to the period maximum is written as an empty string, and the storage agreement
            // is written by its Id only.
            return String.Format(
                "physicalpersonid = {0}~ surname = {1}~ name = {2}~ middlename = {3}~ birthday = {4}~ birthplace = {5}~ deathdate = {6}~ passportseries = {7}~ passportnumber = {8}~ passportwhogave = {9}~ passportgavedate = {10}~ passportgavecode = {11}~ postaddress = {12}~ inn = {13}~ pensionernumber = {14}~ note = {15}~ storage_agreement_documentid = {16}~ storage_agreement_note = {17}~ cellphonenumber = {18}~ homephonenumber = {19}~ workingplace = {20}~ document_period_id = {21} ~ is_government = {22}~ email = {23}~drivinglicense_series = {24}~ drivinglicense_number = {25}~ drivinglicense_enddate = {26}",
                Id, Surname, Name, MiddleName, Birthday.ToShortDateString(), Birthplace,
                DeathDate == Constants.Base.DatePeriodMax ? "" : DeathDate.ToShortDateString(), PassportSeries,
                PassportNumber, PassportWhoGave, PassportGaveDate.ToShortDateString(), PassportGaveCode,
                PostAddress, Inn, PensionerNumber, Note, StorageAgreementDocument.Id, StorageAgreementNote,
                CellPhoneNumber, HomePhoneNumber, WorkingPlace, DocumentPeriodId,
                IsGovernment, Email, DrivingLicenseSeries, DrivingLicenseNumber, DrivingLicenseEndDate.ToShortDateString());
        }

        #region Properties

        public string Surname
        {
            set; get;
        }

        public string Name
        {
            set; get;
        }

        public string MiddleName
        {
            set; get;
        }

        public DateTime Birthday
        {
            set; get;
        }

        /// <summary>
        /// The period maximum stands for no recorded death date; the reader stores it for NULL.
        /// </summary>
        public DateTime DeathDate
        {
            set; get;
        }

        public string Birthplace
        {
            set; get;
        }

        public string PassportSeries
        {
            set; get;
        }

        public string PassportNumber
        {
            set; get;
        }

        public string PassportWhoGave
        {
            set; get;
        }

        public DateTime PassportGaveDate
        {
            set; get;
        }

        public string PassportGaveCode
        {
            set; get;
        }

        public string DrivingLicenseSeries
        {
            set; get;
        }

        public string DrivingLicenseNumber
        {
            set; get;
        }

        /// <summary>
        /// Defaults to the period maximum when no expiry is known.
        /// </summary>
        public DateTime DrivingLicenseEndDate
        {
            set; get;
        }

        public string PostAddress
        {
            set; get;
        }

        public string Inn
        {
            set; get;
        }

        public string PensionerNumber
        {
            set; get;
        }

        public string Note
        {
            set; get;
        }

        /// <summary>
        /// From the reader this holds only an id; the other parts of the document are not loaded
        /// here.
        /// </summary>
        public DocumentPeriod StorageAgreementDocument
        {
            set; get;
        }

        public string StorageAgreementNote
        {
            set; get;
        }

        public string CellPhoneNumber
        {
            set; get;
        }

        public string HomePhoneNumber
        {
            set; get;
        }

        public string WorkingPlace
        {
            set; get;
        }

        /// <summary>
        /// -1 when the row has no value or the column is absent.
        /// </summary>
        public long DocumentPeriodId
        {
            set; get;
        }

        public bool IsGovernment
        {
            set; get;
        }

        public string Email
        {
            set; get;
        }

        #endregion

        /// <summary>
        /// Delegates to the copy constructor, so a clone carries the same field values and base
        /// state.
        /// </summary>
        public override object Clone()
        {
            return new PhysicalPerson(this);
        }

        /// <summary>
        /// Value equality comes from the == operator below, and any object that is not a
        /// PhysicalPerson is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is PhysicalPerson && this == (PhysicalPerson) obj;
        }

        /// <summary>
        /// Starts from the base hash and folds each field in by multiplying by 397 and XOR-ing. The
        /// default unchecked arithmetic lets the product wrap around int instead of throwing. Null
        /// strings contribute 0, except the two phone numbers, which are hashed directly.
        /// </summary>
        public override int GetHashCode()
        {
            int rez = base.GetHashCode();
            rez = (rez * 397) ^ ((Surname != null) ? Surname.GetHashCode() : 0);
            rez = (rez * 397) ^ ((Name != null) ? Name.GetHashCode() : 0);
            rez = (rez * 397) ^ ((MiddleName != null) ? MiddleName.GetHashCode() : 0);
            rez = (rez * 397) ^ Birthday.GetHashCode();
            rez = (rez * 397) ^ ((Birthplace != null) ? Birthplace.GetHashCode() : 0);
            rez = (rez * 397) ^ ((PassportSeries != null) ? PassportSeries.GetHashCode() : 0);
            rez = (rez * 397) ^ ((PassportNumber != null) ? PassportNumber.GetHashCode() : 0);
            rez = (rez * 397) ^ ((PassportWhoGave != null) ? PassportWhoGave.GetHashCode() : 0);
            rez = (rez * 397) ^ PassportGaveDate.GetHashCode();
            rez = (rez * 397) ^ ((PassportGaveCode != null) ? PassportGaveCode.GetHashCode() : 0);
            rez = (rez * 397) ^ ((PostAddress != null) ? PostAddress.GetHashCode() : 0);
            rez = (rez * 397) ^ ((Inn != null) ? Inn.GetHashCode() : 0);
            rez = (rez * 397) ^ ((PensionerNumber != null) ? PensionerNumber.GetHashCode() : 0);
            rez = (rez * 397) ^ ((Note != null) ? Note.GetHashCode() : 0);
            rez = (rez * 397) ^ ((Email != null) ? Email.GetHashCode() : 0);
            rez = (rez * 397) ^ ((StorageAgreementDocument != null) ? StorageAgreementDocument.GetHashCode() : 0);
            rez = (rez * 397) ^ CellPhoneNumber.GetHashCode();
            rez = (rez * 397) ^ HomePhoneNumber.GetHashCode();
            return rez;
        }

        /// <summary>
        /// Each name part is trimmed and passed through UpperCaseFirstChar. For example, "  SMITH "
        /// becomes "Smith", and a one-letter middle name "j" becomes "j.". An empty part still
        /// leaves its separating space.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2}",
                                 UpperCaseFirstChar(Surname.Trim()), UpperCaseFirstChar(Name.Trim()),
                                 UpperCaseFirstChar(MiddleName.Trim()));
        }

        /// <summary>
        /// The operator casts to VersionedBusinessObject so that the base operator decides first,
        /// and nothing past that check runs if it reports a difference. When it reports equality, a
        /// null obj1 returns true before any field is dereferenced. The driving-licence fields,
        /// IsGovernment and DocumentPeriodId are not part of this comparison.
        /// </summary>
        public static bool operator ==(PhysicalPerson obj1, PhysicalPerson obj2)
        {
            if ((VersionedBusinessObject) obj1 == (VersionedBusinessObject) obj2)
            {
                if ((object) obj1 == null) return true;
                // String == compares by value and is ordinal and case-sensitive, so "Smith" and
                // "smith" differ. StorageAgreementDocument is compared with whatever ==
                // DocumentPeriod defines.
                return obj1.Surname == obj2.Surname && obj1.Name == obj2.Name && obj1.MiddleName == obj2.MiddleName &&
                       obj1.Birthday == obj2.Birthday && obj1.Birthplace == obj2.Birthplace &&
                       obj1.DeathDate == obj2.DeathDate && obj1.PassportSeries == obj2.PassportSeries &&
                       obj1.PassportNumber == obj2.PassportNumber && obj1.PassportWhoGave == obj2.PassportWhoGave &&
                       obj1.PassportGaveDate == obj2.PassportGaveDate && obj1.PassportGaveCode == obj2.PassportGaveCode &&
                       obj1.PostAddress == obj2.PostAddress && obj1.Inn == obj2.Inn &&
                       obj1.PensionerNumber == obj2.PensionerNumber && obj1.Note == obj2.Note && obj1.Email == obj2.Email &&
                       obj1.StorageAgreementDocument == obj2.StorageAgreementDocument &&
                       obj1.StorageAgreementNote == obj2.StorageAgreementNote &&
                       obj1.CellPhoneNumber == obj2.CellPhoneNumber && obj1.HomePhoneNumber == obj2.HomePhoneNumber &&
                       obj1.WorkingPlace == obj2.WorkingPlace;
            }
            // Reached whenever the base comparison fails, so differing base state makes two
            // persons unequal regardless of their names.
            return false;
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this operator; == still runs.
        /// </summary>
        [DebuggerStepThrough]
        public static bool operator !=(PhysicalPerson obj1, PhysicalPerson obj2)
        {
            // Defined as the negation of ==, so the two operators cannot disagree.
            return !(obj1 == obj2);
        }

        #region Helpers

        /// <summary>
        /// Has three cases: an empty word is returned unchanged, and a single character gets a
        /// period appended without a case change. A longer word has its first character upper-cased
        /// and the rest lower-cased, so "mCdOnAlD" becomes "Mcdonald".
        /// </summary>
        private static string UpperCaseFirstChar(string word)
        {
            if (word.Length < 1)
            {
                return word;
            }
            else if (word.Length < 2)
            {
                return word + ".";
            }
            else
            {
                // ToUpper and ToLower use the current culture, so the result can vary with the
                // thread's culture settings.
                return word.Substring(0, 1).ToUpper() + word.Substring(1).ToLower();
            }
        }

        #endregion
    }
}
