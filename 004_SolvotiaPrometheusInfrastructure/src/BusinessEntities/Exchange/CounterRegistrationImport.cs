/*
 * Carries one row of a counter-reading import. It holds the raw text of each source column, the
 * parsed reading value and date, and the account, counter and counter registration the row
 * resolves to. The string constants serve as format-independent keys, and the three static mapping
 * methods translate those keys into the header texts of specific file layouts.
 * GetObjFromDataReader rebuilds a row from a data reader and hands the related entities to their
 * own readers. Clone goes through the copy constructor, and equality and hashing rest on the
 * BusinessObject comparison plus Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange
{
    public class CounterRegistrationImport : VersionedBusinessObject
    {
        /// <summary>
        /// Keys for the column mappings below. Each mapping method uses a subset of them, and the
        /// same key can map to different header texts in different formats; FullNumberColumn, for
        /// example, gets three different headers.
        /// </summary>
        public const string DataBaseNameColumn = "DataBaseNameColumn";
        public const string OrdinalNumberColumn = "OrdinalNumberColumn";
        public const string PlaceColumn = "PlaceColumn";
        public const string AddressColumn = "AddressColumn";
        public const string TpColumn = "TpColumn";
        public const string FullNameColumn = "FullNameColumn";
        public const string FullNumberColumn = "FullNumberColumn";
        /// <summary>
        /// AccountId and Result have no Column suffix but serve as mapping keys in the same way, in
        /// SiteFormatColumns.
        /// </summary>
        public const string AccountId = "AccountId";
        public const string Result = "Result";
        public const string CounterIdColumn = "CounterIdColumn";
        public const string OrganizationColumn = "OrganizationColumn";
        public const string KtColumn = "KtColumn";
        public const string RateColumn = "RateColumn";
        public const string ValueColumn = "ValueColumn";
        public const string KtValueColumn = "KtValueColumn";
        public const string DateColumn = "DateColumn";
        public const string CounterNumberColumn = "CounterNumberColumn";
        public const string CounterTypeColumn = "CounterTypeColumn";
        public const string RegisteredCountColumn = "RegisteredCountColumn";
        public const string NoteColumn = "NoteColumn";
        public const string DdmAColumn = "DdmAColumn";
        public const string DdmBColumn = "DdmBColumn";
        public const string DdmCColumn = "DdmCColumn";
        public const string DdmConditionColumn = "DdmConditionColumn";

        /// <summary>
        /// Raw values as read from the import file, kept as text; only ImportValue and ImportDate
        /// are held in parsed form.
        /// </summary>
        public string ImportDataBaseName;
        public string ImportOrdinalNumber;
        public string ImportPlace;
        public string ImportAddress;
        public string ImportTp;
        public string ImportFullName;
        public string ImportFullNumber;
        public string ImportCounterId;
        public string ImportOrganization;
        public string ImportKt;
        public string ImportRate;
        public decimal ImportValue;
        public string ImportKtValue;
        public DateTime ImportDate;
        public string ImportCounterNumber;
        public string ImportCounterType;
        public string ImportRegisteredCount;
        public string ImportNote;
        public string ImportDdmA;
        public string ImportDdmB;
        public string ImportDdmC;
        public string ImportDdmCondition;
        public int ImportFormatColumnCount;
        public string FileName;

        /// <summary>
        /// The entities this row resolves to. The id constructor fills them with new empty
        /// instances, so they are non-null on a fresh object.
        /// </summary>
        public AccountFullNumber AccountFullNumber;
        public FlatCounter Counter;
        public CounterRegistration CounterRegistration;

        /// <summary>
        /// Chains to the id constructor with -1, so both constructors initialize every field the
        /// same way.
        /// </summary>
        public CounterRegistrationImport() 
            : this(-1)
        {}

		/// <summary>
		/// Sets every text field to empty and ImportValue to 0, so an unread text field never holds
		/// null.
		/// </summary>
		public CounterRegistrationImport(long id) 
            :base(id)
		{
		    ImportDataBaseName = string.Empty;
		    ImportOrdinalNumber = string.Empty;
		    ImportPlace = string.Empty;
		    ImportAddress = string.Empty;
            ImportTp = string.Empty;
            ImportFullName = string.Empty;
		    ImportFullNumber = string.Empty;
		    ImportCounterId = string.Empty;
            ImportOrganization = string.Empty;
		    ImportKt = string.Empty;
		    ImportRate = string.Empty;
		    ImportValue = 0;
		    ImportKtValue = string.Empty;
		    // ImportDate starts at Constants.Base.DatePeriodMin rather than the DateTime default;
		    // a reader row with import_date overwrites it.
		    ImportDate = Constants.Base.DatePeriodMin;
            ImportCounterType = string.Empty;
            ImportCounterNumber = string.Empty;
            ImportRegisteredCount = string.Empty;
		    ImportNote = string.Empty;
		    ImportDdmA = string.Empty;
		    ImportDdmB = string.Empty;
		    ImportDdmC = string.Empty;
		    ImportDdmCondition = string.Empty;
		    ImportFormatColumnCount = 0;
		    FileName = string.Empty;

            AccountFullNumber = new AccountFullNumber();
		    Counter = new FlatCounter();
		    CounterRegistration = new CounterRegistration();
        }

        /// <summary>
        /// Copies every field, but AccountFullNumber, Counter and CounterRegistration are copied as
        /// references, so a copy shares those three objects with its source.
        /// </summary>
        public CounterRegistrationImport(CounterRegistrationImport obj)
            :base(obj)
        {
            ImportDataBaseName = obj.ImportDataBaseName;
            ImportOrdinalNumber = obj.ImportOrdinalNumber;
            ImportPlace = obj.ImportPlace;
            ImportAddress = obj.ImportAddress;
            ImportTp = obj.ImportTp;
            ImportFullName = obj.ImportFullName;
            ImportFullNumber = obj.ImportFullNumber;
            ImportCounterId = obj.ImportCounterId;
            ImportOrganization = obj.ImportOrganization;
            ImportKt = obj.ImportKt;
            ImportRate = obj.ImportRate;
            ImportValue = obj.ImportValue;
            ImportKtValue = obj.ImportKtValue;
            ImportDate = obj.ImportDate;
            ImportCounterType = obj.ImportCounterType;
            ImportCounterNumber = obj.ImportCounterNumber;
            ImportRegisteredCount = obj.ImportRegisteredCount;
            ImportNote = obj.ImportNote;
            ImportDdmA = obj.ImportDdmA;
            ImportDdmB = obj.ImportDdmB;
            ImportDdmC = obj.ImportDdmC;
            ImportDdmCondition = obj.ImportDdmCondition;
            ImportFormatColumnCount = obj.ImportFormatColumnCount;
            FileName = obj.FileName;

            AccountFullNumber = obj.AccountFullNumber;
            Counter = obj.Counter;
            CounterRegistration = obj.CounterRegistration;
		}

        /// <summary>
        /// Matches columns by name, in any order, and the default branch skips unknown ones. No
        /// column checks for DBNull, so a NULL in any mapped column makes its direct cast throw
        /// InvalidCastException.
        /// </summary>
        public static CounterRegistrationImport GetObjFromDataReader(IDataReader dr) 
		{
            CounterRegistrationImport result = new CounterRegistrationImport();

			for(int i = 0; i < dr.FieldCount; i++)
			{
				switch(dr.GetName(i)) 
				{
                    // The id needs a boxed long; a column of another integer type fails the unbox
                    // even when its value fits.
                    case "counter_registration_import_id": result.Id = (long)dr[i]; break;
                    case "import_database_name": result.ImportDataBaseName = (string) dr[i]; break;
                    case "import_ordinal_number": result.ImportOrdinalNumber = (string) dr[i]; break;
                    case "import_place": result.ImportPlace = (string) dr[i]; break;
                    case "import_address": result.ImportAddress = (string) dr[i]; break;
                    case "import_tp": result.ImportTp = (string) dr[i]; break;
                    case "import_fullname": result.ImportFullName = (string) dr[i]; break;
                    case "import_fullnumber": result.ImportFullNumber = (string) dr[i]; break;
                    case "import_counter_id": result.ImportCounterId = (string) dr[i]; break;
                    case "import_organization": result.ImportOrganization = (string) dr[i]; break;
                    case "import_kt": result.ImportKt = (string) dr[i]; break;
                    case "import_rate": result.ImportRate = (string) dr[i]; break;
                    // import_value must be a boxed decimal; a double or string column fails the
                    // unbox even when its value is numeric.
                    case "import_value": result.ImportValue = (decimal) dr[i]; break;
                    case "import_kt_value": result.ImportKtValue = (string) dr[i]; break;
                    case "import_date": result.ImportDate = (DateTime)dr[i]; break; 
                    case "import_counter_number": result.ImportCounterNumber = (string) dr[i]; break;
                    case "import_counter_type": result.ImportCounterType = (string) dr[i]; break;
                    case "import_registered_count": result.ImportRegisteredCount = (string) dr[i]; break;
                    case "import_note": result.ImportNote = (string) dr[i]; break;
                    case "import_ddma": result.ImportDdmA = (string) dr[i]; break;
                    case "import_ddmb": result.ImportDdmB = (string) dr[i]; break;
                    case "import_ddmc": result.ImportDdmC = (string) dr[i]; break;
                    case "import_ddm_condition": result.ImportDdmCondition = (string) dr[i]; break;
                    // Unboxing to int needs a boxed Int32, so a bigint column throws here even for
                    // small values.
                    case "import_format_column_count": result.ImportFormatColumnCount = (int) dr[i]; break;
                    case "file_name": result.FileName = (string) dr[i]; break;
                    // For these three columns the whole reader is passed on, not just the value.
                    // The related type reads the same current row and builds its own object, so an
                    // account, counter or registration is only built when its id column is
                    // present; otherwise the empty instance from the constructor remains.
                    case "accountid": result.AccountFullNumber = AccountFullNumber.GetObjFromDataReader(dr); break;
                    case "counterid": result.Counter = FlatCounter.GetObjFromDataReader(dr); break;
                    case "counterregistrationid": result.CounterRegistration = CounterRegistration.GetObjFromDataReader(dr); break;
                    case "version": result.Version = (DateTime)dr[i]; break;
                    default: break;
				}

			}

            return result;
		}


        /// <summary> Выдает маппинг информационных колонок файлов по снятию показаний счётчиков по файлам аскуе </summary>
        public static Dictionary<string, string> AskueLongFormatColumns()
        {
            // Returns a new dictionary on each call, so callers may change it without affecting
            // later calls. It maps 20 keys to header texts; DataBaseNameColumn, CounterIdColumn,
            // AccountId and Result are not among them.
            return new Dictionary<string, string>
                                              {
                                                  {CounterRegistrationImport.OrdinalNumberColumn, "№"},
                                                  {CounterRegistrationImport.PlaceColumn, "Населённый пункт"},
                                                  {CounterRegistrationImport.AddressColumn, "Адрес"},
                                                  {CounterRegistrationImport.TpColumn, "ТП"},
                                                  {CounterRegistrationImport.FullNameColumn, "ФИО"},
                                                  {CounterRegistrationImport.FullNumberColumn, "Лицевой счёт"},
                                                  {CounterRegistrationImport.OrganizationColumn, "Организация"},
                                                  {CounterRegistrationImport.KtColumn, "КТ"},
                                                  {CounterRegistrationImport.RateColumn, "Тариф"},
                                                  {CounterRegistrationImport.ValueColumn, "Показания"},
                                                  {CounterRegistrationImport.KtValueColumn, "Показания * КТ"},
                                                  {CounterRegistrationImport.DateColumn, "Дата, время"},
                                                  {CounterRegistrationImport.CounterNumberColumn, "№ счётчика"},
                                                  {CounterRegistrationImport.CounterTypeColumn, "Тип счётчика"},
                                                  {CounterRegistrationImport.RegisteredCountColumn, "Проживает человек"},
                                                  {CounterRegistrationImport.NoteColumn, "Примечания"},
                                                  {CounterRegistrationImport.DdmAColumn, "ДДМ фаза A"},
                                                  {CounterRegistrationImport.DdmBColumn, "ДДМ фаза B"},
                                                  {CounterRegistrationImport.DdmCColumn, "ДДМ фаза C"},
                                                  {CounterRegistrationImport.DdmConditionColumn, "Состояние ДДМ РиМ 624"}
                                              };
        }

        /// <summary>
        /// Maps eight keys to the header texts of a second layout, again as a fresh dictionary per
        /// call. It uses the same keys as the long format, but the headers differ for the counter
        /// number, date, account number, full name and note.
        /// </summary>
        public static Dictionary<string, string> AskueAmguFormatColumns()
        {
            return new Dictionary<string, string>
                 {
                     {AddressColumn, "Адрес"},
                     {CounterNumberColumn, "Счётчик"},
                     {DateColumn, "Дата"},
                     {RateColumn, "Тариф"},
                     {ValueColumn, "Показания"},
                     {FullNumberColumn, "Л/сч"},
                     {FullNameColumn, "Абонент"},
                     {NoteColumn, "не все"}
                 };
        }

        /// <summary>
        /// Maps six keys. Three of them, AccountId, CounterIdColumn and Result, appear only in this
        /// mapping.
        /// </summary>
        public static Dictionary<string, string> SiteFormatColumns()
        {
            return new Dictionary<string, string>
                                              {
                                                  {CounterRegistrationImport.FullNumberColumn, "Лицевой счет"},
                                                  {CounterRegistrationImport.AccountId, "Id лицевого" },
                                                  {CounterRegistrationImport.CounterIdColumn, "Id cчетчика"},
                                                  {CounterRegistrationImport.DateColumn, "Дата"},
                                                  {CounterRegistrationImport.ValueColumn, "Показание"},
                                                  {CounterRegistrationImport.Result, "Результат"}
                                              };
        }

        #region IClonable Members

        /// <summary>
        /// Goes through the copy constructor, so the clone shares the account, counter and
        /// registration objects with the source.
        /// </summary>
        public override object Clone() 
		{
            return new CounterRegistrationImport(this);
		}
		#endregion

		#region Object Members

		/// <summary>
		/// The type check runs first, so a null or an object of another type gives false before the
		/// operator is reached.
		/// </summary>
		public override bool Equals(object obj)
		{
            return (obj is CounterRegistrationImport) && (this == (CounterRegistrationImport)obj);
		}

        /// <summary>
        /// Mixes the base hash with Id. With base hash b and Id 7 the result is (b*397) ^ 7, since
        /// a long of 7 hashes to 7.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            hashCode = (hashCode*397) ^ Id.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Equal only when the BusinessObject comparison holds and the Ids match. If the base
        /// comparison holds with obj1 null, the result is true without reading obj2. None of the
        /// import fields or related objects take part.
        /// </summary>
        public static bool operator ==(CounterRegistrationImport obj1, CounterRegistrationImport obj2)
        {
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
                return (object)obj1 == null || obj1.Id == obj2.Id;

            return false;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(CounterRegistrationImport obj1, CounterRegistrationImport obj2)
        {
            return !(obj1 == obj2);
        }

		#endregion
	}
}
