using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services
{
    /// <summary>
    /// Takes the database name on each call instead of using a fixed target.
    /// </summary>
    public  interface IMySqlService
    {
     /// <summary>
     /// Получить данные о регистрации приборов учета
     /// </summary>
     DataTable GetCounterRegistration4Export(string dataBaseName);
    }
}
