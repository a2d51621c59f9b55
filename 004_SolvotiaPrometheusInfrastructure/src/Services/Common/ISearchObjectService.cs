using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Services for work with search object
    /// </summary>
    public interface ISearchObjectService
    {
        /// <summary>
        /// Get fined object details
        /// </summary>
        /// <param name="searchString">serach string</param>
        /// <param name="searchId">id of searching entity</param>
        /// <param name="limitRows">quantity rows limit</param>
        /// <param name="page">offset page for pgsql request</param>
        /// <returns>List of objects</returns>
        Dictionary<long, string> GetFinedObject(string searchString, long searchId, int limitRows, int page);

        /// <summary>
        /// Get count position of string
        /// </summary>
        /// <param name="searchString">search string</param>
        /// <returns>count position</returns>
        long GetCountFinedObject(string searchString);
    }
}
