namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    using System.Collections.Generic;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

    /// <summary> Представляет сервис получения дерева объектов в организации    </summary>
    public interface ICompanyPanelService
    {
        /// <summary> Возвращает описатель организации по её коду    </summary>
        /// коди организации для которой нужно получить дерево объектов
        CompanyObject GetCompany(string company);

        /// <summary> Сервис получения объектов компании    </summary>
        /// коди родительского объекта для которого нужно получить дерево объектов
        IEnumerable<CompanyObject> GetCompanyObject(string parent);

        /// <summary> Возвращает коллекцию объектов компании сгруппированных по городам    </summary>
        /// <param name="parent">идентификатор головного объекта компании</param>
        /// <returns>коллекцию объектов компании сгруппированных по городам </returns>
        List<CompanyObject> GetSubCompanyObject(string parent);


        /// <summary> Возвращает коллекцию объектов компании сгруппированных по городам    </summary>
        /// <param name="parent">идентификатор головного объекта компании</param>
        /// <param name="level">уровень выбранного объекта</param>
        /// <returns>коллекцию объектов компании сгруппированных по городам </returns>
        IEnumerable<CompanyObject> GetSubCompanyObject(string parent, short level);
    }
}
