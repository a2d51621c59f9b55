/*
 * An editable settings category that keeps an undo history. Each setter that changes a scalar
 * field pushes the old value onto one shared list, and assigning Values pushes a snapshot of the
 * whole value list. Back pops the newest entry and writes it back through the same setter while
 * recording is locked. RemovedValues reads the list snapshots to find saved values no longer
 * present, and AddValue, RemoveValue and ReplaceValue either go through the snapshot path or edit
 * the list in place.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist {
    public class JuristSettingCategory {
        /// <summary>
        /// The one list instance that Values exposes for the object's lifetime. The Values setter
        /// refills it rather than replacing it, so references taken from the getter stay live.
        /// </summary>
        private List<JuristSettingValue> _values = new List<JuristSettingValue>();
        /// <summary>
        /// An undo stack shared by every tracked field, newest entry last. Each entry holds a field
        /// name and the old value boxed as object, or a copy of the value list for the "values"
        /// entry.
        /// </summary>
        private List<FieldsHistory> _old_values = new List<FieldsHistory>();

        public JuristSettingCategory() {
            // Recording is locked while defaults are applied, so the initial assignments do not
            // count as changes. It is unlocked and the history emptied before the constructor
            // returns.
            this._lock_history = true;
            // ID категории (в БД)
            this.msc_id = -1;
            // Текст идентификатора категории
            this.msc_str_id = string.Empty;
            // Индекс сортировки
            this.msc_sort_index = 10000;
            // Название категории
            this.msc_caption = string.Empty;
            // Описание категории
            this.msc_description = string.Empty;
            // Использовать панель адаптации категории
            this.msc_use_panel = false;
            // Скрытая категория
            this.msc_is_hidden = false;

            // Значения категории
            this.Values = new List<JuristSettingValue>();
            this._lock_history = false;
            this.HistoryClear();
        }

        #region Properties
#pragma warning disable 1591
        /// <summary>
        /// While this is true, setters skip recording; the constructor and Back set it around their
        /// own assignments.
        /// </summary>
        private bool _lock_history;
        private long _msc_id;
        private string _msc_str_id;
        private int _msc_sort_index;
        private string _msc_caption;
        private string _msc_description;
        private bool _msc_use_panel;
        private bool _msc_is_hidden;

        public long msc_id {
            get { return this._msc_id; }
            set {
                // A value is recorded only on an actual change, so assigning the current value
                // adds nothing. The history stores the boxed long, and Back unboxes it with a
                // matching cast, so the recorded type and the cast in Back must stay the same
                // (msc_sort_index likewise stores and casts int).
                if (this._msc_id != value) {
                    if (!this._lock_history) {
                        this._old_values.Add(new FieldsHistory() { field = "msc_id", value = this._msc_id });
                    }
                    this._msc_id = value;
                }
            }
        }

        public string msc_str_id {
            get { return this._msc_str_id; }
            set {
                if (this._msc_str_id != value) {
                    if (!this._lock_history) {
                        this._old_values.Add(new FieldsHistory() { field = "msc_str_id", value = this._msc_str_id });
                    }
                    this._msc_str_id = value;
                }
            }
        }

        public int msc_sort_index {
            get { return this._msc_sort_index; }
            set {
                if (this._msc_sort_index != value) {
                    if (!this._lock_history) {
                        this._old_values.Add(new FieldsHistory() { field = "msc_sort_index", value = this._msc_sort_index });
                    }
                    this._msc_sort_index = value;
                }
            }
        }

        public string msc_caption {
            get { return this._msc_caption; }
            set {
                if (this._msc_caption != value) {
                    if (!this._lock_history) {
                        this._old_values.Add(new FieldsHistory() { field = "msc_caption", value = this._msc_caption });
                    }
                    this._msc_caption = value;
                }
            }
        }

        public string msc_description {
            get { return this._msc_description; }
            set {
                if (this._msc_description != value) {
                    if (!this._lock_history) {
                        this._old_values.Add(new FieldsHistory() { field = "msc_description", value = this._msc_description });
                    }
                    this._msc_description = value;
                }
            }
        }

        public bool msc_use_panel {
            get { return this._msc_use_panel; }
            set {
                if (this._msc_use_panel != value) {
                    if (!this._lock_history) {
                        this._old_values.Add(new FieldsHistory() { field = "msc_use_panel", value = this._msc_use_panel });
                    }
                    this._msc_use_panel = value;
                }
            }
        }

        public bool msc_is_hidden {
            get { return this._msc_is_hidden; }
            set {
                if (this._msc_is_hidden != value) {
                    if (!this._lock_history) {
                        this._old_values.Add(new FieldsHistory() { field = "msc_is_hidden", value = this._msc_is_hidden });
                    }
                    this._msc_is_hidden = value;
                }
            }
        }

        /// <summary>
        /// The current contents are copied into a fresh list before clearing, because _values is
        /// cleared and refilled in place. Recording the list itself would leave the history holding
        /// that same, later refilled, list. A null value leaves the list empty, and with recording
        /// locked no snapshot is taken.
        /// </summary>
        public List<JuristSettingValue> Values {
            get { return this._values; }
            set {
                if (!this._lock_history) {
                    List<JuristSettingValue> _h_values = new List<JuristSettingValue>();
                    if (this._values != null) {
                        _h_values.AddRange(this._values);
                        this._old_values.Add(new FieldsHistory() { field = "values", value = _h_values });
                    }
                }
                this._values.Clear();
                if (value != null) {
                    this._values.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Built from msc_str_id: for example, msc_str_id "Rates" gives "_panelRates".
        /// </summary>
        public string panel_name {
            get { return string.Format("_panel{0}", this.msc_str_id); }
        }

        public int HistoryCount {
            get { return this._old_values.Count; }
        }

        public void HistoryClear() {
            this._old_values.Clear();
        }
#pragma warning restore 1591
        #endregion Properties

        /// <summary>
        /// With includeHistory, the change is made on a copy and assigned through Values, so the
        /// prior list is recorded and Back can restore it; otherwise the shared list is edited in
        /// place and nothing is recorded. The new value keeps the old one's position: for [A, B,
        /// C], replacing B with D finds idx 1, the copy becomes [A, C], then [A, D, C]. A value not
        /// found throws PrometheusException.
        /// </summary>
        public void ReplaceValue(JuristSettingValue oldValue, JuristSettingValue newValue, bool includeHistory = true) {
            int idx = this.Values.IndexOf(oldValue);
            if (idx >= 0) {
                if (includeHistory) {
                    List<JuristSettingValue> new_values = new List<JuristSettingValue>();
                    new_values.AddRange(this.Values);
                    new_values.Remove(oldValue);
                    new_values.Insert(idx, newValue);
                    this.Values = new_values;
                }
                else {
                    this.Values.Remove(oldValue);
                    this.Values.Insert(idx, newValue);
                }
            }
            else {
                throw new PrometheusException(string.Format("Значение '{0}' не принадлежит коллекции!", oldValue.ToString()));
            }
        }

        /// <summary>
        /// Takes the same two paths as ReplaceValue. Remove drops the first element Equal to
        /// oldValue, which is the one IndexOf found, and a missing value throws
        /// PrometheusException.
        /// </summary>
        public void RemoveValue(JuristSettingValue oldValue, bool includeHistory = true) {
            int idx = this.Values.IndexOf(oldValue);
            if (idx >= 0) {
                if (includeHistory) {
                    List<JuristSettingValue> new_values = new List<JuristSettingValue>();
                    new_values.AddRange(this.Values);
                    new_values.Remove(oldValue);
                    this.Values = new_values;
                }
                else {
                    this.Values.Remove(oldValue);
                }
            }
            else {
                throw new PrometheusException(string.Format("Значение '{0}' не принадлежит коллекции!", oldValue.ToString()));
            }
        }

        /// <summary>
        /// Appends at the end with no duplicate check. With includeHistory the list before the
        /// append is recorded, so one Back undoes one add.
        /// </summary>
        public void AddValue(JuristSettingValue newValue, bool includeHistory = true) {
            if (includeHistory) {
                List<JuristSettingValue> new_values = new List<JuristSettingValue>();
                new_values.AddRange(this.Values);
                new_values.Add(newValue);
                this.Values = new_values;
            }
            else {
                this.Values.Add(newValue);
            }
        }

        /// <summary>
        /// Looks only at history entries that hold value lists. From them it gathers each value
        /// whose is_new is false and whose msv_id no longer appears in the current values,
        /// collapsing duplicates across snapshots by msv_id. Example: snapshots [3, 5] and [5, 7],
        /// with 7 having is_new set and current values [5], give [3].
        /// </summary>
        public List<JuristSettingValue> RemovedValues() {
            List<JuristSettingValue> res = new List<JuristSettingValue>();
            var values = this._old_values.Where((item) => { return item.value is List<JuristSettingValue>; });
            if (values != null && values.Count() > 0) {
                foreach (FieldsHistory item in values.ToArray()) {
                    List<JuristSettingValue> vals_lst = (List<JuristSettingValue>)item.value;
                    foreach (JuristSettingValue val in vals_lst) {
                        if (!val.is_new) {
                            if (!this._values.Exists((a) => { return a.msv_id.Equals(val.msv_id); })) {
                                if (!res.Exists((a) => { return a.msv_id.Equals(val.msv_id); })) {
                                    res.Add(val);
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }

        #region Public methods
        /// <summary>
        /// Свойство "Новый объект"
        /// </summary>
        public bool is_new {
            // -1 is the id the constructor assigns, so a category not yet given another id counts
            // as new.
            get { return this.msc_id.Equals(-1); }
        }

        /// <summary>
        /// Свойство "Объект модифицирован"
        /// </summary>
        public bool is_modify {
            // A new category always counts as modified. Otherwise any recorded entry does, even if
            // later changes restored the original value.
            get { return this.is_new || this._old_values.Count > 0; }
        }

        /// <summary>
        /// Отмена изменений
        /// </summary>
        public void Back() {
            // With no history, a message is shown through Informant.ShowInformation and nothing
            // changes.
            if (this._old_values.Count == 0) {
                Informant.ShowInformation("Нет изменений.");
                return;
            }
            FieldsHistory fh = this._old_values[this._old_values.Count - 1];
            // Recording is locked so the restoring assignment does not push a new entry. The
            // popped entry is then removed, so repeated calls step back one change at a time, and
            // an entry whose field name matches no case is still removed.
            this._lock_history = true;
            switch (fh.field) {
                case "msc_id": {
                        this.msc_id = (long)fh.value;
                        break;
                    }
                case "msc_str_id": {
                        this.msc_str_id = (string)fh.value;
                        break;
                    }
                case "msc_sort_index": {
                        this.msc_sort_index = (int)fh.value;
                        break;
                    }
                case "msc_caption": {
                        this.msc_caption = (string)fh.value;
                        break;
                    }
                case "msc_description": {
                        this.msc_description = (string)fh.value;
                        break;
                    }
                case "msc_use_panel": {
                        this.msc_use_panel = (bool)fh.value;
                        break;
                    }
                // Assigning the snapshot refills the shared list in place with the earlier values.
                case "values": {
                        this.Values = (List<JuristSettingValue>)fh.value;
                        break;
                    }
                case "msc_is_hidden": {
                        this.msc_is_hidden = (bool)fh.value;
                        break;
                    }
            }
            this._old_values.RemoveAt(this._old_values.Count - 1);
            this._lock_history = false;
        }
        #endregion Public methods

        #region Overrides
        /// <summary>
        /// Values are compared by position with JuristSettingValue.Equals, so the same values in
        /// another order make the categories unequal. The history is not compared.
        /// </summary>
        public override bool Equals(object obj) {
            bool res = (obj is JuristSettingCategory &&
                this.msc_id == (obj as JuristSettingCategory).msc_id &&
                this.msc_str_id == (obj as JuristSettingCategory).msc_str_id &&
                this.msc_sort_index == (obj as JuristSettingCategory).msc_sort_index &&
                this.msc_caption == (obj as JuristSettingCategory).msc_caption &&
                this.msc_description == (obj as JuristSettingCategory).msc_description &&
                this.msc_use_panel == (obj as JuristSettingCategory).msc_use_panel &&
                this.msc_is_hidden == (obj as JuristSettingCategory).msc_is_hidden);
            if (res) {
                res = this.Values.Count.Equals(((JuristSettingCategory)obj).Values.Count);
                if (res) {
                    for (int i = 0; i < this.Values.Count; i++) {
                        res = this.Values[i].Equals(((JuristSettingCategory)obj).Values[i]);
                        if (!res) {
                            break;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// The object initializer goes through the tracking setters on an instance whose recording
        /// is already unlocked, so each differing assignment is recorded.
        /// </summary>
        public JuristSettingCategory Clone() {
            JuristSettingCategory new_obj = new JuristSettingCategory() {
                msc_id = this.msc_id,
                msc_str_id = this.msc_str_id,
                msc_sort_index = this.msc_sort_index,
                msc_caption = this.msc_caption,
                msc_description = this.msc_description,
                msc_use_panel = this.msc_use_panel,
                msc_is_hidden = this.msc_is_hidden
            };
            // Each value's own Clone result is added straight to the list, bypassing the setter.
            // No snapshot is recorded, and the copy shares no list with this category.
            foreach (JuristSettingValue val in this.Values) {
                new_obj.Values.Add(val.Clone());
            }
            // Drops the entries the initializer just recorded, so the copy is modified only if its
            // msc_id is -1.
            new_obj.HistoryClear();
            return new_obj;
        }

        /// <summary>
        /// Combines only the scalar fields with the 17, 397 and xor scheme. Values is left out,
        /// which still gives Equal categories the same hash, since Equals also requires equal
        /// scalars.
        /// </summary>
        public override int GetHashCode() {
            int hashCode = 17;

            hashCode = (hashCode * 397) ^ this.msc_id.GetHashCode();
            hashCode = (hashCode * 397) ^ this.msc_str_id.GetHashCode();
            hashCode = (hashCode * 397) ^ this.msc_sort_index.GetHashCode();
            hashCode = (hashCode * 397) ^ this.msc_caption.GetHashCode();
            hashCode = (hashCode * 397) ^ this.msc_description.GetHashCode();
            hashCode = (hashCode * 397) ^ this.msc_use_panel.GetHashCode();
            hashCode = (hashCode * 397) ^ this.msc_is_hidden.GetHashCode();

            return hashCode;
        }

        public override string ToString() {
            return this.msc_caption;
        }
        #endregion Overrides
    }
}
