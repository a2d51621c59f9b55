/*
 * Holds one transaction group's payment data: the group's id and amount, a Guid with its import
 * result status and message, the account number, one service with its name and amount, and an
 * e-mail address. Both the default and the id constructors start every string at String.Empty and
 * the Guid at Guid.Empty. GetObjFromDataReader builds on that default and overwrites only the
 * columns the reader returns. The copy constructor and GetHashCode rely on those same fields.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    public sealed class Payment4Ofd
    {
        public Int64 TransactionGroupId { get; set; }

        public Decimal GroupAmount { get; set; }

        public Guid GroupUuid { get; set; }

        public String GroupUuidResultStatus { get; set; }

        public String GroupUuidResultMessage { get; set; }

        public String AccountFullNumber { get; set; }

        /// <summary>
        /// Service, ServiceName4Ofd and ServiceAmount4Ofd are public fields, not properties; the id
        /// constructor leaves Service null.
        /// </summary>
        public Service Service;

        public String ServiceName4Ofd;

        public Decimal ServiceAmount4Ofd;

        public string Email { get; set; }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public Payment4Ofd() : this(-1) { }

        /// <summary>
        /// Setting each string to String.Empty keeps GetHashCode from calling GetHashCode on a null
        /// AccountFullNumber or ServiceName4Ofd for a freshly built object.
        /// </summary>
        public Payment4Ofd(Int64 transactiongroupid)
        {
            TransactionGroupId = transactiongroupid;
            GroupAmount = 0;
            GroupUuid = Guid.Empty;
            GroupUuidResultStatus = String.Empty;
            GroupUuidResultMessage = String.Empty;
            AccountFullNumber = String.Empty;
            ServiceName4Ofd = String.Empty;
            ServiceAmount4Ofd = 0;
            Email = String.Empty;
        }

        /// <summary>
        /// Copies values field by field; the Service reference is shared, not cloned, and obj must
        /// not be null.
        /// </summary>
        public Payment4Ofd(Payment4Ofd obj)
        {
            TransactionGroupId = obj.TransactionGroupId;
            GroupAmount = obj.GroupAmount;
            GroupUuid = obj.GroupUuid;
            GroupUuidResultStatus = obj.GroupUuidResultStatus;
            GroupUuidResultMessage = obj.GroupUuidResultMessage;
            AccountFullNumber = obj.AccountFullNumber;
            Service = obj.Service;
            ServiceName4Ofd = obj.ServiceName4Ofd;
            ServiceAmount4Ofd = obj.ServiceAmount4Ofd;
            Email = obj.Email;
        }

        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // The class has no base type, so this is Object's reference-based hash, and two
                // instances with equal fields usually get different hashes.
                int hash = base.GetHashCode();
                // Each step multiplies the running hash by 397 and XORs in the next field;
                // unchecked lets the multiplication wrap instead of throwing.
                hash = (hash*397) ^ AccountFullNumber.GetHashCode();
                hash = (hash*397) ^ ServiceName4Ofd.GetHashCode();
                hash = (hash*397) ^ TransactionGroupId.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Возвращает объект по объекту IDataReader
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static Payment4Ofd GetObjFromDataReader(IDataReader dr)
        {
            // Starting from the default constructor means absent columns keep -1, zero, Guid.Empty
            // or String.Empty.
            var obj = new Payment4Ofd();

            for (Int32 i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "transactiongroupid":
                        // Casting without a DBNull check means transactiongroupid, group_amount,
                        // fullnumber, service_name_4ofd and service_amount_4ofd must be non-null
                        // values of the cast type.
                        obj.TransactionGroupId = (Int64) dr[i];
                        break;
                    case "group_amount":
                        obj.GroupAmount = (Decimal) dr[i];
                        break;
                    case "payment_ofd_uuid":
                        // A NULL uuid maps to Guid.Empty, and the nullable status, message and
                        // email columns map to String.Empty.
                        obj.GroupUuid = dr[i] != DBNull.Value ? (Guid)dr[i] : Guid.Empty;
                        break;
                    case "payment_ofd_import_result_status":
                        obj.GroupUuidResultStatus = dr[i] != DBNull.Value ? (String)dr[i] : String.Empty ;
                        break;
                    case "payment_ofd_import_result_message":
                        obj.GroupUuidResultMessage = dr[i] != DBNull.Value ? (String)dr[i] : String.Empty;
                        break;
                    case "fullnumber":
                        obj.AccountFullNumber = (String) dr[i];
                        break;
                    case "service_name_4ofd":
                        obj.ServiceName4Ofd = (String)dr[i];
                        break;
                    case "service_amount_4ofd":
                        obj.ServiceAmount4Ofd = (Decimal)dr[i];
                        break;
                    case "serviceid" :
                        // A NULL serviceid still creates a Service, with id -1.
                        obj.Service = new Service(dr[i] != DBNull.Value ? (Int64) dr[i] : -1);
                        break;
                    case "email":
                        obj.Email = dr[i] != DBNull.Value? (String)dr[i]: String.Empty;
                        break;

                }
            }

            return obj;
        }

    }
}
