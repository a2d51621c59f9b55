/*
 * Represents a debt period read from a DataTable row, with its amounts, a missed flag and an
 * earmarked flag, plus suit settings such as suit type, defendants, appeal and judge text.
 * GetFromDataRow is the entry point. It always reads the period columns, and only when the table
 * has an account_id column does it also build a Debtor and read the check balance and union flag.
 * The missed property turns the two flags into report text.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class NoWastedDebtPeriod
  {
    /// <summary>
    /// Построение экземпляра по строке таблицы
    /// </summary>
    /// <param name="row"></param>
    /// <returns></returns>
    public static NoWastedDebtPeriod GetFromDataRow(DataRow row)
    {
      // Every read is a direct cast, so each column must exist and hold a non-null value of
      // exactly that type. A DBNull, or a boxed int cast to long, throws InvalidCastException.
      NoWastedDebtPeriod res = new NoWastedDebtPeriod();

      res.first_month = (DateTime) row["first_month"];
      res.last_month = (DateTime) row["last_month"];
      res.debt_sum = (decimal) row["debt"];
      res.heating_debt = (decimal)row["heating_debt"];
      res.hot_water_debt = (decimal)row["hot_water_debt"];
      res.penalty = (decimal) row["penalty"];
      res.duty = (decimal)row["duty"];
      // Goes through SetMissed because the backing is_missed property is private.
      res.SetMissed((bool) row["is_missed"]);
      res.is_earmarked = (bool) row["is_earmarked"];

      // The account columns are optional, so one method serves tables with and without per-debtor
      // data. Without account_id, debtor stays null and check_balance and UnionServices keep their
      // defaults.
      if (row.Table.Columns.Contains("account_id"))
      {
        res.debtor = new Debtor();
        res.debtor.AccountId = (long) row["account_id"];
        res.debtor.AccountFormatted = (string) row["full_number_formatted"];
        res.debtor.ServiceGroupId = (long) row["service_group_id"];
        res.debtor.Address = (string) row["address"];
        res.debtor.DebtMonthCount = (int) row["monthes_count"];
        res.debtor.IsClosed = (bool) row["is_closed"];
        // The debtor's sum and period come from the same debt, first_month and last_month columns
        // as the period itself, so the two copies start equal.
        res.debtor.DebtSum = (decimal) row["debt"];
        res.debtor.PaymentPeriodStart = (DateTime) row["first_month"];
        res.debtor.PaymentPeriodEnd = (DateTime) row["last_month"];
        res.check_balance = (decimal) row["check_balance"];
        res.UnionServices = (bool) row["union_services"];
      }

      return res;
    }

    /// <summary>
    /// Информация о должнике
    /// </summary>
    public Debtor debtor { get; set; } 

    /// <summary>
    /// Первый месяц периода
    /// </summary>
    public DateTime first_month { get; set; }
    /// <summary>
    /// Последний месяц периода
    /// </summary>
    public DateTime last_month { get; set; }
    /// <summary>
    /// Сумма за период
    /// </summary>
    public decimal debt_sum { get; set; }
    /// <summary>
    /// Отопление
    /// </summary>
    public decimal heating_debt { get; set; }
    /// <summary>
    /// ГВС
    /// </summary>
    public decimal hot_water_debt { get; set; }
    /// <summary>
    /// Неустойка
    /// </summary>
    public decimal penalty { get; set; }

    public decimal duty { get; set; }
    /// <summary>
    /// По расчету в Имуществе (история квитанций)
    /// </summary>
    public decimal check_balance { get; set; }

    /// <summary>
    /// Set only through SetMissed and read through IsMissed and missed.
    /// </summary>
    private bool is_missed { get; set; }
    /// <summary>
    /// Пропущен
    /// </summary>
    /// <returns></returns>
    public bool IsMissed()
    {
      return is_missed;
    }

    /// <summary>
    /// Описание пропусков для отчета
    /// </summary>
    public string missed
    {
      get
      {
        // The earmarked flag wins: when it is true the text is Карантин, whatever is_missed holds;
        // otherwise is_missed gives Пропущен and its absence gives Не пропущен.
        if (is_earmarked) return @"Карантин"; 
        return is_missed ? @"Пропущен" : @"Не пропущен";
      }
    }


    public bool is_earmarked { get; set; }

    /// <summary>
    /// Установить признак пропущенного периода
    /// </summary>
    public void SetMissed(bool value)
    {
      if (is_missed == value) return;

      is_missed = value;
    }

    private ESuitType def_suit_type;
    public ESuitType suit_type
    {
      get { return def_suit_type; }
      set
      {
        if (def_suit_type == value) return;

        def_suit_type = value;
      }
    }

    /// <summary>
    /// Starts as an empty list, so Defendantes is non-null after construction.
    /// </summary>
    private List<SuitDefendant> _defendantes = new List<SuitDefendant>();

    /// <summary>
    /// Ответчики
    /// </summary>
    public List<SuitDefendant> Defendantes
    {
      get { return _defendantes; }
      set
      {
        // A null value empties the current list in place rather than storing null, so the getter
        // stays non-null. A non-null value replaces the list object itself, and later changes to
        // that list show through this property.
        if (value == null)
        {
          _defendantes.Clear();
          return;
        }

        _defendantes = value;
      }
    }

    public string JudicialAppeal { get; set; }
    public string Judge { get; set; }

    public bool UnionServices { get; set; }
  }
}
