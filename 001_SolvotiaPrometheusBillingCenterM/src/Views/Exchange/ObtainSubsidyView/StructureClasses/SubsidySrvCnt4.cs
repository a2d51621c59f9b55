/*
 * Holds one row for a DBF export, filled from a SubsidySrvCnt3 row whose values are copied
 * property by property in the constructor. Each property carries an ExportAs attribute that gives
 * the column name in the file and, for text and numeric columns, its width and scale. A reader of
 * these attributes decides the layout; this class only holds the values. The row has a fixed
 * header: identifiers, the name parts, the address and a set of I-prefixed debt totals. After it
 * come four blocks of 23 per-service columns with suffixes _1 to _4, and the constructor fills
 * only the first three.
 */
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes;
using System;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
    /// <summary>
    /// Данные для экспорта в
    /// субсидии
    /// </summary>
    public class SubsidySrvCnt4
    {
        /// <summary>
        /// Copies the header, the I-prefixed totals and the blocks with suffixes 1, 2 and 3 from
        /// the given row, in the same order as the properties are declared. Passing null throws
        /// NullReferenceException on the first read of subsidy.Id. No property of the fourth block
        /// is assigned, so after construction every one of them keeps its default of null.
        /// </summary>
        public SubsidySrvCnt4(SubsidySrvCnt3 subsidy)
        {
            // Each assignment moves a value of the same type unchanged: nullable decimals, strings
            // and nullable DateTime values pass through with no rounding or trimming. Any fitting
            // to column widths is left to whatever writes the file.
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
            // Unlike the numbered blocks, the four I-prefixed totals appear once per row.
            Isumdolg = subsidy.Isumdolg;
            Iopldolg = subsidy.Iopldolg;
            Idatdolg = subsidy.Idatdolg;
            IcountDol = subsidy.IcountDol;
            // Block 1 starts here and runs through Datp21, 23 assignments. Blocks 2 and 3 below
            // repeat the same 23 names with suffixes 2 and 3. A property added to one block
            // usually needs a matching line in each block's run and a matching declaration below.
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
            // Block 2, in the same order as block 1.
            Kgkysl2 = subsidy.Kgkysl2;
            Gkysl2 = subsidy.Gkysl2;
            Kpred2 = subsidy.Kpred2;
            Pred2 = subsidy.Pred2;
            Datn2 = subsidy.Datn2;
            Lchet2 = subsidy.Lchet2;
            Summa2 = subsidy.Summa2;
            Subsid2 = subsidy.Subsid2;
            Psubsid2 = subsidy.Psubsid2;
            Tarif2 = subsidy.Tarif2;
            Tarife2 = subsidy.Tarife2;
            Fakt2 = subsidy.Fakt2;
            Sumopl2 = subsidy.Sumopl2;
            Sumtar2 = subsidy.Sumtar2;
            Sumlgt2 = subsidy.Sumlgt2;
            Sumdolg2 = subsidy.Sumdolg2;
            Opldolg2 = subsidy.Opldolg2;
            Datdolg2 = subsidy.Datdolg2;
            Koldolg2 = subsidy.Koldolg2;
            Prizn2 = subsidy.Prizn2;
            Month2 = subsidy.Month2;
            Datp12 = subsidy.Datp12;
            Datp22 = subsidy.Datp22;
            // Block 3 is the last block copied. The assignment run ends at Datp23 and no Kgkysl4
            // to Datp24 lines follow.
            Kgkysl3 = subsidy.Kgkysl3;
            Gkysl3 = subsidy.Gkysl3;
            Kpred3 = subsidy.Kpred3;
            Pred3 = subsidy.Pred3;
            Datn3 = subsidy.Datn3;
            Lchet3 = subsidy.Lchet3;
            Summa3 = subsidy.Summa3;
            Subsid3 = subsidy.Subsid3;
            Psubsid3 = subsidy.Psubsid3;
            Tarif3 = subsidy.Tarif3;
            Tarife3 = subsidy.Tarife3;
            Fakt3 = subsidy.Fakt3;
            Sumopl3 = subsidy.Sumopl3;
            Sumtar3 = subsidy.Sumtar3;
            Sumlgt3 = subsidy.Sumlgt3;
            Sumdolg3 = subsidy.Sumdolg3;
            Opldolg3 = subsidy.Opldolg3;
            Datdolg3 = subsidy.Datdolg3;
            Koldolg3 = subsidy.Koldolg3;
            Prizn3 = subsidy.Prizn3;
            Month3 = subsidy.Month3;
            Datp13 = subsidy.Datp13;
            Datp23 = subsidy.Datp23;
        }

        /// <summary>
        /// In the numeric attributes, the numbers after the column name are the width and the count
        /// of decimal places. The first argument is the column name written to the file and can
        /// differ from the property name, as FRA_REG_ID does from FraRegId.
        /// </summary>
        [ExportAsNumericColumn("ID", 11, 0)]
        public decimal? Id { get; set; }
        /// <summary>
        /// Character columns take a name and one width. PKU is 11 wide, the same width the numeric
        /// ID column gets with 0 decimal places.
        /// </summary>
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
        /// <summary>
        /// NASP and YLIC are the widest header text columns at 90. The house, building and flat
        /// parts below are 50, and NKOMN is 15.
        /// </summary>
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
        /// The I-prefixed money totals use width 12 with 5 decimals. The per-block money columns
        /// further down use width 19 with 5 decimals, so the same value can fit a block column and
        /// not fit here.
        /// </summary>
        [ExportAsNumericColumn("ISUMDOLG", 12, 5)]
        public decimal? Isumdolg { get; set; }
        [ExportAsNumericColumn("IOPLDOLG", 12, 5)]
        public decimal? Iopldolg { get; set; }
        /// <summary>
        /// Date columns take only a name, with no width or scale arguments, in both the header and
        /// the blocks.
        /// </summary>
        [ExportAsDateColumn("IDATDOLG")]
        public DateTime? Idatdolg { get; set; }
        /// <summary>
        /// The property name drops the underscore that the column name ICOUNT_DOL keeps.
        /// </summary>
        [ExportAsNumericColumn("ICOUNT_DOL", 11, 0)]
        public decimal? IcountDol { get; set; }
        /// <summary>
        /// The 23 columns of block 1 begin here. Every block's column names follow a NAME_n
        /// pattern, with n from 1 to 4 matching the digit at the end of the property name.
        /// </summary>
        [ExportAsNumericColumn("KGKYSL_1", 11, 0)]
        public decimal? Kgkysl1 { get; set; }
        /// <summary>
        /// GKYSL is the only 100-wide text column in each block. PRED and LCHET are 20 wide.
        /// </summary>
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
        /// Every money-like column in a block, SUMMA through OPLDOLG apart from FAKT, is declared
        /// as 19 wide with 5 decimals.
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
        /// FAKT is the one block column with 8 decimals instead of 5, still inside a width of 19.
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
        /// <summary>
        /// KOLDOLG, PRIZN and MONTH are whole-number columns, declared as 11 wide with 0 decimals
        /// like the IDs.
        /// </summary>
        [ExportAsNumericColumn("KOLDOLG_1", 11, 0)]
        public decimal? Koldolg1 { get; set; }
        [ExportAsNumericColumn("PRIZN_1", 11, 0)]
        public decimal? Prizn1 { get; set; }
        [ExportAsNumericColumn("MONTH_1", 11, 0)]
        public decimal? Month1 { get; set; }
        /// <summary>
        /// Datp11 maps to DATP1_1: the property name joins the column stem DATP1 and the block
        /// number 1. So Datp21 below is DATP2_1, of block 1, not a column of block 2.
        /// </summary>
        [ExportAsDateColumn("DATP1_1")]
        public DateTime? Datp11 { get; set; }
        [ExportAsDateColumn("DATP2_1")]
        public DateTime? Datp21 { get; set; }
        /// <summary>
        /// Block 2 repeats block 1's names, types, widths and scales, with suffix _2.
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
        /// <summary>
        /// Datp12 is DATP1_2 and Datp22 is DATP2_2. The first digit belongs to the column stem and
        /// the second is the block number.
        /// </summary>
        [ExportAsDateColumn("DATP1_2")]
        public DateTime? Datp12 { get; set; }
        [ExportAsDateColumn("DATP2_2")]
        public DateTime? Datp22 { get; set; }
        /// <summary>
        /// Block 3 repeats the same layout with suffix _3 and is the last block the constructor
        /// fills.
        /// </summary>
        [ExportAsNumericColumn("KGKYSL_3", 11, 0)]
        public decimal? Kgkysl3 { get; set; }
        [ExportAsCharacterColumn("GKYSL_3", 100)]
        public string Gkysl3 { get; set; }
        [ExportAsNumericColumn("KPRED_3", 11, 0)]
        public decimal? Kpred3 { get; set; }
        [ExportAsCharacterColumn("PRED_3", 20)]
        public string Pred3 { get; set; }
        [ExportAsDateColumn("DATN_3")]
        public DateTime? Datn3 { get; set; }
        [ExportAsCharacterColumn("LCHET_3", 20)]
        public string Lchet3 { get; set; }
        [ExportAsNumericColumn("SUMMA_3", 19, 5)]
        public decimal? Summa3 { get; set; }
        [ExportAsNumericColumn("SUBSID_3", 19, 5)]
        public decimal? Subsid3 { get; set; }
        [ExportAsNumericColumn("PSUBSID_3", 19, 5)]
        public decimal? Psubsid3 { get; set; }
        [ExportAsNumericColumn("TARIF_3", 19, 5)]
        public decimal? Tarif3 { get; set; }
        [ExportAsNumericColumn("TARIFE_3", 19, 5)]
        public decimal? Tarife3 { get; set; }
        [ExportAsNumericColumn("FAKT_3", 19, 8)]
        public decimal? Fakt3 { get; set; }
        [ExportAsNumericColumn("SUMOPL_3", 19, 5)]
        public decimal? Sumopl3 { get; set; }
        [ExportAsNumericColumn("SUMTAR_3", 19, 5)]
        public decimal? Sumtar3 { get; set; }
        [ExportAsNumericColumn("SUMLGT_3", 19, 5)]
        public decimal? Sumlgt3 { get; set; }
        [ExportAsNumericColumn("SUMDOLG_3", 19, 5)]
        public decimal? Sumdolg3 { get; set; }
        [ExportAsNumericColumn("OPLDOLG_3", 19, 5)]
        public decimal? Opldolg3 { get; set; }
        [ExportAsDateColumn("DATDOLG_3")]
        public DateTime? Datdolg3 { get; set; }
        [ExportAsNumericColumn("KOLDOLG_3", 11, 0)]
        public decimal? Koldolg3 { get; set; }
        [ExportAsNumericColumn("PRIZN_3", 11, 0)]
        public decimal? Prizn3 { get; set; }
        [ExportAsNumericColumn("MONTH_3", 11, 0)]
        public decimal? Month3 { get; set; }
        [ExportAsDateColumn("DATP1_3")]
        public DateTime? Datp13 { get; set; }
        [ExportAsDateColumn("DATP2_3")]
        public DateTime? Datp23 { get; set; }
        /// <summary>
        /// Block 4 repeats the layout with suffix _4. The constructor never sets it, so these
        /// properties hold values only if a caller assigns them after construction.
        /// </summary>
        [ExportAsNumericColumn("KGKYSL_4", 11, 0)]
        public decimal? Kgkysl4 { get; set; }
        [ExportAsCharacterColumn("GKYSL_4", 100)]
        public string Gkysl4 { get; set; }
        [ExportAsNumericColumn("KPRED_4", 11, 0)]
        public decimal? Kpred4 { get; set; }
        [ExportAsCharacterColumn("PRED_4", 20)]
        public string Pred4 { get; set; }
        [ExportAsDateColumn("DATN_4")]
        public DateTime? Datn4 { get; set; }
        [ExportAsCharacterColumn("LCHET_4", 20)]
        public string Lchet4 { get; set; }
        [ExportAsNumericColumn("SUMMA_4", 19, 5)]
        public decimal? Summa4 { get; set; }
        [ExportAsNumericColumn("SUBSID_4", 19, 5)]
        public decimal? Subsid4 { get; set; }
        [ExportAsNumericColumn("PSUBSID_4", 19, 5)]
        public decimal? Psubsid4 { get; set; }
        [ExportAsNumericColumn("TARIF_4", 19, 5)]
        public decimal? Tarif4 { get; set; }
        [ExportAsNumericColumn("TARIFE_4", 19, 5)]
        public decimal? Tarife4 { get; set; }
        [ExportAsNumericColumn("FAKT_4", 19, 8)]
        public decimal? Fakt4 { get; set; }
        [ExportAsNumericColumn("SUMOPL_4", 19, 5)]
        public decimal? Sumopl4 { get; set; }
        [ExportAsNumericColumn("SUMTAR_4", 19, 5)]
        public decimal? Sumtar4 { get; set; }
        [ExportAsNumericColumn("SUMLGT_4", 19, 5)]
        public decimal? Sumlgt4 { get; set; }
        [ExportAsNumericColumn("SUMDOLG_4", 19, 5)]
        public decimal? Sumdolg4 { get; set; }
        [ExportAsNumericColumn("OPLDOLG_4", 19, 5)]
        public decimal? Opldolg4 { get; set; }
        [ExportAsDateColumn("DATDOLG_4")]
        public DateTime? Datdolg4 { get; set; }
        [ExportAsNumericColumn("KOLDOLG_4", 11, 0)]
        public decimal? Koldolg4 { get; set; }
        [ExportAsNumericColumn("PRIZN_4", 11, 0)]
        public decimal? Prizn4 { get; set; }
        [ExportAsNumericColumn("MONTH_4", 11, 0)]
        public decimal? Month4 { get; set; }
        /// <summary>
        /// As in the other blocks, Datp14 maps to DATP1_4 and Datp24 maps to DATP2_4.
        /// </summary>
        [ExportAsDateColumn("DATP1_4")]
        public DateTime? Datp14 { get; set; }
        [ExportAsDateColumn("DATP2_4")]
        public DateTime? Datp24 { get; set; }
    }
}
