/*
 * Holds one document template record: its id, type, file name and bytes, comment, dates and flags,
 * exposed only through getters. Every constructor ends in one private method that sets the fields;
 * the DataRow constructor first reads the columns into defaults and then calls that same method.
 * That method also decides Isvalid: true only for a positive id, a non-empty file name, non-empty
 * bytes and a type that ReportTemplateType.ItTypeValid accepts. LocalPathForTemplate writes the
 * bytes to disk on demand and keeps the resulting path.
 */
using System;
using System.Data;
using System.IO;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.ReportTemplate
{
    static public class ReportTemplateType
    {
        public const string PleaStatement = "PleaStatement";
        public const string BillAdvertising = "BillAdvertising";
        public const string Bill = "Bill";

        /// <summary>
        /// Only PleaStatement passes; BillAdvertising and Bill return false, so items of those
        /// types are never marked valid.
        /// </summary>
        public static bool ItTypeValid(string t)
        {
            if (t == ReportTemplateType.PleaStatement)
                return true;
            return false;
        }
    }



    /// <summary>
    /// Элемент справочника шаблонов документов
    /// </summary>
    [Serializable]
    public class ReportTemplateItem
    {
        /// <summary>
        /// id шаблона
        /// </summary>
        private Int64 _reporttemplateid{ get; set; }
        /// <summary>
        /// Public properties have getters only; values are set once through
        /// PleaReportTemplateCreate, apart from the cached path below.
        /// </summary>
        public Int64 ReportTemplateId
        {
            get
            {
                return _reporttemplateid;
            }
        }

        /// <summary>
        /// имя файла шаблона
        /// </summary>
        private string _fileName { get; set; }
        public string FileName
        {
            get
            {
                return _fileName;
            }
        }

        /// <summary>
        /// Значение битового шаблона
        /// </summary>
        private Byte[] _fileValue { get; set; }
        public Byte[] FileValue
        {
            get
            {
                return _fileValue;
            }
        }

        /// <summary>
        /// Тип шаблона
        /// </summary>
        private string _templateType { get; set; }
        public string TemplateType
        {
            get
            {
                return _templateType;
            }
        }

        /// <summary>
        /// Краткое название сведения о должнике
        /// </summary>
        private string _addressObject{ get; set; }
        public string AddressObject
        {
            get
            {
                return _addressObject;
            }
        }


        /// <summary>
        /// Признак активности шаблона 
        /// </summary>
        private Boolean _isActive { get; set; }
        public Boolean IsActive
        {
            get
            {
                return _isActive;
            }
        }

        /// <summary>
        /// Комментарий к шаблону
        /// </summary>
        private string _fileComment { get; set; }
        public string FileComment
        {
            get
            {
                return _fileComment;
            }
        }

        /// <summary>
        /// Дата создания
        /// </summary>
        private DateTime _createDate { get; set; }
        public DateTime CreateDate
        {
            get
            {
                return _createDate;
            }
        }

        /// <summary>
        /// Рабочая дата
        /// </summary>
        private DateTime _workDate { get; set; }
        public DateTime WorkDate
        {
            get
            {
                return _workDate;
            }
        }
        
        /// <summary>
        /// Действительность данных
        /// </summary>
        private Boolean _isValid { get; set; }
        /// <summary>
        /// Computed once when the item is built and not recomputed later.
        /// </summary>
        public Boolean Isvalid
        {
            get
            {
                return _isValid;
            }
        }

        /// <summary>
        /// Локальный путь к файлу шаблона
        /// </summary>
        private string _localPathTemplate { get; set; }
        public string LocalPathForTemplate
        {
            get{
                // File.Exists is false for an empty path, so the first read writes the file; later
                // reads reuse the stored path while the file exists and write it again if it has
                // gone.
                if (File.Exists(_localPathTemplate) == false)
                {
                    _localPathTemplate = string.Empty;
                    // With 10 bytes or fewer nothing is written and the path stays empty; the
                    // constructors that take no bytes pass an empty array and end up here.
                    if (FileValue.Length > 10)
                    {
                        // The relative path resolves two directories above the current working
                        // directory, and FileMode.Create overwrites any existing file with that
                        // name.
                        FileStream fs = new FileStream("..\\..\\" + FileName, FileMode.Create);
                        fs.Write(FileValue, 0, FileValue.Length);
                        fs.Close();
                        // fs.Name is the full path of the opened file, so the stored path is
                        // absolute even though a relative one was passed in.
                        _localPathTemplate = fs.Name;
                    }
                }
                return _localPathTemplate;
            }
        }
    
        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="templateType">тип шаблона</param>
        /// <param name="addressObject">краткое содержание сведения о должнике</param>
        public ReportTemplateItem(string templateType, string addressObject)
        {
            // Id 0, no bytes and inactive, so an item built this way is never valid.
            PleaReportTemplateCreate(0, templateType, addressObject, false, "", new Byte[0], "", DateTime.MinValue, DateTime.MinValue);
        }

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="templateType">тип шаблона</param>
        /// <param name="addressObject">краткое содержание сведения о должнике</param>
        /// <param name="workDate">рабочая дата</param>
        public ReportTemplateItem(string templateType, string addressObject, DateTime workDate)
        {
            PleaReportTemplateCreate(0, templateType, addressObject, false, "", new Byte[0], "", DateTime.MinValue, workDate);
        }

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="templateType"></param>
        /// <param name="addressObject"></param>
        /// <param name="fileName"></param>
        /// <param name="fileValue"></param>
        /// <param name="fileComment"></param>
        /// <param name="workDate"></param>
        public ReportTemplateItem(string templateType, string addressObject, string fileName, Byte[] fileValue, string fileComment, DateTime workDate)
        {
            // isActive is true here, but the id is still 0, so this item is never valid either.
            PleaReportTemplateCreate(0, templateType, addressObject, true, fileName, fileValue, fileComment, DateTime.MinValue, workDate);
        }

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="row">Строка результата фукции bat_reporttemplateget (результат запроса из таблицы bat_reporttemplate)</param>
        public ReportTemplateItem(DataRow row)
        {
            PleaReportTemplateCreate(row);
        }

        /// <summary>
        /// создание экземпляра класса ReportTemplateItem
        /// </summary>
        private void PleaReportTemplateCreate(Int64 reporttemplateid, string templateType, string addressObject, bool isActive, string fileName, Byte[] fileValue, string fileComment, DateTime createDate, DateTime workDate)
        {
            // Starting from an empty path makes LocalPathForTemplate write the file on its first
            // read.
            _localPathTemplate = string.Empty;

            _reporttemplateid = reporttemplateid;
            _templateType = templateType;
            _addressObject = addressObject;
            _isActive = isActive;
            _fileName = fileName;
            _fileValue = fileValue;
            _fileComment = fileComment;
            _templateType = templateType;
            _createDate = createDate;
            _workDate = workDate;

            // Example: id 5, file name a.docx, 2000 bytes and type PleaStatement give true; the
            // same values with type Bill give false.
            if ((reporttemplateid > 0)
                && (!string.IsNullOrEmpty(FileName))
                && (FileValue.Length > 0)
                && ReportTemplateType.ItTypeValid(templateType)
                )
                _isValid = true;
            else
                _isValid = false;
        }

        /// <summary>
        /// Создание экземпляра класса ReportTemplateItem
        /// </summary>
        /// <param name="row">строка таблицы bat_reporttemplate</param>
        private void PleaReportTemplateCreate(DataRow row)
        {
            // Defaults for every column that is not read before a failure.
            Int64 _reporttemplateid_ = 0;
            String _templateType_ = String.Empty;
            String _addressObject_ = String.Empty;
            Boolean _isActive_ = false;
            String _fileName_ = String.Empty;
            Byte[] _fileValue_ = new Byte[0];
            String _fileComment_ = String.Empty;
            DateTime _createDate_ = DateTime.MinValue;
            DateTime _workDate_ = DateTime.MinValue;
            try{
                // Columns are read in this order; a direct cast to Int64 needs the column to hold
                // a long, and any other type throws into the catch.
                _reporttemplateid_ = (Int64)row["reporttemplateid"];
                _templateType_ = row["templatetype"].ToString();
                _addressObject_ = row["addressobjectid"].ToString();
                _isActive_ = Convert.ToBoolean(row["isactive"]);
                _fileName_ = row["filename"].ToString();
                _fileValue_ = (Byte[])row["filevalue"];
                _fileComment_ = row["filecomment"].ToString();
                _createDate_ = Convert.ToDateTime(row["createdate"]);
                _workDate_ = Convert.ToDateTime(row["workdate"]);

            }catch(Exception){
                this._isValid = false;
            }
            // This runs whether or not the reading succeeded, so a bad row still yields an object;
            // if the id was never read it stays 0 and the item is invalid.
            PleaReportTemplateCreate(_reporttemplateid_, _templateType_, _addressObject_, _isActive_, _fileName_,_fileValue_, _fileComment_, _createDate_, _workDate_);
        }

    }
}
