/*
 * Holds one row for a DBF export that carries shared header fields plus two numbered service
 * groups, with columns ending in _1 and _2. The constructor fills the header fields and group 1
 * from a SubsidySrvCnt1 instance, while group 2 stays null until a caller assigns it. The export
 * attribute on each property gives the DBF column name, a width, and for numeric columns a decimal
 * count; date columns take only a name.
 */
using System;

using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
    /// <summary>
    /// Group 1 and group 2 have the same column layout, so a change to the width or decimal count
    /// of a _1 column usually needs the same change on its _2 twin.
    /// </summary>
    public class SubsidySrvCnt2
    {
        /// <summary>
        /// Throws NullReferenceException when subsidy is null, since the first assignment reads
        /// from it. Only the properties that exist on both types are copied, which means every
        /// property with the suffix 2 is left null.
        /// </summary>
        public SubsidySrvCnt2(SubsidySrvCnt1 subsidy)
        {
            // Identity and address fields are copied as they are; strings longer than their column
            // width, such as 50 for FAMIL, are not shortened here.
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
            // Header-level debt totals use a separate width of 12 with 5 decimals, not the 19/5
            // used by the per-group amounts below.
            Isumdolg = subsidy.Isumdolg;
            Iopldolg = subsidy.Iopldolg;
            Idatdolg = subsidy.Idatdolg;
            IcountDol = subsidy.IcountDol;
            // The first service group comes straight from the source record and fills every _1
            // column.
            Kgkysl1 = subsidy.Kgkysl1;
            Gkysl1 = subsidy.Gkysl1;
            Kpred1 = subsidy.Kpred1;
            Pred1 = subsidy.Pred1;
            Datn1 = subsidy.Datn1;
            Lchet1 = subsidy.Lchet1;
            Summa1 = subsidy.Summa1;
            Subsid1 = subsidy.Subsid1;
            Psubsid1 = subsidy.Psubsid1;
            Tarif1 = subsidy.Tarif1;
            Tarife1 = subsidy.Tarife1;
            Fakt1 = subsidy.Fakt1;
            Sumopl1 = subsidy.Sumopl1;
            Sumtar1 = subsidy.Sumtar1;
            Sumlgt1 = subsidy.Sumlgt1;
            Sumdolg1 = subsidy.Sumdolg1;
            Opldolg1 = subsidy.Opldolg1;
            Datdolg1 = subsidy.Datdolg1;
            Koldolg1 = subsidy.Koldolg1;
            Prizn1 = subsidy.Prizn1;
            Month1 = subsidy.Month1;
            Datp11 = subsidy.Datp11;
            Datp21 = subsidy.Datp21;
        }
        /// <summary>
        /// The DBF numeric width counts the sign and the decimal point, so (11, 0) leaves room for
        /// up to 11 integer characters, including any minus sign.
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
        /// <summary>
        /// With width 12 and 5 decimals, 12 − 5 − 1 = 6 characters remain before the point, so a
        /// value such as 123456.12345 just fits.
        /// </summary>
        [ExportAsNumericColumn("ISUMDOLG", 12, 5)]
        public decimal? Isumdolg { get; set; }
        [ExportAsNumericColumn("IOPLDOLG", 12, 5)]
        public decimal? Iopldolg { get; set; }
        /// <summary>
        /// DBF date fields have a fixed size, which is why no width is given here; a null DateTime?
        /// is passed to the exporter unchanged.
        /// </summary>
        [ExportAsDateColumn("IDATDOLG")]
        public DateTime? Idatdolg { get; set; }
        [ExportAsNumericColumn("ICOUNT_DOL", 11, 0)]
        public decimal? IcountDol { get; set; }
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
        /// A width of 19 with 5 decimals leaves 19 − 5 − 1 = 13 characters before the point for
        /// monetary amounts.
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
        /// FAKT uses 8 decimals instead of 5, leaving 19 − 8 − 1 = 10 characters before the point.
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
        [ExportAsDateColumn("DATP1_1")]
        public DateTime? Datp11 { get; set; }
        [ExportAsDateColumn("DATP2_1")]
        public DateTime? Datp21 { get; set; }
        /// <summary>
        /// The second group is never set by the constructor, so each _2 column stays null until the
        /// caller assigns it.
        /// </summary>
        [ExportAsNumericColumn("KGKYSL_2", 11, 0)]
        public decimal? Kgkysl2 { get; set; }
        [ExportAsCharacterColumn("GKYSL_2", 100)]
        public string Gkysl2 { get; set; }
        [ExportAsNumericColumn("KPRED_2", 11, 0)]
        public decimal? Kpred2 { get; set; }
        [ExportAsCharacterColumn("PRED_2", 20)]
        public string Pred2 { get; set; }
        [ExportAsDateColumn("DATN_2")]
        public DateTime? Datn2 { get; set; }
        [ExportAsCharacterColumn("LCHET_2", 20)]
        public string Lchet2 { get; set; }
        [ExportAsNumericColumn("SUMMA_2", 19, 5)]
        public decimal? Summa2 { get; set; }
        [ExportAsNumericColumn("SUBSID_2", 19, 5)]
        public decimal? Subsid2 { get; set; }
        [ExportAsNumericColumn("PSUBSID_2", 19, 5)]
        public decimal? Psubsid2 { get; set; }
        [ExportAsNumericColumn("TARIF_2", 19, 5)]
        public decimal? Tarif2 { get; set; }
        [ExportAsNumericColumn("TARIFE_2", 19, 5)]
        public decimal? Tarife2 { get; set; }
        /// <summary>
        /// Keeps the same 19/8 precision as FAKT_1, so values from either group have the same
        /// scale.
        /// </summary>
        [ExportAsNumericColumn("FAKT_2", 19, 8)]
        public decimal? Fakt2 { get; set; }
        [ExportAsNumericColumn("SUMOPL_2", 19, 5)]
        public decimal? Sumopl2 { get; set; }
        [ExportAsNumericColumn("SUMTAR_2", 19, 5)]
        public decimal? Sumtar2 { get; set; }
        [ExportAsNumericColumn("SUMLGT_2", 19, 5)]
        public decimal? Sumlgt2 { get; set; }
        [ExportAsNumericColumn("SUMDOLG_2", 19, 5)]
        public decimal? Sumdolg2 { get; set; }
        [ExportAsNumericColumn("OPLDOLG_2", 19, 5)]
        public decimal? Opldolg2 { get; set; }
        [ExportAsDateColumn("DATDOLG_2")]
        public DateTime? Datdolg2 { get; set; }
        [ExportAsNumericColumn("KOLDOLG_2", 11, 0)]
        public decimal? Koldolg2 { get; set; }
        [ExportAsNumericColumn("PRIZN_2", 11, 0)]
        public decimal? Prizn2 { get; set; }
        [ExportAsNumericColumn("MONTH_2", 11, 0)]
        public decimal? Month2 { get; set; }
        [ExportAsDateColumn("DATP1_2")]
        public DateTime? Datp12 { get; set; }
        /// <summary>
        /// Last column of group 2; columns are declared in pairs, so each new group-1 column should
        /// get a matching group-2 property here.
        /// </summary>
        [ExportAsDateColumn("DATP2_2")]
        public DateTime? Datp22 { get; set; }
    }
}
