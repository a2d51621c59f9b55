using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// All database access goes through helpers inherited from the base class:
    /// GetStoredProcCommand, ExecuteScalar, ExecuteNonQuery, ExecuteDataTable, the
    /// GetObjectsFromDataReader family and BeginTransaction. The instance also keeps several lookup
    /// caches in fields. A new instance starts with every cache empty and reloads each one from the
    /// database the first time it is needed.
    /// </summary>
    public sealed class BankService : BasePrometheusService, IBankService
    {
        /// <summary>
        /// The global publication scope lets the CompositeUI event broker deliver this topic to
        /// subscribers anywhere in the application. Inside this class it fires through
        /// RaiseBusinessObjectChangedEvent after a payment way is saved or deleted, after a payment
        /// group is inserted or updated, and after a payment register is deleted. Each notification
        /// carries the object, its type and the State the change produced.
        /// </summary>
        [EventPublication("BusinessObjectChanged", PublicationScope.Global)]
        public event EventHandler<Infrastructure.Interface.EventArgs.BusinessObjectChangedEventArgs> BusinessObjectChanged;

        /// <summary>
        /// The three ServiceDependency properties are write-only injection points. The container
        /// sets them when the service is built, and their values are kept in the private fields
        /// below. accountService is read only by LoadDependency(Payment), and registerService only
        /// by the addPayments overload that first creates a register, so both must be injected
        /// before those methods run.
        /// </summary>
        [ServiceDependency] 
        public IAccountService AccountService
        {
            set
            {
                accountService = value;
            }
        }

        [ServiceDependency] 
        public IRegisterService RegisterService
        {
            set
            {
                registerService = value;
            }
        }

        IAccountService accountService;
        IRegisterService registerService;

        /// <summary>
        /// ObjectBuilder injects this property. Only OSZNFileVerification reads it, to write the
        /// reconciliation table to a spreadsheet file the user chooses.
        /// </summary>
        [Dependency] 
        public IExcelService GetExcelService { get; set; }

        /// <summary>
        /// serviceService supplies account services to addPayments, the full service list that
        /// GetPaymentDistribution uses to name rows, and the reload in LoadDependency(Payment). It
        /// is separate from this class's own GetServices cache, which is filled from a different
        /// procedure.
        /// </summary>
        [ServiceDependency]
        public IServiceService ServiceService
        {
            set
            {
                serviceService = value;
            }
        }
        IServiceService serviceService;

        #region SanctionType

        /// <summary>
        /// Sanction types keyed by Id. The field stays null until first use and is then built by
        /// MakeSanctionTypeCache. If loading fails, the dictionary still exists but is empty or
        /// partial, and later lookups then return null for the missing ids without trying to load
        /// them again.
        /// </summary>
        Dictionary<long, SanctionType> sanctionTypeCache;

        /// <summary>
        /// Assigning a fresh dictionary before filling means each call reloads the table from
        /// scratch and drops whatever was cached before. The PaymentWays property relies on this
        /// when it rebuilds both caches together.
        /// </summary>
        void MakeSanctionTypeCache()
        {
            sanctionTypeCache = new Dictionary<long, SanctionType>();
            FillSanctionTypeCache();
        }

        /// <summary>
        /// Each row is added with Dictionary.Add, so a duplicate Id throws. The catch then shows
        /// that error and keeps the entries added before it, which leaves a partly filled cache.
        /// </summary>
        void FillSanctionTypeCache()
        {
            var command = GetStoredProcCommand("jurist.get_sanction_types");
            try
            {
                var list = GetObjectsFromDataReader(command, SanctionType.GetObjFromDataReader, true);
                foreach (SanctionType item in list)
                    sanctionTypeCache.Add(item.Id, item);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Builds the cache on first call and then uses TryGetValue, so an unknown id returns null
        /// instead of throwing. GetPaymentRegister and GetPaymentRegisters copy this value straight
        /// onto each register's SanctionType.
        /// </summary>
        public SanctionType GetSanctionType(long id)
        {
            if (sanctionTypeCache == null) MakeSanctionTypeCache();
            SanctionType sanctionType = null;
            sanctionTypeCache.TryGetValue(id, out sanctionType);
            return sanctionType;
        }

        #endregion

        #region PaymentWay

        /// <summary>
        /// Payment ways keyed by Id, with the same lazy life cycle as the sanction type cache.
        /// SavePaymentWay refreshes it after a successful save, and DeletePaymentWay removes the
        /// deleted entry.
        /// </summary>
        Dictionary<long, PaymentWay> paymentWayCache;

        void MakePaymentWayCache()
        {
            paymentWayCache = new Dictionary<long, PaymentWay>();
            FillPaymentWayCache();
        }

        void FillPaymentWayCache()
        {
            var command = GetStoredProcCommand("registers.get_PaymentWays");
            try
            {
                var list = GetObjectsFromDataReader(command, PaymentWay.GetObjFromDataReader, true);
                foreach (var item in list)
                    paymentWayCache.Add(item.Id, item);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// The first access builds the payment way cache and also rebuilds the sanction type cache.
        /// Later accesses read from memory. The values are copied into a new list wrapped
        /// read-only, so callers cannot change the cached dictionary through the result. The order
        /// of the list is whatever order the dictionary enumerates.
        /// </summary>
        public ReadOnlyCollection<PaymentWay> PaymentWays
        {
            get
            {
                if (paymentWayCache == null)
                {
                    MakePaymentWayCache();
                    MakeSanctionTypeCache();
                }
                var list = new List<PaymentWay>();
                if (paymentWayCache != null) foreach (var paymentWay in paymentWayCache.Values) list.Add(paymentWay);
                return new ReadOnlyCollection<PaymentWay>(list);
            }
        }

        /// <summary>
        /// Any id of zero or less is looked up as id 3 instead, so GetPaymentWay(0) and
        /// GetPaymentWay(-1) both return the cached entry with Id 3. An id missing from the cache
        /// is reported through ShowError, and a new PaymentWay is returned instead of null. This is
        /// why register loading still gets an object when a row has no payment way.
        /// </summary>
        public PaymentWay GetPaymentWay(long id)
        {
            if (paymentWayCache == null) MakePaymentWayCache();
            PaymentWay paymentWay;
            if (!paymentWayCache.TryGetValue(id > 0 ? id : 3, out paymentWay))
            {
                ShowError(new ArgumentException(Properties.Resources.InvalidObjectId, "id"));
                paymentWay = new PaymentWay();
            }
            return paymentWay;
        }

        /// <summary>
        /// A null argument throws immediately rather than being shown. Otherwise the procedure's
        /// scalar text is the result: an empty string means success, and in that case the whole
        /// cache is cleared and refilled so a newly assigned Id appears. The event reports New when
        /// the object's Id is negative and Modified otherwise. Any exception is shown and its
        /// message returned, so callers read a non-empty string as failure.
        /// </summary>
        public string SavePaymentWay(PaymentWay paymentWay)
        {
            if (paymentWay == null)
                throw new ArgumentNullException("paymentWay", Properties.Resources.ExceptionBusinessObjectIsNull);
            var command = GetStoredProcCommand("registers.save_payment_way");
            command.Parameters.Add(SqlParameters.AddId(paymentWay.Id));
            command.Parameters.Add(SqlParameters.AddNameText(paymentWay.Name));
            command.Parameters.Add(SqlParameters.AddDescriptionText(paymentWay.Description));
            command.Parameters.Add(SqlParameters.AddFilePrefixText(paymentWay.FilePrefix));
            command.Parameters.Add(SqlParameters.AddIsImportOfd(paymentWay.IsImportOfd));
            command.Parameters.Add(SqlParameters.AddIsImportGisGkh(paymentWay.IsImportGisGkh));
            string result = string.Empty;
            try
            {
                result = (string)ExecuteScalar(command);
                if (string.IsNullOrEmpty(result))
                {
                    paymentWayCache.Clear();
                    FillPaymentWayCache();
                    RaiseBusinessObjectChangedEvent(new Infrastructure.Interface.EventArgs.BusinessObjectChangedEventArgs(paymentWay, typeof(PaymentWay), paymentWay.Id < 0 ? State.New : State.Modified));
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
            return result;
        }

        /// <summary>
        /// On an empty result only the deleted Id is removed from the cache, with no reload, and a
        /// Removed event is raised. A non-empty result is the procedure's own message and leaves
        /// the cache untouched. Exceptions are shown and their message returned.
        /// </summary>
        public string DeletePaymentWay(PaymentWay paymentWay)
        {
            var command = GetStoredProcCommand("registers.delete_PaymentWay");
            command.Parameters.Add(SqlParameters.AddId(paymentWay.Id));
            string result = string.Empty;
            try
            {
                result = (string)ExecuteScalar(command);
                if (string.IsNullOrEmpty(result))
                {
                    paymentWayCache.Remove(paymentWay.Id);
                    RaiseBusinessObjectChangedEvent(new Infrastructure.Interface.EventArgs.BusinessObjectChangedEventArgs(paymentWay, typeof(PaymentWay), State.Removed));
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
            return result;
        }

        /// <summary>
        /// The scalar is cast to long, so the procedure must return a bigint. Any error, including
        /// a failed cast, is shown and produces 0.
        /// </summary>
        public long GetSbPaymentWayId()
        {
            var command = GetStoredProcCommand("registers.GetSbPaymentWayId");
            try
            {
                return (long) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return 0;
            }
        }

        #endregion

        #region Payment

        /// <summary>
        /// Delegates to the id overload with the group's Id. The group itself must not be null.
        /// </summary>
        public ReadOnlyCollection<Payment> GetPayments(PaymentGroup group)
        {
            return GetPayments(group.Id);
        }

        public ReadOnlyCollection<Payment> GetPayments(PaymentRegister register)
        {
            // Runs one GetPaymentGroups query for the register and then one getPayments query per
            // group, concatenating the payments in group order. For example, a register with 3
            // groups costs 4 database round trips.
            return new ReadOnlyCollection<Payment>(GetPaymentGroups(register).SelectMany(group => GetPayments(group)).ToList());
        }

        /// <summary>
        /// Only NpgsqlException is caught here. It is shown with its message and stack trace and
        /// yields an empty collection, while any other exception type reaches the caller.
        /// </summary>
        public ReadOnlyCollection<Payment> GetPayments(long transactionGroupId)
        {
            try
            {
                NpgsqlCommand command = GetStoredProcCommand("registers.getPayments");
                command.Parameters.Add(new NpgsqlParameter
                {
                    ParameterName = "_transactionGroupId",
                    NpgsqlDbType = NpgsqlDbType.Bigint,
                    Value = transactionGroupId
                });
                return GetObjectsFromDataReader(command, Payment.GetObjFromDataReader, true);
            }
            catch (NpgsqlException ex)
            {
                ShowError(new Exception(string.Format("Ошибка при получении оплат. {0}{1}{0}{0}{2}", Environment.NewLine, ex.Message, ex.StackTrace)));
                return new ReadOnlyCollection<Payment>(new List<Payment>());
            }
        }

        /// <summary>
        /// Calls a service only when that dependency is loaded below Full, which relies on the
        /// ordering of the Content enum values. The two calls refresh payment.Account and
        /// payment.Service in place and ignore their results.
        /// </summary>
        public void LoadDependency(Payment payment)
        {
            if (payment.Account.Content < Content.Full) accountService.GetAccount(payment.Account);
            if (payment.Service.Content < Content.Full) serviceService.GetService(payment.Service);
        }

        #endregion

        #region PaymentGroup

        /// <summary>
        /// Reads the rows for one group id through the bank.get_payment_group procedure and takes
        /// the first one. When the reader helper returns null, or an exception is caught and shown,
        /// the result is null.
        /// </summary>
        public PaymentGroup GetPaymentGroup(long id)
        {
            var command = GetStoredProcCommand("bank.get_payment_group");
            command.Parameters.Add(new NpgsqlParameter{ParameterName = "_payment_group_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = id});
            try
            {
                ReadOnlyCollection<PaymentGroup> list = GetObjectsFromDataReader(command,
                                                                                 PaymentGroup.GetObjFromDataReader, true);
                return list != null ? list[0] : null;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Refreshes a caller-held group in place instead of returning a new object. Invalid input
        /// is shown and the method returns with the object unchanged.
        /// </summary>
        public void GetPaymentGroup(PaymentGroup paymentGroup)
        {
            if (paymentGroup == null)
            {
                ShowError(new ArgumentNullException("paymentGroup"));
                return;
            }

            // Content Empty or Id -1 means there is nothing stored to reload from.
            if (paymentGroup.Content == Content.Empty || paymentGroup.Id == -1)
            {
                ShowError(new ArgumentException(Properties.Resources.ExceptionBusinessObjectInvalidContentState,
                                                        "paymentGroup"));
                return;
            }

            // Only Account, Amount, Date and Version are copied from the freshly read group. Id,
            // Scope, Payments and every other field of the caller's object keep their current
            // values.
            PaymentGroup newPaymentGroup = GetPaymentGroup(paymentGroup.Id);
            // When the reload yields null, the Content and State updates below are skipped, so the
            // object keeps its old values for both.
            if (newPaymentGroup == null) return;
            paymentGroup.Account = newPaymentGroup.Account;
            paymentGroup.Amount = newPaymentGroup.Amount;
            paymentGroup.Date = newPaymentGroup.Date;
            paymentGroup.Version = newPaymentGroup.Version;
            // An Indirect group also has its payments reloaded. Otherwise it becomes Full, and in
            // both cases it ends up unmodified (State Actual).
            if (paymentGroup.Content == Content.Indirect) LoadDependency(paymentGroup);
            else paymentGroup.Content = Content.Full;
            paymentGroup.State = State.Actual;
        }

        /// <summary>
        /// Loads the groups of one transaction register. A null or empty result becomes a new empty
        /// collection rather than null. Any exception is shown with a fixed explanatory text plus
        /// the exception message and also yields an empty collection.
        /// </summary>
        public ReadOnlyCollection<PaymentGroup> GetPaymentGroups(long transactionRegisterId)
        {
            try
            {
                var command = GetStoredProcCommand("registers.GetPaymentGroups");
                command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
                ReadOnlyCollection<PaymentGroup> payments = GetObjectsFromDataReader(command, PaymentGroup.GetObjFromDataReader, true);
                if (payments != null && payments.Count > 0)
                {
                    foreach (PaymentGroup paymentGroup in payments)
                    {
                        // Rows carry only a scope id. GetScope swaps in the cached Scope object,
                        // and that object is null when the id is not in the scope list.
                        paymentGroup.Scope = GetScope(paymentGroup.Scope.Id);
                    }
                    return payments;
                }
                return new ReadOnlyCollection<PaymentGroup>(new List<PaymentGroup>());
            }
            catch (Exception ex)
            {
                ShowError(new Exception(String.Format("Ошибка в отображении.{0} {1}{0}{0}{2}", Environment.NewLine, "Возможно в данном реестре есть отрицательные оплаты", ex.Message)));
                return new ReadOnlyCollection<PaymentGroup>(new List<PaymentGroup>());
            }
        }

        /// <summary>
        /// Delegates to the id overload with the register's Id, so the register must not be null.
        /// </summary>
        public ReadOnlyCollection<PaymentGroup> GetPaymentGroups(PaymentRegister paymentRegister)
        {
            return GetPaymentGroups(paymentRegister.Id);
        }

        /// <summary>
        /// Fills the group's payment list from the database and marks the group Indirect. This
        /// method and GetPaymentGroup(PaymentGroup) call each other: GetPaymentGroup passes
        /// Indirect groups here, and this method calls GetPaymentGroup only while Content is below
        /// Full.
        /// </summary>
        public void LoadDependency(PaymentGroup paymentGroup)
        {
            if (paymentGroup.Content < Content.Full) GetPaymentGroup(paymentGroup);
            // Clearing before AddRange makes a repeated load replace the payment list instead of
            // appending to it.
            paymentGroup.Payments.Clear();
            paymentGroup.Payments.AddRange(GetPayments(paymentGroup));
            paymentGroup.Content = Content.Indirect;
        }

        /// <summary>
        /// Writes a group that is loaded at least to Full. A null group or too little Content is
        /// shown and nothing is written. The register is needed only as the parent id, for both
        /// inserts and updates.
        /// </summary>
        public void SavePaymentGroup(PaymentGroup paymentGroup, PaymentRegister paymentRegister)
        {
            if (paymentGroup == null)
            {
                ShowError(new ArgumentNullException("paymentGroup", Properties.Resources.ExceptionBusinessObjectIsNull));
                return;
            }

            if (paymentGroup.Content < Content.Full)
            {
                ShowError(new ArgumentException(Properties.Resources.ExceptionBusinessObjectInvalidContentState, "paymentGroup"));
                return;
            }

            // Actual means nothing changed since the last load or save, so no command is sent and
            // no event is raised.
            if (paymentGroup.State == State.Actual) return;

            try
            {
                NpgsqlCommand command = null;

                // Only New and Modified are handled here. Any other State passes through the
                // switch without a database call or an event.
                switch (paymentGroup.State)
                {
                    case State.New:
                        command = GetStoredProcCommand("AddPaymentGroup");
                        command.Parameters.Add(new NpgsqlParameter {ParameterName = "_date", Value = paymentGroup.Date ,NpgsqlDbType = NpgsqlDbType.Date});
                        command.Parameters.Add(new NpgsqlParameter { ParameterName = "parentTransactionRegisterId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = paymentRegister.Id});
                        // The procedure's scalar result becomes the group's Id, replacing the
                        // placeholder the new object carried. If the call or the cast throws, the
                        // catch shows the error and State stays New, so a later save tries the
                        // insert again.
                        paymentGroup.Id = (long)ExecuteScalar(command);
                        paymentGroup.State = State.Actual;
                        RaiseBusinessObjectChangedEvent(new Infrastructure.Interface.EventArgs.BusinessObjectChangedEventArgs(paymentGroup, typeof(PaymentGroup), State.New));
                        break;
                    case State.Modified:
                        command = GetStoredProcCommand("UpdatePaymentGroup");
                        // The group's own Id is sent through the AddTransactionregisterId helper,
                        // while the parent register's id travels separately as
                        // _parentTransactionRegisterId.
                        command.Parameters.Add(SqlParameters.AddTransactionregisterId(paymentGroup.Id));
                        command.Parameters.Add(new NpgsqlParameter
                        {
                            ParameterName = "_parentTransactionRegisterId", 
                            NpgsqlDbType = NpgsqlDbType.Bigint, 
                            Value = paymentRegister.Id
                        });
                        command.Parameters.Add(new NpgsqlParameter {ParameterName = "_date", NpgsqlDbType = NpgsqlDbType.Date, Value = paymentGroup.Date});
                        ExecuteNonQuery(command);
                        paymentGroup.State = State.Actual;
                        RaiseBusinessObjectChangedEvent(new Infrastructure.Interface.EventArgs.BusinessObjectChangedEventArgs(paymentGroup, typeof(PaymentGroup), State.Modified));
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Neither amount query catches errors. A database error, or a result that cannot be
        /// unboxed to decimal, reaches the caller. addPayments compares this value with
        /// GetPaymentRegisterAmount after booking a register.
        /// </summary>
        public decimal GetAmountInTransaction(long transactionRegisterId)
        {
            NpgsqlCommand command = GetStoredProcCommand("bank.getAmountInTransaction");
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            return (decimal)ExecuteScalar(command);        
        }

        public decimal GetPaymentRegisterAmount(long transactionRegisterId)
        {
            NpgsqlCommand command = GetStoredProcCommand("bank.GetPaymentRegisterAmount");
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            return (decimal)ExecuteScalar(command);
        }

        /// <summary>
        /// DeletePayment, DeleteTransactionByTransactionRegisterId and DeleteTransaction return the
        /// procedure's text result, which addPayments treats as success when empty. Exceptions are
        /// not caught in any of them.
        /// </summary>
        public string DeletePayment(long transactionGroupId)
        {
            var command = GetStoredProcCommand("bank.DeleteTransactionByTransactionGroupId");
            command.Parameters.Add(new NpgsqlParameter {ParameterName = "p_transactionGroupId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = transactionGroupId});
            return (string)ExecuteScalar(command);
        }

        public string DeleteTransactionByTransactionRegisterId(long transactionRegisterId)
        {
            var command = GetStoredProcCommand("bank.DeleteTransactionByTransactionRegisterId");
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            return (string)ExecuteScalar(command);
        }

        public string DeleteTransaction(long transactionId)
        {
            var command = GetStoredProcCommand("bank.DeleteTransaction");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "p_transactionId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = transactionId });
            return (string)ExecuteScalar(command);
        }

        /// <summary>
        /// Removes every transaction of the given register through
        /// DeleteTransactionByTransactionRegisterId and discards the returned message, so the
        /// caller cannot tell a refusal from success.
        /// </summary>
        public void DeleteManualRecalculation(long transactionRegisterId)
        {
            DeleteTransactionByTransactionRegisterId(transactionRegisterId);
        }

        /// <summary>
        /// Asks the database whether an off-balance return is allowed and returns its text. The
        /// account and service group come from the AccountFullNumber, and the service is passed as
        /// an object through the AddService overload. Errors propagate.
        /// </summary>
        public string OffbalanceReturnPossible(AccountFullNumber accountFullNumber, Service service, DateTime month, decimal amount, long scopeId)
        {
            var command = GetStoredProcCommand("bank.offbalance_return_possible");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddService(service));
            command.Parameters.Add(SqlParameters.AddDateMonth(month));
            command.Parameters.Add(SqlParameters.AddAmount(amount));
            command.Parameters.Add(SqlParameters.AddScopeId(scopeId));
            return (string)ExecuteScalar(command);
        }

        /// <summary>
        /// Same check pattern for a write-off recalculation over a period, bounded by periodStart
        /// and periodEnd instead of a single month and scope.
        /// </summary>
        public string OffbalanceWriteoffRecalcPossible(AccountFullNumber accountFullNumber, Service service, DateTime periodStart, DateTime periodEnd, decimal amount)
        {            
            var command = GetStoredProcCommand("bank.offbalance_writeoff_recalc_possible");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddService(service));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            command.Parameters.Add(SqlParameters.AddAmount(amount));
            return (string)ExecuteScalar(command);       
        }

        /// <summary>
        /// Both off-balance recalculation inserts send the fixed transaction type id 2, pass the
        /// service by its Id, and return the procedure's text result. Neither one catches
        /// exceptions.
        /// </summary>
        public string AddTransactionForOffbalanceRecalculation(long transactionRegisterId, AccountFullNumber accountFullNumber, Service service, 
            long scopeId, DateTime date, decimal amount)
        {
            var command = GetStoredProcCommand("bank.add_transaction_for_ob_recalculation");
            command.Parameters.Add(SqlParameters.AddTransactionTypeId(2));
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddService(service.Id));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            command.Parameters.Add(SqlParameters.AddScopeId(scopeId));
            command.Parameters.Add(SqlParameters.AddDate(date));
            command.Parameters.Add(SqlParameters.AddAmount(amount));
            return (string)ExecuteScalar(command);
        }

        public string AddTransactionForOffbalanceReturnRecalculation(long transactionRegisterId, AccountFullNumber accountFullNumber, Service service,
            long scopeId, DateTime date, decimal amount)
        {
            var command = GetStoredProcCommand("bank.add_transaction_for_ob_return_recalculation");
            command.Parameters.Add(SqlParameters.AddTransactionTypeId(2));
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddService(service.Id));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            command.Parameters.Add(SqlParameters.AddScopeId(scopeId));
            command.Parameters.Add(SqlParameters.AddDate(date));
            command.Parameters.Add(SqlParameters.AddAmount(amount));
            return (string)ExecuteScalar(command);
        }

        /// <summary>
        /// Inserts one transaction through addTransaction with type 2 and group id -1. The
        /// arguments are reordered to fit addTransaction's signature, which takes the service id
        /// before the service group id. The result is the new transaction id, or -1 after
        /// addTransaction has shown the failure.
        /// </summary>
        public long AddManualRecalculation(long transactionRegisterId, long accountId, long serviceGroupId, long serviceId, long scopeId, 
            DateTime date, decimal amount)
        {
            return addTransaction(2, accountId, serviceId, serviceGroupId, transactionRegisterId, -1, scopeId, date, amount);
        }

        /// <summary>
        /// The date and charge date are sent as Date, and the four amounts as Numeric, under the
        /// procedure's parameter names. The text result is returned unchecked, and errors
        /// propagate.
        /// </summary>
        public string AddPaymentSocialCharge(long accountid, long transactionregisterid, long socialPaymentWayId, DateTime date, DateTime chargedate, decimal amount1, decimal recalculatin1, decimal amount2, decimal recalculatin2)
        {
            var command = GetStoredProcCommand("bank.add_payment_social_charge");
            command.Parameters.Add(SqlParameters.AddAccountId(accountid));
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionregisterid));
            command.Parameters.Add(SqlParameters.AddPaymentWay(socialPaymentWayId));
            command.Parameters.Add(new NpgsqlParameter {ParameterName = "_date", NpgsqlDbType = NpgsqlDbType.Date, Value = date});
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_chargedate", NpgsqlDbType = NpgsqlDbType.Date, Value = chargedate });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_amount1", NpgsqlDbType = NpgsqlDbType.Numeric, Value = amount1 });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_recalculatin1", NpgsqlDbType = NpgsqlDbType.Numeric, Value = recalculatin1 });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_amount2", NpgsqlDbType = NpgsqlDbType.Numeric, Value = amount2 });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_recalculatin2", NpgsqlDbType = NpgsqlDbType.Numeric, Value = recalculatin2 });
            return (string)ExecuteScalar(command);
        }
    
        #endregion

        #region PaymentRegister

        /// <summary>
        /// Missing rows give a new PaymentRegister rather than null. Each loaded register has its
        /// payment way and sanction type replaced by the cached instances, so a register whose
        /// payment way id is unknown gets a new PaymentWay after an error is shown.
        /// </summary>
        public PaymentRegister GetPaymentRegister(long id)
        {
            var command = GetStoredProcCommand("registers.getPaymentRegister");
            command.Parameters.Add(SqlParameters.AddId(id));
            List<PaymentRegister> list = GetObjectsFromDataReaderL(command, PaymentRegister.GetObjFromDataReader);
            foreach (PaymentRegister item in list)
            {
                item.PaymentWay = GetPaymentWay(item.PaymentWay.Id);
                item.SanctionType = GetSanctionType(item.SanctionType.Id);
            }
            return list.Count > 0 ? list[0] : new PaymentRegister();
        }

        /// <summary>
        /// Refreshes a caller-held register in place, copying Date, Number, PaymentWay, Note and
        /// Version. SanctionType and State are left as they are. If the id is not found, these
        /// fields are overwritten with the defaults of a new PaymentRegister.
        /// </summary>
        public void GetPaymentRegister(PaymentRegister paymentRegister)
        {
            PaymentRegister newPaymentRegister = GetPaymentRegister(paymentRegister.Id);
            paymentRegister.Date = newPaymentRegister.Date;
            paymentRegister.Number = newPaymentRegister.Number;
            paymentRegister.PaymentWay = newPaymentRegister.PaymentWay;
            paymentRegister.Note = newPaymentRegister.Note;
            paymentRegister.Version = newPaymentRegister.Version;
            // As with payment groups, an Indirect register also gets its groups reloaded, and any
            // other register is marked Full.
            if (paymentRegister.Content == Content.Indirect) LoadDependency(paymentRegister);
            else paymentRegister.Content = Content.Full;
        }

        /// <summary>
        /// The same load pattern as LoadDependency(PaymentGroup), one level up. The group list is
        /// cleared and refilled from GetPaymentGroups, and the register ends Indirect. The groups
        /// themselves keep only what GetPaymentGroups read, without their payments.
        /// </summary>
        public void LoadDependency(PaymentRegister paymentRegister)
        {
            if (paymentRegister.Content < Content.Full) GetPaymentRegister(paymentRegister);
            paymentRegister.PaymentGroups.Clear();
            paymentRegister.PaymentGroups.AddRange(GetPaymentGroups(paymentRegister));
            paymentRegister.Content = Content.Indirect;
        }

        /// <summary>
        /// The filter values go to the procedure as given, so how a zero or negative id or number
        /// is treated is up to the database. Registers that share a payment way id end up pointing
        /// at the same cached PaymentWay object.
        /// </summary>
        public List<PaymentRegister> GetPaymentRegisters(DateTime periodStart, DateTime periodEnd, long paymentWay, long heatRegion, int transactionRegisterNumber, long transactionRegisterId)
        {
            if (paymentWayCache == null) MakePaymentWayCache();
            var command = GetStoredProcCommand("registers.getPaymentRegisters");
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            command.Parameters.Add(SqlParameters.AddPaymentWay(paymentWay));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            command.Parameters.Add(SqlParameters.AddTransactionregisterNumber(transactionRegisterNumber));
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            List<PaymentRegister> list = GetObjectsFromDataReaderL(command, PaymentRegister.GetObjFromDataReader);
            foreach (var item in list)
            {
                item.PaymentWay = GetPaymentWay(item.PaymentWay.Id);
                item.SanctionType = GetSanctionType(item.SanctionType.Id);
            }
            return list;
        }

        public string GetPaymentRegisterHeatRegionName(long transactionRegisterId)
        {
            var command = GetStoredProcCommand("registers.get_payment_register_heatregion_name");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_registerid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = transactionRegisterId });
            return (string)ExecuteScalar(command);
        }

        /// <summary>
        /// No catch here: the Removed event is raised only when ExecuteNonQuery returns without
        /// throwing.
        /// </summary>
        public void DeletePaymentRegister(PaymentRegister paymentRegister)
        {
            var command = GetStoredProcCommand("registers.DeletePaymentRegister");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = paymentRegister.Id });
            ExecuteNonQuery(command);
            RaiseBusinessObjectChangedEvent(new Infrastructure.Interface.EventArgs.BusinessObjectChangedEventArgs(paymentRegister, typeof(PaymentRegister), State.Removed));
        }

        #endregion

        #region PaymentDistribution
        
        /// <summary>
        /// Maps one reader row to a Full, Actual group. A null rating becomes an empty string. The
        /// scope is looked up through a freshly constructed BankService, so that instance loads its
        /// own scope list instead of sharing this one's cache.
        /// </summary>
        private static PaymentGroup GetPaymentGroupFromDataReader(IDataReader reader)
        {
            var paymentGroup = new PaymentGroup
                                   {
                                       Id = (long) reader["transactiongroupid"],
                                       Account = new Account((long) reader["accountId"]),
                                       AccountFullNumber = AccountFullNumber.GetObjFromDataReader(reader),
                                       Amount = (decimal) reader["amount"],
                                       Date = (DateTime) reader["date"],
                                       ChargePeriod = (DateTime) reader["ChargePeriod"],
                                       Scope = new BankService().GetScope((long) reader["scopeid"]),
                                       Version = (DateTime) reader["version"],
                                       State = State.Actual,
                                       Content = Content.Full,
                                       Raiting = reader["rating"] == DBNull.Value ? "" : (string) reader["rating"]
                                    };
            return paymentGroup;
        }
        
        /// <summary>
        /// Records the link between a booked transaction group and an external transaction id. It
        /// has no catch, so when SavePayment calls it inside its transaction, a failure here rolls
        /// back the whole booking.
        /// </summary>
        private void AddPaymentTransactionToOnlineClosetLink(long transactionGroupId, long onlineClosetTransactionId)
        {
            var command = GetStoredProcCommand("bank.addPaymentTransactionToOnlineClosetLink");
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "p_transactionGroupId", 
                                           NpgsqlDbType = NpgsqlDbType.Bigint, 
                                           Value = transactionGroupId
                                       });
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "p_onlineClosetTransactionId",
                                           NpgsqlDbType = NpgsqlDbType.Bigint, 
                                           Value = onlineClosetTransactionId
                                       });
            ExecuteNonQuery(command);
        }
        
        /// <summary>
        /// Creates a register through registerService and then books the payments into it. An empty
        /// or null list returns a fixed message before anything is created. The register service's
        /// reply must parse as a long id; any other text is shown in an abort message box and
        /// returned as the result. An empty string means the payments were processed.
        /// </summary>
        public string addPayments(List<PaymentData> paymentList, DateTime registerDate, string regNote, long paymentWayId)
        {
            if (paymentList == null || paymentList.Count == 0) return "нет оплат";
            var reg = new PaymentRegister
                                             {
                                                 Date = registerDate,
                                                 Note = regNote,
                                                 PaymentWay = new PaymentWay(paymentWayId),
                                                 TransactionRegisterType = new TransactionRegisterType(TransactionRegisterType.RegisterOfPayment)
                                             };
            var resultString = registerService.AddPaymentRegister(reg);
            long registerId;
            if (!long.TryParse(resultString, out registerId))
            {
                MessageBoxConstant.AddAbort("реестра оплат", resultString);
                registerId = -1;
                return resultString;
            }
            addPayments(paymentList, registerDate, registerId);
            return string.Empty;
        }

        /// <summary>
        /// Сохранить оплату накладных расходов
        /// </summary>
        private void SaveOverheadPayment(PaymentData payment, long transactionRegisterId)
        {
            // Overhead payments bypass distribution. Each one is written by a single procedure
            // call inside its own transaction. A failure is rolled back and shown through
            // Informant without rethrowing, so addPayments continues with the next item.
            NpgsqlCommand command = GetStoredProcCommand("bank.add_overhead_payment");
            command.Parameters.Add(SqlParameters.AddAccountId(payment.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(payment.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            command.Parameters.Add(SqlParameters.AddPaymentDate(payment.Date));
            command.Parameters.Add(SqlParameters.AddFio(payment.FIO));
            command.Parameters.Add(SqlParameters.AddAmount(payment.Amount));
            command.Parameters.Add(SqlParameters.AddDateFact(payment.DateFact));

            NpgsqlTransaction transaction = BeginTransaction();
            try
            {
                ExecuteNonQuery(command);
                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                Informant.ShowError(ex);
            }
        }

        /// <summary>
        /// Books every PaymentData into an existing register, one transaction per item. A failed
        /// item is rolled back and reported, and the loop moves on to the next. After the loop the
        /// register is checked as a whole.
        /// </summary>
        public void addPayments(List<PaymentData> paymentList, DateTime registerDate, long transactionRegisterId)
        {
            if (paymentList == null || paymentList.Count == 0) return;
            foreach (PaymentData item in paymentList)
            {
                // Items with ScopeId 4 skip distribution entirely and go through
                // SaveOverheadPayment.
                if (item.ScopeId.Equals(4))
                {
                    SaveOverheadPayment(item, transactionRegisterId);
                }
                else
                {
                    var services = new List<Service>();
                    // Only scopes 1 and 3 get a service list. Explicit service ids on the item are
                    // used when present, and otherwise all services of the account. For every
                    // other scope the list stays empty, and GetPaymentDistribution handles that
                    // case itself.
                    if (item.ScopeId == 1 || item.ScopeId == 3)
                    {
                        if (item.Services.Length > 0) services.AddRange(from long service in item.Services select new Service(service));
                        else services = serviceService.GetServicesOfAccount(item.AccountFullNumber.AccountId).ToList<Service>();
                    }
                    var pd = GetPaymentDistribution(item.AccountFullNumber, services, item.ScopeId, item.ChargePeriod.StartDate, item.Amount);
                    // If the first split booked nothing, for example because the chosen services
                    // had nothing to receive, the split is retried once with all of the account's
                    // services.
                    if (pd.Payments.Count == 0) pd = GetPaymentDistribution(item.AccountFullNumber, serviceService.GetServicesOfAccount(item.AccountFullNumber.AccountId).ToList<Service>(), item.ScopeId, item.ChargePeriod.StartDate, item.Amount);
                    // The Scope is assigned before saving because SavePayment reads Scope.Id for
                    // the group and for every transaction it writes.
                    pd.Scope = GetScope(item.ScopeId);
                    // Only a split with at least one payment entry is booked. Otherwise a warning
                    // naming the account's full number is shown and the item is skipped.
                    if (pd.Payments.Count > 0) SavePayment(pd, transactionRegisterId, item.ChargePeriod.StartDate, registerDate, item.DateFact, item.OnlineClosetTransactionId, item.QualitySurveyRating);
                    else Informant.ShowWarning("Невозможно получить распределение платежа для счета: " + item.AccountFullNumber.FullNumber, ButtonsSet.Ok);
                }                
            }
            // After the loop the two register totals returned by the procedures are compared. If
            // they differ, every transaction of the register is deleted. For example, totals of
            // 150.00 and 100.00 remove all of the register's transactions, while equal totals keep
            // them. A non-empty reply from the delete is shown as an abort message.
            var amountInTransaction = GetPaymentRegisterAmount(transactionRegisterId);
            var amountInPayments = GetAmountInTransaction(transactionRegisterId);
            string msg;
            if (amountInTransaction != amountInPayments)
            {
                msg = DeleteTransactionByTransactionRegisterId(transactionRegisterId);
                if (string.Empty != msg)
                    MessageBoxConstant.DeleteAbort("платежа", msg);
            }
        }

        /// <summary>
        /// Returns the procedure's text. On an exception it shows an abort message box and returns
        /// the exception message instead.
        /// </summary>
        public string SavePaymentOfdUuid4TransactionGroupId(string accountFullNumber, long transactionGroupId, Guid uuid, string result, string message)
        {
            var command = GetStoredProcCommand("bank.save_payment_uuid_4transactiongroupid");
            command.Parameters.Add(SqlParameters.AddAccountFullNumber(accountFullNumber));
            command.Parameters.Add(SqlParameters.AddTransactionGroupId(transactionGroupId));
            command.Parameters.Add(SqlParameters.AddUuid(uuid));
            command.Parameters.Add(SqlParameters.AddImportResult(result));
            command.Parameters.Add(SqlParameters.AddImportResult(message));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                MessageBoxConstant.AddAbort("Импорт ОФД", ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// Inserts one transaction and returns its new id. Errors are shown in an abort message box
        /// and turned into -1 instead of an exception, so callers must check for -1 themselves.
        /// </summary>
        public long  addTransaction(long transactionTypeId, long accountId, long serviceId, long serviceGroupId, 
            long transactionRegisterId, long transactionGroupId, long scopeId, DateTime date, decimal amount)
        {
            var command = GetStoredProcCommand("bank.addTransaction");
            command.Parameters.Add(SqlParameters.AddTransactionTypeId(transactionTypeId));
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddService(serviceId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(serviceGroupId));
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            command.Parameters.Add(SqlParameters.AddTransactionGroupId(transactionGroupId));
            command.Parameters.Add(SqlParameters.AddScopeId(scopeId));
            command.Parameters.Add(SqlParameters.AddDate(date));
            command.Parameters.Add(SqlParameters.AddAmount(amount));
            try
            {
                return (long)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                MessageBoxConstant.AddAbort("transaction", ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Inserts the transaction group header and returns its id as long. There is no catch, so
        /// an error reaches SavePayment, which rolls back and returns -1.
        /// </summary>
        public long addTransactionGroup(long accountId, long transacrionRegisterId, long scopeId, DateTime chargePeriod, DateTime date, decimal amount, DateTime date_fact)
        {
            var command = GetStoredProcCommand("bank.addtransactiongroup");
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "_transacrionRegisterId",
                                           NpgsqlDbType = NpgsqlDbType.Bigint,
                                           Value = transacrionRegisterId
                                       });
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "_accountId",
                                           NpgsqlDbType = NpgsqlDbType.Bigint,
                                           Value = accountId
                                       });
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "_scopeId",
                                           NpgsqlDbType = NpgsqlDbType.Bigint,
                                           Value = scopeId
                                       });
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "_chargePeriod",
                                           NpgsqlDbType = NpgsqlDbType.Date,
                                           Value = chargePeriod
                                       });
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "_date",
                                           NpgsqlDbType = NpgsqlDbType.Date,
                                           Value = date
                                       });
            command.Parameters.Add(new NpgsqlParameter
                                       {
                                           ParameterName = "_amount",
                                           NpgsqlDbType = NpgsqlDbType.Numeric,
                                           Value = amount
                                       });
            command.Parameters.Add(new NpgsqlParameter
            {
                ParameterName = "_date_fact",
                NpgsqlDbType = NpgsqlDbType.Date,
                Value = date_fact
            });
            return (long)ExecuteScalar(command);
        }

        /// <summary>
        /// Runs the debit-structure rebuild procedure for one account. There is no catch, so inside
        /// SavePayment a failure here rolls back the booking.
        /// </summary>
        public void rebuildDebitStructureByAccount(long accountId)
        {
            NpgsqlCommand command = GetStoredProcCommand("olap.debitstructurerebuildaccount");
            command.Parameters.Add(new NpgsqlParameter {ParameterName = "_accountId", NpgsqlDbType=NpgsqlDbType.Bigint, Value = accountId});
            ExecuteNonQuery(command);
        }

        /// <summary>
        /// Decides how a payment is split across services: each service gets its charge, the amount
        /// paid to it and its resulting balance. The database computes the split, except for the
        /// empty-list shortcut below.
        /// </summary>
        public PaymentDistribution GetPaymentDistribution(AccountFullNumber accountFullNumber, List<Service> serviceList, long scopeId, 
            DateTime chargePeriodStartDate, decimal paymentAmount)
        {
            var result = new PaymentDistribution();
            // With no services, scopes 2 and 4 book the whole amount to a single pseudo-service
            // with Id -1, named for penalty or duty. For example, scope 2 with 500 gives one
            // entry: charge 0, payment 500, balance 0. Any other scope returns an empty split with
            // no AccountId set.
            if (serviceList.Count == 0)
            {
                if (scopeId == 2 || scopeId == 4)
                {
                    result.AccountId = accountFullNumber.AccountId;
                    result.ServiceGroupId = accountFullNumber.ServiceGroupId;
                    var ss = new Service(-1) { Name = scopeId == 2 ? Service.PenaltyName : Service.DutyName};
                    result.Services.Add(ss);
                    result.Charges.Add(ss, 0);
                    result.Payments.Add(ss, paymentAmount);
                    result.TotalBalances.Add(ss, 0);
                }
                return result;
            }
            // For scopes 1 and 5 the account's debit structure is rebuilt before the distribution
            // query runs.
            if (scopeId == 1 || scopeId == 5) rebuildDebitStructureByAccount(accountFullNumber.AccountId);
            var command = GetStoredProcCommand("bank.getPaymentDistribution");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(accountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddServiceList(serviceList));
            command.Parameters.Add(SqlParameters.AddScopeId(scopeId));
            command.Parameters.Add(SqlParameters.AddDate(chargePeriodStartDate));
            command.Parameters.Add(SqlParameters.AddAmount(paymentAmount));
            // The raw table is kept in result.Object. When it has no rows, the result has an
            // AccountId but no services, which addPayments treats as nothing to book.
            DataTable table = ExecuteDataTable(command, tableName: null, useShedulerLog: true);
            result.AccountId = accountFullNumber.AccountId;
            result.Object = table;
            if (table.Rows.Count == 0) return result;
            // The full service list is loaded again from serviceService on every call that returns
            // rows. It is not cached here.
            List<Service> services = (from service in serviceService.GetServiceses() select service).ToList();
            foreach (DataRow servicePayment in table.Rows)
            {
                // Each row overwrites ServiceGroupId, so after the loop the value from the last
                // row is the one kept.
                result.ServiceGroupId = (long) servicePayment["serviceGroupId$"];
                // A service id missing from the service list still produces an entry: a
                // placeholder Service that carries the id and a name saying the service was not
                // found. Its amount is booked like any other.
                Service service = services.FirstOrDefault(serviceFrom => serviceFrom.Id == (long) servicePayment["serviceId$"]) ??
                                  new Service((long) servicePayment["serviceId$"])
                                                                          {
                                                                              Name = string.Format("Услуга не обнаружена id = {0}", servicePayment["serviceId$"])
                                                                          };
                result.Services.Add(service);
                result.Charges.Add(service, (decimal)servicePayment["charge$"]);
                result.Payments.Add(service, (decimal) servicePayment["amount$"]);
                result.TotalBalances.Add(service, (decimal) servicePayment["balance$"]);
            }
            return result;
        }

        /// <summary>
        /// Books one distributed payment as a transaction group plus its transactions, all in one
        /// database transaction. Returns the group id, or -1 when the payment could not be booked.
        /// </summary>
        public long SavePayment(PaymentDistribution paymentDistribution, long paymentRegisterId, DateTime chargePeriodStartDate, DateTime paymentDate, DateTime paymentDateFact, long onlineClosetTransactionId, string qualitySurveyRating, Dictionary<long, decimal> Transactions = null)
        {
            // The group total is the sum of the per-service payments. For example, payments of 300
            // and 200 give a group amount of 500. Zero entries add nothing.
            decimal amountToSave = 0;
            foreach (Service service in paymentDistribution.Services) amountToSave += paymentDistribution.Payments[service];
            long transactionGroupId = 0;
            NpgsqlTransaction transaction = BeginTransaction();
            try
            {
                transactionGroupId = addTransactionGroup(paymentDistribution.AccountId, paymentRegisterId, paymentDistribution.Scope.Id, 
                    chargePeriodStartDate, paymentDate, amountToSave, paymentDateFact);

                // -1 marks a payment without an external online transaction, so no link row is
                // written for it.
                if (onlineClosetTransactionId != -1)
                    AddPaymentTransactionToOnlineClosetLink(transactionGroupId, onlineClosetTransactionId);
                // ПЕНЯ и ПРЕСЕЧЕНИЕ
                if (paymentDistribution.Scope.Id != 4 && paymentDistribution.Scope.Id != 2)
                {
                    // увеличиваем сальдо
                    foreach (Service service in paymentDistribution.Services)
                    {                        
                        // Services with a zero payment get no transaction row, although they still
                        // count toward the group total as zero. Each other service gets one type-3
                        // transaction for its own amount.
                        if (paymentDistribution.Payments[service] != 0)
                        {
                            var transactionId = addTransaction(3, paymentDistribution.AccountId, service.Id, paymentDistribution.ServiceGroupId, 
                                paymentRegisterId, transactionGroupId, paymentDistribution.Scope.Id, paymentDate,
                                paymentDistribution.Payments[service]);
                            // When a dictionary is supplied, each new transaction id is recorded
                            // with its amount. Dictionary.Add throws on an id that is already
                            // present, and that exception rolls back the whole booking.
                            if (Transactions != null)                            
                                Transactions.Add(transactionId, paymentDistribution.Payments[service]);                        
                        }
                    }
                }
                else
                {
                    // Scopes 2 and 4 write a single type-3 transaction for the whole total. The
                    // service id is -1 for scope 2 and 14 for scope 4.
                    long transactionId = addTransaction(3, paymentDistribution.AccountId, paymentDistribution.Scope.Id == 2 ? -1 : 14, paymentDistribution.ServiceGroupId,
                        paymentRegisterId, transactionGroupId, paymentDistribution.Scope.Id, paymentDate, amountToSave);
                    if (Transactions != null)
                        Transactions.Add(transactionId, amountToSave);
                }
                // The debit structure is rebuilt inside the same transaction, so a rollback also
                // discards the rebuild.
                rebuildDebitStructureByAccount(paymentDistribution.AccountId);
                // A rating is recorded only when it is non-empty and a substring of the fixed
                // literal. A single one of its letters, an adjacent pair or the whole literal
                // qualifies, and any other value is ignored without an error.
                if(!string.IsNullOrEmpty(qualitySurveyRating) && "СНВ".Contains(qualitySurveyRating)) ExecuteNonQuery(GetQualitySurveyCommand(transactionGroupId, qualitySurveyRating));
                // The commit comes only after every step has succeeded. Any exception rolls all of
                // them back and returns -1, so the caller does not take the payment as booked.
                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                ShowError(ex);
                transactionGroupId = -1;
            }

            return transactionGroupId;
        }

        /// <summary>
        /// Linear scan that returns the first index whose id matches, or -1. For example, 7 in {3,
        /// 7, 7} gives 1, and 9 gives -1.
        /// </summary>
        static int GetServiceIndex(long serviceId, long[] serviceIdList)
        {
            for (int i = 0; i < serviceIdList.Length; i++)
            {
                if (serviceIdList[i] == serviceId) return i;
            }
            return -1;
        }

        /// <summary>
        /// The null check skips the call when nothing is subscribed. Otherwise every handler runs
        /// synchronously on the caller's thread.
        /// </summary>
        public void RaiseBusinessObjectChangedEvent(Infrastructure.Interface.EventArgs.BusinessObjectChangedEventArgs args)
        {
            if (BusinessObjectChanged != null) BusinessObjectChanged(this, args);
        }

        /// <summary>
        /// Turns the current reader row into one semicolon-separated line of trimmed column texts.
        /// For example, columns " 12 ", "abc" and DBNull give "12;abc;": the null column becomes an
        /// empty field, and only the final separator is cut. The row must have at least one column
        /// for the Substring call to work.
        /// </summary>
        private static string GetStringFromDataReader(IDataReader reader)
        {
            var result = "";
            for (var colNumber = 0; colNumber < reader.FieldCount; colNumber++)
                result += reader[colNumber].ToString().Trim()+";";
            return result.Substring(0, result.Length-1);
        }

        #endregion

        #region PaymentOnlineCabinet
        
        /// <summary>
        /// Returns the procedure's table of payments for the heat region and period. An error is
        /// shown and yields an empty DataTable.
        /// </summary>
        public DataTable GetPaymentsForOnlineCabinet(HeatRegion heatRegion, DateTime periodStart, DateTime periodEnd)
        {
            NpgsqlCommand command = GetStoredProcCommand("bank.get_payments_for_online_cabinet");
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            try
            {
                return ExecuteDataTable(command, useShedulerLog: true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }
        
        #endregion
                
        #region ObtainSubsidy

        /// <summary>
        /// The account number and address are sent as Char parameters, and the row limit is passed
        /// on to the procedure. Errors give an empty table.
        /// </summary>
        public DataTable GetObtainSubsidyLinkOld(string lchet, string fio, string address, int limit)
        {
            NpgsqlCommand command = GetStoredProcCommand("bank.getObtainSubsidyLinkOld");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_lchet", NpgsqlDbType = NpgsqlDbType.Char, Value = lchet });
            command.Parameters.Add(SqlParameters.AddFio(fio));
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_address", NpgsqlDbType = NpgsqlDbType.Char, Value = address });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_limit", NpgsqlDbType = NpgsqlDbType.Integer, Value = limit });
            try
            {
                return ExecuteDataTable(command, useShedulerLog: true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Sends one imported subsidy row with its file, position, amounts and matched account to
        /// the procedure. The heat region's Id is sent as the source id.
        /// </summary>
        public DataTable GetSubsidyServiceDetail(string fileName, DateTime periodStartDate, string lchet, string serviceName, decimal basechargeforsubsidy, decimal subsidy, 
            decimal subsidyrecalculation, int rowIndex, string fio, string address, long accountIdFined, bool isFirst, HeatRegion heatRegion)
        {
            NpgsqlCommand command = GetStoredProcCommand("bank.getObtainSubsidyServiceDetail");
            command.Parameters.Add(SqlParameters.AddRowIndex(rowIndex));
            command.Parameters.Add(SqlParameters.AddFileName(fileName));
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodStartDate", NpgsqlDbType = NpgsqlDbType.Date, Value = periodStartDate });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_lchet", NpgsqlDbType = NpgsqlDbType.Char, Value = lchet });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_serviceName", NpgsqlDbType = NpgsqlDbType.Char, Value = serviceName });
            command.Parameters.Add(SqlParameters.AddFio(fio));
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_address", NpgsqlDbType = NpgsqlDbType.Char, Value = address });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_basechargeforsubsidy", NpgsqlDbType = NpgsqlDbType.Numeric, Value = basechargeforsubsidy });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_subsidy", NpgsqlDbType = NpgsqlDbType.Numeric, Value = subsidy });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_subsidyrecalculation", NpgsqlDbType = NpgsqlDbType.Numeric, Value = subsidyrecalculation });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_accountid", NpgsqlDbType = NpgsqlDbType.Integer, Value = accountIdFined });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_isfirst", NpgsqlDbType = NpgsqlDbType.Boolean, Value = isFirst });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_sourceid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = heatRegion.Id });
            try
            {
                // The transaction is begun on the command's own connection and committed once the
                // result table has been read. Any exception is shown and yields an empty table.
                NpgsqlTransaction transaction = command.Connection.BeginTransaction();
                DataTable dt = ExecuteDataTable(command, useShedulerLog: true);
                transaction.Commit();
                return dt;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// The three file-name lists differ only in the procedure they call. Each returns an empty
        /// DataTable after showing an error.
        /// </summary>
        public DataTable GetSubsidyFileNames()
        {
            var command = GetStoredProcCommand("bank.GetSubsidyFileNames");
            try
            {
                return ExecuteDataTable(command, useShedulerLog: true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        public DataTable GetSubsidyPaymentFileNames()
        {
            var command = GetStoredProcCommand("bank.GetSubsidyPaymentFileNames");
            try
            {
                return ExecuteDataTable(command, useShedulerLog: true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }
        
        public DataTable GetSubsidyChargeFileNames()
        {
            var command = GetStoredProcCommand("bank.GetSubsidyChargeFileNames");
            try
            {
                return ExecuteDataTable(command, useShedulerLog: true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// The scalar result is discarded. Success and failure differ only in whether an error is
        /// shown.
        /// </summary>
        public void DeleteObtainSubsidyMonth(DateTime periodStartDate, string filename, HeatRegion heatRegion)
        {
            var command = GetStoredProcCommand("bank.deleteObtainSubsidyMonth");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_periodstartdate", NpgsqlDbType = NpgsqlDbType.Date, Value = periodStartDate });
            command.Parameters.Add(SqlParameters.AddFileName(filename));
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_sourceid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = heatRegion.Id });
            try
            {
                ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Deletes one subsidy link by id. As above, the scalar result is ignored and errors are
        /// only shown.
        /// </summary>
        public void DeleteObtainSubsidyLink(long obtainsubsidyId)
        {
            var command = GetStoredProcCommand("bank.deleteObtainSubsidyLink");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_obtainsubsidyid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = obtainsubsidyId });
            try
            {
                ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        public DataTable GetObtainSubsidyServiceLink()
        {
            var command = GetStoredProcCommand("bank.GetObtainSubsidyServiceLink");
            try
            {
                return ExecuteDataTable(command, useShedulerLog: true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Returns the current service links for a heat region and month. Errors give an empty
        /// table.
        /// </summary>
        public DataTable GetOsznTeacherCurrentServiceLinks(HeatRegion heatRegion, DateTime monthDate)
        {
            var command = GetStoredProcCommand("Bank.Get_Oszn_Teacher_Current_Service_Links");
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion.Id));
            command.Parameters.Add(SqlParameters.AddDateMonth(monthDate));
            try
            {
                return ExecuteDataTable(command, useShedulerLog: true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Only the obtained service's Name and the target service's Id are sent. The procedure's
        /// text is returned, or the exception message after it has been shown.
        /// </summary>
        public string SaveOsznTeacherServiceLink(long osznTeacherServiceLinkId, Service obtainService, Service service)
        {
            var command = GetStoredProcCommand("Bank.Save_Oszn_Teacher_Service_Link");
            command.Parameters.Add(SqlParameters.AddId(osznTeacherServiceLinkId));
            command.Parameters.Add(SqlParameters.AddObtainServiceName(obtainService.Name));
            command.Parameters.Add(SqlParameters.AddService(service.Id));

            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        public string DeleteOsznTeacherServiceLink(long osznTeacherServiceLinkId)
        {
            var command = GetStoredProcCommand("Bank.Delete_Oszn_Teacher_Service_Link");
            command.Parameters.Add(SqlParameters.AddId(osznTeacherServiceLinkId));

            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Convert.ToInt64 accepts any numeric scalar type, and a null result becomes 0. Errors are
        /// shown and also give 0, so 0 cannot be told apart from a failed call.
        /// </summary>
        public long AddObtainSubsidyServiceLink(long obtainServiceId, string obtainServiceName, long serviceId)
        {
            var command = GetStoredProcCommand("bank.AddObtainSubsidyServiceLink");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_obtainServiceId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = obtainServiceId });
            command.Parameters.Add(SqlParameters.AddObtainServiceName(obtainServiceName));
            command.Parameters.Add(SqlParameters.AddService(serviceId));
            try
            {
                return Convert.ToInt64(ExecuteScalar(command));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return 0;
            }
        }

        /// <summary>
        /// The id travels under the parameter name _id. The conversion and the 0-on-error rule are
        /// the same as in AddObtainSubsidyServiceLink.
        /// </summary>
        public long DeleteObtainSubsidyServiceLink(long obtainServiceId)
        {
            var command = GetStoredProcCommand("bank.DeleteObtainSubsidyServiceLink");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_id", NpgsqlDbType = NpgsqlDbType.Bigint, Value = obtainServiceId });
            try
            {
                return Convert.ToInt64(ExecuteScalar(command));
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return 0;
            }
        }

        /// <summary>
        /// Parameter names here carry no leading underscore, unlike most calls in this class. The
        /// result is cast to long, and any error gives 0.
        /// </summary>
        public long GetAccountServiceSourceId(long accountId, long serviceId, DateTime date)
        {
            var command = GetStoredProcCommand("public.getAccountServiceSourceId");
            command.Parameters.AddRange(new[]
                                            {
                                                new NpgsqlParameter()
                                                    {
                                                        ParameterName = "accountId",
                                                        NpgsqlDbType = NpgsqlDbType.Bigint,
                                                        Value = accountId
                                                    },
                                                new NpgsqlParameter()
                                                    {
                                                        ParameterName = "serviceId",
                                                        NpgsqlDbType = NpgsqlDbType.Bigint,
                                                        Value = serviceId
                                                    },
                                                new NpgsqlParameter()
                                                    {
                                                        ParameterName = "date",
                                                        NpgsqlDbType = NpgsqlDbType.Date,
                                                        Value = date
                                                    }
                                            });
            try
            {
                return (long)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return 0;
            }
        }

        /// <summary>
        /// The procedure argument only selects among three fixed procedure names and is never used
        /// as a name itself. Any unrecognised value falls back to the first one, so "other" runs
        /// bank.obtainsubsidy_oszn_verification.
        /// </summary>
        public DataTable OSZNFileVerificationGetData(string procedure, string filename, string filedate)
        {
            string sqlStr;
            switch (procedure)
            {
                case "obtainsubsidy_oszn_verification":
                    sqlStr = "bank.obtainsubsidy_oszn_verification";
                    break;
                case "obtainsubsidycharge_oszn_verification":
                    sqlStr = "bank.obtainsubsidycharge_oszn_verification";
                    break;
                case "obtainsubsidypayment_oszn_verification":
                    sqlStr = "bank.obtainsubsidypayment_oszn_verification";
                    break;
                default:
                    sqlStr = "bank.obtainsubsidy_oszn_verification";
                    break;
            }

            NpgsqlCommand command = GetStoredProcCommand(sqlStr);
            command.Parameters.Add(SqlParameters.AddFileName(filename));
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_filedate", NpgsqlDbType = NpgsqlDbType.Char, Value = filedate });
            try
            {
                return ExecuteDataTable(command, useShedulerLog: true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }
        /// <summary>
        /// Loads the reconciliation table, asks the user where to save it and writes it as a
        /// spreadsheet with a two-line title, the second line empty. When the dialog is cancelled
        /// nothing is written. A failed query still produces an empty table, which is exported like
        /// any other.
        /// </summary>
        public void OSZNFileVerification(string procedure, string filename, string filedate)
        {
            var dt = OSZNFileVerificationGetData(procedure, filename, filedate);
            var myDataSet = new DataSet();

            myDataSet.Tables.Add(dt);

            var titleArray = new List<string>
                                 {
                                     "Сверка_данных_с_СЗ_по_файлу_" + filename + "_от_" + filedate,
                                     ""
                                 };

            var titleArr = titleArray.ToArray();
            // The suggested file name repeats the first title line, built from the file name and
            // file date.
            var saveFileDialog1 = new SaveFileDialog { Filter = "Файлы excel|*.xls", Title = @"Сохраняем файл", FileName = @"Сверка_данных_с_СЗ_по_файлу_" + filename + "_от_" + filedate };
            var result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                var pathToFile = saveFileDialog1.FileName;
                // After writing, a full garbage collection runs and finalizers are awaited before
                // the success message. The saved file is then opened with the shell's default
                // program for its extension.
                GetExcelService.Ds2Excel(pathToFile, myDataSet, true, titleArr, false, true);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Informant.ShowApply("Файл успешно сохранен");
                System.Diagnostics.Process.Start(pathToFile);
            }
        }

        /// <summary>
        /// Shared by SavePayment, which runs the command inside its booking transaction without a
        /// catch, and by AddQualitySurvey, which shows any error itself.
        /// </summary>
        private NpgsqlCommand GetQualitySurveyCommand(long transactioGroupId, string qualityRating)
        {
            var command = GetStoredProcCommand("bank.add_quality_survey");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_transactiongroupid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = transactioGroupId });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_quality_rating", NpgsqlDbType = NpgsqlDbType.Char, Value = qualityRating });
            return command;
        }

        public void AddQualitySurvey(long transactioGroupId, string qualityRating)
        {
            var command = GetQualitySurveyCommand(transactioGroupId, qualityRating);
            try
            {
                ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        #endregion

        #region BankObject

        /// <summary>
        /// Lists bank objects. An error is shown and gives an empty list.
        /// </summary>
        public List<BankObject> GetListBankObject()
        {
            var command = GetStoredProcCommand("bank.get_bankobject");
            try
            {
                return GetObjectsFromDataReaderList(command, BankObject.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<BankObject>();
            }
        }

        #endregion

        #region ServiceGroupBankRequisites

        /// <summary>
        /// The bank's BIC is sent as Char and the heat region's Id as the source id. Errors give an
        /// empty list.
        /// </summary>
        public List<ServiceGroupBankRequisites> GetListServiceGroupBankRequisites(BankObject bankObject, HeatRegion heatRegion)
        {
            var command = GetStoredProcCommand("bank.get_servicegroup_bank_requisites");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_bank_bic", NpgsqlDbType = NpgsqlDbType.Char, Value = bankObject.BankBic });
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "_sourceid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = heatRegion.Id });
            try
            {
                return GetObjectsFromDataReaderList(command, ServiceGroupBankRequisites.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<ServiceGroupBankRequisites>();
            }
        }

        /// <summary>
        /// Each export method returns one semicolon-joined text line per result row, built by
        /// GetStringFromDataReader. They differ only in procedure and flags, and each turns an
        /// error into an empty list after showing it.
        /// </summary>
        public IEnumerable<string> GetPrimBankExport(ServiceGroupBankRequisites serviceGroupBankRequisites, DateTime periodstart, bool useImportedNumber)
        {
            var command = GetStoredProcCommand("bank.get_primbank_export");
            command.Parameters.Add(SqlParameters.AddId(serviceGroupBankRequisites.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodstart));
            command.Parameters.Add(SqlParameters.AddIncludeImportedNumber(useImportedNumber));
            try
            {
                return GetObjectsFromDataReader(command, GetStringFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        public IEnumerable<string> GetSberBankExport201301(ServiceGroupBankRequisites serviceGroupBankRequisites, DateTime periodstart, bool isIncludeLastCharge, bool useImportedNumber)
        {
            var command = GetStoredProcCommand("bank.get_sberbank_export_201301");
            command.Parameters.Add(SqlParameters.AddId(serviceGroupBankRequisites.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodstart));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(isIncludeLastCharge));
            command.Parameters.Add(SqlParameters.AddIncludeImportedNumber(useImportedNumber));
            try
            {
                return GetObjectsFromDataReader(command, GetStringFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        public IEnumerable<string> GetExportCharge2oorc(ServiceGroupBankRequisites serviceGroupBankRequisites, DateTime periodstart, bool isIncludeLastCharge, bool useImportedNumber)
        {
            var command = GetStoredProcCommand("bank.get_export_charge_2ooorc");
            command.Parameters.Add(SqlParameters.AddId(serviceGroupBankRequisites.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodstart));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(isIncludeLastCharge));
            command.Parameters.Add(SqlParameters.AddIncludeImportedNumber(useImportedNumber));
            try
            {
                return GetObjectsFromDataReader(command, GetStringFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        /// <summary>
        /// This export takes a month rather than a period start, plus a flag for heating billed by
        /// suppliers.
        /// </summary>
        public IEnumerable<string> GetSberBankExport201802(ServiceGroupBankRequisites serviceGroupBankRequisites, DateTime month, bool isIncludeLastCharge, bool isHeatingBySuppliers)
        {
            var command = GetStoredProcCommand("bank.get_sberbank_export_201802");
            command.Parameters.Add(SqlParameters.AddId(serviceGroupBankRequisites.Id));
            command.Parameters.Add(SqlParameters.AddDateMonth(month));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(isIncludeLastCharge));
            command.Parameters.Add(SqlParameters.AddIsHeatingBySuppliers(isHeatingBySuppliers));
            try
            {
                return GetObjectsFromDataReader(command, GetStringFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        public IEnumerable<string> GetSberBankExport202011(ServiceGroupBankRequisites serviceGroupBankRequisites, DateTime month, bool isIncludeLastCharge, bool isHeatingBySuppliers)
        {
            var command = GetStoredProcCommand("bank.get_sberbank_export_202011");
            command.Parameters.Add(SqlParameters.AddId(serviceGroupBankRequisites.Id));
            command.Parameters.Add(SqlParameters.AddDateMonth(month));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(isIncludeLastCharge));
            command.Parameters.Add(SqlParameters.AddIsHeatingBySuppliers(isHeatingBySuppliers));
            try
            {
                return GetObjectsFromDataReader(command, GetStringFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        /// <summary>
        /// Needs only the requisites Id. The procedure decides which rows form the export.
        /// </summary>
        public IEnumerable<string> GetSberBankIpuExport202001(ServiceGroupBankRequisites serviceGroupBankRequisites)
        {
            var command = GetStoredProcCommand("bank.get_sberbank_ipu_export_202001");
            command.Parameters.Add(SqlParameters.AddId(serviceGroupBankRequisites.Id));
            try
            {
                return GetObjectsFromDataReader(command, GetStringFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        public IEnumerable<string> GetSberBankIpuExport202005(ServiceGroupBankRequisites serviceGroupBankRequisites, bool useHeaders)
        {
            var command = GetStoredProcCommand("bank.get_sberbank_ipu_export_202005");
            command.Parameters.Add(SqlParameters.AddId(serviceGroupBankRequisites.Id));
            command.Parameters.Add(SqlParameters.AddUseHeaders(useHeaders));
            try
            {
                return GetObjectsFromDataReader(command, GetStringFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        public IEnumerable<string> GetVtbExport202010(ServiceGroupBankRequisites serviceGroupBankRequisites, DateTime month, bool isIncludeLastCharge)
        {
            var command = GetStoredProcCommand("bank.get_vtb_export_202010");
            command.Parameters.Add(SqlParameters.AddId(serviceGroupBankRequisites.Id));
            command.Parameters.Add(SqlParameters.AddDateMonth(month));
            command.Parameters.Add(SqlParameters.AddIsIncludeLastCharge(isIncludeLastCharge));
            try
            {
                return GetObjectsFromDataReader(command, GetStringFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        /// <summary>
        /// Not tied to any requisites. useHeaders is passed through to the procedure.
        /// </summary>
        public IEnumerable<string> GetCapitalRepairFundExport(bool useHeaders)
        {
            var command = GetStoredProcCommand("bank.get_capital_repair_fund_export");
            command.Parameters.Add(SqlParameters.AddUseHeaders(useHeaders));
            try
            {
                return GetObjectsFromDataReader(command, GetStringFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<string>();
            }
        }

        #endregion

        #region TransactionGroupInfo
        /// <summary>
        /// Sets the charge period of one transaction group to the given date. Errors are shown and
        /// otherwise ignored.
        /// </summary>
        public void UpdateChargeperiodToDate(long transactioGroupId, DateTime setToDate)
        {
            var command = GetStoredProcCommand("bank.update_chargeperiod_to_date");
            command.Parameters.Add(new NpgsqlParameter {ParameterName = "_transactiongroupid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = transactioGroupId});
            command.Parameters.Add(new NpgsqlParameter {ParameterName = "_date", NpgsqlDbType = NpgsqlDbType.Date, Value = setToDate});
            try
            {
                ExecuteNonQuery(command);
            }
            catch(Exception ex)
            {
                ShowError(ex);
            }
        }
        #endregion

        #region Exchange 1c

        /// <summary>
        ///  Загружает список услуг из 1c
        /// </summary>
        public List<Service1C> GetService1C()
        {
            // Errors are shown and turn into an empty list, so an empty result can mean either no
            // rows or a failed call.
            var command = GetStoredProcCommand("bank.Get_service1c");
            try
            {
                return GetObjectsFromDataReaderList(command, Service1C.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<Service1C>();
            }
        }

        /// <summary>
        /// Удаляет запись
        /// </summary>
        public string DeleteService1C(Service1C service1C)
        {
            // Returns the procedure's text, or the exception message after showing it.
            var command = GetStoredProcCommand("bank.Delete_service1c");
            command.Parameters.Add(SqlParameters.AddId(service1C.Id));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Добавляет запись
        /// </summary>
        public string AddService1C(Service1C service1C)
        {
            // Unlike the delete, a failure here returns string.Empty after showing the error.
            var command = GetStoredProcCommand("bank.add_service1c");
            command.Parameters.Add(SqlParameters.AddId(service1C.Id));
            command.Parameters.Add(SqlParameters.AddImportServiceName(service1C.Service1CName));
            command.Parameters.Add(SqlParameters.AddImportServiceName(service1C.Service1CCode));
            command.Parameters.Add(SqlParameters.AddImportServiceName(service1C.Service1CUnit));
            command.Parameters.Add(SqlParameters.AddImportServiceName(service1C.Service1CVat));
            command.Parameters.Add(SqlParameters.AddImportServiceName(service1C.Service1CGroup));
            command.Parameters.Add(SqlParameters.AddService(service1C.Service));
            command.Parameters.Add(SqlParameters.AddQuotaTypeId(service1C.QuotaType.Id));
            command.Parameters.Add(SqlParameters.AddMultiflatFilter(service1C.MultiflatFilter));
            command.Parameters.Add(SqlParameters.AddFileName(service1C.FileName));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Загружает список АУ из 1c
        /// </summary>
        public List<CompanyObject1C> GetCompanyObject1C()
        {
            var command = GetStoredProcCommand("bank.Get_companyObject1C");
            try
            {
                return GetObjectsFromDataReaderList(command, CompanyObject1C.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<CompanyObject1C>();
            }
        }

        /// <summary>
        /// Удаляет запись
        /// </summary>
        public string DeleteCompanyObject1C(CompanyObject1C companyObject1C)
        {
            var command = GetStoredProcCommand("bank.Delete_companyObject1C");
            command.Parameters.Add(SqlParameters.AddId(companyObject1C.Id));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Добавляет запись
        /// </summary>
        public string AddCompanyObject1C(CompanyObject1C companyObject1C)
        {
            var command = GetStoredProcCommand("bank.add_companyObject1C");
            command.Parameters.Add(SqlParameters.AddId(companyObject1C.Id));
            command.Parameters.Add(SqlParameters.AddCompanyList(companyObject1C.CompanyObjects));
            // The company object type is taken from the first company object in the list. When the
            // list is empty, type 4 is sent instead.
            command.Parameters.Add(SqlParameters.AddCompanyObjectType(companyObject1C.CompanyObjects.Count > 0 ? companyObject1C.CompanyObjects[0].CompanyObjectType : new CompanyObjectType(4)));
            command.Parameters.Add(SqlParameters.AddImportOrganizationName(companyObject1C.OrganizationName));
            command.Parameters.Add(SqlParameters.AddImportOrganizationCode(companyObject1C.OrganizationCode));
            command.Parameters.Add(SqlParameters.AddImportSubdivisionName(companyObject1C.SubdivisionName));
            command.Parameters.Add(SqlParameters.AddImportSubdivisionCode(companyObject1C.SubdivisionCode));
            command.Parameters.Add(SqlParameters.AddImportPartnerName(companyObject1C.PartnerName));
            command.Parameters.Add(SqlParameters.AddImportPartnerCode(companyObject1C.PartnerCode));
            command.Parameters.Add(SqlParameters.AddImportContractName(companyObject1C.ContractName));
            command.Parameters.Add(SqlParameters.AddImportContractCode(companyObject1C.ContractCode));
            command.Parameters.Add(SqlParameters.AddFileName(companyObject1C.FileName));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return string.Empty;
            }
        }

        #endregion

        #region Subsidy

        /// <summary>
        /// Загружает из БД список установленных услуг к таблице субсидий
        /// </summary>
        public List<SubsidyService> GetSubsidyServices()
        {
            var command = GetStoredProcCommand("bank.Get_subsidy_Services");
            try
            {
                // Loads the subsidy service mapping list. Errors give an empty list.
                return GetObjectsFromDataReaderList(command, SubsidyService.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<SubsidyService>();
            }
        }

        /// <summary>
        /// Удаляет запись из SubsidyService
        /// </summary>
        public string DeleteSubsidyService(SubsidyService subsidyService)
        {
            var command = GetStoredProcCommand("bank.delete_Subsidy_Service");
            command.Parameters.Add(SqlParameters.AddId(subsidyService.Id));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Добавляет запись из SubsidyService
        /// </summary>
        public string AddSubsidyService(SubsidyService subsidyService, string filename)
        {
            var command = GetStoredProcCommand("bank.Add_Subsidy_Service");
            command.Parameters.Add(SqlParameters.AddId(subsidyService.Id));
            command.Parameters.Add(SqlParameters.AddImportServiceName(subsidyService.ServiceName));
            command.Parameters.Add(SqlParameters.AddService(subsidyService.Service));
            command.Parameters.Add(SqlParameters.AddFileName(filename));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Добавляет запись из Subsidy
        /// </summary>
        public Subsidy AddSubsidy(Subsidy subsidy)
        {
            var command = GetStoredProcCommand("bank.add_subsidy");
            command.Parameters.Add(SqlParameters.AddImportLchet(subsidy.Lchet));
            command.Parameters.Add(SqlParameters.AddImportPlace(subsidy.ImportPlace));
            command.Parameters.Add(SqlParameters.AddImportStreet(subsidy.ImportStreet));
            command.Parameters.Add(SqlParameters.AddImportHouse(subsidy.ImportHouse));
            command.Parameters.Add(SqlParameters.AddImportCorpus(subsidy.ImportCorpus));
            command.Parameters.Add(SqlParameters.AddImportFlat(subsidy.ImportFlat));
            command.Parameters.Add(SqlParameters.AddImportRoom(subsidy.ImportRoom));
            command.Parameters.Add(SqlParameters.AddDateMonth(subsidy.ImportMonth));
            command.Parameters.Add(SqlParameters.AddImportServiceName(subsidy.SubsidyService.ServiceName));
            command.Parameters.Add(SqlParameters.AddImportPku(subsidy.ImportPku));
            command.Parameters.Add(SqlParameters.AddImportKodterotde(subsidy.ImportKodterotde));
            command.Parameters.Add(SqlParameters.AddService(subsidy.SubsidyService.Service));
            command.Parameters.Add(SqlParameters.AddRowIndex(subsidy.Rowindex));
            command.Parameters.Add(SqlParameters.AddFileName(subsidy.Filename));
            command.Parameters.Add(SqlParameters.AddFileDate(subsidy.Filedate));
            try
            {
                List<Subsidy> subs = GetObjectsFromDataReaderList(command, Subsidy.GetObjFromDataReader);
                // Returns the first row the procedure sends back. If no row comes back, the object
                // passed in is returned unchanged, and an error gives a new Subsidy.
                return (subs.Count > 0) ? subs[0] : subsidy;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new Subsidy();
            }
        }

        /// <summary>
        /// Вызывает запись новой таблицы Subsidy
        /// </summary>
        public List<Subsidy> AddSubsidyList(string fileToString, string fileName, DateTime fileDate)
        {
            // The whole file content is passed as one text parameter, and the procedure returns
            // the rows it created. Errors give an empty list.
            var command = GetStoredProcCommand("bank.add_subsidy_list");
            command.Parameters.Add(SqlParameters.AddFileToString(fileToString));
            command.Parameters.Add(SqlParameters.AddFileName(fileName));
            command.Parameters.Add(SqlParameters.AddFileDate(fileDate));
            try
            {
                return GetObjectsFromDataReaderList(command, Subsidy.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<Subsidy>();
            }
        }

        /// <summary>
        /// Удаляет записи из Subsidy
        /// </summary>
        public string DeleteSubsidyByFile(string fileName)
        {
            // Deletes every subsidy row of one file. The result is the procedure's text or the
            // exception message.
            var command = GetStoredProcCommand("bank.delete_subsidy_by_file");
            command.Parameters.Add(SqlParameters.AddFileName(fileName));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Получает список записей Subsidy
        /// </summary>
        public List<Subsidy> GetSubsidyByFile(string fileName)
        {
            var command = GetStoredProcCommand("bank.get_subsidy_by_file");
            command.Parameters.Add(SqlParameters.AddFileName(fileName));
            try
            {
                return GetObjectsFromDataReaderList(command, Subsidy.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<Subsidy>();
            }
        }

        /// <summary>
        /// Получает список файлов из таблицы Subsidy
        /// </summary>
        public DataTable GetSubsidyFiles()
        {
            var command = GetStoredProcCommand("bank.Get_Subsidy_Files");
            try
            {
                return ExecuteDataTable(command, useShedulerLog: true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Обновляет лицевой счет для записи Subsidy
        /// </summary>
        public string UpdateSubsidy(Subsidy subsidy)
        {
            // Only the Id and the account and service group taken from the subsidy's
            // AccountFullNumber are sent, so this call changes nothing else on the row.
            var command = GetStoredProcCommand("bank.update_subsidy");
            command.Parameters.Add(SqlParameters.AddId(subsidy.Id));
            command.Parameters.Add(SqlParameters.AddAccountId(subsidy.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(subsidy.AccountFullNumber.ServiceGroupId));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Формирует таблицу для выгрузки в ОСЗН услуги субсидирования
        /// </summary>
        public DataTable GetSubsidy4Export(string fileName, DateTime fileDate, DateTime dateShear)
        {
            // Builds the export table for one file, file date and cut-off date. Errors give an
            // empty table.
            var command = GetStoredProcCommand("bank.Get_Subsidy_4Export");
            command.Parameters.Add(SqlParameters.AddFileName(fileName));
            command.Parameters.Add(SqlParameters.AddFileDate(fileDate));
            command.Parameters.Add(SqlParameters.AddDateShear(dateShear));
            try
            {
                return ExecuteDataTable(command, useShedulerLog: true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new DataTable();
            }
        }
        #endregion

        #region ExcecutoryProcess

        /// <summary>
        /// Books a payment against an executory process and returns the groups the procedure
        /// created. groups is set to a new list first, so callers always receive a list. The result
        /// is true only when at least one group came back.
        /// </summary>
        public bool AddPaymentWithExecutoryProcess(long transactionregistryId, DateTime paymentDate, long suitId, long physicalpersonId, decimal amount, bool useDebt, bool useDuty, bool usePenalty, out List<PaymentGroup> groups)
        {
            groups = new List<PaymentGroup>();
            var success = false;
            var command = GetStoredProcCommand("bank.add_payment_with_executory_process");
            command.Parameters.Add(SqlParameters.AddId(transactionregistryId));
            command.Parameters.Add(SqlParameters.AddPaymentDate(paymentDate));
            command.Parameters.Add(SqlParameters.AddSuitId(suitId));
            command.Parameters.Add(SqlParameters.AddPhysicalPersonId(physicalpersonId));
            command.Parameters.Add(SqlParameters.AddAmount(amount));
            // The three boolean flags go through the same helper in the order duty, penalty, debt,
            // which differs from the order of the method's parameters.
            command.Parameters.Add(SqlParameters.AddBooleanValue(useDuty));
            command.Parameters.Add(SqlParameters.AddBooleanValue(usePenalty));
            command.Parameters.Add(SqlParameters.AddBooleanValue(useDebt));
            try
            {
                // The wait cursor is reset on both the success path and the error path.
                Cursor.Current = Cursors.WaitCursor;
                ReadOnlyCollection<PaymentGroup> dt = GetObjectsFromDataReader(command, PaymentGroup.GetObjFromDataReader, true);
                if (dt != null && dt.Count > 0)
                {
                    foreach (PaymentGroup paymentGroup in dt)
                    {
                        paymentGroup.Scope = GetScope(paymentGroup.Scope.Id);
                        groups.Add(paymentGroup);
                    }
                    success = true;
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                ShowError(ex);
            }
            return success;
        }

        #endregion

        #region Dictionaries

        /// <summary>
        /// Transaction types are cached in this field. It stays null until a load succeeds, and a
        /// failed load keeps it null so the next call tries again.
        /// </summary>
        private List<TransactionType> _listTransactionType;

        public List<TransactionType> GetTransactionTypes()
        {
            if (_listTransactionType == null)
            {
                var command = GetStoredProcCommand("bank.get_transaction_types");
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ReadOnlyCollection<TransactionType> dt = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<TransactionType>, true);
                    if(dt != null) _listTransactionType = dt.ToList();
                    Cursor.Current = Cursors.Default;
                }
                catch(Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    _listTransactionType = null;
                    ShowError(ex);
                }
            }
            return _listTransactionType;
        }

        /// <summary>
        /// Calls Find on GetTransactionTypes(), so it depends on that list having loaded. An
        /// unknown id gives null.
        /// </summary>
        public TransactionType GetTransactionType(long transactionTypeId)
        {
            return GetTransactionTypes().Find(t => t.Id == transactionTypeId);
        }

        /// <summary>
        /// The scope cache behaves like the transaction type cache, except that a failed load does
        /// not explicitly reset the field.
        /// </summary>
        private List<Scope> _listScope;

        public List<Scope> GetScopes()
        {
            if (_listScope == null)
            {
                var command = GetStoredProcCommand("bank.get_scopes");
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ReadOnlyCollection<Scope> dt = GetObjectsFromDataReader(command, Scope.GetObjFromDataReader, true);
                    if (dt != null) _listScope = dt.ToList();
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    ShowError(ex);
                }
            }
            return _listScope;
        }

        /// <summary>
        /// Used throughout the class to swap stub scopes for cached ones. An id not in the list
        /// gives null.
        /// </summary>
        public Scope GetScope(long scopeId)
        {
            return GetScopes().Find(s => s.Id == scopeId);
        }

        /// <summary>
        /// ok becomes true whenever the query runs without throwing, even if it returns no rows. It
        /// is false only when an exception was caught, and the list is then empty.
        /// </summary>
        public List<Service> GetServicesByAccountId(long accountId, out bool ok)
        {
            ok = false;
            var result = new List<Service>();
            var command = GetStoredProcCommand("public.getservicesbyaccountid");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ReadOnlyCollection<Service> items = GetObjectsFromDataReader(command, Service.GetObjFromDataReader, true);
                if (items != null)
                    result = items.ToList<Service>();
                ok = true;
                Cursor.Current = Cursors.Default;
            }
              catch (Exception ex)
              {
                  Cursor.Current = Cursors.Default;
                  ShowError(ex);
              }
            return result;
        }

        /// <summary>
        /// Never null for a successful lookup path: an id missing from the cached service list
        /// yields a new Service carrying only that id.
        /// </summary>
        public Service GetService(long serviceId)
        {
            return GetServices().Find(s => s.Id == serviceId) ?? new Service(serviceId);
        }

        /// <summary>
        /// The wait cursor is set before the try and restored after it, so both outcomes reset it.
        /// Errors leave the list empty.
        /// </summary>
        public List<Payment4Ofd> GetPayment4Ofds(long transactionGroupId)
        {
            var items = new List<Payment4Ofd>();
                var command = GetStoredProcCommand("bank.get_transaction_by_transactiongroupid");
                command.Parameters.Add(SqlParameters.AddTransactionGroupId(transactionGroupId));
                Cursor.Current = Cursors.WaitCursor;
            try
                {
                    items = GetObjectsFromDataReaderL(command, Payment4Ofd.GetObjFromDataReader);
                }
                catch (Exception ex)
                {
                    ShowError(ex);
                }
            Cursor.Current = Cursors.Default;
            return items;
        }

        /// <summary>
        /// Loads the transactions of one group and resolves each one's scope, service and
        /// transaction type from the caches. ok becomes true once the query and resolution finish,
        /// even with no rows.
        /// </summary>
        public List<Transaction> GetGroupTransactions(long transactionGroupId, out bool ok)
        {
            var result = new List<Transaction>();
            ok = false;
                var command = GetStoredProcCommand("bank.transactions_by_group_get");
                command.Parameters.Add(SqlParameters.AddTransactionGroupId(transactionGroupId));
            try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ReadOnlyCollection<Transaction> items = GetObjectsFromDataReader(command, Transaction.GetObjFromDataReader, true);
                    if (items != null && items.Count > 0)
                    {
                        foreach (var jItem in items)
                        {
                            jItem.Scope = GetScope(jItem.Scope.Id);
                            // For duty scopes the service id is matched against overhead types,
                            // and a match replaces the service with one named after that overhead
                            // type. Without a match the original stub is kept.
                            if (jItem.Scope.IsDuty)
                            {
                                List<OverheadType> dsOverhead = GetOverheads();
                                OverheadType item =
                                    dsOverhead.FirstOrDefault(item2 => item2.ovt_id.Equals(jItem.Service.Id));
                                if (item != null)
                            {
                                    jItem.Service = new Service
                                    {
                                    Id = item.ovt_id,
                                    Name = item.ovt_name
                                };
                            }
                            }
                            else
                            {                                                                
                                // Service id -1 becomes a penalty-named pseudo-service, mirroring
                                // GetPaymentDistribution. Other ids come from the cached service
                                // list, and an id not found there leaves Service null.
                                jItem.Service = jItem.Service.Id.Equals(-1) ? new Service(-1) {Name = "Пеня"} : GetServices().Find(s => s.Id == jItem.Service.Id);
                            }
                            jItem.TransactionType = GetTransactionType(jItem.TransactionType.Id);
                            result.Add(jItem);
                        }
                    }
                    Cursor.Current = Cursors.Default;
                    ok = true;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    ShowError(ex);
                }
            return result;
        }

        /// <summary>
        /// Runs the command as a table query. ok is true and the table is returned on success; on
        /// an error it is shown, ok stays false and the result is null.
        /// </summary>
        private DataTable GetDataTable(NpgsqlCommand command, out bool ok)
        {
            ok = false;
            try
            {
                var dt = ExecuteDataTable(command, useShedulerLog: true);
                ok = true;
                return dt;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            return null;
        }

        /// <summary>
        /// ok is preset and then overwritten by GetDataTable, which decides the final value.
        /// </summary>
        public DataTable GetTransactionGroupDebtInfluences(long transactionGroupId, out bool ok)
        {
            ok = false;
            var command = GetStoredProcCommand("bank.transactions_debt_influences_get");
            command.Parameters.Add(SqlParameters.AddTransactionGroupId(transactionGroupId));
            return GetDataTable(command, out ok);
        }

        public DataTable GetTransactionGroupSuitInfluences(long transactionGroupId, out bool ok)
        {
            ok = false;
            var command = GetStoredProcCommand("bank.transactions_suit_influences_get");
            command.Parameters.Add(SqlParameters.AddTransactionGroupId(transactionGroupId));
            return GetDataTable(command, out ok);
        }

        /// <summary>
        /// The overhead type list is cached only when the query returns at least one row. An empty
        /// result keeps the field null, and the next call queries again.
        /// </summary>
        List<OverheadType> GetOverheads()
        {
            if (_listOverheadTypes == null)
            {
                var command = GetStoredProcCommand("jurist.overhead_types_get");
                try
                {
                    var items = GetObjectsFromDataReader(command, GetBaseObjectFromDataReader<OverheadType>, true);
                    if (items != null && items.Count > 0)
                    {
                        _listOverheadTypes = new List<OverheadType>();
                        _listOverheadTypes.AddRange(items.ToArray());
                    }
                }
                catch(Exception ex)
                {
                    Informant.ShowError(ex);
                }
            }
            return _listOverheadTypes;
        }

        private List<OverheadType> _listOverheadTypes;

        /// <summary>
        /// The service list cache, filled by GetServices and read by the transaction and journal
        /// lookups.
        /// </summary>
        private List<Service> _listServices;

        #endregion

        #region Journal

        /// <summary>
        /// Builds a journal of an account's transactions filtered by type, scope, service and
        /// grouping. Each row's scope, service and type are resolved the same way as in
        /// GetGroupTransactions.
        /// </summary>
        public List<TransactionJournal> GetTransactionsJournal(long accountId, long serviceGroupId, long[] typeIds,
            long[] scopeIds, long serviceId, DateTime? viewMonth, string groupType)
        {
            var result = new List<TransactionJournal>();
            var command = GetStoredProcCommand("bank.transactions_journal_get");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(serviceGroupId));
            // The type and scope filters are sent as bigint arrays exactly as given, so how an
            // empty array is read is up to the procedure.
            command.Parameters.Add(new NpgsqlParameter {ParameterName = "p_transaction_types", NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Bigint, Value = typeIds});
            command.Parameters.Add(new NpgsqlParameter {ParameterName = "p_scopes", NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Bigint, Value = scopeIds});
            command.Parameters.Add(SqlParameters.AddService(serviceId));
            command.Parameters.Add(SqlParameters.AddGroupType(groupType));
            // The month parameter is added only when a month is given. Without it the procedure
            // uses its own default for that argument.
            if (viewMonth != null) command.Parameters.Add(SqlParameters.AddDateMonth(viewMonth.Value));
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ReadOnlyCollection<TransactionJournal> items = GetObjectsFromDataReader(command, TransactionJournal.GetObjFromDataReaderJournal, true);
                if (items != null)
                {
                    foreach (TransactionJournal jItem in items)
                    {
                        jItem.Scope = GetScope(jItem.Scope.Id);
                        if (jItem.Scope.IsDuty)
                        {
                            List<OverheadType> dsOverhead = GetOverheads();
                            OverheadType item =
                                dsOverhead.FirstOrDefault(item2 => item2.ovt_id.Equals(jItem.Service.Id));
                            if (item != null)
                            {
                                jItem.Service = new Service
                                                    {
                                                        Id = item.ovt_id,
                                                        Name = item.ovt_name
                                                    };
                            }
                        }
                        else
                        {
                            jItem.Service = jItem.Service.Id.Equals(-1) ? new Service(-1) { Name = "Пеня" } : GetServices().Find(s => s.Id == jItem.Service.Id);
                        }
                        // The transaction type is resolved by calling Find directly on the cached
                        // list, with the same result as GetTransactionType.
                        jItem.TransactionType = GetTransactionTypes().Find(t => t.Id == jItem.TransactionType.Id);
                        result.Add(jItem);
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                ShowError(ex);
            }
            return result;
        }

        #endregion

        #region ReturnPaymentDialog

        /// <summary>
        /// Returns a transaction group in the chosen mode, optionally to another account. The
        /// result is true only when the procedure returns a non-null value that is true. A null
        /// list, a null result or any error gives false.
        /// </summary>
        public bool ReturnTransactionGroup(long transactionGroupId, OperationMode retMode, List<ReturnPaymentItem> retList,
            string note, long recipientAccountId)
        {
            var result = false;
            if (retList == null) return result;
            var items = new List<string>();
            foreach (var item in retList)
            {
                // Each return item becomes one text built in the current culture. For example,
                // scope 1, amount 250.5 and suit 7 give "payment_scope_id = 1~ payment_month =
                // <short date>~ payment_amount = 250.5~ payment_suit_id = 7", with date and
                // decimal formats following the current culture.
                items.Add(string.Format("payment_scope_id = {0}~ payment_month = {1}~ payment_amount = {2}~ payment_suit_id = {3}", 
                    item.payment_scope.Id, item.payment_month.ToShortDateString(), item.payment_amount, item.payment_suit_id));
            }
                var command = GetStoredProcCommand("bank.transaction_group_return");
                command.Parameters.Add(SqlParameters.AddTransactionGroupId(transactionGroupId));
                // The operation mode is sent as its underlying integer value.
                command.Parameters.Add(SqlParameters.AddNumberInt32((int)retMode));
                command.Parameters.Add(new NpgsqlParameter {ParameterName = "p_new_items", NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Text, Value = items});
                command.Parameters.Add(SqlParameters.AddNote(note));
                command.Parameters.Add(SqlParameters.AddAccountId(recipientAccountId));
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    var resultObject = ExecuteScalar(command);
                    if (resultObject != null)
                        result = (bool) resultObject;
                Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    ShowError(ex);
                }
            return result;
        }
        #endregion

        #region StartReport

        /// <summary>
        /// Runs a SQL text query with a named parameter through the command's own ExecuteScalar,
        /// unlike the base helpers used elsewhere. The result is cast to DateTime, and any error is
        /// shown and gives the current local time.
        /// </summary>
        public DateTime GetStartPrometheusDebt(long serviceGroupId)
        {
            var command = GetSqlStringCommand("SELECT jurist.get_start_debt(@serviceGroupId)");
            command.Parameters.Add(new NpgsqlParameter { ParameterName = "serviceGroupId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = serviceGroupId });
            try
            {
                return (DateTime)command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return DateTime.Now;
            }
        }

        #endregion

        #region Change owner account
        /// <summary>
        /// Moves debts from one account to another at the given date with a note. On error the
        /// result starts with "error. " followed by the exception message.
        /// </summary>
        public string TransferDebtsBetweenAccounts(long oldAccountId, long newAccountId, DateTime dateTransfer, string noteTransfer)
        {
            var command = GetStoredProcCommand("bank.transfer_debts_between_accounts");
            // Both account ids go through the same helper, old account first and new account
            // second, and the order is what tells them apart.
            command.Parameters.Add(SqlParameters.AddAccountId(oldAccountId));
            command.Parameters.Add(SqlParameters.AddAccountId(newAccountId));
            command.Parameters.Add(SqlParameters.AddDateRegister(dateTransfer));
            command.Parameters.Add(SqlParameters.AddNote(noteTransfer));
            try
            {
                return (string) ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return "error. "+ex.Message;
            }
        }

        /// <summary>
        /// Reads the transactions of an account that can be transferred from the change date on. A
        /// null or empty result and any error both give a new empty list.
        /// </summary>
        public List<TransferTransaction> GetTransferTransactions(AccountFullNumber accountFullNumber, DateTime changeDate)
        {
            var command = GetStoredProcCommand("change_person.get_transaction_to_transfer_manual");
            command.Parameters.Add(SqlParameters.AddAccountId(accountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(changeDate));
            try
            {
                ReadOnlyCollection<TransferTransaction> items = GetObjectsFromDataReader(command, TransferTransaction.GetObjFromDataReader, true);
                return (items == null || items.Count <= 0)
                        ? new List<TransferTransaction>()
                        : items.ToList();
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<TransferTransaction>();
            }
        }

        /// <summary>
        /// An empty or null text result means the transfer succeeded. Any other text is wrapped in
        /// an exception, shown, and gives false.
        /// </summary>
        public bool TransferTransactions(long oldAccountId, long newAccountId, DateTime ttDate, long[] transactionIds)
        {
            NpgsqlCommand command = GetStoredProcCommand("change_person.transfer_transactions");
            command.Parameters.Add(SqlParameters.AddAccountId(oldAccountId));
            command.Parameters.Add(SqlParameters.AddAccountId(newAccountId));
            command.Parameters.Add(SqlParameters.AddDate(ttDate));
            command.Parameters.Add(SqlParameters.AddIds(transactionIds));
            try
            {
                var result = (string) ExecuteScalar(command);
                if (string.IsNullOrEmpty(result))
                    return true;
                var ex = new Exception(result);
                ShowError(ex);
                return false;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return false;
            }
        }

        /// <summary>
        /// Services are cached here on the first successful load, filtered to used services with no
        /// house-service filter.
        /// </summary>
        public List<Service> GetServices()
        {
            if (_listServices == null)
            {
                var command = GetStoredProcCommand("public.get_services");
                command.Parameters.Add(SqlParameters.AddIsUsed(true));
                command.Parameters.Add(SqlParameters.AddIsHouseService(null));
                try
                {
                    _listServices = GetObjectsFromDataReaderL(command, Service.GetObjFromDataReader);
                }
                catch (Exception ex)
                {
                    ShowError(ex);
                    // On error the field stays null and a new empty list is returned, so the next
                    // call queries again instead of keeping the empty result.
                    _listServices = null;
                    return new List<Service>();
                }
            }
            return _listServices;
        }

        #endregion

        #region ChargeWithRecalculation
        /// <summary>
        /// The filter's account, service group, service list and period bounds go straight to the
        /// procedure. Errors give an empty list.
        /// </summary>
        public List<ChargeWithRecalculation> GetChargeWithRecalculations(FiltersGroup filtersGroup)
        {
            var command = GetStoredProcCommand("bank.get_charge_with_recalculation");
            command.Parameters.Add(SqlParameters.AddAccountId(filtersGroup.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddServiceGroupId(filtersGroup.AccountFullNumber.ServiceGroupId));
            command.Parameters.Add(SqlParameters.AddServiceList(filtersGroup.ServiceList));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            try
            {
                return GetObjectsFromDataReaderL(command, ChargeWithRecalculation.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return new List<ChargeWithRecalculation>();
            }       
        }
        #endregion	
    }
}
