/*
 * Holds one loaded payment register: its rows, the file name and a name-check flag, plus bank
 * header fields whose setters check length and date format. IsNewFormat reports whether all three
 * header parts were accepted. An empty string and DateTime.MinValue serve as the not-set markers.
 */
using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Import.CSV
{
    /// <summary>
    /// Модель реестра загруженных платежей(из файла или из двоичного CSV-кода)
    /// </summary>
    public class ImportCSVFile
    {
        #region PaymentOrderDate parse
        private string _companyNumberForBank = string.Empty;
        public string CompanyNumberForBank
        {
            get { return _companyNumberForBank; }
            // Any value whose length is not exactly 5 is stored as an empty string, which later
            // makes IsNewFormat false.
            set { _companyNumberForBank = ((value.Length == 5) ? value : string.Empty); }
        }

        private string _paymentOrderNumberForBank = string.Empty;
        public string PaymentOrderNumberForBank
        {
            get { return _paymentOrderNumberForBank; }
            set { _paymentOrderNumberForBank = ((value.Length == 5) ? value : string.Empty); }
        }
        /// <summary>
        /// Writes the same backing field as PaymentOrderNumberForBank but also keeps values longer
        /// than 5. A longer value still leaves IsNewFormat false, because that check requires a
        /// length of exactly 5.
        /// </summary>
        public string PaymentOrderNumberForBank4RC
        {
            get { return _paymentOrderNumberForBank; }
            set { _paymentOrderNumberForBank = ((value.Length >= 5) ? value : string.Empty); }
        }

        private DateTime _paymentOrderDate = DateTime.MinValue;
        public DateTime PaymentOrderDate
        {
            get { return _paymentOrderDate; }
            set { _paymentOrderDate = value; }
        }
        /// <summary>
        /// Digits 1-2 are the day and 3-4 the month, followed by either a two-digit year added to
        /// 2000 or a four-digit year.
        /// </summary>
        public string PaymentOrderDateString
        {
            get { return _paymentOrderDate.ToString("ddMMyy"); }
            set
            {
                int outint;
                bool isNumber = int.TryParse(value, out outint);
                // A 6- or 8-character value that is not a number returns without touching the
                // field, so the previous date stays; any other length resets the date to
                // DateTime.MinValue. Digit groups that do not form a real day and month make the
                // DateTime constructor throw.
                if (value.Length == 6)
                {
                    if (isNumber)
                        _paymentOrderDate = new DateTime(2000 + Convert.ToInt32(value.Substring(4)), Convert.ToInt32(value.Substring(2, 2)), Convert.ToInt32(value.Substring(0, 2)));
                    return;
                };
                if (value.Length == 8)
                {
                    if (isNumber)
                        _paymentOrderDate = new DateTime(Convert.ToInt32(value.Substring(4)), Convert.ToInt32(value.Substring(2, 2)), Convert.ToInt32(value.Substring(0, 2)));
                    return;
                };

                _paymentOrderDate = DateTime.MinValue;
            }
        }

        public string PaymentOrderDateLongString
        {
            get { return _paymentOrderDate.ToString("ddMMyyyy"); }
            set
            {
                int outint;
                // Unlike PaymentOrderDateString, a failed number check here also resets the date
                // to DateTime.MinValue.
                if ((value.Length == 8) && int.TryParse(value, out outint))
                    _paymentOrderDate = new DateTime(Convert.ToInt32(value.Substring(4)), Convert.ToInt32(value.Substring(2, 2)), Convert.ToInt32(value.Substring(0, 2)));
                else
                    _paymentOrderDate = DateTime.MinValue;
            }
        }

        #endregion

        /// <summary>
        /// Список строк реестра
        /// </summary>
        public List<CSVFileRow> Rows;
        /// <summary>
        /// Наименование файла (без имени папки)
        /// </summary>
        public string Name;

        /// <summary>
        /// НОМЕР-ТИП-ДАТА файла корректен?
        /// </summary>
        public bool IsNameCorrect; 

        /// <summary>
        /// Реестр по новому формату?
        /// </summary>
        public bool IsNewFormat
        {
            get
            {
                return _companyNumberForBank.Length == 5 
                    && _paymentOrderNumberForBank.Length == 5 
                    && _paymentOrderDate != DateTime.MinValue;
            }
        }

    }
}
