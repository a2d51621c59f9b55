/*
 * Sub-category keys as string constants; each non-empty value is its constant's name in lower-case
 * snake_case, for example InnKpp is "inn_kpp". A const value is compiled into each caller, so
 * changing one requires rebuilding the callers.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    public static class JuristSettingsSubCategories
    {
        public const string Empty = "";
        public const string Address = "address";
        public const string AddressSlave = "address_slave";
        public const string Attach = "attach";
        public const string AttachSuit = "attach_suit";
        public const string AttachWrit = "attach_writ";
        public const string Attached = "attached";
        public const string Company = "company";
        public const string CompanyFrom = "company_from";
        public const string CompanySlave = "company_slave";
        public const string CompanyStr = "company_str";
        public const string CompanyTo = "company_to";
        public const string Contact = "contact";
        public const string DateIn = "date_in";
        public const string DateOut = "date_out";
        public const string DocNumberIn = "doc_number_in";
        public const string DocNumberOut = "doc_number_out";
        public const string InnKpp = "inn_kpp";
        /// <summary>
        /// Lock is the bare key "lock", while the other lock keys carry a prefix, such as
        /// "court_order_lock", "pfr_lock" and "penalty_lock", so each is a distinct key.
        /// </summary>
        public const string Lock = "lock";
        public const string Pleading = "pleading";
        public const string SignerMulti = "signer_multi";
        public const string SuitSigner = "suit_signer";
        public const string Header = "header";
        public const string Petitionary = "petitionary";
        public const string Signer = "signer";
        public const string Performer = "performer";
        public const string CompanyFull = "company_full";
        /// <summary>
        /// WritMax is "writ_max", following the same snake_case rule as the keys around it.
        /// </summary>
        public const string WritMax = "writ_max";
        /// <summary>
        /// Запрет на формирование судебного приказа
        /// </summary>
      public const string CourtOrderLock = "court_order_lock";

        public const string AgeLimit = "age_limit";

        public const string PfrLock = "pfr_lock";

        public const string PenaltyLock = "penalty_lock";
    }
}
