/*
 * Describes the column layout of the suit-work report in memory. Each SuitWorkReportAttributes
 * entry is one report table with a StrId; it holds either a flat list of columns or a list of
 * groups, and each group has its own columns. A column pairs a field name with a caption, a
 * visibility flag and an optional composite format string. PutSuitWorkReportAttributes builds a
 * new list of six table entries on every call and never uses the instance it is called on. The
 * Clear methods empty the lists and set them to null once a caller is done with a layout.
 */
using System.Collections.Generic;
using System.ComponentModel;

using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using System.ComponentModel.Design;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using FastReport;

namespace Solvotia.Prometheus.JuristModule.Views.SuitWorkReport
{
#region Layout колонок «Отчет по исковой работе»

/// <summary>
/// One report column: a field name (ColNameEng) paired with a display caption (ColNameRu).
/// </summary>
internal class SuitWorkReportColumn
{
    public string ColNameEng { get; set; }
    public string ColNameRu { get; set; }
    /// <summary>
    /// Backed by _visible, which starts true. A column is therefore shown unless its initializer
    /// sets ColVisible = false, as every layout below does for deleted and is_old.
    /// </summary>
    public bool ColVisible 
    { 
        get { return _visible; }
        set { _visible = value; }
    }
    /// <summary>
    /// Holds a composite format string such as "{0:d}", which String.Format uses to show a DateTime
    /// in the current culture's short date pattern.
    /// </summary>
    public string DisplayFormat
    {
        get { return _format;}
        set { _format = value;}
    }
    private bool _visible = true;
    /// <summary>
    /// The default is an empty string, not null, so every column without a format still returns a
    /// non-null DisplayFormat.
    /// </summary>
    private string _format = "";
}

/// <summary>
/// A titled set of columns inside one table; each table built with groups has a null Columns list
/// of its own.
/// </summary>
internal class SuitWorkReportGroup
{
    /// <summary>
    /// Empty by default; only the "26-28" and "29-31" groups set it, to "_01" and "_02". The two
    /// single-group tables set it to empty explicitly, which matches the default.
    /// </summary>
    public string Prefix
    {
        get { return _prefix; }
        set { _prefix = value; }
    }
    /// <summary>
    /// A range-style label such as "06-09"; in this file it is only read by ToString.
    /// </summary>
    public string GroupId { get; set; }
    public string Description { get; set; }
    public List<SuitWorkReportColumn> Columns { get; set; }
    /// <summary>
    /// For example, the first group of the second table gives "06-09 Взыскано".
    /// </summary>
    public override string ToString()
    {
        return GroupId + " " + Description;
    }

    /// <summary>
    /// Empties this group's column list and sets it to null; a second call does nothing because of
    /// the null check.
    /// </summary>
    public void Clear()
    {
        if (Columns != null)
        {
            Columns.Clear();
            Columns = null;
        }
    }
    private string _prefix = "";
}

/// <summary>
/// Describes one report table; the same class also builds the whole layout through
/// PutSuitWorkReportAttributes.
/// </summary>
internal class SuitWorkReportAttributes
{
    public string StrId { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Returns Description alone, so StrId does not appear wherever an entry is turned into text.
    /// </summary>
    public override string ToString()
    {
        return Description;
    }

    /// <summary>
    /// Counts only the table's own Columns, not the columns inside its groups. The first table
    /// gives 6; every grouped table gives 0 because its Columns is null.
    /// </summary>
    public int ColumnsCount
    {
        get
        {
            if (this.Columns != null)
                return this.Columns.Count;
            else
                return 0;
        }
    }
    /// <summary>
    /// Null for the first table; in the layout built below, no table has both a non-null Groups and
    /// a non-null Columns.
    /// </summary>
    public List<SuitWorkReportGroup> Groups { get; set; }
    public List<SuitWorkReportColumn> Columns { get; set;}
 
  
    /// <summary>
    /// Атрибуты таблиц
    /// </summary>
    public List<SuitWorkReportAttributes> PutSuitWorkReportAttributes()
    {
        // Every column list below starts with hidden deleted and is_old columns and puts any date
        // columns before the debt, penalty and duty amounts. The first table is the only one with
        // a flat column list and no groups. Its is_old column is captioned "Системный"; the
        // grouped tables use "Импорт/Ручной". The second table has three groups with the same
        // seven columns, including two dates each.
        List<SuitWorkReportAttributes> retValue = new List<SuitWorkReportAttributes>();
        //Таблица 1
        retValue.Add(new SuitWorkReportAttributes
        {
            StrId = "suit_work_report_details_00",
            Description = "Предъявлено к взысканию в текущем месяце",
            Groups = null,
            Columns = new List<SuitWorkReportColumn>
                 {
                     new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                     new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Системный", ColVisible = false},
                     new SuitWorkReportColumn {ColNameEng = "filing_date", ColNameRu = "Дата подачи в суд", DisplayFormat = "{0:d}"},
                     new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                     new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                     new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                 }
        });
        //Таблица 2
        retValue.Add(new SuitWorkReportAttributes
        {
            StrId = "suit_work_report_details_01",
            Description = "Вынесено решений в отчётном месяце",
            Columns = null,
            Groups = new List<SuitWorkReportGroup> //*** РЕШЕНИИ
             {
                 new SuitWorkReportGroup {GroupId = "06-09", Description = "Взыскано",
                   Columns = new List<SuitWorkReportColumn>
                       {
                       new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                       new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                       new SuitWorkReportColumn {ColNameEng = "decision_date", ColNameRu = "Дата вынесения решения", DisplayFormat = "{0:d}"},
                       new SuitWorkReportColumn {ColNameEng = "receipt_date", ColNameRu = "Дата получения решения", DisplayFormat = "{0:d}"},
                       new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                       new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                       new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                       }
                   },
                    new SuitWorkReportGroup {GroupId = "10-13", Description = "Отказано во взыскании в связи с оплатой долга",
                        Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "decision_date", ColNameRu = "Дата вынесения решения", DisplayFormat = "{0:d}"},
                        new SuitWorkReportColumn {ColNameEng = "receipt_date", ColNameRu = "Дата получения решения", DisplayFormat = "{0:d}"},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                    },
                    new SuitWorkReportGroup {GroupId = "14-17", Description = "Отказано во взыскании НЕ в связи с оплатой долга",
                    Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "decision_date", ColNameRu = "Дата вынесения решения", DisplayFormat = "{0:d}"},
                        new SuitWorkReportColumn {ColNameEng = "receipt_date", ColNameRu = "Дата получения решения", DisplayFormat = "{0:d}"},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                    }
             }
        });

