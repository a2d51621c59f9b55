using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Contract for debt types and their per-account periods. SaveDebitType returns nothing, unlike
    /// the delete and period methods, which report their outcome as a string, so a failed save can
    /// only surface as an exception. ResetAccountDebitTypePeriod works on a whole account rather
    /// than a single period, so it affects every debt type period of that account.
    /// </summary>
    public interface IDebitTypeService
    {
        /// <summary>
        /// Метод для получения типа задолженности [8788]
        /// </summary>
        /// <param name="id">Первичный ключ</param>
        DebitType GetDebitType(long id);

        /// <summary>
        /// Метод для получения типов задолженности по ЛС [8788]
        /// </summary>
        /// <param name="accountFull">Экземпляр объекта AccountFullNumber</param>
        /// <returns></returns>
        List<AccountDebitTypePeriod> GetAccountDebitTypes(AccountFullNumber accountFull);

        /// <summary>
        /// Метод для получения типов задолженности [8788]
        /// </summary>
        List<DebitType> GetDebitTypes();

        /// <summary>
        /// Удаление Типа долга [8788]
        /// </summary>
        /// <param name="debitType"></param>
        string DeleteDebitType(DebitType debitType);

        /// <summary>
        /// Сохранение в БД Типа долга [8788]
        /// </summary>
        /// <param name="debitType"></param>
        void SaveDebitType(DebitType debitType);

        /// <summary>
        /// [8788]
        /// </summary>
        string SaveAccountDebitTypePeriod(AccountDebitTypePeriod period);

        /// <summary>
        /// [8788]
        /// </summary>
        string ResetAccountDebitTypePeriod(AccountFullNumber accountFull);
    }
}
