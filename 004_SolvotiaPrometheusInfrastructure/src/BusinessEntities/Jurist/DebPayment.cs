using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Debtor payment row. Fields keep the database column names, and ids are 64-bit to match them.
    /// </summary>
    public class DebPayment
    {
        public Int64 transaction_id { get; set; }            //id исходящей транзакции перерасчета 
        
        public Int64 transaction_register_id { get; set; }   //id реестра входящего платежа, уменьшающего долг
        public Int64 transaction_type_id { get; set; }       //id типа входящего платежа
        public Int64 account_id { get; set; }                //id лицевого счета
        public Int64 service_id { get; set; }                //услуга, по которой совершен платеж 
        public Int64 transaction_group_id { get; set; }      //id группы входящих транзакций (совокупный платеж)
        public Int64 service_group_id { get; set; }          //id группы услуг совокупного платежа      

        public DateTime payment_date { get; set; }           //дата совершения платежа 
        public DateTime payment_charge_date { get; set; }    //дата начисления платежа
        public DateTime transaction_register_date { get; set; }//дата входящего платежа

        /// <summary>
        /// способы оплат
        /// </summary>
        public string transaction_register_way { get; set; }//способ оплаты - Почта, Сберкася, Платежные системы, Банк и т.п.
        public string transaction_register_comment { get; set; }

        public string service_name { get; set; }             //наименование услуги
        /// <summary>
        /// Court ids are kept as one string rather than a list.
        /// </summary>
        public string suit_ids { get; set; }                 //суды

        /// <summary>
        /// payment_amount is the entered payment, while transaction_group_amount belongs to the
        /// whole combined payment it is part of.
        /// </summary>
        public decimal payment_amount { get; set; }          //сумма введенного платежа
        public decimal transaction_group_amount { get; set; }//сумма совокупного платежа
        /// <summary>
        /// used_amount and free_amount describe how much of the payment is allocated at present, so
        /// they change as the debt is offset.
        /// </summary>
        public decimal used_amount { get; set; }             //используемая на данный момент сумма 
        public decimal free_amount { get; set; }             //свободный остаток платежа


        public Int64 physicalperson_id { get; set; }          //лицо 
        public Int64 scopeid_id { get; set; }                 //группа
    }
}
