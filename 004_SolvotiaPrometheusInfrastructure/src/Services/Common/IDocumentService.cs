using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using System;
using System.Collections.Generic;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Common
{
    /// <summary>
    /// Интерфейс работы с платежными документами - 8772
    /// </summary>
    public interface IDocumentService
    {
        /// <summary>
        /// Метод получения списка типов документов [8772]
        /// </summary>
        List<DocumentType> GetDocumentTypes();
        
        /// <summary>
        /// Метод получения типа документа [8772]
        /// </summary>
        /// <param name="id">
        /// Первичный ключ
        /// </param>
        DocumentType GetDocumentType(long id);

        /// <summary>
        /// Метод получения списка платежных документов по параметрам запроса [8772]
        /// </summary>
        /// <param name="documentType">
        /// Тип документа
        /// </param>
        /// <param name="periodStart">
        /// дата начала - по первоначальной дате документа (DateEvent)
        /// </param>
        /// <param name="periodEnd">
        /// дата окончания - по первоначальной дате документа (DateEvent)
        /// </param>
        /// <param name="documentNumber">
        /// номер документа
        /// </param>
        /// <param name="documentStart">
        /// период
        /// </param>
        /// <param name="documentEnd">
        /// период
        /// </param>
        /// <param name="amountMin">
        /// минимальная сумма проводки из старой оболочки
        /// </param>
        /// <param name="amountMax">
        /// максимальная сумма проводки из старой оболочки
        /// </param>
        /// <param name="isDidWriteoffFilter">
        /// Списан ли документ
        /// </param>
        List<DocumentPeriod> GetDocumentsByFilters(DocumentType documentType, bool isIncludeDefaultDocType, DateTime periodStart, DateTime periodEnd,
                                            string documentNumber, DateTime? documentStart, DateTime? documentEnd, decimal? amountMin, decimal? amountMax, IsDidWriteoffFilter isDidWriteoffFilter);

        /// <summary>
        /// Метод получения платежного документа по первичному ключу [8772]
        /// </summary>
        /// <param name="documentPeriodId">
        /// первичный ключ
        /// </param>
        List<DocumentPeriod> GetDocumentsByFilters(long documentPeriodId);

        /// <summary>
        /// Метод получения списка платежных документов по параметрам запроса [8772]
        /// </summary>
        /// <param name="documentType">
        /// тип документа
        /// </param>
        /// <param name="periodStart">
        /// дата начала платежа
        /// </param>
        /// <param name="periodEnd">
        /// дата окончания платежа
        /// </param>
        /// <param name="documentNumber">
        /// номер платежного документа
        /// </param>
        /// <param name="servicegroupId"></param>
        /// <returns></returns>
        List<DocumentPeriod> GetDocumentsByFilters(DocumentType documentType, bool isIncludeDefaultDocType, DateTime periodStart, DateTime periodEnd,
                                            string documentNumber, long servicegroupId = -1);
        /// <summary>
        /// Метод получения платежного документа по первичному ключу типа события [8772]
        /// </summary>
        /// <param name="documentEventId">
        /// первичный ключ
        /// </param>
        /// <param name="isLinkedAccount">
        /// является ли счет связанным
        /// </param>
        /// <param name="accountFullnumber">
        /// Полный номер лицевого счета. По умолчанию - пустая строка
        /// </param>
        /// <param name="useLastChargeDate">
        /// использовать последнюю дату начислений как период завершения документов при получении,
        /// чтобы предотвратить списание документов, для которых еще не использовался
        /// адрес и аккаунт в сумме начислений
        /// </param>
        List<DocumentPeriod> GetDocumentsByEvent(long documentEventId, bool isLinkedAccount, string accountFullnumber = "", bool useLastChargeDate = false);

        /// <summary>
        /// Метод получения платежного документа по первичному ключу DocumentPeriodFilter [8772]
        /// </summary>
        /// <param name="filter">
        /// Экземпляр объекта DocumentPeriodFilter
        /// </param>
        List<DocumentPeriod> GetDocumentsByFilters(DocumentPeriodFilter filter);

        /// <summary>
        /// Метод получения платежного документа по первичному ключу [8772]
        /// </summary>
        /// <param name="documentPeriodId">первичный ключ платежного документа</param>
        DocumentPeriod GetDocumentsById(long documentPeriodId);

        /// <summary>
        /// Метод получения списка платежных документов в зависимости от события. [8772]
        /// </summary>
        /// <param name="documentEvent">
        /// Экземпляр объекта DocumentEvent
        /// </param>
        /// <param name="documentType">
        /// Экземпляр объекта DocumentType
        /// </param>
        DataTable GetDocumentType2Event(DocumentEvent documentEvent, DocumentType documentType);

        /// <summary>
        /// Метод получения экземпляра объекта типа платежного документа по зависимости от события [8772]
        /// </summary>
        /// <param name="documentEvent">
        /// Событие
        /// </param>
        List<DocumentType> GetDocumentTypes4Event(DocumentEvent documentEvent);

        /// <summary>
        /// Метод для сохранения платежного документа [8772]
        /// </summary>
        /// <param name="documentPeriod">
        /// Экземпляр объекта DocumentPeriod
        /// </param>
        DataTable SaveDocument(DocumentPeriod documentPeriod);

        /// <summary>
        /// Удаление сведений из БД о загруженных файлах для платежного документа [8772]
        /// </summary>
        /// <param name="documentPeriod">
        /// Экземпляр объекта DocumentPeriod
        /// </param>
        string DeleteDocumentFile(DocumentPeriod documentPeriod);

        /// <summary>
        /// Метод удаления документа из [8772]
        /// </summary>
        /// <param name="documentPeriod">
        /// Экземпляр объекта DocumentPeriod
        /// </param>
        /// <param name="giveAccess">
        /// Позволить удалить документ, если он использовался в сумме начислений. Только для администраторов системы.
        /// </param>
        string DeleteDocument(DocumentPeriod documentPeriod, bool giveAccess = false);

        /// <summary>
        /// Метод для получения списка объектов AccountDebtorInventory [8772]
        /// </summary>
        /// <param name="documentPeriod">
        /// Экземпляр объекта DocumentPeriod
        /// </param>
        List<AccountDebtorInventory> GetAccountDebtorInventorys(DocumentPeriod documentPeriod);

        /// <summary>
        /// Метод для добавления экземпляра объекта AccountDebtorInventory в БД [8772]
        /// </summary>
        /// <param name="accountDebtorInventory">
        /// экземпляр объекта AccountDebtorInventory
        /// </param>
        string AddAccountDebtorInventory(AccountDebtorInventory accountDebtorInventory);

        /// <summary>
        /// Метод для удаления экземпляра объекта AccountDebtorInventory из БД [8772]
        /// </summary>
        /// <param name="accountDebtorInventory">
        /// экземпляр объекта AccountDebtorInventory
        /// </param>
        string DeleteAccountDebtorInventory(AccountDebtorInventory accountDebtorInventory);
    }
}
