/*
 * Presenter for a suit list view that sits between the view and the suit, setting and Excel
 * services, which it resolves from the WorkItem in OnViewReady. Row selection, double-click and
 * list-update calls from the view go to subscribed handlers; if nobody handles a row selection,
 * the presenter updates the view itself. Two export paths build a DataTable, one from Suit objects
 * by reflection and one from a table the service returns, and hand it to the Excel service.
 * Linking suits to an enforcement proceedings register first picks a register into the shared
 * _register field, through a code-built chooser dialog when there are several, and then links the
 * suits' defendants to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView {
    /// <summary>
    /// The service fields are private and assigned only in OnViewReady, so every method that calls
    /// a service needs OnViewReady to have run first.
    /// </summary>
    public class SuitListViewPresenter : Presenter<ISuitListView> {
        private ISuitService _suitService;
        private ISettingService _settingService;
        private IExcelService _excelService;
        /// <summary>
        /// Shared between LinkSuitCollectionToEnforcementRegistry, OpenRegisterChooseForm,
        /// ChooseRegister and LinkFiltrateSuitsCollesctionToEnforcementRegistry; it carries the
        /// chosen register from the selection step to the linking step.
        /// </summary>
        private EnforcementProceedingsRegister _register;

        #region Свойства

        /// <summary>
        /// A value of 0 counts as unset: GetAllSuits and ExportSuitsToExcel throw
        /// ArgumentNullException while it is 0.
        /// </summary>
        public long CurrentSourceId { get; set; }

        #endregion

        #region События View
        /// <summary>
        /// With no subscriber, DoubleClickEvent and ListUpdateEvent do nothing, while
        /// SelectRowEvent falls back to updating the view itself.
        /// </summary>
        public event SuitViewDelegates.SuitListEvent OnDoubleClick;
        public event SuitViewDelegates.SuitListEvent OnRowSelect;
        public event SuitViewDelegates.SuitListEvent OnListUpdate;
        #endregion

        #region Перегрузка Наличия данных View

        /// <summary>
        /// Resolves the three services and resets the view's total counter to 0; _settingService is
        /// used only when linking to a register.
        /// </summary>
        public override void OnViewReady() {
            base.OnViewReady();
            _suitService = WorkItem.Services.Get<ISuitService>();
            _excelService = WorkItem.Services.Get<IExcelService>();
            _settingService = WorkItem.Services.Get<ISettingService>();
            View.SetAllCount(0);
        }

        #endregion

        #region Перегрузка события закрытия формы View

        /// <summary>
        /// The view's own close handling runs before the presenter closes the view.
        /// </summary>
        public override void OnCloseView() {
            View.OnCloseView();
            CloseView();
        }

        #endregion

        #region Свойства
        public string UserName {
            // Lower-cased name of the account running the process, taken from
            // Environment.UserName.
            get { return Environment.UserName.ToLower(); }
        }
        #endregion //Свойства

        #region Список судебных разбирательств
        /// <summary>
        /// Pure pass-through with the arguments reordered: mode is cast to int and address moves
        /// after it. The defaults -1 and 100 are passed on as they are.
        /// </summary>
        public string GetSuitFilterString(string address, bool isOldSuits, bool isNewSuits, bool isClosedAccounts, bool isOpenedAccounts, ESearchMode mode, long judicialSectorId = -1L, long suitStateId = 100L) {
            return _suitService.GetSuitFilterString(isOldSuits, isNewSuits, isClosedAccounts, isOpenedAccounts, (int)mode, address, judicialSectorId, suitStateId);
        }

        public IEnumerable<Suit> GetAllSuits(DateTime suitDateBeg, DateTime suitDateEnd, string filterStr, string conditionStr) {
            // Guards the unset source id before any service call.
            if (CurrentSourceId == 0) { throw new ArgumentNullException(); }
            return _suitService.GetAllSuits(CurrentSourceId, suitDateBeg, suitDateEnd, filterStr, conditionStr);
        }

        public void DoubleClickEvent(Object sender, Suit suit) {
            if (OnDoubleClick != null) { OnDoubleClick(sender, suit); }
        }

        /// <summary>
        /// When a subscriber exists, it gets the whole selection. Otherwise OwexMode becomes true
        /// only for a non-null suit in state 14, 15 or 21, so state 15 gives true while state 16 or
        /// a null suit gives false. The info panel is then refreshed, also with null.
        /// </summary>
        public void SelectRowEvent(Object sender, Suit suit) {
            if (OnRowSelect != null) {
                OnRowSelect(sender, suit);
            } else {
                View.OwexMode = suit != null && (suit.SuitStateId == 14 || suit.SuitStateId == 15 || suit.SuitStateId == 21);
                View.UpdateSuitInfoPanel(suit);
            }
        }

        public void ListUpdateEvent(object sender, Suit suit) {
            if (OnListUpdate != null) {
                OnListUpdate(sender, suit);
            }
        }

        /// <summary>
        /// colNames and ascNames are parallel lists: entry i gives the header and the source of
        /// column i. The keys duty1, duty2 and IsOldSuit are computed values; every other ascNames
        /// entry must name a property declared directly on Suit. colNames must be distinct, because
        /// DataTable rejects duplicate column names.
        /// </summary>
        public void ExportSuitsToExcelEx(string fileName, List<Suit> suitList, List<string> colNames, List<string> ascNames) {
            // Overhead types are fetched once and reused for every row.
            var ovts = _suitService.OverheadTypesGet();

            System.Data.DataTable dt = new DataTable("suits");

            // suitList must hold at least one element, because its first element is read here.
            var suit = suitList[0];
            // DeclaredProperties lists only properties declared on Suit itself, not inherited
            // ones.
            TypeInfo typeInfo = typeof(Suit).GetTypeInfo();
            var props = typeInfo.DeclaredProperties;

            for (int i = 0; i < colNames.Count; i++) {
                // duty1 and duty2 become decimal columns and IsOldSuit an int column, so the flag
                // is exported as 1 or 0 instead of true or false.
                if (ascNames[i].Equals("duty1") || ascNames[i].Equals("duty2") || ascNames[i].Equals("IsOldSuit")) {
                    dt.Columns.Add(new DataColumn(colNames[i], ascNames[i].Equals("IsOldSuit") ? Type.GetType("System.Int32") : Type.GetType("System.Decimal")));
                } else {
                    var prop = props.FirstOrDefault(f => f.Name.Equals(ascNames[i]));
                    // The column type is the property's own type, so the value from GetValue below
                    // always fits the cell.
                    dt.Columns.Add(new DataColumn(colNames[i], prop.PropertyType));
                }
            }

            // One SuitOverheadTrunsGet call is made per suit, so the number of service calls grows
            // with the length of the list.
            foreach (var row in suitList) {
                var drow = dt.NewRow();

                // Both amounts start at 0, so a suit with no turns, or with no overhead type named
                // Госпошлина, exports 0 in both duty columns.
                decimal dailyOverhead = 0;
                decimal otherOverhead = 0;
                var suitOverheadTurns = _suitService.SuitOverheadTrunsGet(row.SuitId, -1);
                if (suitOverheadTurns != null && suitOverheadTurns.Count > 0) {
                    // The duty type is found by its name, not by its id.
                    var dutyOvt = ovts.FirstOrDefault(Item => Item.ovt_name.Equals("Госпошлина"));
                    if (dutyOvt != null) {
                        var rowOverhead = suitOverheadTurns.FirstOrDefault(o => o.ovt_id.Equals(dutyOvt.ovt_id));
                        // A suit that has overhead turns but no state duty turn exports 0 as duty.
                        dailyOverhead = rowOverhead != null ? rowOverhead.claimed_amount : 0;

                        // The other overhead is the sum of claimed_amount over every turn whose
                        // type is not the duty type. For example, turns of 300 (duty), 150 and 50
                        // give duty1 = 300 and duty2 = 200. The dailyOvts check only requires that
                        // at least one non-duty type exists.
                        var dailyOvts = ovts.Where(Item => !Item.ovt_name.Equals("Госпошлина"));
                        if (dailyOvts != null && dailyOvts.Count() > 0) {
                            var suitOverheads = suitOverheadTurns.Where(o => !o.ovt_id.Equals(dutyOvt.ovt_id));
                            if (suitOverheads != null && suitOverheads.Count() > 0) {
                                otherOverhead = suitOverheads.Sum(Item => Item.claimed_amount);
                            }
                        }
                    }
                }

                for (int i = 0; i < ascNames.Count; i++) {
                    if (ascNames[i].Equals("duty1") || ascNames[i].Equals("duty2") || ascNames[i].Equals("IsOldSuit")) {
                        if (ascNames[i].Equals("IsOldSuit")) {
                            drow[colNames[i]] = row.IsOldSuit ? 1 : 0;
                        } else {
                            // duty1 receives the duty amount and duty2 the summed other overheads.
                            drow[colNames[i]] = ascNames[i].Equals("duty1") ? dailyOverhead : otherOverhead;
                        }
                    } else {
                        var prop = props.FirstOrDefault(f => f.Name.Equals(ascNames[i]));
                        // Reads the property by reflection from the current suit.
                        drow[colNames[i]] = prop.GetValue(row);
                    }
                }
                dt.Rows.Add(drow);
            }

            var ds = new System.Data.DataSet();
            ds.Tables.Add(dt);
            // The table is wrapped in a DataSet for the Excel service, and FreeExcel is called
            // right after writing.
            _excelService.Ds2Excel(fileName, ds, true);
            _excelService.FreeExcel();
        }

        /// <summary>
        /// Works on a DataTable from the service rather than on Suit objects. columnNames maps
        /// source column names to export headers. Source columns missing from the map are dropped,
        /// except penalty, which is kept so it can feed the price and penalty columns. Mapped
        /// columns are renamed in place and added to workDT in the source order.
        /// </summary>
        public void ExportSuitsToExcel(string fileName, DateTime dateBegin, DateTime dateEnd, Dictionary<string, string> columnNames, string filterStr, string conditionStr) {
            if (CurrentSourceId == 0) { throw new ArgumentNullException(); }
            var dt = _suitService.GetAllSuits(CurrentSourceId, dateBegin, dateEnd, true, filterStr, conditionStr);
            var ovts = _suitService.OverheadTypesGet();

            DataTable workDT = new DataTable("suits");

            var columsToRemove = new List<DataColumn>();
            foreach (DataColumn col in dt.Columns) {
                if (!columnNames.ContainsKey(col.ColumnName)) {
                    if (col.ColumnName != "penalty") {
                        columsToRemove.Add(col);
                    }
                } else {
                    col.ColumnName = columnNames[col.ColumnName];
                    workDT.Columns.Add(col.ColumnName, col.DataType);
                    // Computed columns go in at fixed positions. With mapped columns A, B and C,
                    // the order becomes A, B, Цена иска, C, Госпошлина, Накладные расходы, Пеня,
                    // and later mapped columns follow. At least three mapped columns are needed
                    // for the three overhead columns to exist, and they are written below.
                    var count = workDT.Columns.Count;
                    if (count.Equals(2)) {
                        workDT.Columns.Add(new DataColumn("Цена иска", Type.GetType("System.Decimal")));
                    }
                    if (workDT.Columns.Count.Equals(4)) {
                        workDT.Columns.Add(new DataColumn("Госпошлина", Type.GetType("System.Decimal")));
                        workDT.Columns.Add(new DataColumn("Накладные расходы", Type.GetType("System.Decimal")));
                        workDT.Columns.Add(new DataColumn("Пеня", Type.GetType("System.Decimal")));
                    }
                }
            }
            // Removal is deferred until after the loop, because changing dt.Columns while
            // enumerating it throws InvalidOperationException.
            foreach (var item in columsToRemove) {
                dt.Columns.Remove(item);
            }

            // After the removal, dt holds only renamed mapped columns plus penalty, so each column
            // has a workDT column of the same name except penalty.
            for (int k = 0; k < dt.Rows.Count; k++) {
                var row = workDT.NewRow();
                foreach (DataColumn col in dt.Columns) {
                    switch (col.ColumnName) {
                        // The first character decides the type: 's' gives Исковое заявление and
                        // any other character gives Судебный приказ. The value must have at least
                        // one character for the index to succeed.
                        case "Тип иска":
                            char sdType = dt.Rows[k][col.ColumnName].ToString()[0];
                            string value = sdType == 's' ? "Исковое заявление" : "Судебный приказ";
                            row[col.ColumnName] = value;
                            continue;
                        // Values longer than one character get a prefix, for example 123 becomes №
                        // 123. Shorter values leave the cell DBNull. The continue statement skips
                        // the generic copy below.
                        case "Номер исп. листа":
                            if (dt.Rows[k][col.ColumnName].ToString().Length > 1) {
                                row[col.ColumnName] = string.Format("№ {0}", dt.Rows[k][col.ColumnName]);
                            }
                            continue;
                    }
                    // Цена иска adds the debt and the penalty in whichever order they come: the
                    // first sets it and the second adds to it, so a debt of 1000 and a penalty of
                    // 50 give 1050. Both source cells must hold decimals for the casts.
                    if (col.ColumnName == "Сумма долга" || col.ColumnName == "penalty") {
                        row.SetField("Цена иска", (row["Цена иска"] == DBNull.Value ? (decimal)dt.Rows[k][col.ColumnName] : row.Field<decimal>("Цена иска") + (decimal)dt.Rows[k][col.ColumnName]));
                        if (col.ColumnName == "Сумма долга") {
                            row[col.ColumnName] = dt.Rows[k][col.ColumnName];
                        }
                        if (col.ColumnName == "penalty") {
                            // penalty has no column of its own in workDT; its value goes to Пеня.
                            row["Пеня"] = dt.Rows[k][col.ColumnName];
                        }
                    } else {
                        row[col.ColumnName] = dt.Rows[k][col.ColumnName];
                    }
                }
                // Overheads are looked up only when at least one overhead type exists. The mapped
                // headers must then include ИД иска holding a long value.
                if (ovts != null && ovts.Count > 0) {
                    var suitOverheadTurns = _suitService.SuitOverheadTrunsGet((long)row["ИД иска"], -1);
                    if (suitOverheadTurns != null && suitOverheadTurns.Count > 0) {
                        var dutyOvt = ovts.FirstOrDefault(Item => Item.ovt_name.Equals("Госпошлина"));
                        if (dutyOvt != null) {
                            var rowOverhead = suitOverheadTurns.FirstOrDefault(item => item.ovt_id.Equals(dutyOvt.ovt_id));
                            // A suit with turns but no duty turn leaves the duty cell empty.
                            if (rowOverhead != null) {
                                row.SetField("Госпошлина", rowOverhead.claimed_amount);
                            }

                            var dailyOvts = ovts.Where(Item => !Item.ovt_name.Equals("Госпошлина"));
                            if (dailyOvts != null && dailyOvts.Count() > 0) {
                                var suitOverheads = suitOverheadTurns.Where(Item => !Item.ovt_id.Equals(dutyOvt.ovt_id));
                                if (suitOverheads != null && suitOverheads.Count() > 0) {
                                    // Same sum of non-duty turns as in ExportSuitsToExcelEx.
                                    row.SetField("Накладные расходы", suitOverheads.Sum(Item => Item.claimed_amount));
                                }
                            }
                        }
                    }
                }

                workDT.Rows.Add(row);
            }

            var ds = new DataSet();
            ds.Tables.Add(workDT);
            _excelService.Ds2Excel(fileName, ds, true);
            _excelService.FreeExcel();
        }


        /// <summary>
        /// The false flag is passed to the service as is.
        /// </summary>
        public IEnumerable<SuitState> GetAllSuitStates() {
            return _suitService.GetSuitsStates(false);
        }

        public IEnumerable<JudicialSector> GetAllJudicialSectors() {
            // Both -1L arguments are passed to the service as they are.
            return _suitService.GetJudicialSectors(-1L, -1L);
        }
        
        /// <summary>
        /// Despite the Set prefix, this only returns the color that the service computes for the
        /// amount; SetBackgroundColor works the same way for the flag.
        /// </summary>
        public Color SetValueColor(decimal Value) {
            return _suitService.GetForeColor(Value);
        }

        public Color SetBackgroundColor(bool Value) {
            return _suitService.GetBackgroundColor(Value);
        }

        /// <summary>
        /// Only the state id 27 changes the color; every other id returns black.
        /// </summary>
        public Color SetForecolor(long suitStateId) {
            var retVal = Color.Black;
            switch(suitStateId) {
                case 27: // Закрыто администрацией
                    retVal = Color.DarkRed;
                    break;
            }
            return retVal;
        }
        #endregion //Список судебных разбирательств

        #region Функционал Иска

        /// <summary>
        /// Exceptions are shown through Informant and swallowed, so callers get null on failure and
        /// must handle it.
        /// </summary>
        public SCInfo GetCourtOnSuitInfo(long suitId) {
            SCInfo retVal = null;
            try {
                retVal = _suitService.GetCourtOnSuitInfo(suitId);
            } catch (Exception e) {
                Informant.ShowError(e);
            }
            return retVal;
        }

        /// <summary>
        /// Same error handling as GetCourtOnSuitInfo: the error is shown and null is returned.
        /// </summary>
        public SOInfo GetOtherSuitInfo(long suitId) {
            SOInfo retVal = null;
            try {
                retVal = _suitService.GetOtherSuitInfo(suitId);
            } catch (Exception e) {
                Informant.ShowError(e);
            }
            return retVal;
        }

        public bool UpdateSuitAttrbuteValue(long suitId, string attributeName, string attributeValue) {
            return _suitService.UpdateSuitAttributeValue(suitId, attributeName, attributeValue);
        }

        public Suit RefreshSuit(long suitId) {
            return _suitService.GetSuit(suitId);
        }

        /// <summary>
        /// errText is filled by the service; the presenter adds no checks.
        /// </summary>
        public bool DropSuits(long[] suitsIdArray, string dropComment, out string errText) {
            return _suitService.DropSuits(suitsIdArray, dropComment, out errText);
        }

        /// <summary>
        /// Always returns a new, non-null list; a null or empty result from the service gives an
        /// empty list.
        /// </summary>
        public List<SuitTransactionGroup> GetSuitTransactionGroups(long suitId) {
            var retList = new List<SuitTransactionGroup>();
            IEnumerable<SuitTransactionGroup> suitTransactionGroupList = _suitService.GetSuitTransactionGroups(suitId);
            if (suitTransactionGroupList != null && suitTransactionGroupList.Count() != 0) {
                retList.AddRange(suitTransactionGroupList);
            }
            return retList;
        }

        /// <summary>
        /// Shows the wait cursor during the service call. Each element is cast to PhysicalPerson by
        /// the foreach, and a new PhysicalPerson is built from it. Any exception, including one
        /// from a null suit, is shown and swallowed, and the entries collected so far are returned.
        /// The finally block restores the cursor on every path.
        /// </summary>
        public List<PhysicalPerson> GetSuitDefendants(Suit suit) {
            List<PhysicalPerson> resultList = new List<PhysicalPerson>();

            try {
                Cursor.Current = Cursors.WaitCursor;

                IEnumerable<SuitDefendant> defendants = _suitService.GetSuitDefendants(suit.SuitId);
                if (defendants != null) {
                    foreach (PhysicalPerson defendant in defendants) {
                        resultList.Add(new PhysicalPerson(defendant));
                    }
                }
            } catch (Exception e) {
                Cursor.Current = Cursors.Default;
                Informant.ShowError(e);
            } finally {
                Cursor.Current = Cursors.Default;
            }
            return resultList;
        }

        public void UpdateSuitTransactionGroup(long physicalPersonId, long[] suitTransactions, string scopeName) {
            _suitService.UpdateSuitTransactionGroup(physicalPersonId, suitTransactions, scopeName);
        }

        public void DeleteSuitTransactionGroup(long[] suitTransactions, string scopeName) {
            _suitService.DeleteSuitTransactionGroup(suitTransactions, scopeName);
        }

        /// <summary>
        /// Sets the view flag directly, without the state check done in SelectRowEvent.
        /// </summary>
        public void SetOwexMode(bool mode) {
            View.OwexMode = mode;
        }

        #endregion //функционал Иска

        #region Методы работы с реестром

        /// <summary>
        /// Связывает выборку исков с реестром
        /// </summary>
        /// <returns>true - если операция выполнена успешно и false в противном случае</returns>
        public bool LinkSuitCollectionToEnforcementRegistry(long[] _suitsIdArray, out long _registerId) {
            // _registerId stays -1 unless a register is accepted. The method returns false at each
            // missing piece: a null or empty array, an unknown first suit, no heat region for that
            // suit's service group, no statuses, no status Сформирован, or a null register list.
            // The region comes from the first suit only, and registers are searched within the
            // current month.
            _registerId = -1;
            if (_suitsIdArray == null) { return false; }
            if (_suitsIdArray.Length == 0) { return false; }
            Suit suit = _suitService.GetSuit(_suitsIdArray[0]);
            if (suit == null) { return false; }
            HeatRegion hr = _settingService.GetHeatRegion(new ServiceGroup(suit.ServiceGroupId));
            if (hr == null) { return false; }

            List<EnforcementProceedingsRegisterStatus> epsList = _suitService.GetEnforcementProceedingsRegisterStatuses(-1, -1, true);
            if (epsList == null) { return false; }
            if (epsList.Count == 0) { return false; }
            EnforcementProceedingsRegisterStatus ep = epsList.FirstOrDefault(item => item.status_description.Equals("Сформирован"));
            if (ep == null) { return false; }

            List<EnforcementProceedingsRegister> epList = _suitService.GetEnforcementProceedingsRegisters(hr.Id, ep.status_id, _suitService.BegOfMonth(DateTime.Now), _suitService.EndOfMonth(DateTime.Now), -1);
            if (epList == null) { return false; }

            // With more than one register, OpenRegisterChooseForm resets _register to null, and
            // only a pick in the dialog sets it again. With exactly one register, that register is
            // used without asking.
            _register = new EnforcementProceedingsRegister();
            if (epList.Count == 0) {
                Informant.ShowWarning(String.Format("Нет доступных реестров!{0}Создайте новый реестр, указав его вид.", Environment.NewLine));
            } else if (epList.Count > 1) {
                OpenRegisterChooseForm(epList);
            } else {
                _register = epList[0];
            }

            // Null means the chooser closed without a pick. A register flagged is_new is also
            // refused. Once a register is accepted, _registerId carries its epr_id out even if the
            // linking step then returns false.
            if (_register == null) { return false; }
            if (_register.is_new) { return false; }
            _registerId = _register.epr_id;

            return LinkFiltrateSuitsCollesctionToEnforcementRegistry(_suitsIdArray);
        }

        /// <summary>
        /// Relies on _register having been set by the caller. The service returns defendant rows
        /// and a flag; a false flag aborts, and zero rows abort with a warning. Rows whose count is
        /// 1 are linked directly, while every other count is resolved in the fmChooseDefendant
        /// dialog. A null list after that dialog means cancel. The final result is the service's
        /// link result.
        /// </summary>
        private bool LinkFiltrateSuitsCollesctionToEnforcementRegistry(long[] suitsIdArray) {
            bool retVal = false;

            bool dialogResult = true;
            List<SuitDefendantToSelect> suitDefendantList = _suitService.GetSuitDefendantToSelectFromSuitList(suitsIdArray, out dialogResult);
            if (!dialogResult) { return retVal; }
            switch (suitDefendantList.Count) {
                case 0:
                    Informant.ShowWarning(String.Format("{0}{1}{2}", "Ответчики не обнаружены!", Environment.NewLine, "Записи не добавлены..."));
                    return retVal;
            }

            List<SuitDefendantToSelect> suitDefendantsToLink = new List<SuitDefendantToSelect>();
            List<SuitDefendantToSelect> suitDefendantsToChoose = new List<SuitDefendantToSelect>();
            foreach (SuitDefendantToSelect sd in suitDefendantList) {
                switch (sd.count) {
                    case 1:
                        suitDefendantsToLink.Add(sd);
                        break;
                    default:
                        suitDefendantsToChoose.Add(sd);
                        break;
                }
            }

            if (suitDefendantsToChoose.Count != 0) {
                var fmChooseRegister = new fmChooseDefendant();
                fmChooseRegister.SuitDefendantList = suitDefendantsToChoose;
                // The first open form owns the dialog, so at least one form must be open.
                fmChooseRegister.ShowDialog(Application.OpenForms[0]);
                if (fmChooseRegister.SuitDefendantList == null) {
                    Informant.ShowWarning(String.Format("{0}{1}{2}", "Выбор не выполнен!", Environment.NewLine, "Добавление отменено..."));
                    return retVal;
                }
                suitDefendantsToLink.AddRange(fmChooseRegister.SuitDefendantList.ToArray());
            }

            retVal = _suitService.LinkDefendantsCollectionToEnforcementRegistry(_register.epr_id, suitDefendantsToLink);

            return retVal;
        }

        /// <summary>
        /// Открывает форму для выбора реестра из списка ранее сформированных: 
        /// выбор осуществляется кликом мыши или выделением строки с последующим 
        /// нажатием клавиши Enter.
        /// </summary>
        /// <param name="registers">Список реестров для выбора</param>
        private void OpenRegisterChooseForm(List<EnforcementProceedingsRegister> registers) {
            // _register is cleared first, so only a pick in this dialog sets it. The width is
            // capped at 730 or at the screen width if smaller: a 1024 screen gives 730 and a 640
            // screen gives 640. The nesting form, panel1, panel2, list is what the key and
            // double-click handlers rely on when they reach the form through Parent.Parent.Parent.
            _register = null;
            if (registers == null || registers.Count <= 0) { return; }

            Rectangle r = Screen.PrimaryScreen.Bounds;
            int w = r.Width;

            Form cf;
            DataListView dList;
            Panel panel1;
            Panel panel2;
            // cf
            cf = new Form();
            cf.Name = "RegisterChooseForm";
            cf.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            cf.Text = "Укажите реестр из списка (кл.Enter) или закройте окно (кл.Esc):";
            cf.KeyPreview = true;
            cf.StartPosition = FormStartPosition.CenterScreen;
            cf.ShowIcon = false;
            cf.ShowInTaskbar = false;
            cf.Height = 200;
            cf.Width = w < 730 ? w : 730;
            // Closing on deactivation makes clicking elsewhere act as cancel, leaving _register
            // null.
            cf.Deactivate += cf_Deactivate;
            // panel1
            panel1 = new Panel();
            panel1.Parent = cf;
            panel1.Dock = DockStyle.Fill;
            panel1.TabIndex = 0;
            // panel2
            panel2 = new Panel();
            panel2.Parent = panel1;
            panel2.Dock = DockStyle.Fill;
            panel2.TabIndex = 0;
            // dList
            dList = new DataListView();
            dList.Parent = panel2;
            dList.AlternateRowBackColor = Color.White;
            dList.AutoArrange = false;
            dList.BackColor = Color.WhiteSmoke;
            dList.Cursor = Cursors.Hand;
            dList.Dock = DockStyle.Fill;
            dList.FullRowSelect = true;
            dList.GridLines = true;
            dList.MultiSelect = false;
            dList.Name = "dlvRegisters";
            dList.SelectAllOnControlA = false;
            dList.ShowCommandMenuOnRightClick = false;
            dList.ShowGroups = false;
            dList.SortGroupItemsByPrimaryColumn = false;
            dList.TabIndex = 0;
            dList.Tag = "";
            dList.TintSortColumn = true;
            dList.UseCellFormatEvents = true;
            dList.UseCompatibleStateImageBehavior = false;
            dList.UseFiltering = false;
            dList.UseOverlays = false;
            dList.View = System.Windows.Forms.View.Details;
            ((ISupportInitialize)dList).BeginInit();
            // columns
            ColumnHeader h0 = new BrightIdeasSoftware.OLVColumn() { Name = "epr_id", AspectName = "epr_ExId", IsEditable = false, Text = "Номер", HeaderTextAlign = HorizontalAlignment.Center, TextAlign = HorizontalAlignment.Center, Width = 75 };
            ColumnHeader h1 = new BrightIdeasSoftware.OLVColumn() { Name = "epr_short_name", AspectName = "epr_short_name", IsEditable = false, Text = "Вид", HeaderTextAlign = HorizontalAlignment.Left, TextAlign = HorizontalAlignment.Center, Width = 50 };
            ColumnHeader h2 = new BrightIdeasSoftware.OLVColumn() { Name = "epr_date", AspectName = "epr_date", AspectToStringFormat = "{0:d}", HeaderTextAlign = HorizontalAlignment.Center, IsEditable = false, Text = "Дата", TextAlign = HorizontalAlignment.Center, Width = 90 };
            ColumnHeader h3 = new BrightIdeasSoftware.OLVColumn() { Name = "epr_status", AspectName = "epr_status.status_description", IsEditable = false, Text = "Статус", Width = 200 };
            ColumnHeader h4 = new BrightIdeasSoftware.OLVColumn() { Name = "epr_comment", AspectName = "epr_comment", IsEditable = false, Text = "Комментарий", Width = 300 };
            // AspectName binds each column to a register property. The first column shows epr_ExId
            // although its Name is epr_id, and the status column reads the nested path
            // epr_status.status_description.
            dList.Columns.AddRange(new ColumnHeader[] { h0, h1, h2, h3, h4 });

            dList.DoubleClick += dlvWSuits_DoubleClick;
            dList.KeyDown += dlvWSuits_KeyDown;
            ((ISupportInitialize)dList).EndInit();
            dList.Objects = registers;

            // ShowDialog blocks until the form closes; by then _register holds the pick or null
            // for the caller to check.
            cf.ShowDialog(Application.OpenForms[0]);
            dList.Focus();
            dList.SelectedIndex = 0;
        }

        /// <summary>
        /// Выбирает реестр.
        /// </summary>
        /// <param name="chRegister">Выбранный реестр</param>
        private void ChooseRegister(EnforcementProceedingsRegister chRegister) {
            // Only stores the register; the handlers that call it close the form themselves.
            _register = chRegister;
        }

        /// <summary>
        /// Закрывает окно выбора панели, если оно потеряло фокус.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void cf_Deactivate(object sender, EventArgs e) {
            // Senders other than a Form are ignored.
            if (!(sender is Form)) {
                return;
            }
            ((Form)sender).Close();
        }

        /// <summary>
        /// Выбирает и закрывает форму выбора реестра при нажатии клавиши [Enter].
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dlvWSuits_KeyDown(object sender, KeyEventArgs e) {
            // Escape closes without a pick. Return picks the selected row, if any, then closes.
            // Other keys do nothing. The form is reached as the list's parent's parent's parent.
            if (e.KeyData == Keys.Escape) {
                ((Form)((DataListView)sender).Parent.Parent.Parent).Close();
                return;
            }
            if (e.KeyData == Keys.Return) {
                if (((DataListView)sender).SelectedItem != null) {
                    ChooseRegister((EnforcementProceedingsRegister)((DataListView)sender).SelectedItem.RowObject);
                }
                ((Form)((DataListView)sender).Parent.Parent.Parent).Close();
            }
        }

        /// <summary>
        /// Выбирает и закрывает форму выбора реестра при даблклике мышью.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dlvWSuits_DoubleClick(object sender, EventArgs e) {
            // Same as the Return key: a selected row becomes the register, and the form closes
            // either way.
            if (((DataListView)sender).SelectedItem != null) {
                ChooseRegister((EnforcementProceedingsRegister)((DataListView)sender).SelectedItem.RowObject);
            }
            ((Form)((DataListView)sender).Parent.Parent.Parent).Close();
        }

        #endregion // Методы работы с реестром
    }
}
