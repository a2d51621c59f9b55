/*
 * Holds debt under contracts for collecting readings and handed over for collection, for one
 * account and document period: an amount, a debt amount and a note. New objects get a
 * DocumentPeriod whose DocumentType id comes from the shared DefaultDocumentTypeId field.
 * GetObjFromDataReader fills an object from the named columns of the current reader row. Equality
 * goes through the VersionedBusinessObject operator and then compares the period id, both amounts,
 * the account full number and the note.
 */
#region

using System;
using System.Data;
using System.Diagnostics;

#endregion

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    ///     Бизнес-сущность "Задолженность по договорам на сбор показаний и переданных на инкассо"
    /// </summary>
    public sealed class CollectorAgencyContractPeriod : VersionedBusinessObject
    {
        /// <summary>
        /// Public, static and writable. Changing it affects the document type of every
        /// CollectorAgencyContractPeriod created afterwards by the parameterless constructor,
        /// including those made by GetObjFromDataReader.
        /// </summary>
        public static long DefaultDocumentTypeId = 2;

        public CollectorAgencyContractPeriod()
            : base(-1)
        {
            AccountFullNumber = new AccountFullNumber();
            DocumentPeriod = new DocumentPeriod(new DocumentType(DefaultDocumentTypeId));
            Note = string.Empty;
            // Version starts at the creation time. A version column in the reader row replaces it.
            Version = DateTime.Now;
        }

        /// <summary>
        /// Runs the default setup first, then replaces only the account. The period, note and
        /// version defaults are kept.
        /// </summary>
        public CollectorAgencyContractPeriod(AccountFullNumber accountFull)
            : this()
        {
            AccountFullNumber = accountFull;
        }

        /// <summary>
        /// Copies the five properties this class declares. The inherited state is left to the base
        /// copy constructor.
        /// </summary>
        public CollectorAgencyContractPeriod(CollectorAgencyContractPeriod obj)
            : base(obj)
        {
            DocumentPeriod = obj.DocumentPeriod;
            Amount = obj.Amount;
            AmountDebt = obj.AmountDebt;
            AccountFullNumber = obj.AccountFullNumber;
            Note = obj.Note;
        }

        /// <summary>
        /// Columns are matched by name, and names not listed are skipped. Casts unbox exactly, so a
        /// DBNull note or amount throws InvalidCastException rather than becoming null or zero.
        /// </summary>
        public static CollectorAgencyContractPeriod GetObjFromDataReader(IDataReader dr)
        {
            var period = new CollectorAgencyContractPeriod();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "collector_agency_contract_period_id":
                        period.Id = (long)dr[i];
                        break;
                    case "accountid":
                        // Both accountid and document_period_id pass the whole reader on, so the
                        // nested GetObjFromDataReader calls read their own columns from the same
                        // current row.
                        period.AccountFullNumber = AccountFullNumber.GetObjFromDataReader(dr);
                        break;
                    case "amount":
                        period.Amount = (decimal)dr[i];
                        break;
                    case "amount_debt":
                        period.AmountDebt = (decimal)dr[i];
                        break;
                    case "document_period_id":
                        period.DocumentPeriod = DocumentPeriod.GetObjFromDataReader(dr);
                        break;
                    case "note":
                        period.Note = (string)dr[i];
                        break;
                    case "version":
                        period.Version = (DateTime)dr[i];
                        break;
                }
            }

            return period;
        }

        #region Properties

        public DocumentPeriod DocumentPeriod { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountDebt { get; set; }
        public AccountFullNumber AccountFullNumber { get; set; }
        public string Note { get; set; }

        #endregion

        #region Methods

        public override object Clone()
        {
            return new CollectorAgencyContractPeriod(this);
        }

        #endregion

        #region Overrides of Object

        /// <summary>
        ///     Определяет, равен ли заданный объект <see cref="System.Object"/> текущему объекту.
        /// </summary>
        /// <returns>
        ///     Значение true, если заданный объект равен текущему объекту; в противном случае — значение false.
        /// </returns>
        /// <param name="obj">Объект, который необходимо сравнить с текущим объектом. </param><filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            return (obj is CollectorAgencyContractPeriod && this == (CollectorAgencyContractPeriod)obj);
        }

        /// <summary>
        /// Играет роль хэш-функции для определённого типа.
        /// </summary>
        /// <returns>
        /// Хэш-код для текущей структуры <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = base.GetHashCode();
                // Uses the account number and period id, fields that == also compares, folded in
                // with multiply-by-397 and XOR under unchecked overflow.
                result = (result * 397) ^ AccountFullNumber.FullNumber.GetHashCode();
                result = (result * 397) ^ DocumentPeriod.Id.GetHashCode();
                return result;
            }
        }

        #endregion

        #region Operators

        //  -- сравнение ==
        public static bool operator ==(CollectorAgencyContractPeriod obj1, CollectorAgencyContractPeriod obj2)
        {
            // The cast selects the VersionedBusinessObject operator; the other entities here cast
            // to BusinessObject instead.
            if ((VersionedBusinessObject)obj1 == (VersionedBusinessObject)obj2)
            {
                // Reached only when the base check passes; a null obj1 then yields true without
                // touching any member.
                if (ReferenceEquals(obj1, null))
                    return true;

                // Id is not compared here, only at whatever level the base operator checks. Note
                // is a string, so its comparison is ordinal and case-sensitive.
                return obj1.DocumentPeriod.Id == obj2.DocumentPeriod.Id
                    && obj1.Amount == obj2.Amount
                    && obj1.AmountDebt == obj2.AmountDebt
                    && obj1.AccountFullNumber.FullNumber == obj2.AccountFullNumber.FullNumber
                    && obj1.Note == obj2.Note;
            }

            return false;
        }

        //  -- сравнение !=
        [DebuggerStepThrough]
        public static bool operator !=(CollectorAgencyContractPeriod obj1, CollectorAgencyContractPeriod obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
