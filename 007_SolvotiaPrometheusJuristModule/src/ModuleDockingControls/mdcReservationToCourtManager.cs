#region Using
using System.Collections.Generic;
using System.Linq;
using Darwen.Windows.Forms.Controls.Docking;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.JuristModule.Views.ReservationToCourtView;
#endregion

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    /// <summary>
    /// Менеджер контролов вкладки "Карантин прибывших по судебным запросам"
    /// </summary>
    public partial class mdcReservationToCourtManager : DockingManagerControl
    {
        #region private fields
        /// <summary>
        /// Карантин для редактирования. Task #7068
        /// </summary>
        private ReservationToCourt _curRes;

        /// <summary>
        /// Нижняя панель
        /// </summary>
        private IDockingPanel bottomPanel;
        /// <summary>
        /// Отображаем таббар подвижных панелей? По-умолчанию - нет
        /// </summary>
        private bool _dockTabsVisible;
        /// <summary>
        /// Панель редактирования карантина
        /// </summary>
        private _panelReservationEditor panelReservationEditor;
        private _panelReservationList pnReservationList;
        /// <summary>
        /// Контроллер для этого UI контрола
        /// </summary>
        private ReservationToCourtViewPresenter _viewPresenter;
        /// <summary>
        /// Признак обновленности не панели Справочника Карантинированных
        /// </summary>
        private bool _listIsUpdated;
        /// <summary>
        /// Признак режима перетаскивания и обработки следующего за ним события
        /// </summary>
        private bool _dropMode;
        #endregion

        #region constructors
        /// <summary>
        /// Создать новый менеджер
        /// </summary>
        public mdcReservationToCourtManager()
        {
            InitializeComponent();
            // InitializePanels relies on pnReservationList, which InitializeComponent creates, so
            // this call must stay after it.
            InitializePanels();
        }
        #endregion

        #region private methods
        /// <summary>
        /// Инициализировать контролы для размещения
        /// </summary>
        private void InitializePanels()
        {
            pnReservationList.Manager = this;

            // The editor is created here rather than by the designer because it lives in the
            // docked bottom panel, not in this control's own Controls.
            panelReservationEditor = new _panelReservationEditor();
            panelReservationEditor.Manager = this;

            bottomPanel = Panels[DockingType.Bottom].InsertPanel(0);

            // The docked height is the editor's height plus 27 pixels for the panel chrome; an
            // editor 200 high gives a dimension of 227.
            int panelForDockingHeight = panelReservationEditor.Height + 27;

            bottomPanel.DockedControls.Add("Редактирование", panelReservationEditor);
            // Layout runs before the dimension is set, so the height below applies to the panel
            // that already holds the editor.
            bottomPanel.LayoutControls();
            bottomPanel.Dimension = panelForDockingHeight;

            // Docked controls can be neither dragged out nor closed, so the editor always stays in
            // the bottom panel.
            foreach (var control in bottomPanel.DockedControls)
            {
                control.DraggingEnabled = false;
                control.CloseButtonIsVisible = false;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Метод, десериализующий состояние окошек по информации из БД
        /// </summary>
        public void DeserializeInfoPanel()
        {
            // Restoring needs the presenter for the user name, so before ViewPresenter is set this
            // does nothing.
            if (bottomPanel != null && ViewPresenter != null)
            {
                foreach (var dockingControl in bottomPanel.DockedControls)
                {
                    // The key is built from the control title, so renaming "Редактирование" loses
                    // the saved layout for every user.
                    var controlSerializer = new DockingControlData(string.Format("ReservationToCourtView.{0}", dockingControl.Title),
                                                                   ViewPresenter.UserName);
                    controlSerializer.Deserialize();
                    dockingControl.AutoHide = controlSerializer.DcAutoHide;
                    // A stored dimension of zero means nothing was saved, and the current size is
                    // kept.
                    dockingControl.DockedDimension = (controlSerializer.DockedDimension == 0)
                                                      ? dockingControl.DockedDimension
                                                      : controlSerializer.DockedDimension;

                    // A stored cancelled state is applied only while dock tabs are visible;
                    // otherwise the control is never cancelled here.
                    dockingControl.Cancelled = _dockTabsVisible && controlSerializer.DcCancelled;
                }
            }
        }

        /// <summary>
        /// Метод, сохраняющий состояние окошек в БД
        /// </summary>
        public void SerializeInfoPanel()
        {
            if (bottomPanel != null && ViewPresenter != null)
            {
                foreach (IDockingControl dockingControl in bottomPanel.DockedControls)
                {
                    // The key must match the one used in DeserializeInfoPanel for the state to be
                    // read back.
                    var controlSerializer = new DockingControlData(string.Format("ReservationToCourtView.{0}", dockingControl.Title),
                                                                   ViewPresenter.UserName, dockingControl.Cancelled,
                                                                   dockingControl.AutoHide,
                                                                   dockingControl.DockedDimension);
                    controlSerializer.Serialize();
                }
            }
        }
        #endregion

        #region public properties
        /// <summary>
        /// Поле _dockTabsVisible
        /// </summary>
        public bool DockTabsVisible
        {
            get { return _dockTabsVisible; }
            set
            {
                _dockTabsVisible = value;
                // Only the first docked control, the editor, is affected; the setter requires the
                // bottom panel to exist and hold at least one control.
                bottomPanel.DockedControls.ToArray()[0].Cancelled = !value;
            }
        }

        /// <summary>
        /// Редактируемый карантин. Task #7068.
        /// </summary>
        public ReservationToCourt CurrentReservation
        {
            get
            {
                return _curRes;
            }
            set
            {
                _curRes = value;
                // The editor receives the same reference; it saves its edits from a copy, so the
                // object returned by CurrentReservation keeps the values it was read with.
                panelReservationEditor.ReservationItem = _curRes;
                if (bottomPanel != null)
                {
                    // Assigning a reservation unhides the editor panel so the user sees what is
                    // being edited.
                    bottomPanel.DockedControls.ToArray()[0].AutoHide = false;
                }
            }
        }

        /// <summary>
        /// Определить контроллер MVP
        /// </summary>
        public ReservationToCourtViewPresenter ViewPresenter
        {
            get { return _viewPresenter; }
            set
            {
                _viewPresenter = value;
                // Both panels share this presenter; it must be set before DeserializeInfoPanel or
                // SerializeInfoPanel can work.
                pnReservationList.ViewPresenter = value;
                panelReservationEditor.ViewPresenter = value;
            }
        }
        /// <summary>
        /// Обновился ли панели нового этапа в карантине. Необходим для отображения или скрытия панели с этапами.
        /// </summary>
        public bool listIsUpdated
        {
            get { return _listIsUpdated; }
            set { _listIsUpdated = value; }
        }

        public bool dropMode
        {
            get { return _dropMode; }
            set { _dropMode = value; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Передать карантин на редактирование и показать панель редактирования
        /// </summary>
        public void AppendReservation(ReservationToCourt newReservation)
        {
            // Unlike CurrentReservation, this does not change _curRes, so CurrentReservation still
            // returns the previous entry.
            panelReservationEditor.ReservationItem = newReservation;
            // The loop stops after the first docked control, so only the editor is unhidden; with
            // no docked controls nothing is shown.
            foreach (var dockingControl in bottomPanel.DockedControls)
            {
                dockingControl.AutoHide = false;
                break;
            }
            // Focus is moved after the panel is unhidden so the editor can take input.
            panelReservationEditor.Focus();
        }
        /// <summary>
        /// Количество рзмещенных карантинов
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            return pnReservationList.Count;
        }

        /// <summary>
        /// Обношить один элемент списка карантинов
        /// </summary>
        /// <param name="rcToRefresh"></param>
        /// <param name="newRc"></param>
        public void RefreshItem( ReservationToCourt rcToRefresh, ReservationToCourt newRc )
        {
            pnReservationList.RefreshItem(rcToRefresh, newRc);
        }

        /// <summary>
        /// Добавить элемент в список карантинов
        /// </summary>
        /// <param name="Item"></param>
        public void AddLine( ReservationToCourt Item )
        {
            pnReservationList.AddLine(Item);
        }

        /// <summary>
        /// Удалить строку из таблицы по идентификатору карантина
        /// </summary>
        public void RemoveItem(long reservationId)
        {
            pnReservationList.RemoveItem(reservationId);
        }

        /// <summary>
        /// Установить сообщение о пустом списке
        /// </summary>
        /// <param name="message"></param>
        public void SetEmptyListMessage(string message)
        {
            pnReservationList.EmptyListMessage = message;
        }

        public void ShowReservationList( List<ReservationToCourt> reservations )
        {
            pnReservationList.ShowReservationsList( reservations );
        }

        public void ExportToExcel( string fileName )
        {
            pnReservationList.ExportToExcel( fileName );
        }
        #endregion


    }
}
