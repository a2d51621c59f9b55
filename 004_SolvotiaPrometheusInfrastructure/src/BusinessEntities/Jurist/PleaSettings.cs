/*
 * Exposes jurist module settings for one heat region as typed properties used when building
 * statements and bills. The region comes from the setting service at construction, or through
 * HeatRegion or SetHeatRegion. Each region change reloads two lists from the suit service: the
 * "AllStatementGeneration" and "OtherParameters" categories, both filtered by the region id. Each
 * property then takes the first entry with a given sub-category and returns its main or slave
 * value, or an empty string or fixed default when no entry exists. ReplaceWithValues fills
 * placeholders in template text.
 */
using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class PleaSettings
  {
    private readonly ISettingService _settingService;
    private readonly ISuitService _suitService;
    /// <summary>
    /// Current region; HeatRegionId and HeatRegionBranchCode read it directly, and both value lists
    /// are loaded for its id.
    /// </summary>
    private HeatRegion _heatRegion;

    public HeatRegion HeatRegion
    {
      get { return _heatRegion; }
      set
      {
        // The setter reloads both lists, so properties read after assignment reflect the new
        // region.
        _heatRegion = value;
        ReadModuleValues();
      }
    }

    /// <summary>
    /// Replaced, not mutated, on every reload; "AllStatementGeneration" values feed the company,
    /// address and signer properties, and "OtherParameters" values feed the lock properties.
    /// </summary>
    List<JuristSettingValue> _freeValues = new List<JuristSettingValue>();
    List<JuristSettingValue> _otherValues = new List<JuristSettingValue>();
    
    public PleaSettings(ISettingService SettingService, ISuitService SuitService)
    {
      _settingService = SettingService;
      _suitService = SuitService;
        // The constructor takes its initial region from the parameterless GetHeatRegion call
        // before the first load.
        _heatRegion = _settingService.GetHeatRegion(); 
      ReadModuleValues();
    }

    /// <summary>
    /// Reloads values for the current region without changing it, e.g. after settings were edited
    /// elsewhere.
    /// </summary>
    public void initialize ()
    {
       ReadModuleValues();
    }

    public void SetHeatRegion(long servicegroupId)
    {
      // Looks the group up by Id in the returned list; if the list is empty, the id has no match
      // or no region is found, the region and loaded values stay unchanged.
      List<ServiceGroup> _sgList = _settingService.GetServiceGroupList(-1);
      if (_sgList != null && _sgList.Count > 0) {
        ServiceGroup _sg = _sgList.FirstOrDefault(item => item.Id.Equals(servicegroupId));
        if (_sg != null)
        {
          HeatRegion _hr = _settingService.GetHeatRegion(_sg);
          if (_hr != null)
          {
            // Assigning through the property triggers ReadModuleValues.
            HeatRegion = _hr;
            ReadModuleValues();
          }
        }

      }
    }

    private void ReadModuleValues()
    {
      // Lists are reset first, so with either service missing the properties fall back to their
      // defaults instead of values from an earlier region.
      _freeValues = new List<JuristSettingValue>();
      _otherValues = new List<JuristSettingValue>();
      if (_settingService != null && _suitService != null)
      {
        _freeValues = _suitService.GetSettingValues("AllStatementGeneration", HeatRegionId);
        _otherValues = _suitService.GetSettingValues("OtherParameters", HeatRegionId);
      }
    }
    /// <summary>
    /// Код региона теплоснабжения
    /// </summary>
    public string HeatRegionBranchCode
    {
        get { return _heatRegion.RegionCode; }
    }

    /// <summary>
    /// id региона для ТС (теплоснабжения)
    /// </summary>
    public long HeatRegionId
    {
        get { return _heatRegion.Id; }
    }

    public string HeatRegionTaxReason
    {
        get
        {
            // Sub-category matching uses string.Equals, which is exact and case-sensitive; this
            // property returns the slave value, not the main value.
            JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("inn_kpp"));
            if (_getFirst != null)
                return _getFirst.msv_slave_value;
            return string.Empty;
        }
    }   
    /// <summary>
    /// Дефолтный адрес проивдующей компании
    /// </summary>
    public string DefaultAddressCompany
    {
      get 
      {
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("company_str"));
        if (_getFirst != null)
          return _getFirst.msv_value;
        return string.Empty;
      }
    }

    /// <summary>
    /// Получатель выставляемого ивойса
    /// </summary>
    public string Beneficiary
    {
      get 
      {
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("company"));
        if (_getFirst != null)
          return _getFirst.msv_value;
        return string.Empty;
      }
    }
        public string BeneficiarySlave
        {
            get
            {
                JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("company_slave"));
                if (_getFirst != null)
                    return _getFirst.msv_value;
                return string.Empty;
            }
        }

    /// <summary>
    /// Адрес фактический выставляемого ивойса
    /// </summary>
    public string BeneficiaryAddress
    {
      get 
      {
        // The "address_slave" entry serves two properties: BeneficiaryAddress takes its slave
        // value and BeneficiaryPostAddress its main value.
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("address_slave"));
        if (_getFirst != null)
          return _getFirst.msv_slave_value;
        return string.Empty;
      }
    }
    /// <summary>
    /// Адрес фактический выставляемого ивойса для отправки почтой
    /// </summary>
    public string BeneficiaryPostAddress
    {
        get
        {
            JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("address_slave"));
            if (_getFirst != null)
                return _getFirst.msv_value;
            return string.Empty;
        }
    }
    /// <summary>
    /// Телефон и факс выставляемого ивойса
    /// </summary>
    public string BeneficiaryTelFax
    {
      get 
      {
        // The "contact" entry also serves two properties: telephone and fax from the main value
        // here, e-mail from the slave value in BeneficiaryEmail.
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("contact"));
        if (_getFirst != null)
          return _getFirst.msv_value;
        return string.Empty;
      }
    }
    /// <summary>
    /// E-mail выставляемого ивойса
    /// </summary>
    public string BeneficiaryEmail
    {
      get 
      {
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("contact"));
        if (_getFirst != null)
          return _getFirst.msv_slave_value;
        return string.Empty;
      }
    }
    /// <summary>
    /// Поставщик для отправляемого ивойса
    /// </summary>
    public string PleaProvider
    {
      get 
      {
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("company_to"));
        if (_getFirst != null)
          return _getFirst.msv_value;
        return string.Empty;
      }
    }
    /// <summary>
    /// Адрес поставщика для выставляемого счета
    /// </summary>
    public string PleaProviderAddress
    {
      get 
      {
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("address"));
        if (_getFirst != null)
          return _getFirst.msv_value;
        return string.Empty;
      }
    }

    public string SuitSigner { 
      get 
      {
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("suit_signer"));
        if (_getFirst != null)
          return _getFirst.msv_value;
        return string.Empty;
      }
    }

    /// <summary>
    /// Подписант счета поставщика
    /// </summary>
    public string BillSigner
    {
      get 
      {
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("signer_multi"));
        if (_getFirst != null)
          return _getFirst.msv_value;
        return string.Empty;
      }
    }
    
    public string GetAttachedDocumentList(ESuitType suitType)
    {
       // Only estPleaStatement uses "attach_suit"; every other suit type reads "attach_writ".
       string docAttrib = suitType.Equals(ESuitType.estPleaStatement) ? "attach_suit" : "attach_writ";
       JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals(docAttrib));
        if (_getFirst != null)
          return _getFirst.msv_value;
        return string.Empty;
    }

    /// <summary>
    /// Наименование поставщика
    /// </summary>
    public string ProviderName
    {
      get
      {
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("company_full"));
        if (_getFirst != null)
          return _getFirst.msv_value;
        return string.Empty;
      }
    }
    /// <summary>
    /// Наименование правопреемника
    /// </summary>
    public string SignString
    {
      get
      {
        // Shares the "company_full" entry with ProviderName but returns its slave value.
        JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("company_full"));
        if (_getFirst != null)
          return _getFirst.msv_slave_value;
        return string.Empty;
      }
    }

    public decimal WritMax
    {
       get
       {
          // Without a "writ_max" entry the limit is 0; otherwise Parce fills left_value and its
          // "value" item is unboxed, which succeeds only if the stored object is exactly a
          // decimal.
          JuristSettingValue _getFirst = _freeValues.FirstOrDefault(item => item.msv_sub_category.Equals("writ_max"));
          if (_getFirst == null)
             return 0.00M;
          else
          {
             _getFirst.Parce();
             return (decimal)_getFirst.left_value["value"];
          }
       }
    }

    public Dictionary<string, DateTime> PenaltyLock {
       get {
          // A new dictionary is built on each read, so callers may change it freely; without a
          // "penalty_lock" entry, begin and end both default to the same far-future date.
          Dictionary<string, DateTime> _finedValue = new Dictionary<string, DateTime>() { { "begin", new DateTime(3001, 1, 1) }, { "end", new DateTime(3001, 1, 1) } };
          JuristSettingValue _getFirst = _otherValues.FirstOrDefault (item => item.msv_sub_category.Equals ("penalty_lock"));
          if (_getFirst != null) {
             _getFirst.Parce ();
             // Begin comes from the parsed left part and end from the right part of the same
             // entry.
             _finedValue ["begin"] = (DateTime)_getFirst.left_value ["value"];
             _finedValue ["end"] = (DateTime)_getFirst.right_value ["value"];
          }
          return _finedValue;
       }
    }
    
    public bool CourtOrderLock
    {
       get
       {
          // Reads the "OtherParameters" list; with no "court_order_lock" entry the lock is
          // reported as on.
          JuristSettingValue _getFirst = _otherValues.FirstOrDefault(item => item.msv_sub_category.Equals("court_order_lock"));
          if (_getFirst == null)
             return true;
          else
          {
             _getFirst.Parce();
             return (bool)_getFirst.left_value["value"];
          }
       }
    }
    
    /// <summary>
    /// Plain value holder; no member here reads or sets it.
    /// </summary>
    public DateTime SuitCreatedDate { get; set; }

    /// <summary>
    /// Replaces keys one after another in the dictionary's enumeration order, e.g. "{sum} due" with
    /// {"{sum}": "100"} gives "100 due"; a value that contains a later key is itself replaced.
    /// </summary>
    public string ReplaceWithValues(string inStr, Dictionary<string, string> values)
    {
      string _outStr = inStr;
      foreach (KeyValuePair<string, string> _item in values)
      {
        _outStr = _outStr.Replace(_item.Key, _item.Value);
      }          
      return _outStr;
    }
  }
}
