using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.GisGkh;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    public interface IExchangeService
    {
        /// <summary>
        /// внесение показаний из csv
        /// </summary>
        CounterRegistrationImport ObtainCounterRegistrationImport(CounterRegistrationImport counterRegistrationImport);

        /// <summary>
        /// добавление данных для внесения показаний
        /// </summary>
        /// <param name="counterRegistrationImport"></param>
        /// <returns></returns>
        string UpdateCounterRegistrationImport(CounterRegistrationImport counterRegistrationImport);

        /// <summary>
        /// импорт показаний из без бумажных технологий
        /// </summary>
        /// <param name="ids"></param>
        DataTable AddCounterRegistrationImport(long[] ids);

        /// <summary>
        /// получение списка файлов для внесения показаний
        /// </summary>
        /// <returns></returns>
        DataTable GetCounterRegistrationImportFiles();

        /// <summary>
        /// получение списка показаний для последующего экспорта в файл формата Аргос
        /// </summary>
        /// <param name="counterRegistrationImport"></param>
        /// <returns></returns>
        List<CounterRegistrationImport> GetCounterRegistrationImport4Export(CounterRegistrationImport counterRegistrationImport);

        /// <summary>
        /// метод для удаления из БД информации по файлам внесения показаний
        /// </summary>
        /// <param name="counterRegistrationImport"></param>
        string DeleteCounterRegistrationImportFile(CounterRegistrationImport counterRegistrationImport);

        /// <summary>
        /// удалить из таблицы внесения показаний только те записи, по которым был экспорт в файл
        /// </summary>
        /// <param name="counterRegistrationImport">данные файла, по которому были внесены показания</param>
        string DeleteCounterRegistrationImported(CounterRegistrationImport counterRegistrationImport);

        /// <summary>
        /// Метод для получения списка регистрации показаний Приборов Учета для последущей выгрузки в файл [8841]
        /// </summary>
        DataTable GetCountersRegisterExport();

        /// <summary>
        /// экспорт регистрации показаний ПУ для Города
        /// </summary>
        string GetCountersRegisterExport2Gorod(FiltersGroup filtersGroup);

        /// <summary>
        /// Метод для выгрузки в таблицу автоплатежей
        /// </summary>
        /// <param name="autopay">
        /// Экземпляр объекта Autopay
        /// </param>
        /// <returns></returns>
        Autopay SaveAutopay(Autopay autopay);

        /// <summary>
        /// Метод для удаления данных о выгрузке Автоплатежей
        /// </summary>
        /// <param name="autopay">
        /// Экземпляр объекта Autopay
        /// </param>
        /// <param name="filename">
        /// Имя файла
        /// </param>
        string DeleteAutopay(Autopay autopay, string filename);

        /// <summary>
        /// Метод получения информации об экспорте автоплатежей
        /// </summary>
        /// <param name="filename">
        /// Имя файла автоплатежей
        /// </param>
        List<Autopay> GetAutopay(string filename);

        /// <summary>
        /// Метод получения файлов экспорта автоплатежей
        /// </summary>
        DataTable GetAutopayFiles();

        #region Тела Запросов для Интеграции с ГИС ЖКХ
        /// <summary>
        /// Заявка на создания нового лч.
        /// </summary>
       List<GisAccountImport> GetGisAccountImport(FiltersGroup filtersGroup);
        /// <summary>
        /// Заявка на редактирование начислений
        /// </summary>
        List<GisAccountCharge> GetGisAccountCharge(FiltersGroup filtersGroup);
        /// <summary>
        /// Заявка на редактирование начислений по особым услугам
        /// </summary>
        List<GisAccountChargeService> GetGisAccountChargeService(FiltersGroup filtersGroup);
        /// <summary>
        /// Заявка на формирование
        /// </summary>
        List<GisAccountCounter> GetGisAccountCounterImport(FiltersGroup filtersGroup);
        /// <summary>
        /// Заявка на формирование
        /// </summary>
        List<GisAccountCounter> GetGisAccountCounterRegistrationImport(FiltersGroup filtersGroup);
        /// <summary>
        /// Получение пакета для ДЖД 
        /// </summary>
        List<GisAccountPayment> GetGisAccountPayment(FiltersGroup filtersGroup);
        /// <summary>
        /// Сохранение ответа на переданное начисление 
        /// </summary>
        string SaveResult4GisAccountCharge(List<GisAccountCharge> list);
        /// <summary>
        ///  Сохранение ответа на переданный лицевой
        /// </summary>
        string SaveResult4CreateGkhAccountNumber(List<GisAccountImport> list);
        /// <summary>
        /// Сохранение ответа на переданное начисления по особым услугам
        /// </summary>
        string SaveResult4GisAccountChargeService(List<GisAccountChargeService> list);
        /// <summary>
        /// Сохранение ответа на переданное показание ПУ
        /// </summary>
        string SaveResult4GisAccountCounter(List<GisAccountCounter> list);
        /// <summary>
        ///  Сохранение ответа на переданное внесенное показание ПУ
        /// </summary>
        string SaveResult4GisAccountCounterRegistration(List<GisAccountCounter> list);
        #endregion

    }

}
