/*
 * Builds a wider export record from a Subsidy. The constructor copies every base field across, and
 * the columns suffixed _1 are left null for the caller to fill in afterwards. The class declares
 * the same columns as Subsidy, followed by the _1 columns.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
    public class SubsidySrvCnt1
    {
        /// <summary>
        /// The argument must not be null, because the first assignment reads from it. Values are
        /// copied once, so later changes to the Subsidy do not reach this object, and changes here
        /// do not reach the Subsidy.
        /// </summary>
        public SubsidySrvCnt1(Subsidy subsidy)
        {
            Id = subsidy.Id;
            Pku = subsidy.Pku;
            Famil = subsidy.Famil;
            Imja = subsidy.Imja;
            Otch = subsidy.Otch;
            FraRegId = subsidy.FraRegId;
            Posel = subsidy.Posel;
            Knasp = subsidy.Knasp;
            Nasp = subsidy.Nasp;
            Kylic = subsidy.Kylic;
            Ylic = subsidy.Ylic;
            Ndom = subsidy.Ndom;
            Nkorp = subsidy.Nkorp;
            Nkw = subsidy.Nkw;
            Nkomn = subsidy.Nkomn;
            Isumdolg = subsidy.Isumdolg;
            Iopldolg = subsidy.Iopldolg;
            Idatdolg = subsidy.Idatdolg;
            IcountDol = subsidy.IcountDol;
        }

        /// <summary>
        /// These attributes repeat those on Subsidy rather than sharing them. A change to a column
        /// name, width or decimal count on one class has to be made on the other as well to keep
        /// both exports alike.
        /// </summary>
        [ExportAsNumericColumn("ID", 11, 0)]
        public decimal? Id { get; set; }
        
        [ExportAsCharacterColumn("PKU", 11)]
        public string Pku { get; set; }

        [ExportAsCharacterColumn("FAMIL", 50)]
        public string Famil { get; set; }

        [ExportAsCharacterColumn("IMJA", 50)]
        public string Imja { get; set; }

        [ExportAsCharacterColumn("OTCH", 50)]
        public string Otch { get; set; }

        [ExportAsNumericColumn("FRA_REG_ID", 11, 0)]
        public decimal? FraRegId { get; set; }

        [ExportAsCharacterColumn("POSEL", 30)]
        public string Posel { get; set; }

        [ExportAsNumericColumn("KNASP", 11, 0)]
        public decimal? Knasp { get; set; }

        [ExportAsCharacterColumn("NASP", 90)]
        public string Nasp { get; set; }

        [ExportAsNumericColumn("KYLIC", 11, 0)]
        public decimal? Kylic { get; set; }

        [ExportAsCharacterColumn("YLIC", 90)]
        public string Ylic { get; set; }

        [ExportAsCharacterColumn("NDOM", 50)]
        public string Ndom { get; set; }

        [ExportAsCharacterColumn("NKORP", 50)]
        public string Nkorp { get; set; }

        [ExportAsCharacterColumn("NKW", 50)]
        public string Nkw { get; set; }

        [ExportAsCharacterColumn("NKOMN", 15)]
        public string Nkomn { get; set; }

        [ExportAsNumericColumn("ISUMDOLG", 12, 5)]
        public decimal? Isumdolg { get; set; }

        [ExportAsNumericColumn("IOPLDOLG", 12, 5)]
        public decimal? Iopldolg { get; set; }

        [ExportAsDateColumn("IDATDOLG")]
        public DateTime? Idatdolg { get; set; }

        [ExportAsNumericColumn("ICOUNT_DOL", 11, 0)]
        public decimal? IcountDol { get; set; }

        /// <summary>
        /// The constructor sets none of the columns from here down, so each stays null until a
        /// caller assigns it.
        /// </summary>
        [ExportAsNumericColumn("KGKYSL_1", 11, 0)]
        public decimal? Kgkysl1 { get; set; }

        [ExportAsCharacterColumn("GKYSL_1", 100)]
        public string Gkysl1 { get; set; }

        [ExportAsNumericColumn("KPRED_1", 11, 0)]
        public decimal? Kpred1 { get; set; }

        [ExportAsCharacterColumn("PRED_1", 20)]
        public string Pred1 { get; set; }

        [ExportAsDateColumn("DATN_1")]
        public DateTime? Datn1 { get; set; }

        [ExportAsCharacterColumn("LCHET_1", 20)]
        public string Lchet1 { get; set; }

        /// <summary>
        /// A width of 19 with 5 decimals leaves 19 - 5 - 1 = 13 places for the sign and whole
        /// digits, against 6 in the base ISUMDOLG column.
        /// </summary>
        [ExportAsNumericColumn("SUMMA_1", 19, 5)]
        public decimal? Summa1 { get; set; }

        [ExportAsNumericColumn("SUBSID_1", 19, 5)]
        public decimal? Subsid1 { get; set; }

        [ExportAsNumericColumn("PSUBSID_1", 19, 5)]
        public decimal? Psubsid1 { get; set; }

        [ExportAsNumericColumn("TARIF_1", 19, 5)]
        public decimal? Tarif1 { get; set; }

        [ExportAsNumericColumn("TARIFE_1", 19, 5)]
        public decimal? Tarife1 { get; set; }

        /// <summary>
        /// This column has eight decimals, so the same width of 19 leaves 19 - 8 - 1 = 10 places
        /// before the point.
        /// </summary>
        [ExportAsNumericColumn("FAKT_1", 19, 8)]
        public decimal? Fakt1 { get; set; }

        [ExportAsNumericColumn("SUMOPL_1", 19, 5)]
        public decimal? Sumopl1 { get; set; }

        [ExportAsNumericColumn("SUMTAR_1", 19, 5)]
        public decimal? Sumtar1 { get; set; }

        [ExportAsNumericColumn("SUMLGT_1", 19, 5)]
        public decimal? Sumlgt1 { get; set; }

        [ExportAsNumericColumn("SUMDOLG_1", 19, 5)]
        public decimal? Sumdolg1 { get; set; }

        [ExportAsNumericColumn("OPLDOLG_1", 19, 5)]
        public decimal? Opldolg1 { get; set; }

        [ExportAsDateColumn("DATDOLG_1")]
        public DateTime? Datdolg1 { get; set; }

        [ExportAsNumericColumn("KOLDOLG_1", 11, 0)]
        public decimal? Koldolg1 { get; set; }

        [ExportAsNumericColumn("PRIZN_1", 11, 0)]
        public decimal? Prizn1 { get; set; }

        [ExportAsNumericColumn("MONTH_1", 11, 0)]
        public decimal? Month1 { get; set; }

        /// <summary>
        /// The property names drop the underscore, so Datp11 maps to DATP1_1 and Datp21 to DATP2_1.
        /// The attribute, not the property name, gives the column.
        /// </summary>
        [ExportAsDateColumn("DATP1_1")]
        public DateTime? Datp11 { get; set; }

        [ExportAsDateColumn("DATP2_1")]
        public DateTime? Datp21 { get; set; }
    }
}
