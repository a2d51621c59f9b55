/*
 * Holds one legal setting value with change tracking and a parser for its typed text. Each msv_*
 * setter that receives a different value pushes the old value onto _old_values through SetHistory
 * before storing the new one. Back pops the latest entry and restores it with recording switched
 * off, which undoes one step at a time; is_modify and HistoryCount read the same list. Parce reads
 * msv_type and msv_value, plus msv_slave_value for double_value types, into left and right detail
 * fields, which left_value and right_value return as fresh dictionaries. Parce must be called
 * again after the text changes.
 */
using System;
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public class JuristSettingValue 
    {
        #region Поля "непосредственно взаимодействующие с базой данных"

        /// <summary>
        /// While true, SetHistory records nothing. The constructor and Back set it around their own
        /// assignments so those do not count as changes.
        /// </summary>
        private bool _lock_history = false;
        private long _msv_id = -1;
        private long _msv_msc_id = -1;
        private long _msv_source_id = -1;
        private bool _msv_is_default = false;
        private bool _msv_is_many = false;
        private string _msv_sub_category = string.Empty;
        private string _msv_title = string.Empty;
        private string _msv_value = string.Empty;
        private string _msv_slave_value = string.Empty;
        private string _msv_type = "string";
        private string _msv_description = string.Empty;
        
        public long msv_id
        {
            get { return _msv_id; }
            // All the setters below follow this pattern. An equal value changes nothing and adds
            // no entry. A different value records the old one under the field's name and stores
            // the new one. Example: msv_id going from -1 to 12 adds the entry (msv_id, -1), and
            // HistoryCount grows by one.
            set { if (_msv_id != value) _msv_id = (long) SetHistory("msv_id", _msv_id, value); }
        }
        /// <summary>
        ///  ID категории до которой относится данная группа
        /// </summary>
        public long msv_msc_id 
        {
            get { return _msv_msc_id; }
            set { if (_msv_msc_id != value) _msv_msc_id = (long)SetHistory("msv_msc_id", _msv_msc_id, value); }
        }
        public long msv_source_id
        {
            get { return _msv_source_id; }
            set { if (_msv_source_id != value) _msv_source_id = (long)SetHistory("msv_source_id", _msv_source_id, value); }
        }
        public bool msv_is_default
        {
            get { return _msv_is_default; }
            set { if (_msv_is_default != value) _msv_is_default = (bool)SetHistory("msv_is_default", _msv_is_default, value); }
        }
        /// <summary>
        /// Признак того что параметр регулируется (находятся в таблице count_settings) 
        /// </summary>
        public bool msv_is_many
        {
            // Has no public setter. Only the constructor and Clone write it, straight into the
            // field, so it never enters the history.
            get { return _msv_is_many; }
        }
        /// <summary>
        /// ID подкатегории же
        /// </summary>
        public string msv_sub_category
        {
            get { return _msv_sub_category; }
            set
            {
                if (_msv_sub_category != value)
                    _msv_sub_category = (string) SetHistory("msv_sub_category", _msv_sub_category, value);
            }
        }
        /// <summary>
        /// Object form of the sub category; the SubCategory setter copies its mssc_id into
        /// msv_sub_category.
        /// </summary>
        private JuristSettingValueSubCategory _sub_category;
        public JuristSettingValueSubCategory SubCategory
        {
            get { return _sub_category; }
            set
            {
                // Compared by reference, so assigning a different instance with equal content
                // still counts as a change.
                if (!ReferenceEquals(value,_sub_category))
                {
                    _sub_category = (JuristSettingValueSubCategory)SetHistory("SubCategory", _sub_category, value);
                    // The id is synced through the msv_sub_category setter, so one assignment can
                    // add two entries: the object first, then the id. Back then needs two calls to
                    // undo it and restores the id first. A null value sets the id to an empty
                    // string.
                    if (msv_sub_category != (value == null ? string.Empty : value.mssc_id))
                        msv_sub_category = value == null ? string.Empty : value.mssc_id;
                }
            }
        }
        /// <summary>
        /// Заголовок параметра
        /// </summary>
        public string msv_title
        {
            get { return _msv_title; }
            set
            {
                if (_msv_title != value)
                    _msv_title = (string)SetHistory("msv_title", _msv_title, value);
            }
        }
        /// <summary>
        /// Значение парметра
        /// </summary>
        public string msv_value
        {
            get { return _msv_value; }
            set
            {
                if (_msv_value != value)
                    _msv_value = (string)SetHistory("msv_value", _msv_value, value);
            }
        }
        /// <summary>
        /// Описание значения параметра
        /// </summary>
        public string msv_description
        {
            get { return _msv_description; }
            set
            {
                if (_msv_description != value)
                    _msv_description = (string)SetHistory("msv_description", _msv_description, value);
            }
        }
        /// <summary>
        /// Произвольное значение
        /// </summary>
        public string msv_slave_value
        {
            get { return _msv_slave_value; }
            set
            {
                if (_msv_slave_value != value)
                    _msv_slave_value = (string)SetHistory("msv_slave_value", _msv_slave_value, value);
            }
        }
        /// <summary>
        /// тип значения записи
        /// </summary>
        public string msv_type
        {
            get { return _msv_type; }
            set
            {
                if (_msv_type != value)
                    _msv_type = (string) SetHistory("msv_type", _msv_type, value);
            }
        }
        private JuristSettingValueType _value_type;
        public JuristSettingValueType ValueType
        {
            get { return _value_type; }
            set
            {
                // Works like SubCategory.
                if (!ReferenceEquals(value,_value_type))
                {
                    _value_type = (JuristSettingValueType)SetHistory("ValueType", _value_type, value);
                    // The type string is synced through msv_type, so a type change also leaves two
                    // history entries. A null ValueType sets msv_type to an empty string; Parce
                    // cannot read that and leaves both sides cleared.
                    if (_msv_type != (value == null ? string.Empty : value.msvt_type))
                        msv_type = value == null ? string.Empty : value.msvt_type; 
                }
            }
        }

        #endregion

        #region Данные для парсинга
        /// <summary>
        /// Results of Parce. The left side holds the main value from msv_value. For double_value
        /// types, the right side holds the secondary value from msv_slave_value. Each side has its
        /// type name, format text and decimal precision.
        /// </summary>
        private object _left_value = null;
        private string _left_value_type;
        private string _left_value_format;
        private int _left_value_precision = 0;

        private object _right_value = null;
        private string _right_value_type;
        private string _right_value_format;
        private int _right_value_precision = 0;

        /// <summary>
        /// Each read builds a new dictionary with the keys value, type, format and precision.
        /// Changes made to it do not reach the object, and it does not follow a later Parce.
        /// </summary>
        public Dictionary<string, object> left_value
        {
            get
            {
                return new Dictionary<string, object>  {
					{"value",_left_value },
					{"type",_left_value_type },
					{"format",_left_value_format },
					{"precision",_left_value_precision } 
				};
            }
        }

        public Dictionary<string, object> right_value
        {
            get
            {
                return new Dictionary<string, object>  {
					{"value",_right_value },
					{"type",_right_value_type },
					{"format",_right_value_format },
					{"precision",_right_value_precision } 
				};
            }
        }

        /// <summary>
        /// Resets both sides before each parse, so no values from an earlier call survive a type
        /// that no longer matches. The type names become empty strings here, though they are null
        /// before the first parse.
        /// </summary>
        private void ClearDetails()
        {
            _left_value = null;
            _right_value = null;

            _left_value_type = string.Empty;
            _right_value_type = string.Empty;

            _left_value_format = string.Empty;
            _right_value_format = string.Empty;
            _left_value_precision = 0;
            _right_value_precision = 0;
        }

        /// <summary>
        /// Выделение подробностей из строки
        /// </summary>
        public void Parce()
        {
            // Everything after the reset runs inside one try whose catch discards the error. A
            // malformed type therefore keeps whatever was set before the failure: both sides
            // cleared if the first step fails, or a left side without a right side if reading the
            // second part of a double_value fails.
            ClearDetails();
            try
            {
                // Plain types are given by name alone; any other name is read as name[details]. A
                // null msv_type also reaches the default branch, where it throws and ends the
                // parse.
                switch (msv_type)
                {
                    case "string":
                    case "multiline_text":
                        _left_value = msv_value;
                        _left_value_type = msv_type;
                        break;
                    case "integer":
                        _left_value_type = msv_type;
                        // Text that Convert.ToInt64 cannot read gives 0 as a long.
                        try{_left_value = Convert.ToInt64(msv_value);}catch{ _left_value = 0L;}
                        break;
                    case "boolean":
                        _left_value_type = msv_type;
                        // Convert.ToBoolean accepts 'True' or 'False' in any letter case; any
                        // other text gives false.
                        try { _left_value = Convert.ToBoolean(msv_value); } catch { _left_value = false; }
                        break;
                    default:
                        // Splits name[details]. For 'decimal[10.2]' the type is 'decimal', and
                        // details, with the outer brackets cut off, is '10.2'. A type with no '['
                        // makes Substring throw, which ends the parse with both sides cleared.
                        _left_value_type = msv_type.Substring(0, msv_type.IndexOf("["));
                        var details = msv_type.Substring(_left_value_type.Length);
                        details = details.Substring(1, details.Length - 2);
                        switch (_left_value_type)
                        {
                            case "decimal":
                                try
                                {
                                    // Precision is the text after the first '.', so '10.2' gives
                                    // 2. With no dot, IndexOf returns -1 and the whole details
                                    // text is read, so 'decimal[4]' gives 4. Text that is not a
                                    // number gives 2.
                                    _left_value_precision = Convert.ToInt32(details.Substring(details.IndexOf(".") + 1));
                                }
                                catch
                                {
                                    _left_value_precision = 2;
                                }
                                // A comma is read as the decimal point too, in any culture. Text
                                // that does not convert falls back to 0.
                                try { _left_value = Convert.ToDecimal(msv_value.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture); }
                                catch { _left_value = (decimal)0; }
                                break;
                            case "date":
                                // Only the format text is stored, in upper case. The value is
                                // always parsed with the fixed pattern dd.MM.yyyy, and text that
                                // does not match gives the current date and time.
                                _left_value_format = details.ToUpper();
                                try { _left_value = DateTime.ParseExact(msv_value, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture); }
                                catch { _left_value = DateTime.Now; }
                                break;
                            case "double_value":
                                // Example 'double_value[integer-decimal[10.2]]'. The left part
                                // runs from after the first '[' to the first '-', giving
                                // 'integer'. The right part runs from after the first '-' to the
                                // end minus the last ']', giving 'decimal[10.2]'. Each part is
                                // then read like a plain type, the left from msv_value and the
                                // right from msv_slave_value.
                                string type1 = msv_type.Substring(msv_type.IndexOf("[")+1);
                                type1 = type1.Substring(0, type1.IndexOf("-"));

                                string type2 = msv_type.Substring(msv_type.IndexOf("-") + 1);
                                type2 = type2.Substring(0, type2.Length-1);

                                // This assignment goes through the setter. A null msv_value
                                // becomes an empty string and adds a history entry, so a parse can
                                // make is_modify true; a non-null value is written back unchanged
                                // and adds nothing.
                                msv_value = string.IsNullOrEmpty(msv_value) ? string.Empty : msv_value;
								switch (type1)
								{
                                    case "string":
                                    case "multiline_text":
										_left_value = msv_value;
                                        _left_value_type = type1;
										break;
									case "integer":
                                        _left_value_type = type1;
										try{_left_value = Convert.ToInt64(msv_value);}catch{ _left_value = 0L;}
										break;
									case "boolean":
                                        _left_value_type = type1;
										try { _left_value = Convert.ToBoolean(msv_value); } catch { _left_value = false; }
										break;
									default:
                                        // Here details loses only the closing bracket. For the
                                        // left part 'decimal[10.2]' it is '[10.2', and the
                                        // precision step still reads 2 after the dot.
                                        _left_value_type = type1.Substring(0, type1.IndexOf("["));
										details = type1.Substring(_left_value_type.Length);
                                        details = details.Substring(0,details.Length-1);
                                        switch (_left_value_type)
                                        {
                                            case "decimal":
                                                try
                                                {
                                                    _left_value_precision = Convert.ToInt32(details.Substring(details.IndexOf(".") + 1));
                                                }
                                                catch
                                                {
                                                    _left_value_precision = 2;
                                                }
                                                try { _left_value = Convert.ToDecimal(msv_value.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture); }
                                                catch { _left_value = (decimal)0; }
                                                break;
                                            case "date":
                                                _left_value_format = details.ToUpper();
                                                try { _left_value = DateTime.ParseExact(msv_value, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture); }
                                                catch { _left_value = DateTime.Now; }
                                                break;
                                        }
										break;
                                }

                                // Same null-to-empty step for the secondary text, with the same
                                // effect on the history.
                                msv_slave_value = string.IsNullOrEmpty(msv_slave_value) ? string.Empty : msv_slave_value;
								switch (type2)
								{
                                    case "string":
                                    case "multiline_text":
										_right_value = msv_slave_value;
                                        _right_value_type = type2;
										break;
									case "integer":
                                        _right_value_type = type2;
										try{_right_value = Convert.ToInt64(msv_slave_value);}catch{ _right_value = 0L;}
										break;
									case "boolean":
                                        _right_value_type = type2;
										try { _right_value = Convert.ToBoolean(msv_slave_value); } catch { _right_value = false; }
										break;
									default:
                                        // The right part drops both brackets, as the single-type
                                        // branch does: 'decimal[10.2]' gives details '10.2'.
                                        _right_value_type = type2.Substring(0, type2.IndexOf("["));
										details = type2.Substring(_right_value_type.Length);
                                        details = details.Substring(1, details.Length - 2); ;
										switch (_right_value_type)
										{
											case "decimal":
												try
												{
                                                    _right_value_precision = Convert.ToInt32(details.Substring(details.IndexOf(".") + 1));
												}
												catch
												{
                                                    _right_value_precision = 2;
												}
                                                try { _right_value = Convert.ToDecimal(msv_slave_value.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture); }
												catch { _right_value = (decimal)0; }
												break;
											case "date":
                                                // The right format is kept as written, without the
                                                // upper-casing used on the left.
                                                _right_value_format = details;
                                                try { _right_value = DateTime.ParseExact(msv_slave_value, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture); }
												catch { _right_value = DateTime.Now; }
												break;
                                        } 
                                        break;
								}
                                break;
                        }
                        break;
                } 
            }
            catch
            {
                // Словили ошибку
            }
        }
        #endregion
       
        #region История изменений юридической переменной
        /// <summary>
        /// Number of undo steps waiting, one per recorded field change.
        /// </summary>
        public int HistoryCount
        {
            get { return _old_values.Count; }
        }

        /// <summary>
        /// Undo stack: entries are appended in change order, and Back removes from the end.
        /// </summary>
        List<FieldsHistory> _old_values = new List<FieldsHistory>();
        /// <summary>
        /// Records the old value under fieldName unless recording is locked. It returns
        /// fieldNewValue so each setter can store it in the same expression, casting it back to the
        /// field's type.
        /// </summary>
        private object SetHistory(string fieldName, object fieldOldValue, object fieldNewValue)
        {
            if (!_lock_history)
                _old_values.Add(new FieldsHistory { field = fieldName, value = fieldOldValue });
            return fieldNewValue;
        }

        public bool is_new
        {
            // Only -1 marks a record not yet saved.
            get { return msv_id == -1; }
        }

        /// <summary>
        /// Отменить последнее действие
        /// </summary>
        public void Back()
        {
            // With nothing to undo, a no-changes message goes to Informant.ShowInformation and the
            // object is left as is.
            if (_old_values.Count == 0)
            {
                Informant.ShowInformation("Нет изменений.");
                return;
            }
            var last = _old_values[_old_values.Count - 1];
            // Recording is locked so the restoring setter does not push the value it replaces;
            // otherwise undo would grow the stack instead of shrinking it.
            _lock_history = true;
            switch (last.field)
            {
                case "msv_id":
                    msv_id = (long)last.value;
                    break;
                case "msv_msc_id":
                    msv_msc_id = (long)last.value;
                    break;
                case "msv_source_id":
                    msv_source_id = (long)last.value;
                    break;
                case "msv_is_default":
                    msv_is_default = (bool)last.value;
                    break;
                case "msv_sub_category":
                    msv_sub_category = (string)last.value;
                    break;
                case "msv_title":
                    msv_title = (string)last.value;
                    break;
                case "msv_value":
                    msv_value = (string)last.value;
                    break;
                case "msv_slave_value":
                    msv_slave_value = (string)last.value;
                    break;
                case "msv_description":
                    msv_description = (string)last.value;
                    break;
                case "msv_type":
                    msv_type = (string)last.value;
                    break;
                // The object alone is restored: its id has an entry of its own.
                case "SubCategory":
                    _sub_category = (JuristSettingValueSubCategory)last.value;
                    break;
                case "ValueType":
                    _value_type = (JuristSettingValueType)last.value;
                    break;
            }
            // The entry is removed only after its value is restored. Recording is then switched on
            // again for later changes.
            _old_values.RemoveAt(_old_values.Count - 1);
            _lock_history = false;
        }

        /// <summary>
        /// Изменен ли объект
        /// </summary>
        public bool is_modify
        {
            // A new record counts as modified even with an empty history.
            get { return is_new || _old_values.Count > 0; }
        }

        /// <summary>
        /// Конструктор юридической переменной
        /// </summary>
        public JuristSettingValue()
        {
            // Recording is locked while defaults are assigned. Each default already equals its
            // field initializer, so the setters change nothing, and HistoryClear below empties the
            // list in any case.
            _lock_history = true;
            _msv_is_many = false;
            msv_id = -1;
            msv_msc_id = -1;
            msv_source_id = -1;
            msv_is_default = false;
            msv_sub_category = string.Empty;
            msv_title = string.Empty;
            msv_value = string.Empty;
            msv_slave_value = string.Empty;
            msv_description = string.Empty;
            msv_type = "string";
            _lock_history = false;

            HistoryClear();
        }
        #endregion

        /// <summary>
        /// Сравнение юридической переменной
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Compares the stored msv_* fields and msv_is_many. The SubCategory and ValueType
            // objects, the parse results and the history are left out, so an edited copy with undo
            // entries still equals an unedited one that holds the same values.
            return obj is JuristSettingValue &&
                   msv_id == (obj as JuristSettingValue).msv_id &&
                   msv_msc_id == (obj as JuristSettingValue).msv_msc_id &&
                   msv_source_id == (obj as JuristSettingValue).msv_source_id &&
                   msv_is_default == (obj as JuristSettingValue).msv_is_default &&
                   msv_sub_category == (obj as JuristSettingValue).msv_sub_category &&
                   msv_title == (obj as JuristSettingValue).msv_title && 
                   msv_value == (obj as JuristSettingValue).msv_value &&
                   msv_slave_value == (obj as JuristSettingValue).msv_slave_value &&
                   msv_type == (obj as JuristSettingValue).msv_type &&
                   msv_description == (obj as JuristSettingValue).msv_description &&
                   msv_is_many == (obj as JuristSettingValue).msv_is_many;
        }

        /// <summary>
        /// Клонирование юридической переменной
        /// </summary>
        /// <returns></returns>
        public JuristSettingValue Clone()
        {
            // The initializer runs after the parameterless constructor with recording on, so each
            // differing value adds an entry; HistoryClear then removes them. SubCategory and
            // ValueType are assigned after the id and type strings, and their setters copy mssc_id
            // and msvt_type over msv_sub_category and msv_type. When those objects are set, their
            // ids therefore win. Both objects are shared with the source, not duplicated. Parse
            // results are not copied, so call Parce on the clone before reading left_value or
            // right_value.
            var obj = new JuristSettingValue
            {
                _msv_is_many = msv_is_many,
                msv_id = msv_id,
                msv_msc_id = msv_msc_id,
                msv_source_id = msv_source_id,
                msv_is_default = msv_is_default,
                msv_sub_category = msv_sub_category,
                msv_title = msv_title,
                msv_value = msv_value,
                msv_slave_value = msv_slave_value,
                msv_type = msv_type,
                SubCategory = SubCategory,
                ValueType = ValueType,
                msv_description = msv_description
            };
            obj.HistoryClear();
            return obj;
        }

        /// <summary>
        /// Придумать уникальный хэш код
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Each step multiplies the running value by 397 and XORs in the next field's hash.
            // msv_type is left out, which still keeps equal objects on equal hashes, because
            // Equals checks more fields than the hash uses. A null string field throws here.
            var result = 0;
            result = (result * 397) ^ msv_id.GetHashCode();
            result = (result * 397) ^ msv_msc_id.GetHashCode();
            result = (result * 397) ^ msv_source_id.GetHashCode();
            result = (result * 397) ^ msv_is_default.GetHashCode();
            result = (result * 397) ^ msv_sub_category.GetHashCode();
            result = (result * 397) ^ msv_title.GetHashCode();
            result = (result * 397) ^ msv_value.GetHashCode();
            result = (result * 397) ^ msv_slave_value.GetHashCode();
            result = (result * 397) ^ msv_description.GetHashCode(); 
            result = (result * 397) ^ msv_is_many.GetHashCode();
            return result;
        }

        /// <summary>
        /// Отобразить значимую часть
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Counted settings show the fixed default caption when msv_is_default is set, and
            // msv_slave_value otherwise. Other settings show the title unless it is empty or the
            // sub category is 'signer'; in those cases they show the value. Example: title 'X'
            // with sub category 'signer' shows msv_value.
            if (msv_is_many)
            {
                return msv_is_default ? "По умолчанию" : msv_slave_value;
            }
            if (!string.IsNullOrEmpty(msv_title) && !msv_sub_category.Equals("signer"))
                return msv_title;
            return msv_value;
        }

        /// <summary>
        /// Очистить историю изменений пока идет отладка
        /// </summary>
        public void HistoryClear()
        {
            // Drops all undo steps without restoring anything; afterwards is_modify depends only
            // on is_new.
            _old_values.Clear();
        }
    }
}
