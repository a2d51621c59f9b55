/*
 * Models a document record with its type, number, date, amount, billing period, account and
 * address details, and an attached-file location. An instance comes from one of three places: the
 * id constructor, which fills defaults for the current month; the copy constructor, which Clone
 * uses; or GetObjFromDataReader, which fills it column by column from a query row. ToString and
 * NumberAdnDateString build display text from these fields. Equality and hashing combine the
 * base-class result with Id, Name, Number, DocumentDate and the nested DocumentType, whose own ==
 * operator also compares Name and Version.
 */
using System;
using System.Data;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    [Serializable]
    public class DocumentPeriod : VersionedBusinessObject
    {
        /// <summary>
        /// Numeric codes held as mutable public static fields. The value 27 here equals
        /// DocumentType.PaymentPeriodChangeDocTypeId.
        /// </summary>
        public static long DocumentEventTypeChangeService = 27;

        public static long DocumentEventTypeChangeAccountPerson = 1;

        public static long DocumentEventTypeChangeSquare = 2;

        /// <summary>
        /// Name given to the placeholder from GetDocumentPeriodEmpty. ToString returns this text
        /// unchanged whenever Name equals it, before any other check.
        /// </summary>
        private static string NoName = "Нет документа";

        /// <summary>
        /// Chains to the id constructor with -1, the same id that GetDocumentPeriodEmpty and a null
        /// document_period_id column produce.
        /// </summary>
        public DocumentPeriod()
            : this(-1)
        {
        }

        public DocumentPeriod(DocumentType documentType)
            : this()
        {
            // All defaults from the id constructor are set first, then this replaces Type with the
            // caller's instance, stored by reference rather than copied.
            Type = documentType;
        }

        public DocumentPeriod(long id)
            : base(Base.DatePeriodMin, id)
        {
            Type = new DocumentType();
            Name = string.Empty;
            Number = string.Empty;
            DocumentDate = DateTime.Now;
            DocumentDateClosed = Base.DatePeriodMax;
            DocumentAmount = 0;
            // The period defaults to the current calendar month. The end date is the first of next
            // month minus one day: for February in a non-leap year that gives the 28th, and for
            // December it goes through January 1 and back to December 31.
            PeriodStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            PeriodEndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1);
            CreateMonth = DateTime.Now;
            Editable = true;
            PartnerName = string.Empty;
            // Overwrites the DocumentType assigned above, so a new instance carries
            // DefaultDocTypeId (0) rather than -1, and its IsDefaultDocType is true.
            Type = new DocumentType(DocumentType.DefaultDocTypeId);
            AccountFullNumber = string.Empty;
            Address = string.Empty;
            HeatRegion = new HeatRegion();
            FilePath = string.Empty;
            IsApproved = false;
            IsDidWriteoff = false;
            SavedFileName = string.Empty;
        }

        /// <summary>
        /// Type and HeatRegion are reference types assigned directly, so a Clone shares those
        /// instances with its source. Changing the clone's Type.Name also changes the original's.
        /// </summary>
        public DocumentPeriod(DocumentPeriod obj)
            : base(obj)
        {
            Type = obj.Type;
            Name = obj.Name;
            Number = obj.Number;
            PartnerName = obj.PartnerName;
            DocumentDate = obj.DocumentDate;
            DocumentDateClosed = obj.DocumentDateClosed;
            DocumentAmount = obj.DocumentAmount;
            PeriodStartDate = obj.PeriodStartDate;
            PeriodEndDate = obj.PeriodEndDate;
            Editable = obj.Editable;
            AccountFullNumber = obj.AccountFullNumber;
            Address = obj.Address;
            HeatRegion = obj.HeatRegion;
            FilePath = obj.FilePath;
            CreateMonth = obj.CreateMonth;
            IsApproved = obj.IsApproved;
            IsDidWriteoff = obj.IsDidWriteoff;
            SavedFileName = obj.SavedFileName;
        }

        /// <summary>
        /// Matches each column by name, so column order does not matter and unknown columns are
        /// ignored. A column that is absent leaves the value set by the parameterless constructor.
        /// </summary>
        public static DocumentPeriod GetObjFromDataReader(IDataReader dr)
        {
            var result = new DocumentPeriod();
            for (var i = 0; i < dr.FieldCount; i++)
            {
                try
                {
                    switch (dr.GetName(i))
                    {
                        case "document_period_id":
                            // A null id becomes -1, the same id as a newly constructed object.
                            // Every other column is cast directly and does not check for DBNull.
                            result.Id = dr[i] != DBNull.Value ? (long)dr[i] : -1;
                            break;
                        case "document_type_id":
                            // The type holds only its id here. Its Name stays empty and its flags
                            // stay false, which affects DocumentType == and therefore
                            // DocumentPeriod ==.
                            result.Type = new DocumentType((long)dr[i]);
                            break;
                        case "document_name":
                            result.Name = (string)dr[i];
                            break;
                        case "partner_name":
                            result.PartnerName = (string)dr[i];
                            break;
                        case "document_number":
                            result.Number = (string)dr[i];
                            break;
                        case "document_date":
                            result.DocumentDate = (DateTime)dr[i];
                            break;
                        case "document_date_closed":
                            result.DocumentDateClosed = (DateTime)dr[i];
                            break;
                        case "document_amount":
                            result.DocumentAmount = (decimal)dr[i];
                            break;
                        case "period_start_date":
                            result.PeriodStartDate = (DateTime)dr[i];
                            break;
                        case "period_end_date":
                            result.PeriodEndDate = (DateTime)dr[i];
                            break;
                        case "create_month":
                            result.CreateMonth = (DateTime)dr[i];
                            break;
                        case "editable":
                            result.Editable = (bool)dr[i];
                            break;
                        case "file_path":
                            result.FilePath = (string)dr[i];
                            break;
                        case "account_fullnumber":
                            result.AccountFullNumber = (string)dr[i];
                            break;
                        case "address":
                            result.Address = (string)dr[i];
                            break;
                        case "is_approved":
                            result.IsApproved = (bool)dr[i];
                            break;
                        case "is_did_writeoff":
                            result.IsDidWriteoff = (bool)dr[i];
                            break;
                        case "version":
                            result.Version = (DateTime)dr[i];
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure on a single column, such as DBNull cast to DateTime throwing
                    // InvalidCastException, is passed to Informant.ShowError. The loop then moves
                    // to the next column, and that property keeps its default.
                    Informant.ShowError(ex, "developer@mail.example");
                }
            }

            // HeatRegion and SavedFileName have no matching column case, so the constructor
            // defaults always remain on objects built by this method.
            return result;
        }

        public DocumentType Type { get; set; }

        public string Name { get; set; }

        public string PartnerName { get; set; }

        public string Number { get; set; }

        public DateTime DocumentDate { get; set; }

        public DateTime DocumentDateClosed { get; set; }

        public decimal DocumentAmount { get; set; }

        public DateTime PeriodStartDate { get; set; }

        public DateTime PeriodEndDate { get; set; }

        public DateTime CreateMonth { get; set; }

        public bool Editable { get; set; }

        public string AccountFullNumber { get; set; }

        public string Address { get; set; }

        public HeatRegion HeatRegion { get; set; }

        public string FilePath { get; set; }

        public string SavedFileName { get; set; }

        public bool IsFileExists
        {
            get
            {
                // True when either string is non-empty. The check looks only at these properties
                // and does not touch the file system.
                return (!string.IsNullOrEmpty(SavedFileName) || !string.IsNullOrEmpty(FilePath));
            }
        }

        public bool IsApproved { get; set; }

        public bool IsDidWriteoff { get; set; }

        public string GetFullFileName(string localPath)
        {
            string filename = "";

            if (!string.IsNullOrEmpty(FilePath))
            {
                // For localPath "D:\docs", FilePath "scans" and Id 42, the result is
                // "D:\docs\scans\000000042.pdf". SavedFileName plays no part, and an empty
                // FilePath returns an empty string.
                filename = localPath + string.Format("\\{0}\\{1}.pdf", FilePath, Id.ToString("000000000"));
            }
            
            return filename;
        }

        /// <summary>
        /// создание нулевого объекта Базового документа
        /// </summary>
        public static DocumentPeriod GetDocumentPeriodEmpty()
        {
            // Gives the placeholder id -1 and Name NoName, so its ToString yields NoName.
            return new DocumentPeriod(-1) { Name = NoName };
        }

        public override object Clone()
        {
            return new DocumentPeriod(this);
        }

        public override bool Equals(object obj)
        {
            // Returns false for null or for any other type, then defers to the == operator below.
            return obj is DocumentPeriod && this == (DocumentPeriod)obj;
        }

        public override int GetHashCode()
        {
            // Mixes the base hash with Type, Name, Number and DocumentDate by multiplying by 397
            // and XOR-ing. A null Type or Name throws NullReferenceException here.
            int hashCode = base.GetHashCode();
            hashCode = (hashCode * 397) ^ Type.GetHashCode();
            hashCode = (hashCode * 397) ^ Name.GetHashCode();
            hashCode = (hashCode * 397) ^ Number.GetHashCode();
            hashCode = (hashCode * 397) ^ DocumentDate.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            // Resolves in order. If Name is NoName, that text is returned. Otherwise, for a new
            // object, Name or an empty string is returned. Otherwise the result is Name, Number in
            // parentheses and the short date. The amount is appended only when the type id is
            // WriteoffOrderDocTypeId, and " - " plus the type name only when that name is
            // non-empty.
            string ret = Name == NoName ? NoName : IsNew ? (string.IsNullOrEmpty(Name) ? string.Empty : Name) : Name + " (" + Number + ") от " + DocumentDate.ToShortDateString() + (Type.Id == DocumentType.WriteoffOrderDocTypeId ? " на сумму " + DocumentAmount : string.Empty) + (Type == null ? string.Empty : string.IsNullOrEmpty(Type.Name) ? string.Empty : string.Format(" - {0}", Type.Name));
            return ret;
        }

        public string NumberAdnDateString()
        {
            // Uses only Number and DocumentDate. An empty Number makes the result start with the
            // separator.
            return Number + " от " + DocumentDate.ToShortDateString();
        }

        public static bool operator ==(DocumentPeriod obj1, DocumentPeriod obj2)
        {
            // The base comparison must be true first. If it is, a null obj1 counts as equal;
            // otherwise Id, Type (through DocumentType ==), Name, Number and DocumentDate must all
            // match.
            return (BusinessObject)obj1 == (BusinessObject)obj2
                        ? (object)obj1 == null || (obj1.Id == obj2.Id && obj1.Type == obj2.Type && obj1.Name == obj2.Name && obj1.Number == obj2.Number && obj1.DocumentDate == obj2.DocumentDate)
                        : false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(DocumentPeriod obj1, DocumentPeriod obj2)
        {
            return !(obj1 == obj2);
        }
    }
}
