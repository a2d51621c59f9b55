/*
 * Declares the contract that callers use for lawsuit work: reading and creating suits, computing
 * penalties and duties, linking payment transactions, managing defendants, writs, enforcement
 * registers, judicial sectors, imported files, setting values and overhead costs. It contains only
 * member signatures, so the behaviour lives entirely in implementing classes, and consumers depend
 * on this type rather than on any one implementation. Many members report success through an out
 * bool alongside a data result, so a caller must check that flag as well as the returned value.
 * Optional long identifiers mostly default to -1, which callers get whenever they omit the
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist {
	/// <summary>
	/// Optional-parameter defaults declared here are inserted at each call site compiled against
	/// ISuitService, so editing one changes what those callers pass even if an implementation
	/// declares a different default. Adding a member without a body forces every implementing class
	/// to add it as well.
	/// </summary>
	public interface ISuitService : IBasePrometheusService {
		#region Report Suit
		DateTime BegOfMonth(DateTime value);
		DateTime EndOfMonth(DateTime value);
		IEnumerable<StateDelay> GetAllStateDelays();
		/// <summary>
		/// The result comes back both as the return value and through the out parameter named
		/// exists, and both are bool, so a caller has to read each one rather than assume they
		/// carry the same answer.
		/// </summary>
		bool ExistsSuits(DateTime startMonth, DateTime endMonth, long accountId, long serviceGroupId, out bool exists);
		#endregion
		#region Suit Parameter
		SmallAccount GetAccountByFullnumber(string fullNumber);
		IList<Suit> GetSuitByAccountId(long accountId);
		IEnumerable<WSuit> GetWorkingSuitsByAccountId(long accountId, long heatRegionId, bool deleted);
		IEnumerable<SSuit> GetWorkingSuitsByParameter(string parameter, long heatRegionId);
		/// <summary>
		/// created_only is optional and defaults to true, but judge_area_id has no default and must
		/// always be supplied.
		/// </summary>
		List<SSuit> GetSuitsByAddress(string address, long heatRegionId, long judge_area_id, bool created_only = true);
		/// <summary>
		/// When a caller leaves out the last two arguments, judicialSectorId arrives as -1 and
		/// suitStateId as 100.
		/// </summary>
		string GetSuitFilterString(bool isOldSuits, bool isNewSuits, bool isClosedAccounts, bool isOpenedAccounts, int defaultMode, string address, long judicialSectorId = -1, long suitStateId = 100);
		decimal GetCalculatePenalty(long accountid, long servicegroupid, DateTime paymentperiodstart, DateTime paymentperiodend, DateTime byDate);
		/// <summary>
		/// This overload adds numerator and denominator as int. CheckSuit takes the same pair as
		/// long, so an int passes from here to there implicitly, but going the other way needs an
		/// explicit cast.
		/// </summary>
		decimal GetCalculatePenalty(long accountid, long servicegroupid, DateTime paymentperiodstart, DateTime paymentperiodend, DateTime byDate, int numerator, int denominator);
		#endregion
		#region Suit
		IEnumerable<Suit> GetAllSuits(long sourceId, DateTime suitDateBeg, DateTime suitDateEnd, string filterStr, string conditionStr);
		/// <summary>
		/// C# cannot overload on return type alone. The extra bool parameter named a is what
		/// separates this DataTable overload from the IEnumerable&lt;Suit&gt; one above it, so
		/// removing it would make the two declarations clash.
		/// </summary>
		DataTable GetAllSuits(long sourceId, DateTime suitDateBeg, DateTime suitDateEnd, bool a, string filterStr, string conditionStr);
		Suit GetSuit(long suitId);
		IEnumerable<Debtor> GetFilteredDebtors(DebtorFilter debtorFilter);
		Debtor GetDebtor(long accountId, long sourceId);
		long CreateSuit(SuitCreateOptions createOptions);
		IEnumerable<SuitHistory> GetSuitHistories(long suitId, bool toWrit = false);
		IEnumerable<DebtPeriod> GetDebtPeriods(Debtor debtor, bool useDebtPeriods = false);
		IEnumerable<SuitState> GetSuitsStates(bool fromExecutionWritOnly = false);
		/// <summary>
		/// fromSuit defaults to true and enforcementId to -1, so a call with only a suit id uses
		/// both defaults.
		/// </summary>
		IEnumerable<SuitState> GetSuitNextStates(long suitId, bool fromSuit = true, long enforcementId = -1);
		bool EnforcementProceedingSetPreviousState(long proceedingId); // Возвращает предыдущий статус в связанном суде
		IEnumerable<Judge> GetJudges(long judgeId = -1);
		Judge ApplyJudge(Judge judge);
		decimal RecalcDutyValue(decimal debitVal, decimal penaltyVal, string suitType, DateTime calculateDate);
		bool DeleteSuit(long suitId, string dropComment);
		decimal CalcDuty(bool isWrit, decimal debt, decimal penalty, DateTime calculateDate);
		/// <summary>
		/// The DebPayment items returned here are the same type that RemoveTransactionLink and
		/// LinkTransactionToSuit accept. The out flag ok comes before the optional transactionId
		/// because an out parameter cannot take a default value.
		/// </summary>
		List<DebPayment> GetPayments(long accountId, long serviceGroupId, long[] scopes, out bool ok, long transactionId = -1);
		IEnumerable<NoWastedDebtPeriod> GetNoWastedDebtPeriod(long accountId, long sourceId);
		/// <summary>
		/// The result holds one decimal per distinct DateTime key, so two amounts for the same date
		/// cannot both appear. Unlike most ids here, suitId defaults to 0 rather than -1.
		/// </summary>
		Dictionary<DateTime, decimal> GetDebtPeriodsByAccountId(long accountId, long serviceGroupId, long suitId = 0);
		/// <summary>
		/// numerator and denominator are int here as in GetCalculatePenalty, while CheckSuit
		/// declares them as long.
		/// </summary>
		DebtPeriod GetAccountDebtBalanceByDate(long accountId, long serviceGroupId, DateTime begPeriod, DateTime endPeriod, DateTime viewDate, int numerator, int denominator);
		void RemoveTransactionLink(DebPayment selPayment);
		decimal GetLinkedTransactionsAmount(long suitId, string transactionType, long overheadId = -1);
		/// <summary>
		/// partAmount is a nullable decimal, so callers may pass null. physicalpersoind defaults to
		/// -1 when omitted.
		/// </summary>
		void LinkTransactionToSuit(long suitId, DebPayment transaction, decimal? partAmount, long physicalpersoind = -1);
		/// <summary>
		/// The method is void, so the out flag ok is its only result.
		/// </summary>
		void SetSuitAsOld(long suitId, out bool ok);
		/// <summary>
		/// Color is written with its full System.Drawing name because this file has no using
		/// directive for that namespace. This method receives only the flag and GetForeColor only a
		/// decimal, so neither gets a suit id.
		/// </summary>
		System.Drawing.Color GetBackgroundColor(bool suitIsOld);
		System.Drawing.Color GetForeColor(decimal value);
		bool UpdateDebtorsList(long[] accountId, long sourceId);
		IEnumerable<NoWastedDebtPeriod> GetAllNoWastedDebtPeriod(string filterStr);
		void DropDebtList(long sourceId);
		DateTime GetStartPrometheusDebt(long serviceGroupId);
		SCInfo GetCourtOnSuitInfo(long suitId);
		SOInfo GetOtherSuitInfo(long suitId);
		bool ThisDocumentIsDidWriteOff(long suitId, long writId = -1);
		bool UpdateSuitAttributeValue(long suitId, string attributeName, string attributeValue);
		DataTable GetSuitWorkReportDetailsData(string query);
		IList<AddressObject> GetAddressObjectIdL(long heatRegionId, int level, string addressObjectId, string reference);
		/// <summary>
		/// An implementation has to assign all nine out parameters before it returns normally, so
		/// callers receive values for every one of them even when the method returns false.
		/// </summary>
		bool ReadAddressString(string reference, out string addressObjId, out int addressLevel, out long heatRegionId, out string heatRegionName,
			out string[] sity, out string[] street, out string[] house, out string[] flat);
		/// <summary>
		/// The method returns bool and also hands back a string through an out parameter. Both come
		/// back even when the array holds several suit ids.
		/// </summary>
		bool DropSuits(long[] suitsIdArray, string dropComment, out string errText);
		DataTable GetRequestTakingEvidenceText(long accountId, long servicegroupId, DateTime firstDay, DateTime lastDay);
		#endregion
		#region Persons
		#region Substitution
		IEnumerable<PhysicalPerson> SearchPhysicalpersons(string conditionStr);
		IEnumerable<RegistrationType> GetRegistrationTypes();
		IEnumerable<Registration> GetRegistrationsByPhysicalPerson(PhysicalPerson person);
		IEnumerable<PhysicalPerson> FindSimiliarPhysicalpersons(long physicalpersonId);
		bool CombineSimiliarPhysicalpersons(long toPersonId, long[] fromPersonsId);
		bool UncombinePhysicalperson(long substitutionId, long physicalpersonId);
		PhysicalPerson GetPhysicalPerson(long id);
		string SavePhysicalPerson(PhysicalPerson physicalPerson);
		List<Substitution> GetSubstitutionsByPhysicalpersonId(long physicalpersonId);
		#endregion
		#region Defendants
		IEnumerable<SuitDefendant> GetAccountDefendants(long accountId, DateTime endDate, bool byPart = false);
		IEnumerable<SuitDefendant> GetSuitDefendants(long suitId);
		SuitDefendant GetAccountDefendantByPhysicalPerson(long accountId, long physicalPersonId, DateTime endDate, bool usePart = false);
		/// <summary>
		/// writId defaults to -1 and mode to DefendentApplyMode.edamBySuit, so a call with just a
		/// suit id and a list uses both defaults.
		/// </summary>
		bool ApplySuitDefendants(long suitId, List<SuitDefendant> defList, long writId = -1, DefendentApplyMode mode = DefendentApplyMode.edamBySuit);
		IEnumerable<WSuit> GetSuitsByPhysicalpersonId(long physicalPersonId);
		IEnumerable<AccountOwner> GetAccountOwnersHistory(long accountId);
		IEnumerable<AccountRegistration> GetAccountRegistrationsHistory(long accountId);
		#endregion
		#region Penalties...
		IEnumerable<PunishmentType> GetPunishmentTypes();
		PunishmentType GetPunishmentType(long id);
		#endregion
		#endregion
		#region Court Decision
		IEnumerable<CourtDecisionType> GetCourtDecisionTypes();
		CourtDecisionType GetCourtDecisionType(long id);
		SuitCourtDecision GetSuitCourtDecision(long id, bool currentItem = false);
		/// <summary>
		/// The court decision arrives as one packed string and a long comes back. The signature
		/// gives the string no structure, so its format is fixed only by the implementation.
		/// </summary>
		long ApplyCourtDecision(string parserStr);
		IEnumerable<DebtWrittenOffType> GetDebtWrittenOffTypes();
		IEnumerable<AppealAgainstType> GetAppealAgainstTypes();
		#endregion
		#region Other
		List<SuitHistory> GetEnforcementProceedingHistories(long enforcementId);
		List<EDExchangeStatus> GetEDExchangeStatuses(bool workOnly = false);
		List<SanctionType> GetSanctionTypes(bool othersOnly = false);
		/// <summary>
		/// The two ApplySuitHistory overloads differ only in their second parameter: a bool, or a
		/// DocumentPeriod. Passing true or false selects this one, and passing a DocumentPeriod
		/// selects the other.
		/// </summary>
		SuitHistory ApplySuitHistory(SuitHistory suitHistory, bool giveAccess = false, bool isAutomaticaly = false);
		SuitHistory ApplySuitHistory(SuitHistory suitHistory, DocumentPeriod documentPeriod);
		IEnumerable<WritOfExecutory> GetSuitExecutionWrits(long suitId, bool all = false);
		WritOfExecutory ApplyWritOfExecutory(WritOfExecutory exWrit, bool giveAccess = false, bool isAutomaticaly = false);
		bool DropWrit(long suitId, long writId = -1);
		bool DocumentExist(long suitId, long writId = -1);
		/// <summary>
		/// accountFullnumbers and amounts are separate arrays, and nothing in the signature ties
		/// their lengths together.
		/// </summary>
		string SaveWriteoffDocumentDebtLinks(DocumentPeriod writeoffDocument, DateTime periodStart, DateTime periodEnd, string[] accountFullnumbers, decimal[] amounts);
		DataTable GetWriteoffDocumentsByFilters(FiltersGroup filtersGroup);
		string SaveWriteoffDocumentOrderLink(WriteoffDocumentOrderLink writeoffDocumentOrderLink);
		string DeleteWriteoffDocumentDebtLinks(long[] writeoffDocumentDebtLinkIds);
		string DeleteWriteoffDocumentOrderLink(WriteoffDocumentOrderLink writeoffDocumentOrderLink);
		DataTable AddDebtWriteoff(DocumentPeriod writeoffOrder);
		IEnumerable<SuitTransactionGroup> GetSuitTransactionGroups(long suitId);
		void UpdateSuitTransactionGroup(long physicalPersonId, long[] suitTransactions, string scopeName);
		void DeleteSuitTransactionGroup(long[] suitTransactions, string scopeName);
		long CreateSuitByWritStatement(long suitId, DateTime newEndPeriod);
		long ReturnWritBySuitStatement(long suitId);
		#endregion
		#region Suit reservations t court
		IEnumerable<ReservationToCourt> GetReservationsAll(string parser_str);
		void DeleteReservationToCourt(long reservationId);
		ReservationToCourt ApplyReservationToCourt(ReservationToCourt rsItem, long heatregionId);
		#endregion
		#region Judicial Sector
		IEnumerable<JudicialSectorType> GetJudicialSectorTypes();
		IEnumerable<JudicialSector> GetJudicialSectors(long sectorTypeId = -1, long sectorId = -1);
		JudicialSector ApplyJudicialSector(JudicialSector judicialSector, out bool ok);
		bool DropJudicialSector(long jsId);
		IEnumerable<JudicialSectorAddressLink> GetJudicialSectorAddressLinks(long judicialSectorId, long judicialSectorAddressLinkId = -1);
		JudicialSectorAddressLink ApplyJudicialSectorAddressLink(JudicialSectorAddressLink newAddress, out bool ok);
		bool DropJudicialSectorAddressLink(long addrlink_id);
		IEnumerable<JudicialSector> GetJudicialSectorsByAccountId(long accountId, long sectorTypeId = -1);
		JudicialSector GetOneJudicialSectorByAccountId(long accountId, long sectorTypeId);
		IEnumerable<JudicialSector> GetJudicialSectorsBySuitId(long suitId, long sectorTypeId = -1);
		JudicialSector GetOneJudicialSectorBySuitId(long suitId, long sectorTypeId);
		#endregion
		#region EDV
		/// <summary>
		/// Because out parameters cannot have defaults, ok comes first and the optional fileMD5 and
		/// getData follow it. getData is false unless the caller sets it.
		/// </summary>
		List<EdvFile> GetEdvFiles(out bool ok, string fileMD5 = "", bool getData = false);
		bool AddEdvFile(EdvFile edvFile);
		bool DeleteEdvFile(EdvFile edvFile);
		List<string> GetFileBailiffs(EdvFile edvFile, out bool ok);
		List<string> GetHeatregionBailiffs(HeatRegion heatRegion, out bool ok);
		bool HeatregionBailiffsUpdate(string bailiffs, HeatRegion heatRegion, bool createNew = true);
		/// <summary>
		/// ok sits between the required flag search and the optional ignoreManual. A positional
		/// caller must therefore supply ok before it can reach ignoreManual.
		/// </summary>
		List<EdvData> GetEdvData(EdvFile edvFile, bool search, out bool ok, bool ignoreManual = false);
		EdvData ApplyEdvData(EdvData edvData, out bool ok);
		ExecutiveDoc GetExecutiveDocument(long docId, string docType, out bool ok);
		List<ExecutiveDoc> FindExecutiveDocument(string condition, string md5, out bool ok);
		AccountDebtStructure GetAccountDebtStructure(long accountId, out bool ok);
		DataTable GetFailVerificationSuits(EdvFile edvFile, out bool ok, long regionId = -1);
		string[] EdvDataExport(EdvFile edvFile, long heatRegionId, out bool ok);
		DataTable EdvMatchingValidation(EdvFile edvFile, string ballif, long heatRegionId, out bool ok);
		DataTable EdvMatchingReport(EdvFile edvFile, string ballif, bool ignoreEmpty, long heatRegionId, out bool ok);
		#endregion
		#region Setting values
		List<JuristSettingValueType> GetJuristSettingValueTypes();
		List<JuristSettingValueSubCategory> GetJuristSettingValueSubCategories();
		List<JuristSettingValueSubCategoryTemplates> GetSubCategoryTemplates(string subCategoryStrId);
		List<JuristSettingCategory> GetJuristSettingCategories();
		/// <summary>
		/// The parameterless overload and this filtered one share a name. Here strId and
		/// subCategory are optional, so a call with only sourceId resolves to this overload.
		/// </summary>
		List<JuristSettingCategory> GetJuristSettingCategories(long sourceId, string strId = "", string subCategory = "");
		bool DropSettingCategory(long scId);
		JuristSettingCategory ApplySettingCategory(JuristSettingCategory scItem, out bool ok);
		List<JuristSettingValue> GetSettingValues(long categoryId, long sourceId, string subCategory = "", bool multyDefaultOnly = true);
		/// <summary>
		/// This overload takes categoryId as a string where the one above takes a long, so the
		/// argument's type decides which runs. This one also has no subCategory or multyDefaultOnly
		/// parameters.
		/// </summary>
		List<JuristSettingValue> GetSettingValues(string categoryId, long sourceId);
		List<JuristSettingValue> GetSettingValueTemplates(long sourceId, bool isPart, string suitType);
		JuristSettingValue ApplySettingValue(JuristSettingValue svItem, out bool ok);
		bool DropSettingValue(long svId);
		#endregion
		#region Enforcement proceedings
		List<EnforcementProceedingsRegisterStatus> GetEnforcementProceedingsRegisterStatuses(long statusId = -1, long regTypeId = -1, bool getNext = true);
		List<JuristSettingValue> GetEnforcementRegisterPrintValues(long registerId);
		List<EnforcementProceedingsRegister> GetEnforcementProceedingsRegisters(long sourceId, long statusId, DateTime createDateBegin, DateTime createDateEnd, long registerId = -1);
		EnforcementProceedingsRegister ApplyEnforcementProceedingsRegister(EnforcementProceedingsRegister regItem, out bool ok);
		EnforcementProceedingsRegister RefreshEnforcementProceedingsRegister(EnforcementProceedingsRegister regItem, out bool ok);
		EnforcementProceedingsRegister FixEnforcementProceedingsRegister(EnforcementProceedingsRegister regItem, DateTime dateTransafer, bool direction, out bool ok);
		bool DropEnforcementProceedingsRegister(long regId);
		bool DropEnforcementProceedingsSuitLink(EnforcementProceedingsSuitLink suitLink);
		bool LinkSuitCollectionToEnforcementRegistry(long regId, long[] suitIds);
		bool LinkDefendantsCollectionToEnforcementRegistry(long regId, List<SuitDefendantToSelect> items);
		List<string> PrepareRequestSbEdEnforcementProceedings(long registerId, out bool ok);
		List<string> PrepareRecoverySbEdEnforcementProceedings(long registerId, out bool ok);
		EnforcementProceedingDocument EnforcementProceedingDocumentModify(long regId, EnforcementProceedingDocument epdDocument);
		/// <summary>
		/// ok is the first parameter, ahead of the required regId. suitId and writId default to -1.
		/// </summary>
		List<EnforcementProceedingDocument> GetEnforcementProceedingDocuments(out bool ok, long regId, long suitId = -1, long writId = -1);
		EnforcementProceeding ApplyEnforcementProceeding(EnforcementProceeding enpItem, out bool ok);
		EnforcementProceeding GetEnforcementProceeding(long id, bool currentItem = false, bool fromSuit = true);
		List<EnforcementProceeding> GetEnforcementProceedings(long suitId, bool current = false);
		DataTable EnforcementProceedingsReport(long[] parameters, bool fix, DateTime dateTransfer, out bool ok);
		#endregion
		#region Overheads
		/// <summary>
		/// A call with no arguments binds to the second overload. This one narrows by region, date,
		/// amount and suit type.
		/// </summary>
		List<OverheadType> OverheadTypesGet(long heatRegionId, DateTime dateBegin, decimal debtAndPenalty, string suitType);
		List<OverheadType> OverheadTypesGet();
		OverheadType OverheadTypeApply(OverheadType item, out bool ok);
		bool OverheadTypeDrop(long ovtId);
		/// <summary>
		/// dateBegin and heatregionId are nullable, so callers may pass null for either. suitType
		/// defaults to "all" when omitted.
		/// </summary>
		List<OverheadCosts> OverheadCostsGet(long ovtId, DateTime? dateBegin, long? heatregionId, string suitType = "all");
		/// <summary>
		/// Unlike OverheadTypeApply, this method has no out ok flag, so its returned object is the
		/// only result.
		/// </summary>
		OverheadCosts OverheadCostApply(OverheadCosts Item);
		bool OverheadCostsDrop(long ovcId);
		decimal SuitOverheadBalanceNowGet(long suitId, long ovtId = -1);
		List<OverheadTurns> SuitOverheadTrunsGet(long suitId, long ovtId = -1);
		#endregion
		string GetSuitDeclarativePart(long suitId);
		/// <summary>
		/// The bool result comes with an out string. numerator and denominator are long here,
		/// unlike the int used in GetCalculatePenalty.
		/// </summary>
		bool CheckSuit(long accountId, DateTime periodBegin, DateTime periodEnd, long physicalId, long numerator, long denominator, out string err);
		List<SuitDefendantToSelect> GetSuitDefendantToSelectFromSuitList(long[] suitIds, out bool ok);
		DataTable CourtOrderReport(long suitId, out bool ok);
		DataTable AddressesSearchOfDebtorsList(string[] data, out bool ok);
		string[] ShowCurrentDebtOfDebtorsList(string[] data, out bool ok);
		DataTable SuitDelayConsolidatedReport(DateTime actualDate, long regionId, string address, out bool ok);
		DataTable SuitDelayDetailedReport(DateTime actualDate, long regionId, string address, bool[] usePeriods, string[] useStatus, out bool ok);
		/// <summary>
		/// This returns the same kind of interval data in two shapes. The Dictionary version keeps
		/// at most one DateTime per string key, while the DataTable version below has no such
		/// restriction on repeats.
		/// </summary>
		Dictionary<string, DateTime> GetPenaltyRegistersIntervalBySuit(long suit_id);
		DataTable GetPenaltyRegistersIntervalTableBySuit(long suit_id);
		string GetPhysicalpersonPassport(long physicalpersonId);
		string GetDefendantPassport(long defendantId);
	}
}
