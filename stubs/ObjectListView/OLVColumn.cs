// Stand-in for ObjectListView's OLVColumn and Munger (BrightIdeasSoftware), written from the calls of the parts:
// a column that reads its cell value from the row's model object through AspectGetter or AspectName.
namespace BrightIdeasSoftware
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public delegate object AspectGetterDelegate(object rowObject);
    public delegate void AspectPutterDelegate(object rowObject, object newValue);
    public delegate string AspectToStringConverterDelegate(object value);
    public delegate object ImageGetterDelegate(object rowObject);
    public delegate string CellToolTipGetterDelegate(OLVColumn column, object modelObject);

    /// <summary>A column of an ObjectListView.</summary>
    public class OLVColumn : ColumnHeader
    {
        private bool isVisible = true;
        private HorizontalAlignment? headerTextAlign;
        private Type dataType;

        public OLVColumn()
        {
            IsEditable = true;
            Sortable = true;
            Groupable = true;
            Searchable = true;
            UseFiltering = true;
            Hideable = true;
        }

        public OLVColumn(string title, string aspectName) : this()
        {
            Text = title;
            AspectName = aspectName;
        }

        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectPutterDelegate AspectPutter { get; set; }
        public string AspectToStringFormat { get; set; }
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public string ImageAspectName { get; set; }
        public IRenderer Renderer { get; set; }
        public bool IsEditable { get; set; }
        public bool Sortable { get; set; }
        public bool Groupable { get; set; }
        public bool Searchable { get; set; }
        public bool UseFiltering { get; set; }
        public bool Hideable { get; set; }
        public bool IsTileViewColumn { get; set; }
        public bool IsHeaderVertical { get; set; }
        public bool WordWrap { get; set; }
        public string ToolTipText { get; set; }
        public bool FillsFreeSpace { get; set; }
        public int MinimumWidth { get; set; }

        /// <summary>The type of the column's values: as set, else that of its first non-empty value in the list.</summary>
        public Type DataType
        {
            get
            {
                if (dataType != null)
                    return dataType;
                object value = ObjectListView == null ? null : ObjectListView.Objects.Cast<object>().Select(GetValue).FirstOrDefault(v => v != null && v != DBNull.Value);
                return value == null ? typeof(object) : value.GetType();
            }
            set { dataType = value; }
        }

        public HorizontalAlignment HeaderTextAlign
        {
            get { return headerTextAlign ?? TextAlign; }
            set { headerTextAlign = value; }
        }

        /// <summary>Whether the column is among the shown columns after RebuildColumns.</summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        public ObjectListView ObjectListView
        {
            get { return ListView as ObjectListView; }
        }

        /// <summary>The value of this column's aspect in the given model.</summary>
        public object GetValue(object rowObject)
        {
            if (AspectGetter != null)
                return AspectGetter(rowObject);
            return Munger.GetValue(rowObject, AspectName);
        }

        public void PutValue(object rowObject, object newValue)
        {
            if (AspectPutter != null)
                AspectPutter(rowObject, newValue);
            else
                Munger.PutValue(rowObject, AspectName, newValue);
        }

        public string GetStringValue(object rowObject)
        {
            return ValueToString(GetValue(rowObject));
        }

        public string ValueToString(object value)
        {
            if (AspectToStringConverter != null)
                return AspectToStringConverter(value) ?? string.Empty;
            if (value == null || value == DBNull.Value)
                return string.Empty;
            if (!string.IsNullOrEmpty(AspectToStringFormat))
                return string.Format(AspectToStringFormat, value);
            return value.ToString();
        }

        /// <summary>The image index or key that ImageGetter or ImageAspectName gives for the model.</summary>
        public object GetImage(object rowObject)
        {
            if (ImageGetter != null)
                return ImageGetter(rowObject);
            if (!string.IsNullOrEmpty(ImageAspectName))
                return Munger.GetValue(rowObject, ImageAspectName);
            return null;
        }
    }

    /// <summary>Reads and writes a named aspect (property, field, method, data column; dotted paths) of a model.</summary>
    public static class Munger
    {
        public static object GetValue(object target, string aspectName)
        {
            if (target == null || string.IsNullOrEmpty(aspectName))
                return null;
            object value = target;
            foreach (string part in aspectName.Split('.'))
            {
                if (value == null || value == DBNull.Value)
                    return null;
                value = GetPart(value, part);
            }
            return value;
        }

        private static object GetPart(object target, string name)
        {
            DataRowView rowView = target as DataRowView;
            if (rowView != null)
                return rowView.Row.Table.Columns.Contains(name) ? rowView[name] : null;
            DataRow row = target as DataRow;
            if (row != null)
                return row.Table.Columns.Contains(name) ? row[name] : null;
            IDictionary dictionary = target as IDictionary;
            if (dictionary != null)
                return dictionary.Contains(name) ? dictionary[name] : null;

            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy;
            Type type = target.GetType();
            PropertyInfo property = type.GetProperty(name, flags);
            if (property != null && property.GetIndexParameters().Length == 0)
                return property.GetValue(target, null);
            FieldInfo field = type.GetField(name, flags);
            if (field != null)
                return field.GetValue(target);
            MethodInfo method = type.GetMethod(name, flags, null, Type.EmptyTypes, null);
            if (method != null)
                return method.Invoke(target, null);
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(target)[name];
            return descriptor != null ? descriptor.GetValue(target) : null;
        }

        public static void PutValue(object target, string aspectName, object value)
        {
            if (target == null || string.IsNullOrEmpty(aspectName))
                return;
            int dot = aspectName.LastIndexOf('.');
            if (dot > 0)
            {
                target = GetValue(target, aspectName.Substring(0, dot));
                aspectName = aspectName.Substring(dot + 1);
                if (target == null)
                    return;
            }
            DataRowView rowView = target as DataRowView;
            if (rowView != null)
            {
                rowView[aspectName] = value ?? DBNull.Value;
                return;
            }
            DataRow row = target as DataRow;
            if (row != null)
            {
                row[aspectName] = value ?? DBNull.Value;
                return;
            }
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy;
            Type type = target.GetType();
            PropertyInfo property = type.GetProperty(name: aspectName, bindingAttr: flags);
            if (property != null && property.CanWrite)
            {
                property.SetValue(target, Convert(value, property.PropertyType), null);
                return;
            }
            FieldInfo field = type.GetField(aspectName, flags);
            if (field != null)
                field.SetValue(target, Convert(value, field.FieldType));
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string && ((string)value).Length == 0 && underlying != typeof(string))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            TypeConverter converter = TypeDescriptor.GetConverter(underlying);
            if (value is string && converter.CanConvertFrom(typeof(string)))
                return converter.ConvertFromString((string)value);
            return System.Convert.ChangeType(value, underlying);
        }
    }
}
