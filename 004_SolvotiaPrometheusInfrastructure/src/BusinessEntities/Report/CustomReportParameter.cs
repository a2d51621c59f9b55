namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Report
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Windows.Forms;

    /// <summary>
    /// Параметры печатных форм
    /// </summary>
	[Serializable]
	public class CustomReportParameter : BusinessObject
	{
        /// <summary>
        /// These labels must match the options written in the executor parameter name.
        /// </summary>
        public static string jurist_handbookRecordId_executor1 = "приставам";
        public static string jurist_handbookRecordId_executor2 = "работодателю";
        public static string jurist_handbookRecordId_executor3 = "ПФР";

        

        /// <summary>
        /// Тип параметра
        /// </summary>
        public string TypeID { get; set; }
        /// <summary>
        /// ИД отчета
        /// </summary>
        public int ReportID { get; set; }
        /// <summary>
        /// Порядок вывода параметра
        /// </summary>
        public int ParameterOrder { get; set; }
        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        public string ParameterDefault { get; set; }
        /// <summary>
        /// Наименование параметра
        /// </summary>
        public string ParameterName { get; set; }
        /// <summary>
        /// Текущее значение параметра
        /// </summary>
        public string ComtrolValue { get; set; }
        /// <summary>
        /// Название контрола
        /// </summary>
        public string ControlName { get; set; }

        /// <summary>
        /// Doubles every single quote so the value cannot close the literal, then adds a
        /// PostgreSQL-style cast to TypeID, or to TEXT for REGIONCODEAUTOFILL. Example: O'Neil with
        /// TypeID TEXT gives 'O''Neil'::TEXT. A null ComtrolValue formats as an empty literal,
        /// ''::DATE for a DATE parameter.
        /// </summary>
        public string ComtrolValue4Sql { get { return string.Format("'{0}'::{1}", ComtrolValue == null ? null : ComtrolValue.Replace("'", "''"), TypeIsHeatRegion ? "TEXT" : TypeID); } }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="id">Идентификатор параметра</param>
		public CustomReportParameter(long id) : base(id)
		{
			TypeID = string.Empty;
			ReportID = 0;
			ParameterOrder = 0;
			ParameterDefault = string.Empty;
			ParameterName = string.Empty;
		}

        /// <summary>
        /// конструктор по умолчанию
        /// </summary>
        public CustomReportParameter() : this(-1)
        { ;}
		/// <summary>
		/// Формирование объекта реестра из DataReader
		/// </summary>
		public static CustomReportParameter GetObjFromDataReader(IDataReader dr)
		{
			var res = new CustomReportParameter();
			for (int i = 0; i < dr.FieldCount; i++)
			{
				switch (dr.GetName(i))
				{
					// A NULL id becomes 0, not the -1 set by the default constructor.
					case "parameter_id":
						// Unboxing needs exact column types: bigint for parameter_id and int for
						// report_id and parameter_order. Any other type throws
						// InvalidCastException. Unknown columns are ignored, and missing ones keep
						// the constructor defaults.
						res.Id = dr[i] == DBNull.Value ? 0 : ((long)dr[i]);
						break;
					case "type_id":
						res.TypeID = dr[i] == DBNull.Value ? string.Empty : ((string)dr[i]);
                        break;
                    case "report_id":
                        res.ReportID = dr[i] == DBNull.Value ? 0 : (int)dr[i];
                        break;
                    case "parameter_order":
                        res.ParameterOrder = dr[i] == DBNull.Value ? 0 : (int)dr[i];
                        break;
                    case "parameter_default":
                        res.ParameterDefault = dr[i] == DBNull.Value ? string.Empty : (string)dr[i];
                        break;
					case "parameter_name":
						res.ParameterName = dr[i] == DBNull.Value ? string.Empty : (string)dr[i];
						break;
				}
			}
			return res;
        }
        /// <summary>
        /// Контрол для выбора эвристического региона
        /// </summary>
        public bool TypeIsHeatRegion
        {
            get { return TypeID == "REGIONCODEAUTOFILL"; }
        }
        /// <summary>
        /// Контрол для ввода числа
        /// </summary>
        public bool TypeIsNumeric
        {
            get { return TypeID == "NUMERIC"; }
        }
        /// <summary>
        /// Контрол для выбора даты(dateTimePicker)
        /// </summary>
        public bool TypeIsDate
        {
            get { return TypeID == "DATE"; }
        }
        /// <summary>
        /// Контрол для выбора типа текст(comboboxlist)
        /// </summary>
        public bool TypeIsBool
        {
            get { return TypeID == "BOOL"; }
        }
        /// <summary>
        /// Контрол для выбора статуса лицевого счета
        /// </summary>
        public bool TypeIsAccountStatus
        {
            // Matches the exact parameter name, so renaming the row in the database changes the
            // control.
            get { return TypeID == "TEXT" && ParameterName == "Состояние лс"; }
        }
        /// <summary>
        /// Контрол для выбора типа текст(comboboxlist)
        /// </summary>
        public bool TypeIsText
        {
            // Also true for account status, physical-person filter and executor parameters. Test
            // those narrower checks first.
            get { return TypeID == "TEXT"; }
        }
        /// <summary>
        /// Контрол для выбора типа текст(Учет физ.лиц)
        /// </summary>
        public bool TypeIsPhysicalFilter
        {
            get
            {
                return this.TypeID == "TEXT" && this.ParameterName == "Учет физ. лиц.";
            }
        }
        /// <summary>
        /// Контрол для выбора месяца(dateTimePicker)
        /// </summary>
        public bool TypeIsMonth
        {
            get
            {
                // Every month parameter is also a date parameter. Check this before TypeIsDate.
                // Any DATE name containing "месяц", in any letter case, matches.
                return TypeID == "DATE" && ParameterName.ToLower().Contains("месяц");
            }
        }
        /// <summary>
        /// Задаем значения месяца для контрола
        /// </summary>
        /// <param name="dt"></param>
        public void SetDateControl(DateTimePicker dt)
        {
            if (TypeIsMonth)
            {
                dt.CustomFormat = "MMMM yyyy";
                // Pins the value to the first day so only month and year carry meaning.
                dt.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                
            }
            else
            {
                dt.Value = DateTime.Now;
                dt.CustomFormat = "";
            }
            // Remembers which picker holds this parameter's value.
            ControlName = dt.Name;
        }

        public bool TypeIsIntJuristExecutor
        {
            get
            {
                return TypeID == "TEXT" && ParameterName == "Кому направлено на исполнение: 1-приставам, 2-работодателю, 3-ПФР";
            }
        }
        public bool TypeIsInt
        {
            get
            {
                return TypeID == "INT";
            }
        }
        
        public static int GetIntJuristHandbookRecordIdExecutor(string val)
        {
            // Anything other than the first two labels maps to 3, including null, an empty string
            // and unknown text.
            return val == jurist_handbookRecordId_executor1 ? 1 : (val == jurist_handbookRecordId_executor2 ? 2 : 3);
        }
        #region Overrides of ValueObject

        /// <summary>
        /// Проверяет ValueObject на идентичность указанному объекту
        /// </summary>
        public override bool Equals(object obj)
        {
            // Delegates to the == operator, so Equals and == always agree.
            return obj is CustomReportParameter && this == (CustomReportParameter)obj;
        }

        /// <summary>
        /// Возвращает хеш-код для данного типа.
        /// </summary>
        public override int GetHashCode()
        {
            // Mixes in the fields that == compares. It throws if TypeID or ParameterName is null.
            // The constructor and the reader use empty strings instead of null.
            var hashCode = base.GetHashCode();
            hashCode = (hashCode * 397) ^ TypeID.GetHashCode();
            hashCode = (hashCode * 397) ^ ReportID.GetHashCode();
            hashCode = (hashCode * 397) ^ ParameterName.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Представление объекта в виде строки
        /// </summary>
        public override string ToString()
        {
            return ParameterName;
        }

        /// <summary>
        /// Возвращает значение, указывающее, равны ли два объекта <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true, если объекты равны; иначе — false.
        /// </returns>
        /// <param name="obj1">Первый объект.</param><param name="obj2">Второй объект.</param>
        public static bool operator ==(CustomReportParameter obj1, CustomReportParameter obj2)
        {
            // The base comparison must pass first. Only then are the report, name and type
            // compared.
            var res = ((BusinessObject)obj1) == obj2;
            if (!res)
                return false;
            // When obj1 is null and the base comparison accepted the pair, the result is true
            // without reading any fields.
            if ((object)obj1 == null)
                return true;
            return obj1.ReportID == obj2.ReportID &&
                   obj1.ParameterName == obj2.ParameterName &&
                   obj1.TypeID == obj2.TypeID;
        }

        /// <summary>
        /// Возвращает значение, указывающее, не равны ли два объекта <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true, если объекты не равны; иначе — false.
        /// </returns>
        /// <param name="obj1">Первый объект.</param><param name="obj2">Второй объект.</param>
        [DebuggerStepThrough]
        public static bool operator !=(CustomReportParameter obj1, CustomReportParameter obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
