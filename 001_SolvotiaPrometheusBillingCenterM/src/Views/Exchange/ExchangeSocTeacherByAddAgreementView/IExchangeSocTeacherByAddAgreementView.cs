/*
 * Contract that binds a read-only list of OsznTeacherImportLine items and sets links for one line
 * or for a List of lines. Because the list arrives as a ReadOnlyCollection, the view cannot add or
 * remove items.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocTeacherByAddAgreementView
{
  public interface IExchangeSocTeacherByAddAgreementView
  {
    void BindTeacherList(ReadOnlyCollection<OsznTeacherImportLine> teacherList);
    void SetLinkForTeacher(OsznTeacherImportLine teacherList);
    void SetLinkForTeachers(List<OsznTeacherImportLine> teachers);
  }
}
