/*
 * Defines two entities for extra account parameters. AccountAdditionalParameter describes a
 * parameter: its name, description, document type, linked service and counter flag.
 * AccountAdditionalValue holds one value of such a parameter for an account over a period, with
 * its string value, note and document period. Each class has a GetObjFromDataReader that walks the
 * current row of an IDataReader column by column. It fills only the properties whose column names
 * it recognises and leaves constructor defaults for the rest. The value object refers to its
 * parameter by Id only, so the parameter's other fields stay at their defaults when read this way.
 */
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common {
    /// <summary>
    /// Значение дополнительного параметра счёта. Значение не конкретизировано. Имеет абстрактный характер и может представлять собой все что угодно.
    /// </summary>
    public class AccountAdditionalValue : VersionedBusinessObject {
        public AccountAdditionalParameter AccountAdditionalParameter { get; set; }

        public AccountFullNumber AccountFullNumber { get; set; }

        /// <summary>
        /// Дельта значения параметра начислений применительно к таблице document_period . доабивка к полю document_date 
        /// </summary>
        public System.DateTime PeriodStartDate { get; set; }

        /// <summary>
        /// Дельта значения параметра начислений применительно к таблице document_period . доабивка к полю repeal_date
        /// </summary>
        public System.DateTime PeriodEndDate { get; set; }

        /// <summary>
        /// Примечание
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// приведенное к строковому типу
        /// </summary>
        public string Value { get; set; }

        private DocumentPeriod _documentPeriod;

        public DocumentPeriod DocumentPeriod {
            get { return _documentPeriod; }
            // A null assignment is replaced by new DocumentPeriod(1), so DocumentPeriod never
            // reads as null once the constructor has run.
            set { _documentPeriod = value ?? new DocumentPeriod( 1 ); }
        }

        public AccountAdditionalValue()
            : this( -1 ) {
        }

        /// <summary>
        /// Every reference property starts as an empty object and both period dates start at the
        /// current time. A freshly built value therefore has no null members.
        /// </summary>
        public AccountAdditionalValue( long id )
            : base( id ) {
            AccountAdditionalParameter = new AccountAdditionalParameter();
            AccountFullNumber = new AccountFullNumber();
            PeriodStartDate = System.DateTime.Now;
            PeriodEndDate = System.DateTime.Now;
            Note = string.Empty;
            Value = string.Empty;
            DocumentPeriod = new DocumentPeriod();
        }

        /// <summary>
        /// Column names are matched case-sensitively and unknown columns are ignored. Each cast
        /// unboxes the column value as it is, so a DBNull or a value of another numeric type (say
        /// an int in account_additional_value_id) throws InvalidCastException.
        /// </summary>
        public static AccountAdditionalValue GetObjFromDataReader( IDataReader dr ) {
            var entity_ = new AccountAdditionalValue();

            for( int i = 0 ; i < dr.FieldCount ; i++ ) {
                string name = dr.GetName( i );
                switch ( name )
                {
                    case "account_additional_value_id":
                        entity_.Id = (long)dr[i];
                        break;
                    case "account_additional_parameter_id":
                        // Only the Id is taken here, so the parameter's name, description, service
                        // and flags keep their defaults.
                        entity_.AccountAdditionalParameter = new AccountAdditionalParameter((long)dr[i]);
                        break;
                    case "accountid":
                        // The whole reader is passed rather than column i, so the nested reader
                        // picks its own columns from the same current row.
                        entity_.AccountFullNumber = AccountFullNumber.GetObjFromDataReader(dr);
                        break;
                    case "periodstartdate":
                        entity_.PeriodStartDate = (System.DateTime)dr[i];
                        break;
                    case "periodenddate":
                        entity_.PeriodEndDate = (System.DateTime)dr[i];
                        break;
                    case "note":
                        entity_.Note = (string)dr[i];
                        break;
                    case "value":
                        entity_.Value = (string)dr[i];
                        break;
                    case "document_period_id":
                        // Same pattern as accountid: the document period is built from the whole
                        // current row, not just this column.
                        entity_.DocumentPeriod = DocumentPeriod.GetObjFromDataReader(dr);
                        break;
                    case "version":
                        entity_.Version = (System.DateTime)dr[i];
                        break;
                }
            }
            return entity_;
        }

        public override string ToString() {
            return $"{""}";
        }
    }

    public class AccountAdditionalParameter: BusinessObject {
        /// <summary>
        /// Полное имя
        /// </summary>
        public string NameFull { get; set; }

        /// <summary>
        /// Описание
        /// </summary>
        public string Description { get; set; }

        public DocumentType DocumentType { get; set; }

        /// <summary>
        /// Ссылка на тип услуги, по колторо подразумевается параметр. Например, процент льготы "Горячая Вода".
        /// </summary>
        public Service Service { get; set; }

        public bool IsForCounter { get; set; }

        public AccountAdditionalParameter()
            : this( -1 ) {
        }

        public AccountAdditionalParameter( long id )
            : base( id ) {
            NameFull = string.Empty;
            Description = string.Empty;
            DocumentType = new DocumentType();
            Service = new Service();
            IsForCounter = false;
        }

        /// <summary>
        /// Uses the same column-driven fill as AccountAdditionalValue.GetObjFromDataReader. Here
        /// serviceId is the only column checked for DBNull, which yields a Service with Id -1
        /// instead of throwing.
        /// </summary>
        public static AccountAdditionalParameter GetObjFromDataReader( IDataReader dr ) {
            var entity_ = new AccountAdditionalParameter();

            for( int i = 0 ; i < dr.FieldCount ; i++ ) {
                string name = dr.GetName( i );
                switch( name ) {
                    case "account_additional_parameter_id":
                        entity_.Id = (long)dr[ i ];
                        break;
                    case "namefull":
                        entity_.NameFull = (string)dr[ i ];
                        break;
                    case "description":
                        entity_.Description = (string)dr[ i ];
                        break;

                    // The string switch is case-sensitive, so the query must return this column
                    // spelled exactly serviceId.
                    case "serviceId":
                        entity_.Service = dr[i] == System.DBNull.Value ? new Service(-1) : new Service((long)dr[i]);
                        break;
                    case "is_for_counter":
                        entity_.IsForCounter = (bool)dr[ i ];
                        break;

                    case "document_type_id":
                        // Like the service and the parameter reference elsewhere, the document
                        // type is built from its Id alone.
                        entity_.DocumentType = new DocumentType((long)dr[ i ]);
                        break;
                }
            }
            return entity_;
        }

        public override string ToString() {
            return NameFull;
        }
    }
}
