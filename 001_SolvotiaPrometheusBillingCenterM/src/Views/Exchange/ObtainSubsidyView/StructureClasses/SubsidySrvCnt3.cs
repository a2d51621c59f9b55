/*
 * Holds one row for a DBF export: the constructor copies values from a SubsidySrvCnt2 instance,
 * and the attribute on each property gives the exporter its column name and layout. Columns come
 * in a header block followed by three service groups whose names end in _1, _2 and _3 and share
 * one column set. The constructor fills the header and groups 1 and 2 only, so every group 3
 * property stays null until a caller assigns it after construction.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
	public class SubsidySrvCnt3
	{
		/// <summary>
		/// Passing a null subsidy throws a NullReferenceException at the first property read,
		/// before any value is copied. All properties are strings or nullable value types, so the
		/// copy shares no mutable state with the source object.
		/// </summary>
		public SubsidySrvCnt3(SubsidySrvCnt2 subsidy)
		{
			// Header block: identifier, name parts, address and overall debt columns, copied one
			// to one with no conversion or checking.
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
			// Group 1 is copied field by field; its source properties are the same names with
			// suffix 1.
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
			// Group 2 repeats the group 1 column set with suffix 2, in the same order.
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
		}

		/// <summary>
		/// Numeric column attributes take the column name, total width and number of decimal
		/// places; 11, 0 gives an integer column up to 11 characters wide, stored here as decimal?
		/// so null can be passed through.
		/// </summary>
		[ExportAsNumericColumn("ID", 11, 0)]
		public decimal? Id { get; set; }
		/// <summary>
		/// Character column attributes take the column name and width; PKU allows up to 11
		/// characters.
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
		/// Width 12 with 5 decimals leaves 6 characters before the point once the point itself is
		/// counted (12 − 5 − 1 = 6), sign included.
		/// </summary>
		[ExportAsNumericColumn("ISUMDOLG", 12, 5)]
		public decimal? Isumdolg { get; set; }
		[ExportAsNumericColumn("IOPLDOLG", 12, 5)]
		public decimal? Iopldolg { get; set; }
		/// <summary>
		/// Date columns take no width because the DBF date type has a fixed eight-character layout.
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
		/// Width 19 with 5 decimals leaves 13 characters left of the point (19 − 5 − 1), so a value
		/// such as 1234567.12345 fits with room to spare.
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
		/// FAKT columns keep 8 decimal places in the same width 19, which leaves only 10 characters
		/// before the point (19 − 8 − 1).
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
		[ExportAsDateColumn("DATP1_2")]
		public DateTime? Datp12 { get; set; }
		[ExportAsDateColumn("DATP2_2")]
		public DateTime? Datp22 { get; set; }
		/// <summary>
		/// Group 3 has the same columns as groups 1 and 2 but gets no value from the constructor;
		/// its properties are written as empty columns unless set elsewhere first.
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
		/// <summary>
		/// Same width 19 with 8 decimals as FAKT_1 and FAKT_2.
		/// </summary>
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
		/// <summary>
		/// Last column of the row; because columns come from property attributes, adding a property
		/// with an export attribute adds a column to the file.
		/// </summary>
		[ExportAsDateColumn("DATP2_3")]
		public DateTime? Datp23 { get; set; }

	}
}
