/*
 * Holds an editable overhead type record with per-field undo. Setters of the three string fields
 * push the previous value onto a history list unless history is locked. Back pops the newest entry
 * and restores it with the lock held, and is_modify reports a new record or any pending entries.
 * The constructor also locks history so its defaults leave no entries. Equals and GetHashCode use
 * the id, the three strings and the system flag, but not the two cost amounts, and Clone returns a
 * copy whose history is empty.
 */
using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
  public class OverheadType
  {
    /// <summary>
    /// Undo stack of field name and previous value pairs, with the newest at the end; only the
    /// three string fields are recorded, never the id, costs or system flag.
    /// </summary>
    List<FieldsHistory> _old_values = new List<FieldsHistory>();
    /// <summary>
    /// While true, SetHistory assigns without recording, so internal assignments do not count as
    /// user edits.
    /// </summary>
    bool _lock_history;

    private string _ovt_name;
    private string _ovt_out_string;
    private string _ovt_description;
    public long ovt_id { get; set; }
    public string ovt_name
    {
      get { return _ovt_name; }
      set
      {
        // Assigning the current value again records nothing, so writing "A" twice leaves a single
        // entry.
        if (_ovt_name != value)
        {
          _ovt_name = (string)SetHistory("ovt_name", _ovt_name, value);
        }
      }
    }
    public string ovt_out_string
    {
      get { return _ovt_out_string; }
      set
      {
        if (_ovt_out_string != value)
        {
          _ovt_out_string = (string)SetHistory("ovt_out_string", _ovt_out_string, value);
        }
      }
    }
    public string ovt_description
    {
      get { return _ovt_description; }
      set
      {
        if (_ovt_description != value)
        {
          _ovt_description = (string)SetHistory("ovt_description", _ovt_description, value);
        }
      }
    }
    public decimal ovt_cost_value { get; set; }
    public decimal ovt_cost_paid { get; set; }
    public bool ovt_is_system { get; set; }

    public bool is_new
    {
      // The constructor sets -1 to mark a record that has no stored id yet; a new record counts as
      // modified even with an empty history.
      get { return ovt_id == -1; }
    }

    public bool is_modify
    {
      get { return is_new || _old_values.Count > 0; }
    }

    /// <summary>
    /// Returns the new value so each setter can record the old value and assign in one expression.
    /// </summary>
    private object SetHistory(string fieldName, object fieldOldValue, object fieldNewValue)
    {
      if (!_lock_history)
      {
        _old_values.Add(new FieldsHistory { field = fieldName, value = fieldOldValue });
      }
      return fieldNewValue;
    }

    public void Back()
    {
      if (_old_values.Count == 0)
      {
       Informant.ShowInformation("Нет изменений.");
        return;
      }

      FieldsHistory last_value_changed = _old_values[_old_values.Count - 1];

      // Locking stops the restoring assignment from pushing a new entry. For example, name "A"
      // then "B" leaves one entry (ovt_name, "A"); Back sets "A", drops that entry and the count
      // is 0.
      _lock_history = true;
      switch (last_value_changed.field)
      {
        case "ovt_name":
          ovt_name = (string)last_value_changed.value;
          break;        
        case "ovt_description":
            ovt_description = (string)last_value_changed.value;
            break;
        case "ovt_out_string":
            ovt_out_string = (string)last_value_changed.value;
            break;
      }

      // The entry is removed even when its field name matches no case, so every Back call shortens
      // history by one.
      _old_values.RemoveAt(_old_values.Count - 1);
      _lock_history = false;
    }

    public void HistoryClear()
    {
      _old_values.Clear();
    }

    public int HistoriesCnt
    {
      get { return _old_values.Count; }
    }

    public override int GetHashCode()
    {
      // Hash combining with 17 and 397 over the same fields Equals compares, so equal objects get
      // equal hashes whatever their cost amounts.
      int _hashCode = 17;
      _hashCode = (_hashCode * 397) ^ ovt_id.GetHashCode();
      _hashCode = (_hashCode * 397) ^ ovt_name.GetHashCode();
      _hashCode = (_hashCode * 397) ^ ovt_out_string.GetHashCode();
      _hashCode = (_hashCode * 397) ^ ovt_description.GetHashCode();
      _hashCode = (_hashCode * 397) ^ ovt_is_system.GetHashCode();

      return _hashCode;
    }

    public override bool Equals(object obj)
    {
      return obj is OverheadType
          && ovt_id == (obj as OverheadType).ovt_id
          && ovt_name == (obj as OverheadType).ovt_name
          && ovt_description == (obj as OverheadType).ovt_description
          && ovt_out_string == (obj as OverheadType).ovt_out_string
          && ovt_is_system == (obj as OverheadType).ovt_is_system;
    }

    public override string ToString()
    {
      return ovt_name;
    }

    public OverheadType Clone()
    {
      OverheadType _value = new OverheadType
      {
          ovt_id = ovt_id,
          ovt_name = ovt_name,
          ovt_out_string = ovt_out_string,
          ovt_description = ovt_description,
          ovt_is_system = ovt_is_system,
          ovt_cost_value = ovt_cost_value,
          ovt_cost_paid = ovt_cost_paid        
      };
      // Needed because the object initializer runs after the constructor has unlocked history, so
      // each string differing from the empty default adds an entry to the copy.
      _value.HistoryClear();
      return _value;
    }
    public OverheadType ()
    {
      _lock_history = true;
      ovt_id = -1;
      ovt_name = string.Empty;
      ovt_out_string = string.Empty;
      ovt_description = string.Empty;
      ovt_is_system = false;
      ovt_cost_value = 0.00M;
      ovt_cost_paid = 0.00M;
      _lock_history = false;
    }

    public string parser_str {
      get {
        // Builds "key = value" pairs split by "~", e.g. id 5 gives "id = 5~ ovt_cost_value = ...~
        // ovt_cost_paid = ...".
        return string.Format("id = {0}~ ovt_cost_value = {1}~ ovt_cost_paid = {2}", ovt_id, ovt_cost_value, ovt_cost_paid);
      }
    }
  }

  /// <summary>
  /// Event data with a modified flag and the affected item as a plain object.
  /// </summary>
  public class ItemModifyEventArgs : System.EventArgs
  {
    public bool modifyed { get; set; }
    public object Item { get; set; }

    public ItemModifyEventArgs()
    {
    }
  }
}
