/*
 * Presenter for a WinForms suit view built on the Composite UI Application Block. OnViewReady
 * resolves services from this work item and from the billing center module's work item, and
 * registers the account and physical-person services there first if they are missing. Most data
 * methods wrap one SuitService call, report exceptions through Informant and return an empty list,
 * false or null, so the view can carry on. Navigation methods look views up by id in
 * WorkItem.Items, show them in the "ContentWorkspace" workspace and then call each view's own
 * refresh method. The service fields stay null until OnViewReady has run, so every service-backed
 * method depends on it being called first.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using System.Windows.Forms;
using System.Linq;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.Views.Account.AccountEditorView;

namespace Solvotia.Prometheus.JuristModule.Views.SuitView
{
    /// <summary>
    /// Presenter bound to ISuitView; the base Presenter supplies WorkItem, which all lookups below
    /// go through.
    /// </summary>
    public class SuitViewPresenter : Presenter<ISuitView>
    {
        /// <summary>
        /// Открытие окна Формирования искового пакета документов
        /// </summary>
        [EventPublication("PleaViewOpen", PublicationScope.Global)]
        public event EventHandler<EventArgs<Suit>> PleaViewOpen;

        /// <summary>
        /// Cast from the ISuitService registration to the concrete SuitService type; the cast
        /// throws InvalidCastException if another implementation is registered under that
        /// interface.
        /// </summary>
        public SuitService SuitService;
        /// <summary>
        /// Taken from the billing center module's work item, not this one; it also supplies the
        /// region id kept in _sourceId.
        /// </summary>
        private ISettingService _settingService;
        private long _sourceId;
        /// <summary>
        /// Data-source service borrowed from the billing center module's work item.
        /// </summary>
        public IUiDataSourceService AcccounPickerService;
        public IAccountService AccountService;
        public IPhysicalPersonService PhysicalPersonService;
        public DocumentService documentService;
        /// <summary>
        /// Created in OnViewReady from _settingService and SuitService, so it exists only after
        /// those two have been assigned.
        /// </summary>
        public PleaSettings pleaSettings;

        #region heat fields
        /// <summary>
        /// Lower-cased OS login name; DeleteSuit writes it into the deletion reason.
        /// </summary>
        private string UserName { get; set; }
        #endregion

        #region Override
        /// <summary>
        /// The order matters: _settingService has to be resolved before _sourceId and pleaSettings
        /// are set, and the billing services are registered before they are read back, so
        /// AccountService and PhysicalPersonService are non-null whenever AddNew succeeds.
        /// </summary>
        public override void OnViewReady()
        {
            SuitService = (SuitService)WorkItem.Services.Get<ISuitService>(); 
            documentService = (DocumentService)WorkItem.Services.Get<IDocumentService>();
            AcccounPickerService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>();
            _settingService =  WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<ISettingService>();
            // Calls GetHeatRegion() once and keeps only its Id; a null region would throw here.
            _sourceId = _settingService.GetHeatRegion().Id;

            /// =================================
            /// = данные для текущего пользователя
            /// =================================
            UserName = Environment.UserName.ToLower();

            /// ==========================================
            /// = проверяем модуль биллинга
            /// ==========================================
            if (WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IAccountService>() == null)
                WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.AddNew<AccountService, IAccountService>();
            // Same pattern as the account service: AddNew creates and registers the service only
            // when the lookup returns null, so a service already registered is reused.
            if (WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPhysicalPersonService>() == null)
                WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.AddNew<PhysicalPersonService, IPhysicalPersonService>();
            AccountService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IAccountService>();
            PhysicalPersonService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPhysicalPersonService>();

            // Built only after both services it receives are assigned above.
            pleaSettings = new PleaSettings(_settingService, SuitService);

            // The base call comes last, so anything the base presenter starts can already use the
            // fields set above.
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        #endregion

        /// <summary>
        /// Событие генерации печатной формы
        /// </summary>
        /// <param name="suit"></param>
        public void OnShowSuitReport(Suit suit)
        {
            // Wraps the suit in EventArgs<Suit> and passes it to the protected overload, which
            // raises PleaViewOpen.
            this.OnShowSuitReport(new EventArgs<Suit>(suit));
        }

        /// <summary>
        /// Событие генерации печатной формы
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnShowSuitReport(EventArgs<Suit> e)
        {
            // Raising only when the delegate is non-null skips the call when no subscriber is
            // attached.
            if (this.PleaViewOpen != null)
            {
                PleaViewOpen(this, e);
            }
        }

        #region Suit
        internal List<SuitHistory> GetSuitHistories(long suitId)
        {
            // Starts empty so a failed service call still returns an empty list instead of null.
            var list = new List<SuitHistory>();
            try
            {
                list = SuitService.GetSuitHistories(suitId).ToList();
            }
            catch (Exception error)
            {
                ShowErrorMessage(error);
            }
            return list;
        }
        #endregion

        #region управление представлением
        /// <summary>
        /// Переключение на активный тип просмотра
        /// </summary>
        /// <param name="view">наименование представления для переключения</param>
        internal void SwitchContent(string view)
        {
            // Returns null when no item is registered under this id, and then nothing is shown.
            var workView = WorkItem.Items.Get(view);
            if (workView != null)
            {
                ((Control)workView).Visible = true;
                // Visible is set before Show so the control is displayed in the workspace.
                WorkItem.Workspaces["ContentWorkspace"].Show(workView);
            }
        }
        /// <summary>
        /// Перключение на представление Иск/ИП
        /// </summary>
        /// <param name="view"></param>
        /// <param name="suit"></param>
        internal void SwitchContent(string view, Suit suit)
        {
            // Each branch compares the name with the id ViewNames.ViewId builds from a
            // "name|caption" key; a name that matches none of the three does nothing.
            if (view == ViewNames.ViewId("PleaView|Исковой пакет документов"))
            {
                var pleaView = (PleaView.PleaView)WorkItem.Items.Get(view);
                if (pleaView != null)
                {
                    // Returns without showing anything when the view denies access to the current
                    // user.
                    if (!pleaView.IsAllowedAccess)
                        return;

                    WorkItem.Workspaces["ContentWorkspace"].Show(pleaView);
                    // For the plea view the suit is reloaded from the service by SuitId, not the
                    // passed instance, and set after Show; judicial sector and report are filled
                    // in that order from that fresh suit.
                    pleaView.SetActiveSuit(SuitService.GetSuit(suit.SuitId));
                    pleaView.FillJudicialSector();
                    pleaView.GenerateReport();
                }
            }
            else if (view == ViewNames.ViewId("RequestTakingEvidenceView|Ходатайство об истребовании доказательств"))
            { 
                var pleaView = (RequestTakingEvidenceView.RequestTakingEvidenceView)WorkItem.Items.Get(view);
                if (pleaView != null)
                {
                    if (!pleaView.IsAllowedAccess)
                        return;

                    // Unlike the plea branch, the passed suit object is used as is and is set
                    // before the view is shown.
                    pleaView.SetActiveSuit(suit);
                    WorkItem.Workspaces["ContentWorkspace"].Show(pleaView);
                    pleaView.GenerateReport();
                }
            }
            else if (view == ViewNames.ViewId("CourtOrderView|Форма печати судебного приказа"))
            {
                var pleaView = (CourtOrderView.CourtOrderView)WorkItem.Items.Get(view);
                if (pleaView != null)
                {
                    if (!pleaView.IsAllowedAccess)
                        return;

                    pleaView.SetActiveSuit(suit);
                    WorkItem.Workspaces["ContentWorkspace"].Show(pleaView);
                    pleaView.GenerateReport();
                }
            }
                
        }
        /// <summary>
        /// Перключение на представление аккаунта
        /// </summary>
        /// <param name="view"></param>
        /// <param name="account"></param>
        internal void SwitchContent(string view, Account account)
        {
            // Casts directly to AccountEditorView, so a different item under this id throws
            // InvalidCastException; a missing item is skipped.
            var accountView = (AccountEditorView)WorkItem.Items.Get(view);
            if (accountView != null)
            {
                WorkItem.Workspaces["ContentWorkspace"].Show(accountView);
            }
        }

        /// <summary>
        /// показать список исков/ИП
        /// </summary>
        internal void ReloadSuitsList()
        {
            // Shows the registry view and then makes it reload its whole list; does nothing when
            // the registry view is not in the work item.
            var existingSuitRegistryView = WorkItem.Items.Get(ViewNames.ViewId("SuitRegistryView|Реестр исков"));
            if (existingSuitRegistryView != null)
            {
                WorkItem.Workspaces["ContentWorkspace"].Show(existingSuitRegistryView);
                ((SuitRegistryView.SuitRegistryView)existingSuitRegistryView).UpdateSuitsList();
            }
        }

        /// <summary>
        /// показать список исков/ИП
        /// </summary>
        internal void ReloadSuitItem(long suitid, string viewName)
        {
            // An empty viewName selects the suit registry; otherwise the named view is used. For
            // example, ReloadSuitItem(42, "") refreshes only row 42 in the registry, while the
            // debtors and write-off views refresh without using suitid.
            var existingSuitRegistryView = string.IsNullOrEmpty(viewName) ? WorkItem.Items.Get(ViewNames.ViewId("SuitRegistryView|Реестр исков")) : WorkItem.Items.Get(viewName);
            if (existingSuitRegistryView != null)
            {
                WorkItem.Workspaces["ContentWorkspace"].Show(existingSuitRegistryView);
                // A viewName that matches none of the listed ids is shown but not refreshed.
                if (string.IsNullOrEmpty(viewName))
                {
                    ((SuitRegistryView.SuitRegistryView)existingSuitRegistryView).UpdateSuitItem(suitid);
                }
                else if(viewName == ViewNames.ViewId("DebtorsView|Список должников"))
                {
                    ((DebtorsView.DebtorsView)existingSuitRegistryView).UpdateDebtor();
                }
                else if (viewName == ViewNames.ViewId("EnforcementProceedingsRegisterView|Печать заявлений «о возбуждении исполнительного производства»"))
                {
                    ((EnforcementProceedingsRegisterView.EnforcementProceedingsRegisterView)existingSuitRegistryView).UpdateDocument(suitid);
                }
                else if (viewName == ViewNames.ViewId("WriteoffDocumentView|Реестры на списание"))
                {
                    ((WriteoffDocumentView.WriteoffDocumentView) existingSuitRegistryView).FillWriteoffDocumentDetailsList();
                }
            }
        }

        /// <summary>
        /// показать список исков/ИП
        /// </summary>
        internal void RemoveSuitItem(long suitid)
        {
            // Shows the registry view and removes the suit's row from it; only the view is
            // touched, not the stored suit.
            var existingSuitRegistryView = WorkItem.Items.Get(ViewNames.ViewId("SuitRegistryView|Реестр исков"));
            if (existingSuitRegistryView != null)
            {
                WorkItem.Workspaces["ContentWorkspace"].Show(existingSuitRegistryView);
                ((SuitRegistryView.SuitRegistryView)existingSuitRegistryView).RemoveSuitItem(suitid);
            }
        }

        #endregion
        public bool DeleteSuit(long suitId)
        {
            string reason = string.Empty;
            // Returns false without deleting when the input prompt is cancelled.
            if (!Informant.InputString("Укажите причину-основание для удаления пакета:", ref reason))
                return false;
            // The reason is prefixed with the login name, for example user "Operator" and reason
            // "duplicate" give "operator: duplicate".
            return SuitService.DeleteSuit(suitId, String.Format("{0}: {1}", UserName, reason));
        }

        /// <summary>
        /// Изменение атрибута события по его наименованию
        /// </summary>
        /// <param name="suitId"></param>
        /// <param name="attributeName"></param>
        /// <param name="attributeValue"></param>
        /// <returns></returns>
        public bool UpdateSuitAttrbuteValue(long suitId, string attributeName, string attributeValue)
        {
            // Passes straight through with no exception handling, so service errors reach the
            // caller.
            return SuitService.UpdateSuitAttributeValue(suitId, attributeName, attributeValue);
        }

        /// <summary>
        /// Single place where this presenter reports exceptions to the user through Informant.
        /// </summary>
        public void ShowErrorMessage(Exception error)
        {
            Informant.ShowError(error, "developer@mail.example");
        }

        /// <summary>
        /// Получим список ответчиков события
        /// </summary>
        /// <param name="suit"></param>
        /// <returns></returns>
        public List<SuitDefendant> GetSuitDefendants(Suit suit)
        {
            var list = new List<SuitDefendant>();
            try
            {
                // A null result from the service leaves the list empty; an exception is shown and
                // also yields an empty list.
                var defList = SuitService.GetSuitDefendants(suit.SuitId);
                if (defList != null)
                    list.AddRange(defList);
            }
            catch (Exception error)
            {
                ShowErrorMessage(error);
            }
            return list;
        }

        /// <summary>
        /// Применение списка ответчиков события
        /// </summary>
        /// <param name="suitId"></param>
        /// <param name="defList"></param>
        public bool ApplySuitDefendants(long suitId, List<SuitDefendant> defList)
        {
            bool isApplied = false;
            try
            {
                // Stays false when the service throws; the exception is shown rather than
                // rethrown.
                isApplied = SuitService.ApplySuitDefendants(suitId, defList);
            }
            catch (Exception error)
            {
                ShowErrorMessage(error);
            }
            return isApplied;
        }

        /// <summary>
        /// currentItem is forwarded unchanged to the service; on error the method returns null.
        /// </summary>
        public SuitCourtDecision GetSuitCourtDecision(long id, bool currentItem = false)
        {
            SuitCourtDecision decision = null;
            try
            {
                decision = SuitService.GetSuitCourtDecision(id, currentItem);
            }
            catch (Exception error)
            {
                ShowErrorMessage(error);
            }
            return decision;
        }

        public bool SavePhysicalperson(PhysicalPerson person)
        {
            var result = SuitService.SavePhysicalPerson(person);
            // Success is decided only by the returned text containing "OK;"; any other text is
            // shown to the user as the failure message.
            var isSaved = result.Contains("OK;");
            if (!isSaved)
            {
                Informant.ShowCancel("Ошибка при сохранении", result);
            }
            return isSaved;
        }

        /// <summary>
        /// Сохранение текущего состояния события
        /// </summary>
        /// <param name="suitHistory"></param>
        /// <returns></returns>
        public bool ApplySuitState(SuitHistory suitHistory,out SuitHistory result,DocumentPeriod document = null)
        {
            bool isSaved = false;
            // Starts as a blank instance, so if the service throws, result below becomes a copy of
            // this blank record rather than of the input.
            var createdSuitHistory = new SuitHistory();
            if (SuitService != null)
            {
                try
                {
                    // The wait cursor is reset to default on success and in the catch block.
                    Cursor.Current = Cursors.WaitCursor;
                    createdSuitHistory = SuitService.ApplySuitHistory(suitHistory, document);
                    if (createdSuitHistory != null)
                    {
                        isSaved = true;
                        Cursor.Current = Cursors.Default;
                        Informant.ShowApply("Изменения сохранены успешно.");
                    }

                }
                catch (Exception error)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorMessage(error);
                }
            }

            // Returns a clone, so the caller never holds the service's instance or its own input
            // object; a null service result falls back to a copy of the input.
            result = (createdSuitHistory != null ? (SuitHistory) createdSuitHistory.Clone() : (SuitHistory) suitHistory.Clone());
            return isSaved;
        }

        /// <summary>
        /// Сохранение решения суда
        /// </summary>
        /// <param name="courtDecision"></param>
        /// <returns></returns>
        public bool ApplyCourtDecision(SuitCourtDecision courtDecision, out SuitCourtDecision result)
        {
            bool isSaved = false;
            var createdSuitCourtDecision = new SuitCourtDecision();
            if (SuitService != null)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Only the entity's parsing_string is sent; the service returns the new record
                    // id, and an id of 0 or below counts as failure.
                    var newCourtDecisionId = SuitService.ApplyCourtDecision(courtDecision.parsing_string);
                    if (newCourtDecisionId > 0)
                    {
                        // Re-reads the saved decision by its new id so result holds the stored
                        // state.
                        createdSuitCourtDecision = SuitService.GetSuitCourtDecision(newCourtDecisionId);
                    }
                    else
                    {
                        // Setting null here makes result below fall back to a clone of the input
                        // decision.
                        createdSuitCourtDecision = null;
                        Cursor.Current = Cursors.Default;
                    }

                    if (createdSuitCourtDecision != null)
                    {
                        isSaved = true;
                        Cursor.Current = Cursors.Default;
                        Informant.ShowApply("Изменения сохранены успешно.");
                    }
                }
                catch (Exception error)
                {
                    Cursor.Current = Cursors.Default;
                    // Unlike the other methods, this calls Informant.ShowError directly rather
                    // than ShowErrorMessage.
                    Informant.ShowError(error);
                }
            }

            result = createdSuitCourtDecision != null ? (SuitCourtDecision)createdSuitCourtDecision.Clone() : (SuitCourtDecision)courtDecision.Clone();
            return isSaved;
        }

        /// <summary>
        /// Получаем список исполнительных документов,действующих в отношении должника
        /// </summary>
        /// <param name="suitId"></param>
        /// <returns></returns>
        public List<WritOfExecutory> GetSuitExecutionWrits(long suitId,bool all = false)
        {
            var list = new List<WritOfExecutory>();
            try
            {
                var writList = SuitService.GetSuitExecutionWrits(suitId,all);
                // Returns null, not an empty list, when the service yields null or no writs; only
                // an exception leaves the initial empty list.
                list = writList != null && writList.Count() > 0 ? writList.ToList() : null;
            }
            catch (Exception error)
            {
                ShowErrorMessage (error);
            }
            return list;
        }

        public List<EnforcementProceeding> GetEnforcementProceedings(long suitId)
        {
            var list = new List<EnforcementProceeding>();
            try
            {
                var proceedings = SuitService.GetEnforcementProceedings(suitId);
                // Unlike GetSuitExecutionWrits, an empty or null result keeps the empty list, so
                // callers always get a non-null list.
                list = proceedings!=null && proceedings.Count() > 0 ? proceedings.ToList() : list;
            }
            catch (Exception error)
            {
                ShowErrorMessage(error);
            }
            return list;
        }

        /// <summary>
        /// Установка статуса "выдан" для всех исполнительных документов
        /// </summary>
        public bool DropAllWritsOfExecution(long suitId)
        {
            // Delegates to DropWrit with -1 as the second argument instead of a single writ.
            return SuitService.DropWrit(suitId, -1);
        }

        /// <summary>
        /// Passes straight through to the service and returns its long result; no error handling
        /// here.
        /// </summary>
        public long CreateSuitByWritStatement(long suitId, DateTime newEndPeriod)
        {
            return SuitService.CreateSuitByWritStatement(suitId, newEndPeriod);
        }

        /// <summary>
        /// Passes straight through to the service; exceptions propagate to the caller.
        /// </summary>
        public long ReturnWritBySuitStatement(long suitId)
        {
            return SuitService.ReturnWritBySuitStatement(suitId);
        }

        /// <summary>
        /// Выбор реестра
        /// </summary>
        public bool ChooseDocumentPeriod(List<DocumentPeriod> docList, out DocumentPeriod choosingDocument)
        {
            // Returns false and a null choice at once for a null or empty list, so no dialog
            // opens.
            var isChosen = false;
            choosingDocument = null;
            if (docList != null && docList.Count > 0)
            {
                // Owner is the first open form, so at least one form must be open; the dialog is
                // modal and centred on screen.
                var pickerForm = new Form
                {
                    Owner = Application.OpenForms[0],
                    FormBorderStyle = FormBorderStyle.FixedToolWindow,
                    Height = 250,
                    Width = 300,
                    Text = @"Выберите реестр из списка:",
                    StartPosition = FormStartPosition.CenterScreen,
                    KeyPreview = true,
                    ShowInTaskbar = false,
                    BackColor = System.Drawing.Color.WhiteSmoke
                };
                // Closing the picker when it loses focus makes ShowDialog return Cancel, so
                // clicking elsewhere counts as no choice.
                pickerForm.Deactivate += chForm_Deactivate;

                var lb = new System.Windows.Forms.ListBox();
                lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
                lb.BackColor = System.Drawing.Color.WhiteSmoke;
                lb.Parent = pickerForm;
                lb.Dock = DockStyle.Fill;
                lb.DoubleClick += lb_DoubleClick;
                lb.KeyDown += lb_KeyDown;
                lb.Items.AddRange(docList.ToArray());
                // Safe to preselect index 0 because the list was checked to be non-empty; with
                // three periods the first is highlighted and Enter picks it.
                lb.SelectedIndex = 0;
                // Only an OK result, set by double-click or Enter through lb_DoubleClick, returns
                // the selected item.
                if (pickerForm.ShowDialog() == DialogResult.OK)
                {
                    var result = (DocumentPeriod)lb.SelectedItem;
                    if (result != null)
                    {
                        choosingDocument = result;
                        isChosen = true;
                    }
                }
                // The form is disposed explicitly because ShowDialog does not dispose a modal form
                // on close.
                pickerForm.Dispose();
                GC.Collect();
            }
            return isChosen;
        }

        void chForm_Deactivate(object sender, EventArgs e)
        {
            ((Form)sender).Close();
        }
        /// <summary>
        /// Enter reuses the double-click handler to confirm; Escape sets Cancel. Setting
        /// DialogResult on a modal form closes it.
        /// </summary>
        void lb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                lb_DoubleClick(sender, new EventArgs());
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                ((Form)((Control)sender).Parent).DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// The list box's Parent is the picker form, so setting DialogResult here closes the dialog
        /// with OK.
        /// </summary>
        void lb_DoubleClick(object sender, EventArgs e)
        {
            ((Form)((Control)sender).Parent).DialogResult = DialogResult.OK;
        }




    }
}
