/*
 * Extends the transaction with journal figures and reads both from one database row.
 * GetObjFromDataReaderJournal first builds a plain Transaction through the inherited reader and
 * copies it into a TransactionJournal with AutoMapper. It then walks the same row again for the
 * journal columns. Both passes read the reader's current row, so the caller must advance the
 * reader beforehand.
 */
using System;
using System.Data;
using AutoMapper;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Mapper = AutoMapper.Mapper;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
  public class TransactionJournal :Transaction
  {
    //! Идентификатор порядка начисления
    public long PaymentWayID { get; set; }
    //! Наименование порядка начисления
    public string PaymentWayName { get; set; }
    //! Общее количество проживших по периоду
    public decimal SquarePeoplesCount { get; set; }
    //! Наименование квоты
    public string QuotaName { get; set; }
    //! Количество квоты
    public decimal QuotaQuantity { get; set; }
    //! Количество оказанной услуги
    public decimal ServiceQuantity { get; set; }
    //! Количество тарифа
    public decimal RateQuantity { get; set; }
    //! Группа транзакций по которой произошло перерасчет
    public long RetieveTransactiongroupID { get; set; }
    //! Итоговая сумма по группе транзакций
    public decimal TransactionGroupAmount { get; set; }
    //! Документ начисления регистра транзакций
    public string TransactionRegisterNumber { get; set; }
    //! Фактическая дата оказания услуги
    public string TransactionDateFact { get; set; }

    public TransactionJournal()
    {
      // Id fields start at Base.InvalidId, names at empty string and figures at 0.
      // TransactionDateFact stays null until a date_fact column is read.
      PaymentWayID = Base.InvalidId;
      RetieveTransactiongroupID = Base.InvalidId;
      PaymentWayName = string.Empty;
      SquarePeoplesCount = 0;
      QuotaName = string.Empty;
      QuotaQuantity = 0;
      ServiceQuantity = 0;
      RateQuantity = 0;
      RetieveTransactiongroupID = Base.InvalidId;
      TransactionGroupAmount = 0;
      TransactionRegisterNumber = string.Empty;
    }

    /// <summary> Извлечение свойств Transaction класса TransactionJournal из DataReader БД </summary>
    public static TransactionJournal GetObjFromDataReaderJournal(IDataReader dr)
    {
      // The base reader fills the inherited members, and the mapping then carries them onto a new
      // TransactionJournal. The journal's own members keep their constructor defaults, because
      // Transaction has no properties with those names.
      Transaction transaction = GetObjFromDataReader(dr);

      // The mapping configuration and the mapper are built anew on every call and cover only the
      // Transaction to TransactionJournal pair.
      var config = new MapperConfiguration(cfg => cfg.CreateMap<Transaction, TransactionJournal>());
      IMapper mapper = config.CreateMapper();
      var destobj = mapper.Map<TransactionJournal>(transaction);
    
      for (int i = 0; i < dr.FieldCount; i++)
      {
        switch (dr.GetName(i))
        {
          case "payment_way_id":
            // Every journal column treats NULL as its default: Base.InvalidId for ids, an empty
            // string for names, and 0 for quantities and amounts. Non-NULL values must match the
            // cast type exactly, or unboxing throws.
            destobj.PaymentWayID = (dr[i] != DBNull.Value) ? (long)dr[i] : Base.InvalidId;
            break;
          case "payment_way_name":
            destobj.PaymentWayName =(dr[i]!=DBNull.Value)?(string)dr[i]:String.Empty;
            break;
          case "square_peoples_count":
            destobj.SquarePeoplesCount =dr[i]!=DBNull.Value?(decimal)dr[i]:new decimal(0);
            break;
          case "quota_name":
            destobj.QuotaName=dr[i]!=DBNull.Value ?(string)dr[i]: string.Empty;
            break;
          case "quota_quantity":
            destobj.QuotaQuantity = (dr[i]!=DBNull.Value) ?(decimal)dr[i]:new decimal(0);
            break;
          case "service_quantity":
            destobj.ServiceQuantity=dr[i]!=DBNull.Value?(decimal) dr[i]:new decimal(0);
            break;
          case "rate_quantity":
            destobj.RateQuantity=dr[i]!=DBNull.Value?(decimal) dr[i]:new decimal(0);
            break;
          case "retieve_transactiongroup_id":
            destobj.RetieveTransactiongroupID=(dr[i]!=DBNull.Value)?(long)dr[i] : Base.InvalidId;
            break;
          case "transaction_group_amount":
            destobj.TransactionGroupAmount = dr[i]!=DBNull.Value?(decimal)dr[i]:new decimal(0);
            break;
          case "transaction_register_number":
            // Convert.ToString accepts a number or a text column alike, so a register number
            // stored as 42 becomes "42".
            destobj.TransactionRegisterNumber = dr[i]!=DBNull.Value ? Convert.ToString(dr[i]):string.Empty;
            break;
          case "date_fact":
            // The fact date is kept as text in the current culture's short date pattern, so its
            // appearance depends on the machine's settings.
            destobj.TransactionDateFact =dr[i]!=DBNull.Value?((DateTime)dr[i]).ToShortDateString():String.Empty;
            break;
        }
      }
      return destobj;
    }
  }
}
