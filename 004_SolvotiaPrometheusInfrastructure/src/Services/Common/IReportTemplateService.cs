/*
 * Declares adding and looking up report templates by id, or by template type and address object
 * string, with variants returning the active template or the one matching a work date.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.ReportTemplate;
using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    public interface IReportTemplateService
    {
        string ReportTemplateItemAdd(ReportTemplateItem reportTemplateItem);

        List<ReportTemplateItem> GetReportTemplateList(String templateType, String addresObject);

        ReportTemplateItem GetReportTemplateItem(long templateId);

        ReportTemplateItem GetReportTemplateItemActive(String templateType, String addressObject);

        ReportTemplateItem GetReportTemplateItemByWorkdate(String templateType, String addressObject, DateTime workdate);
    }
}
