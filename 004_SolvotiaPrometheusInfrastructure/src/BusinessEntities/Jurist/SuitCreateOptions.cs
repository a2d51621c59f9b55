/*
 * Bundles the inputs for creating a suit: defendants, overhead types, a comment, an optional
 * creation date, the suit, its type and user, numerator and denominator, and three template codes.
 * The two list properties own their lists and copy incoming items into them, so a caller's list is
 * never stored.
 */
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  /// <summary>
  /// Параметры для создания иска
  /// </summary>
  public class SuitCreateOptions
  {
    private List<SuitDefendant> _suit_defendantes = new List<SuitDefendant>();
    /// <summary>
    /// Ответчики
    /// </summary>
    public List<SuitDefendant> suit_defendantes 
    {
      get { return _suit_defendantes; }
      set
      {
        // The same-instance check matters: without it, Clear would empty the incoming list before
        // AddRange copies it, leaving nothing. A null value just empties the list.
        if (value == _suit_defendantes) return;

        _suit_defendantes.Clear();
        if (value != null) _suit_defendantes.AddRange(value);
      }
    }

    private List<OverheadType> _suit_overheads = new List<OverheadType>();
    /// <summary>
    /// Доп расходы
    /// </summary>
    public List<OverheadType> suit_overheads 
   {
     get { return _suit_overheads; }
     set
     {
       // Same pattern as suit_defendantes: returning on the same instance keeps Clear from wiping
       // the source before the copy, and a null value empties the list.
       if (value == _suit_overheads) return;

       _suit_overheads.Clear();
       if (value != null) _suit_overheads.AddRange(value);
     }
   }

    private string _suit_comment = string.Empty;
    /// <summary>
    /// Комментарий из поля Суда
    /// </summary>
    public string suit_comment
    {
      get { return _suit_comment; }
      set { _suit_comment = value; }
    }
    
    /// <summary>
    /// Starts false; suit_create_date has its own default, and the class does not tie it to this
    /// flag.
    /// </summary>
    private bool def_use_create_date;
    /// <summary>
    /// Использовать дату создания
    /// </summary>
    public bool suit_use_create_date
    {
      get { return def_use_create_date; }
      set
      {
        if (def_use_create_date == value) return;

        def_use_create_date = value;
      }
    }

    /// <summary>
    /// A fixed default far in the past, kept until a caller sets a date.
    /// </summary>
    private System.DateTime def_create_date = new System.DateTime(1900, 1, 1);
    /// <summary>
    /// Дата создания
    /// </summary>
    public System.DateTime suit_create_date
    {
      get { return def_create_date; }
      set
      {
        if (def_create_date == value) return;

        def_create_date = value;
      }
    }

    /// <summary>
    /// Дело
    /// </summary>
    public Suit suit { get; set; }

    public string suit_type { get; set; }

    public string suit_create_user { get; set; }

    public long numerator { get; set; }

    /// <summary>
    /// Знаменатель
    /// </summary>
    public long denominator { get; set; }

    /// <summary>
    /// The three template codes all default to -1 until they are set.
    /// </summary>
    private long _declarative_template = -1;
    /// <summary>
    /// Код шаблона искового заявления
    /// </summary>
    public long declarative_template
    {
      get { return _declarative_template; }
      set { _declarative_template = value; }
    }

    private long _petitionary_template = -1;
    /// <summary>
    /// Код шаблона ходатайства
    /// </summary>
    public long petitionary_template
    {
      get { return _petitionary_template; }
      set { _petitionary_template = value; }
    }

    private long _attach_template = -1;
    /// <summary>
    /// Код шаблона приложения
    /// </summary>
    public long attach_template
    {
      get { return _attach_template; }
      set { _attach_template = value; }
    }

  }
}
