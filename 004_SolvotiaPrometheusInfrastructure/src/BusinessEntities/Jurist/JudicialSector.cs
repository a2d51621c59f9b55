namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Объект хранения данных о судебном участке
    /// </summary>
    public class JudicialSector
    {
        #region Члены доступа внутренним данным

        /// <summary>
        /// Идентификатор судебного участка
        /// </summary>
        public long js_id { get; set; }

        /// <summary>
        /// Название судебного участка
        /// </summary>
        public string js_description { get; set; }

        /// <summary>
        /// Почтовый адрес
        /// </summary>
        public string js_postal_address { get; set; }

        public string js_sity { get; set; }

        public string js_appeal { get; set; }

        public string js_receipt { get; set; }        

        public string js_phone { get; set; }

        private JudicialSectorType _judicialSectorType;
        private Judge _judge;

        /// <summary>
        /// Судья, назначенный на судебный участок.
        /// </summary>
        public Judge judge
        {
            // Setting the judge also sets js_judge_id, to -1 for null or to judge_id otherwise.
            // The id has no setter of its own.
            get { return _judge; }
            set 
            { 
                _judge = value;
                if (_judge == null)
                    _js_judge_id = -1;
                else
                    _js_judge_id = _judge.judge_id;
            }
        }

        /// <summary>
        /// Тип судебного участка.
        /// </summary>
        public JudicialSectorType judicialSectorType
        {
            get { return _judicialSectorType; }
            set 
            { 
                // Setting the type also sets js_type_id, to -1 for null or to jst_id otherwise.
                _judicialSectorType = value;
                if (_judicialSectorType == null)
                    _js_type_id = -1;
                else
                    _js_type_id = _judicialSectorType.jst_id;
            }
        }

        /// <summary>
        /// Stays -1 until a non-null type is assigned.
        /// </summary>
        private long _js_type_id = -1;

        /// <summary>
        /// Идентификатор типа судебного участка.
        /// </summary>
        public long js_type_id
        {
            get { return _js_type_id; }
        }

        /// <summary>
        /// Stays -1 until a non-null judge is assigned.
        /// </summary>
        private long _js_judge_id = -1;

        /// <summary>
        /// Идентификатор назначенного судьи.
        /// </summary>
        public long js_judge_id
        {
            get { return _js_judge_id; }
        }

        /// <summary>
        /// Номер кабинета судебного участка.
        /// </summary>
        public string js_office_room { get; set; }

        /// <summary>
        /// Электронная почта судебного участка.
        /// </summary>
        public string js_email { get; set; }

        /// <summary>
        /// Должность, подписывающая иски
        /// </summary>
        public string js_statement_signer { get; set; }
        /// <summary>
        /// Должность, подписывающая судебный приказ
        /// </summary>
        public string js_debt_signer { get; set; }

        /// <summary>
        /// Еще не сохраненная запись.
        /// </summary>
        public bool is_new
        {
            // An id of -1 marks an unsaved record, and the default constructor produces exactly
            // that.
            get { return this.js_id == -1; }
        }

        #endregion


        #region Методы

        /// <summary>
        /// Сравнивает объекты судебного участка.
        /// </summary>
        /// <param name="obj">Объект для сравнения.</param>
        /// <result>Равны ли объекты.</result>
        public override bool Equals(object obj)
        {
            // The judge and the type are compared only by their captured ids, not by their
            // objects. Every string field must match exactly, and comparison is case-sensitive.
            return ((obj is JudicialSector) &&
                (this.js_id == (obj as JudicialSector).js_id) &&
                (this.js_description == (obj as JudicialSector).js_description) &&
                (this.js_postal_address == (obj as JudicialSector).js_postal_address) &&
                (this.js_appeal == (obj as JudicialSector).js_appeal) &&
                (this.js_judge_id == (obj as JudicialSector).js_judge_id) &&
                (this.js_type_id == (obj as JudicialSector).js_type_id) &&
                (this.js_office_room == (obj as JudicialSector).js_office_room) &&
                (this.js_email == (obj as JudicialSector).js_email) &&
                (this.js_statement_signer == (obj as JudicialSector).js_statement_signer) &&
                (this.js_debt_signer == (obj as JudicialSector).js_debt_signer) &&
                (this.js_sity == (obj as JudicialSector).js_sity) &&
                (this.js_receipt == (obj as JudicialSector).js_receipt) &&
                (this.js_phone == (obj as JudicialSector).js_phone));
        }

        /// <summary>
        /// Считает хэш-код объекта.
        /// </summary>
         /// <result>Хэш-код объекта.</result>
       public override int GetHashCode()
        {
            int result = 0;
            result = (result * 397) ^ this.js_id.GetHashCode();
            // A null string field contributes 0 to the hash.
            result = (result * 397) ^ (this.js_description != null ? this.js_description.GetHashCode() : 0);
            result = (result * 397) ^ (this.js_postal_address != null ? this.js_postal_address.GetHashCode() : 0);
            result = (result * 397) ^ (this.js_appeal != null ? this.js_appeal.GetHashCode() : 0);
            // The judge and the type enter the hash through their ids, as in Equals.
            result = (result * 397) ^ this.js_judge_id.GetHashCode();
            result = (result * 397) ^ this.js_type_id.GetHashCode();
            result = (result * 397) ^ (this.js_office_room != null ? this.js_office_room.GetHashCode() : 0);
            result = (result * 397) ^ (this.js_email != null ? this.js_email.GetHashCode() : 0);
            result = (result * 397) ^ (this.js_statement_signer != null ? this.js_statement_signer.GetHashCode() : 0);
            result = (result * 397) ^ (this.js_debt_signer != null ? this.js_debt_signer.GetHashCode() : 0);
            result = (result * 397) ^ (this.js_sity != null ? this.js_sity.GetHashCode() : 0);
            result = (result * 397) ^ (this.js_phone != null ? this.js_phone.GetHashCode() : 0);
            result = (result * 397) ^ (this.js_receipt != null ? this.js_receipt.GetHashCode() : 0);
            return result;
        }

        /// <summary>
        /// Переопределяет стандартный метод преобразования в строку.
        /// </summary>
        /// <returns>Строковое представление объекта.</returns>
        public override string ToString()
        {
            // The two leading spaces are part of the displayed text.
            return string.Format("  {0}", this.js_description);
        }

        #endregion


        #region Конструкторы

        /// <summary>
        /// Конструктор класса по умолчанию.
        /// </summary>
        public JudicialSector()
            : this(-1)
        {
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="id">Идентификатор объекта.</param>
        public JudicialSector(long id)
        {
            // All string fields start empty so the hash code does not hit a null. The judge and
            // the type stay null, and their ids stay -1.
            this.js_id = id;
            this.js_description = string.Empty;
            this.js_postal_address = string.Empty;
            this.js_appeal = string.Empty;
            this.js_office_room = string.Empty;
            this.js_email = string.Empty;
            this.js_sity = string.Empty;
            this.js_statement_signer = string.Empty;
            this.js_debt_signer = string.Empty;
            this.js_phone = string.Empty;
            this.js_receipt = string.Empty;
        }

        #endregion

    }
}
