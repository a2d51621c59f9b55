/*
 * Turns one SubsidySrvCnt6 record into a flat row object whose public properties each carry an
 * export attribute from the DBFExporter library. The attribute fixes a column name and, for
 * character and numeric columns, two or more sizing numbers. The constructor is the only logic. It
 * reads the header values and six numbered groups of values from the source record and assigns
 * each one to the property of the same name. The properties are 19 header properties plus seven
 * numbered groups of 23 properties each. The seventh group is declared and attributed like the
 * others, but the constructor does not fill it.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
    #region Usings

    using System;
    using Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes;
    #endregion

    /// <summary>
    /// Each instance is one row. The header properties come first: identifiers, name parts,
    /// settlement and street codes with their names, house, building, flat and room, and four
    /// I-prefixed debt values. After them come groups 1 to 7. Every group repeats the same 23
    /// properties, and the group number is appended to each property and column name.
    /// </summary>
    public class SubsidySrvCnt7
    {
        /// <summary>
        /// The argument is dereferenced on the first assignment, so passing null throws
        /// NullReferenceException before any property is set. Each assignment reads only from the
        /// source and writes a distinct property, so the order of the lines does not matter.
        /// Nothing is converted or checked here. Nulls, empty strings and strings longer than the
        /// declared column width all pass through unchanged. Every property is a nullable value
        /// type or an immutable string, so later changes to this row cannot alter the source
        /// record.
        /// </summary>
        public SubsidySrvCnt7(SubsidySrvCnt6 subsidy)
        {
            // Header block. These eleven values are the identity and address parts that appear
            // once per row.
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

            // These four address parts and the four I-prefixed debt values finish the header.
            // IcountDol maps to column ICOUNT_DOL, so it is the one header name where the column
            // has an underscore and the property does not.
            Ndom = subsidy.Ndom;
            Nkorp = subsidy.Nkorp;
            Nkw = subsidy.Nkw;
            Nkomn = subsidy.Nkomn;
            Isumdolg = subsidy.Isumdolg;
            Iopldolg = subsidy.Iopldolg;
            Idatdolg = subsidy.Idatdolg;
            IcountDol = subsidy.IcountDol;

            // The block for group 1 lists all 23 properties in declaration order. Each later block
            // follows the same list with only the digit changed. A property added to the group
            // layout needs a matching line in every block that copies it, or it stays null in the
            // exported row.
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

            // Group 2 is copied with the same 23 assignments as group 1.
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

            // Group 3 is copied with the same 23 assignments.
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

            // Group 4 is copied with the same 23 assignments.
            Kgkysl4 = subsidy.Kgkysl4;
            Gkysl4 = subsidy.Gkysl4;
            Kpred4 = subsidy.Kpred4;
            Pred4 = subsidy.Pred4;
            Datn4 = subsidy.Datn4;
            Lchet4 = subsidy.Lchet4;
            Summa4 = subsidy.Summa4;
            Subsid4 = subsidy.Subsid4;
            Psubsid4 = subsidy.Psubsid4;
            Tarif4 = subsidy.Tarif4;
            Tarife4 = subsidy.Tarife4;
            Fakt4 = subsidy.Fakt4;
            Sumopl4 = subsidy.Sumopl4;
            Sumtar4 = subsidy.Sumtar4;
            Sumlgt4 = subsidy.Sumlgt4;
            Sumdolg4 = subsidy.Sumdolg4;
            Opldolg4 = subsidy.Opldolg4;
            Datdolg4 = subsidy.Datdolg4;
            Koldolg4 = subsidy.Koldolg4;
            Prizn4 = subsidy.Prizn4;
            Month4 = subsidy.Month4;
            Datp14 = subsidy.Datp14;
            Datp24 = subsidy.Datp24;

            // Group 5 is copied with the same 23 assignments.
            Kgkysl5 = subsidy.Kgkysl5;
            Gkysl5 = subsidy.Gkysl5;
            Kpred5 = subsidy.Kpred5;
            Pred5 = subsidy.Pred5;
            Datn5 = subsidy.Datn5;
            Lchet5 = subsidy.Lchet5;
            Summa5 = subsidy.Summa5;
            Subsid5 = subsidy.Subsid5;
            Psubsid5 = subsidy.Psubsid5;
            Tarif5 = subsidy.Tarif5;
            Tarife5 = subsidy.Tarife5;
            Fakt5 = subsidy.Fakt5;
            Sumopl5 = subsidy.Sumopl5;
            Sumtar5 = subsidy.Sumtar5;
            Sumlgt5 = subsidy.Sumlgt5;
            Sumdolg5 = subsidy.Sumdolg5;
            Opldolg5 = subsidy.Opldolg5;
            Datdolg5 = subsidy.Datdolg5;
            Koldolg5 = subsidy.Koldolg5;
            Prizn5 = subsidy.Prizn5;
            Month5 = subsidy.Month5;
            Datp15 = subsidy.Datp15;
            Datp25 = subsidy.Datp25;

            // Group 6 is the last group read from the source. No line in this constructor assigns
            // Kgkysl7 through Datp27. After construction every group-7 property is null unless the
            // caller sets it.
            Kgkysl6 = subsidy.Kgkysl6;
            Gkysl6 = subsidy.Gkysl6;
            Kpred6 = subsidy.Kpred6;
            Pred6 = subsidy.Pred6;
            Datn6 = subsidy.Datn6;
            Lchet6 = subsidy.Lchet6;
            Summa6 = subsidy.Summa6;
            Subsid6 = subsidy.Subsid6;
            Psubsid6 = subsidy.Psubsid6;
            Tarif6 = subsidy.Tarif6;
            Tarife6 = subsidy.Tarife6;
            Fakt6 = subsidy.Fakt6;
            Sumopl6 = subsidy.Sumopl6;
            Sumtar6 = subsidy.Sumtar6;
            Sumlgt6 = subsidy.Sumlgt6;
            Sumdolg6 = subsidy.Sumdolg6;
            Opldolg6 = subsidy.Opldolg6;
            Datdolg6 = subsidy.Datdolg6;
            Koldolg6 = subsidy.Koldolg6;
            Prizn6 = subsidy.Prizn6;
            Month6 = subsidy.Month6;
            Datp16 = subsidy.Datp16;
            Datp26 = subsidy.Datp26;
        }
                        
        /// <summary>
        /// Numeric columns take a name followed by two numbers. Identifier and code columns such as
        /// ID, FRA_REG_ID, KNASP and KYLIC all use 11 and 0. The amount columns use larger pairs
        /// further down.
        /// </summary>
        [ExportAsNumericColumn("ID", 11, 0)]
        public decimal? Id { get; set; }
        /// <summary>
        /// Character columns take a name and one number. PKU uses 11, while the three name parts
        /// below use 50 each.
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
        /// <summary>
        /// POSEL is 30 wide, narrower than the 90 given to NASP and YLIC. Any width change must
        /// match what the reader of the exported file expects.
        /// </summary>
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
        /// <summary>
        /// House, building and flat are 50 wide each, but NKOMN below is only 15.
        /// </summary>
        [ExportAsCharacterColumn("NDOM", 50)]
        public string Ndom { get; set; }        
        [ExportAsCharacterColumn("NKORP", 50)]
        public string Nkorp { get; set; }        
        [ExportAsCharacterColumn("NKW", 50)]
        public string Nkw { get; set; }        
        [ExportAsCharacterColumn("NKOMN", 15)]
        public string Nkomn { get; set; }
        /// <summary>
        /// ISUMDOLG and IOPLDOLG are declared 12 and 5. The per-group amount columns use 19 and 5,
        /// so the header and group amounts differ in the first number and should not be edited as
        /// one set.
        /// </summary>
        [ExportAsNumericColumn("ISUMDOLG", 12, 5)]
        public decimal? Isumdolg { get; set; }
        [ExportAsNumericColumn("IOPLDOLG", 12, 5)]
        public decimal? Iopldolg { get; set; }
        /// <summary>
        /// Date columns take only a name. Like every DateTime? here, Idatdolg can be null, as the
        /// constructor passes a null through unchanged.
        /// </summary>
        [ExportAsDateColumn("IDATDOLG")]
        public DateTime? Idatdolg { get; set; }        
        /// <summary>
        /// The property is IcountDol but the column is ICOUNT_DOL, so renaming the property does
        /// not rename the exported column.
        /// </summary>
        [ExportAsNumericColumn("ICOUNT_DOL", 11, 0)]
        public decimal? IcountDol { get; set; }
        /// <summary>
        /// Group 1 begins here. Each group-1 column name ends in "_1", while the property names end
        /// in a bare "1" with no underscore, for example Kgkysl1 maps to KGKYSL_1.
        /// </summary>
        [ExportAsNumericColumn("KGKYSL_1", 11, 0)]
        public decimal? Kgkysl1 { get; set; }
        /// <summary>
        /// GKYSL columns are 100 wide, the widest character columns in a group. PRED and LCHET
        /// below are 20.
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
        /// In every group, SUMMA, SUBSID, PSUBSID, TARIF, TARIFE, SUMOPL, SUMTAR, SUMLGT, SUMDOLG
        /// and OPLDOLG all use 19 and 5.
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
        /// FAKT is the one group amount declared with 8 as its third argument instead of 5. The
        /// same holds in every group, FAKT_1 through FAKT_7.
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
        /// KOLDOLG, PRIZN and MONTH use the same 11 and 0 pair as the identifier columns, even
        /// though their properties are decimal? like the amounts.
        /// </summary>
        [ExportAsNumericColumn("KOLDOLG_1", 11, 0)]
        public decimal? Koldolg1 { get; set; }
        [ExportAsNumericColumn("PRIZN_1", 11, 0)]
        public decimal? Prizn1 { get; set; }
        [ExportAsNumericColumn("MONTH_1", 11, 0)]
        public decimal? Month1 { get; set; }
        /// <summary>
        /// The property name joins the column stem and the group digit. Datp11 is DATP1 plus group
        /// 1, giving DATP1_1, and Datp21 below is DATP2_1. It is not DATP_11 or DATP_21.
        /// </summary>
        [ExportAsDateColumn("DATP1_1")]
        public DateTime? Datp11 { get; set; }
        [ExportAsDateColumn("DATP2_1")]
        public DateTime? Datp21 { get; set; }
        /// <summary>
        /// Group 2 repeats group 1's 23 columns with the suffix "_2". The widths and decimal
        /// numbers are identical.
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
        /// Following the same rule, Datp12 maps to DATP1_2 and Datp22 maps to DATP2_2.
        /// </summary>
        [ExportAsDateColumn("DATP1_2")]
        public DateTime? Datp12 { get; set; }
        [ExportAsDateColumn("DATP2_2")]
        public DateTime? Datp22 { get; set; }
        /// <summary>
        /// Group 3 repeats the same layout with the suffix "_3".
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
        /// Group 4 repeats the same layout with the suffix "_4".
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
        [ExportAsDateColumn("DATP1_4")]
        public DateTime? Datp14 { get; set; }
        [ExportAsDateColumn("DATP2_4")]
        public DateTime? Datp24 { get; set; }
        /// <summary>
        /// Group 5 repeats the same layout with the suffix "_5".
        /// </summary>
        [ExportAsNumericColumn("KGKYSL_5", 11, 0)]
        public decimal? Kgkysl5 { get; set; }
        [ExportAsCharacterColumn("GKYSL_5", 100)]
        public string Gkysl5 { get; set; }
        [ExportAsNumericColumn("KPRED_5", 11, 0)]
        public decimal? Kpred5 { get; set; }
        [ExportAsCharacterColumn("PRED_5", 20)]
        public string Pred5 { get; set; }
        [ExportAsDateColumn("DATN_5")]
        public DateTime? Datn5 { get; set; }
        [ExportAsCharacterColumn("LCHET_5", 20)]
        public string Lchet5 { get; set; }
        [ExportAsNumericColumn("SUMMA_5", 19, 5)]
        public decimal? Summa5 { get; set; }
        [ExportAsNumericColumn("SUBSID_5", 19, 5)]
        public decimal? Subsid5 { get; set; }
        [ExportAsNumericColumn("PSUBSID_5", 19, 5)]
        public decimal? Psubsid5 { get; set; }
        [ExportAsNumericColumn("TARIF_5", 19, 5)]
        public decimal? Tarif5 { get; set; }
        [ExportAsNumericColumn("TARIFE_5", 19, 5)]
        public decimal? Tarife5 { get; set; }
        [ExportAsNumericColumn("FAKT_5", 19, 8)]
        public decimal? Fakt5 { get; set; }
        [ExportAsNumericColumn("SUMOPL_5", 19, 5)]
        public decimal? Sumopl5 { get; set; }
        [ExportAsNumericColumn("SUMTAR_5", 19, 5)]
        public decimal? Sumtar5 { get; set; }
        [ExportAsNumericColumn("SUMLGT_5", 19, 5)]
        public decimal? Sumlgt5 { get; set; }
        [ExportAsNumericColumn("SUMDOLG_5", 19, 5)]
        public decimal? Sumdolg5 { get; set; }
        [ExportAsNumericColumn("OPLDOLG_5", 19, 5)]
        public decimal? Opldolg5 { get; set; }
        [ExportAsDateColumn("DATDOLG_5")]
        public DateTime? Datdolg5 { get; set; }
        [ExportAsNumericColumn("KOLDOLG_5", 11, 0)]
        public decimal? Koldolg5 { get; set; }
        [ExportAsNumericColumn("PRIZN_5", 11, 0)]
        public decimal? Prizn5 { get; set; }
        [ExportAsNumericColumn("MONTH_5", 11, 0)]
        public decimal? Month5 { get; set; }
        [ExportAsDateColumn("DATP1_5")]
        public DateTime? Datp15 { get; set; }
        [ExportAsDateColumn("DATP2_5")]
        public DateTime? Datp25 { get; set; }
        /// <summary>
        /// Group 6 is the last group the constructor fills from the source record.
        /// </summary>
        [ExportAsNumericColumn("KGKYSL_6", 11, 0)]
        public decimal? Kgkysl6 { get; set; }
        [ExportAsCharacterColumn("GKYSL_6", 100)]
        public string Gkysl6 { get; set; }
        [ExportAsNumericColumn("KPRED_6", 11, 0)]
        public decimal? Kpred6 { get; set; }
        [ExportAsCharacterColumn("PRED_6", 20)]
        public string Pred6 { get; set; }
        [ExportAsDateColumn("DATN_6")]
        public DateTime? Datn6 { get; set; }
        [ExportAsCharacterColumn("LCHET_6", 20)]
        public string Lchet6 { get; set; }
        [ExportAsNumericColumn("SUMMA_6", 19, 5)]
        public decimal? Summa6 { get; set; }
        [ExportAsNumericColumn("SUBSID_6", 19, 5)]
        public decimal? Subsid6 { get; set; }
        [ExportAsNumericColumn("PSUBSID_6", 19, 5)]
        public decimal? Psubsid6 { get; set; }
        [ExportAsNumericColumn("TARIF_6", 19, 5)]
        public decimal? Tarif6 { get; set; }
        [ExportAsNumericColumn("TARIFE_6", 19, 5)]
        public decimal? Tarife6 { get; set; }
        [ExportAsNumericColumn("FAKT_6", 19, 8)]
        public decimal? Fakt6 { get; set; }
        [ExportAsNumericColumn("SUMOPL_6", 19, 5)]
        public decimal? Sumopl6 { get; set; }
        [ExportAsNumericColumn("SUMTAR_6", 19, 5)]
        public decimal? Sumtar6 { get; set; }
        [ExportAsNumericColumn("SUMLGT_6", 19, 5)]
        public decimal? Sumlgt6 { get; set; }
        [ExportAsNumericColumn("SUMDOLG_6", 19, 5)]
        public decimal? Sumdolg6 { get; set; }
        [ExportAsNumericColumn("OPLDOLG_6", 19, 5)]
        public decimal? Opldolg6 { get; set; }
        [ExportAsDateColumn("DATDOLG_6")]
        public DateTime? Datdolg6 { get; set; }
        [ExportAsNumericColumn("KOLDOLG_6", 11, 0)]
        public decimal? Koldolg6 { get; set; }
        [ExportAsNumericColumn("PRIZN_6", 11, 0)]
        public decimal? Prizn6 { get; set; }
        [ExportAsNumericColumn("MONTH_6", 11, 0)]
        public decimal? Month6 { get; set; }
        [ExportAsDateColumn("DATP1_6")]
        public DateTime? Datp16 { get; set; }
        [ExportAsDateColumn("DATP2_6")]
        public DateTime? Datp26 { get; set; }
        /// <summary>
        /// Group 7 carries the same 23 attributed columns as the other groups. Only a caller can
        /// give these values, by setting them after construction, because the constructor leaves
        /// them all null. A row built only through the constructor therefore exports group 7 with
        /// nothing but nulls.
        /// </summary>
        [ExportAsNumericColumn("KGKYSL_7", 11, 0)]
        public decimal? Kgkysl7 { get; set; }
        [ExportAsCharacterColumn("GKYSL_7", 100)]
        public string Gkysl7 { get; set; }
        [ExportAsNumericColumn("KPRED_7", 11, 0)]
        public decimal? Kpred7 { get; set; }
        [ExportAsCharacterColumn("PRED_7", 20)]
        public string Pred7 { get; set; }
        [ExportAsDateColumn("DATN_7")]
        public DateTime? Datn7 { get; set; }
        [ExportAsCharacterColumn("LCHET_7", 20)]
        public string Lchet7 { get; set; }
        [ExportAsNumericColumn("SUMMA_7", 19, 5)]
        public decimal? Summa7 { get; set; }
        [ExportAsNumericColumn("SUBSID_7", 19, 5)]
        public decimal? Subsid7 { get; set; }
        [ExportAsNumericColumn("PSUBSID_7", 19, 5)]
        public decimal? Psubsid7 { get; set; }
        [ExportAsNumericColumn("TARIF_7", 19, 5)]
        public decimal? Tarif7 { get; set; }
        [ExportAsNumericColumn("TARIFE_7", 19, 5)]
        public decimal? Tarife7 { get; set; }
        /// <summary>
        /// FAKT_7 uses 8 in its third argument, like FAKT in every other group.
        /// </summary>
        [ExportAsNumericColumn("FAKT_7", 19, 8)]
        public decimal? Fakt7 { get; set; }
        [ExportAsNumericColumn("SUMOPL_7", 19, 5)]
        public decimal? Sumopl7 { get; set; }
        [ExportAsNumericColumn("SUMTAR_7", 19, 5)]
        public decimal? Sumtar7 { get; set; }
        [ExportAsNumericColumn("SUMLGT_7", 19, 5)]
        public decimal? Sumlgt7 { get; set; }
        [ExportAsNumericColumn("SUMDOLG_7", 19, 5)]
        public decimal? Sumdolg7 { get; set; }
        [ExportAsNumericColumn("OPLDOLG_7", 19, 5)]
        public decimal? Opldolg7 { get; set; }
        [ExportAsDateColumn("DATDOLG_7")]
        public DateTime? Datdolg7 { get; set; }
        [ExportAsNumericColumn("KOLDOLG_7", 11, 0)]
        public decimal? Koldolg7 { get; set; }
        [ExportAsNumericColumn("PRIZN_7", 11, 0)]
        public decimal? Prizn7 { get; set; }
        [ExportAsNumericColumn("MONTH_7", 11, 0)]
        public decimal? Month7 { get; set; }
        /// <summary>
        /// As in the other groups, Datp17 maps to DATP1_7 and Datp27 below maps to DATP2_7,
        /// following the stem-plus-digit naming rule.
        /// </summary>
        [ExportAsDateColumn("DATP1_7")]
        public DateTime? Datp17 { get; set; }
        [ExportAsDateColumn("DATP2_7")]
        public DateTime? Datp27 { get; set; }
    }
}
