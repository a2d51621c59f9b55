/*
 * Dialog that lists defendants with check boxes and hands back the ones the user confirms. The
 * caller loads rows through SuitDefendantList or SetFromSuitDefendants, shows the form, and after
 * it closes reads SuitDefendantList again. After the confirm button it holds only the checked
 * rows. After cancel or any other close it is null, because the FormClosing handler clears it
 * unless a choice was recorded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using System.Drawing;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls
{
    public partial class fmChooseDefendant : Form
    {
        public fmChooseDefendant()
        {
            InitializeComponent();
            // Reapplied after InitializeComponent so the list keeps these modes off.
            olvDefendants.UseCompatibleStateImageBehavior = false;
            olvDefendants.UseFiltering = false;
            olvDefendants.UseOverlays = false;
        }

        private List<SuitDefendantToSelect> _suitDefendantList;
        public List<SuitDefendantToSelect> SuitDefendantList
        {
            get { return _suitDefendantList; }
            // Setting the property also reloads the list view, and null leaves it empty.
            set
            {
                _suitDefendantList = value;
                olvDefendants.BeginUpdate();
                olvDefendants.ClearObjects();
                if (_suitDefendantList != null)
                    olvDefendants.Objects = _suitDefendantList;
                olvDefendants.EndUpdate();
            }
        }

        /// <summary>
        /// Copies the shown fields and the ids from each SuitDefendant into a new selection row,
        /// and the loaded list replaces any earlier one; dfList must not be null.
        /// </summary>
        public void SetFromSuitDefendants(List<SuitDefendant> dfList)
        {
            _suitDefendantList = new List<SuitDefendantToSelect>();

            foreach (var item in dfList)
            {
                var df = new SuitDefendantToSelect
                {
                    address = item.registration_address,
                    birth_day = item.Birthday,
                    defendant_id = item.defendant_id,
                    fio = item.fio,
                    physicalperson_id = item.Id,
                    suit_id = item.suit_id,
                    writ_id = item.writ_id
                };

                _suitDefendantList.Add(df);
            }
            olvDefendants.BeginUpdate();
            olvDefendants.ClearObjects();
            if (_suitDefendantList != null)
                olvDefendants.Objects = _suitDefendantList;
            olvDefendants.EndUpdate();
        }

        /// <summary>
        /// Set only by a confirmed choice, and FormClosing reads it to decide whether the list
        /// survives.
        /// </summary>
        private bool _choiceWas;
        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            List<SuitDefendantToSelect> df = new List<SuitDefendantToSelect>();
            var lst = olvDefendants.CheckedObjects;

            // With nothing checked, the dialog stays open and shows a warning.
            if (lst == null || (lst != null && lst.Count.Equals(0)))
            {
                Informant.ShowWarning("Не выбран ни один из должников!");
                return;
            }

            // The flag must be set before Close, because Close raises FormClosing, which would
            // otherwise clear the list. The checked rows are assigned afterwards and become the
            // result the caller reads.
            _choiceWas = true;
            this.Close();
            foreach (SuitDefendantToSelect item in lst)
                df.Add(item);

            SuitDefendantList = df;
        }

        private void fmChooseDefendant_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_choiceWas)
                SuitDefendantList = null;
        }

        /// <summary>
        /// Starts as Unchecked, so the first click checks every row. It follows only this button's
        /// last action, not boxes ticked by hand.
        /// </summary>
        private CheckState _checkState;
        private void btSelectAll_Click(object sender, EventArgs e)
        {
            olvDefendants.BeginUpdate();
            if (_checkState.Equals(CheckState.Unchecked))
            {
                olvDefendants.CheckAll();
                _checkState = CheckState.Checked;
                btSelectAll.Text = "Снять отметки со всех";
            }
            else
            {
                olvDefendants.UncheckAll();
                _checkState = CheckState.Unchecked;
                btSelectAll.Text = "Отметить всех";
            }
            olvDefendants.EndUpdate();
        }

        private void olvDefendants_FormatRow(object sender, FormatRowEventArgs e)
        {
            SuitDefendantToSelect df = (SuitDefendantToSelect)e.Item.RowObject;
            if (df == null)
                return;
            // Rows of dead defendants get grey italic struck-through text in every cell, at the
            // list's font size.
            if (df.is_dead)
            {
                for (int i = 0; i < e.Item.SubItems.Count; i++)
                {
                    e.Item.SubItems[i].ForeColor = System.Drawing.Color.Gray;
                    e.Item.SubItems[i].Font = new Font(FontFamily.GenericSansSerif, olvDefendants.Font.Size, FontStyle.Italic | FontStyle.Strikeout);
                }
            }
        }
    }
}
