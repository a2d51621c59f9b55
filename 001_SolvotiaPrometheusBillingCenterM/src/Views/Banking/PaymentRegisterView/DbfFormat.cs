/*
 * Builds a dBase-style table file. The constructor creates or overwrites the target file at once.
 * The caller fills HeaderItems with field descriptions and RowItems with rows, then calls Save.
 * Save writes the file header, one 32-byte descriptor per header item, then every record, then
 * closes the stream. Each DbfFieldItem carries its own DbfHeaderItem, which decides how its value
 * is encoded and how many bytes it takes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView
{
  /// <summary>
  /// Создание Dbf-файла
  /// </summary>
  class DbfObject
  {
    private List<DbfHeaderItem> _headerItems = new List<DbfHeaderItem>();

    public List<DbfHeaderItem> HeaderItems
    {
      get { return _headerItems; }
      set { _headerItems = value; }
    }
    private List<DbfRowItem> _rowItems = new List<DbfRowItem>();

    public List<DbfRowItem> RowItems
    {
      get { return _rowItems; }
      set { _rowItems = value; }
    }
    private readonly FileStream _baseStream;

    /// <param name="fileName"></param>
    public DbfObject(string fileName)
    {
      // FileMode.Create truncates an existing file, so the file is emptied as soon as the object
      // is made, even if Save is never called.
      _baseStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
    }

    public void Save()
    {
      WriteToStream();
    }

    /// <summary>
    /// Closes the stream at the end, so each DbfObject can be saved only once.
    /// </summary>
    private void WriteToStream()
    {
      _baseStream.WriteByte(3);
      _baseStream.WriteByte(11);
      _baseStream.WriteByte(Convert.ToByte(DateTime.Now.Month)); //мес
      _baseStream.WriteByte(Convert.ToByte(DateTime.Now.Day)); //день
      Int64 countRow = RowItems.Count;
      Byte[] byteCount = BitConverter.GetBytes(countRow);
      // Only the low 4 bytes of the little-endian record count are written.
      _baseStream.Write(byteCount, 0, 4);
      int size = GetHeaderSize();
      byte[] b = BitConverter.GetBytes(size);
      // Header and record lengths are each written as their low 2 bytes.
      _baseStream.Write(b, 0, 2);
      int rowSize = GetRowSize();
      byte[] bLength = BitConverter.GetBytes(rowSize);
      _baseStream.Write(bLength, 0, 2);

      //резервируем 20 байт
      for (int i = 0; i < 20; i++)
        _baseStream.WriteByte(0);

      // Field offsets start at 1 because each record begins with a one-byte separator before its
      // first field.
      Int64 begin = 1;

      foreach (var t in _headerItems)
      {
        // Names are padded with NUL characters to 11 and cut to 11, so longer names are truncated.
        var ch = t.FieldName.PadRight(11, ((char)0)).ToCharArray(0, 11);
        for (int i = 0; i < 11; i++)
          _baseStream.WriteByte((byte)ch[i]);
        _baseStream.WriteByte((Byte)t.FieldType);
        Byte[] buffer1 = BitConverter.GetBytes(begin);
        _baseStream.Write(buffer1, 0, 4);
        begin += t.FieldLength;
        _baseStream.WriteByte(t.FieldLength);
        // Each descriptor takes 11 + 1 + 4 + 1 + 1 + 14 = 32 bytes, which matches GetHeaderSize.
        _baseStream.WriteByte(t.FieldDecimalPlace);
        //зарезервировано
        for (int i = 0; i < 14; i++)
          _baseStream.WriteByte(0);
      }
      //заголовочный признак
      _baseStream.WriteByte(13);
      foreach (var t in _rowItems)
      {
        //разделитель записей
        _baseStream.WriteByte(32);
        // Fields are written in the row's list order using each field's own Type, so this order
        // must follow HeaderItems for the descriptors to line up.
        foreach (var field in t.Fields)
        {
          switch (field.Type.FieldType)
          {
            case DbfFieldType.DbfChar:
              var value = (string)field.Value;
              // Code page 866 uses one byte per character, so padding to FieldLength characters
              // gives exactly FieldLength bytes, and longer text is cut off.
              var dataBuf = Encoding.GetEncoding(866).GetBytes(value.PadRight((System.Int32)field.Type.FieldLength, ' '));
              _baseStream.Write(dataBuf, 0, (Int32)field.Type.FieldLength);
              break;
            case DbfFieldType.DbfNumerical:
              // A null or blank value is written as zero.
              if (Convert.ToString(field.Value).Trim() == string.Empty)
                field.Value = 0.0;
              var number = Convert.ToDouble(field.Value, CultureInfo.InvariantCulture);
              var strFormat = "0";
              if (field.Type.FieldDecimalPlace > 0)
                strFormat += ".";
              for (var i = 0; i < field.Type.FieldDecimalPlace; i++)
                strFormat += "0";
              strFormat = "{0:" + strFormat + "}";
              // With length 10 and 2 decimals, 12.5 becomes "{0:0.00}" → "12.50", padded to "
              // 12.50". A comma from the current culture is turned into a point afterwards.
              var strNumber = string.Format(strFormat, number).PadLeft((System.Int32)field.Type.FieldLength, ' ');
              strNumber = strNumber.Replace(",", ".");
              // Writes exactly FieldLength characters, so a longer formatted number loses its
              // trailing characters.
              for (var i = 0; i < field.Type.FieldLength; i++)
                _baseStream.WriteByte((byte)strNumber[i]);
              break;
            case DbfFieldType.DbfDate:
              var x = Convert.ToDateTime(field.Value);
              // Produces a year followed by a two-digit month and day, with no separators.
              var strValue = string.Format("{0}{1:00}{2:00}", x.Year, x.Month, x.Day);
              for (var i = 0; i < field.Type.FieldLength; i++)
                _baseStream.WriteByte((byte)strValue[i]);
              break;
            case DbfFieldType.DbfLogical:
            case DbfFieldType.DbfMemo:
              throw new NotImplementedException("Еще не реализована такая возможность.");
          }
        }
      }
      _baseStream.WriteByte(26);

      _baseStream.Flush();
      _baseStream.Close();
    }

    /// <summary>
    /// Uses only the first row's fields, so all rows must have the same field lengths. With no rows
    /// the size is just the 1-byte separator.
    /// </summary>
    private int GetRowSize()
    {
      int size = 1;
      if (_rowItems.Count > 0)
        foreach (DbfFieldItem item in _rowItems[0].Fields)
          size += item.Type.FieldLength;
      return size;
    }

    private int GetHeaderSize()
    {
      int size = 1;
      // Adds one 32-byte file header plus one terminator byte, for example 1 + 32 + 32·3 = 129 for
      // three fields.
      size += 32; //полный 32байт далее повторяются
      size += 32 * _headerItems.Count; //полей
      return size;
    }
  }

  /// <summary>
  /// Выбранное поле
  /// </summary>
  class DbfFieldItem
  {
    public System.Object Value { get; set; }

    public DbfHeaderItem Type { get; set; }
  }

  /// <summary>
  /// Строка
  /// </summary>
  class DbfRowItem
  {
    public List<DbfFieldItem> Fields
    {
      get { return _fields; }
      set { _fields = value; }
    }

    private List<DbfFieldItem> _fields = new List<DbfFieldItem>();
  }

  /// <summary>
  /// Тип-описание поля
  /// </summary>
  class DbfHeaderItem
  {
    /// <param name="fieldType"></param>
    /// <param name="fieldName"></param>
    /// <param name="fieldLength"></param>
    /// <param name="fieldDecimalPlace"></param>
    public DbfHeaderItem(DbfFieldType fieldType, string fieldName, byte fieldLength, byte fieldDecimalPlace)
    {
      FieldType = fieldType;
      FieldName = fieldName;
      FieldLength = fieldLength;
      FieldDecimalPlace = fieldDecimalPlace;
    }

    public DbfFieldType FieldType { get; set; }

    public string FieldName { get; set; }

    public byte FieldLength { get; set; }

    public byte FieldDecimalPlace { get; set; }
  }
}
