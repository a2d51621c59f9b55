/*
 * Carries document selection criteria: type, reporting period, number, date range, document
 * period, account number and service group. It is marked Serializable, and its constructors all
 * start from the same defaults.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    [Serializable]
    public class DocumentPeriodFilter
    {
        private DocumentType _documentType;

        /// <summary>
        /// A null assignment is replaced with a new DocumentType, so the getter never returns null.
        /// </summary>
        public DocumentType DocumentType { get { return _documentType; } set { _documentType = value ?? new DocumentType(); } }
        public bool IsIncludeDefaultDocType { get; set; }

        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }

        public string DocumentNumber { get; set; }
        public DateTime? DocumentStart { get; set; }
        public DateTime? DocumentEnd { get; set; }
        public DocumentPeriod DocumentPeriod { get; set; }
        public string AccountFullnumber { get; set; }
        public long ServiceGroupId { get; set; }

        private bool _is_ownership;
        public bool IsOwnership { get { return _is_ownership; } set { _is_ownership = value; } }

        public DocumentPeriodFilter()
        {
            DocumentType = new DocumentType();
            IsIncludeDefaultDocType = false;

            // Both period bounds start at Base.DatePeriodMax, the document dates start null, and
            // ServiceGroupId starts at Base.InvalidId.
            PeriodStart = Base.DatePeriodMax;
            PeriodEnd = Base.DatePeriodMax;
            DocumentNumber = string.Empty;
            DocumentStart = null;
            DocumentEnd = null;
            DocumentPeriod = new DocumentPeriod();
            AccountFullnumber = string.Empty;
            ServiceGroupId = Base.InvalidId;
        }

        /// <summary>
        /// Runs the default constructor first and then keeps only the FullNumber string. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public DocumentPeriodFilter(AccountFullNumber accountFullnumber)
            : this()
        {
            AccountFullnumber = accountFullnumber.FullNumber;
        }

        public DocumentPeriodFilter(DocumentPeriod documentPeriod)
            : this()
        {
            DocumentPeriod = documentPeriod;
        }
    }
}
