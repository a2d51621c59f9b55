/*
 * Imports a DBF file of paid social payments, lets the operator link each row to an account, and
 * then saves the linked rows as one payment register. Loading checks the file name and takes the
 * payment month from it. ExportFile then stores every row through the social payment service and
 * lists it, colouring linked rows White and unlinked rows Pink. The linking handlers and the save
 * check change those colours, so the colour of each row is the state that btnNextError_Click,
 * btnSavePayments_Click and DisplayStatusRows read. SavePayments uses _fileDate from the last
 * load, and a second tab lists earlier imports, filtered by heat region and year, for deletion or
 * comparison.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialPaymentView
{
  [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
  public partial class ExchangeSocialPaymentView :
    PrometheusView,
    IExchangeSocialPaymentView
  {
    /// <summary>
    /// Month parsed from the loaded file name, set to day 1, or DateTime.MinValue when it cannot be
    /// read. It is passed to every inserted record and becomes the payment date in SavePayments,
    /// and it keeps its value until the next load.
    /// </summary>
    private DateTime _fileDate = DateTime.MinValue;
    /// <summary>
    /// Region filter for the imported-files list. It starts as the settings region and is replaced
    /// by the combo choice; null shows nothing, and a region whose Id is -1 lets every region
    /// through.
    /// </summary>
    private Infrastructure.Interface.BusinessEntities.Common.HeatRegion _currentSettingHeatRegion;
    /// <summary>
    /// Counters rebuilt from row colours by DisplayStatusRows and used only for its label.
    /// </summary>
    private int _countWhite;
    private int _countPink;
    /// <summary>
    /// Service objects fetched by fixed ids in OnLoad; they stay null until then and are read by
    /// the save check and SavePayments.
    /// </summary>
    private Service _service1;
    private Service _service2;
    private Service _service29;
    private Service _service52;
    private ExchangeSocialPaymentViewPresenter _presenter;
    /// <summary>
    /// Row layout: sub-item 0 is the account number, 1 the full name, 2 to 4 the heating, hot water
    /// and total amounts, 5 the linked account id ("0" when unlinked) and 6 the id of the stored
    /// import record.
    /// </summary>
    private readonly int _accountIndex = 5;
    /// <summary>
    /// Index of the stored import record id, which every relink call sends back to
    /// UpdateObtainSubsidyPayment.
    /// </summary>
    private readonly int _obtainIndex = 6;

    /// <summary>
    /// The presenter is not created here; it arrives through the Presenter setter, which must
    /// happen before OnLoad uses it.
    /// </summary>
    public ExchangeSocialPaymentView()
    {
      InitializeComponent();      
    }

    ///<summary>
    /// Заполнение данными при начальной загрузке
    ///</summary>
    ///<param name="e"></param>
    protected override void OnLoad(System.EventArgs e)
    {
      // Runs before any control setup, so _presenter must already be injected.
      _presenter.OnViewReady();
      base.OnLoad(e);

      ViewTitle = labelTitle.Text;
      Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtReportMonth);
      // The report month shows the minimum period until a file name yields a real month.
      dtReportMonth.Value = Infrastructure.Interface.Constants.Base.DatePeriodMin;
      accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
      // Both picker events only move focus to the matching link or unlink button for the selected
      // row.
      accountPicker1.AccountFullNumberSelected += AccountIdSelectedHandler;
      accountPicker1.AddressChanged += AddressChangedHandler;

      labelLoaded.Text = "";
      labelSavedTransaction.Text = "";

      // At this point _currentSettingHeatRegion is still null, so the list stays empty. The region
      // assignment below refills it through cbHeatRegion_SelectedIndexChanged when the settings
      // region matches a combo item.
      FillObtatinSubsideFiles();     
      StateLoad();

      // The candidate combo is enabled only when an unlinked row is selected.
      cbAccountFined.Enabled = false;
      rbCurrentYear.Checked = true;

      _currentSettingHeatRegion = _presenter.GetSettingService.GetHeatRegion();
      // The union entry goes first, ahead of the real regions.
      cbHeatRegion.Items.Add(HeatRegion.GetUnionHeatRegion());
      cbHeatRegion.Items.AddRange(_presenter.GetSettingService.GetHeatRegionList().ToArray());      
      cbHeatRegion.SelectedItem = _currentSettingHeatRegion;

      // These four must be loaded before any save, because btnSavePayments_Click and SavePayments
      // read their Ids.
      _service1 = _presenter.GetServicesService.GetServiceByServiceId(1);
      _service2 = _presenter.GetServicesService.GetServiceByServiceId(2);
      _service29 = _presenter.GetServicesService.GetServiceByServiceId(29);
      _service52 = _presenter.GetServicesService.GetServiceByServiceId(52);
    }

    ///<summary>
    /// Обработка событий из всех компонентов
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    public void AccountIdSelectedHandler(object sender, EventArgs e)
    {
      // Moves focus after the picker resolves an account. For a White (linked) row the unlink
      // button gets focus; for any other colour the link button does. Any exception is reported as
      // "account not found".
      try
      {
        if (lvPPayments.SelectedItems != null &&
            lvPPayments.SelectedItems.Count == 1)
        {
          if (lvPPayments.SelectedItems[0].BackColor == Color.White)
          {
            btnBondLchetWithAccountDelete.Focus();
          }
          else
          {
            btnBondLchetWithAccount.Focus();
          }
        }
      }
      catch
      {
        Informant.ShowWarning("Лицевой счет не найден.");
      }
    }

    ///<summary>
    /// Обработка событий из всех компонентов
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    public void AddressChangedHandler(object sender, EventArgs e)
    {
      // Same focus rule as AccountIdSelectedHandler, applied when the picker's address changes,
      // but without the exception guard.
      if (lvPPayments.SelectedItems != null &&
            lvPPayments.SelectedItems.Count == 1)
      {
        if (lvPPayments.SelectedItems[0].BackColor == Color.White)
        {
          btnBondLchetWithAccountDelete.Focus();
        }
        else
        {
          btnBondLchetWithAccount.Focus();
        }
      }
    }    

    #region Вызов файла загрузки, его загрузка

    ///<summary>
    /// Выбор файла загрузки
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    private void btnLoadNSocPaymentFile_Click(object sender, EventArgs e)
    {
      // Load flow: check the name and month, refuse months already charged, import through
      // ExportFile, then refresh the imported-files tab.
      if (ofdSocPaymentWays.ShowDialog() == DialogResult.OK)
      {
        // The grid is cleared before validation, so a rejected file leaves an empty grid.
        lvPPayments.Items.Clear();
        var fileinfo = new FileInfo(ofdSocPaymentWays.FileName);

        string fileError = string.Empty;

        // The prefix check ignores case because the name is upper-cased first.
        if (fileinfo.Name.ToUpper().Substring(0, 3) != "SZP")
        {
          fileError = "Неверное имя файла.";
        }

        int importYear = 0;
        int importMonth = 0;
        // Month and year are counted from the end of the name, including the extension. For
        // "SZP035012008.DBF" (length 16), Substring(8,4) is "2008" and Substring(6,2) is "01",
        // which gives 1 January 2008. A failed parse leaves 0.
        if (fileinfo.Name.Length >= 10)
        {
          int.TryParse(fileinfo.Name.Substring(fileinfo.Name.Length - 8, 4), out importYear);
          int.TryParse(fileinfo.Name.Substring(fileinfo.Name.Length - 10, 2), out importMonth);
        }
        // The year must be above 2000 and the month between 1 and 12; otherwise the date becomes
        // MinValue.
        _fileDate = importYear > 2000 && importMonth > 0 && importMonth <= 12 ? new DateTime(importYear, importMonth, 1) : DateTime.MinValue;
        // An out-of-range date resets the month and replaces any name error with the date error
        // text.
        if (_fileDate < Infrastructure.Interface.Constants.Base.DatePeriodMin || _fileDate > Infrastructure.Interface.Constants.Base.DatePeriodMax)
        {
          _fileDate = DateTime.MinValue;
          fileError = "Не удается получить дату оплаченых соцвыплат: из названия файла.";
        }        

        // A month no later than the last charge date stops the load before any row is read. A
        // bad name is left to the name warning below.
        if (string.IsNullOrEmpty(fileError) && _fileDate <= _presenter.GetSettingService.GetLastChargeDate)
        {
          Informant.ShowWarning("Дата назначеных соцвыплат должна быть больше даты последнего начисления",
                                "Внимание!");
          return;
        }

        // Any error shows the naming template and returns the controls to the initial locked
        // state.
        if (!(String.IsNullOrEmpty(fileError)))
        {
          Informant.ShowWarning(
            String.Format("{1}{0}{0}{2}{0}{3}{0}{4}",
              "\r\n",
              fileError,
              "Название файла должно быть построено по", "шаблону \"SZP код УК месяц год.DBF\" и без пробелов",
              "Например: \"SZP035012008.DBF\"")
            );
          dtReportMonth.Value = Infrastructure.Interface.Constants.Base.DatePeriodMin;
          tbPFileName.Text = "";
          StateLoad();
        }
        else
        {
          // Success path: the row buttons are locked during the import. Auto-linking is enabled
          // only if ExportFile returns true, and then the first unlinked row is selected.
          tbPFileName.Text = ofdSocPaymentWays.FileName;
          dtReportMonth.Value = _fileDate;
          StatePanelPaymentOperate();
          Cursor.Current = Cursors.WaitCursor;
          if (ExportFile(tbPFileName.Text))
          {
            StatePanelDetailSave();
            // The sender and args are dummies, which is fine because btnNextError_Click reads
            // neither.
            btnNextError_Click(new object(), null);
          }
          Cursor.Current = Cursors.Default;
          // The imported-files list is refreshed because the import has already stored records,
          // even when ExportFile returned false.
          FillObtatinSubsideFiles();
        }
      }
    }    

    #endregion

    #region Обработка событий с элементов

    ///<summary>
    /// Обновить ФИО в карточке абонента  информацией, которая была получена
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    private void btnFioUpdate_Click(object sender, EventArgs e)
    {
      // Works on the first selected row, and only when it is linked (account id not "0"). The full
      // name is split by regexes into first word, second word and the rest: "Ivanov Ivan
      // Ivanovich" gives "Ivanov", "Ivan" and "Ivanovich". Success is reported only when the
      // service returns the account's own person id; any other result gives no message.
      if (lvPPayments.SelectedItems.Count > 0)
      {
        ListViewItem item = lvPPayments.SelectedItems[0];
        if (item.SubItems[_accountIndex].Text != "0")
        {
          var account = _presenter.GetAccountService.GetAccountById(Convert.ToInt64(item.SubItems[_accountIndex].Text));
          string fimaly = Regex.Match(item.SubItems[1].Text, @"\w+").Value;
          string name = Regex.Match(item.SubItems[1].Text, @"(?<=(\w+?)\s)\w+").Value;
          string otchestvo = Regex.Match(item.SubItems[1].Text, @"(?<=((\w+)\s){2}).*").Value;

          long pId = _presenter.GetPhysicalPersonService.UpdatePhysicalPerson_FullName(account.PhysicalPersonId,
                                                                                      fimaly, name, otchestvo);
          if (pId == account.PhysicalPersonId)
          {
            Informant.ShowApply("ФИО у абонента обновлено");
            btnNextError.Focus();
          }
        }
        else
        {
          Informant.ShowWarning("У данного абонента нет соответствия в нашей БД");
        }
      }
    }
    ///<summary>
    /// Перейти к следующей бракованной строке
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    private void btnNextError_Click(object sender, EventArgs e)
    {
      // Scans from the top each time, so it finds the first Pink or Red row rather than the next
      // one after the current row. When none is left, saving is enabled and gets focus.
      foreach (ListViewItem item in lvPPayments.Items)
      {
        if (item.BackColor == Color.Pink || item.BackColor == Color.Red)
        {
          item.Selected = true;
          lvPPayments.Focus();
          lvPPayments.EnsureVisible(item.Index);
          return;
        }
      }
      StateSaveValid(true);
      btnSavePayments.Focus();
    }   


    ///<summary>
    /// Сохранить транзакции в базу данных
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    private void btnSavePayments_Click(object sender, EventArgs e)
    {
      // First gate: any Pink or Red row blocks the save and disables the Save button.
      foreach (ListViewItem item in lvPPayments.Items)
      {
        if (item.BackColor == Color.Pink || item.BackColor == Color.Red)
        {
          Informant.ShowInformation("Еще есть несвязанные лицевые");
          StateSaveValid(false);
          btnNextError.Focus();          
          return;
        }
      }

      //проверка несвязанности услуг лицевого счета
      string errorMessages = "";
      // Second gate: each row's heating amount (sub-item 2) needs service 1 on the account, and
      // its hot water amount (sub-item 3) needs one of services 2, 29 or 52. A passing row is
      // reset to White and a failing one turns Red. If the heating text does not parse, the row
      // keeps its colour and hot water is not checked.
      foreach (ListViewItem item in lvPPayments.Items)
      {
        var accountId = Convert.ToInt64(item.SubItems[_accountIndex].Text);
        var servicePeriods = _presenter.GetAccountService.GetAccountServiceDetails(accountId, 0).ToList();
        decimal sum;
        if (decimal.TryParse(item.SubItems[2].Text, out sum)) //отопление
        {
          item.BackColor = Color.White;
          //если больше нуля перечислено за отопление, но вместо этого у абонента услуги подогрева
          if (sum > 0)
          {
            if (servicePeriods.Find(sp => sp.Service.Id == _service1.Id) == null)
            {
              item.BackColor = Color.Red;
              errorMessages += string.Format("связанный короткий лс {1}, услуга отопление{0}", "\r\n", accountId);
              // Skips the hot water check, so a row adds at most one message.
              continue;
            }
          }
          if (decimal.TryParse(item.SubItems[3].Text, out sum) && sum > 0) //гвс+одн+подогрев
          {
            if (servicePeriods.Find(sp => (sp.Service.Id == _service2.Id || sp.Service.Id == _service29.Id || sp.Service.Id == _service52.Id)) == null)
            {
              item.BackColor = Color.Red;
              errorMessages += string.Format("связанный короткий лс {1}, услуга подогрев{0}", "\r\n", accountId);
            }
          }
        }
      }

      // Red rows left here make the first gate fail on the next attempt until they are relinked.
      if (!string.IsNullOrEmpty(errorMessages))
      {
        Informant.ShowInformation(
          string.Format("В загруженном файле есть ненулевые перечисления по несуществующей для абонента услуге.{0}{0}{1}", "\r\n", errorMessages)
        );
        return;
      }

      SavePayments();
    }

    ///<summary>
    /// Информация о состоянии загруженной строки по выборантой строке
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    private void lvPPayments_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Fills the detail boxes from the selected row and positions the picker. Auto-show is off
      // while the picker is set from code and is restored in finally. Each time the selection
      // moves, the event can also fire with no row selected, which takes the empty branch and
      // locks the row controls.
      if (lvPPayments.SelectedItems.Count > 0)
      {
        try
        {
          ListViewItem item = lvPPayments.SelectedItems[0];
          tbSubsidyLchet.Text = item.SubItems[0].Text;
          tbSubsidyFio.Text = item.SubItems[1].Text;          
          accountPicker1.IsAccountListAutoShow = false;
          cbAccountFined.Items.Clear();
          // A linked row is shown by its stored account id; any other row is first tried by its
          // full number from the file.
          if (item.BackColor == Color.White)
          {
            cbAccountFined.Enabled = false;
            accountPicker1.SetByAccountId = Convert.ToInt64(item.SubItems[_accountIndex].Text);
          }
          else
          {
            cbAccountFined.Enabled = true;
            accountPicker1.SetByFullNumberId = tbSubsidyLchet.Text;
            // If no account is found, the picker is tried by imported number. Candidates are also
            // searched by import record id and the settings region; a single candidate is selected
            // automatically, which pushes it into the picker through
            // cbAccountFined_SelectedIndexChanged.
            if (accountPicker1.AccountFullNumber.AccountId < 1)
            {
              accountPicker1.SetByImportedNumber = tbSubsidyLchet.Text;
              cbAccountFined.Items.AddRange(_presenter.GetSocialPaymentService.SearchAccount4Obtainsubsidy(Convert.ToInt64(lvPPayments.SelectedItems[0].SubItems[_obtainIndex].Text), _presenter.GetSettingService.GetHeatRegion()).ToArray());
              if (cbAccountFined.Items.Count == 1)
              {
                cbAccountFined.SelectedIndex = 0;
              }
            }
            accountPicker1.SetAccountIdFocus();
          }
        }
        catch (Exception ex)
        {
          Informant.ShowError(ex);
        }
        finally
        {
          accountPicker1.IsAccountListAutoShow = true;
          // Row controls are enabled even when an exception was shown.
          StateRowSelected();
        }
      }
      else
      {
        tbSubsidyLchet.Text = String.Empty;
        tbSubsidyFio.Text = String.Empty;
        accountPicker1.SelectDefaultAddress();
        StateRowLoad();
      }
    }
    
    ///<summary>
    /// Автоматически связать по лицевому и фио
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    private void btnAutoRelation_Click(object sender, EventArgs e)
    {
      // Only Pink rows are tried; Red rows from the service check are left for manual linking. The
      // file number is passed as both number arguments, with false as the last flag, whereas
      // ExportFile's lookup passes an empty second number and true.
      Cursor.Current = Cursors.WaitCursor;
      int count = 0;
      foreach (ListViewItem item in lvPPayments.Items)
      {
        if (item.BackColor == Color.Pink)
        {
          var obtainAccountNumber = item.SubItems[0].Text;
          string fimaly = Regex.Match(item.SubItems[1].Text, @"\w+").Value;
          string name = Regex.Match(item.SubItems[1].Text, @"(?<=(\w+?)\s)\w+").Value;
          string otchestvo = Regex.Match(item.SubItems[1].Text, @"(?<=((\w+)\s){2}).*").Value;

          var accountNumber = _presenter.GetAccountNumberService.GetAccountFullNumber_ByObtainNumberAndFio(obtainAccountNumber, obtainAccountNumber, fimaly, name, otchestvo, false);

          // A match updates the cell, colour and Tag and stores the link on the server, so it
          // persists beyond this grid.
          if (accountNumber.AccountId > 0)
          {
            count++;
            item.SubItems[_accountIndex].Text = accountNumber.AccountId.ToString();
            item.BackColor = Color.White;
            item.Tag = accountNumber;
            _presenter.GetSocialPaymentService.UpdateObtainSubsidyPayment(Convert.ToInt64(item.SubItems[_obtainIndex].Text), accountNumber.AccountId );
          }
        }
      }
      DisplayStatusRows();
      Cursor.Current = Cursors.Default;
      Informant.ShowInformation(string.Format("Автоматически связано {0} лицевых", count));
    }

    ///<summary>
    /// Связать файлыдля обработки с лицевым счетом
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    private void btnBondLchetWithAccountDelete_Click(object sender, EventArgs e)
    {
      // Acts on the first selected row; the button is enabled by StateRowSelected, once a row is
      // selected. The link is cleared locally and on the server (account 0), and an empty
      // AccountFullNumber replaces the Tag.
      lvPPayments.SelectedItems[0].SubItems[_accountIndex].Text = "0";
      lvPPayments.SelectedItems[0].Tag = new AccountFullNumber();
      _presenter.GetSocialPaymentService.UpdateObtainSubsidyPayment(Convert.ToInt64(lvPPayments.SelectedItems[0].SubItems[_obtainIndex].Text), 0);
     
      StateErrorRowBondeDeleted();
      lvPPayments.SelectedItems[0].BackColor = Color.Pink;
      DisplayStatusRows();
      // Saving is disabled again because the grid now has an unlinked row.
      StateSaveValid(false);      
    }

    ///<summary>
    /// Связать файл для обработки с лицевым счетом
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    private void btnBondLchetWithAccount_Click(object sender, EventArgs e)
    {
      // Needs both a selected row and a resolved picker account with an id above 0; otherwise
      // nothing happens.
      if (lvPPayments.SelectedItems.Count > 0 &&
          accountPicker1.AccountFullNumber.AccountId > 0)
      {
        lvPPayments.SelectedItems[0].SubItems[_accountIndex].Text = accountPicker1.AccountFullNumber.AccountId.ToString();
        lvPPayments.SelectedItems[0].BackColor = Color.White;
        lvPPayments.SelectedItems[0].Tag = accountPicker1.AccountFullNumber;
        _presenter.GetSocialPaymentService.UpdateObtainSubsidyPayment(Convert.ToInt64(lvPPayments.SelectedItems[0].SubItems[_obtainIndex].Text), accountPicker1.AccountFullNumber.AccountId);
        DisplayStatusRows();
        StateErrorRowBonded();
        btnNextError.Focus();
      }
    }  

    ///<summary>
    /// Отобразить текущее состояние обработки файла загрузки
    ///</summary>
    private void DisplayStatusRows()
    {
      // White counts as linked, and Pink or Red as unlinked. With 10 rows (7 White, 2 Pink, 1 Red)
      // the label reads "Всего: 10; Связанно: 7, Несвязанно: 3".
      _countWhite = _countPink = 0;
      foreach (ListViewItem item in lvPPayments.Items)
      {
        _countWhite += item.BackColor == Color.White ? 1 : 0;
        _countPink += item.BackColor == Color.Pink || item.BackColor == Color.Red ? 1 : 0;
      }
      labelRelationCount.Text = string.Format("Лицевые счета. Всего: {0}; Связанно: {1}, Несвязанно: {2}", lvPPayments.Items.Count, _countWhite, _countPink);
    }

    #endregion

    #region Методы управления состоянием интерфейса

    ///<summary>
    /// Первоначальное состояние
    ///</summary>
    private void StateLoad()
    {      
      // Initial state: Save and auto-link are off, and all row buttons and the picker are
      // disabled.
      StatePanelDetailLock();
    }

    ///<summary>
    /// Панель состороний с тем, чтобы блокировать пользователя от повторной загрузки
    ///</summary>
    private void StatePanelPaymentOperate()
    {
      // Used while an import runs: Save and the row controls are disabled, and auto-link keeps its
      // current state.
      btnSavePayments.Enabled = false;
      StateRowLoad();
    }

    ///<summary>
    /// Строка "Состояния" не активна
    ///</summary>
    private void StatePanelDetailLock()
    {
      btnSavePayments.Enabled = false;
      btnAutoRelation.Enabled = false;      
      StateRowLoad();
    }

    ///<summary>
    /// Строка "Состояния"  активна
    ///</summary>
    private void StatePanelDetailSave()
    {
      // After a successful import only auto-link is enabled; Save waits for btnNextError_Click to
      // find no bad rows.
      btnSavePayments.Enabled = false;      
      StateRowLoad();
      btnAutoRelation.Enabled = true;
    }

    ///<summary>
    /// Состояния каждой строки при удлении связи с лицевым счетом  
    ///</summary>
    private void StateErrorRowBondeDeleted()
    {
      // After unlinking only linking is allowed, and after linking only unlinking.
      btnBondLchetWithAccount.Enabled = true;
      btnBondLchetWithAccountDelete.Enabled = false;
    }

    ///<summary>
    /// Состояния каждой строки при связи с лицевым счетом  
    ///</summary>
    private void StateErrorRowBonded()
    {
      btnBondLchetWithAccount.Enabled = false;
      btnBondLchetWithAccountDelete.Enabled = true;
    }

    ///<summary>
    /// Состояния каждой строки при выборе обработки 
    ///</summary>
    private void StateRowSelected()
    {
      // Enables every per-row action whenever a row is selected, whatever its colour.
      accountPicker1.Enabled = true;      
      btnBondLchetWithAccount.Enabled = true;
      btnBondLchetWithAccountDelete.Enabled = true;
      btnFioUpdate.Enabled = true;
      btnNextError.Enabled = true;
    }

    ///<summary>
    /// Состояния каждой строки при выборе обработки 
    ///</summary>
    private void StateRowLoad()
    {
      accountPicker1.Enabled = false;
      btnBondLchetWithAccount.Enabled = false;
      btnBondLchetWithAccountDelete.Enabled = false;
      btnFioUpdate.Enabled = false;
      btnNextError.Enabled = false;
    }

    ///<summary>
    /// Состояния каждой строки при сохранении
    ///</summary>
    private void StateSaveValid(bool valid)
    {
      // Only the Save button depends on this flag.
      btnSavePayments.Enabled = valid;
    }

    #endregion

    #region Служебные методы

    ///<summary>
    /// Конвертер выбранного файла в byte[] 
    ///</summary>
    ///<param name="stream"></param>
    ///<returns></returns>
    protected byte[] StreamToByteArray(Stream stream)
    {
      // The buffer is sized from stream.Length, and the stream is closed after the read, so the
      // caller must not use it afterwards.
      int limit = (int)stream.Length;
      var buffer = new byte[limit];
      stream.Read(buffer, 0, limit);
      stream.Close();
      return buffer;
    }

    ///<summary>
    /// Подготовить информацию о ФИО, согласно файла для страховой выплаты
    ///</summary>
    private static string ImportFio(DataRow dr)
    {
      // Joins DBF columns 1 to 3 with single spaces; the name regexes elsewhere rely on this word
      // order.
      return string.Format("{0} {1} {2}", dr[1].ToString().Trim(), dr[2].ToString().Trim(), dr[3].ToString().Trim());
    }

    ///<summary>
    /// Алгоритм импорта информации из файла страховых выплат
    ///</summary>
    ///<param name="fileName"></param>
    private bool ExportFile(string fileName)
    {
      // Makes two passes over the DBF table. The first only warns about empty, "0" or
      // non-12-character account numbers and does not stop the load. The second stores, lists and
      // checks every row, and returns true only when at least one row was processed and no sum
      // mismatch was found.
      var fi = new System.IO.FileInfo(fileName);
      tbErrors.Text = "";
      bool retValue = false;
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        // The table is read with code page 866 and disposed when the block ends.
        using (DataTable dt = ParseDBF.ReadDBF(fi.FullName, System.Text.Encoding.GetEncoding(866)))
        {
          string errorLs = "";
          foreach (DataRow dr in dt.Rows)
          {
            if (string.IsNullOrEmpty(dr[0].ToString().Trim()) || 
                dr[0].ToString().Trim() == "0" || 
                dr[0].ToString().Trim().Replace(AccountFullNumber.Separator, "").Length != 12)
            {
              errorLs = errorLs + dr[0].ToString() + "; ";
            }
          }

          if (!string.IsNullOrEmpty(errorLs))
          {
            string message = string.Format("Внимание! В исходном файле нарушена целостность данных.{0}{1}{0}{0}{2}{0}{3}{0}", "\r\n", "Есть строки в которых номер лицевого пустой или количество цифр не равно 12", "Поэтому в приложении такие лс будут начинаться с 9 и не будут соответствовать данным из файла!", errorLs);
            Informant.ShowWarning(message);
            tbErrors.Text += message;
          }

          lvPPayments.BeginUpdate();
          // Zero-based row counter sent with each insert; the mismatch messages report it as lsN +
          // 2, so the first data row is reported as row 2.
          int lsN = -1;
          decimal sumOt = 0;
          decimal sumGvs = 0;
          decimal sum = 0;
          string errorMessage = "";
          foreach (DataRow dr in dt.Rows)
          {
            string accountNumber =  "";
            // An empty number, or one longer than 12 characters after separators and spaces are
            // removed, is replaced by "0" plus 11 digits taken from DateTime.Now.Ticks, which
            // gives 12 characters. Shorter numbers are kept as cleaned.
            if (string.IsNullOrEmpty(dr[0].ToString().Trim()) ||
                               dr[0].ToString().Trim().Replace(AccountFullNumber.Separator, "").Replace(" ", "").Length > 12)
            {
              accountNumber = "0" + DateTime.Now.Ticks.ToString().Substring(3, 11);
            }
            else
            {
                accountNumber = dr[0].ToString().Trim().Replace(AccountFullNumber.Separator, "").Replace(" ", "");
            }

            lsN += 1;
            ListViewItem lvi = lvPPayments.Items.Add(accountNumber);
            lvi.SubItems.Add(ImportFio(dr));
            // DBF columns 4, 5 and 6 become sub-items 2, 3 and 4, in the shape ParseValueToDouble
            // returns.
            for (int i = 4; i < 7; i++)
            {
              lvi.SubItems.Add(ParseValueToDouble(dr[i],2).ToString());
            }

            sumOt += Convert.ToDecimal(ParseValueToDouble(dr[4], 2));
            sumGvs += Convert.ToDecimal(ParseValueToDouble(dr[5], 2));
            sum += Convert.ToDecimal(ParseValueToDouble(dr[6], 2));

            // Heating plus hot water must equal the total, compared as decimals: 100.50 + 20.25
            // against 120.75 passes, and against 120.70 fails. A mismatching row is still inserted
            // and listed; only the return value and Save are affected.
            if (Convert.ToDecimal(ParseValueToDouble(dr[4], 2)) + Convert.ToDecimal(ParseValueToDouble(dr[5], 2)) != Convert.ToDecimal(ParseValueToDouble(dr[6], 2)))
            {
              errorMessage += string.Format("В '{1}' строке (Л/С: {5}. ФИО: {6} {7} {8})" + 
                @" сумма колонок 'OTOPL' и 'GVS' не равна значению в колонке 'VSEGO':" + 
                @"({2})+({3}) != {4}.{0} ", "\r\n", lsN + 2, dr[4].ToString(), dr[5].ToString(), dr[6].ToString(),
                accountNumber, dr[1].ToString().Trim(), dr[2].ToString().Trim(), dr[3].ToString().Trim());
            }

            //сначала вставим запись без лицевого счета. 
            DataTable obtainResult = _presenter.GetSocialPaymentService.InsertObtainSubsidyPayment(accountNumber, dr[1].ToString().Trim(),
                                           dr[2].ToString().Trim(), dr[3].ToString().Trim(),
                                           ParseValueToDouble(dr[4], 2), ParseValueToDouble(dr[5], 0), ParseValueToDouble(dr[6], 2),
                                           fi.Name, _fileDate, 0, lsN);
            // The first insert goes in with account 0, and the server's o_accountId tells whether
            // it linked the row itself.
            long result = Convert.ToInt64(obtainResult.Rows[0]["o_accountId"].ToString());
            //если лицевой счет не был найден, тогда попробуем найти. А делаем вотоой раз вставку, так как обновление привязки к л/с 
            //не будет работать если запись уже вставлена
            if (result == 0)
            {
              result = _presenter.GetAccountNumberService.GetAccountFullNumber_ByObtainNumberAndFio(accountNumber, "", dr[1].ToString().Trim(),
                                                                                               dr[2].ToString().Trim(),
                                                                                               dr[3].ToString().Trim(),
                                                                                               true).AccountId;

              obtainResult = _presenter.GetSocialPaymentService.InsertObtainSubsidyPayment(accountNumber, dr[1].ToString().Trim(),
                                           dr[2].ToString().Trim(), dr[3].ToString().Trim(),
                                           ParseValueToDouble(dr[4], 2), ParseValueToDouble(dr[5], 0), ParseValueToDouble(dr[6], 2),
                                           fi.Name, _fileDate, result, lsN);
            }

            try
            {
              // The Tag gets the full number that matches the row's number, or else the first one
              // for the account in the settings region. An empty list or a failed lookup throws,
              // and the empty AccountFullNumber is used instead.
              var accounts = _presenter.GetAccountNumberService.GetListAccountFullNumberByAccountSourceId(result, _presenter.GetSettingService.GetHeatRegion().Id);
              var accountFullNumber = accounts.Find(a => a.FullNumber == accountNumber);
              if (accountFullNumber == null) accountFullNumber = accounts[0];
              lvi.Tag = accountFullNumber;
            }
            catch (Exception)
            {
              lvi.Tag = new AccountFullNumber();
            }

            // The displayed account id comes from the last insert's result, not from the lookup,
            // so the grid shows what the server stored.
            result = Convert.ToInt64(obtainResult.Rows[0]["o_accountId"].ToString());
            lvi.SubItems.Add(result.ToString());
            lvi.SubItems.Add(obtainResult.Rows[0]["o_obtainsubsidypaymentid"].ToString());

            if (result == 0)
            {
              lvi.BackColor = Color.Pink;
            }
            else
            {
              lvi.BackColor = Color.White;
            }
            // Set on each row, so an empty table leaves false and leads to the cancel message
            // below.
            retValue = true;
          }
          // With a mismatch, the rows are already stored and listed, but the load returns false,
          // Save stays off and auto-link is not enabled.
          if (!string.IsNullOrEmpty(errorMessage))
          {
            StateSaveValid(false);
            tbErrors.Text += errorMessage;
            Informant.ShowWarning(errorMessage);
            lvPPayments.EndUpdate();
            return false;
          }

          labelLoaded.Text = string.Format("Из файла загруженно: {1} строк.{0}Сумма по отоплению: {2}{0}Сумма по ГВС: {3}{0}Сумма по колонке Всего: {4}{0}", "\r\n", dt.Rows.Count, sumOt, sumGvs, sum);
          Informant.ShowInformation(labelLoaded.Text);
          DisplayStatusRows();
          lvPPayments.EndUpdate();
        }
        Cursor.Current = Cursors.Default;
      }
      catch (Exception ex)
      {
        Informant.ShowError(ex);
      }
      if (retValue == false)
      {
        Informant.ShowCancel("Ошибка! В исходном файле нарушенна целостность данных.");
      }
      return retValue;
    }

    /// <summary>
    /// Parses with the current culture, and a failed parse gives 0. Rounding only happens when
    /// round is 6 or more: the text is cut to the integer digits, the point and round decimals,
    /// then rounded. Every call here passes 2 or 0, so the parsed value is returned unchanged;
    /// "12.345" with round 2 stays 12.345.
    /// </summary>
    private static double ParseValueToDouble(object value, int round)
    {
      var s = value.ToString();
      double result;
      double.TryParse(s, out result);
      int ir;
      int.TryParse(s, out ir);
      if (round >= 6)
      {
        if ((ir.ToString().Length) + 1 + round <= s.Length)
        {
          result = Math.Round(Convert.ToDouble(s.Substring(0, ir.ToString().Length + 1 + round)), round);
        }
      }

      return result;
    }

    ///<summary>
    /// Проверить запись о страховой выплаты
    ///</summary>
    ///<param name="lvi"></param>
    ///<param name="dr"></param>
    private long ValidateItem(ListViewItem lvi, DataRow dr)
    {
      // Looks up the account by the row's number and the full-name columns with the flag set to
      // true, as ExportFile's second lookup does, and returns its AccountId.
      return _presenter.GetAccountNumberService.GetAccountFullNumber_ByObtainNumberAndFio(lvi.SubItems[0].Text, "", dr[1].ToString().Trim(), dr[2].ToString().Trim(), dr[3].ToString().Trim(), true).AccountId;
    }

    ///<summary>
    /// Алгоритм окончательного сохранения в базу данных, информации о страховой выплате
    ///</summary>
    private void SavePayments()
    {
      // Builds one PaymentData per nonzero amount for every linked row, then stores them under one
      // new register. Payments are dated the 25th of the file month, so January 2008 gives 25
      // January 2008.
      Cursor.Current = Cursors.WaitCursor;
      DateTime periodDate = new DateTime(_fileDate.Year, _fileDate.Month, 25);
      var pRegister = new System.Collections.Generic.List<PaymentData>();
      long paymentWayId = 3;
      var serviceList1 = _presenter.GetServicesService.GetServicesOdnByBaseService(_service1);
      var serviceList2 = _presenter.GetServicesService.GetServicesOdnByBaseService(_service2);
      decimal sum1 = 0;
      decimal sum2 = 0;
      decimal sum = 0;

      foreach (ListViewItem item in lvPPayments.Items)
      {
        var chargePeriod = new ChargePeriod();
        chargePeriod.StartDate = periodDate;
        long transactionId = -1;
        // The Tag set by ExportFile or the link handlers supplies the account passed to each
        // payment and to the service lookup.
        var accountFullNumber = (AccountFullNumber)item.Tag; 
        long accountId = Convert.ToInt64(item.SubItems[_accountIndex].Text);
        if (accountId > 0)
        {
           var servicePeriods = _presenter.GetServicesService.GetServicesOfAccount(accountFullNumber.AccountId).ToList(); //лицевой был найден и у него есть услуги

          decimal otoplenie = Convert.ToDecimal(ParseValueToDouble(item.SubItems[2].Text,2));
          // The heating payment covers service 1 plus those related services of service 1 that the
          // account actually has.
          if (otoplenie != 0)
          {
            //отопление + горячая вода который отопление (и не только)
            var serviceIds = new System.Collections.Generic.List<long?> { _service1.Id };
            foreach (var service in serviceList1)
            {
              var s = servicePeriods.Find(sp => sp.Id == service.Id);
              if (s != null)
              {
                if (!serviceIds.Contains(s.Id))
                {
                  serviceIds.Add(service.Id);
                }
              }
            }
                var paymentData = new PaymentData(accountFullNumber, paymentWayId, serviceIds.ToArray(), otoplenie, chargePeriod, periodDate, periodDate, transactionId, "");
                pRegister.Add(paymentData);
                sum1 += otoplenie;
                sum += otoplenie;
          }

          otoplenie = Convert.ToDecimal(ParseValueToDouble(item.SubItems[3].Text, 2));
          // The hot water payment always names services 2 and 52, plus those related services of
          // service 2 that the account has.
          if (otoplenie != 0)
          {
            //горячая вода + горячая вода ODN + подогрев 
            var serviceIds = new System.Collections.Generic.List<long?> { _service2.Id, _service52.Id };
            foreach (var service in serviceList2)
            {
              var s = servicePeriods.Find(sp => sp.Id == service.Id);
              if (s != null)
              {
                if (!serviceIds.Contains(s.Id))
                {
                  serviceIds.Add(service.Id);
                }
              }
            }
            var paymentData = new PaymentData(accountFullNumber, paymentWayId, serviceIds.ToArray(), otoplenie, chargePeriod, periodDate, periodDate, transactionId, "");
                pRegister.Add(paymentData);
                sum2 += otoplenie;
                sum += otoplenie;
          }
        }
      }
      // A register is created only if at least one payment was built; the success message is shown
      // in either case.
      if (pRegister.Count > 0)
      {
        var register = new PaymentRegister();
        register.Date = periodDate;
        register.Note = System.IO.Path.GetFileName(tbPFileName.Text);
        register.PaymentWay = new PaymentWay(PaymentWay.PaymentWayForSocialPayment);
        register.TransactionRegisterType = new TransactionRegisterType(TransactionRegisterType.RegisterOfSocialPayment);
        var result = _presenter.GetRegisterService.AddPaymentRegister(register);
        long regId;
        // AddPaymentRegister returns the new id as text; anything non-numeric is shown as the
        // abort reason and nothing is saved.
        if (!long.TryParse(result, out regId))
        {
          MessageBoxConstant.AddAbort("реестра оплат", result);
          regId = -1;
          return;
        }

        _presenter.GetBankService.addPayments(pRegister, periodDate, regId);

        // The saved count is the number of grid rows, not the number of payments, since one row
        // can produce two payments.
        labelSavedTransaction.Text = string.Format("Сохранено: {1} строк.{0}Сумма по отоплению: {2}{0}Сумма по ГВС: {3}{0}Сумма по колонке Всего: {4}{0}", "\r\n", lvPPayments.Items.Count, sum1, sum2, sum);
        FillObtatinSubsideFiles(); 
      }
      Cursor.Current = Cursors.Default;
      Informant.ShowInformation("Сохранение завершено успешно.", labelSavedTransaction.Text);
    }

    private void btnDeleteByFileName_Click(object sender, EventArgs e)
    {
      if (lvObtainSubsidyFileNames.SelectedItems.Count > 0)
      {
        // The month comes from the list cell text; if it does not parse, MinValue is passed to the
        // delete.
        DateTime periodDate = DateTime.MinValue;
        DateTime.TryParse(lvObtainSubsidyFileNames.SelectedItems[0].SubItems[1].Text, out periodDate);
        string fileName = lvObtainSubsidyFileNames.SelectedItems[0].SubItems[0].Text;
        string message = string.Format("{1} '{2}' за '{3}'{0}{0}{4}{0}{0}.", "\r\n", "данные об обплаченных субсидиях, загруженных из файла", lvObtainSubsidyFileNames.SelectedItems[0].SubItems[0].Text, lvObtainSubsidyFileNames.SelectedItems[0].SubItems[1].Text, "(транзакции при этом не удалятся)");
        if (MessageBoxConstant.DeleteConfirm(message))
        {
          var resultRows = _presenter.GetSocialPaymentService.DeleteObtainSubsidyPaymentByFile(fileName, periodDate);
          // If the deleted file is the one loaded in the grid, the grid and summaries are cleared
          // so that stale rows cannot be saved.
          if (tbPFileName.Text.Contains(fileName))
          {
            lvPPayments.Items.Clear();
            StatePanelDetailLock();
            labelLoaded.Text = "";
            labelSavedTransaction.Text = "";
          }
          MessageBoxConstant.DeleteCompleted(resultRows + " строк");
          FillObtatinSubsideFiles();
        }
      }
    }

    #endregion

    ///<summary>
    /// Заполнение таблицы загруженных файлов, из ниходимо будет удалять
    ///</summary>
    private void FillObtatinSubsideFiles()
    {
      // Reloads every imported file from the bank service and keeps a row only when its sourceid
      // matches the chosen region (or the region Id is -1) and it passes the year filter. The
      // action buttons are disabled because clearing the list drops the selection.
      Cursor.Current = Cursors.WaitCursor;
      lvObtainSubsidyFileNames.Items.Clear();
      var dt = _presenter.GetBankService.GetSubsidyPaymentFileNames();
      foreach (DataRow dr in dt.Rows)
      {
        // Parsed for every row, so a bad periodStartDate throws even when the row would be
        // filtered out.
        var periodStartDate = DateTime.Parse(dr["periodStartDate"].ToString());
        if (_currentSettingHeatRegion != null && (Convert.ToInt64(dr["sourceid"].ToString()) == _currentSettingHeatRegion.Id || _currentSettingHeatRegion.Id == -1))
        {
          if (rbAll.Checked || (rbCurrentYear.Checked && Infrastructure.Interface.Constants.Base.InCurrentYear(periodStartDate)))
          {
            var item = new ListViewItem(dr["filename"].ToString());
            item.SubItems.Add(dr["periodStartDate"].ToString());
            item.SubItems.Add(dr["countRow"].ToString());
            item.SubItems.Add(dr["transactionRegisterId"].ToString());
            item.SubItems.Add(dr["transactionDate"].ToString());
            lvObtainSubsidyFileNames.Items.Add(item);
          }
        }
      }
      btnDeleteByFileName.Enabled = false;
      btnSubsidyVerification.Enabled = false;
      Cursor.Current = Cursors.Default;
    }

    private void lvObtainSubsidyFileNames_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Delete and comparison both need a selected file.
      btnDeleteByFileName.Enabled = lvObtainSubsidyFileNames.SelectedItems.Count > 0;
      btnSubsidyVerification.Enabled = lvObtainSubsidyFileNames.SelectedItems.Count > 0;
    }
    
    ///<summary>
    /// Сверка загруженных данных с расчетами
    ///</summary>
    ///<param name="sender"></param>
    ///<param name="e"></param>
    private void btnSubsidyVerification_Click(object sender, EventArgs e)
    {
      // The fixed name, file name and month text are passed to the bank service as they are.
      if (lvObtainSubsidyFileNames.SelectedItems.Count == 1)
      {       
        string fileName = lvObtainSubsidyFileNames.SelectedItems[0].SubItems[0].Text;
        string month = lvObtainSubsidyFileNames.SelectedItems[0].SubItems[1].Text;        
        _presenter.GetBankService.OSZNFileVerification("obtainsubsidypayment_oszn_verification", fileName, month);
      }
      else
      {        
        Informant.ShowWarning("Не выбран файл для сверки");
      }
    }

    private void cbAccountFined_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A chosen candidate sets the picker by its full number, which can then be linked with the
      // link button.
      if (cbAccountFined.SelectedItem != null)
      {
        var selected = (AccountFullNumber) cbAccountFined.SelectedItem;
        accountPicker1.SetByFullNumberId = selected.FullNumber;
      }
    }

    private void btnOverloadByFileName_Click(object sender, EventArgs e)
    {
      FillObtatinSubsideFiles();
    }

    /// <summary>
    /// Changing the region replaces the filter and reloads the list.
    /// </summary>
    private void cbHeatRegion_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cbHeatRegion.SelectedItem != null)
      {
        _currentSettingHeatRegion = (Infrastructure.Interface.BusinessEntities.Common.HeatRegion)cbHeatRegion.SelectedItem;
        FillObtatinSubsideFiles();
      }
    }

    /// <summary>
    /// CheckedChanged fires for rbAll both when it is checked and when it is unchecked, so
    /// switching either radio button refreshes the list once.
    /// </summary>
    private void rbAll_CheckedChanged(object sender, EventArgs e)
    {
      FillObtatinSubsideFiles();
    }

    private void btHide_Click(object sender, EventArgs e)
    {
      HideView();
    }

    /// <summary>
    /// The presenter is created by ObjectBuilder injection, and the setter gives it a
    /// back-reference to this view; OnLoad depends on both.
    /// </summary>
    [CreateNew]
    public ExchangeSocialPaymentViewPresenter Presenter
    {
      set
      {
        _presenter = value;
        _presenter.View = this;
      }
    }


  }
}
