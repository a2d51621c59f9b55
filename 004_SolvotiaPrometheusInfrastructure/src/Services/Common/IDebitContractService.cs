using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using System;
using System.Collections.Generic;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Contract for collection contracts on personal accounts and their binding to collector
    /// agencies. Most write operations return a string rather than throwing, so callers must
    /// inspect the returned text to learn the outcome; the meaning of its content is set by the
    /// implementation. The two GetDsBalanceAccountid overloads differ in kind: one takes a contract
    /// period and returns nothing, the other returns a decimal balance for an account between
    /// periodStart and periodEnd. The old-format debt export records are keyed by month plus file
    /// name, and the same pair is what DeleteOutCompanyAccountDebit uses, so saving and deleting
    /// must agree on both values. SaveOutCompanyAccountDebit also takes the current heat region and
    /// returns an OutCompanyAccountDebit, so callers should keep the returned instance rather than
    /// the one passed in.
    /// </summary>
    public interface IDebitContractService
    {
        /// <summary>
        /// Метод для получения списка контрактов по ЛС [8787]
        /// </summary>
        /// <param name="accountFullNumber">
        /// ЛС
        /// </param>
        List<DebitContract> GetDebitContractsForAccount(AccountFullNumber accountFullNumber);

        /// <summary>
        /// Метод для сохранения контракта по ВСКО [8787]
        /// </summary>
        /// <param name="debitContract">
        /// Экземпляр объекта DebitContract
        /// </param>
        string SaveDebitContract(DebitContract debitContract);

        /// <summary>
        /// Метод для сохранения контракта взынания по ВСКО для ручного закрытия [8787]
        /// </summary>
        /// <param name="filtersGroup">
        /// </param>
        string SaveDebitContractManualClose(FiltersGroup filtersGroup);

        /// <summary>
        /// Метод для удаления контракта по ВСКО [8787]
        /// </summary>
        /// <param name="debitContract">
        /// Экземпляр объекта DebitContract
        /// </param>
        string DeleteDebitContract(DebitContract debitContract);

        /// <summary>
        /// Получение списка периодов контракта [8787]
        /// </summary>
        /// <param name="debitContract">
        /// Экземпляр объекта DebitContract
        /// </param>
        List<DebitContractPlan> GetDebitContractPlans(DebitContract debitContract);

        /// <summary>
        /// Метод для получения списка привязок активных контрактов ВСКО к ЛС [8787]
        /// </summary>
        /// <param name="accountFullNumber">Экземпляр объекта AccountFullNumber</param>
        /// <returns></returns>
        List<CollectorAgencyContractPeriod> GetCollectorAgencyContractPeriodList(AccountFullNumber accountFullNumber);

        /// <summary>
        /// [8787]
        /// </summary>
        string SaveCollectorAgencyContractPeriod(CollectorAgencyContractPeriod collectorAgencyContractPeriod);

        /// <summary>
        /// [8787]
        /// </summary>
        string DeleteCollectorAgencyContractPeriod(CollectorAgencyContractPeriod collectorAgencyContractPeriod);

        /// <summary>
        /// Метод для получения сальдо для отчетов выходных форм для документов, ВСКО [8787]
        /// </summary>
        void GetDsBalanceAccountid(CollectorAgencyContractPeriod collectorAgencyContractPeriod);

        /// <summary>
        /// Метод для получения сальдо для отчетов выходных форм для документов, ВСКО [8787]
        /// </summary>
        decimal GetDsBalanceAccountid(AccountFullNumber accountFullNumber, DateTime periodStart, DateTime periodEnd);

        /// <summary>
        /// Метод для получения информации по именам файлов выгруженныз в старом формате для Долгов [8787]
        /// </summary>
        DataTable GetOutCompanyAccountDebitFileNames();

        /// <summary>
        /// Метод предназначен для сохранения записи в таблице Долгов историй (выгрузка данных в старом формате) [8787]
        /// </summary>
        /// <param name="outCompanyAccountDebit">
        /// объект класса OutCompanyAccountDebit для записи в таблицу
        /// </param>
        /// <returns></returns>
        OutCompanyAccountDebit SaveOutCompanyAccountDebit(OutCompanyAccountDebit outCompanyAccountDebit, HeatRegion currentHeatRegion);

        /// <summary>
        /// Метод для получения списк объекта класса OutCompanyAccountDebit [8787]
        /// </summary>
        /// <param name="month">
        /// Месяц, за который выгружены данные
        /// </param>
        /// <param name="filename">
        /// имя файла, в который были выгружены данные
        /// </param>
        List<OutCompanyAccountDebit> GetOutCompanyAccountDebits(DateTime month, string filename);

        /// <summary>
        /// Метод для удаления записей Долгов историй по дате и имени файла [8787]
        /// </summary>
        /// <param name="dateMonth">
        /// Месяц, за который выгружены данные
        /// </param>
        /// <param name="fileName">
        /// имя файла, в который были выгружены данные
        /// </param>
        void DeleteOutCompanyAccountDebit(DateTime dateMonth, string fileName);
    }
}
