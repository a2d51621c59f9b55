using System;
using System.Runtime.Serialization;
using ServiceStack;


namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Единичный счетчик для WEB-сервиса ввола показаний квартирных счетчиков
    /// </summary>
    [DataContract]
    public sealed class CounterRegistrationWeb
    {
        /// <summary>
        /// Лицевой счет
        /// </summary>
        [DataMember(Name = "account_full_number")]
        public string AccountFullNumber { get; set; }

        /// <summary>
        /// Код лицевой счет
        /// </summary>
        [DataMember(Name = "account_id")]
        public long AccountId { get; set; }
        
        /// <summary>
        /// Код регистрации показаний счетчика (задается на сервере)
        /// </summary>
        [DataMember(Name = "counter_registration_id")]
        public long CounterRegistrationId { get; set; }
        /// <summary>
        /// Код счетчика
        /// </summary>
        [DataMember(Name = "counter_id")]
        public long CounterId { get; set; }
        /// <summary>
        /// Введенное значение
        /// </summary>
        [DataMember(Name = "value")]
        public decimal Value { get; set; }
        /// <summary>
        /// Дата ввода
        /// </summary>
        [DataMember(Name = "date")]
        public DateTime Date { get; set; }
        /// <summary>
        /// Результат записи (задается сервером)
        /// </summary>
        [DataMember(Name = "result")]
        public string Result { get; set; }

        /// <summary>
        /// Static, so this scale factor is shared by every instance and thread. The detail string
        /// reports it as k.
        /// </summary>
        public static int k = 1000;

        public string GetDetails
        {
            get
            {
                // Value is sent scaled to an integer. For example 12.3456 with k=1000 gives
                // 12345.6, which Convert.ToInt64 rounds to 12346. The date uses the current
                // culture's short date format.
                return string.Format("accountfullnumber={0};accountid={1};counterid={2};date={3};value={4};k={5}", 
                    AccountFullNumber, AccountId, CounterId, Date.ToShortDateString(), Convert.ToInt64(Value * (decimal)(k)), k);
            }
        }

    }

    /// <summary>
    /// Request DTO; IReturn tells the ServiceStack client to expect a CounterRegistrationWeb in
    /// reply.
    /// </summary>
    [DataContract]
    public sealed class DataBaseMonthWeb : IReturn<CounterRegistrationWeb>
    {
        public DataBaseMonthWeb(string database, string month)
        {
            DataBase = database;
            Month = month;
        }
        [DataMember(Name = "database")]
        public string DataBase { get; set; }
        [DataMember(Name = "month")]
        public string Month { get; set; }
    }

}
