/*
 * Loads account rows for export from a report query into a list and writes the listed rows to a
 * DBF file in a chosen folder. The builder injects the presenter through the Presenter setter,
 * which links it back to this view. OnLoad then wires the address panel to the presenter's
 * services, sets defaults and selects compare-import mode. Create calls GetSzaExport with the heat
 * region id, the selected address, the month and the only-new flag, fills lvSZA and enables save.
 * Save reads the list view rather than the query result, so the file holds whatever the last
 * Create loaded.
 */
using System;
using System.Data;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using System.IO;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialExportAccountView
{
    [SmartPart]
    public partial class ExchangeSocialExportAccountView : PrometheusView,IExchangeSocialExportAccountView
    {
        #region Model (Данные) для View
        /// <summary>
        /// Set through Presenter and dereferenced by the handlers below, so the view needs
        /// injection before it loads; Dispose in the designer part disposes it.
        /// </summary>
        private ExchangeSocialExportAccountViewPresenter _presenter;

        /// <summary>
        /// CreateNew makes the builder create a new presenter for this view and pass it here; the
        /// setter gives it a View reference back to this instance.
        /// </summary>
        [CreateNew]
        public ExchangeSocialExportAccountViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }





        #endregion


        public ExchangeSocialExportAccountView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Called before base.OnLoad, so the presenter's ready hook runs before any Load
            // handlers; the services used below must already be injected by then.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
          

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtMonthAccountCreate);

            // The day is fixed to 1, so the month-and-year picker holds the first day of the
            // current month; any date in a given month gives day 1 of that month.
            dtMonthAccountCreate.Value = new DateTime(DateTime.Now.Year,DateTime.Now.Month,1);

            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            // The data-source service is cast to IAddressPanelService; if the injected object does
            // not implement it, this cast throws InvalidCastException during load.
            addressPanel1.AddressService = (IAddressPanelService) _presenter.GetUIDataSourceService;

            // The default export folder is the application's startup directory.
            tbExportPath.Text = Application.StartupPath;

            // The designer leaves both buttons unchecked, so this raises
            // rbSzaCompareImport_CheckedChanged, which disables the month picker.
            rbSzaCompareImport.Checked = true;
        }

        private void btnChooseFolder_Click(object sender, EventArgs e)
        {
            var openFileDlg = new FolderBrowserDialog();

            // The path changes only on OK; Cancel keeps the previous folder.
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                tbExportPath.Text = openFileDlg.SelectedPath;
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            LoadListDataForExportToOszn();
            // The designer starts Save disabled, so nothing can be saved before the first load;
            // later loads leave it enabled.
            btnSaveSza.Enabled = true;
            btnSaveSza.Focus();
        }

        private void LoadListDataForExportToOszn()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The month and the only-new flag are always passed; in compare mode the picker is
            // disabled, but its value still goes to the query.
            var dtSzaAccount = _presenter.GetReportService.GetSzaExport(_presenter.GetSettingService.GetHeatRegion().Id, 
                addressPanel1.SelectedText,
                dtMonthAccountCreate.Value,
                rbSzaOnlyNew.Checked);
            // Cleared first, so each Create replaces the rows rather than appending to them.
            lvSZA.Items.Clear();

            lvSZA.SuspendLayout();

            foreach (DataRow row in dtSzaAccount.Rows)
            {
                // Column 0 becomes the item text and columns 1 to n-1 become subitems, in table
                // order; SaveSzaToDbf later reads SubItems[0] to [9] by position, so the table
                // needs at least ten columns in that order.
                var item = lvSZA.Items.Add(row[0].ToString());
               
                for (int i = 1; i < dtSzaAccount.Columns.Count; i++)
                {
                    item.SubItems.Add(row[i].ToString());
                }
            }

            // Skipped on an empty result, so the columns keep their designer widths.
            if (lvSZA.Items.Count > 0)
            {
                lvSZA.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            lvSZA.ResumeLayout();

            // The template stays in Tag because formatting Text in place would lose the {0}
            // placeholder after the first load; 42 rows puts 42 where {0} was.
            lblAccCnt.Text = string.Format((string)lblAccCnt.Tag, lvSZA.Items.Count);

            Cursor.Current = Cursors.Default;
        }

        private void btnSaveSza_Click(object sender, EventArgs e)
        {
            SaveSzaToDbf();
            Informant.ShowInformation("Экспорт файла SZA завершен.");
        }

        private void SaveSzaToDbf()
        {
            string fileName;
            if (rbSzaOnlyNew.Checked)
            {
                // {1:00} pads the month to two digits: branch code B, month 3 and year Y give SZA,
                // then B, then 03, then Y, then onlyNew.DBF.
                fileName = string.Format("SZA{0}{1:00}{2}onlyNew.DBF", _presenter.GetSettingService.GetHeatRegion().BranchCode,
                    dtMonthAccountCreate.Value.Month,dtMonthAccountCreate.Value.Year)
                ;
            }
            else
            {
                // Compare mode names the file by today's month and year, not by the picker.
                fileName = string.Format("SZA{0}{1:00}{2}.DBF", _presenter.GetSettingService.GetHeatRegion().BranchCode, DateTime.Today.Month, DateTime.Today.Year);
            }


         
         
            
            // A missing folder shows a warning and returns before any file is built.
            if (!Directory.Exists(tbExportPath.Text))
            {
                Informant.ShowWarning("Неправильно указано место сохранения файла");
                return;
            }
            
            fileName = tbExportPath.Text + @"\" + fileName;

            var dbfFile = new Banking.PaymentRegisterView.DbfObject(fileName);

            // Each header is a character field with a name, a width and zero decimals;
            // accountnumber, for example, is 20 characters wide.
            var dbfHeaderAccount = new Banking.PaymentRegisterView.DbfHeaderItem(Banking.PaymentRegisterView.DbfFieldType.DbfChar, "accountnumber", 20, 0);
            var dbfHeaderImportAccount = new Banking.PaymentRegisterView.DbfHeaderItem(Banking.PaymentRegisterView.DbfFieldType.DbfChar, "importednumber", 21, 0);
            var dbfHeaderSurName = new Banking.PaymentRegisterView.DbfHeaderItem(Banking.PaymentRegisterView.DbfFieldType.DbfChar, "surname", 50, 0);
            var dbfHeaderName = new Banking.PaymentRegisterView.DbfHeaderItem(Banking.PaymentRegisterView.DbfFieldType.DbfChar, "name", 50, 0);
            var dbfHeaderMiddleName = new Banking.PaymentRegisterView.DbfHeaderItem(Banking.PaymentRegisterView.DbfFieldType.DbfChar, "middlename", 50, 0);
            var dbfHeaderCity = new Banking.PaymentRegisterView.DbfHeaderItem(Banking.PaymentRegisterView.DbfFieldType.DbfChar, "city", 50, 0);
            var dbfHeaderStreet = new Banking.PaymentRegisterView.DbfHeaderItem(Banking.PaymentRegisterView.DbfFieldType.DbfChar, "street", 50, 0);
            var dbfHeaderHouse = new Banking.PaymentRegisterView.DbfHeaderItem(Banking.PaymentRegisterView.DbfFieldType.DbfChar, "house", 20, 0);
            var dbfHeaderFlat = new Banking.PaymentRegisterView.DbfHeaderItem(Banking.PaymentRegisterView.DbfFieldType.DbfChar, "flat", 10, 0);
            var dbfHeaderCreated = new Banking.PaymentRegisterView.DbfHeaderItem(Banking.PaymentRegisterView.DbfFieldType.DbfChar, "created", 10, 0);

            // The order of the headers sets the file's column order and matches the order of the
            // fields added to each row below.
            dbfFile.HeaderItems.Add(dbfHeaderAccount);
            dbfFile.HeaderItems.Add(dbfHeaderImportAccount);
            dbfFile.HeaderItems.Add(dbfHeaderSurName);
            dbfFile.HeaderItems.Add(dbfHeaderName);
            dbfFile.HeaderItems.Add(dbfHeaderMiddleName);
            dbfFile.HeaderItems.Add(dbfHeaderCity);
            dbfFile.HeaderItems.Add(dbfHeaderStreet);
            dbfFile.HeaderItems.Add(dbfHeaderHouse);
            dbfFile.HeaderItems.Add(dbfHeaderFlat);
            dbfFile.HeaderItems.Add(dbfHeaderCreated);


            // Each field pairs a subitem's text with its header by position, so the columns of the
            // list and the file must stay aligned.
            foreach (ListViewItem item in lvSZA.Items)
            {
                var dbfRowItem = new Banking.PaymentRegisterView.DbfRowItem();

                dbfRowItem.Fields.Add(new Banking.PaymentRegisterView.DbfFieldItem() { Value = item.SubItems[0].Text, Type = dbfHeaderAccount } );
                dbfRowItem.Fields.Add(new Banking.PaymentRegisterView.DbfFieldItem() { Value = item.SubItems[1].Text, Type = dbfHeaderImportAccount } );
                dbfRowItem.Fields.Add(new Banking.PaymentRegisterView.DbfFieldItem() { Value = item.SubItems[2].Text, Type = dbfHeaderSurName } );
                dbfRowItem.Fields.Add(new Banking.PaymentRegisterView.DbfFieldItem() { Value = item.SubItems[3].Text, Type = dbfHeaderName } );
                dbfRowItem.Fields.Add(new Banking.PaymentRegisterView.DbfFieldItem() { Value = item.SubItems[4].Text, Type = dbfHeaderMiddleName } );
                dbfRowItem.Fields.Add(new Banking.PaymentRegisterView.DbfFieldItem() { Value = item.SubItems[5].Text, Type = dbfHeaderCity } );
                dbfRowItem.Fields.Add(new Banking.PaymentRegisterView.DbfFieldItem() { Value = item.SubItems[6].Text, Type = dbfHeaderStreet } );
                dbfRowItem.Fields.Add(new Banking.PaymentRegisterView.DbfFieldItem() { Value = item.SubItems[7].Text, Type = dbfHeaderHouse } );
                dbfRowItem.Fields.Add(new Banking.PaymentRegisterView.DbfFieldItem() { Value = item.SubItems[8].Text, Type = dbfHeaderFlat } );
                dbfRowItem.Fields.Add(new Banking.PaymentRegisterView.DbfFieldItem() { Value = item.SubItems[9].Text, Type = dbfHeaderCreated } );

                dbfFile.RowItems.Add(dbfRowItem);
            }

            

            // The file is written here; the steps above only build it in memory.
            dbfFile.Save();
        }

        private void rbSzaCompareImport_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked, so each handler acts only
            // when its own button becomes checked.
            if (rbSzaCompareImport.Checked)
            {
                SetRbSzaChanged(false);
            }
        }

        private void rbSzaOnlyNew_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSzaOnlyNew.Checked)
            {
                SetRbSzaChanged(true);
            }
        }

        private void SetRbSzaChanged(bool onlyNewAccount)
        {
            // The picker is enabled only in only-new mode, the only mode whose file name uses its
            // month.
            dtMonthAccountCreate.Enabled = onlyNewAccount;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }



    }
}
