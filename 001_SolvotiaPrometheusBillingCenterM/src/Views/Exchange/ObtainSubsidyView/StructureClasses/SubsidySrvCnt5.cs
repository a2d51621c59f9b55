/*
 * Holds one flat subsidy record whose properties carry export-column attributes from the imported
 * DBFExporter namespace. Each attribute gives an upper-case column name, plus numeric arguments
 * for character and numeric columns. An instance can only be built from a SubsidySrvCnt4. The
 * constructor copies the header fields and four numbered service blocks, suffixed 1 to 4, from
 * that source one-for-one, and adds a fifth block, suffixed 5, that it leaves unset. Every
 * property is a string or a nullable value type, so anything not copied or assigned stays null,
 * and the public setters let callers fill block 5 afterwards.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
    /// <summary>
    /// Extends the SubsidySrvCnt4 shape by one more service block: 19 header properties, then five
    /// blocks of 23 properties each, 134 in all. Every block keeps the same member order and the
    /// same attribute arguments, differing only in its trailing digit.
    /// </summary>
    public class SubsidySrvCnt5
    {
        /// <summary>
        /// Requires a non-null subsidy, since the first read, subsidy.Id, throws
        /// NullReferenceException on null. Each assignment copies either a string reference or a
        /// nullable value. Strings are immutable and decimal? and DateTime? are value types, so
        /// later changes to the source object's properties do not appear in the new instance.
        /// </summary>
        public SubsidySrvCnt5 (SubsidySrvCnt4 subsidy)
        {
        // Assignments follow the order of the property declarations below, so a property added to
        // both classes belongs at the matching place here. Leaving one out is not a compile error;
        // the property simply stays null.
        Id= subsidy.Id;
        Pku= subsidy.Pku;
        Famil= subsidy.Famil;
        Imja= subsidy.Imja;
        Otch= subsidy.Otch;
        FraRegId= subsidy.FraRegId;
        Posel= subsidy.Posel;
        Knasp= subsidy.Knasp;
        Nasp= subsidy.Nasp;
        Kylic= subsidy.Kylic;
        Ylic= subsidy.Ylic;
        Ndom= subsidy.Ndom;
        Nkorp= subsidy.Nkorp;
        Nkw= subsidy.Nkw;
        Nkomn= subsidy.Nkomn;
        // The I-prefixed values sit outside the numbered blocks and are copied once per record,
        // before block 1.
        Isumdolg= subsidy.Isumdolg;
        Iopldolg= subsidy.Iopldolg;
        Idatdolg= subsidy.Idatdolg;
        IcountDol= subsidy.IcountDol;
        // Block 1 starts here. Each block copies the same 23 members in the same order, Kgkysl
        // through Datp2, with only the trailing digit changing.
        Kgkysl1= subsidy.Kgkysl1;
        Gkysl1= subsidy.Gkysl1;
        Kpred1= subsidy.Kpred1;
        Pred1= subsidy.Pred1;
        Datn1= subsidy.Datn1;
        Lchet1= subsidy.Lchet1;
        Summa1= subsidy.Summa1;
        Subsid1= subsidy.Subsid1;
        Psubsid1= subsidy.Psubsid1;
        Tarif1= subsidy.Tarif1;
        Tarife1= subsidy.Tarife1;
        Fakt1= subsidy.Fakt1;
        Sumopl1= subsidy.Sumopl1;
        Sumtar1= subsidy.Sumtar1;
        Sumlgt1= subsidy.Sumlgt1;
        Sumdolg1= subsidy.Sumdolg1;
        Opldolg1= subsidy.Opldolg1;
        Datdolg1= subsidy.Datdolg1;
        Koldolg1= subsidy.Koldolg1;
        Prizn1= subsidy.Prizn1;
        Month1= subsidy.Month1;
        // Datp11 and Datp21 end block 1; as with every member of the block, the block number is
        // the last digit of the name.
        Datp11= subsidy.Datp11;
        Datp21= subsidy.Datp21;
        // Block 2 mirrors block 1 member for member. Pairing, say, Summa2 with subsidy.Summa1
        // would still compile, so the suffixes on both sides of each line have to be checked by
        // eye.
        Kgkysl2= subsidy.Kgkysl2;
        Gkysl2= subsidy.Gkysl2;
        Kpred2= subsidy.Kpred2;
        Pred2= subsidy.Pred2;
        Datn2= subsidy.Datn2;
        Lchet2= subsidy.Lchet2;
        Summa2= subsidy.Summa2;
        Subsid2= subsidy.Subsid2;
        Psubsid2= subsidy.Psubsid2;
        Tarif2= subsidy.Tarif2;
        Tarife2= subsidy.Tarife2;
        Fakt2= subsidy.Fakt2;
        Sumopl2= subsidy.Sumopl2;
        Sumtar2= subsidy.Sumtar2;
        Sumlgt2= subsidy.Sumlgt2;
        Sumdolg2= subsidy.Sumdolg2;
        Opldolg2= subsidy.Opldolg2;
        Datdolg2= subsidy.Datdolg2;
        Koldolg2= subsidy.Koldolg2;
        Prizn2= subsidy.Prizn2;
        Month2= subsidy.Month2;
        Datp12= subsidy.Datp12;
        Datp22= subsidy.Datp22;
        // Block 3 follows the same 23-member pattern, source and target suffixes both 3.
        Kgkysl3= subsidy.Kgkysl3;
        Gkysl3= subsidy.Gkysl3;
        Kpred3= subsidy.Kpred3;
        Pred3= subsidy.Pred3;
        Datn3= subsidy.Datn3;
        Lchet3= subsidy.Lchet3;
        Summa3= subsidy.Summa3;
        Subsid3= subsidy.Subsid3;
        Psubsid3= subsidy.Psubsid3;
        Tarif3= subsidy.Tarif3;
        Tarife3= subsidy.Tarife3;
        Fakt3= subsidy.Fakt3;
        Sumopl3= subsidy.Sumopl3;
        Sumtar3= subsidy.Sumtar3;
        Sumlgt3= subsidy.Sumlgt3;
        Sumdolg3= subsidy.Sumdolg3;
        Opldolg3= subsidy.Opldolg3;
        Datdolg3= subsidy.Datdolg3;
        Koldolg3= subsidy.Koldolg3;
        Prizn3= subsidy.Prizn3;
        Month3= subsidy.Month3;
        Datp13= subsidy.Datp13;
        Datp23= subsidy.Datp23;
        // Block 4 is the last block read from the source. Nothing from Kgkysl5 to Datp25 is
        // assigned in this constructor, so block 5 of a new instance is entirely null until a
        // caller sets it.
        Kgkysl4= subsidy.Kgkysl4;
        Gkysl4= subsidy.Gkysl4;
        Kpred4= subsidy.Kpred4;
        Pred4= subsidy.Pred4;
        Datn4= subsidy.Datn4;
        Lchet4= subsidy.Lchet4;
        Summa4= subsidy.Summa4;
        Subsid4= subsidy.Subsid4;
        Psubsid4= subsidy.Psubsid4;
        Tarif4= subsidy.Tarif4;
        Tarife4= subsidy.Tarife4;
        Fakt4= subsidy.Fakt4;
        Sumopl4= subsidy.Sumopl4;
        Sumtar4= subsidy.Sumtar4;
        Sumlgt4= subsidy.Sumlgt4;
        Sumdolg4= subsidy.Sumdolg4;
        Opldolg4= subsidy.Opldolg4;
        Datdolg4= subsidy.Datdolg4;
        Koldolg4= subsidy.Koldolg4;
        Prizn4= subsidy.Prizn4;
        Month4= subsidy.Month4;
        Datp14= subsidy.Datp14;
        Datp24= subsidy.Datp24;
        }

        /// <summary>
        /// The column name is the first attribute argument and is independent of the property name.
        /// Numeric columns take two more numbers, here 11 and 0. That same pair is used by
        /// FRA_REG_ID, KNASP, KYLIC, ICOUNT_DOL, and by the KGKYSL, KPRED, KOLDOLG, PRIZN and MONTH
        /// columns of every block.
        /// </summary>
        [ExportAsNumericColumnAttribute("ID", 11, 0)]
        public decimal? Id { get; set; }

        /// <summary>
        /// Character columns take one number after the name: 11 for PKU, against 50 for FAMIL, IMJA
        /// and OTCH.
        /// </summary>
        [ExportAsCharacterColumnAttribute("PKU", 11)]
        public string Pku { get; set; }

        [ExportAsCharacterColumnAttribute("FAMIL", 50)]
        public string Famil { get; set; }

        [ExportAsCharacterColumnAttribute("IMJA", 50)]
        public string Imja { get; set; }

        [ExportAsCharacterColumnAttribute("OTCH", 50)]
        public string Otch { get; set; }

        [ExportAsNumericColumnAttribute("FRA_REG_ID", 11, 0)]
        public decimal? FraRegId { get; set; }

        [ExportAsCharacterColumnAttribute("POSEL", 30)]
        public string Posel { get; set; }

        [ExportAsNumericColumnAttribute("KNASP", 11, 0)]
        public decimal? Knasp { get; set; }

        /// <summary>
        /// NASP and YLIC carry the largest character argument in the header, 90, while POSEL has 30
        /// and NKOMN 15.
        /// </summary>
        [ExportAsCharacterColumnAttribute("NASP", 90)]
        public string Nasp { get; set; }

        [ExportAsNumericColumnAttribute("KYLIC", 11, 0)]
        public decimal? Kylic { get; set; }

        [ExportAsCharacterColumnAttribute("YLIC", 90)]
        public string Ylic { get; set; }

        [ExportAsCharacterColumnAttribute("NDOM", 50)]
        public string Ndom { get; set; }

        [ExportAsCharacterColumnAttribute("NKORP", 50)]
        public string Nkorp { get; set; }

        [ExportAsCharacterColumnAttribute("NKW", 50)]
        public string Nkw { get; set; }

        [ExportAsCharacterColumnAttribute("NKOMN", 15)]
        public string Nkomn { get; set; }

        /// <summary>
        /// ISUMDOLG and IOPLDOLG use 12 and 5, not the 19 and 5 given to the sum columns inside
        /// each block. Copying attributes between header and block columns therefore changes their
        /// arguments.
        /// </summary>
        [ExportAsNumericColumnAttribute("ISUMDOLG", 12,5)]
        public decimal? Isumdolg { get; set; }

        [ExportAsNumericColumnAttribute("IOPLDOLG", 12,5)]
        public decimal? Iopldolg { get; set; }

        /// <summary>
        /// Date columns carry only a name. The property is DateTime?, so a missing date is held as
        /// null rather than a default DateTime.
        /// </summary>
        [ExportAsDateColumnAttribute("IDATDOLG")]
        public DateTime? Idatdolg { get; set; }

        /// <summary>
        /// IcountDol maps to ICOUNT_DOL. The underscore in the column name has no counterpart in
        /// the C# name, so column names have to be read from the attribute strings, not derived
        /// from property names.
        /// </summary>
        [ExportAsNumericColumnAttribute("ICOUNT_DOL", 11, 0)]
        public decimal? IcountDol { get; set; }

        /// <summary>
        /// Block 1 columns all end in _1. A block is the 23 properties from KGKYSL through DATP2,
        /// and the constructor fills blocks 1 to 4 from the source properties of the same names.
        /// </summary>
        [ExportAsNumericColumnAttribute("KGKYSL_1", 11, 0)]
        public decimal? Kgkysl1 { get; set; }

        [ExportAsCharacterColumnAttribute("GKYSL_1", 100)]
        public string Gkysl1 { get; set; }

        [ExportAsNumericColumnAttribute("KPRED_1", 11, 0)]
        public decimal? Kpred1 { get; set; }

        [ExportAsCharacterColumnAttribute("PRED_1", 20)]
        public string Pred1 { get; set; }

        [ExportAsDateColumnAttribute("DATN_1")]
        public DateTime? Datn1 { get; set; }

        [ExportAsCharacterColumnAttribute("LCHET_1", 20)]
        public string Lchet1 { get; set; }

        /// <summary>
        /// SUMMA through OPLDOLG in each block are eleven numeric columns. Ten of them take 19 and
        /// 5; FAKT is the only one with a different second number.
        /// </summary>
        [ExportAsNumericColumnAttribute("SUMMA_1", 19,5)]
        public decimal? Summa1 { get; set; }

        [ExportAsNumericColumnAttribute("SUBSID_1", 19,5)]
        public decimal? Subsid1 { get; set; }

        [ExportAsNumericColumnAttribute("PSUBSID_1", 19,5)]
        public decimal? Psubsid1 { get; set; }

        [ExportAsNumericColumnAttribute("TARIF_1", 19,5)]
        public decimal? Tarif1 { get; set; }

        [ExportAsNumericColumnAttribute("TARIFE_1", 19,5)]
        public decimal? Tarife1 { get; set; }

        /// <summary>
        /// FAKT_1 takes 19 and 8 instead of 19 and 5, and FAKT does the same in blocks 2 to 5. A
        /// new column cloned from a neighbour must pick the right pair.
        /// </summary>
        [ExportAsNumericColumnAttribute("FAKT_1", 19,8)]
        public decimal? Fakt1 { get; set; }

        [ExportAsNumericColumnAttribute("SUMOPL_1", 19,5)]
        public decimal? Sumopl1 { get; set; }

        [ExportAsNumericColumnAttribute("SUMTAR_1", 19,5)]
        public decimal? Sumtar1 { get; set; }

        [ExportAsNumericColumnAttribute("SUMLGT_1", 19,5)]
        public decimal? Sumlgt1 { get; set; }

        [ExportAsNumericColumnAttribute("SUMDOLG_1", 19,5)]
        public decimal? Sumdolg1 { get; set; }

        [ExportAsNumericColumnAttribute("OPLDOLG_1", 19,5)]
        public decimal? Opldolg1 { get; set; }

        [ExportAsDateColumnAttribute("DATDOLG_1")]
        public DateTime? Datdolg1 { get; set; }

        [ExportAsNumericColumnAttribute("KOLDOLG_1", 11, 0)]
        public decimal? Koldolg1 { get; set; }

        [ExportAsNumericColumnAttribute("PRIZN_1", 11, 0)]
        public decimal? Prizn1 { get; set; }
    
        [ExportAsNumericColumnAttribute("MONTH_1", 11, 0)]
        public decimal? Month1 { get; set; }

        /// <summary>
        /// Dropping the underscore turns DATP1_1 into Datp11 and DATP2_1 into Datp21. To tell which
        /// block a date belongs to, read the attribute string, where the block digit follows the
        /// underscore.
        /// </summary>
        [ExportAsDateColumnAttribute("DATP1_1")]
        public DateTime? Datp11 { get; set; }

        [ExportAsDateColumnAttribute("DATP2_1")]
        public DateTime? Datp21 { get; set; }

        /// <summary>
        /// Block 2 repeats block 1 with the suffix _2 and identical attribute arguments.
        /// </summary>
        [ExportAsNumericColumnAttribute("KGKYSL_2", 11, 0)]
        public decimal? Kgkysl2 { get; set; }

        [ExportAsCharacterColumnAttribute("GKYSL_2", 100)]
        public string Gkysl2 { get; set; }

        [ExportAsNumericColumnAttribute("KPRED_2", 11, 0)]
        public decimal? Kpred2 { get; set; }

        [ExportAsCharacterColumnAttribute("PRED_2", 20)]
        public string Pred2 { get; set; }

        [ExportAsDateColumnAttribute("DATN_2")]
        public DateTime? Datn2 { get; set; }

        [ExportAsCharacterColumnAttribute("LCHET_2", 20)]
        public string Lchet2 { get; set; }

        [ExportAsNumericColumnAttribute("SUMMA_2", 19,5)]
        public decimal? Summa2 { get; set; }

        [ExportAsNumericColumnAttribute("SUBSID_2", 19,5)]
        public decimal? Subsid2 { get; set; }

        [ExportAsNumericColumnAttribute("PSUBSID_2", 19,5)]
        public decimal? Psubsid2 { get; set; }

        [ExportAsNumericColumnAttribute("TARIF_2", 19,5)]
        public decimal? Tarif2 { get; set; }

        [ExportAsNumericColumnAttribute("TARIFE_2", 19,5)]
        public decimal? Tarife2 { get; set; }

        /// <summary>
        /// FAKT_2 keeps the 19 and 8 pair, like FAKT_1.
        /// </summary>
        [ExportAsNumericColumnAttribute("FAKT_2", 19,8)]
        public decimal? Fakt2 { get; set; }

        [ExportAsNumericColumnAttribute("SUMOPL_2", 19,5)]
        public decimal? Sumopl2 { get; set; }

        [ExportAsNumericColumnAttribute("SUMTAR_2", 19,5)]
        public decimal? Sumtar2 { get; set; }

        [ExportAsNumericColumnAttribute("SUMLGT_2", 19,5)]
        public decimal? Sumlgt2 { get; set; }

        [ExportAsNumericColumnAttribute("SUMDOLG_2", 19,5)]
        public decimal? Sumdolg2 { get; set; }

        [ExportAsNumericColumnAttribute("OPLDOLG_2", 19,5)]
        public decimal? Opldolg2 { get; set; }

        [ExportAsDateColumnAttribute("DATDOLG_2")]
        public DateTime? Datdolg2 { get; set; }

        [ExportAsNumericColumnAttribute("KOLDOLG_2", 11, 0)]
        public decimal? Koldolg2 { get; set; }

        [ExportAsNumericColumnAttribute("PRIZN_2", 11, 0)]
        public decimal? Prizn2 { get; set; }

        [ExportAsNumericColumnAttribute("MONTH_2", 11, 0)]
        public decimal? Month2 { get; set; }

        /// <summary>
        /// Datp12 is column DATP1_2: the first digit belongs to the stem DATP1 and the second is
        /// the block number.
        /// </summary>
        [ExportAsDateColumnAttribute("DATP1_2")]
        public DateTime? Datp12 { get; set; }

        [ExportAsDateColumnAttribute("DATP2_2")]
        public DateTime? Datp22 { get; set; }

        /// <summary>
        /// Block 3, suffix _3, has the same shape and arguments as blocks 1 and 2.
        /// </summary>
        [ExportAsNumericColumnAttribute("KGKYSL_3", 11, 0)]
        public decimal? Kgkysl3 { get; set; }

        [ExportAsCharacterColumnAttribute("GKYSL_3", 100)]
        public string Gkysl3 { get; set; }

        [ExportAsNumericColumnAttribute("KPRED_3", 11, 0)]
        public decimal? Kpred3 { get; set; }

        [ExportAsCharacterColumnAttribute("PRED_3", 20)]
        public string Pred3 { get; set; }

        [ExportAsDateColumnAttribute("DATN_3")]
        public DateTime? Datn3 { get; set; }

        [ExportAsCharacterColumnAttribute("LCHET_3", 20)]
        public string Lchet3 { get; set; }

        [ExportAsNumericColumnAttribute("SUMMA_3", 19,5)]
        public decimal? Summa3 { get; set; }

        [ExportAsNumericColumnAttribute("SUBSID_3", 19,5)]
        public decimal? Subsid3 { get; set; }

        [ExportAsNumericColumnAttribute("PSUBSID_3", 19,5)]
        public decimal? Psubsid3 { get; set; }

        [ExportAsNumericColumnAttribute("TARIF_3", 19,5)]
        public decimal? Tarif3 { get; set; }

        [ExportAsNumericColumnAttribute("TARIFE_3", 19,5)]
        public decimal? Tarife3 { get; set; }

        /// <summary>
        /// FAKT_3 again uses 19 and 8 while its neighbours use 19 and 5.
        /// </summary>
        [ExportAsNumericColumnAttribute("FAKT_3", 19,8)]
        public decimal? Fakt3 { get; set; }

        [ExportAsNumericColumnAttribute("SUMOPL_3", 19,5)]
        public decimal? Sumopl3 { get; set; }

        [ExportAsNumericColumnAttribute("SUMTAR_3", 19,5)]
        public decimal? Sumtar3 { get; set; }

        [ExportAsNumericColumnAttribute("SUMLGT_3", 19,5)]
        public decimal? Sumlgt3 { get; set; }

        [ExportAsNumericColumnAttribute("SUMDOLG_3", 19,5)]
        public decimal? Sumdolg3 { get; set; }

        [ExportAsNumericColumnAttribute("OPLDOLG_3", 19,5)]
        public decimal? Opldolg3 { get; set; }

        [ExportAsDateColumnAttribute("DATDOLG_3")]
        public DateTime? Datdolg3 { get; set; }

        [ExportAsNumericColumnAttribute("KOLDOLG_3", 11, 0)]
        public decimal? Koldolg3 { get; set; }

        [ExportAsNumericColumnAttribute("PRIZN_3", 11, 0)]
        public decimal? Prizn3 { get; set; }

        [ExportAsNumericColumnAttribute("MONTH_3", 11, 0)]
        public decimal? Month3 { get; set; }

        [ExportAsDateColumnAttribute("DATP1_3")]
        public DateTime? Datp13 { get; set; }

        [ExportAsDateColumnAttribute("DATP2_3")]
        public DateTime? Datp23 { get; set; }

        /// <summary>
        /// Block 4, suffix _4, is the last block with a matching source property in SubsidySrvCnt4.
        /// </summary>
        [ExportAsNumericColumnAttribute("KGKYSL_4", 11, 0)]
        public decimal? Kgkysl4 { get; set; }

        [ExportAsCharacterColumnAttribute("GKYSL_4", 100)]
        public string Gkysl4 { get; set; }

        [ExportAsNumericColumnAttribute("KPRED_4", 11, 0)]
        public decimal? Kpred4 { get; set; }

        [ExportAsCharacterColumnAttribute("PRED_4", 20)]
        public string Pred4 { get; set; }

        [ExportAsDateColumnAttribute("DATN_4")]
        public DateTime? Datn4 { get; set; }

        [ExportAsCharacterColumnAttribute("LCHET_4", 20)]
        public string Lchet4 { get; set; }

        [ExportAsNumericColumnAttribute("SUMMA_4", 19,5)]
        public decimal? Summa4 { get; set; }

        [ExportAsNumericColumnAttribute("SUBSID_4", 19,5)]
        public decimal? Subsid4 { get; set; }

        [ExportAsNumericColumnAttribute("PSUBSID_4", 19,5)]
        public decimal? Psubsid4 { get; set; }

        [ExportAsNumericColumnAttribute("TARIF_4", 19,5)]
        public decimal? Tarif4 { get; set; }

        [ExportAsNumericColumnAttribute("TARIFE_4", 19,5)]
        public decimal? Tarife4 { get; set; }

        /// <summary>
        /// FAKT_4 follows the same 19 and 8 pattern as the earlier blocks.
        /// </summary>
        [ExportAsNumericColumnAttribute("FAKT_4", 19,8)]
        public decimal? Fakt4 { get; set; }

        [ExportAsNumericColumnAttribute("SUMOPL_4", 19,5)]
        public decimal? Sumopl4 { get; set; }

        [ExportAsNumericColumnAttribute("SUMTAR_4", 19,5)]
        public decimal? Sumtar4 { get; set; }

        [ExportAsNumericColumnAttribute("SUMLGT_4", 19,5)]
        public decimal? Sumlgt4 { get; set; }

        [ExportAsNumericColumnAttribute("SUMDOLG_4", 19,5)]
        public decimal? Sumdolg4 { get; set; }

        [ExportAsNumericColumnAttribute("OPLDOLG_4", 19,5)]
        public decimal? Opldolg4 { get; set; }

        [ExportAsDateColumnAttribute("DATDOLG_4")]
        public DateTime? Datdolg4 { get; set; }

        [ExportAsNumericColumnAttribute("KOLDOLG_4", 11, 0)]
        public decimal? Koldolg4 { get; set; }

        [ExportAsNumericColumnAttribute("PRIZN_4", 11, 0)]
        public decimal? Prizn4 { get; set; }

        [ExportAsNumericColumnAttribute("MONTH_4", 11, 0)]
        public decimal? Month4 { get; set; }

        /// <summary>
        /// DATP1_4 and DATP2_4 are the last columns the constructor fills; every property after
        /// them starts null.
        /// </summary>
        [ExportAsDateColumnAttribute("DATP1_4")]
        public DateTime? Datp14 { get; set; }

        [ExportAsDateColumnAttribute("DATP2_4")]
        public DateTime? Datp24 { get; set; }

        /// <summary>
        /// Block 5 exists only in this class, and no constructor line sets KGKYSL_5 through
        /// DATP2_5. On a fresh instance all 23 of these properties are null, and only a caller's
        /// setter assignments give them values.
        /// </summary>
        [ExportAsNumericColumnAttribute("KGKYSL_5", 11, 0)]
        public decimal? Kgkysl5 { get; set; }

        [ExportAsCharacterColumnAttribute("GKYSL_5", 100)]
        public string Gkysl5 { get; set; }

        [ExportAsNumericColumnAttribute("KPRED_5", 11, 0)]
        public decimal? Kpred5 { get; set; }

        [ExportAsCharacterColumnAttribute("PRED_5", 20)]
        public string Pred5 { get; set; }

        [ExportAsDateColumnAttribute("DATN_5")]
        public DateTime? Datn5 { get; set; }

        [ExportAsCharacterColumnAttribute("LCHET_5", 20)]
        public string Lchet5 { get; set; }

        [ExportAsNumericColumnAttribute("SUMMA_5", 19,5)]
        public decimal? Summa5 { get; set; }

        [ExportAsNumericColumnAttribute("SUBSID_5", 19,5)]
        public decimal? Subsid5 { get; set; }

        [ExportAsNumericColumnAttribute("PSUBSID_5", 19,5)]
        public decimal? Psubsid5 { get; set; }

        [ExportAsNumericColumnAttribute("TARIF_5", 19,5)]
        public decimal? Tarif5 { get; set; }

        [ExportAsNumericColumnAttribute("TARIFE_5", 19,5)]
        public decimal? Tarife5 { get; set; }

        /// <summary>
        /// FAKT_5 keeps the 19 and 8 pair of the earlier blocks, so block 5 has the same column
        /// arguments even though it is never copied.
        /// </summary>
        [ExportAsNumericColumnAttribute("FAKT_5", 19,8)]
        public decimal? Fakt5 { get; set; }

        [ExportAsNumericColumnAttribute("SUMOPL_5", 19,5)]
        public decimal? Sumopl5 { get; set; }

        [ExportAsNumericColumnAttribute("SUMTAR_5", 19,5)]
        public decimal? Sumtar5 { get; set; }

        [ExportAsNumericColumnAttribute("SUMLGT_5", 19,5)]
        public decimal? Sumlgt5 { get; set; }

        [ExportAsNumericColumnAttribute("SUMDOLG_5", 19,5)]
        public decimal? Sumdolg5 { get; set; }

        [ExportAsNumericColumnAttribute("OPLDOLG_5", 19,5)]
        public decimal? Opldolg5 { get; set; }

        [ExportAsDateColumnAttribute("DATDOLG_5")]
        public DateTime? Datdolg5 { get; set; }

        [ExportAsNumericColumnAttribute("KOLDOLG_5", 11, 0)]
        public decimal? Koldolg5 { get; set; }

        [ExportAsNumericColumnAttribute("PRIZN_5", 11, 0)]
        public decimal? Prizn5 { get; set; }

        [ExportAsNumericColumnAttribute("MONTH_5", 11, 0)]
        public decimal? Month5 { get; set; }

        /// <summary>
        /// DATP1_5 pairs with Datp15, following the same stem-digit then block-digit naming as the
        /// other blocks.
        /// </summary>
        [ExportAsDateColumnAttribute("DATP1_5")]
        public DateTime? Datp15 { get; set; }

        /// <summary>
        /// DATP2_5 is the last declared property. Declarations run block 1 to block 5, each in the
        /// same 23-member order, matching the constructor's order for blocks 1 to 4.
        /// </summary>
        [ExportAsDateColumnAttribute("DATP2_5")]
        public DateTime? Datp25 { get; set; }
    }
}
