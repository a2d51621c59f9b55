/*
 * Holds one record of base subsidy data. Each property carries an export attribute that fixes its
 * DBF column name, type and width, plus the decimal count for numbers. All properties are
 * nullable, so a missing value stays null instead of becoming zero or a default date.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
    public class Subsidy
    {
        /*єлектронно-копирую наименовани€ используемых в DBF файлах столбцов */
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
        /// In the usual DBF numeric layout the width includes the sign and the decimal point, so a
        /// width of 12 with 5 decimals leaves 12 - 5 - 1 = 6 places before the point, as in
        /// 123456.12345.
        /// </summary>
        [ExportAsNumericColumn("ISUMDOLG", 12, 5)]
        public decimal? Isumdolg { get; set; }

        [ExportAsNumericColumn("IOPLDOLG", 12, 5)]
        public decimal? Iopldolg { get; set; }

        /// <summary>
        /// A DBF date field holds only the day as eight characters, YYYYMMDD, so the time part of
        /// this DateTime has no place in the column.
        /// </summary>
        [ExportAsDateColumn("IDATDOLG")]
        public DateTime? Idatdolg { get; set; }

        [ExportAsNumericColumn("ICOUNT_DOL", 11, 0)]
        public decimal? IcountDol { get; set; }
    }
}
