/*
 * Drives the editing screen for one physical person. Saving copies the form into
 * `_physicalPerson`; when the death-document controls are enabled it first stores a
 * `DocumentPeriod`, copies its PDF into the documents folder and closes the person's registrations
 * for death, and only then saves the person. A new document is removed again when a later step
 * fails. The same screen links the person to a company employee record through `_departmentJob`
 * and `_physicalPersonJob`, lists lawsuits and guardians, and runs a replica search. Most handlers
 * finish by calling `FillPhysicalPersonDetail`, which redraws the form from `_physicalPerson`.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView
{
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.BillingCenterModule;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Components.Structures;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls;
using Solvotia.Prometheus.JuristModule.Interface;
using Solvotia.Prometheus.JuristModule.Interface.Services;
using ObjectListView = BrightIdeasSoftware.ObjectListView;

public partial class PhysicalPersonView : PrometheusView, IPhysicalPersonView
{
    private void btnSave_Click(object sender, EventArgs e)
    {
        // Both checks run before any field of `_physicalPerson` is written, so returning here
        // leaves the entity exactly as it was loaded.
        if (!IsValidDetail())
        {
            return;
        }

        if (!SaveStorageAgreementDocument())
        {
            return;
        }

        _physicalPerson.Surname = tbSurName.Text.Trim();
        _physicalPerson.Name = tbName.Text.Trim();
        _physicalPerson.MiddleName = tbMiddleName.Text.Trim();
        _physicalPerson.Birthday = dtBirthday.Value;
        _physicalPerson.Birthplace = tbBirthplace.Text;
        // Spaces and the mask's underscore placeholders are removed so only typed characters are
        // stored, e.g. "45 06_" becomes "4506".
        _physicalPerson.PassportSeries = tbPassportSeries.Text.Replace(" ", "").Replace("_", "");
        _physicalPerson.PassportNumber = tbPassportNumber.Text.Replace(" ", "").Replace("_", "");
        _physicalPerson.PassportGaveDate = dtPassportGaveDate.Value;
        _physicalPerson.PassportWhoGave = tbPassportWhoGave.Text.Trim();
        // Hyphens are also removed here, e.g. "770-001" becomes "770001".
        _physicalPerson.PassportGaveCode = tbPassportGaveCode.Text.Trim().Replace(" ", "").Replace("-", "").Replace("_", "");
        _physicalPerson.DrivingLicenseSeries = tbDrivingLicenseSeries.Text.Replace(" ", "").Replace("-", "").Replace("_", "");
        _physicalPerson.DrivingLicenseNumber = tbDrivingLicenseNumber.Text.Replace(" ", "").Replace("-", "").Replace("_", "");
        _physicalPerson.DrivingLicenseEndDate = dtDrivingLicenseEndDate.Value;
        _physicalPerson.PostAddress = tbPostAddress.Text.Trim();
        _physicalPerson.Inn = tbINN.Text.Replace(" ", "").Replace("-", "").Replace("_", "");
        _physicalPerson.PensionerNumber = tbPensionerNumber.Text.Replace(" ", "").Replace("-", "").Replace("_", "");
        _physicalPerson.Note = tbNote.Text.Trim();
        _physicalPerson.StorageAgreementNote = tbStorageAgreementNote.Text.Trim();
        // A phone box that still shows only the empty mask text `EmptyCellPhoneNumber` is stored
        // as an empty string rather than as the mask.
        _physicalPerson.CellPhoneNumber = mtbCellPhoneNumber.Text.Trim() == EmptyCellPhoneNumber ? string.Empty : mtbCellPhoneNumber.Text.Trim();
        _physicalPerson.HomePhoneNumber = tbHomePhoneNumber.Text.Trim();
        _physicalPerson.WorkingPlace = tbWorkingPlace.Text;
        _physicalPerson.IsGovernment = cbIsGovernment.Checked;
        _physicalPerson.Email = tbEmail.Text;

        // This local stays a fresh instance unless the document branch below replaces it with the
        // document reloaded from the database. The failure cleanup near the end of the method
        // deletes whatever it holds.
        DocumentPeriod documentPeriod = new DocumentPeriod();
        // An enabled document type means a death document is being recorded. Its fields go into
        // the `_documentPeriod` field, while the saved copy comes back into the local
        // `documentPeriod`.
        if (cbDocumentType.Enabled)
        {
            _physicalPerson.DeathDate = dtDeathDate.Value;
            _documentPeriod.DocumentDate = dtDocumentDate.Value;
            // The closing date is set to the maximum period date, so the document stays
            // open-ended.
            _documentPeriod.DocumentDateClosed = Solvotia.Prometheus.Infrastructure.Interface.Constants.Base.DatePeriodMax;
            _documentPeriod.Editable = false;
            _documentPeriod.FilePath = tbFilePathSource.Text;
            _documentPeriod.Type = (DocumentType)cbDocumentType.SelectedItem;
            _documentPeriod.Number = tbDocumentNumber.Text;
            _documentPeriod.Name = _documentPeriod.Type.Name;
            _documentPeriod.PeriodStartDate = dtDeathDate.Value;
            _documentPeriod.PartnerName = tbPartnerName.Text;
            _documentPeriod.HeatRegion = _presenter.GetSettingService.GetHeatRegion();

            DataTable resultSaveDcoment = new DataTable();
            try
            {
                // A thrown error is shown and the method returns before the person is saved, so
                // nothing further changes.
                resultSaveDcoment = _presenter.GetDocumentService.SaveDocument(_documentPeriod);
            }
            catch (Exception ex)
            {
                ex.ShowError();
                return;
            }

            // An empty result is treated as a failed save. Otherwise the first row's "id" column
            // carries the stored document's id.
            if (resultSaveDcoment.Rows.Count == 0)
            {
                Informant.ShowCancel("Ошибка сохранения документа.", "Неустановленная ошибка!");
                return;
            }

            // The document is reloaded by id so that `GetFullFileName` builds the destination path
            // from the stored record.
            documentPeriod = _presenter.GetDocumentService.GetDocumentsById(Convert.ToInt64(resultSaveDcoment.Rows[0]["id"]));
            try
            {
                FileInfo fileInfoSource = new FileInfo(tbFilePathSource.Text);
                FileInfo fileInfoDest = new FileInfo(documentPeriod.GetFullFileName(_presenter.GetSettingService.GetFolder4Documents));

                // The file is copied only when the source and destination differ, so re-saving a
                // document whose path already points at the stored file does not copy it onto
                // itself. Copying overwrites an existing destination.
                if (fileInfoSource.FullName != fileInfoDest.FullName)
                {
                    if (!fileInfoDest.Directory.Exists)
                        fileInfoDest.Directory.Create();

                    fileInfoSource.CopyTo(fileInfoDest.FullName, true);
                }
            }
            catch (Exception ex)
            {
                // If the copy fails, a document created in this save is deleted again, so no new
                // record is left without its file. An already existing document is kept.
                if (_documentPeriod.IsNew)
                {
                    _presenter.GetDocumentService.DeleteDocument(documentPeriod, false);
                }
                ex.ShowError();
                return;
            }

            _physicalPerson.DocumentPeriodId = documentPeriod.Id;
            // An error from closing registrations is only reported. The method does not return
            // here, so the person is still saved below.
            DataTable dtAccountWithError = _presenter.GetAccountService.CloseRegistration4Death(_physicalPerson, dtDeathDate.Value, documentPeriod);
            // A result with no columns means the database function itself failed. Otherwise the
            // second column of the first row holds an error text when one occurred.
            if (dtAccountWithError.Columns.Count < 1)
            {
                MessageBoxConstant.AddAbort("регистрации", "Произошла ошибка в функции закрытия регистрации в базе данных");
            }
            else if (dtAccountWithError.Rows.Count > 0 && !string.IsNullOrEmpty(dtAccountWithError.Rows[0][1].ToString()))
            {
                MessageBoxConstant.AddAbort("регистрации", dtAccountWithError.Rows[0][1].ToString());
            }
        }
        else if (!_documentPeriod.IsNew && _documentPeriod.CreateMonth > _presenter.GetSettingService.GetLastChargeDate)
        {
            string stError = _presenter.GetDocumentService.DeleteDocument(_documentPeriod, true);
            if (stError != "")
            {
                Informant.ShowCancel(stError);
            }
            else
            {
                _physicalPerson.DeathDate = dtDeathDate.MaxDate;
                _physicalPerson.DocumentPeriodId = -1;
            }
        }

        // Success is signalled by "OK;" in the result. For a new person (Id not above 0) the rest
        // of the text is the new id, e.g. "OK;1523" gives Id 1523.
        string result = _presenter.GetPhysicalPersonService.SavePhysicalPerson(_physicalPerson);
        if (result.Contains("OK;"))
        {
            if (_physicalPerson.Id > 0)
            {
                result = "Обновлено";
            }
            else
            {
                _physicalPerson.Id = Convert.ToInt64(result.Replace("OK;", ""));
                result = "Запись добавлена.";
            }
            Informant.ShowApply(result);
        }
        else
        {
            // When the person could not be saved, a document created in this save is deleted, so
            // the death document does not outlive a failed person save.
            if (_documentPeriod.IsNew)
            {
                _presenter.GetDocumentService.DeleteDocument(documentPeriod, false);
            }
            Informant.ShowCancel(result);
        }

        SetHomePhoneNumberEditColor();
        // A panel with no found object means a new person was just added. Searching by the new id
        // brings that record into the panel; otherwise the form is simply redrawn.
        if (searchObjectPanel1.GetFinedObjectId() < 1 && _physicalPerson.Id > 0)
        {
            searchObjectPanel1.Clear();
            searchObjectPanel1.SearchObjectById(_physicalPerson.Id);
        }
        else
        {
            FillPhysicalPersonDetail();
        }
    }

    private void btnDeletePhizicalPersone_Click(object sender, EventArgs e)
    {
        // Deletion needs both a found object in the search panel and a Yes answer. An empty string
        // from the service means success.
        if (searchObjectPanel1.GetFinedObjectId() > 0
            && Informant.ShowQuestion("Подтвердите.", "Вы уверены?") == DialogResult.Yes)
        {
            string s = _presenter.GetPhysicalPersonService.DeletePhysiscalPerson(searchObjectPanel1.GetFinedObjectId());

            if (s != string.Empty)
            {
                Informant.ShowCancel(s);
            }
            else
            {
                Informant.ShowApply("Удаление произведено");
                StateEditDetail(false);

                // The previous search text is run again so the deleted person drops out of the
                // result list while the rest of the results stay.
                string curT = searchObjectPanel1.GetSearchText();
                searchObjectPanel1.Clear();
                searchObjectPanel1.SearchObjectByText(curT);
                btnAddPhyzicalPersone.Enabled = true;
                btnDeletePhizicalPersone.Enabled = false;
                StateSaveButtons(false);
            }
        }
    }

    private void FinedObjectSelectHandler(object sender, EventArgs e)
    {
        // The person is loaded by the id selected in the search panel.
        _physicalPerson = _presenter.GetPhysicalPersonService.GetPhysicalPerson(searchObjectPanel1.GetFinedObjectId());
        // `_flatLodger` and `_accountFullNumber` are kept only when they belong to the person just
        // loaded. Otherwise they are cleared, so back-navigation never targets another person's
        // account.
        if (_flatLodger == null || _physicalPerson.Id != _flatLodger.PhysicalPersonId)
        {
            _flatLodger = null;
            _accountFullNumber = null;
        }

        FillPhysicalPersonDetail();
        StateEditDetail(true);
        StateSaveButtons(true);
        tbSurName.Focus();
    }

    private void WaitngSelectFinedObjectHandler(object sender, EventArgs e)
    {
        // Waiting for a selection shows an empty person with Id 0 and locks editing and saving.
        _physicalPerson = new PhysicalPerson(0);
        FillPhysicalPersonDetail();
        StateEditDetail(false);
        StateSaveButtons(false);
    }

    #region Связь с сотрудниками компании

    private void btnEmployeeJobLoad_Click(object sender, EventArgs e)
    {
        // Each parsed row is saved on its own, and a failed row does not stop the loop. Any
        // non-empty service result counts that row as rejected.
        List<DepartmentJob> departmentJobList = DepartmentJob.ParseFileToList();
        List<string> listError = new List<string>();

        Cursor.Current = Cursors.WaitCursor;
        foreach (DepartmentJob job in departmentJobList)
        {
            string s = _presenter.GetPhysicalPersonService.SaveDepartmentjob(job);
            if (s != string.Empty)
            {
                listError.Add(s);
            }
        }

        if (listError.Count > 0)
        {
            MessageBoxConstant.ExportToFileAbort("Часть строк или все не загружены");
        }

        // Reports totals, e.g. 120 parsed rows with 3 failures give "Всего строк: 120; отброшено
        // при загрузке строк: 3.".
        labelEmployeePositionDateLoad.Text = string.Format("Файл загружен. Всего строк: {0}; отброшено при загрузке строк: {1}."
            , departmentJobList.Count.ToString()
            , listError.Count.ToString());

        Cursor.Current = Cursors.Default;
    }

    private void btnFindEmployee_Click(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;

        // The clock number becomes a filter object. The job link is reset to a new one, so the
        // form shows no previously saved declaration flags.
        _departmentJob = new DepartmentJob(tbClockNumber.Text);
        _physicalPersonJob = new PhysicalPersonJob();
        FillDepartmentJob();

        Cursor.Current = Cursors.Default;
    }

    private void FillDepartmentJob()
    {
        // Linking is allowed only for a saved person while `_departmentJob` is still the unsaved
        // filter object rather than a chosen job.
        btnSaveJobLink.Enabled = !_physicalPerson.IsNew && _departmentJob.IsNew;
        btnFindEmployee.Enabled = !_physicalPerson.IsNew && _departmentJob.IsNew;

        tbClockNumber.Text = _departmentJob.ClockNumber;

        List<DepartmentJob> testJob = _presenter.GetPhysicalPersonService.GetDepartmentJobByFilter(_departmentJob);
        cbDepartmentJob.Items.Clear();
        cbDepartmentJob.Items.AddRange(testJob.ToArray());
        if (cbDepartmentJob.Items.Count == 1)
        {
            // With exactly one match the item is selected automatically. Moving from -1 after the
            // clear to 0 raises `SelectedIndexChanged`, which puts that match into
            // `_departmentJob`.
            cbDepartmentJob.SelectedIndex = 0;
        }

        if (!_physicalPersonJob.IsNew)
        {
            labelJobVersion.Text = @"Сохранен " + _physicalPersonJob.Version.ToShortDateString();  
        }
        else
        {
            labelJobVersion.Text = "";
        }

        cbDeclarationFromWages.Checked = _physicalPersonJob.DeclarationFromWages;
        cbDeclarationWritOfExecution.Checked = _physicalPersonJob.DeclarationWritOfExecution;
    }

    /// <summary>
    /// Besides checking, this method copies the declaration controls into `_physicalPersonJob`, and
    /// `btnSaveJobLink_Click` relies on that before saving.
    /// </summary>
    private bool Validation()
    {
        List<string> lsValid = new List<string>();
        // A `_departmentJob` that is still new means no job was picked from the combo.
        if (_departmentJob.IsNew)
        {
            lsValid.Add(string.Format("Поле {0} должно быть выбрано", cbDepartmentJob.Text));
        }

        if (lsValid.Count > 0)
        {
            MessageBoxConstant.ValidationAbort("", lsValid);
            return false;
        }

        _physicalPersonJob.DeclarationWritten = dtDeclarationWritten.Value;
        _physicalPersonJob.DeclarationStart = dtDeclarationStart.Value;
        _physicalPersonJob.DeclarationEnd = dtDeclarationEnd.Value;
        _physicalPersonJob.DeclarationAmount = numDeclarationAmount.Value;
        // The decimal is truncated to an int, e.g. 12.7 becomes 12.
        _physicalPersonJob.DeclarationPercent = (int)numDeclarationPercent.Value;
        _physicalPersonJob.PhysicalPerson = _physicalPerson;
        _physicalPersonJob.DepartmentJob = _departmentJob;
        _physicalPersonJob.DeclarationFromWages = cbDeclarationFromWages.Checked;
        _physicalPersonJob.DeclarationWritOfExecution = cbDeclarationWritOfExecution.Checked;

        return true;
    }

    private void btnSaveJobLink_Click(object sender, EventArgs e)
    {
        if (Validation())
        {
            try
            {
                // An empty string means the link was saved. Both a returned message and a thrown
                // error are shown as an abort.
                string retValue = _presenter.GetPhysicalPersonService.SavePhysicalPersonJob(_physicalPersonJob);
                if (retValue != string.Empty)
                {
                    MessageBoxConstant.AddAbort("привязки физ.лица к сотруднику компании ", retValue);
                }
                else
                {
                    MessageBoxConstant.AddCompleted("привязки физ.лица к сотруднику компании ");
                }
            }
            catch (Exception ex)
            {
                MessageBoxConstant.AddAbort("привязки физ.лица к сотруднику компании", ex.Message);
            }
        }
    }

    private void cbDepartmentJob_SelectedIndexChanged(object sender, EventArgs e)
    {
        // With no selection, a fresh `DepartmentJob` replaces the previous choice, so an earlier
        // pick is not saved by accident.
        if (cbDepartmentJob.SelectedIndex < 0)
        {
            _departmentJob = new DepartmentJob();
        }
        else
        {
            _departmentJob = (DepartmentJob)cbDepartmentJob.SelectedItem;
        }
    }

    private void btnDeleteJobLink_Click(object sender, EventArgs e)
    {
        if (MessageBoxConstant.DeleteConfirm("связь между лс и сотрудником"))
        {
            // After a successful delete, the whole detail is redrawn from `_physicalPerson`.
            string retValue = _presenter.GetPhysicalPersonService.DeletePhysicalPersonJob(_physicalPersonJob);
            if (retValue == string.Empty)
            {
                MessageBoxConstant.DeleteCompleted("связи между лс и сотрудником");
                FillPhysicalPersonDetail();
            }
            else
            {
                MessageBoxConstant.DeleteAbort("связи между лс и сотрудником", retValue);
            }
        }
    }

    private void rbDeclarationAmount_CheckedChanged(object sender, EventArgs e)
    {
        // Exactly one of amount or percent can be edited at a time.
        numDeclarationAmount.Enabled = rbDeclarationAmount.Checked;
        numDeclarationPercent.Enabled = !rbDeclarationAmount.Checked;
    }

    private void tbClockNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Character 13 is Enter, which runs the employee search the same way as the button.
        if (e.KeyChar == 13)
        {
            btnFindEmployee_Click(null, new EventArgs());
        }
    }
    #endregion

    private void btnOpenUserManual1с_Click(object sender, EventArgs e)
    {
        UserManual.OpenUserManual(UserManual.ManualNameForPhysicalPersonView1С);
    }

    private void btnFileLoad_Click(object sender, EventArgs e)
    {
        // Only the path is put into `tbFilePathSource`. The file is copied into the documents
        // folder later, during `btnSave_Click`.
        OpenFileDialog openFileDialog1 = new OpenFileDialog()
        {
            Filter = @"files (*.pdf)|*.PDF",
            InitialDirectory = _presenter.GetSettingService.GetFolder4Documents
        };

        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            FileInfo fileInfoSource = new FileInfo(openFileDialog1.FileName);
            tbFilePathSource.Text = fileInfoSource.FullName;
        }
    }

    private void btnFileView_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(tbFilePathSource.Text))
        {
            Informant.ShowInformation("К этому документу файл не прикреплен");
            return;
        }

        FileInfo fileInfo = new FileInfo(tbFilePathSource.Text);
        try
        {
            // The file is opened with the program associated with its type, and any failure is
            // shown to the user.
            System.Diagnostics.Process.Start(fileInfo.FullName);
        }
        catch (Exception ex)
        {
            ex.ShowError();
        }
    }

    private void btnDeleteDocument_Click(object sender, EventArgs e)
    {
        // An unsaved document needs no database work: the death date is reset to the maximum. The
        // handler is called explicitly so it still runs when the value was already at the maximum
        // and no change event fires.
        if (_documentPeriod.IsNew)
        {
            dtDeathDate.Value = dtDeathDate.MaxDate;
            dtDeathDate_ValueChanged(dtDeathDate, null);
        }
        else if (_documentPeriod.CreateMonth > _presenter.GetSettingService.GetLastChargeDate)
        {
            string stError = _presenter.GetDocumentService.DeleteDocument(_documentPeriod, true);
            if (stError != "")
            {
                Informant.ShowWarning(stError);
            }
            else
            {
                // After deletion the state is cleared and the person is saved at once through
                // `btnSave_Click`, so the removed document link is persisted immediately.
                _documentPeriod = new DocumentPeriod();
                dtDeathDate.Value = dtDeathDate.MaxDate;
                dtDeathDate_ValueChanged(dtDeathDate, null);

                _physicalPerson.DeathDate = dtDeathDate.Value;
                _physicalPerson.DocumentPeriodId = -1;
                btnSave_Click(btnSave, null);
            }
        }
    }

    private void control_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            // Enter moves forward through the tab-stop controls inside `gbBasic`, including nested
            // ones, without wrapping. When no next control exists, focus goes to the save button.
            if (!gbBasic.SelectNextControl((Control)sender, true, true, true, false))
            {
                btnSave.Select();
                btnSave.Focus();
            }
        }
    }

    private void dlvWSuits_FormatCell(object sender, FormatCellEventArgs e)
    {
        // Only the three balance columns get a colour, which the suit service picks from that
        // column's own value.
        if (e.ColumnIndex == suit_debt_balance.Index || e.ColumnIndex == suit_duty_balance.Index || e.ColumnIndex == suit_penalty_balance.Index)
        {
            WSuit objSuit = (WSuit)e.Model;
            if (objSuit == null)
            {
                return;
            }

            e.SubItem.ForeColor = _presenter.GetSuittService.GetForeColor(
                e.ColumnIndex == suit_debt_balance.Index ? objSuit.suit_debt_balance
                : e.ColumnIndex == suit_duty_balance.Index ? objSuit.suit_duty_balance
                : objSuit.suit_penalty_balance);

        }

        string text = e.SubItem.Text;
        text = text.Trim();
        // Cells showing these default-date texts or a zero amount "0,00" are displayed blank.
        if (text == "01.01.0001" || text == "01.01.1982" || text == "01.01.1900" || text == "0,00")
        {
            e.SubItem.Text = "";
        }

        // The period-end cell of the first row is highlighted.
        if (e.ColumnIndex == suit_period_end.Index && e.RowIndex == 0)
        {
            e.SubItem.BackColor = System.Drawing.Color.Navy;
            e.SubItem.ForeColor = System.Drawing.Color.Yellow;
        }
    }

    private void dlvWSuits_FormatRow(object sender, FormatRowEventArgs e)
    {
        WSuit objSuit = (WSuit)e.Item.RowObject;
        if (objSuit == null)
        {
            return;
        }

        // The row background depends only on `suit_is_old`.
        e.Item.BackColor = _presenter.GetSuittService.GetBackgroundColor(objSuit.suit_is_old);
    }

    private void FillSuits()
    {
        // Both the model list and the items are cleared first, so each early return leaves an
        // empty grid.
        dlvWSuits.ClearObjects();
        dlvWSuits.Items.Clear();

        if (_physicalPerson == null)
        {
            return;
        }
        IEnumerable<WSuit> lst = _presenter.GetSuittService.GetSuitsByPhysicalpersonId(_physicalPerson.Id);
        if (lst == null)
        {
            return;
        }
        dlvWSuits.Objects = lst.ToList();
    }

    protected override void HideView()
    {
        searchObjectPanel1.Clear();
        lvRegistrations.Items.Clear();
        StateEditDetail(false);
        StateSaveButtons(false);

        // The view is reset to a placeholder person with Id -1 before the base class hides it.
        _physicalPerson = new PhysicalPerson(-1);
        FillPhysicalPersonDetail();
        btnAddPhyzicalPersone.Enabled = false;
        btnDeletePhizicalPersone.Enabled = false;

        btnToBackView.Enabled = false;
        btHide.Enabled = true;

        base.HideView();
    }

    private void btHide_Click(object sender, EventArgs e)
    {
        HideView();
    }

    private void btnToBackView_Click(object sender, EventArgs e)
    {
        // Navigation uses `_accountFullNumber`, which `HideView` does not clear.
        _presenter.GoToBackView(_accountFullNumber);
        HideView();
    }

    private void lvRegistrations_DoubleClick(object sender, EventArgs e)
    {
        if (lvRegistrations.SelectedItems.Count > 0)
        {
            // Each row's `Tag` holds its `FlatLodger`. The editor opens the first account number
            // listed for that lodger.
            FlatLodger flatLodger = (FlatLodger)lvRegistrations.SelectedItems[0].Tag;
            AccountFullNumber accountFullNumber = _presenter.GetAcccounPickerService.GetAccountFullNumberByFullNumber(flatLodger.ListAccountFullNumber[0].FullNumber);
            _presenter.GoToAccountEditor(accountFullNumber);
        }
    }

    /// <summary>
    /// Список опекунов или представителей по 124-ФЗ за ФЛ
    /// </summary>
    private void FillGuardians()
    {
        // The grid is cleared before the checks, so a missing person or service leaves it empty.
        dlvGuardianship.ClearObjects();
        if (_physicalPerson == null)
        {
            return;
        }
        if (_presenter.GetPhysicalPersonService == null)
        {
            return;
        }
        if (_presenter.GetAccountService == null)
        {
            return;
        }

        ShowOrHideChoosePhysicalperson(false);
        SetButtonsEnabled();
        // Guardians are read through the account service, which receives the person service to
        // use.
        List<PhysicalpersonGuardianship> lst = _presenter.GetAccountService.GuardianshipGet(_physicalPerson.Id, _presenter.GetPhysicalPersonService);
        if (lst == null)
        {
            return;
        }
        dlvGuardianship.Objects = lst.ToList();
    }

    /// <summary>
    /// Поиск физического лица из реестра ФОИВ
    /// </summary>
    private void miFindPhysicalPerson_Click(object sender, EventArgs e)
    {
        // Blank input is ignored without a message.
        if (btbChoosePhysicalperson.Text.Trim().Length == 0)
        {
            return;
        }

        // доставляем список
        List<ReplicaPhysicalperson> lst = SearchPhysicalpersons(_searchParameter.GetConditionStr(btbChoosePhysicalperson.Text));
        if (lst == null || lst.Count() == 0)
        {
            Informant.ShowWarning("Ничего не найдено!");
            return;
        }

        // A single match is selected directly. The selection handler is then invoked by hand with
        // index 0, since assigning `Item` alone is not relied on to raise it.
        if (lst.Count() == 1)
        {
            // сразу выбираем, т.к. должен бать только 1-н вариант или не один
            btbChoosePhysicalperson.Item = lst.ToArray()[0];
            btbChoosePhysicalperson_ItemSelected(btbChoosePhysicalperson,
                new ItemSelectedEventArgs { Index = 0, Item = btbChoosePhysicalperson.Item });
        }
        else
        {
            // Several matches are offered in the box's chooser list.
            btbChoosePhysicalperson.ShowItemsToChoose(lst.Cast<object>().ToList());
        }
    }

    /// <summary>
    /// Условие поиска
    /// </summary>
    private void miPhysicalPersonSearchParameter_Click(object sender, EventArgs e)
    {
        _searchMenu _searchMenu = new _searchMenu
        {
            SearchParameter = _searchParameter
        };

        _searchMenu.ShowDialog(this);
        // The chosen parameters are taken over only when the dialog closes with OK.
        if (_searchMenu.DialogResult == DialogResult.OK)
        {
            _searchParameter = _searchMenu.SearchParameter;
        }

        _searchMenu = null;
    }
}
}
