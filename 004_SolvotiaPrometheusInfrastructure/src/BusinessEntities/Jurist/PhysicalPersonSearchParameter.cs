/*
 * Builds a SQL condition fragment for finding a physical person from a search string. SearchBy
 * picks the column or the space-joined name columns that are compared, with surname plus name as
 * the default. SearchCriterion picks an exact match or a LIKE pattern. GetConditionStr trims the
 * input and doubles its single quotes before splicing it into a literal. Both sides are
 * upper-cased so that name matches ignore case, while the two date modes normalise separators and
 * cast the literal with the PostgreSQL "::date" syntax.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class PhysicalPersonSearchParameter
  {
    private ESearchBy _searchBy = ESearchBy.esbSurnameName;

    public ESearchBy SearchBy { 
      get { return _searchBy; }
      set { _searchBy = value; }
    }

    /// <summary>
    /// No explicit default, so the criterion starts at the enum's zero value until set.
    /// </summary>
    private ESearchCriterion _searchCriterion;

    public ESearchCriterion SearchCriterion
    {
      get { return _searchCriterion; }
      set { _searchCriterion = value; }
    }

    private static string EscapeSql(string value)
    {
      // Doubling quotes keeps the input inside the SQL literal, e.g. O'Hara becomes O''Hara.
      return value.Replace("'", "''");
    }

    public string GetConditionStr(string searchStr)
    {
      // Stays empty for any SearchBy value with no case below, so callers get "" rather than a
      // condition.
      string _sqlStr = "";
      switch (SearchBy)
      {
         case ESearchBy.esbSurname:
            // Equal uses "=" with no wildcards; a leading "%" is added unless the criterion is Equal
            // or scBegin, and a trailing "%" unless it is Equal or End. For example, "Ivan" with
            // escEnd gives like UPPER('%Ivan'), and with scBegin like UPPER('Ivan%').
            _sqlStr = string.Format(@"UPPER(surname) {0} UPPER('{1}{2}{3}')", // фамилия
               _searchCriterion == ESearchCriterion.escEqual ? "=" : "like",
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.scBegin ? "" : "%",
               EscapeSql(searchStr.Trim()),
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.escEnd ? "" : "%");
            break;
         case ESearchBy.esbSurnameName: 
            // Joining with one space lets a full "Surname Name" string match; with escEqual, "
            // Smith John " gives (UPPER(surname) || ' ' || UPPER(name)) = UPPER('Smith John').
            _sqlStr = string.Format(@"(UPPER(surname) || ' ' || UPPER(name)) {0} UPPER('{1}{2}{3}')",
               _searchCriterion == ESearchCriterion.escEqual ? "=" : "like",
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.scBegin ? "" : "%",
               EscapeSql(searchStr.Trim()),
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.escEnd ? "" : "%");
            break;
         case ESearchBy.esbSurnameNameMiddlename:
            // Same pattern over three columns, so the input must hold surname, name and middle
            // name separated by single spaces to match.
            _sqlStr = string.Format(@"(UPPER(surname) || ' ' || UPPER(name) || ' ' || UPPER(middlename)) {0} UPPER('{1}{2}{3}')",
               _searchCriterion == ESearchCriterion.escEqual ? "=" : "like",
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.scBegin ? "" : "%",
               EscapeSql(searchStr.Trim()),
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.escEnd ? "" : "%");
            break;
         case ESearchBy.esbName:
            _sqlStr = string.Format(@"UPPER(name) {0} UPPER('{1}{2}{3}')", // имя
               _searchCriterion == ESearchCriterion.escEqual ? "=" : "like",
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.scBegin ? "" : "%",
               EscapeSql(searchStr.Trim()),
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.escEnd ? "" : "%");
            break;
         case ESearchBy.esbNameMiddlename:
            _sqlStr = string.Format(@"(UPPER(name) || ' ' || UPPER(middlename)) {0} UPPER('{1}{2}{3}')", 
               _searchCriterion == ESearchCriterion.escEqual ? "=" : "like",
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.scBegin ? "" : "%",
               EscapeSql(searchStr.Trim()),
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.escEnd ? "" : "%");
            break;
         case ESearchBy.esbMiddlename:
            _sqlStr = string.Format(@"UPPER(middlename) {0} UPPER('{1}{2}{3}')", // отчество 
               _searchCriterion == ESearchCriterion.escEqual ? "=" : "like",
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.scBegin ? "" : "%",
               EscapeSql(searchStr.Trim()),
               _searchCriterion == ESearchCriterion.escEqual || _searchCriterion == ESearchCriterion.escEnd ? "" : "%");
            break;
         case ESearchBy.esbBirthday:
            // Dots, slashes and underscores become dashes, e.g. "12.05.1980" gives
            // '12-05-1980'::date; how day and month order is read is left to the database's date
            // parsing.
            string _birthdayStr = searchStr.Trim().Replace(".", "-").Replace(".", "-").Replace("/", "-").Replace("_", "-");
            _sqlStr = string.Format(@"birthday = '{0}'::date", EscapeSql(_birthdayStr));
            break;
         case ESearchBy.esbDeathdate:
            // Same normalisation as birthday, applied to the deathdate column; no wildcards are
            // used for dates, so the criterion is ignored here.
            string _deathdate = searchStr.Trim().Replace(".", "-").Replace(".", "-").Replace("/", "-").Replace("_", "-");
            _sqlStr = string.Format(@"deathdate = '{0}'::date", EscapeSql(_deathdate));            
            break;
      }
      return _sqlStr;
    }
  }
}
