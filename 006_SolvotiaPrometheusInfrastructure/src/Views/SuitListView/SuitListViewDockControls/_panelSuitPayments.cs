/*
 * Shows the payment groups linked to one suit in a list, with a "no suit selected" label when none
 * is set. Assigning _Suit loads the groups through ViewPresenter and calls UpdateData. Refresh,
 * payer edit and link deletion all reload by assigning _Suit again. The payer column is edited
 * through a combo box of the suit's defendants: it is built in CellEditStarting and saved in
 * CellEditFinishing. ViewPresenter must be set before a suit is assigned, and Manager before a
 * link is deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewDockControls
{
    public partial class _panelSuitPayments : UserControl
    {
        public cdSuitListManager Manager { set; get; }
        /// <summary>
        /// Source of all reads and writes; while it is null the setter loads nothing and every edit
        /// is cancelled.
        /// </summary>
        public SuitListViewPresenter ViewPresenter { set; get; }

        /// <summary>
        /// Current suit and its loaded groups, shared by the setter, the edit handlers and the menu
        /// actions.
        /// </summary>
        Suit _suit = null;
        List<SuitTransactionGroup> _suitPayments = null;

        /// <summary>
        /// конструктор
        /// </summary>
        public _panelSuitPayments()
        {
            InitializeComponent();
        }

        /// <summary>
        /// иск
        /// </summary>
        public Suit _Suit
        {
            // Reloads on every assignment, even of the same suit, so the other handlers assign
            // _suit back to itself to refresh.
            set
            {
                _suit = value;

                if (_suit != null && ViewPresenter != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    _suitPayments = ViewPresenter.GetSuitTransactionGroups(_suit.SuitId);
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    // A null suit, or no presenter, clears the groups so no rows from an earlier
                    // suit remain.
                    _suitPayments = null;
                }

                UpdateData();
            }
            get 
            { 
                return _suit; 
            }
        }

        /// <summary>
        /// обновление данных
        /// </summary>
        void UpdateData()
        {
            // pnPayments fills the control on top of lbNotSuit, so hiding it reveals the
            // placeholder label.
            pnPayments.Visible = _suit != null;
            dlvSuitPayments.Objects = _suitPayments;
        }

        /// <summary>
        /// перед редактированием
        /// </summary>
        private void dlvSuitPayments_CellEditStarting(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
            // Editing is allowed only on the payer column of a payment-type row of a suit that has
            // at least one defendant; every other case is cancelled.
            if (e.Column != fio)
            {
                e.Cancel = true;
                return;
            }

            if (ViewPresenter == null)
            {
                e.Cancel = true;
                return;
            }

            SuitTransactionGroup stg = (SuitTransactionGroup)e.RowObject;
            if (stg == null)
            {
                e.Cancel = true;
                return;
            }

            // Exact, case-sensitive match on the register type text; other register types keep
            // their payer.
            if (stg.register_type != "Оплата")
            {
                e.Cancel = true;
                return;
            }

            List<PhysicalPerson> pps = ViewPresenter.GetSuitDefendants(_suit);
            if (pps == null || pps.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            // пропишем комбобокс
            ComboBox ppList = new ComboBox();
            // The combo box is laid over the cell and parented to the list so its bounds are
            // relative to the list; it drops open at once.
            ppList.Bounds = e.CellBounds;
            ppList.DropDownStyle = ComboBoxStyle.DropDownList;
            ppList.Parent = dlvSuitPayments;

            ppList.Items.AddRange(pps.ToArray());

            // FindString does a case-insensitive prefix match against each item's text. If nothing
            // matches it returns -1, and the combo box starts with no selection.
            int index = ppList.FindString((string)e.Value);

            // Handing the combo box to the list makes it the cell editor; CellEditFinishing
            // receives it back in e.Control.
            e.Control = ppList;
            ppList.DroppedDown = true;

            if (index >= 0)
            {
                ppList.SelectedIndex = index;
            }
        }

        /// <summary>
        /// завершение редактирования
        /// </summary>
        private void dlvSuitPayments_CellEditFinishing(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
            // Every path that does not save sets Cancel, so the list never writes the combo box
            // text into the row itself; rows change only through the reload.
            if (e.Control is ComboBox && e.Column == fio && !e.Cancel)
            {
                ComboBox ppList = (ComboBox)e.Control;
                if (ppList.SelectedIndex >= 0)
                {
                    // Compares ignoring case and surrounding spaces, so "  Ab " and "AB" count as
                    // the same payer and nothing is saved.
                    if (!((e.Value as string ?? string.Empty).ToUpper().Trim().Equals(ppList.Text.ToUpper().Trim())))
                    {
                        SuitTransactionGroup stg = (SuitTransactionGroup)e.RowObject;
                        PhysicalPerson pp = (PhysicalPerson)ppList.SelectedItem;

                        try
                        {
                            // Reassigns the payer for every transaction in the group within its
                            // scope, then reloads the groups from the presenter.
                            ViewPresenter.UpdateSuitTransactionGroup(pp.Id, stg.suit_transactions, stg.scope_name);
                            _Suit = _suit;
                        }
                        catch (Exception ex)
                        {
                            // On failure the edit is cancelled, so the cell keeps its old value,
                            // and the error is shown.
                            e.Cancel = true;
                            Informant.ShowError(ex);
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// выбранный пункт в списке
        /// </summary>
        /// <returns></returns>
        SuitTransactionGroup GetCurrentPaymentGroup()
        {
            // With MultiSelect off there is at most one selected row; -1 means none.
            if (dlvSuitPayments.SelectedIndex >= 0)
            {
                return (SuitTransactionGroup)dlvSuitPayments.SelectedItem.RowObject;
            }

            return null;
        }

        /// <summary>
        /// обновить список пополнений
        /// </summary>
        private void miRefresh_Click(object sender, EventArgs e)
        {
            _Suit = _suit;
        }

        /// <summary>
        /// редактировать плательщика
        /// </summary>
        private void miEditPayer_Click(object sender, EventArgs e)
        {
            SuitTransactionGroup stg = GetCurrentPaymentGroup();
            if (stg != null)
            {
                // Goes through CellEditStarting, so the same checks decide whether the payer can
                // be edited.
                dlvSuitPayments.StartCellEdit(dlvSuitPayments.SelectedItem, fio.Index);
            }
        }

        /// <summary>
        /// удалить эту привязку
        /// </summary>
        private void miDropLink_Click(object sender, EventArgs e)
        {
            SuitTransactionGroup stg = GetCurrentPaymentGroup();
            if (stg == null) return;

            // Nothing is deleted unless the user answers Yes.
            if (Informant.ShowQuestion("Подтвердите удаление:", string.Format("Вы действительно хотите удалить привязку на сумму {0} руб.?", stg.total_amount.ToString()), DialogType.YesNo) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    ViewPresenter.DeleteSuitTransactionGroup(stg.suit_transactions, stg.scope_name);
                    // Fetches the updated suit after the delete, replaces it in the manager's
                    // list, then shows that fresh suit here.
                    Suit suit = ViewPresenter.RefreshSuit(_suit.SuitId);
                    Manager.RefreshItem(_suit, suit, false);
                    _Suit = suit;

                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    Informant.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// перед открытием контекстного меню
        /// </summary>
        private void menuPayments_Opening(object sender, CancelEventArgs e)
        {
            // Edit and delete apply to one row, so they are hidden when no row is selected;
            // Refresh always stays visible.
            miDropLink.Visible = miEditPayer.Visible = GetCurrentPaymentGroup() != null;
        }

        /// <summary>
        /// открашиваем ячейки
        /// </summary>
        private void dlvSuitPayments_FormatCell(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // Colours only the payer column, the one column whose cells can be edited.
            if (e.ColumnIndex != fio.Index) return;

            e.SubItem.ForeColor = Color.DarkBlue;
            e.SubItem.BackColor = Color.LightCyan;
        }
    }
}
