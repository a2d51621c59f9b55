/*
 * A WinForms user control that shows ReservationToCourt objects in a DataListView and lets other
 * code replace, add, remove, refresh, find and export them. The list's Objects collection is the
 * shared state: OldSearchResult, AddLine, RemoveItem and ShowReservationsList replace it, while
 * RefreshItem and FindReservation work on the rows it currently shows and on their selection. A
 * double-click or Return copies the selected row's object into Manager.CurrentReservation, and
 * ExportToExcel turns the shown cell texts into a DataSet passed to ViewPresenter. Manager and
 * ViewPresenter are set from outside, and Manager must be set before a row is chosen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;

namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    public partial class _panelReservationList : UserControl
    {
        public mdcReservationToCourtManager Manager;
        public Solvotia.Prometheus.JuristModule.Views.ReservationToCourtView.ReservationToCourtViewPresenter ViewPresenter { get; set; }

        public _panelReservationList()
        {
            InitializeComponent();
        }

        public IEnumerable OldSearchResult
        {
            get
            {
                return dlvReservations.Objects;
            }
            set
            {
                // Setting Objects to null before assigning value makes the control drop its old
                // rows first. AddLine passes back the same List instance it read, so this setter
                // is what makes its added item appear. BeginUpdate and EndUpdate group the redraw
                // into one.
                dlvReservations.BeginUpdate();
                dlvReservations.Objects = null;
                dlvReservations.Objects = value;
                dlvReservations.EndUpdate();
            }
        }

        private void FormatReservationRow(OLVListItem row)
        {
            ReservationToCourt item = (ReservationToCourt) row.RowObject;
            if (item == null)
            {
                return;
            }

            // A reservation whose reservation_active is false is drawn in gray, italic and struck
            // out across every subitem, so closed records stay listed but are marked. Each pass
            // builds a new Font from the subitem's current font.
            if (!item.reservation_active)
            {
                for (int i = 0; i < row.SubItems.Count; i++)
                {
                    row.SubItems[i].ForeColor = Color.Gray;
                    row.SubItems[i].Font = new Font(row.SubItems[i].Font, FontStyle.Italic | FontStyle.Strikeout);
                }
            }
        }

        public void RefreshItem(ReservationToCourt rcToRefresh, ReservationToCourt newRc)
        {
            if (FindReservation(rcToRefresh.reservation_id))
            {
                // The list's collection takes the new object too, so rows rebuilt later (a sort,
                // AddLine) show it.
                List<ReservationToCourt> list = (List<ReservationToCourt>) OldSearchResult;
                list[list.FindIndex(rc => rc.reservation_id == rcToRefresh.reservation_id)] = newRc;
                dlvReservations.SelectedItem.RowObject = newRc;
                dlvReservations.RefreshObject(newRc);
            }
        }

        /// <summary>
        /// The cast needs the current Objects to be null or a List&lt;ReservationToCourt&gt;. With
        /// null, a new list is started. Example: a list of 3 items becomes 4 and is assigned back
        /// through OldSearchResult, which redraws all rows.
        /// </summary>
        public void AddLine(ReservationToCourt Item)
        {
            List<ReservationToCourt> list = (List<ReservationToCourt>) OldSearchResult;
            if (list == null)
            {
                list = new List<ReservationToCourt>();
            }
            list.Add(Item);

            OldSearchResult = list;
        }

        /// <summary>
        /// The items are copied into a new list, and only the first item with a matching id is
        /// removed. If no id matches, the same items are assigned back unchanged. The result is a
        /// List, so AddLine's cast still works afterwards.
        /// </summary>
        public void RemoveItem(long reservationId)
        {
            List<ReservationToCourt> temp = dlvReservations.Objects.Cast<ReservationToCourt>().ToList();

            for (int i = 0; i < temp.Count; i++)
            {
                if (temp[i].reservation_id == reservationId)
                {
                    temp.RemoveAt(i);
                    break;
                }
            }
            dlvReservations.BeginUpdate();
            dlvReservations.Objects = temp.AsEnumerable();
            dlvReservations.EndUpdate();
        }

        /// <summary>
        /// The search walks the displayed rows, not the source collection, and stops at the first
        /// match. When nothing matches it returns false and leaves the current selection as it was.
        /// </summary>
        public bool FindReservation(long reservationId)
        {
            bool foundItem = false;
            foreach (OLVListItem item in dlvReservations.Items)
            {
                ReservationToCourt reservation = item.RowObject as ReservationToCourt;

                if (reservation.reservation_id == reservationId)
                {
                    dlvReservations.Items[item.Index].Selected = true;
                    dlvReservations.Items[item.Index].Focused = true;
                    foundItem = true;
                    break;
                }
            }

            return foundItem;
        }

        public string EmptyListMessage
        {
            get
            {
                return dlvReservations.EmptyListMsg;
            }
            set
            {
                dlvReservations.EmptyListMsg = value;
            }
        }

        public int Count
        {
            get
            {
                // This counts the rows the control shows, not the items in the source collection.
                return dlvReservations.Items.Count;
            }
        }

        public void ShowReservationsList(List<ReservationToCourt> reservations)
        {
            this.dlvReservations.ClearObjects();
            this.dlvReservations.Refresh();

            dlvReservations.BeginUpdate();
            dlvReservations.Objects = null;
            dlvReservations.DefaultRenderer = null;
            dlvReservations.Items.Clear();
            this.dlvReservations.Objects = reservations;
            dlvReservations.EndUpdate();
        }

        /// <summary>
        /// One DataTable column is made for each column in dlvReservations.Columns, named by its
        /// header text. Each cell's displayed text is parsed back by AspectName: the id as Int64,
        /// the three dates as DateTime, the two balances as float, and everything else as a string.
        /// Dates are shown with the {0:d} format, so they come back with a time of 00:00.
        /// </summary>
        public void ExportToExcel(string fileName)
        {
            DataSet dataSet = new DataSet();
            DataTable data = dataSet.Tables.Add();

            foreach (OLVColumn column in dlvReservations.Columns)
            {
                data.Columns.Add(column.Text, column.DataType);
            }
            foreach (OLVListItem item in dlvReservations.Items)
            {
                var row = data.NewRow();
                foreach (OLVColumn column in dlvReservations.Columns)
                {
                    switch (column.AspectName)
                    {
                        case "reservation_id":
                            row.SetField<Int64>(column.Index, Int64.Parse(item.SubItems[column.Index].Text));
                            break;
                        case "reservation_event_date":
                        case "reservation_begin":
                        case "reservation_end":
                            row.SetField<DateTime>(column.Index, DateTime.Parse(item.SubItems[column.Index].Text));
                            break;
                        case "reservation_begin_balance":
                        case "reservation_curr_balance":
                            row.SetField<float>(column.Index, float.Parse(item.SubItems[column.Index].Text));
                            break;
                        default:
                            row.SetField<string>(column.Index, item.SubItems[column.Index].Text);
                            break;
                    }
                }
                data.Rows.Add(row);
            }

            ViewPresenter.ExportReservationsToExcel(fileName, dataSet);
            Informant.ShowInformation("Экспорт реестра карантина завершён.", String.Format("Файл находится в папке {0}", fileName));
        }

        private OLVListItem GetCurrentReservationRow()
        {
            return dlvReservations.SelectedItem;
        }

        /// <summary>
        /// Rows are left unstyled until ViewPresenter has been set.
        /// </summary>
        private void dlvReservations_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (ViewPresenter == null)
                return;

            FormatReservationRow(e.Item);
        }

        private void dlvReservations_DoubleClick(object sender, EventArgs e)
        {
            OLVListItem currentReservation = GetCurrentReservationRow();

            // With no selected row, CurrentReservation is cleared to null.
            if (currentReservation != null)
                Manager.CurrentReservation = (ReservationToCourt) currentReservation.RowObject;
            else
                Manager.CurrentReservation = null;
        }

        private void dlvReservations_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return reuses the double-click path. It passes null EventArgs, which that
                // handler never reads.
                dlvReservations_DoubleClick(sender, null);
            }
        }
    }
}
