using System;
using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
    /// <summary>
    /// Структура тега CNT6 : předopredelencnt6_t
    /// </summary>
    public class SubsidySrvCnt6
    {
        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="subsidy"></param>
        public SubsidySrvCnt6(SubsidySrvCnt5 subsidy)
        {
            // Copies every field of the five-service record one to one, so this record's header
            // and service blocks 1 to 5 match the source exactly. Block 6 (Kgkysl6 through Datp26)
            // is never assigned here, so every field in it keeps its default of null. A caller
            // that needs a sixth service must set those properties after construction. A null
            // argument throws NullReferenceException on this first line, before any field is set.
            // All targets are auto-properties with plain setters, so the order of these
            // assignments does not matter. What matters is that each suffix maps to the same
            // suffix, field by field.
            Id = subsidy.Id;
            // Person fields such as Pku, Famil, Imja and Otch are copied as string references.
            // Strings are immutable, so later changes to the source record cannot show through
            // here. The declared column widths (11 for PKU, 50 for each name part) are not
            // enforced in this class.
            Pku = subsidy.Pku;
            Famil = subsidy.Famil;
            Imja = subsidy.Imja;
            Otch = subsidy.Otch;
            // The registered-address group runs from FraRegId to Nkomn. It keeps the source values
            // without normalising them, so codes and names stay exactly as the source record had
            // them.
            FraRegId = subsidy.FraRegId;
            Posel = subsidy.Posel;
            Knasp = subsidy.Knasp;
            // Nasp has a declared column width of 90, like Ylic. Ndom, Nkorp and Nkw are 50 and
            // Nkomn is 15. Any trimming to these widths is left to whatever exports the record.
            Nasp = subsidy.Nasp;
            Kylic = subsidy.Kylic;
            Ylic = subsidy.Ylic;
            Ndom = subsidy.Ndom;
            Nkorp = subsidy.Nkorp;
            Nkw = subsidy.Nkw;
            Nkomn = subsidy.Nkomn;
            // The record-level debt totals come next: Isumdolg, Iopldolg, Idatdolg and IcountDol.
            // The two amounts are declared as numeric 12,5, which is narrower than the per-service
            // amounts at 19,5. This matters if a value is moved between the two kinds of field.
            Isumdolg = subsidy.Isumdolg;
            Iopldolg = subsidy.Iopldolg;
            // Idatdolg is a nullable DateTime, which is a value type. The copy is therefore
            // independent of the source, and null stays null.
            Idatdolg = subsidy.Idatdolg;
            IcountDol = subsidy.IcountDol;
            // Service block 1 starts here and ends with Datp21. Each block has the same 22 fields
            // in the same order, and a suffix digit n always means service slot n in both records.
            Kgkysl1 = subsidy.Kgkysl1;
            Gkysl1 = subsidy.Gkysl1;
            Kpred1 = subsidy.Kpred1;
            Pred1 = subsidy.Pred1;
            // Datn1 is the charge date. It is copied separately from the period bounds Datp11 and
            // Datp21, and this class does not check that it falls inside that period.
            Datn1 = subsidy.Datn1;
            // Lchet1 is a character column of width 20. By the existing field comment, it may hold
            // a composite document number in place of an account number.
            Lchet1 = subsidy.Lchet1;
            // Money fields in each block (Summa, Subsid, Tarif, Tarife, Sumopl, Sumtar, Sumlgt,
            // Sumdolg, Opldolg) are declared as numeric 19,5. For example, 1234.5 would be written
            // with five decimals as 1234.50000.
            Summa1 = subsidy.Summa1;
            Subsid1 = subsidy.Subsid1;
            // Psubsid1 is declared as numeric 19,5 like the money fields. It is copied as is,
            // without any conversion between a fraction and a percentage.
            Psubsid1 = subsidy.Psubsid1;
            Tarif1 = subsidy.Tarif1;
            Tarife1 = subsidy.Tarife1;
            // Fakt1 alone is declared with 8 decimals (19,8), not 5. A quantity such as 0.12345678
            // keeps all its digits only because of this wider scale.
            Fakt1 = subsidy.Fakt1;
            Sumopl1 = subsidy.Sumopl1;
            Sumtar1 = subsidy.Sumtar1;
            Sumlgt1 = subsidy.Sumlgt1;
            Sumdolg1 = subsidy.Sumdolg1;
            Opldolg1 = subsidy.Opldolg1;
            Datdolg1 = subsidy.Datdolg1;
            // Koldolg1, Prizn1 and Month1 are whole-number columns (11,0) but are held as
            // decimal?. A fractional value would be carried through unchanged by this copy.
            Koldolg1 = subsidy.Koldolg1;
            Prizn1 = subsidy.Prizn1;
            Month1 = subsidy.Month1;
            // Datp11 and Datp21 are named with the period-start or period-end digit first and the
            // slot digit second. Datp11 is the start of slot 1, and Datp21 is the end of slot 1,
            // not slot 2.
            Datp11 = subsidy.Datp11;
            Datp21 = subsidy.Datp21;
            // Service block 2 follows the same 22-field layout as block 1, with every name ending
            // in 2.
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
            // Datp12 is the period start of slot 2 and Datp22 is its end. This follows the same
            // start-or-end digit, then slot digit naming as Datp11 and Datp21.
            Datp12 = subsidy.Datp12;
            Datp22 = subsidy.Datp22;
            // Service block 3 follows the same layout, with every name ending in 3.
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
            // Datp13 and Datp23 are the period start and end of slot 3.
            Datp13 = subsidy.Datp13;
            Datp23 = subsidy.Datp23;
            // Service block 4 follows the same layout, with every name ending in 4.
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
            // Datp14 and Datp24 are the period start and end of slot 4.
            Datp14 = subsidy.Datp14;
            Datp24 = subsidy.Datp24;
            // Service block 5 is the last block the source provides. Anything the source holds for
            // a service beyond five has no field to be copied from here.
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
            // Datp15 and Datp25 are the last assignments. After this line, block 6 (Kgkysl6
            // through Datp26) is still entirely null. Exported rows built only through this
            // constructor therefore carry empty sixth-service columns unless the caller fills them
            // in.
            Datp15 = subsidy.Datp15;
            Datp25 = subsidy.Datp25;
        }

        ///<summary>query_id : Идентификатор запроса</summary>
        [ExportAsNumericColumn("ID", 11, 0)]
        public decimal? Id { get; set; }
        ///<summary>pku : Персональный код участника системы учета льгот и субсидий</summary>
        [ExportAsCharacterColumn("PKU", 11)]
        public string Pku { get; set; }
        ///<summary>famil : Фамилия лица</summary>
        [ExportAsCharacterColumn("FAMIL", 50)]
        public string Famil { get; set; }
        ///<summary>imja : Имя лица</summary>
        [ExportAsCharacterColumn("IMJA", 50)]
        public string Imja { get; set; }
        ///<summary>otch : Отчество лица</summary>
        [ExportAsCharacterColumn("OTCH", 50)]
        public string Otch { get; set; }
        ///<summary>fra_reg_id : Идентификатор населенного пункта адреса регистрации лица</summary>
        [ExportAsNumericColumn("FRA_REG_ID", 11, 0)]
        public decimal? FraRegId { get; set; }
        ///<summary>posel : Населенный пункт адреса регистрации лица</summary>
        [ExportAsCharacterColumn("POSEL", 30)]
        public string Posel { get; set; }
        ///<summary>knasp : код класса населенного пункта </summary>
        [ExportAsNumericColumn("KNASP", 11, 0)]
        public decimal? Knasp { get; set; }
        ///<summary>nasp : тип класса (кат.) населенного пункта
        //н.п. начальный элемент, совпадает с 1 элементом полного названия н.п.(1 слово спереди)
        //Используется в виду неоднозначности заполнения начального элемента полного названия н.п. в кадастро</summary>
        [ExportAsCharacterColumn("NASP", 90)]
        public string Nasp { get; set; }
        ///<summary>kylic : код улицы</summary>
        [ExportAsNumericColumn("KYLIC", 11, 0)]
        public decimal? Kylic { get; set; }
        ///<summary>ylic : название улицы</summary>
        [ExportAsCharacterColumn("YLIC", 90)]
        public string Ylic { get; set; }
        ///<summary>ndom : номер дома</summary>
        [ExportAsCharacterColumn("NDOM", 50)]
        public string Ndom { get; set; }
        ///<summary>nkorp : строение</summary>
        [ExportAsCharacterColumn("NKORP", 50)]
        public string Nkorp { get; set; }
        ///<summary>nkw : квартира</summary>
        [ExportAsCharacterColumn("NKW", 50)]
        public string Nkw { get; set; }
        ///<summary>nkomn : комната</summary>
        [ExportAsCharacterColumn("NKOMN", 15)]
        public string Nkomn { get; set; }
        ///<summary>isumdolg : остаток задолженности, включая задолженность по пропущенному платежу</summary>
        [ExportAsNumericColumn("ISUMDOLG", 12, 5)]
        public decimal? Isumdolg { get; set; }
        ///<summary>iopldolg : зачтено задолженности при некорректных платежах</summary>
        [ExportAsNumericColumn("IOPLDOLG", 12, 5)]
        public decimal? Iopldolg { get; set; }
        ///<summary>idatdolg : дата создания задолженности (учета) по пропущенном платежу или по ошибочному документу </summary>
        [ExportAsDateColumn("IDATDOLG")]
        public DateTime? Idatdolg { get; set; }
        ///<summary>icount_dol : признак корекции </summary>
        [ExportAsNumericColumn("ICOUNT_DOL", 11, 0)]
        public decimal? IcountDol { get; set; }
        ///<summary>kgkysl_1 : код гос услуги</summary>
        [ExportAsNumericColumn("KGKYSL_1", 11, 0)]
        public decimal? Kgkysl1 { get; set; }
        ///<summary>gkysl_1 : название гос услуги</summary>
        [ExportAsCharacterColumn("GKYSL_1", 100)]
        public string Gkysl1 { get; set; }
        ///<summary>kpred_1 : код предприятия</summary>
        [ExportAsNumericColumn("KPRED_1", 11, 0)]
        public decimal? Kpred1 { get; set; }
        ///<summary>pred_1 : название предприятия предоставляющего услугу</summary>
        [ExportAsCharacterColumn("PRED_1", 20)]
        public string Pred1 { get; set; }
        ///<summary>datn_1 : дата начисления</summary>
        [ExportAsDateColumn("DATN_1")]
        public DateTime? Datn1 { get; set; }
        ///<summary>lchet_1 : лицевой счет документа при условии его отсуствия например для всех прочих услуг ЛС прописывается номер документа в виде "&lt;kpred&gt;-+-&lt;engeom&gt;" ЛС прописывается один на всех кол.документов (например по указанному адресу - один ЛС несколько документов в разрезе лиц за период), и неизменяется от периода к периоду</summary>
        [ExportAsCharacterColumn("LCHET_1", 20)]
        public string Lchet1 { get; set; }
        ///<summary>summa_1 : сумма начислений</summary>
        [ExportAsNumericColumn("SUMMA_1", 19, 5)]
        public decimal? Summa1 { get; set; }
        ///<summary>subsid_1 : сумма субсидии от фонда</summary>
        [ExportAsNumericColumn("SUBSID_1", 19, 5)]
        public decimal? Subsid1 { get; set; }
        ///<summary>psubsid_1 : процент субсидии от фонда</summary>
        [ExportAsNumericColumn("PSUBSID_1", 19, 5)]
        public decimal? Psubsid1 { get; set; }
        ///<summary>tarif_1 : сумма оплаты по тарифу</summary>
        [ExportAsNumericColumn("TARIF_1", 19, 5)]
        public decimal? Tarif1 { get; set; }
        ///<summary>tarife_1 : Тариф </summary>
        [ExportAsNumericColumn("TARIFE_1", 19, 5)]
        public decimal? Tarife1 { get; set; }
        ///<summary>fakt_1 : Фактическое значение предоставления услуги </summary>
        [ExportAsNumericColumn("FAKT_1", 19, 8)]
        public decimal? Fakt1 { get; set; }
        ///<summary>sumopl_1 : сумма по счету</summary>
        [ExportAsNumericColumn("SUMOPL_1", 19, 5)]
        public decimal? Sumopl1 { get; set; }
        ///<summary>sumtar_1 : сумма по тарифу с ндс</summary>
        [ExportAsNumericColumn("SUMTAR_1", 19, 5)]
        public decimal? Sumtar1 { get; set; }
        ///<summary>sumlgt_1 : сумма начислений льгот</summary>
        [ExportAsNumericColumn("SUMLGT_1", 19, 5)]
        public decimal? Sumlgt1 { get; set; }
        ///<summary>sumdolg_1 : сумма долга на конец периода оплаты по услуге</summary>
        [ExportAsNumericColumn("SUMDOLG_1", 19, 5)]
        public decimal? Sumdolg1 { get; set; }
        ///<summary>opldolg_1 : сумма начислений долга за предыдущие периоды по услуге</summary>
        [ExportAsNumericColumn("OPLDOLG_1", 19, 5)]
        public decimal? Opldolg1 { get; set; }
        ///<summary>datdolg_1 : всегда совпадает с  P1_YEAR и P1_MONTH тегами PKG1 для услуги 105</summary>
        [ExportAsDateColumn("DATDOLG_1")]
        public DateTime? Datdolg1 { get; set; }
        ///<summary>koldolg_1 : Количество долга</summary>
        [ExportAsNumericColumn("KOLDOLG_1", 11, 0)]
        public decimal? Koldolg1 { get; set; }
        ///<summary>prizn_1 : Всегда совпадает с элементом ITYPE.
        //Таблицы справочников dlgot(списк льгот) , dsubs(списк субс).
        //Таблица dlgot дополнена записью 999 Льготная арендная плата
        //при которой значения ITYPE не совпадает</summary>
        [ExportAsNumericColumn("PRIZN_1", 11, 0)]
        public decimal? Prizn1 { get; set; }
        ///<summary>month_1 : Расчетный месяц</summary>
        [ExportAsNumericColumn("MONTH_1", 11, 0)]
        public decimal? Month1 { get; set; }
        ///<summary>datp1_1 : Дата начала периода</summary>
        [ExportAsDateColumn("DATP1_1")]
        public DateTime? Datp11 { get; set; }
        ///<summary>datp2_1 : Дата окончания периода</summary>
        [ExportAsDateColumn("DATP2_1")]
        public DateTime? Datp21 { get; set; }
        ///<summary>kgkysl_2 : код гос услуги</summary>
        [ExportAsNumericColumn("KGKYSL_2", 11, 0)]
        public decimal? Kgkysl2 { get; set; }
        ///<summary>gkysl_2 : название гос услуги</summary>
        [ExportAsCharacterColumn("GKYSL_2", 100)]
        public string Gkysl2 { get; set; }
        ///<summary>kpred_2 : код предприятия</summary>
        [ExportAsNumericColumn("KPRED_2", 11, 0)]
        public decimal? Kpred2 { get; set; }
        ///<summary>pred_2 : название предприятия предоставляющего услугу</summary>
        [ExportAsCharacterColumn("PRED_2", 20)]
        public string Pred2 { get; set; }
        ///<summary>datn_2 : дата начисления</summary>
        [ExportAsDateColumn("DATN_2")]
        public DateTime? Datn2 { get; set; }
        ///<summary>lchet_2 : лицевой счет документа при условии его отсуствия например для всех прочих услуг ЛС прописывается номер документа в виде "&lt;kpred&gt;-+-&lt;engeom&gt;" ЛС прописывается один на всех кол.документов (например по указанному адресу - один ЛС несколько документов в разрезе лиц за период), и неизменяется от периода к периоду</summary>
        [ExportAsCharacterColumn("LCHET_2", 20)]
        public string Lchet2 { get; set; }
        ///<summary>summa_2 : сумма начислений</summary>
        [ExportAsNumericColumn("SUMMA_2", 19, 5)]
        public decimal? Summa2 { get; set; }
        ///<summary>subsid_2 : сумма субсидии от фонда</summary>
        [ExportAsNumericColumn("SUBSID_2", 19, 5)]
        public decimal? Subsid2 { get; set; }
        ///<summary>psubsid_2 : процент субсидии от фонда</summary>
        [ExportAsNumericColumn("PSUBSID_2", 19, 5)]
        public decimal? Psubsid2 { get; set; }
        ///<summary>tarif_2 : сумма оплаты по тарифу</summary>
        [ExportAsNumericColumn("TARIF_2", 19, 5)]
        public decimal? Tarif2 { get; set; }
        ///<summary>tarife_2 : Тариф</summary>
        [ExportAsNumericColumn("TARIFE_2", 19, 5)]
        public decimal? Tarife2 { get; set; }
        ///<summary>fakt_2 : Фактическое значение предоставления услуги </summary>
        [ExportAsNumericColumn("FAKT_2", 19, 8)]
        public decimal? Fakt2 { get; set; }
        ///<summary>sumopl_2 : сумма по счету</summary>
        [ExportAsNumericColumn("SUMOPL_2", 19, 5)]
        public decimal? Sumopl2 { get; set; }
        ///<summary>sumtar_2 : сумма по тарифу с ндс</summary>
        [ExportAsNumericColumn("SUMTAR_2", 19, 5)]
        public decimal? Sumtar2 { get; set; }
        ///<summary>sumlgt_2 : сумма начислений льгот</summary>
        [ExportAsNumericColumn("SUMLGT_2", 19, 5)]
        public decimal? Sumlgt2 { get; set; }
        ///<summary>sumdolg_2 : сумма долга на конец периода оплаты по услуге</summary>
        [ExportAsNumericColumn("SUMDOLG_2", 19, 5)]
        public decimal? Sumdolg2 { get; set; }
        ///<summary>opldolg_2 : сумма начислений долга за предыдущие периоды по услуге</summary>
        [ExportAsNumericColumn("OPLDOLG_2", 19, 5)]
        public decimal? Opldolg2 { get; set; }
        ///<summary>datdolg_2 : всегда совпадает с  P1_YEAR и P1_MONTH тегами PKG1 для услуги 105</summary>
        [ExportAsDateColumn("DATDOLG_2")]
        public DateTime? Datdolg2 { get; set; }
        ///<summary>koldolg_2 : Количество долга</summary>
        [ExportAsNumericColumn("KOLDOLG_2", 11, 0)]
        public decimal? Koldolg2 { get; set; }
        ///<summary>prizn_2 : Всегда совпадает с элементом ITYPE.
        //Таблицы справочников dlgot(списк льгот) , dsubs(списк субс).
        //Таблица dlgot дополнена записью 999 Льготная арендная плата
        //при которой значения ITYPE не совпадает</summary>
        [ExportAsNumericColumn("PRIZN_2", 11, 0)]
        public decimal? Prizn2 { get; set; }
        ///<summary>month_2 : Расчетный месяц</summary>
        [ExportAsNumericColumn("MONTH_2", 11, 0)]
        public decimal? Month2 { get; set; }
        ///<summary>datp1_2 : Дата начала периода</summary>
        [ExportAsDateColumn("DATP1_2")]
        public DateTime? Datp12 { get; set; }
        ///<summary>datp2_2 : Дата окончания периода</summary>
        [ExportAsDateColumn("DATP2_2")]
        public DateTime? Datp22 { get; set; }
        ///<summary>kgkysl_3 : код гос услуги</summary>
        [ExportAsNumericColumn("KGKYSL_3", 11, 0)]
        public decimal? Kgkysl3 { get; set; }
        ///<summary>gkysl_3 : название гос услуги</summary>
        [ExportAsCharacterColumn("GKYSL_3", 100)]
        public string Gkysl3 { get; set; }
        ///<summary>kpred_3 : код предприятия</summary>
        [ExportAsNumericColumn("KPRED_3", 11, 0)]
        public decimal? Kpred3 { get; set; }
        ///<summary>pred_3 : название предприятия предоставляющего услугу</summary>
        [ExportAsCharacterColumn("PRED_3", 20)]
        public string Pred3 { get; set; }
        ///<summary>datn_3 : дата начисления</summary>
        [ExportAsDateColumn("DATN_3")]
        public DateTime? Datn3 { get; set; }
        ///<summary>lchet_3 : лицевой счет документа при условии его отсуствия например для всех прочих услуг ЛС прописывается номер документа в виде "&lt;kpred&gt;-+-&lt;engeom&gt;" ЛС прописывается один на всех кол.документов (например по указанному адресу - один ЛС несколько документов в разрезе лиц за период), и неизменяется от периода к периоду</summary>
        [ExportAsCharacterColumn("LCHET_3", 20)]
        public string Lchet3 { get; set; }
        ///<summary>summa_3 : сумма начислений</summary>
        [ExportAsNumericColumn("SUMMA_3", 19, 5)]
        public decimal? Summa3 { get; set; }
        ///<summary>subsid_3 : сумма субсидии от фонда</summary>
        [ExportAsNumericColumn("SUBSID_3", 19, 5)]
        public decimal? Subsid3 { get; set; }
        ///<summary>psubsid_3 : процент субсидии от фонда</summary>
        [ExportAsNumericColumn("PSUBSID_3", 19, 5)]
        public decimal? Psubsid3 { get; set; }
        ///<summary>tarif_3 : сумма оплаты по тарифу</summary>
        [ExportAsNumericColumn("TARIF_3", 19, 5)]
        public decimal? Tarif3 { get; set; }
        ///<summary>tarife_3 : Тариф </summary>
        [ExportAsNumericColumn("TARIFE_3", 19, 5)]
        public decimal? Tarife3 { get; set; }
        ///<summary>fakt_3 : Фактическое значение предоставления услуги</summary>
        [ExportAsNumericColumn("FAKT_3", 19, 8)]
        public decimal? Fakt3 { get; set; }
        ///<summary>sumopl_3 : сумма по счету</summary>
        [ExportAsNumericColumn("SUMOPL_3", 19, 5)]
        public decimal? Sumopl3 { get; set; }
        ///<summary>sumtar_3 : сумма по тарифу с ндс</summary>
        [ExportAsNumericColumn("SUMTAR_3", 19, 5)]
        public decimal? Sumtar3 { get; set; }
        ///<summary>sumlgt_3 : сумма начислений льгот</summary>
        [ExportAsNumericColumn("SUMLGT_3", 19, 5)]
        public decimal? Sumlgt3 { get; set; }
        ///<summary>sumdolg_3 : сумма долга на конец периода оплаты по услуге</summary>
        [ExportAsNumericColumn("SUMDOLG_3", 19, 5)]
        public decimal? Sumdolg3 { get; set; }
        ///<summary>opldolg_3 : сумма начислений долга за предыдущие периоды по услуге</summary>
        [ExportAsNumericColumn("OPLDOLG_3", 19, 5)]
        public decimal? Opldolg3 { get; set; }
        ///<summary>datdolg_3 : всегда совпадает с  P1_YEAR и P1_MONTH тегами PKG1 для услуги 105</summary>
        [ExportAsDateColumn("DATDOLG_3")]
        public DateTime? Datdolg3 { get; set; }
        ///<summary>koldolg_3 : Количество долга</summary>
        [ExportAsNumericColumn("KOLDOLG_3", 11, 0)]
        public decimal? Koldolg3 { get; set; }
        ///<summary>prizn_3 : Всегда совпадает с элементом ITYPE.
        //Таблицы справочников dlgot(списк льгот) , dsubs(списк субс).
        //Таблица dlgot дополнена записью 999 Льготная арендная плата
        //при которой значения ITYPE не совпадает</summary>
        [ExportAsNumericColumn("PRIZN_3", 11, 0)]
        public decimal? Prizn3 { get; set; }
        ///<summary>month_3 : Расчетный месяц</summary>
        [ExportAsNumericColumn("MONTH_3", 11, 0)]
        public decimal? Month3 { get; set; }
        ///<summary>datp1_3 : Дата начала периода</summary>
        [ExportAsDateColumn("DATP1_3")]
        public DateTime? Datp13 { get; set; }
        ///<summary>datp2_3 : Дата окончания периода</summary>
        [ExportAsDateColumn("DATP2_3")]
        public DateTime? Datp23 { get; set; }
        ///<summary>kgkysl_4 : код гос услуги</summary>
        [ExportAsNumericColumn("KGKYSL_4", 11, 0)]
        public decimal? Kgkysl4 { get; set; }
        ///<summary>gkysl_4 : название гос услуги</summary>
        [ExportAsCharacterColumn("GKYSL_4", 100)]
        public string Gkysl4 { get; set; }
        ///<summary>kpred_4 : код предприятия</summary>
        [ExportAsNumericColumn("KPRED_4", 11, 0)]
        public decimal? Kpred4 { get; set; }
        ///<summary>pred_4 : название предприятия предоставляющего услугу</summary>
        [ExportAsCharacterColumn("PRED_4", 20)]
        public string Pred4 { get; set; }
        ///<summary>datn_4 : дата начисления</summary>
        [ExportAsDateColumn("DATN_4")]
        public DateTime? Datn4 { get; set; }
        ///<summary>lchet_4 : лицевой счет документа при условии его отсуствия например для всех прочих услуг ЛС прописывается номер документа в виде "&lt;kpred&gt;-+-&lt;engeom&gt;" ЛС прописывается один на всех кол.документов (например по указанному адресу - один ЛС несколько документов в разрезе лиц за период), и неизменяется от периода к периоду</summary>
        [ExportAsCharacterColumn("LCHET_4", 20)]
        public string Lchet4 { get; set; }
        ///<summary>summa_4 : сумма начислено</summary>
        [ExportAsNumericColumn("SUMMA_4", 19, 5)]
        public decimal? Summa4 { get; set; }
        ///<summary>subsid_4 : сумма субсидии от фонда</summary>
        [ExportAsNumericColumn("SUBSID_4", 19, 5)]
        public decimal? Subsid4 { get; set; }
        ///<summary>psubsid_4 : процент субсидии от фонда</summary>
        [ExportAsNumericColumn("PSUBSID_4", 19, 5)]
        public decimal? Psubsid4 { get; set; }
        ///<summary>tarif_4 : сумма оплаты по тарифу</summary>
        [ExportAsNumericColumn("TARIF_4", 19, 5)]
        public decimal? Tarif4 { get; set; }
        ///<summary>tarife_4 : Тариф </summary>
        [ExportAsNumericColumn("TARIFE_4", 19, 5)]
        public decimal? Tarife4 { get; set; }
        ///<summary>fakt_4 : Фактическое значение предоставления услуги </summary>
        [ExportAsNumericColumn("FAKT_4", 19, 8)]
        public decimal? Fakt4 { get; set; }
        ///<summary>sumopl_4 : сумма по счету</summary>
        [ExportAsNumericColumn("SUMOPL_4", 19, 5)]
        public decimal? Sumopl4 { get; set; }
        ///<summary>sumtar_4 : сумма по тарифу с ндс</summary>
        [ExportAsNumericColumn("SUMTAR_4", 19, 5)]
        public decimal? Sumtar4 { get; set; }
        ///<summary>sumlgt_4 : сумма начислений льгот</summary>
        [ExportAsNumericColumn("SUMLGT_4", 19, 5)]
        public decimal? Sumlgt4 { get; set; }
        ///<summary>sumdolg_4 : сумма долга на конец периода оплаты по услуге</summary>
        [ExportAsNumericColumn("SUMDOLG_4", 19, 5)]
        public decimal? Sumdolg4 { get; set; }
        ///<summary>opldolg_4 : сумма начислений долга за предыдущие периоды по услуге</summary>
        [ExportAsNumericColumn("OPLDOLG_4", 19, 5)]
        public decimal? Opldolg4 { get; set; }
        ///<summary>datdolg_4 : всегда совпадает с  P1_YEAR и P1_MONTH тегами PKG1 для услуги 105</summary>
        [ExportAsDateColumn("DATDOLG_4")]
        public DateTime? Datdolg4 { get; set; }
        ///<summary>koldolg_4 : Количество долга</summary>
        [ExportAsNumericColumn("KOLDOLG_4", 11, 0)]
        public decimal? Koldolg4 { get; set; }
        ///<summary>prizn_4 : Всегда совпадает с элементом ITYPE.
        //Таблицы справочников dlgot(списк льгот) , dsubs(списк субс).
        //Таблица dlgot дополнена записью 999 Льготная арендная плата
        //при которой значения ITYPE не совпадает</summary>
        [ExportAsNumericColumn("PRIZN_4", 11, 0)]
        public decimal? Prizn4 { get; set; }
        ///<summary>month_4 : Расчетный месяц</summary>
        [ExportAsNumericColumn("MONTH_4", 11, 0)]
        public decimal? Month4 { get; set; }
        ///<summary>datp1_4 : Дата начала периода</summary>
        [ExportAsDateColumn("DATP1_4")]
        public DateTime? Datp14 { get; set; }
        ///<summary>datp2_4 : Дата окончания периода</summary>
        [ExportAsDateColumn("DATP2_4")]
        public DateTime? Datp24 { get; set; }
        ///<summary>kgkysl_5 : код гос услуги</summary>
        [ExportAsNumericColumn("KGKYSL_5", 11, 0)]
        public decimal? Kgkysl5 { get; set; }
        ///<summary>gkysl_5 : название гос услуги</summary>
        [ExportAsCharacterColumn("GKYSL_5", 100)]
        public string Gkysl5 { get; set; }
        ///<summary>kpred_5 : код предприятия</summary>
        [ExportAsNumericColumn("KPRED_5", 11, 0)]
        public decimal? Kpred5 { get; set; }
        ///<summary>pred_5 : название предприятия предоставляющего услугу</summary>
        [ExportAsCharacterColumn("PRED_5", 20)]
        public string Pred5 { get; set; }
        ///<summary>datn_5 : дата начисления</summary>
        [ExportAsDateColumn("DATN_5")]
        public DateTime? Datn5 { get; set; }
        ///<summary>lchet_5 : лицевой счет документа при условии его отсуствия например для всех прочих услуг ЛС прописывается номер документа в виде "&lt;kpred&gt;-+-&lt;engeom&gt;" ЛС прописывается один на всех кол.документов (например по указанному адресу - один ЛС несколько документов в разрезе лиц за период), и неизменяется от периода к периоду</summary>
        [ExportAsCharacterColumn("LCHET_5", 20)]
        public string Lchet5 { get; set; }
        ///<summary>summa_5 : сумма начислени</summary>
        [ExportAsNumericColumn("SUMMA_5", 19, 5)]
        public decimal? Summa5 { get; set; }
        ///<summary>subsid_5 : сумма субсидии от фонда</summary>
        [ExportAsNumericColumn("SUBSID_5", 19, 5)]
        public decimal? Subsid5 { get; set; }
        ///<summary>psubsid_5 : процент субсидии от фонда</summary>
        [ExportAsNumericColumn("PSUBSID_5", 19, 5)]
        public decimal? Psubsid5 { get; set; }
        ///<summary>tarif_5 : сумма оплаты по тарифу</summary>
        [ExportAsNumericColumn("TARIF_5", 19, 5)]
        public decimal? Tarif5 { get; set; }
        ///<summary>tarife_5 : Тариф</summary>
        [ExportAsNumericColumn("TARIFE_5", 19, 5)]
        public decimal? Tarife5 { get; set; }
        ///<summary>fakt_5 : Фактическое значение предоставления услуги</summary>
        [ExportAsNumericColumn("FAKT_5", 19, 8)]
        public decimal? Fakt5 { get; set; }
        ///<summary>sumopl_5 : сумма по счету</summary>
        [ExportAsNumericColumn("SUMOPL_5", 19, 5)]
        public decimal? Sumopl5 { get; set; }
        ///<summary>sumtar_5 : сумма по тарифу с ндс</summary>
        [ExportAsNumericColumn("SUMTAR_5", 19, 5)]
        public decimal? Sumtar5 { get; set; }
        ///<summary>sumlgt_5 : сумма начислений льгот</summary>
        [ExportAsNumericColumn("SUMLGT_5", 19, 5)]
        public decimal? Sumlgt5 { get; set; }
        ///<summary>sumdolg_5 : сумма долга на конец периода оплаты по услуге</summary>
        [ExportAsNumericColumn("SUMDOLG_5", 19, 5)]
        public decimal? Sumdolg5 { get; set; }
        ///<summary>opldolg_5 : сумма начислений долга за предыдущие периоды по услуге</summary>
        [ExportAsNumericColumn("OPLDOLG_5", 19, 5)]
        public decimal? Opldolg5 { get; set; }
        ///<summary>datdolg_5 : всегда совпадает с  P1_YEAR и P1_MONTH тегами PKG1 для услуги 105</summary>
        [ExportAsDateColumn("DATDOLG_5")]
        public DateTime? Datdolg5 { get; set; }
        ///<summary>koldolg_5 : Количество долга</summary>
        [ExportAsNumericColumn("KOLDOLG_5", 11, 0)]
        public decimal? Koldolg5 { get; set; }
        ///<summary>prizn_5 : Всегда совпадает с элементом ITYPE.
        //Таблицы справочников dlgot(списк льгот) , dsubs(списк субс).
        //Таблица dlgot дополнена записью 999 Льготная арендная плата
        //при которой значения ITYPE не совпадает</summary>
        [ExportAsNumericColumn("PRIZN_5", 11, 0)]
        public decimal? Prizn5 { get; set; }
        ///<summary>month_5 : Расчетный месяц</summary>
        [ExportAsNumericColumn("MONTH_5", 11, 0)]
        public decimal? Month5 { get; set; }
        ///<summary>datp1_5 : Дата начала периода</summary>
        [ExportAsDateColumn("DATP1_5")]
        public DateTime? Datp15 { get; set; }
        ///<summary>datp2_5 : Дата окончания периода</summary>
        [ExportAsDateColumn("DATP2_5")]
        public DateTime? Datp25 { get; set; }

        ///<summary>kgkysl_6 : код гос услуги</summary>
        [ExportAsNumericColumn("KGKYSL_6", 11, 0)]
        public decimal? Kgkysl6 { get; set; }
        ///<summary>gkysl_6 : название гос услуги</summary>
        [ExportAsCharacterColumn("GKYSL_6", 100)]
        public string Gkysl6 { get; set; }
        ///<summary>kpred_6 : код предприятия</summary>
        [ExportAsNumericColumn("KPRED_6", 11, 0)]
        public decimal? Kpred6 { get; set; }
        ///<summary>pred_6 : название предприятия предоставляющего услугу</summary>
        [ExportAsCharacterColumn("PRED_6", 20)]
        public string Pred6 { get; set; }
        ///<summary>datn_6 : дата начисления</summary>
        [ExportAsDateColumn("DATN_6")]
        public DateTime? Datn6 { get; set; }
        ///<summary>lchet_6 : лицевой счет документа при условии его отсуствия например для всех прочих услуг ЛС прописывается номер документа в виде "&lt;kpred&gt;-+-&lt;engeom&gt;" ЛС прописывается один на всех кол.документов (например по указанному адресу - один ЛС несколько документов в разрезе лиц за период), и неизменяется от периода к периоду</summary>
        [ExportAsCharacterColumn("LCHET_6", 20)]
        public string Lchet6 { get; set; }
        ///<summary>summa_6 : сумма начислени</summary>
        [ExportAsNumericColumn("SUMMA_6", 19, 5)]
        public decimal? Summa6 { get; set; }
        ///<summary>subsid_6 : сумма субсидии от фонда</summary>
        [ExportAsNumericColumn("SUBSID_6", 19, 5)]
        public decimal? Subsid6 { get; set; }
        ///<summary>psubsid_6 : процент субсидии от фонда</summary>
        [ExportAsNumericColumn("PSUBSID_6", 19, 5)]
        public decimal? Psubsid6 { get; set; }
        ///<summary>tarif_6 : сумма оплаты по тарифу</summary>
        [ExportAsNumericColumn("TARIF_6", 19, 5)]
        public decimal? Tarif6 { get; set; }
        ///<summary>tarife_6 : Тариф</summary>
        [ExportAsNumericColumn("TARIFE_6", 19, 5)]
        public decimal? Tarife6 { get; set; }
        ///<summary>fakt_6 : Фактическое значение предоставления услуги</summary>
        [ExportAsNumericColumn("FAKT_6", 19, 8)]
        public decimal? Fakt6 { get; set; }
        ///<summary>sumopl_6 : сумма по счету</summary>
        [ExportAsNumericColumn("SUMOPL_6", 19, 5)]
        public decimal? Sumopl6 { get; set; }
        ///<summary>sumtar_6 : сумма по тарифу с ндс</summary>
        [ExportAsNumericColumn("SUMTAR_6", 19, 5)]
        public decimal? Sumtar6 { get; set; }
        ///<summary>sumlgt_6 : сумма начислений льгот</summary>
        [ExportAsNumericColumn("SUMLGT_6", 19, 5)]
        public decimal? Sumlgt6 { get; set; }
        ///<summary>sumdolg_6 : сумма долга на конец периода оплаты по услуге</summary>
        [ExportAsNumericColumn("SUMDOLG_6", 19, 5)]
        public decimal? Sumdolg6 { get; set; }
        ///<summary>opldolg_6 : сумма начислений долга за предыдущие периоды по услуге</summary>
        [ExportAsNumericColumn("OPLDOLG_6", 19, 5)]
        public decimal? Opldolg6 { get; set; }
        ///<summary>datdolg_6 : всегда совпадает с  P1_YEAR и P1_MONTH тегами PKG1 для услуги 105</summary>
        [ExportAsDateColumn("DATDOLG_6")]
        public DateTime? Datdolg6 { get; set; }
        ///<summary>koldolg_6 : Количество долга</summary>
        [ExportAsNumericColumn("KOLDOLG_6", 11, 0)]
        public decimal? Koldolg6 { get; set; }
        ///<summary>prizn_6 : Всегда совпадает с элементом ITYPE.
        //Таблицы справочников dlgot(списк льгот) , dsubs(списк субс).
        //Таблица dlgot дополнена записью 999 Льготная арендная плата
        //при которой значения ITYPE не совпадает</summary>
        [ExportAsNumericColumn("PRIZN_6", 11, 0)]
        public decimal? Prizn6 { get; set; }
        ///<summary>month_6 : Расчетный месяц</summary>
        [ExportAsNumericColumn("MONTH_6", 11, 0)]
        public decimal? Month6 { get; set; }
        ///<summary>datp1_6 : Дата начала периода</summary>
        [ExportAsDateColumn("DATP1_6")]
        public DateTime? Datp16 { get; set; }
        ///<summary>datp2_6 : Дата окончания периода</summary>
        [ExportAsDateColumn("DATP2_6")]
        public DateTime? Datp26 { get; set; }
    }
}
