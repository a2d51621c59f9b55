/*
 * Wraps stored procedures in the PostgreSQL registers schema that create, read, update and delete
 * transaction registers, recalculation registers and acts, account service periods and payment
 * registers. Each method gets a command from GetStoredProcCommand and binds values through
 * SqlParameters factory methods. It then either maps rows with one of the GetObjectsFromDataReader
 * helpers and a row delegate, or reads a single value with ExecuteScalar. Most methods catch
 * failures, report them through ShowError and return a fallback: an empty list, a new entity, -1,
 * an empty string or the exception text. Callers must therefore test return values rather than
 * catch exceptions. The class declares no fields, and SavePaymentRegister is the one multi-step
 * path: for non-cash payment ways it saves the payment order first and feeds the new order id into
 * the register insert or update.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Npgsql;
using Solvotia.Prometheus.BillingCenterModule.Constants;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    public class RegisterService : Solvotia.Prometheus.Infrastructure.Interface.Services.BasePrometheusService, IRegisterService
    {
        /// <summary>
        /// Reads one register by id, mapping rows with TransactionRegister.GetObjFromDataReader. No
        /// matching row and any failure both yield a new TransactionRegister, so the return value
        /// alone does not separate "not found" from "error".
        /// </summary>
        public Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.TransactionRegister GetTransactionRegister(long id)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.GetTransactionRegister");
            command.Parameters.Add(SqlParameters.AddId(id));
            try
            {
                System.Collections.ObjectModel.ReadOnlyCollection<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.TransactionRegister> list = this.GetObjectsFromDataReader<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.TransactionRegister>(command, new ConvertFromDataReader<TransactionRegister>(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.TransactionRegister.GetObjFromDataReader), true);
                // Only the first row is used; with two or more rows the rest are dropped.
                return list.Count > 0 ? list[0] : new TransactionRegister();
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new TransactionRegister();
            }
        }

        /// <summary>
        /// Reports nothing to the caller; a failure surfaces only through ShowError.
        /// </summary>
        public void DeleteRecalculationRegister(long transactionRegisterId)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.DeleteRecalculationRegister");
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            try
            {
                // The scalar reply is discarded, so only a thrown exception counts as failure
                // here.
                ExecuteScalar(command);
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        /// <summary>
        /// On success the helper's collection is returned; on failure an empty List is returned
        /// instead, and both satisfy the IEnumerable return type.
        /// </summary>
        public IEnumerable<TransactionRegister> GetTransactionRegistersByType(long registerTypeId)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.get_registers_by_type");
            command.Parameters.Add(SqlParameters.AddType(registerTypeId));
            try
            {
                return GetObjectsFromDataReader<TransactionRegister>(command, new ConvertFromDataReader<TransactionRegister>(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.TransactionRegister.GetObjFromDataReader), true);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new List<TransactionRegister>();
            }
        }

        /// <summary>
        /// ok tells whether the procedure replied with any non-null scalar. It is set to false
        /// before the command is built, so an exception anywhere in the method leaves it false.
        /// </summary>
        public void DeleteChargeRegister(long transactionRegisterId, out bool ok)
        {
            ok = false;
            NpgsqlCommand command = GetStoredProcCommand("registers.deleteChargeRegister");
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            try
            {
                object result = ExecuteScalar(command);
                // Any non-null reply counts as success whatever its content; only a null reply
                // counts as failure.
                ok = result != null;
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        /// <summary>
        /// Inserts a service period for an account from twelve fields of asp. HeatRegion,
        /// AccountFullNumber and QuotaType are dereferenced before the try block, so a null among
        /// them throws to the caller instead of reaching ShowError.
        /// </summary>
        public string AddAccountServicePeriod(AccountServicePeriod asp)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.add_account_service_period");
            command.Parameters.Add(SqlParameters.AddHeatRegionId(asp.HeatRegion.Id));
            command.Parameters.Add(SqlParameters.AddAccountId(asp.AccountFullNumber.AccountId));
            command.Parameters.Add(SqlParameters.AddService(asp.Service));
            command.Parameters.Add(SqlParameters.AddQuotaTypeId(asp.QuotaType.Id));
            command.Parameters.Add(SqlParameters.AddHouseServiceId(asp.HouseServiceId));
            command.Parameters.Add(SqlParameters.AddStatus(asp.IsActive));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(asp.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(asp.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddComment(asp.ChangeComment));
            command.Parameters.Add(SqlParameters.AddDocumentPeriod(asp.DocumentPeriod));
            command.Parameters.Add(SqlParameters.AddSeasonOff(asp.IsSeasonOff));
            command.Parameters.Add(SqlParameters.AddNaturalNumber((decimal)asp.NaturalNumber));
            try
            {
                // The reply must be text, because the string cast throws for any other type and
                // that exception lands in the catch below.
                return (string)ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                // The procedure name is prefixed so the shown message identifies which call
                // failed. Only the original message is carried into the new exception, not its
                // type or stack.
                ShowError(new Exception(string.Format("Select * FROM registers.add_account_service_period(). {0}", ex.Message)));
                // The literal "Error" is this method's failure marker, unlike the empty string or
                // exception text that the sibling methods return.
                return "Error";
            }
        }

        /// <summary>
        /// Closes an existing period found by asp.Id. It sends ServiceCloseDocumentPeriod rather
        /// than the DocumentPeriod used when adding. An empty string comes back on failure, so an
        /// empty reply and a failure look the same to the caller.
        /// </summary>
        public string CloseAccountServicePeriod(AccountServicePeriod asp)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.close_account_service_period");
            command.Parameters.Add(SqlParameters.AddId(asp.Id));
            command.Parameters.Add(SqlParameters.AddDocumentPeriod(asp.ServiceCloseDocumentPeriod));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(asp.PeriodEndDate));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends both the total Square and the LivingSquare for the account's period, with note and
        /// document period. On failure the exception text is shown by ShowError and also returned
        /// as the result.
        /// </summary>
        public string AddRecalculationBySquare(AccountPeriod accountPeriod)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.AddRecalculationBySquare");
            command.Parameters.Add(SqlParameters.AddAccountId(accountPeriod.AccountId));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(accountPeriod.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(accountPeriod.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddSquare(accountPeriod.Square));
            command.Parameters.Add(SqlParameters.AddLivingSquare(accountPeriod.LivingSquare));
            command.Parameters.Add(SqlParameters.AddNote(accountPeriod.Note));
            command.Parameters.Add(SqlParameters.AddDocumentPeriod(accountPeriod.DocumentPeriod));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return exception.Message;
            }
        }

        /// <summary>
        /// Changes only the reason and the note of the register identified by register.Id. The new
        /// reason comes from newReason while the note is read from register, so the note must be
        /// set on register before the call.
        /// </summary>
        public string UpdateRecalculationRegisterDetails(TransactionRegister register, RecalculationReason newReason)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.update_recalculation_Register_Details");
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(register.Id));
            command.Parameters.Add(SqlParameters.AddRecalculationReasonId(newReason.Id));
            command.Parameters.Add(SqlParameters.AddNote(register.Note));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return exception.Message;
            }
        }

        /// <summary>
        /// Combines two objects: type, reason and period come from registerDetails, while number,
        /// date and note come from register. Both RecalculationType and RecalculationReason are
        /// dereferenced outside the try block.
        /// </summary>
        public long AddRecalculationManualRegister(TransactionRegister register, RecalculationRegisterDetails registerDetails)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.AddRecalculationManualRegister");
            command.Parameters.Add(SqlParameters.AddRecalculationTypeId(registerDetails.RecalculationType.Id));
            command.Parameters.Add(SqlParameters.AddRecalculationReasonId(registerDetails.RecalculationReason.Id));
            command.Parameters.Add(SqlParameters.AddNumberInt32(register.Number));
            command.Parameters.Add(SqlParameters.AddDateRegister(register.Date));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(registerDetails.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(registerDetails.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddNote(register.Note));
            try
            {
                // Convert.ToInt64 accepts any numeric or numeric-string reply, and a null reply
                // becomes 0 rather than throwing. So 0 means no id, and -1 marks a caught failure.
                return Convert.ToInt64(ExecuteScalar(command));
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return -1L;
            }
        }

        /// <summary>
        /// Lists every register type using the private row mapper defined below.
        /// </summary>
        public IEnumerable<TransactionRegisterType> GetTransactionRegisterTypes()
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.GetTransactionRegisterTypes");
            try
            {
                return GetObjectsFromDataReader<TransactionRegisterType>(command, new ConvertFromDataReader<TransactionRegisterType>(GetTransactionRegisterTypeFromDataReader), true);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new List<TransactionRegisterType>();
            }
        }

        public TransactionRegisterType GetTransactionRegisterType(long transactionRegisterTypeId)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.GetTransactionRegisterType");
            command.Parameters.Add(SqlParameters.AddTransactionregisterType(transactionRegisterTypeId));
            try
            {
                // If no row comes back, indexing [0] throws an out-of-range exception, which the
                // catch turns into a new TransactionRegisterType after ShowError.
                return GetObjectsFromDataReader<TransactionRegisterType>(command, new ConvertFromDataReader<TransactionRegisterType>(GetTransactionRegisterTypeFromDataReader), true)[0];
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new TransactionRegisterType();
            }
        }

        /// <summary>
        /// Maps one row by column name with direct casts. transactionregistertypeid must arrive as
        /// a 64-bit integer, and name and description as text. A DBNull or any other type in these
        /// columns throws InvalidCastException inside the caller's try block.
        /// </summary>
        private static TransactionRegisterType GetTransactionRegisterTypeFromDataReader(IDataReader reader)
        {
            return new TransactionRegisterType { Id = (long)reader["transactionregistertypeid"], Name = (string)reader["name"], Description = (string)reader["description"] };
        }

        /// <summary>
        /// Uses GetObjectsFromDataReaderL, which returns a List directly and takes no third
        /// argument.
        /// </summary>
        public List<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.RecalculationType> GetRecalculationTypes()
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.GetRecalculationTypes");
            try
            {
                return GetObjectsFromDataReaderL<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.RecalculationType>(command, new ConvertFromDataReader<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.RecalculationType>(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.RecalculationType.GetObjFromDataReader));
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new List<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.RecalculationType>();
            }
        }

        public Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.RecalculationType GetRecalculationType(long id)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.GetRecalculationType");
            command.Parameters.Add(SqlParameters.AddRecalculationTypeId(id));
            try
            {
                // An empty result makes [0] throw, and the catch returns a new RecalculationType.
                return GetObjectsFromDataReader<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.RecalculationType>(command, new ConvertFromDataReader<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.RecalculationType>(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.RecalculationType.GetObjFromDataReader), true)[0];
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers.RecalculationType();
            }
        }

        /// <summary>
        /// Deletes one factor act by id and returns the procedure's text, or the exception text on
        /// failure.
        /// </summary>
        public string DeleteRecalculationFactorAct(long recalculationActId)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.Delete_recalculation_factor_act");
            command.Parameters.Add(SqlParameters.AddId(recalculationActId));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return exception.Message;
            }
        }

        /// <summary>
        /// Saves an act with fourteen values, including the company's FullNameForControl. company,
        /// RecalculationReason, FilterUtility and FilterQuotaType are all dereferenced before the
        /// try block. Failure returns an empty string, not the exception text.
        /// </summary>
        public string SaveRecalculationFactorAct(RecalculationAct recalculationAct, CompanyObject company)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.save_recalculation_factor_act");
            command.Parameters.Add(SqlParameters.AddId(recalculationAct.Id));
            command.Parameters.Add(SqlParameters.AddNumberInt32(recalculationAct.Number));
            command.Parameters.Add(SqlParameters.AddDateRegister(recalculationAct.RegisterDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(recalculationAct.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(recalculationAct.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddService(recalculationAct.Service));
            command.Parameters.Add(SqlParameters.AddFactor(recalculationAct.RecalculationFactor));
            command.Parameters.Add(SqlParameters.AddCompany(company.FullNameForControl));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(recalculationAct.HeatRegion));
            command.Parameters.Add(SqlParameters.AddRecalculationReasonId(recalculationAct.RecalculationReason.Id));
            command.Parameters.Add(SqlParameters.AddNote(recalculationAct.Note));
            command.Parameters.Add(SqlParameters.AddUtilityId(recalculationAct.FilterUtility.Id));
            command.Parameters.Add(SqlParameters.AddQuotaId(recalculationAct.FilterQuotaType.Id));
            command.Parameters.Add(SqlParameters.AddIsReverse4YearRecalculation(recalculationAct.IsReverse4YearRecalculation));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return string.Empty;
            }
        }

        /// <summary>
        /// Unlinks every address from the act in one call. AddAddressToRecalculationFactorAct links
        /// one address per call, so rebuilding an act's address list takes one delete followed by
        /// one add per address.
        /// </summary>
        public string DeleteAddressesFromRecalculationFactorAct(long recalculationActId)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.Delete_address_2recalculation_factor_act");
            command.Parameters.Add(SqlParameters.AddId(recalculationActId));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return exception.Message;
            }
        }

        /// <summary>
        /// Links a single address string to the act and returns the procedure's text, or the
        /// exception text on failure.
        /// </summary>
        public string AddAddressToRecalculationFactorAct(long recalculationActId, string address)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.add_address_2recalculation_factor_act");
            command.Parameters.Add(SqlParameters.AddId(recalculationActId));
            command.Parameters.Add(SqlParameters.AddAddress(address));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return exception.Message;
            }
        }

        /// <summary>
        /// Calls the same procedure as GetRecalculationReason but passes reason id 0 instead of a
        /// specific id. The list holds whatever rows the procedure returns for 0.
        /// </summary>
        public List<RecalculationReason> GetRecalculationReasons()
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.Get_RecalculationReasons");
            command.Parameters.Add(SqlParameters.AddRecalculationReasonId(0L));
            try
            {
                return GetObjectsFromDataReaderL<RecalculationReason>(command, new ConvertFromDataReader<RecalculationReason>(RecalculationReason.GetObjFromDataReader));
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new List<RecalculationReason>();
            }
        }

        /// <summary>
        /// Returns the first row for the given id, or a new RecalculationReason when there are no
        /// rows or the call fails.
        /// </summary>
        public RecalculationReason GetRecalculationReason(long recalculationReasonId)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.Get_RecalculationReasons");
            command.Parameters.Add(SqlParameters.AddRecalculationReasonId(recalculationReasonId));
            try
            {
                List<RecalculationReason> reasons = GetObjectsFromDataReaderL<RecalculationReason>(command, new ConvertFromDataReader<RecalculationReason>(RecalculationReason.GetObjFromDataReader));
                return reasons.Count > 0 ? reasons[0] : new RecalculationReason();
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new RecalculationReason();
            }
        }

        /// <summary>
        /// act serves only as a holder for ten filter values and is not saved; the flag
        /// filterByParametersGroup is sent alongside them. RecalculationReason, FilterUtility and
        /// FilterQuotaType must be non-null because they are dereferenced before the try block.
        /// </summary>
        public List<RecalculationAct> GetRecalculationFactorActs(bool filterByParametersGroup, RecalculationAct act)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.Get_Recalculation_Factor_Acts");
            command.Parameters.Add(SqlParameters.AddFilterByParametersGroup(filterByParametersGroup));
            command.Parameters.Add(SqlParameters.AddNumberInt32(act.Number));
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(act.TransactionRegisterId));
            command.Parameters.Add(SqlParameters.AddId(act.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(act.PeriodStartDate));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(act.PeriodEndDate));
            command.Parameters.Add(SqlParameters.AddService(act.Service));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(act.HeatRegion));
            command.Parameters.Add(SqlParameters.AddRecalculationReasonId(act.RecalculationReason.Id));
            command.Parameters.Add(SqlParameters.AddUtilityId(act.FilterUtility.Id));
            command.Parameters.Add(SqlParameters.AddQuotaTypeId(act.FilterQuotaType.Id));
            try
            {
                return GetObjectsFromDataReaderL<RecalculationAct>(command, new ConvertFromDataReader<RecalculationAct>(RecalculationAct.GetObjFromDataReader));
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new List<RecalculationAct>();
            }
        }

        /// <summary>
        /// The eleven arguments map one to one onto procedure parameters in the order shown.
        /// heatRegion is passed whole to AddHeatRegionId. recalculationType and recalculationReason
        /// must be non-null, and rows come through the GetObjectsFromDataReaderList helper.
        /// </summary>
        public List<RecalculationRegisterDetails> GetRecalculationRegisterDetailsByFilter(bool filterByParametersGroup, HeatRegion heatRegion, RecalculationType recalculationType, RecalculationReason recalculationReason, DateTime periodStart, DateTime periodEnd, bool isAct, bool isIndividual, bool isSystem, int transactionRegisterNumber, long transactionRegisterId)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.GetRecalculationRegisterDetailsByFilter");
            command.Parameters.Add(SqlParameters.AddFilterByParametersGroup(filterByParametersGroup));
            command.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            command.Parameters.Add(SqlParameters.AddRecalculationTypeId(recalculationType.Id));
            command.Parameters.Add(SqlParameters.AddRecalculationReasonId(recalculationReason.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(periodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(periodEnd));
            command.Parameters.Add(SqlParameters.AddIsAct(isAct));
            command.Parameters.Add(SqlParameters.AddIsIndividual(isIndividual));
            command.Parameters.Add(SqlParameters.AddIsSystem(isSystem));
            command.Parameters.Add(SqlParameters.AddTransactionregisterNumber(transactionRegisterNumber));
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            try
            {
                return GetObjectsFromDataReaderList<RecalculationRegisterDetails>(command, new ConvertFromDataReader<RecalculationRegisterDetails>(RecalculationRegisterDetails.GetObjFromDataReader));
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new List<RecalculationRegisterDetails>();
            }
        }

        /// <summary>
        /// Saves a payment register and returns the same instance, updated in place. For non-cash
        /// payment ways it first saves the payment order and copies the new order id onto it. It
        /// then inserts the register when IsNew is set, or updates it otherwise.
        /// </summary>
        public PaymentRegister SavePaymentRegister(PaymentRegister paymentRegister)
        {
            // Only non-cash payment ways have a payment order saved ahead of the register.
            if (!paymentRegister.PaymentWay.IsCashRegister)
            {
                NpgsqlCommand command = GetStoredProcCommand("registers.save_payment_order");
                command.Parameters.Add(SqlParameters.AddPaymentOrderID(paymentRegister.PaymentOrder.Id));
                command.Parameters.Add(SqlParameters.AddDate(paymentRegister.PaymentOrder.Date));
                command.Parameters.Add(SqlParameters.AddNumberText(paymentRegister.PaymentOrder.Number));
                command.Parameters.Add(SqlParameters.AddTarget(paymentRegister.PaymentOrder.Target));
                command.Parameters.Add(SqlParameters.AddAmount(paymentRegister.PaymentOrder.Amount));
                command.Parameters.Add(SqlParameters.AddNote(paymentRegister.PaymentOrder.Note));
                // This call sits outside any try block, so an exception here reaches the caller
                // and no register is written. The text reply carries either the saved order id or
                // a message.
                string savedPaymentOrderId = (string)ExecuteScalar(command);
                long id;
                // For example, a reply of "125" parses and becomes the order id. Any non-numeric
                // reply is shown as the abort message, and the method returns null without
                // touching the register.
                if (!long.TryParse(savedPaymentOrderId, out id))
                {
                    MessageBoxConstant.AddAbort("Реестр оплат не сохранен", savedPaymentOrderId);
                    return null;
                }

                // Stored back on the order so that the register insert or update below sends the
                // saved order's id.
                paymentRegister.PaymentOrder.Id = id;
            }

            // Built for the insert path; the update path replaces it with a different procedure.
            NpgsqlCommand registerCommand = GetStoredProcCommand("registers.addPaymentRegister");
            if (paymentRegister.IsNew)
            {
                registerCommand.Parameters.Add(SqlParameters.AddDate(paymentRegister.Date));
                registerCommand.Parameters.Add(SqlParameters.AddNote(paymentRegister.Note));
                registerCommand.Parameters.Add(SqlParameters.AddPaymentWay(paymentRegister.PaymentWay.Id));
                registerCommand.Parameters.Add(SqlParameters.AddSanctionType(paymentRegister.SanctionType.Id));
                registerCommand.Parameters.Add(SqlParameters.AddAmountExpected(paymentRegister.AmountExpected));
                registerCommand.Parameters.Add(SqlParameters.AddPaymentOrderID(paymentRegister.PaymentOrder.Id));
                registerCommand.Parameters.Add(SqlParameters.AddTransactionregisterType(paymentRegister.TransactionRegisterType.Id));
                try
                {
                    string registerId = (string)ExecuteScalar(registerCommand);
                    // A numeric reply is the new register id; any other text is treated as an
                    // error message.
                    if (long.TryParse(registerId, out var transactionregisterId))
                    {
                        paymentRegister.Id = transactionregisterId;
                    }
                    else
                    {
                        MessageBoxConstant.AddAbort("реестра оплат", registerId);
                        // -1 marks a failed insert. Since the same object is returned either way,
                        // callers must test Id to detect this.
                        paymentRegister.Id = -1L;
                    }
                }
                catch (Exception exception)
                {
                    ShowError(exception);
                    paymentRegister.Id = -1L;
                }
            }
            else
            {
                // The update sends Number as a bigint, which the insert does not, and leaves out
                // TransactionRegisterType, which the insert sends.
                registerCommand = GetStoredProcCommand("registers.updatePaymentRegister");
                registerCommand.Parameters.Add(SqlParameters.AddTransactionregisterId(paymentRegister.Id));
                registerCommand.Parameters.Add(SqlParameters.AddNumberBigint(paymentRegister.Number));
                registerCommand.Parameters.Add(SqlParameters.AddSanctionType(paymentRegister.SanctionType.Id));
                registerCommand.Parameters.Add(SqlParameters.AddDate(paymentRegister.Date));
                registerCommand.Parameters.Add(SqlParameters.AddNote(paymentRegister.Note));
                registerCommand.Parameters.Add(SqlParameters.AddAmountExpected(paymentRegister.AmountExpected));
                registerCommand.Parameters.Add(SqlParameters.AddPaymentOrderID(paymentRegister.PaymentOrder.Id));
                registerCommand.Parameters.Add(SqlParameters.AddPaymentWay(paymentRegister.PaymentWay.Id));
                try
                {
                    string result2 = (string)ExecuteScalar(registerCommand);
                    // For the update, a null or empty reply means success and any text is an error
                    // message shown through AddAbort. Id is left unchanged in both cases.
                    if (!string.IsNullOrEmpty(result2))
                    {
                        MessageBoxConstant.AddAbort("реестра оплат", result2);
                    }
                }
                catch (Exception exception2)
                {
                    ShowError(exception2);
                }
            }

            // Null comes back only from the payment-order step; insert and update failures show up
            // in Id or through the messages shown.
            return paymentRegister;
        }

        /// <summary>
        /// Reads only Date and Id from paymentRegister. heatRegion is bound through
        /// AddHeatRegionCode rather than an id factory, and on failure the exception text is
        /// returned after ShowError.
        /// </summary>
        public string AddPaymentsForDiscountFromMileria(PaymentRegister paymentRegister, HeatRegion heatRegion)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.add_paymentregister_recommend2pay");
            command.Parameters.Add(SqlParameters.AddHeatRegionCode(heatRegion));
            command.Parameters.Add(SqlParameters.AddDate(paymentRegister.Date));
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(paymentRegister.Id));
            try
            {
                return (string)ExecuteScalar(command);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return exception.Message;
            }
        }

        /// <summary>
        /// Runs the same insert procedure and parameters as the new-register path of
        /// SavePaymentRegister, but saves no payment order and parses nothing. Convert.ToString
        /// turns a null reply into an empty string.
        /// </summary>
        public string AddPaymentRegister(PaymentRegister paymentRegister)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.addPaymentRegister");
            command.Parameters.Add(SqlParameters.AddDate(paymentRegister.Date));
            command.Parameters.Add(SqlParameters.AddNote(paymentRegister.Note));
            command.Parameters.Add(SqlParameters.AddPaymentWay(paymentRegister.PaymentWay.Id));
            command.Parameters.Add(SqlParameters.AddSanctionType(paymentRegister.SanctionType.Id));
            command.Parameters.Add(SqlParameters.AddAmountExpected(paymentRegister.AmountExpected));
            command.Parameters.Add(SqlParameters.AddPaymentOrderID(paymentRegister.PaymentOrder.Id));
            command.Parameters.Add(SqlParameters.AddTransactionregisterType(paymentRegister.TransactionRegisterType.Id));
            try
            {
                return Convert.ToString(ExecuteScalar(command));
            }
            catch (Exception ex)
            {
                // Not passed to ShowError, so the caller must tell an id from a message on its
                // own, for example with long.TryParse as SavePaymentRegister does.
                return ex.Message;
            }
        }

        /// <summary>
        /// Creates a bare register of the given type. The note is bound before the date, matching
        /// the order the procedure call is built in.
        /// </summary>
        public long AddTransactionRegister(long transactionRegisterTypeId, int number, DateTime date, string note)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.Add_Transaction_Register");
            command.Parameters.Add(SqlParameters.AddTransactionregisterType(transactionRegisterTypeId));
            command.Parameters.Add(SqlParameters.AddNumberInt32(number));
            command.Parameters.Add(SqlParameters.AddNote(note));
            command.Parameters.Add(SqlParameters.AddDate(date));
            try
            {
                // The long cast unboxes and so requires the reply to be exactly a 64-bit integer.
                // An int, a numeric or a null reply throws and is turned into -1 by the catch.
                return (long)ExecuteScalar(command);
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return -1L;
            }
        }

        /// <summary>
        /// Convert.ToInt64 turns a null reply into 0 and accepts other numeric types; -1 signals a
        /// caught failure.
        /// </summary>
        public long GetNextTransactionRegisterNumber(long transactionRegisterTypeId)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.getnexttransactionregisternumber");
            command.Parameters.Add(SqlParameters.AddTransactionregisterType(transactionRegisterTypeId));
            try
            {
                return Convert.ToInt64(ExecuteScalar(command));
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return -1L;
            }
        }

        public List<Payment> GetTransactions(long transactionRegisterId)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.gettransactions");
            command.Parameters.Add(SqlParameters.AddTransactionregisterId(transactionRegisterId));
            try
            {
                List<Payment> result = GetObjectsFromDataReaderL<Payment>(command, new ConvertFromDataReader<Payment>(Payment.GetObjFromDataReader));
                // The null-coalescing guard ensures callers always receive a list, even if the
                // helper returns null.
                return result ?? new List<Payment>();
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new List<Payment>();
            }
        }

        /// <summary>
        /// Builds a filter with only Id set, leaving PeriodStart and PeriodEnd at whatever
        /// FiltersGroup holds by default, and takes the first order found. GetPaymentOrders catches
        /// its own query errors, so this catch sees only exceptions thrown while that method builds
        /// its command.
        /// </summary>
        public PaymentOrder GetPaymentOrder(long id)
        {
            Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.FiltersGroup filtersGroup = new FiltersGroup();
            filtersGroup.Id = id;
            try
            {
                List<PaymentOrder> list = GetPaymentOrders(filtersGroup);
                return list.Count > 0 ? list[0] : new PaymentOrder();
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new PaymentOrder();
            }
        }

        /// <summary>
        /// Filters orders by filtersGroup.Id and its period bounds, and returns an empty list after
        /// ShowError on failure.
        /// </summary>
        public List<PaymentOrder> GetPaymentOrders(Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.FiltersGroup filtersGroup)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.get_payment_orders");
            command.Parameters.Add(SqlParameters.AddId(filtersGroup.Id));
            command.Parameters.Add(SqlParameters.AddDatePeriodStart(filtersGroup.PeriodStart));
            command.Parameters.Add(SqlParameters.AddDatePeriodEnd(filtersGroup.PeriodEnd));
            try
            {
                return GetObjectsFromDataReaderL<PaymentOrder>(command, new ConvertFromDataReader<PaymentOrder>(PaymentOrder.GetObjFromDataReader));
            }
            catch (Exception exception)
            {
                ShowError(exception);
                return new List<PaymentOrder>();
            }
        }

        /// <summary>
        /// Has no try block, so a database error, or a reply that is not a boxed 64-bit integer,
        /// throws to the caller.
        /// </summary>
        public long GetExistsChargeHouse4Account(long accountId)
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.Get_Exists_ChargeHouse_4account");
            command.Parameters.Add(SqlParameters.AddAccountId(accountId));
            return (long)ExecuteScalar(command);
        }

        /// <summary>
        /// Takes no parameters and has no try block; any exception, or a reply that is not text,
        /// reaches the caller.
        /// </summary>
        public string AddRecalculation4HeatYearAverage()
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.add_recalculation_4heat_year_average");
            return (string)ExecuteScalar(command);
        }

        /// <summary>
        /// Same pattern as the add counterpart: no parameters, no error handling, and the reply is
        /// cast to string.
        /// </summary>
        public string DeleteRecalculation4HeatYearAverage()
        {
            NpgsqlCommand command = GetStoredProcCommand("registers.delete_recalculation_4heat_year_average");
            return (string)ExecuteScalar(command);
        }
    }
}
