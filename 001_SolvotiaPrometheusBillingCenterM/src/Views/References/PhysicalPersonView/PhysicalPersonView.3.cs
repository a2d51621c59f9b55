/*
 * Edits the guardianship links of the person shown in the view and lists that person's ownerships.
 * Add or Edit expands an editor panel. Picking a person in the search box builds an unsaved link.
 * Apply verifies it and saves it through the account service, then writes the result back into the
 * grid. Drop deletes a link through the service only while its event month is not before the day
 * after the last charge date. _curGuardianship holds either the grid's selected row or the unsaved
 * pick, and the selection-change handler resets it from the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Components.Structures;

using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.UI;

using Microsoft.Practices.CompositeUI.SmartParts;


namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView
{
    public partial class PhysicalPersonView : PrometheusView, IPhysicalPersonView
    {
        #region Приватные поля, свойства и методы

        /// <summary>
        /// Handles a person picked in the search box. A null pick does nothing. Each failed check
        /// shows one warning and returns, so _curGuardianship and the editors stay as they were. On
        /// success the unsaved record becomes _curGuardianship and the editors unlock, but nothing
        /// is stored until Apply.
        /// </summary>
        void btbChoosePhysicalperson_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (e.Item == null)
                return;

            // The record is built from the person chosen in the search box in both modes. The two
            // ids below are assigned in opposite directions depending on the mode.
            PhysicalpersonGuardianship newGuard = new PhysicalpersonGuardianship((PhysicalPerson)e.Item);
            // In guardian mode the chosen person becomes the guardian of the viewed person. In
            // custody mode the viewed person becomes the guardian of the chosen one. This matches
            // the tooltips built in SetToolTip and the reassignment in btApplyGuard_Click.
            newGuard.guard_physicalperson_id = rbGuardian.Checked ? newGuard.Id : this._physicalPerson.Id;
            newGuard.guard_to_physicalperson_id = rbGuardian.Checked ? this._physicalPerson.Id : newGuard.Id;
            // The event month is the day after the last charge date, so the link falls in the
            // first open billing period. Removal (btDropGuard_Click) and the Drop button's state (SetButtonsEnabled) use the
            // same boundary, so a newly added link can still be removed.
            newGuard.guard_event_month = this._presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            
            // The check runs on the chosen person in both modes, and a DeathDate equal to now or
            // earlier is refused.
            if (newGuard.DeathDate <= DateTime.Now)
            {
                Informant.ShowWarning("Ошибка!",
                    String.Format("Запрещается устанавливать умершего опекуном{0}Дата смерти: {1}",
                    Environment.NewLine, newGuard.DeathDate.ToShortDateString()), ButtonsSet.Ok);
                return;
            }

            // The two ids can only be equal when the chosen person is the viewed person, whatever
            // the mode, so a link to oneself is refused.
            if (newGuard.guard_physicalperson_id.Equals(newGuard.guard_to_physicalperson_id))
            {
                Informant.ShowWarning("Ошибка!", "Без комметариев, однако!", ButtonsSet.Ok );
                return;
            }

            // The grid's Objects is cast to a List; btApplyGuard_Click and btDropGuard_Click
            // assign that same kind of list back.
            List<PhysicalpersonGuardianship> curList = (List<PhysicalpersonGuardianship>)dlvGuardianship.Objects;
            if (curList != null && curList.Count > 0)
            {
                // Guardian mode compares each row's person Id with the pick. Custody mode compares
                // each row's ward id with the new ward id, which is the chosen person's Id. Either
                // way, a person already linked in the grid is refused.
                if (this.rbGuardian.Checked &&
                    curList.Exists(delegate(PhysicalpersonGuardianship item) { return item.Id.Equals(newGuard.Id); }))
                {
                    Informant.ShowWarning("Ошибка!", "Физлицо уже в списке!", ButtonsSet.Ok);
                    return;
                }

                if (this.rbCustody.Checked &&
                    curList.Exists(delegate(PhysicalpersonGuardianship item) { return item.guard_to_physicalperson_id.Equals(newGuard.guard_to_physicalperson_id); }))
                {
                    Informant.ShowWarning("Ошибка!", "Физлицо уже в списке!", ButtonsSet.Ok);
                    return;
                }
            }

            btbChoosePhysicalperson.Text = newGuard.fio;
            
            // This runs while _curGuardianship still holds the previous record, since it is
            // replaced only further down, so the Edit and Drop states reflect that record.
            SetButtonsEnabled();

            // The viewed person's age decides this in both modes. For example, someone who turns
            // 18 in three months gets an end date three months ahead; an adult keeps the record's
            // own end date.
            if (GetYears(_physicalPerson.Birthday) < 18)
            {
                dtpGuardEndDate.Value = _physicalPerson.Birthday.AddYears(18);
            }
            else
            {
                dtpGuardEndDate.Value = newGuard.guard_end_date;
            }

            // Apply, Drop and rbCustody_CheckedChanged test is_new on this object to tell a fresh
            // pick from a stored link.
            _curGuardianship = newGuard;
            lbGuardEndDate.Enabled = true;
            dtpGuardEndDate.Enabled = true;
            lbGuardComment.Enabled = true;
            tbGuardComment.Enabled = true;
            btApplyGuard.Enabled = true;

            // Death-date search modes fall back to name-only search after a pick, so the next
            // search does not keep that filter.
            if(this._searchParameter.SearchBy == ESearchBy.ByFIODeathDate || this._searchParameter.SearchBy == ESearchBy.ByFIODeathDateBirthday)
                this._searchParameter.SearchBy = ESearchBy.ByFIO;

        }

        /// <summary>
        /// Returns the difference in calendar years, minus one when today's day of the year is
        /// earlier than the birthday's. For example, with a birth year of 2010 and a current year
        /// of 2024, it returns 13, or 14 once the birthday's day of the year has been reached. It
        /// returns 0 when the birth year is the current year or later.
        /// </summary>
        int GetYears(DateTime birthDay)
        {
            DateTime now = DateTime.Now;
            if (now.Year <= birthDay.Year) return 0;
            // The difference is kept negative and negated on return. Incrementing it removes one
            // year while this year's birthday is still ahead.
            int years = birthDay.Year - DateTime.Now.Year;
            if (DateTime.Now.DayOfYear < birthDay.DayOfYear) years++;
            return -years;
        }

        /// <summary>
        /// Expanded (height 121) shows the search panel and focuses the search box. Collapsed
        /// (height 34) clears the search text and comment and disables every editor control, the
        /// search box included. Only btAddGuard_Click enables the search box again, so editing a
        /// stored link cannot change the person.
        /// </summary>
        void ShowOrHideChoosePhysicalperson(bool show = false)
        {
            pnGuardEditor.Height = show ? 121 : 34;
            pnChoosePhysicalperson.Visible = show;
            if (show)
            {
                btbChoosePhysicalperson.Focus();
            }
            else
            {
                this.btbChoosePhysicalperson.Text = String.Empty;
                this.tbGuardComment.Text = String.Empty;
                this.btbChoosePhysicalperson.Enabled =
                    lbGuardComment.Enabled =
                    tbGuardComment.Enabled =
                    btApplyGuard.Enabled =
                    lbGuardEndDate.Enabled =
                    dtpGuardEndDate.Enabled =
                    false;
            }

        }

        /// <summary>
        /// поиск физлиц
        /// </summary>
        /// <param name="conditionStr"></param>
        /// <returns></returns>
        List<ReplicaPhysicalperson> SearchPhysicalpersons(string conditionStr)
        {
            // This never returns null. Without a suit service, or with a null search result, the
            // list is empty; otherwise each found person is wrapped in a ReplicaPhysicalperson in
            // the order the service gives.
            List<ReplicaPhysicalperson> retValue = new List<ReplicaPhysicalperson>();
            if (this._presenter.GetSuittService == null) return retValue;
            IEnumerable<PhysicalPerson> physicalPersonDict = this._presenter.GetSuittService.SearchPhysicalpersons(conditionStr);
            if (physicalPersonDict != null)
            {
                List<PhysicalPerson> searchedplhysicalPersons = physicalPersonDict.ToList();
                foreach (PhysicalPerson physicalPerson in searchedplhysicalPersons)
                {
                    retValue.Add(new ReplicaPhysicalperson(physicalPerson));
                }
            }

            return retValue;
        }


        #endregion

        #region Обработчики событий элементов управления

        /// <summary>
        /// Cancel the guardianship editing
        /// </summary>
        void btCancelGuardEdit_Click(object sender, EventArgs e)
        {
            // Collapsing alone would leave _curGuardianship on an unsaved pick. Running the
            // selection handler resets it to the grid's selected row, or null, and refreshes the
            // buttons.
            ShowOrHideChoosePhysicalperson( false );
            dlvGuardianship_SelectedIndexChanged(this.dlvGuardianship, new EventArgs());
        }

        /// <summary>
        /// Add guardianship
        /// </summary>
        void btAddGuard_Click(object sender, EventArgs e)
        {
            // This has to be set here because collapsing the panel disabled the search box.
            btbChoosePhysicalperson.Enabled = true;
            ShowOrHideChoosePhysicalperson(true);
            btbChoosePhysicalperson.Focus();
            // New links start in guardian mode. Both radios are enabled so the direction can be
            // switched before or after picking.
            rbGuardian.Checked = true;

            rbGuardian.Enabled = true;
            rbCustody.Enabled = true;
            SetToolTip();
        }

        /// <summary>
        /// Edit guardianship
        /// </summary>
        void btEditGuard_Click(object sender, EventArgs e)
        {
            // Works on the row chosen in the grid. The search box stays disabled, so only the end
            // date and comment can change.
            if (_curGuardianship == null)
                return;
            ShowOrHideChoosePhysicalperson(true);
            btbChoosePhysicalperson.Text = _curGuardianship.fio;
            lbGuardEndDate.Enabled = true;
            dtpGuardEndDate.Enabled = true;
            dtpGuardEndDate.Value = _curGuardianship.guard_end_date;
            lbGuardComment.Enabled = true;
            tbGuardComment.Enabled = true;
            tbGuardComment.Text = _curGuardianship.guard_comment;
            btApplyGuard.Enabled = true;
            // The radios mirror the stored guard_type and are then locked, so btApplyGuard_Click
            // keeps the stored id direction.
            rbGuardian.Checked = this._curGuardianship.guard_type == PhysicalpersonGuardianType.pgtGuardian;
            rbCustody.Checked = this._curGuardianship.guard_type == PhysicalpersonGuardianType.pgtCustody;

            rbGuardian.Enabled = false;
            rbCustody.Enabled = false;
            
        }

        /// <summary>
        /// Drop guardianship
        /// </summary>
        void btDropGuard_Click(object sender, EventArgs e)
        {
            if (_curGuardianship == null) return;
            // While an unsaved pick is held, the grid's selected row is deleted instead; with no
            // selection nothing happens.
            PhysicalpersonGuardianship currentGuadianship = this._curGuardianship.is_new ?  
                (this.dlvGuardianship.SelectedItem == null ? null : (PhysicalpersonGuardianship)this.dlvGuardianship.SelectedItem.RowObject) :
                this._curGuardianship;
            
            if (currentGuadianship == null)
                return;
            // With a last charge date on the last day of a month, the boundary is the first of the
            // next month. A link whose event month is earlier belongs to a closed period and is
            // kept. SetButtonsEnabled uses the same test to disable the button.
            if (currentGuadianship.guard_event_month < this._presenter.GetSettingService.GetLastChargeDate.AddDays(1))
            {
                Informant.ShowWarning("Невозможно удалить - период закрыт!", ButtonsSet.Ok);
                return;
            }

            if( Informant.ShowQuestion( "Подтвердите удаление", "Вы уверены?", DialogType.YesNo ) != System.Windows.Forms.DialogResult.Yes )
                return;

            // The grid changes only when the service reports success. The removed object is the
            // grid's own row instance. Objects is reassigned to redraw the grid, and the selection
            // handler then re-syncs _curGuardianship and the buttons.
            if (this._presenter.GetAccountService.GuardianshipDrop(currentGuadianship.guard_id))
            {
                List<PhysicalpersonGuardianship> curList = (List<PhysicalpersonGuardianship>)dlvGuardianship.Objects;
                curList.Remove(currentGuadianship);
                dlvGuardianship.Objects = curList;
                this.dlvGuardianship_SelectedIndexChanged(this.dlvGuardianship, new EventArgs());
            }

        }

        /// <summary>
        /// Stored links always pass. For a new link, current guardianships as of now are queried so
        /// that nobody ends up both a guardian and a ward. Each failure shows one warning and
        /// returns false, and the remaining checks are skipped.
        /// </summary>
        bool Verified()
        {
            bool verifResult = true;
            if (_curGuardianship == null)
                return false;
            if (_curGuardianship.is_new)
            {
                switch (rbGuardian.Checked)
                {
                    case true:
                        //удостоверимся, что физлицо для которого выбран опекун - не является опекуном.
                        List<PhysicalpersonGuardianship> enderIsGuardedList = this._presenter.GetAccountService.GuardianshipGet(this._physicalPerson.Id, this._presenter.GetPhysicalPersonService, DateTime.Now, false);
                        if (enderIsGuardedList != null && enderIsGuardedList.Count > 0)
                        {
                            if (enderIsGuardedList.Exists(delegate(PhysicalpersonGuardianship item) { return item.guard_physicalperson_id.Equals(this._physicalPerson.Id); }))
                            {
                                verifResult = false;
                                Informant.ShowWarning("Ошибка ввода данных!", 
                                    String.Format("Невозможно установить опекунство для {0}, так как он (она) является опекуном!", 
                                    this._physicalPerson.GetFIO()), ButtonsSet.Ok);
                            }
                        }

                        if (!verifResult) break;

                        //удостоверимся, что физлицо выбранное опекуном - не является опекаемым
                        enderIsGuardedList = this._presenter.GetAccountService.GuardianshipGet(_curGuardianship.guard_physicalperson_id, this._presenter.GetPhysicalPersonService, DateTime.Now, true);
                        if (enderIsGuardedList != null && enderIsGuardedList.Count > 0)
                        {
                            verifResult = false;
                            Informant.ShowWarning("Ошибка ввода данных!",
                                String.Format("Невозможно установить опекуном {0}, так как он (она) является опекаемым!",
                                _curGuardianship.fio), ButtonsSet.Ok);
                        }
                        break;
                    // Custody mode swaps the roles: the viewed person is the guardian and the
                    // chosen one is the ward, so the same two tests run on the other person.
                    case false:
                        //удостоверимся, что физлицо для которого выбран опекуном - не является опекаемым
                        List<PhysicalpersonGuardianship> enteredIsInGuardianship = this._presenter.GetAccountService.GuardianshipGet(this._physicalPerson.Id, this._presenter.GetPhysicalPersonService, DateTime.Now, true);
                        if (enteredIsInGuardianship != null && enteredIsInGuardianship.Count > 0)
                        {
                            verifResult = false;
                            Informant.ShowWarning("Ошибка ввода данных!",
                                String.Format("Невозможно установить опекуном {0}, так как он (она) является опекаемым!",
                                this._physicalPerson.GetFIO()), ButtonsSet.Ok);
                        }

                        //удостоверимся, что физлицо для которого выбран подопечным - не является опекуном
                        if (verifResult)
                        {
                            // The ward check filters the rows for the chosen person as guardian,
                            // the same way as the first guardian-mode query.
                            enteredIsInGuardianship = this._presenter.GetAccountService.GuardianshipGet(_curGuardianship.guard_to_physicalperson_id, this._presenter.GetPhysicalPersonService, DateTime.Now, false);
                            if (enteredIsInGuardianship != null && enteredIsInGuardianship.Count > 0)
                            {
                                if (enteredIsInGuardianship.Exists(delegate(PhysicalpersonGuardianship item) { return item.guard_physicalperson_id.Equals(_curGuardianship.guard_to_physicalperson_id); }))
                                {
                                    verifResult = false;
                                    Informant.ShowWarning("Ошибка ввода данных!",
                                        String.Format("Невозможно установить опекунство для {0}, так как он (она) является опекуном!",
                                        _curGuardianship.fio), ButtonsSet.Ok);
                                }
                            }
                        }
                        break;
                }
            }

            return verifResult;
        }


        /// <summary>
        /// Apply guardianshi
        /// </summary>
        void btApplyGuard_Click(object sender, EventArgs e)
        {
            if (_curGuardianship == null)
                return;

            // The end date and comment come from the editors, and the ids are set again from the
            // radios. The record sent therefore matches the mode shown, even if it was switched
            // after the pick.
            _curGuardianship.guard_end_date = dtpGuardEndDate.Value;
            _curGuardianship.guard_comment = tbGuardComment.Text;

            if (rbGuardian.Checked)
            {
                _curGuardianship.guard_physicalperson_id = _curGuardianship.Id;
                _curGuardianship.guard_to_physicalperson_id = _physicalPerson.Id;
            }
            else
            {
                _curGuardianship.guard_physicalperson_id = _physicalPerson.Id;
                _curGuardianship.guard_to_physicalperson_id = _curGuardianship.Id;
            }

            // Verification reads the updated ids, and when it fails nothing is sent.
            if (!this.Verified())
                return;

            bool applied = false;
            int currow = -1;

            // The out flag reports success, and the returned object, not _curGuardianship, is what
            // goes into the grid.
            PhysicalpersonGuardianship applygGuardianship =
                this._presenter.GetAccountService.GuardianshipApply(_physicalPerson.Id,
                                                                    _curGuardianship,
                                                                    _presenter.GetPhysicalPersonService,
                                                                    out applied);

            if (applied)
            {
                ShowOrHideChoosePhysicalperson(false);
                // A grid without rows yields a fresh list.
                List<PhysicalpersonGuardianship> curList = dlvGuardianship.Objects == null ?
                    new List<PhysicalpersonGuardianship>() :
                    (List<PhysicalpersonGuardianship>)dlvGuardianship.Objects;
                // A new link is appended and selected as the last row. A stored link is replaced
                // at the index of the row with the same guard_id, so its position is kept.
                if (_curGuardianship.is_new)
                {
                    curList.Add(applygGuardianship);
                    currow = curList.Count - 1;
                }
                else
                {
                    currow = curList.IndexOf(curList.Where(item => item.guard_id.Equals(_curGuardianship.guard_id)).FirstOrDefault());
                    curList.RemoveAt(currow);
                    curList.Insert(currow, applygGuardianship);
                }
                dlvGuardianship.Objects = curList;
                if (currow >= 0)
                    dlvGuardianship.SelectedIndex = currow;
            }

        }

        /// <summary>
        /// guardianship selection changed
        /// </summary>
        void dlvGuardianship_SelectedIndexChanged(object sender, EventArgs e)
        {
            OLVListItem selectedIndex = dlvGuardianship.SelectedItem;
            // Outside the add flow, _curGuardianship always becomes the selected row's object, or
            // null. Collapsing the editor discards any unsaved pick.
            _curGuardianship = selectedIndex == null ? null : (PhysicalpersonGuardianship)selectedIndex.RowObject;
            ShowOrHideChoosePhysicalperson( false );
            SetButtonsEnabled();
        }


        /// <summary>
        /// set the enabled state of the guardianship buttons
        /// </summary>
        void SetButtonsEnabled()
        {
            // Id > 0 means the viewed person is stored; until then no button is enabled.
            bool itemInserted = this._physicalPerson != null && this._physicalPerson.Id > 0;
            // Add needs the viewed person's DeathDate to be more than a year ahead, and Edit needs
            // the same of the selected link's person. A death date eight months away disables the
            // button.
            btAddGuard.Enabled = itemInserted && this._physicalPerson.DeathDate > DateTime.Now.AddYears(1);
            btEditGuard.Enabled = itemInserted && this._curGuardianship != null && this._curGuardianship.DeathDate > DateTime.Now.AddYears( 1 );
            // Drop uses the same open-period boundary that btDropGuard_Click checks.
            btDropGuard.Enabled = itemInserted && this._curGuardianship != null && this._curGuardianship.guard_event_month >= this._presenter.GetSettingService.GetLastChargeDate.AddDays(1);

            if (btAddGuard.Enabled && this._curGuardianship != null)
            {
                 List<PhysicalpersonGuardianship> enderIsGuardedList = this._presenter.GetAccountService.GuardianshipGet(
                    this._curGuardianship.Id, 
                    this._presenter.GetPhysicalPersonService, 
                    DateTime.Now, 
                    true );
            }

            this.SetToolTip();
        }


        void btbChoosePhysicalperson_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs the search directly with null event args. Setting Handled stops the
                // key from being processed further.
                miFindPhysicalPerson_Click(sender, null);
                e.Handled = true;
            }
        }


        void btbChoosePhysicalperson_ClickButton(object sender, EventArgs e)
        {
            // Blank or whitespace-only text opens the search-parameter setup instead of searching.
            if (String.IsNullOrEmpty(this.btbChoosePhysicalperson.Text.Trim()))
            {
                miPhysicalPersonSearchParameter_Click(this.miPhysicalPersonSearchParameter, new EventArgs());
            }
            else
            {
                if (btbChoosePhysicalperson.Items != null)
                {
                    if (btbChoosePhysicalperson.Items.Count > 0)
                    {
                        // Earlier results are offered again without a new search.
                        btbChoosePhysicalperson.ShowItemsToChoose(btbChoosePhysicalperson.Items);
                    }
                    else
                    {
                        // The search menu opens just under the box, right-aligned using
                        // cmsSearsch's width. For example, a 300-wide box and a 180-wide menu give
                        // x = 120 and y = box height - 1.
                        btbChoosePhysicalperson.ContextMenuStrip.Show(btbChoosePhysicalperson, new Point(btbChoosePhysicalperson.Width - cmsSearsch.Width,
                            btbChoosePhysicalperson.Height - 1));
                    }
                }
                else
                {
                    btbChoosePhysicalperson.ContextMenuStrip.Show(btbChoosePhysicalperson, new Point(btbChoosePhysicalperson.Width - cmsSearsch.Width,
                        btbChoosePhysicalperson.Height - 1));

                }
            }
        }

        void dlvGuardianship_FormatRow(object sender, FormatRowEventArgs e)
        {
            PhysicalpersonGuardianship curGuard = (PhysicalpersonGuardianship)e.Item.RowObject;
            if (curGuard == null)
                return;
            // Rows for a dead person or an ended link are drawn grey; other rows keep the default
            // colours.
            if (curGuard.DeathDate <= DateTime.Now || curGuard.guard_end_date <= DateTime.Now)
            {
                for (int i = 0; i < e.Item.SubItems.Count; i++)
                    e.Item.SubItems[i].ForeColor = System.Drawing.Color.Gray;
                return;
            }
        }

        void SetToolTip()
        {
            // Item is the person picked in the search box. With none, the icon becomes a warning
            // and the text shows a placeholder name.
            PhysicalPerson filledPhysicalPerson = (PhysicalPerson)this.btbChoosePhysicalperson.Item;
            ttIndividualData.ToolTipIcon = filledPhysicalPerson == null ?
                ToolTipIcon.Warning :
                ToolTipIcon.Info;
            // rbGuardian reads as "chosen person is guardian for viewed person", and rbCustody
            // reads the reverse. Slot {0} is the viewed person, {1} a line break and {2} the
            // chosen one. Both tooltips are empty while no person is viewed.
            ttIndividualData.SetToolTip(this.rbGuardian, this._physicalPerson == null ? String.Empty :
                String.Format("{2}{1}является опекуном для{1}{0}",
                this._physicalPerson.GetFIO(), Environment.NewLine,
                filledPhysicalPerson == null ? "[Физлицо не выбрано]" : filledPhysicalPerson.GetFIO()));
            ttIndividualData.SetToolTip(this.rbCustody, this._physicalPerson == null ? String.Empty :
                String.Format("{0}{1}является опекуном для{1}{2}",
                this._physicalPerson.GetFIO(), Environment.NewLine,
                filledPhysicalPerson == null ? "[Физлицо не выбрано]" : filledPhysicalPerson.GetFIO()));
        }

        void rbCustody_CheckedChanged(object sender, EventArgs e)
        {
            // Only a fresh pick gets a recomputed end date; stored links keep theirs.
            if (this._curGuardianship == null)
                return;
            if (!this._curGuardianship.is_new)
                return;
            // Takes the ward's birthday: the chosen person in custody mode, the viewed person
            // otherwise.
            DateTime personBirthDay = this.rbCustody.Checked ? this._curGuardianship.Birthday : this._physicalPerson.Birthday;
            // An under-18 ward's link ends on their 18th birthday. Otherwise a fixed far-future
            // date is used as the end date.
            this.dtpGuardEndDate.Value = GetYears(personBirthDay) < 18 ?
                personBirthDay.AddYears(18) : 
                DateTime.Parse("01.01.3001");
        }

        #region отображение принадлежности

        /// <summary>
        /// The grid is cleared first, so a missing person or service, or a null or empty table,
        /// leaves it empty. Otherwise each DataRow of the table becomes a grid row, and
        /// olvOwnership_FormatRow casts rows to DataRow on that basis. rbOwnAll supplies the
        /// query's flag.
        /// </summary>
        void FillOwnersips()
        {
            olvOwnership.ClearObjects();
            if (this._physicalPerson == null)
                return;

            if (this._presenter.GetAccountService == null)
                return;

            DataTable ownershipTable = this._presenter.GetAccountService.OwnershipsGet(
                this._physicalPerson.Id,
                this.rbOwnAll.Checked);

            if (ownershipTable == null)
                return;

            if (ownershipTable.Rows.Count == 0)
                return;

            olvOwnership.Objects = ownershipTable.Rows;
        }

        void OwnershipsMode_Check(object sender, EventArgs e)
        {
            // The list is queried again whenever the mode radios change.
            FillOwnersips();
        }

        void olvOwnership_FormatCell(object sender, FormatCellEventArgs e)
        {
            if ( e.Column.AspectName.Equals("ownership_begin") || e.Column.AspectName.Equals("ownership_end"))
            {
                // The far-future marker date is blanked in the begin and end columns. The test
                // matches rendered text, so it only works when dates render as day, month and year
                // separated by dots.
                if (e.SubItem.Text.Equals("01.01.3001"))
                    e.SubItem.Text = String.Empty;
            }
        }

        void olvOwnership_FormatRow(object sender, FormatRowEventArgs e)
        {
            DataRow curRow = (DataRow)e.Item.RowObject;
            if (curRow == null)
                return;
            // A row whose begin equals its end, or whose end is now or already past, is greyed
            // out. A running ownership with the far-future end date keeps normal colours.
            if ( ( (DateTime) curRow["ownership_begin"]) == ((DateTime)curRow["ownership_end"]) ||
                ((DateTime)curRow["ownership_end"]) <= DateTime.Now)
            {
                for (int i = 0; i < e.Item.SubItems.Count; i++)
                    e.Item.SubItems[i].ForeColor = System.Drawing.Color.Gray;
                return;
            }
        }

        #endregion

        #endregion
    }
}
