/*
 * Declares the contract for social payment data. It covers lookup and saving of payment ways and
 * their types, and row-by-row insertion, account linking and per-file deletion of imported subsidy
 * charges and payments. It also covers loading, linking and exporting OsznTeacher import lines per
 * source and month. The import and export calls hand back raw DataTables rather than entities.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
  public interface ISocialPaymentService
  {
    /// <summary>
    /// Each way and each way type can be fetched by numeric id or by name.
    /// </summary>
    SocialPaymentWay GetSocialPaymentWay(long id);
    SocialPaymentWay GetSocialPaymentWay(string name);
    IEnumerable<SocialPaymentWay> GetSocialPaymentWays();
    void SaveSocialPaymentWay(SocialPaymentWay socialPaymentWay);
    SocialPaymentWayType GetSocialPaymentWayType(long id);
    SocialPaymentWayType GetSocialPaymentWayType(string name);
    IEnumerable<SocialPaymentWayType> GetSocialPaymentWayTypes();
    /// <summary>
    /// Inserts one parsed row of a charge file: nn1 to nn9 and nn33 as text, nn10 to nn32 as
    /// numbers, the account it belongs to, and the file name, file date and row index that identify
    /// its source.
    /// </summary>
    DataTable InsertObtainSubsidyCharge(string nn1, string nn2, string nn3, string nn4, string nn5, string nn6, string nn7, string nn8, string nn9, double nn10, double nn11, double nn12, double nn13, double nn14, double nn15, double nn16, double nn17, double nn18, double nn19, double nn20, double nn21, double nn22, double nn23, double nn24, double nn25, double nn26, double nn27, double nn28, double nn29, double nn30, double nn31, double nn32, string nn33, string fileName, DateTime fileDate, long accountId, int rowindex);
    /// <summary>
    /// Reduced variant that records only nn1 and nn33 with the file identity and takes no account
    /// id.
    /// </summary>
    DataTable InsertObtainSubsidyChargeLight(string nn1, string nn33, string fileName, DateTime fileDate, int rowindex);
    /// <summary>
    /// Only FACTOTOPL and FACTGVS come as decimals; every other field, PLOSHAD and the norms
    /// included, stays a raw string.
    /// </summary>
    DataTable InsertObtainSzs(string NOMERLS, string FAMILIYA, string IMYA, string _OTCHESTVO, string NASPUNKT, string ULICA, string DOM, string KORPUS, string KVARTIRA, string PLOSHAD, string PROPISANO, string NORMOTOPL, string NORMGVS, decimal FACTOTOPL, string TARIFOTOPL, decimal FACTGVS, string TARIFGVS, string fileName, DateTime fileDate, int rowindex);
    /// <summary>
    /// Sets the account on an already inserted charge row, found by its id.
    /// </summary>
    long UpdateObtainSubsidyCharge(long obtainsubsidychargeid, long accountId);
    /// <summary>
    /// Deletes by the same file name and file date pair that the insert calls receive.
    /// </summary>
    long DeleteObtainSubsidyChargeByFile(string filename, DateTime filedate);
    DataTable InsertObtainSubsidyPayment(string nn1, string nn2, string nn3, string nn4, double otopl, double gvs, double vsego, string fileName, DateTime fileDate, long accountId, int rowindex);
    long UpdateObtainSubsidyPayment(long obtainsubsidyPaymentid, long accountId);
    long DeleteObtainSubsidyPaymentByFile(string filename, DateTime filedate);
    /// <summary>
    /// Returns candidate accounts for a payment row, limited to the given heat region.
    /// </summary>
    List<AccountFullNumber> SearchAccount4Obtainsubsidy(long obtainsubsidyPaymentid, HeatRegion heatRegion);
    DataTable GetDebtServicedAccounts(HeatRegion heatRegion, DateTime monthDate, Address address);
    System.Collections.ObjectModel.ReadOnlyCollection<OsznTeacherImportLine> OsznTeacherGetData(long sourceid, DateTime monthdate);
    void OsznTeacherDeleteData(long sourceid, DateTime monthdate);
    string OsznTeacherSetLink(long sourceid, DateTime monthdate, OsznTeacherImportLine teacher);
    List<OsznTeacherImportLine> OsznTeacherSetLinks(long sourceid, DateTime monthdate, List<OsznTeacherImportLine> teacher);
    List<OsznTeacherImportLine> OsznTeacherTryToSetLink(long sourceid, DateTime monthdate, List<OsznTeacherImportLine> teachers);
    /// <summary>
    /// Works on a whole source and month without being given a list of lines.
    /// </summary>
    void OsznTeacherTryToSetLinkForAll(long sourceid, DateTime monthdate);
    DataTable OsznTeacherExportData(long sourceid, DateTime monthdate);
    /// <summary>
    /// Keyed by heat region instead of source id, with the same month parameter.
    /// </summary>
    DataTable OsznTeacherExportData201403(HeatRegion heatregion, DateTime monthdate);
    List<string> OsznTeacherExportReport(long sourceid, DateTime monthdate);
  }
}