        // Third table: four groups. The "26-28" group has a return date but no penalty column, and
        // the "29-31" group has no date column, only the three amounts after the hidden flags.
        retValue.Add(new SuitWorkReportAttributes
        {
            StrId = "suit_work_report_details_02",
            Description = "Исполнительные листы в отчётном месяце",
            Columns = null,
            Groups = new List<SuitWorkReportGroup> //*** Исполнительные ЛИСТЫ
             {
                 new SuitWorkReportGroup {GroupId = "18-21", Description = "Направлено на исполнение в ПФ, в банк или по месту работы должника",
                     Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "filing_date", ColNameRu = "Дата направления", DisplayFormat = "{0:d}"},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   },
                  new SuitWorkReportGroup {GroupId = "22-25", Description = "Направлено на исполнение в службу судебных приставов",
                      Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "filing_date", ColNameRu = "Дата направления", DisplayFormat = "{0:d}"},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   },
                  new SuitWorkReportGroup {Prefix="_01", GroupId = "26-28", Description = "Возвращены без исполнения (акты о невозможности взыскания)",
                      Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "return_date", ColNameRu = "Дата возврата", DisplayFormat = "{0:d}"},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   },
                 new SuitWorkReportGroup {Prefix="_02", GroupId = "29-31", Description = "Оплачено",
                     Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   }
             }
        });

        // Fourth table: Columns is not set and stays null, so ColumnsCount is 0. All its columns
        // come from its single group, whose Description repeats the table's.
        retValue.Add(new SuitWorkReportAttributes
        {
            StrId = "suit_work_report_details_03",
            Description = "Иски на рассмотрении в суде на конец месяца",
            Groups = new List<SuitWorkReportGroup>
             {
                 new SuitWorkReportGroup {Prefix="", GroupId = "32-35", Description = "Иски на рассмотрении в суде на конец месяца",
                     Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "filing_date", ColNameRu = "Дата подачи в суд", DisplayFormat = "{0:d}"},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   }
             }
        });

        // Fifth table, built like the fourth with one group and null Columns; its group has no
        // date column, only the three amounts after the hidden flags.
        retValue.Add(new SuitWorkReportAttributes
        {
            StrId = "suit_work_report_details_03",
            Description = "Отказано в иске на конец месяца",
            Groups = new List<SuitWorkReportGroup>
             {
                 new SuitWorkReportGroup {Prefix="", GroupId = "36-39", Description = "Отказано в иске на конец месяца",
                     Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   }
             }
        });

        // Last table: five groups with no date columns. In the "56-58" group the penalty column
        // exists but is hidden, whereas the "26-28" group of the third table leaves it out
        // entirely.
        retValue.Add(new SuitWorkReportAttributes
        {
            StrId = "suit_work_report_details_04",
            Description = "Исполнительные листы на конец отчётного месяца",
            Columns = null,
            Groups = new List<SuitWorkReportGroup> //*** Исполнительные ЛИСТЫ
             {
                 new SuitWorkReportGroup {GroupId = "40-43", Description = "Судебные решения во взыскании по которым не выданы исполнительные листы",
                     Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   },
                  new SuitWorkReportGroup {GroupId = "44-47", Description = "Не переданные на исполнение",
                      Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   },
                 new SuitWorkReportGroup {GroupId = "48-51", Description = "Находятся на исполнении в ПФ, в банк или по месту работы должника",
                      Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   },
                  new SuitWorkReportGroup {GroupId = "52-55", Description = "Находятся на исполнении в службе приставов",
                      Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня"},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   },
                  new SuitWorkReportGroup {GroupId = "56-58", Description = "Возвращены без исполнения (акты о невозможности взыскания)",
                      Columns = new List<SuitWorkReportColumn>
                        {
                        new SuitWorkReportColumn {ColNameEng = "deleted", ColNameRu = "Удалён", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "is_old", ColNameRu = "Импорт/Ручной", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "debt", ColNameRu = "основной долг"},
                        new SuitWorkReportColumn {ColNameEng = "penalty", ColNameRu = "пеня", ColVisible = false},
                        new SuitWorkReportColumn {ColNameEng = "duty", ColNameRu = "судебные расходы"}
                        }
                   }
             }
        });

        // Returns the six entries in table order. Each call creates new lists, so a caller can
        // change or Clear them without affecting later calls.
        return retValue;
    }

    /// <summary>
    /// Очистка ресурсов
    /// </summary>
    public void Clear()
    {
        // Empties the group list without calling each group's Clear, so a group still referenced
        // elsewhere keeps its Columns.
        if (this.Groups != null)
        {
            this.Groups.Clear();
            this.Groups = null;
        }
        // After this, Columns is null and ColumnsCount returns 0, so code that reads Columns
        // afterwards must check for null.
        if (Columns != null)
        {
            Columns.Clear();
            Columns = null;
        }
    }
}
#endregion
}
