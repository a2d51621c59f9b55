/*
 * Turns the rows of a DataTable into an in-memory DBF file of subsidy records, where each row has
 * a fixed block of base columns followed by zero to seven equal blocks of per-service columns. The
 * small Get*Value helpers read one cell and turn an empty or unparseable cell into an empty string
 * or null. ConvertDataTableToDbf uses the column count to decide how many service blocks each row
 * has, builds a chain of record objects for each row, and returns the stream of the exporter whose
 * record type matches that count. CopyStream is a separate helper that moves stream contents in
 * chunks.
 */
using System;
using System.Data;
using System.IO;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
    public static class SubsidyUtility
    {

        /// <summary>
        /// Returns the cell as a trimmed string, or an empty string when the cell holds DBNull. The
        /// DataRow indexer throws ArgumentException when the column name is not in the table.
        /// </summary>
        public static string GetStringValue(DataRow row, string columnName)
        {
            if (row[columnName] != DBNull.Value)
            {

                return Convert.ToString(row[columnName]).Trim();
            }

            return string.Empty;
        }
        /// <summary>
        /// Returns null for DBNull, blank or whitespace-only cells, and for text that
        /// decimal.TryParse rejects, so bad data gives a missing value rather than an exception.
        /// Parsing uses the current culture, so the decimal separator must match the machine's
        /// settings.
        /// </summary>
        public static decimal? GetDecimalValue(DataRow row, string columnName)
        {
            // DBNull.ToString() yields an empty string, so this one check covers both null cells
            // and cells holding only whitespace.
            if (!string.IsNullOrEmpty(row[columnName].ToString().Trim()))
            {
                decimal res;
                // The untrimmed text is parsed here; the default number style of TryParse already
                // accepts leading and trailing white space.
                if (decimal.TryParse(row[columnName].ToString(), out res))
                {
                    return res;
                }
            }
            return null;
        }
        /// <summary>
        /// Works like GetDecimalValue but for dates: DBNull, blank or unparseable text gives null.
        /// DateTime.TryParse uses the current culture's date formats.
        /// </summary>
        public static DateTime? GetDateTimeValue(DataRow row, string columnName)
        {
            DateTime res;
            if (!string.IsNullOrEmpty(row[columnName].ToString().Trim()))
                if (DateTime.TryParse(row[columnName].ToString(), out res))
                {
                    return res;
                }
            return null;
        }
        /// <summary>
        /// Width of the leading block of person and address columns; it matches the nineteen fields
        /// set on Subsidy below.
        /// </summary>
        public const int BaseFieldCount = 19;
        /// <summary>
        /// Width of one service block; it matches the twenty-three fields with the same numeric
        /// suffix set for each service level.
        /// </summary>
        public const int ServiceFieldCount = 23;
        /// <summary>
        /// Used only to build the error message for tables with more service blocks than there are
        /// record types.
        /// </summary>
        public const int ServiceCountMax = 7;
        /// <summary>
        /// Expects column names such as ID, PKU, KGKYSL_1 and DATP2_7; when the count calls for a
        /// block, all of its names must exist, or the row indexer throws.
        /// </summary>
        public static Stream ConvertDataTableToDbf(DataTable dataTable, int _spareColumnCount)//_spareColumnCount - количество колонок не относящихся к услугам
        {
            // Number of columns that belong to the base and service blocks. Example: 65 table
            // columns with 0 spare gives 65 = 19 + 23 * 2, that is, two services.
            var fieldCount = dataTable.Columns.Count - _spareColumnCount;
            // One exporter per record shape, from base only up to seven services. Only one of them
            // is returned, but each one whose threshold fieldCount reaches gets a record for every
            // row.
            var exporter = new DBFExporter<Subsidy>();
            var exporter1 = new DBFExporter<SubsidySrvCnt1>();
            var exporter2 = new DBFExporter<SubsidySrvCnt2>();
            var exporter3 = new DBFExporter<SubsidySrvCnt3>();
            var exporter4 = new DBFExporter<SubsidySrvCnt4>();
            var exporter5 = new DBFExporter<SubsidySrvCnt5>();
            var exporter6 = new DBFExporter<SubsidySrvCnt6>();
            var exporter7 = new DBFExporter<SubsidySrvCnt7>();
            // With no rows, nothing is added and the chosen exporter's stream is built from an
            // empty row list.
            foreach (DataRow r in dataTable.Rows)
            {
                var d = new Subsidy();
                // When fieldCount is below the base width, d stays unfilled and no base record is
                // added, yet the chain below is still built from it.
                if (fieldCount >= BaseFieldCount)
                {
                    d.Id = GetDecimalValue(r, "ID");
                    // String columns are copied here without trimming, unlike GetStringValue, so
                    // surrounding spaces reach the DBF unchanged.
                    d.Pku = r["PKU"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["PKU"]);
                    d.Famil = r["FAMIL"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["FAMIL"]);
                    d.Imja = r["IMJA"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["IMJA"]);
                    d.Otch = r["OTCH"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["OTCH"]);
                    d.FraRegId = GetDecimalValue(r, "FRA_REG_ID");
                    d.Posel = r["POSEL"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["POSEL"]);
                    d.Knasp = GetDecimalValue(r, "KNASP");
                    d.Nasp = r["NASP"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["NASP"]);
                    d.Kylic = GetDecimalValue(r, "KYLIC");
                    d.Ylic = r["YLIC"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["YLIC"]);
                    d.Ndom = r["NDOM"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["NDOM"]);
                    d.Nkorp = r["NKORP"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["NKORP"]);
                    d.Nkw = r["NKW"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["NKW"]);
                    d.Nkomn = r["NKOMN"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["NKOMN"]);
                    d.Isumdolg = GetDecimalValue(r, "ISUMDOLG");
                    d.Iopldolg = GetDecimalValue(r, "IOPLDOLG");
                    d.Idatdolg = GetDateTimeValue(r, "IDATDOLG");
                    d.IcountDol = GetDecimalValue(r, "ICOUNT_DOL");
                    exporter.Rows.Add(d);
                }
                // Each service level's record is built from the previous level's record. The
                // thresholds grow with each level, so a level is filled only after every earlier
                // level in the same row was filled.
                var d1 = new SubsidySrvCnt1(d);
                // Filled only when the table is wide enough to hold the first service block, at 19
                // + 23 = 42 columns.
                if (fieldCount >= BaseFieldCount + ServiceFieldCount)
                {
                    d1.Kgkysl1 = GetDecimalValue(r, "KGKYSL_1");
                    d1.Gkysl1 = r["GKYSL_1"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["GKYSL_1"]);
                    d1.Kpred1 = GetDecimalValue(r, "KPRED_1");
                    d1.Pred1 = r["PRED_1"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["PRED_1"]);
                    d1.Datn1 = GetDateTimeValue(r, "DATN_1");
                    d1.Lchet1 = r["LCHET_1"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["LCHET_1"]);
                    d1.Summa1 = GetDecimalValue(r, "SUMMA_1");
                    d1.Subsid1 = GetDecimalValue(r, "SUBSID_1");
                    d1.Psubsid1 = GetDecimalValue(r, "PSUBSID_1");
                    d1.Tarif1 = GetDecimalValue(r, "TARIF_1");
                    d1.Tarife1 = GetDecimalValue(r, "TARIFE_1");
                    d1.Fakt1 = GetDecimalValue(r, "FAKT_1");
                    d1.Sumopl1 = GetDecimalValue(r, "SUMOPL_1");
                    d1.Sumtar1 = GetDecimalValue(r, "SUMTAR_1");
                    d1.Sumlgt1 = GetDecimalValue(r, "SUMLGT_1");
                    d1.Sumdolg1 = GetDecimalValue(r, "SUMDOLG_1");
                    d1.Opldolg1 = GetDecimalValue(r, "OPLDOLG_1");
                    d1.Datdolg1 = GetDateTimeValue(r, "DATDOLG_1");
                    d1.Koldolg1 = GetDecimalValue(r, "KOLDOLG_1");
                    d1.Prizn1 = GetDecimalValue(r, "PRIZN_1");
                    d1.Month1 = GetDecimalValue(r, "MONTH_1");
                    d1.Datp11 = GetDateTimeValue(r, "DATP1_1");
                    d1.Datp21 = GetDateTimeValue(r, "DATP2_1");
                    // Rows are added to lower-level exporters as well, but the switch below
                    // returns only the exporter for the exact column count.
                    exporter1.Rows.Add(d1);
                }
                // For the 65-column example, levels 0, 1 and 2 are filled and added; levels 3
                // through 7 are still built for every row but stay unfilled and are never added.
                var d2 = new SubsidySrvCnt2(d1);
                if (fieldCount >= BaseFieldCount + (ServiceFieldCount * 2))
                {
                    d2.Kgkysl2 = GetDecimalValue(r, "KGKYSL_2");
                    d2.Gkysl2 = r["GKYSL_2"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["GKYSL_2"]);
                    d2.Kpred2 = GetDecimalValue(r, "KPRED_2");
                    d2.Pred2 = r["PRED_2"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["PRED_2"]);
                    d2.Datn2 = GetDateTimeValue(r, "DATN_2");
                    d2.Lchet2 = r["LCHET_2"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["LCHET_2"]);
                    d2.Summa2 = GetDecimalValue(r, "SUMMA_2");
                    d2.Subsid2 = GetDecimalValue(r, "SUBSID_2");
                    d2.Psubsid2 = GetDecimalValue(r, "PSUBSID_2");
                    d2.Tarif2 = GetDecimalValue(r, "TARIF_2");
                    d2.Tarife2 = GetDecimalValue(r, "TARIFE_2");
                    d2.Fakt2 = GetDecimalValue(r, "FAKT_2");
                    d2.Sumopl2 = GetDecimalValue(r, "SUMOPL_2");
                    d2.Sumtar2 = GetDecimalValue(r, "SUMTAR_2");
                    d2.Sumlgt2 = GetDecimalValue(r, "SUMLGT_2");
                    d2.Sumdolg2 = GetDecimalValue(r, "SUMDOLG_2");
                    d2.Opldolg2 = GetDecimalValue(r, "OPLDOLG_2");
                    d2.Datdolg2 = GetDateTimeValue(r, "DATDOLG_2");
                    d2.Koldolg2 = GetDecimalValue(r, "KOLDOLG_2");
                    d2.Prizn2 = GetDecimalValue(r, "PRIZN_2");
                    d2.Month2 = GetDecimalValue(r, "MONTH_2");
                    d2.Datp12 = GetDateTimeValue(r, "DATP1_2");
                    d2.Datp22 = GetDateTimeValue(r, "DATP2_2");
                    exporter2.Rows.Add(d2);
                }
                var d3 = new SubsidySrvCnt3(d2);
                if (fieldCount >= BaseFieldCount + (ServiceFieldCount * 3))
                {
                    d3.Kgkysl3 = GetDecimalValue(r, "KGKYSL_3");
                    d3.Gkysl3 = r["GKYSL_3"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["GKYSL_3"]);
                    d3.Kpred3 = GetDecimalValue(r, "KPRED_3");
                    d3.Pred3 = r["PRED_3"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["PRED_3"]);
                    d3.Datn3 = GetDateTimeValue(r, "DATN_3");
                    d3.Lchet3 = r["LCHET_3"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["LCHET_3"]);
                    d3.Summa3 = GetDecimalValue(r, "SUMMA_3");
                    d3.Subsid3 = GetDecimalValue(r, "SUBSID_3");
                    d3.Psubsid3 = GetDecimalValue(r, "PSUBSID_3");
                    d3.Tarif3 = GetDecimalValue(r, "TARIF_3");
                    d3.Tarife3 = GetDecimalValue(r, "TARIFE_3");
                    d3.Fakt3 = GetDecimalValue(r, "FAKT_3");
                    d3.Sumopl3 = GetDecimalValue(r, "SUMOPL_3");
                    d3.Sumtar3 = GetDecimalValue(r, "SUMTAR_3");
                    d3.Sumlgt3 = GetDecimalValue(r, "SUMLGT_3");
                    d3.Sumdolg3 = GetDecimalValue(r, "SUMDOLG_3");
                    d3.Opldolg3 = GetDecimalValue(r, "OPLDOLG_3");
                    d3.Datdolg3 = GetDateTimeValue(r, "DATDOLG_3");
                    d3.Koldolg3 = GetDecimalValue(r, "KOLDOLG_3");
                    d3.Prizn3 = GetDecimalValue(r, "PRIZN_3");
                    d3.Month3 = GetDecimalValue(r, "MONTH_3");
                    d3.Datp13 = GetDateTimeValue(r, "DATP1_3");
                    d3.Datp23 = GetDateTimeValue(r, "DATP2_3");
                    exporter3.Rows.Add(d3);
                }
                var d4 = new SubsidySrvCnt4(d3);
                if (fieldCount >= BaseFieldCount + (ServiceFieldCount * 4))
                {
                    d4.Kgkysl4 = GetDecimalValue(r, "KGKYSL_4");
                    d4.Gkysl4 = r["GKYSL_4"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["GKYSL_4"]);
                    d4.Kpred4 = GetDecimalValue(r, "KPRED_4");
                    d4.Pred4 = r["PRED_4"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["PRED_4"]);
                    d4.Datn4 = GetDateTimeValue(r, "DATN_4");
                    d4.Lchet4 = r["LCHET_4"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["LCHET_4"]);
                    d4.Summa4 = GetDecimalValue(r, "SUMMA_4");
                    d4.Subsid4 = GetDecimalValue(r, "SUBSID_4");
                    d4.Psubsid4 = GetDecimalValue(r, "PSUBSID_4");
                    d4.Tarif4 = GetDecimalValue(r, "TARIF_4");
                    d4.Tarife4 = GetDecimalValue(r, "TARIFE_4");
                    d4.Fakt4 = GetDecimalValue(r, "FAKT_4");
                    d4.Sumopl4 = GetDecimalValue(r, "SUMOPL_4");
                    d4.Sumtar4 = GetDecimalValue(r, "SUMTAR_4");
                    d4.Sumlgt4 = GetDecimalValue(r, "SUMLGT_4");
                    d4.Sumdolg4 = GetDecimalValue(r, "SUMDOLG_4");
                    d4.Opldolg4 = GetDecimalValue(r, "OPLDOLG_4");
                    d4.Datdolg4 = GetDateTimeValue(r, "DATDOLG_4");
                    d4.Koldolg4 = GetDecimalValue(r, "KOLDOLG_4");
                    d4.Prizn4 = GetDecimalValue(r, "PRIZN_4");
                    d4.Month4 = GetDecimalValue(r, "MONTH_4");
                    d4.Datp14 = GetDateTimeValue(r, "DATP1_4");
                    d4.Datp24 = GetDateTimeValue(r, "DATP2_4");
                    exporter4.Rows.Add(d4);
                }
                var d5 = new SubsidySrvCnt5(d4);
                if (fieldCount >= BaseFieldCount + (ServiceFieldCount * 5))
                {
                    d5.Kgkysl5 = GetDecimalValue(r, "KGKYSL_5");
                    d5.Gkysl5 = r["GKYSL_5"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["GKYSL_5"]);
                    d5.Kpred5 = GetDecimalValue(r, "KPRED_5");
                    d5.Pred5 = r["PRED_5"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["PRED_5"]);
                    d5.Datn5 = GetDateTimeValue(r, "DATN_5");
                    d5.Lchet5 = r["LCHET_5"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["LCHET_5"]);
                    d5.Summa5 = GetDecimalValue(r, "SUMMA_5");
                    d5.Subsid5 = GetDecimalValue(r, "SUBSID_5");
                    d5.Psubsid5 = GetDecimalValue(r, "PSUBSID_5");
                    d5.Tarif5 = GetDecimalValue(r, "TARIF_5");
                    d5.Tarife5 = GetDecimalValue(r, "TARIFE_5");
                    d5.Fakt5 = GetDecimalValue(r, "FAKT_5");
                    d5.Sumopl5 = GetDecimalValue(r, "SUMOPL_5");
                    d5.Sumtar5 = GetDecimalValue(r, "SUMTAR_5");
                    d5.Sumlgt5 = GetDecimalValue(r, "SUMLGT_5");
                    d5.Sumdolg5 = GetDecimalValue(r, "SUMDOLG_5");
                    d5.Opldolg5 = GetDecimalValue(r, "OPLDOLG_5");
                    d5.Datdolg5 = GetDateTimeValue(r, "DATDOLG_5");
                    d5.Koldolg5 = GetDecimalValue(r, "KOLDOLG_5");
                    d5.Prizn5 = GetDecimalValue(r, "PRIZN_5");
                    d5.Month5 = GetDecimalValue(r, "MONTH_5");
                    d5.Datp15 = GetDateTimeValue(r, "DATP1_5");
                    d5.Datp25 = GetDateTimeValue(r, "DATP2_5");
                    exporter5.Rows.Add(d5);
                }
                var d6 = new SubsidySrvCnt6(d5);
                if (fieldCount >= BaseFieldCount + (ServiceFieldCount * 6))
                {
                    d6.Kgkysl6 = GetDecimalValue(r, "KGKYSL_6");
                    d6.Gkysl6 = r["GKYSL_6"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["GKYSL_6"]);
                    d6.Kpred6 = GetDecimalValue(r, "KPRED_6");
                    d6.Pred6 = r["PRED_6"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["PRED_6"]);
                    d6.Datn6 = GetDateTimeValue(r, "DATN_6");
                    d6.Lchet6 = r["LCHET_6"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["LCHET_6"]);
                    d6.Summa6 = GetDecimalValue(r, "SUMMA_6");
                    d6.Subsid6 = GetDecimalValue(r, "SUBSID_6");
                    d6.Psubsid6 = GetDecimalValue(r, "PSUBSID_6");
                    d6.Tarif6 = GetDecimalValue(r, "TARIF_6");
                    d6.Tarife6 = GetDecimalValue(r, "TARIFE_6");
                    d6.Fakt6 = GetDecimalValue(r, "FAKT_6");
                    d6.Sumopl6 = GetDecimalValue(r, "SUMOPL_6");
                    d6.Sumtar6 = GetDecimalValue(r, "SUMTAR_6");
                    d6.Sumlgt6 = GetDecimalValue(r, "SUMLGT_6");
                    d6.Sumdolg6 = GetDecimalValue(r, "SUMDOLG_6");
                    d6.Opldolg6 = GetDecimalValue(r, "OPLDOLG_6");
                    d6.Datdolg6 = GetDateTimeValue(r, "DATDOLG_6");
                    d6.Koldolg6 = GetDecimalValue(r, "KOLDOLG_6");
                    d6.Prizn6 = GetDecimalValue(r, "PRIZN_6");
                    d6.Month6 = GetDecimalValue(r, "MONTH_6");
                    d6.Datp16 = GetDateTimeValue(r, "DATP1_6");
                    d6.Datp26 = GetDateTimeValue(r, "DATP2_6");
                    exporter6.Rows.Add(d6);
                }
                // The last level handled, at 19 + 23 * 7 = 180 columns; no record type exists for
                // more blocks.
                var d7 = new SubsidySrvCnt7(d6);
                if (fieldCount >= BaseFieldCount + (ServiceFieldCount * 7))
                {
                    d7.Kgkysl7 = GetDecimalValue(r, "KGKYSL_7");
                    d7.Gkysl7 = r["GKYSL_7"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["GKYSL_7"]);
                    d7.Kpred7 = GetDecimalValue(r, "KPRED_7");
                    d7.Pred7 = r["PRED_7"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["PRED_7"]);
                    d7.Datn7 = GetDateTimeValue(r, "DATN_7");
                    d7.Lchet7 = r["LCHET_7"] == System.DBNull.Value ? string.Empty : Convert.ToString(r["LCHET_7"]);
                    d7.Summa7 = GetDecimalValue(r, "SUMMA_7");
                    d7.Subsid7 = GetDecimalValue(r, "SUBSID_7");
                    d7.Psubsid7 = GetDecimalValue(r, "PSUBSID_7");
                    d7.Tarif7 = GetDecimalValue(r, "TARIF_7");
                    d7.Tarife7 = GetDecimalValue(r, "TARIFE_7");
                    d7.Fakt7 = GetDecimalValue(r, "FAKT_7");
                    d7.Sumopl7 = GetDecimalValue(r, "SUMOPL_7");
                    d7.Sumtar7 = GetDecimalValue(r, "SUMTAR_7");
                    d7.Sumlgt7 = GetDecimalValue(r, "SUMLGT_7");
                    d7.Sumdolg7 = GetDecimalValue(r, "SUMDOLG_7");
                    d7.Opldolg7 = GetDecimalValue(r, "OPLDOLG_7");
                    d7.Datdolg7 = GetDateTimeValue(r, "DATDOLG_7");
                    d7.Koldolg7 = GetDecimalValue(r, "KOLDOLG_7");
                    d7.Prizn7 = GetDecimalValue(r, "PRIZN_7");
                    d7.Month7 = GetDecimalValue(r, "MONTH_7");
                    d7.Datp17 = GetDateTimeValue(r, "DATP1_7");
                    d7.Datp27 = GetDateTimeValue(r, "DATP2_7");
                    exporter7.Rows.Add(d7);
                }
            }
            // Runs only after every row has been read, so a table with an unsupported column count
            // still goes through the whole loop before the exception. The case must match exactly;
            // a count between two thresholds falls to default.
            switch (fieldCount)
            {
                case BaseFieldCount:
                    return exporter.GetStream();
                case BaseFieldCount + ServiceFieldCount * 1:
                    return exporter1.GetStream();
                case BaseFieldCount + ServiceFieldCount * 2:
                    return exporter2.GetStream();
                case BaseFieldCount + ServiceFieldCount * 3:
                    return exporter3.GetStream();
                case BaseFieldCount + ServiceFieldCount * 4:
                    return exporter4.GetStream();
                case BaseFieldCount + ServiceFieldCount * 5:
                    return exporter5.GetStream();
                case BaseFieldCount + ServiceFieldCount * 6:
                    return exporter6.GetStream();
                case BaseFieldCount + ServiceFieldCount * 7:
                    return exporter7.GetStream();
                // A positive remainder means the count is not the base width plus whole service
                // blocks, giving the message "the source file has the wrong number of columns".
                // Example: 70 gives (70 - 19) % 23 = 5. A count made of whole blocks past the
                // seventh, such as 19 + 23 * 8 = 203, gives remainder 0 and the message that
                // saving more than seven services must be implemented.
                default:
                    string errMsg = ((fieldCount - BaseFieldCount) % ServiceFieldCount) > 0 ? "В исходном файле неверное количество колонок" : "Необходимо реализовать сохранение более " + ServiceCountMax + " услуг.";
                    throw new NotImplementedException(errMsg);
            }
        }
        /// <summary>
        /// Copies from the input's current position to its end into the output's current position.
        /// It neither rewinds, flushes nor closes either stream, so the caller sets positions and
        /// disposes both.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            // Fixed 8 KB chunk; the size limits memory use per step and does not affect the
            // result.
            var buffer = new byte[8192];
            int bytesRead;
            // Read may return fewer bytes than asked for before the end, so the loop stops only
            // when it returns 0.
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                // Writes only bytesRead bytes, so the stale tail of the buffer from an earlier,
                // larger read is never copied.
                output.Write(buffer, 0, bytesRead);
            }
        }
    }
}
