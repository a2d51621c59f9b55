/*
 * Describes a document category: its id, name, four behavior flags and a Version from the base
 * class. Instances come from the id constructor, the copy constructor (used by Clone), or a data
 * reader row. The static ids name specific categories that other code compares against, such as
 * the default type and the write-off order type that DocumentPeriod.ToString checks. Equality
 * requires the base comparison plus matching Id, Name and Version, so two instances with the same
 * id but different loaded names or versions are unequal.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public sealed class DocumentType : VersionedBusinessObject
    {
        public static string DefaultDocTypeText = "Тип документа по умолчанию";

        /// <summary>
        /// IsDefaultDocType compares Id with this value, and DocumentPeriod's id constructor
        /// assigns a type with this id.
        /// </summary>
        public static long DefaultDocTypeId = 0;

        public static long ServicesOnOffActsDocTypeId = 28;

        public static long ExecutiveEndWriteoffDocumentTypeId = 3;

        public static long DeadDebtWriteoffDocumentTypeId = 4;

        /// <summary>
        /// DocumentPeriod.ToString appends the document amount only for periods whose type has this
        /// id.
        /// </summary>
        public static long WriteoffOrderDocTypeId = 5;

        public static long ActForIpuAndValues18 = 18;

        public static long DebtorInventoryId = 38;

        public static long StorageAgreementDocumentTypeId = 22;

        public static string StorageAgreementDocumentTypeName = "Согласие на обработку персональных данных";

        public static long ExtractionFromEgrpId = 34;

        public static long HousingFundAndHoaTransitionDocTypeId = 39;

        public static long AlternativeHeatingWaysDocTypeId = 40;

        public static long HousingFundOperationsDocTypeId = 41;

        public static long PaymentPeriodChangeDocTypeId = 27;

        public static long WaterSystemInspectionActDocTypeId = 37;

        public static long MultiflatHouseOwnersMeetingProtocolDocTypeId = 46;

        public static long RatesDepartmentOrderDocTypeId = 47;

        public static long JuridicalPersonServicesActsDocTypeId = 42;

        /// <summary>
        /// Name starts empty rather than null, which GetHashCode depends on. The flags start false.
        /// </summary>
        public DocumentType(long id)
            : base(Constants.Base.DatePeriodMin, id)
        {
            Name = string.Empty;
        }

        /// <summary>
        /// Id -1 is also used by GetUnionDocumentType. The two differ only by Name, which ==
        /// compares.
        /// </summary>
        public DocumentType()
            :this(-1)
        {
        }

        /// <summary>
        /// Name and the IsOnlyAccount, IsChangeAccountFio, IsWriteoff and IsOwnership
        /// flags are copied from the type's own properties.
        /// </summary>
        public DocumentType(DocumentType obj)
            : base(obj)
        {
            Name = obj.Name;
            IsOnlyAccount = obj.IsOnlyAccount;
            IsChangeAccountFio = obj.IsChangeAccountFio;
            IsWriteoff = obj.IsWriteoff;
            IsOwnership = obj.IsOwnership;
        }

        public static DocumentType GetObjFromDataReader(IDataReader dr)
        {
            // Unlike DocumentPeriod's reader method, this one has no try/catch: a DBNull or a
            // mismatched column type throws to the caller. Missing columns leave Id -1, Name empty
            // and the flags false.
            var result = new DocumentType();
            for (var i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "document_type_id":
                        result.Id = (long)dr[i];
                        break;
                    case "document_type_name":
                        result.Name = (string)dr[i];
                        break;
                    case "is_only_account":
                        result.IsOnlyAccount = (bool)dr[i];
                        break;
                    case "is_change_account_fio":
                        result.IsChangeAccountFio = (bool)dr[i];
                        break;
                    case "is_writeoff":
                        result.IsWriteoff = (bool)dr[i];
                        break;
                    case "is_ownership":
                        result.IsOwnership = (bool)dr[i];
                        break;
                    case "version" :
                        result.Version = (DateTime)dr[i];
                        break;
                }
            }

            return result;
        }

        public string Name { get; set; }

        public bool IsOnlyAccount { get; set; }

        public bool IsChangeAccountFio { get; set; }

        public bool IsWriteoff { get; set; }

        public bool IsDefaultDocType
        {
            // Because DocumentPeriod's constructor assigns DefaultDocTypeId, this is true for
            // every DocumentPeriod built by that constructor until Type is replaced.
            get { return Id == DefaultDocTypeId; }
        }

        public bool IsOwnership { get; set; }

        public static DocumentType GetUnionDocumentType()
        {
            // Returns a type with id -1 and a fixed name, kept apart from a parameterless instance
            // only through the Name check in ==.
            return new DocumentType(-1) { Name = "Все" };
        }

        public override object Clone()
        {
            return new DocumentType(this);
        }

        public override bool Equals(object obj)
        {
            return obj is DocumentType && this == (DocumentType)obj;
        }

        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            // Mixes only Name into the base hash. A null Name throws NullReferenceException.
            hashCode = (hashCode * 397) ^ Name.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            return Name;
        }

        public static bool operator ==(DocumentType obj1, DocumentType obj2)
        {
            // The base comparison must be true first. If it is, a null obj1 counts as equal;
            // otherwise Id, Name and Version must match. The flags are not compared.
            return (BusinessObject)obj1 == (BusinessObject)obj2
                        ? (object)obj1 == null || (obj1.Id == obj2.Id && obj1.Name == obj2.Name && obj1.Version == obj2.Version)
                        : false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(DocumentType obj1, DocumentType obj2)
        {
            return !(obj1 == obj2);
        }
    }
}
