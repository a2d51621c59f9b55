using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PenaltyRegister
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;

    using BrightIdeasSoftware;

    using FastReport;
    using FastReport.Preview;

    using Microsoft.Reporting.WinForms;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;

    using Solvotia.Prometheus.Infrastructure.Components;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Penalty;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
    using Solvotia.Prometheus.Infrastructure.Interface.Constants;
    using Solvotia.Prometheus.Infrastructure.Library.Utility;
    using Solvotia.Prometheus.Infrastructure.UI;

    [SmartPart]
    public class PenaltyRegisterView : PrometheusView, IPenaltyRegisterView
    {
        #region Widgets

        private static readonly System.Drawing.Color DebtListStartOfGroupBGColor = System.Drawing.Color.LightBlue;
        private static readonly System.Drawing.Color DebtListNormalBGColor = System.Drawing.Color.White;
        private static readonly System.Drawing.Color DebtListPaidFGColor = System.Drawing.Color.Green;
        private FastReport.Report _reportFr;
        private HeatRegion _heatRegion;
        private System.Collections.Generic.List<HeatRegion> _heatRegions;

        #endregion

        #region Private members
        public string selectAll = "Все";
        public string selectNotCharge = "Только неначисленная пеня";

        private PenaltyChargeTransaction _penaltyChargeTransaction;
        private PenaltyRegisterViewPresenter _presenter;
        private OverdueDebt _overdueDebt = new OverdueDebt();
        private string _reportSaveAsName = "";

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PenaltyRegisterView()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            this._presenter.OnViewReady();
            base.OnLoad(e);
            this.ViewTitle = this.labelTitle.Text;
            this.accountPicker1.AccountPickerService = this._presenter.GetUiDataSourceService;
            this.accountPicker1.SelectDefaultAddress();

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(this.dtCreateMonth);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(this.dtTransactionRegisterDate);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(this.dtViewMonth);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(this.dtReportStartMonth);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(this.dtReportEndMonth);

            this.dtTransactionRegisterDate.Value = this._presenter.GetSettingService.GetLastChargeDate;
            this.dtCreateMonth.Value = new DateTime(this.dtTransactionRegisterDate.Value.Year, this.dtTransactionRegisterDate.Value.Month, 1);
            this.cbGroupType.Items.Add(selectAll);
            this.cbGroupType.Items.Add(selectNotCharge);
            this.cbGroupType.SelectedIndex = 0;

            this.dtReportEndMonth.Value = this.dtReportStartMonth.Value = this.dtViewMonth.Value = this.dtCreateMonth.Value.AddMonths(-1);
            
            this.FillHeatRegionsList();            
            this.FillRegistersList();
        }

        private void FillHeatRegionsList()
        {
            this._heatRegions = new System.Collections.Generic.List<HeatRegion>();
            this._heatRegions.AddRange(this._presenter.GetSettingService.GetHeatRegionList());

            this.cbHeatRegions.Items.AddRange(this._heatRegions.ToArray());

            // при создании реестра начислений пени выбран будет ТР из настроек
            this.cbHeatRegions.SelectedItem = this._heatRegions.Find(h => h.Id == this._presenter.GetSettingService.GetHeatRegion().Id);
        }

        private void FillRegistersList()
        {
            this.olPenaltyRegisterTransactions.ClearObjects();

            try
            {
                System.Collections.Generic.IEnumerable<TransactionRegister> penaltyChargeRegisters = this._presenter.GetPenaltyChargeRegistersList();

                this.olPenaltyRegister.ClearObjects();

                this.olPenaltyRegister.Refresh();

                this.olPenaltyRegister.BeginUpdate();
                this.olPenaltyRegister.Objects = penaltyChargeRegisters;
                this.olPenaltyRegister.EndUpdate();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }

        }

        #endregion

        #region Event handlers
        private void btViewRegister_Click(object sender, EventArgs e)
        {
            this.ViewRegister();            
        }


        private void ViewRegister()
        {
            var groupType = cbGroupType.SelectedItem.ToString() == selectAll ? "all" : "not_charged";
            tabControl1.SelectedIndex = 0;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                var overdueDebts = this._presenter.GetPenaltyService.GetOverdueDebtList(this.dtViewMonth.Value, groupType);

                this.UpdateOverdueDebtList(overdueDebts);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                Informant.ShowError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void UpdateOverdueDebtList(System.Collections.Generic.IEnumerable<OverdueDebt> overdueDebts)
        {
            this.olPenalty.ClearObjects();

            this.olPenalty.Refresh();

            this.olPenalty.BeginUpdate();
            this.olPenalty.Objects = overdueDebts;
            this.olPenalty.EndUpdate();

            var aggInfo = new PenaltyAggregateInfo();

            try
            {
                aggInfo = this._presenter.CalculateAggregateInfo(overdueDebts);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);

                return;
            }

            this.labelNumberOfAccountsWithPenalty.Text = aggInfo.NumberOfAccounts.ToString();
            this.labelTotalFirstOverdueDebtAmount.Text = aggInfo.StartOverdueDebtAmount.ToString("C");
            this.labelTotalCurrentOverdueDebtAmount.Text = aggInfo.CurrentOverdueDebtAmount.ToString("C");
            this.labelNumberOfAccountsWithPaidOverdueDebt.Text = aggInfo.NumberOfPaidOverdueDebtAccounts.ToString();
            this.labelPaidOverdueDebtAmount.Text = aggInfo.PaidOverdueDebtAmount.ToString("C");
            this.labelTotalPenaltyAmount.Text = aggInfo.TotalPenaltyAmount.ToString("C");
        }

        private void olPenalty_FormatRow(object sender, FormatRowEventArgs e)
        {
            var overdueDebt = ((OverdueDebt) e.Item.RowObject);

            e.Item.BackColor = overdueDebt.StartOfGroup ? DebtListStartOfGroupBGColor : DebtListNormalBGColor;
        }

        private void olPenalty_FormatCell(object sender, FormatCellEventArgs e)
        {
            if ((e.Column.AspectName != "IsClosedInfo") || (!((OverdueDebt)e.Item.RowObject).IsClosed)) return;

            e.SubItem.ForeColor = DebtListPaidFGColor;
        }

        private void FilterList(ObjectListView dataListView, string s)
        {
            this.DoFilter(dataListView, s, 0);

            this.btnClearFilter.Enabled = !String.IsNullOrEmpty(s);
        }

        private void DoFilter(ObjectListView olv, String txt, int matchKind)
        {
            TextMatchFilter filter = null;

            if (!String.IsNullOrEmpty(txt))
            {
                switch (matchKind)
                {
                    case 0:
                        filter = TextMatchFilter.Contains(olv, txt);
                        break;
                    case 1:
                        filter = TextMatchFilter.Prefix(olv, txt);
                        break;
                    case 2:
                        filter = TextMatchFilter.Regex(olv, txt);
                        break;
                }
            }

            if (filter == null)
                olv.DefaultRenderer = null;
            else
                olv.DefaultRenderer = new HighlightTextRenderer(filter);

            var renderer = olv.GetColumn(0).Renderer as HighlightTextRenderer;
            if (renderer != null)
                renderer.Filter = filter;

            Stopwatch sw = new Stopwatch();
            sw.Start();
            olv.AdditionalFilter = filter;
            sw.Stop();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.FilterList(this.olPenalty, textBoxPenaltyFilterData.Text);
        }

        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            this.textBoxPenaltyFilterData.Text = string.Empty;

            Cursor.Current = Cursors.WaitCursor;

            this.olPenalty.AdditionalFilter = null;
            
            Cursor.Current = Cursors.Default;

            this.olPenalty.Focus();

            this.btnClearFilter.Enabled = false;
        }

        private void textBoxPenaltyFilterData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.FilterList(this.olPenalty, textBoxPenaltyFilterData.Text);
            }
        }

        private void btnCreatePenaltyChargeTransactions_Click(object sender, EventArgs e)
        {
            this.dtTransactionRegisterDate.Value = this._presenter.GetSettingService.GetLastChargeDate;
            this.dtCreateMonth.Value = new DateTime(this.dtTransactionRegisterDate.Value.Year, this.dtTransactionRegisterDate.Value.Month, 1);

            if (!Solvotia.Prometheus.BillingCenterModule.Constants.MessageBoxConstant.CreateConfirm($"Будет создан реестр просроченной задолженности за {this.dtCreateMonth.Value.ToString("MM.yyyy")}", "пеню"))
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            this._heatRegion = (HeatRegion)this.cbHeatRegions.SelectedItem;

            var message = this._presenter.GetPenaltyService.CreateOverdueDebtRegister(this.dtCreateMonth.Value, this._heatRegion);

            if (message == string.Empty)
            {
                this.dtViewMonth.Value = this.dtCreateMonth.Value;//setup date reports
                message = this._presenter.GetPenaltyService.DoCharge(this.dtTransactionRegisterDate.Value.Date, this._heatRegion);

                this.FillRegistersList();
                this.ViewRegister();

                this.olPenaltyRegister.SelectedIndex = 0;
                Solvotia.Prometheus.BillingCenterModule.Constants.MessageBoxConstant.ChargeCompleted($"пени", "");
            }
            else
            {
                Solvotia.Prometheus.BillingCenterModule.Constants.MessageBoxConstant.AddAbort("реестра просроченной задолженности", message);
            }
            Cursor.Current = Cursors.Default;
        }

        private void olPenaltyRegister_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.olPenaltyRegister.SelectedItem == null)
            {
                return;
            }

            TransactionRegister item = (TransactionRegister)olPenaltyRegister.SelectedItem.RowObject;
            
            if(item == null) return;

            //DES-62872
            //На форме пени возможность удаления реестра сделать только в том случае
            //если документ был сформирован текущей датой.
            this.btnDeleteRegister.Enabled = item.Date == this.dtTransactionRegisterDate.Value;

            this.labelRegisterDitail.Text = item.HeatregionName + $" № {item.Id} за {item.Date.ToString("MM_yyyy")}";

            this.FillTransactionsList(item.Id);

            this.tabControl1.SelectedIndex = 2;
        }

        private void FillTransactionsList(long transactionRegisterId)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                var penaltyChargeTransactions = this._presenter.GetPenaltyService.GetChargeTransactionsList(transactionRegisterId).OrderBy(item => item.Date);

                this.olPenaltyRegisterTransactions.ClearObjects();

                this.olPenaltyRegisterTransactions.Refresh();

                this.olPenaltyRegisterTransactions.BeginUpdate();
                this.olPenaltyRegisterTransactions.Objects = penaltyChargeTransactions;

                this.olPenaltyRegisterTransactions.EndUpdate();
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        private void btnDeleteRegister_Click(object sender, EventArgs e)
        {
            if (this.olPenaltyRegister.SelectedItem == null) return;

            if (Solvotia.Prometheus.BillingCenterModule.Constants.MessageBoxConstant.DeleteConfirm($"реестр по начислению пени"))
            {
                Cursor.Current = Cursors.WaitCursor;

                TransactionRegister transactionRegister = (TransactionRegister)this.olPenaltyRegister.SelectedItem.RowObject;

                var isBlockedDelete = false;
                this._presenter.GetRegisterService.DeleteChargeRegister(transactionRegister.Id, out isBlockedDelete);
                if (isBlockedDelete)
                {
                    this.olPenaltyRegister.SelectedItem.Remove();
                    this.olPenaltyRegisterTransactions.ClearObjects();
                    Solvotia.Prometheus.BillingCenterModule.Constants.MessageBoxConstant.DeleteCompleted($"реестр по начислению пени");
                }

                Cursor.Current = Cursors.Default;
            }
        }

        private void btnExportExcelPenyRegister_Click(object sender, EventArgs e)
        {
            if (this.olPenaltyRegisterTransactions.Items.Count < 1)
            {
                Solvotia.Prometheus.BillingCenterModule.Constants.MessageBoxConstant.ExportToFileAbort("Нет данных для сохранения");
                return;
            }

            if (string.IsNullOrEmpty(this.tbFileOutputDirectory.Text))
            {
                Solvotia.Prometheus.BillingCenterModule.Constants.MessageBoxConstant.ExportToFileAbort("Не выбрана папка для сохранения файла");
                return;
            }

            //сумма пени; месяц долга; дата и время операции; лицевой счет; адрес
            var penaltyChargeTransactions = (System.Collections.Generic.IEnumerable<PenaltyChargeTransaction>)this.olPenaltyRegisterTransactions.Objects;

            System.Data.DataTable dt = new System.Data.DataTable("Просроченная задолженность");
            dt.Columns.AddRange(new[] { new System.Data.DataColumn("Лицевой", typeof(string)) 
                , new System.Data.DataColumn("Адрес", typeof(string))
                , new System.Data.DataColumn("Дата", typeof(DateTime))
                , new System.Data.DataColumn("Сумма пени", typeof(decimal))
                , new System.Data.DataColumn("Месяц задолженности", typeof(string))
            });

            foreach (var item in penaltyChargeTransactions)
            {
                System.Data.DataRow row = dt.NewRow();
                row["Лицевой"] = item.AccountFullNumber.FullNumberFormatted;
                row["Адрес"] = item.AccountFullNumber.AddressObjectId;
                row["Дата"] = item.Date;
                row["Сумма пени"] = item.Amount;
                row["Месяц задолженности"] = item.PeriodDate;

                dt.Rows.Add(row);
            }

            var ds = new System.Data.DataSet();
            ds.Tables.Add(dt);

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string filename = System.IO.Path.Combine(this.tbFileOutputDirectory.Text, "Реестр пени " + this.labelRegisterDitail.Text + ".xls");

                this._presenter.ExportToExcel(filename, ds);

                Informant.ShowInformation("Файл сформирован. Нажмите \"Ok\", чтобы открыть отчет в MS Excel.");
                System.Diagnostics.Process fileProcess = new Process();
                fileProcess.StartInfo.FileName = filename;
                fileProcess.Start();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                Informant.ShowError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            if (this.olPenalty.Items.Count < 1)
            {
                Solvotia.Prometheus.BillingCenterModule.Constants.MessageBoxConstant.ExportToFileAbort("Нет данных для сохранения");
                return;
            }

            if (string.IsNullOrEmpty(this.tbFileOutputDirectoryDebt.Text))
            {
                Solvotia.Prometheus.BillingCenterModule.Constants.MessageBoxConstant.ExportToFileAbort("Не выбрана папка для сохранения файла");
                return;
            }


            // fet from DES-62902 35. Выгрузка Месяц задолженности	ФИО	Адрес(улица, дом), Первый просроченный долг	Оплачено	Начало периода просрочки	Сумма просроченного долга	Ставка рефинансирования	Сумма пени	Кол-во дней просрочки	Кол-во периодов просрочки	Порядковый номер периода просрочки	Группа услуг (квитанция)	Услуга	 квитанция
            var overdueDebts = (System.Collections.Generic.IEnumerable<OverdueDebt>)this.olPenalty.Objects;

            System.Data.DataTable dt = new System.Data.DataTable("Просроченная задолженность");
            dt.Columns.AddRange(new[] { new System.Data.DataColumn("Месяц задолженности", typeof(DateTime))
                , new System.Data.DataColumn("ФИО", typeof(string))
                , new System.Data.DataColumn("Адрес", typeof(string))
                , new System.Data.DataColumn("Первый просроченный долг", typeof(decimal))
                , new System.Data.DataColumn("Оплачено", typeof(string))
                , new System.Data.DataColumn("Начало периода просрочки", typeof(DateTime))
                , new System.Data.DataColumn("Сумма просроченного долга", typeof(decimal))
                , new System.Data.DataColumn("Ставка рефинансирования", typeof(decimal))
                , new System.Data.DataColumn("Сумма пени", typeof(decimal))
                , new System.Data.DataColumn("Кол-во дней просрочки", typeof(int))
                , new System.Data.DataColumn("Кол-во периодов просрочки", typeof(int))
                , new System.Data.DataColumn("Порядковый номер периода просрочки", typeof(int))
                , new System.Data.DataColumn("Группа услуг (квитанция)", typeof(string))
                , new System.Data.DataColumn("Услуга", typeof(string))
            });

            foreach (OverdueDebt overdueDebt in overdueDebts)
            {
                // fet #60649 Заменить в Выгрузке пени ФИО плательщика и адрес на столбцы из окна самой пени
                System.Data.DataRow row = dt.NewRow();
                row["Месяц задолженности"] = overdueDebt.DebtMonth;
                row["ФИО"] = overdueDebt.Fio;
                row["Адрес"] = overdueDebt.AccountFullNumber.AddressObjectId;
                row["Первый просроченный долг"] = overdueDebt.FirstOverdueDebt;
                row["Оплачено"] = overdueDebt.IsClosedInfo;
                row["Начало периода просрочки"] = overdueDebt.OverdueDebtPeriodStart;
                row["Сумма просроченного долга"] = overdueDebt.OverdueDebtAmount;
                row["Ставка рефинансирования"] = overdueDebt.RefinancingRate;
                row["Сумма пени"] = overdueDebt.PenaltyAmount;
                row["Кол-во дней просрочки"] = overdueDebt.OverdueDebtDaysCount;
                row["Кол-во периодов просрочки"] = overdueDebt.OverdueDebtPeriodsCount;
                row["Порядковый номер периода просрочки"] = overdueDebt.OverdueDebtPeriodIndex;
                row["Группа услуг (квитанция)"] = overdueDebt.ServiceGroupName;

                dt.Rows.Add(row);
            }

            var ds = new System.Data.DataSet();
            ds.Tables.Add(dt);

            try
            {

                Cursor.Current = Cursors.WaitCursor;

                string filename = System.IO.Path.Combine(this.tbFileOutputDirectoryDebt.Text, "История задолженности " + this.dtViewMonth.Value.ToString("MM_yyyy") + ".xls");

                this._presenter.ExportToExcel(filename, ds);

                Informant.ShowInformation("Файл сформирован. Нажмите \"Ok\", чтобы открыть отчет в MS Excel.");
                Process fileProcess = new Process();
                fileProcess.StartInfo.FileName = filename;
                fileProcess.Start();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                Informant.ShowError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnRunReport_Click(object sender, EventArgs e)
        {
            if (this.dtReportStartMonth.Value > this.dtReportEndMonth.Value)
            {
                Informant.ShowWarning("Начало периода не должно быть больше его окончания!");
                return;
            }

            // окончание периода отчета - последний день выбранного месяца
            DateTime end = this.dtReportEndMonth.Value.AddMonths(1).AddDays(-1);

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.Tables.Add(this._presenter.GetPenaltyService.GetMainPenaltyReportData(accountPicker1.AccountFullNumber.AccountId,
                    accountPicker1.AccountFullNumber.ServiceGroupId, dtReportStartMonth.Value, end,
                    DateTime.Now, 0));


                //Data for Title
                System.Data.DataTable genSettingsTable = new System.Data.DataTable("Title");
                genSettingsTable.Columns.AddRange(new[] { new System.Data.DataColumn("address", typeof(string))
                    , new System.Data.DataColumn("fio", typeof(string))
                    , new System.Data.DataColumn("fullnumber", typeof(string))
                    , new System.Data.DataColumn("PenaltySigner", typeof(string))
                    , new System.Data.DataColumn("service_group_name", typeof(string))
                    , new System.Data.DataColumn("last_penalty_charge_date", typeof(string))
                    , new System.Data.DataColumn("report_start_month", typeof(string))
                    , new System.Data.DataColumn("report_end_month", typeof(string))
                    , new System.Data.DataColumn("odp_start", typeof(string))
                    , new System.Data.DataColumn("odp_end", typeof(string))
                });

                System.Data.DataRow dr = genSettingsTable.NewRow();
                // #60496
                dr["address"] = accountPicker1.SelectedAddress.AddressObject;
                dr["fio"] = accountPicker1.GetCurrentFlatLodger.Fio;
                dr["fullnumber"] = accountPicker1.AccountFullNumber.FullNumberFormatted;
                dr["PenaltySigner"] = this._presenter.GetSettingService.GetNewSettingValueInLastDateByCurrentHeatRegion("PenaltySigner");
                dr["service_group_name"] = this._overdueDebt.ServiceGroupName ?? $"Квитанции для ООО Образец-Сервис {this._presenter.GetSettingService.GetHeatRegion().HeatregionName}";
                var lastPenaltyDate = this._presenter.GetPenaltyService.GetLastPenaltyChargeDate(accountPicker1.AccountFullNumber.AccountId,
                    accountPicker1.AccountFullNumber.ServiceGroupId);
                dr["last_penalty_charge_date"] = lastPenaltyDate == null ? "нет" : lastPenaltyDate.Value.ToString("dd.MM.yyyy");
                dr["report_start_month"] = this.dtReportStartMonth.Value.ToString("dd.MM.yyyy");
                dr["report_end_month"] = end.ToString("dd.MM.yyyy");
                if (ds.Tables[0].Rows.Count.Equals(0))
                {
                    dr["odp_start"] = dr["odp_end"] = DateTime.Now.ToString("dd.MM.yyyy");
                }
                else
                {
                    System.Data.DataRow[] rows = ds.Tables[0].Select("overdue_debt_period_start = MIN(overdue_debt_period_start)");
                    dr["odp_start"] = ((DateTime)rows[0]["overdue_debt_period_start"]).ToString("dd.MM.yyyy");
                    rows = ds.Tables[0].Select("overdue_debt_period_start = MAX(overdue_debt_period_start)");
                    dr["odp_end"] = ((DateTime)rows[0]["overdue_debt_period_start"]).ToString("dd.MM.yyyy");
                }
                genSettingsTable.Rows.Add(dr);
                ds.Tables.Add(genSettingsTable);

                this.UpdateReportViewer(ds);
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }

        private void UpdateReportViewer(System.Data.DataSet reportData)
        {
            this.rvPenaltyMainReport.Reset();

            this.rvPenaltyMainReport.LocalReport.DataSources.Clear();

            this.rvPenaltyMainReport.LocalReport.DataSources.Add(new ReportDataSource("OverdueDebtInfo", reportData.Tables[0]));
            this.rvPenaltyMainReport.LocalReport.DataSources.Add(new ReportDataSource("Title", reportData.Tables[1]));

            this.rvPenaltyMainReport.LocalReport.DisplayName = "Отчет по расчету пени";

            this.rvPenaltyMainReport.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("OverdueDebtsWithPenalty");
            // #56731
            this.rvPenaltyMainReport.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.rvPenaltyMainReport.ZoomPercent = 150;

            this.rvPenaltyMainReport.RefreshReport();
        }

        private void accountPicker1_AccountFullNumberSelected(object sender, EventArgs e)
        {
        }

        private void btnOpenUserManualPenaltyCharge_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForPenaltyCharge);
        }

        private void olPenalty_DoubleClick(object sender, EventArgs e)
        {
            if (this.olPenalty.SelectedItem == null) return;

            Cursor.Current = Cursors.WaitCursor; 
            
            this._overdueDebt = (OverdueDebt)this.olPenalty.SelectedItem.RowObject;
            
            this.accountPicker1.AccountFullNumber = this._overdueDebt.AccountFullNumber;
            
            this.dtReportStartMonth.Value = new DateTime(this._overdueDebt.DebtMonth.Year, this._overdueDebt.DebtMonth.Month, 1);
            
            this.dtReportEndMonth.Value = new DateTime(this.dtCreateMonth.Value.Year, this.dtCreateMonth.Value.Month, 1);
            
            this.btnRunReport.Focus();

            this.tabControl1.SelectedIndex = 1;

            Cursor.Current = Cursors.Default;
        }

        private void btnSetlFileOutputDirectory_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.tbFileOutputDirectory.Text = this.folderBrowserDialog1.SelectedPath;
        }

        private void btnSetlFileOutputDirectoryDebt_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.tbFileOutputDirectoryDebt.Text = this.folderBrowserDialog1.SelectedPath;
        }

        private void olPenaltyRegisterTransactions_DoubleClick(object sender, EventArgs e)
        {
            if (this.olPenaltyRegisterTransactions.SelectedItem == null) return;

            Cursor.Current = Cursors.WaitCursor;

            this._penaltyChargeTransaction = (PenaltyChargeTransaction)this.olPenaltyRegisterTransactions.SelectedItem.RowObject;
            this.accountPicker1.AccountFullNumber = this._penaltyChargeTransaction.AccountFullNumber;

            this.dtReportStartMonth.Value = this._penaltyChargeTransaction.PeriodStartDate;

            this.dtReportEndMonth.Value = this.dtCreateMonth.Value;
            
            this.btnRunReport.Focus();

            this.tabControl1.SelectedIndex = 1;

            Cursor.Current = Cursors.Default;
        }

        private void btnUpdateRegister_Click(object sender, EventArgs e)
        {
            FillRegistersList();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void btnChargedExclusionReport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            var reportChargedExclusion = "Отчет по лицевым у которых есть отмена начисления пени";

            _reportSaveAsName = String.Format("{0} сформирован {1}", reportChargedExclusion.UppercaseFirstForAll(' ', true), DateTime.Now);

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            _reportFr = new FastReport.Report();
            _reportFr.Refresh();
            var reportResource = ReportConstants.GetReportLocationFr("Penalty", "PenaltyChargedExclusionByAccount");
            var fileStream = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(reportResource);
            _reportFr.Load(fileStream);

            var reportData = this._presenter.GetPenaltyService.GetPenaltyChargedExclusionByAccount(this.dtChargedExclusionReportDate.Value);
            var reportСommonData = BillingCenterModule.Constants.ReportCommonTable.GetFastReportTitle(reportChargedExclusion);
            _reportFr.RegisterData(reportData, "Balance");
            _reportFr.RegisterData(reportСommonData, "Common");

            _reportFr.Preview = this.previewControl1;
            _reportFr.FileName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
            if (_reportFr.Prepare())
                _reportFr.ShowPrepared(false, this);

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        #endregion

        #region View pattern implementation

        /// <summary>
        /// Presenter object instance.
        /// </summary>
        /// <value>The presenter.</value>
        [CreateNew]
        public PenaltyRegisterViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }
        #endregion


        /// <summary>
        /// Is called when the smart part is closing.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._presenter != null)
                    this._presenter.Dispose();
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker dtCreateMonth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbRegisterInfo;
        private BrightIdeasSoftware.ObjectListView olPenalty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private BrightIdeasSoftware.OLVColumn olPenaltyDebtMonth;
        private BrightIdeasSoftware.OLVColumn olPenaltyFio;
        private BrightIdeasSoftware.OLVColumn olPenaltyAddress;
        private BrightIdeasSoftware.OLVColumn olPenaltyFirstOverdueDebt;
        private BrightIdeasSoftware.OLVColumn olPenaltyIsClosedInfo;
        private BrightIdeasSoftware.OLVColumn olPenaltyOverdueDebtPeriodStart;
        private BrightIdeasSoftware.OLVColumn olOverdueDebtAmount;
        private BrightIdeasSoftware.OLVColumn olPenaltyRefinancingRate;
        private BrightIdeasSoftware.OLVColumn olPenaltyPenaltyAmount;
        private BrightIdeasSoftware.OLVColumn olPenaltyPenaltyChargeTransactionInfo;
        private BrightIdeasSoftware.OLVColumn olPenaltyOverdueDebtDaysCount;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.Button btnClearFilter;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox textBoxPenaltyFilterData;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelNumberOfAccountsWithPenalty;
        private System.Windows.Forms.Label labelTotalCurrentOverdueDebtAmount;
        private System.Windows.Forms.Label labelTotalFirstOverdueDebtAmount;
        private System.Windows.Forms.Label labelNumberOfAccountsWithPaidOverdueDebt;
        private System.Windows.Forms.Label labelTotalPenaltyAmount;
        private System.Windows.Forms.Label labelPaidOverdueDebtAmount;
        private BrightIdeasSoftware.OLVColumn olPenaltyOverdueDebtPeriodsCount;
        private System.Windows.Forms.Button btnCreatePenaltyChargeTransactions;
        private System.Windows.Forms.Button btnViewRegister;
        private System.Windows.Forms.GroupBox gbPenaltyRegister;
        private System.Windows.Forms.Button btnExportExcel;
        private System.Windows.Forms.SaveFileDialog saveDialogToExcel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageViewPenaltyCalculation;
        private System.Windows.Forms.TabPage tabPagePenaltyMainReport;
        private System.Windows.Forms.Panel panel4;
        private Solvotia.Prometheus.Infrastructure.UI.AccountPicker accountPicker1;
        private System.Windows.Forms.Button btnRunReport;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dtReportStartMonth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dtReportEndMonth;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnOpenUserManualPenaltyCharge;
        private System.Windows.Forms.ComboBox cbGroupType;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.DateTimePicker dtViewMonth;
        private System.Windows.Forms.DateTimePicker dtTransactionRegisterDate;
        private System.Windows.Forms.Label label9;
        private BrightIdeasSoftware.ObjectListView olPenaltyRegister;
        private BrightIdeasSoftware.OLVColumn olvColumn29;
        private BrightIdeasSoftware.OLVColumn olvColumn15;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private Microsoft.Reporting.WinForms.ReportViewer rvPenaltyMainReport;
        private System.Windows.Forms.TabPage tabPageRegister;
        private BrightIdeasSoftware.ObjectListView olPenaltyRegisterTransactions;
        private BrightIdeasSoftware.OLVColumn olvColumn18;
        private BrightIdeasSoftware.OLVColumn olvColumn19;
        private BrightIdeasSoftware.OLVColumn olvColumn17;
        private System.Windows.Forms.Button btnDeleteRegister;
        private System.Windows.Forms.GroupBox groupBoxCharge;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private BrightIdeasSoftware.OLVColumn olvPenaltyFactor;
        private System.Windows.Forms.Button btnExportExcelPenyRegister;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnSetlFileOutputDirectory;
        private System.Windows.Forms.TextBox tbFileOutputDirectory;
        private System.Windows.Forms.Label lblFileOutputDirectory;
        private System.Windows.Forms.Label labelRegisterDitail;
        private System.Windows.Forms.Button btnSetlFileOutputDirectoryDebt;
        private System.Windows.Forms.TextBox tbFileOutputDirectoryDebt;
        private System.Windows.Forms.Label labeltbFileOutputDirectoryDebt;
        private BrightIdeasSoftware.OLVColumn olvColumnFullnumber;
        private BrightIdeasSoftware.OLVColumn olvColumnHeatregionName;
        private System.Windows.Forms.Button btnUpdateRegister;
        private System.Windows.Forms.Button btHide;
        private System.Windows.Forms.TabPage tabPageChargedExclusion;
        private FastReport.Preview.PreviewControl previewControl1;
        private System.Windows.Forms.Button btnChargedExclusionReport;
        private System.Windows.Forms.DateTimePicker dtChargedExclusionReportDate;
        private System.Windows.Forms.Label labelChargedExclusionReportDate;
        private System.Windows.Forms.Label labelHeatRegions;
        private System.Windows.Forms.ComboBox cbHeatRegions;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtCreateMonth = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.gbRegisterInfo = new System.Windows.Forms.GroupBox();
            this.dtViewMonth = new System.Windows.Forms.DateTimePicker();
            this.cbGroupType = new System.Windows.Forms.ComboBox();
            this.labelTotalPenaltyAmount = new System.Windows.Forms.Label();
            this.labelPaidOverdueDebtAmount = new System.Windows.Forms.Label();
            this.btnViewRegister = new System.Windows.Forms.Button();
            this.labelNumberOfAccountsWithPaidOverdueDebt = new System.Windows.Forms.Label();
            this.labelTotalCurrentOverdueDebtAmount = new System.Windows.Forms.Label();
            this.labelTotalFirstOverdueDebtAmount = new System.Windows.Forms.Label();
            this.labelNumberOfAccountsWithPenalty = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.olPenalty = new BrightIdeasSoftware.ObjectListView();
            this.olPenaltyDebtMonth = new BrightIdeasSoftware.OLVColumn();
            this.olPenaltyAddress = new BrightIdeasSoftware.OLVColumn();
            this.olPenaltyFio = new BrightIdeasSoftware.OLVColumn();
            this.olPenaltyFirstOverdueDebt = new BrightIdeasSoftware.OLVColumn();
            this.olPenaltyIsClosedInfo = new BrightIdeasSoftware.OLVColumn();
            this.olPenaltyOverdueDebtPeriodStart = new BrightIdeasSoftware.OLVColumn();
            this.olPenaltyOverdueDebtDaysCount = new BrightIdeasSoftware.OLVColumn();
            this.olOverdueDebtAmount = new BrightIdeasSoftware.OLVColumn();
            this.olPenaltyRefinancingRate = new BrightIdeasSoftware.OLVColumn();
            this.olPenaltyPenaltyAmount = new BrightIdeasSoftware.OLVColumn();
            this.olvPenaltyFactor = new BrightIdeasSoftware.OLVColumn();
            this.olPenaltyOverdueDebtPeriodsCount = new BrightIdeasSoftware.OLVColumn();
            this.olPenaltyPenaltyChargeTransactionInfo = new BrightIdeasSoftware.OLVColumn();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.btnSetlFileOutputDirectoryDebt = new System.Windows.Forms.Button();
            this.tbFileOutputDirectoryDebt = new System.Windows.Forms.TextBox();
            this.labeltbFileOutputDirectoryDebt = new System.Windows.Forms.Label();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.textBoxPenaltyFilterData = new System.Windows.Forms.TextBox();
            this.btnOpenUserManualPenaltyCharge = new System.Windows.Forms.Button();
            this.btnCreatePenaltyChargeTransactions = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dtTransactionRegisterDate = new System.Windows.Forms.DateTimePicker();
            this.dtChargedExclusionReportDate = new System.Windows.Forms.DateTimePicker();
            this.gbPenaltyRegister = new System.Windows.Forms.GroupBox();
            this.btnUpdateRegister = new System.Windows.Forms.Button();
            this.btnDeleteRegister = new System.Windows.Forms.Button();
            this.olPenaltyRegister = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn29 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn15 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnHeatregionName = new BrightIdeasSoftware.OLVColumn();
            this.saveDialogToExcel = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageViewPenaltyCalculation = new System.Windows.Forms.TabPage();
            this.tabPagePenaltyMainReport = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rvPenaltyMainReport = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnRunReport = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dtReportEndMonth = new System.Windows.Forms.DateTimePicker();
            this.dtReportStartMonth = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.accountPicker1 = new Solvotia.Prometheus.Infrastructure.UI.AccountPicker();
            this.tabPageRegister = new System.Windows.Forms.TabPage();
            this.labelRegisterDitail = new System.Windows.Forms.Label();
            this.btnSetlFileOutputDirectory = new System.Windows.Forms.Button();
            this.tbFileOutputDirectory = new System.Windows.Forms.TextBox();
            this.lblFileOutputDirectory = new System.Windows.Forms.Label();
            this.btnExportExcelPenyRegister = new System.Windows.Forms.Button();
            this.olPenaltyRegisterTransactions = new BrightIdeasSoftware.ObjectListView();
            this.olvColumnFullnumber = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn17 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn18 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn19 = new BrightIdeasSoftware.OLVColumn();
            this.tabPageChargedExclusion = new System.Windows.Forms.TabPage();
            this.labelChargedExclusionReportDate = new System.Windows.Forms.Label();
            this.btnChargedExclusionReport = new System.Windows.Forms.Button();
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBoxCharge = new System.Windows.Forms.GroupBox();
            this.labelHeatRegions = new System.Windows.Forms.Label();
            this.cbHeatRegions = new System.Windows.Forms.ComboBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btHide = new System.Windows.Forms.Button();
            this.gbRegisterInfo.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olPenalty)).BeginInit();
            this.panelSearch.SuspendLayout();
            this.gbPenaltyRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olPenaltyRegister)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageViewPenaltyCalculation.SuspendLayout();
            this.tabPagePenaltyMainReport.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPageRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olPenaltyRegisterTransactions)).BeginInit();
            this.tabPageChargedExclusion.SuspendLayout();
            this.groupBoxCharge.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtCreateMonth
            // 
            this.dtCreateMonth.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dtCreateMonth.CustomFormat = "MMMM.yyyy";
            this.dtCreateMonth.Enabled = false;
            this.dtCreateMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dtCreateMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtCreateMonth.Location = new System.Drawing.Point(204, 11);
            this.dtCreateMonth.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
            this.dtCreateMonth.Name = "dtCreateMonth";
            this.dtCreateMonth.ShowUpDown = true;
            this.dtCreateMonth.Size = new System.Drawing.Size(112, 20);
            this.dtCreateMonth.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(2, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Месяц образования задолженности:";
            // 
            // gbRegisterInfo
            // 
            this.gbRegisterInfo.Controls.Add(this.dtViewMonth);
            this.gbRegisterInfo.Controls.Add(this.cbGroupType);
            this.gbRegisterInfo.Controls.Add(this.labelTotalPenaltyAmount);
            this.gbRegisterInfo.Controls.Add(this.labelPaidOverdueDebtAmount);
            this.gbRegisterInfo.Controls.Add(this.btnViewRegister);
            this.gbRegisterInfo.Controls.Add(this.labelNumberOfAccountsWithPaidOverdueDebt);
            this.gbRegisterInfo.Controls.Add(this.labelTotalCurrentOverdueDebtAmount);
            this.gbRegisterInfo.Controls.Add(this.labelTotalFirstOverdueDebtAmount);
            this.gbRegisterInfo.Controls.Add(this.labelNumberOfAccountsWithPenalty);
            this.gbRegisterInfo.Controls.Add(this.label7);
            this.gbRegisterInfo.Controls.Add(this.label6);
            this.gbRegisterInfo.Controls.Add(this.label5);
            this.gbRegisterInfo.Controls.Add(this.label4);
            this.gbRegisterInfo.Controls.Add(this.label3);
            this.gbRegisterInfo.Controls.Add(this.label2);
            this.gbRegisterInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbRegisterInfo.ForeColor = System.Drawing.Color.Black;
            this.gbRegisterInfo.Location = new System.Drawing.Point(333, 6);
            this.gbRegisterInfo.Name = "gbRegisterInfo";
            this.gbRegisterInfo.Size = new System.Drawing.Size(428, 155);
            this.gbRegisterInfo.TabIndex = 5;
            this.gbRegisterInfo.TabStop = false;
            this.gbRegisterInfo.Text = "Информация по месяцу образования задолженности:";
            // 
            // dtViewMonth
            // 
            this.dtViewMonth.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dtViewMonth.CustomFormat = "MMMM.yyyy";
            this.dtViewMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dtViewMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtViewMonth.Location = new System.Drawing.Point(203, 20);
            this.dtViewMonth.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
            this.dtViewMonth.Name = "dtViewMonth";
            this.dtViewMonth.ShowUpDown = true;
            this.dtViewMonth.Size = new System.Drawing.Size(112, 20);
            this.dtViewMonth.TabIndex = 12;
            // 
            // cbGroupType
            // 
            this.cbGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupType.FormattingEnabled = true;
            this.cbGroupType.Location = new System.Drawing.Point(9, 20);
            this.cbGroupType.Name = "cbGroupType";
            this.cbGroupType.Size = new System.Drawing.Size(188, 21);
            this.cbGroupType.TabIndex = 6;
            // 
            // labelTotalPenaltyAmount
            // 
            this.labelTotalPenaltyAmount.AutoSize = true;
            this.labelTotalPenaltyAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelTotalPenaltyAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotalPenaltyAmount.Location = new System.Drawing.Point(339, 66);
            this.labelTotalPenaltyAmount.Name = "labelTotalPenaltyAmount";
            this.labelTotalPenaltyAmount.Size = new System.Drawing.Size(10, 13);
            this.labelTotalPenaltyAmount.TabIndex = 11;
            this.labelTotalPenaltyAmount.Text = "-";
            // 
            // labelPaidOverdueDebtAmount
            // 
            this.labelPaidOverdueDebtAmount.AutoSize = true;
            this.labelPaidOverdueDebtAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelPaidOverdueDebtAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPaidOverdueDebtAmount.Location = new System.Drawing.Point(339, 115);
            this.labelPaidOverdueDebtAmount.Name = "labelPaidOverdueDebtAmount";
            this.labelPaidOverdueDebtAmount.Size = new System.Drawing.Size(10, 13);
            this.labelPaidOverdueDebtAmount.TabIndex = 10;
            this.labelPaidOverdueDebtAmount.Text = "-";
            // 
            // btnViewRegister
            // 
            this.btnViewRegister.Enabled = false;
            this.btnViewRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnViewRegister.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnViewRegister.Location = new System.Drawing.Point(350, 20);
            this.btnViewRegister.Name = "btnViewRegister";
            this.btnViewRegister.Size = new System.Drawing.Size(75, 23);
            this.btnViewRegister.TabIndex = 2;
            this.btnViewRegister.Text = "Выполнить";
            this.btnViewRegister.UseVisualStyleBackColor = true;
            this.btnViewRegister.Click += new System.EventHandler(this.btViewRegister_Click);
            // 
            // labelNumberOfAccountsWithPaidOverdueDebt
            // 
            this.labelNumberOfAccountsWithPaidOverdueDebt.AutoSize = true;
            this.labelNumberOfAccountsWithPaidOverdueDebt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelNumberOfAccountsWithPaidOverdueDebt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNumberOfAccountsWithPaidOverdueDebt.Location = new System.Drawing.Point(339, 99);
            this.labelNumberOfAccountsWithPaidOverdueDebt.Name = "labelNumberOfAccountsWithPaidOverdueDebt";
            this.labelNumberOfAccountsWithPaidOverdueDebt.Size = new System.Drawing.Size(10, 13);
            this.labelNumberOfAccountsWithPaidOverdueDebt.TabIndex = 9;
            this.labelNumberOfAccountsWithPaidOverdueDebt.Text = "-";
            // 
            // labelTotalCurrentOverdueDebtAmount
            // 
            this.labelTotalCurrentOverdueDebtAmount.AutoSize = true;
            this.labelTotalCurrentOverdueDebtAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelTotalCurrentOverdueDebtAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotalCurrentOverdueDebtAmount.Location = new System.Drawing.Point(339, 132);
            this.labelTotalCurrentOverdueDebtAmount.Name = "labelTotalCurrentOverdueDebtAmount";
            this.labelTotalCurrentOverdueDebtAmount.Size = new System.Drawing.Size(10, 13);
            this.labelTotalCurrentOverdueDebtAmount.TabIndex = 8;
            this.labelTotalCurrentOverdueDebtAmount.Text = "-";
            // 
            // labelTotalFirstOverdueDebtAmount
            // 
            this.labelTotalFirstOverdueDebtAmount.AutoSize = true;
            this.labelTotalFirstOverdueDebtAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelTotalFirstOverdueDebtAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotalFirstOverdueDebtAmount.Location = new System.Drawing.Point(339, 83);
            this.labelTotalFirstOverdueDebtAmount.Name = "labelTotalFirstOverdueDebtAmount";
            this.labelTotalFirstOverdueDebtAmount.Size = new System.Drawing.Size(10, 13);
            this.labelTotalFirstOverdueDebtAmount.TabIndex = 7;
            this.labelTotalFirstOverdueDebtAmount.Text = "-";
            // 
            // labelNumberOfAccountsWithPenalty
            // 
            this.labelNumberOfAccountsWithPenalty.AutoSize = true;
            this.labelNumberOfAccountsWithPenalty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelNumberOfAccountsWithPenalty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNumberOfAccountsWithPenalty.Location = new System.Drawing.Point(339, 50);
            this.labelNumberOfAccountsWithPenalty.Name = "labelNumberOfAccountsWithPenalty";
            this.labelNumberOfAccountsWithPenalty.Size = new System.Drawing.Size(10, 13);
            this.labelNumberOfAccountsWithPenalty.TabIndex = 6;
            this.labelNumberOfAccountsWithPenalty.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(108, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(225, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Сумма предварительно начисленной пени:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(11, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(322, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Сумма полностью погашенной просроченной задолженности:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(35, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(298, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Кол-во лицевых счетов, чей просроченный долг погашен:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(87, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(246, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Сумма текущей просроченной задолженности:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(77, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(256, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Сумма начальной просроченной задолженности:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(57, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(276, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Кол-во лицевых счетов, по которым начислена пеня:";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.olPenalty);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.panelMain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelMain.Location = new System.Drawing.Point(3, 38);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(963, 319);
            this.panelMain.TabIndex = 2;
            // 
            // olPenalty
            // 
            this.olPenalty.AllColumns.Add(this.olPenaltyDebtMonth);
            this.olPenalty.AllColumns.Add(this.olPenaltyAddress);
            this.olPenalty.AllColumns.Add(this.olPenaltyFio);
            this.olPenalty.AllColumns.Add(this.olPenaltyFirstOverdueDebt);
            this.olPenalty.AllColumns.Add(this.olPenaltyIsClosedInfo);
            this.olPenalty.AllColumns.Add(this.olPenaltyOverdueDebtPeriodStart);
            this.olPenalty.AllColumns.Add(this.olPenaltyOverdueDebtDaysCount);
            this.olPenalty.AllColumns.Add(this.olOverdueDebtAmount);
            this.olPenalty.AllColumns.Add(this.olPenaltyRefinancingRate);
            this.olPenalty.AllColumns.Add(this.olPenaltyPenaltyAmount);
            this.olPenalty.AllColumns.Add(this.olvPenaltyFactor);
            this.olPenalty.AllColumns.Add(this.olPenaltyOverdueDebtPeriodsCount);
            this.olPenalty.AllColumns.Add(this.olPenaltyPenaltyChargeTransactionInfo);
            this.olPenalty.AllowColumnReorder = true;
            this.olPenalty.CellEditUseWholeCell = false;
            this.olPenalty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olPenaltyDebtMonth,
            this.olPenaltyAddress,
            this.olPenaltyFio,
            this.olPenaltyFirstOverdueDebt,
            this.olPenaltyIsClosedInfo,
            this.olPenaltyOverdueDebtPeriodStart,
            this.olPenaltyOverdueDebtDaysCount,
            this.olOverdueDebtAmount,
            this.olPenaltyRefinancingRate,
            this.olPenaltyPenaltyAmount,
            this.olvPenaltyFactor,
            this.olPenaltyOverdueDebtPeriodsCount,
            this.olPenaltyPenaltyChargeTransactionInfo});
            this.olPenalty.Cursor = System.Windows.Forms.Cursors.Default;
            this.olPenalty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olPenalty.EmptyListMsg = "Список просроченной задолженности пуст";
            this.olPenalty.FullRowSelect = true;
            this.olPenalty.GridLines = true;
            this.olPenalty.HideSelection = false;
            this.olPenalty.Location = new System.Drawing.Point(0, 0);
            this.olPenalty.MultiSelect = false;
            this.olPenalty.Name = "olPenalty";
            this.olPenalty.SelectAllOnControlA = false;
            this.olPenalty.SelectedColumnTint = System.Drawing.Color.FromArgb(15, 255, 224, 192);
            this.olPenalty.ShowCommandMenuOnRightClick = true;
            this.olPenalty.ShowGroups = false;
            this.olPenalty.ShowImagesOnSubItems = true;
            this.olPenalty.ShowItemCountOnGroups = true;
            this.olPenalty.Size = new System.Drawing.Size(963, 319);
            this.olPenalty.TabIndex = 0;
            this.olPenalty.TintSortColumn = true;
            this.olPenalty.UseCellFormatEvents = true;
            this.olPenalty.UseCompatibleStateImageBehavior = false;
            this.olPenalty.UseFiltering = true;
            this.olPenalty.UseOverlays = false;
            this.olPenalty.View = System.Windows.Forms.View.Details;
            this.olPenalty.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.olPenalty_FormatCell);
            this.olPenalty.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olPenalty_FormatRow);
            this.olPenalty.DoubleClick += new System.EventHandler(this.olPenalty_DoubleClick);
            // 
            // olPenaltyDebtMonth
            // 
            this.olPenaltyDebtMonth.AspectName = "DebtMonth";
            this.olPenaltyDebtMonth.AspectToStringFormat = "{0:d}";
            this.olPenaltyDebtMonth.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olPenaltyDebtMonth.Text = "Месяц долга";
            this.olPenaltyDebtMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olPenaltyDebtMonth.Width = 85;
            // 
            // olPenaltyAddress
            // 
            this.olPenaltyAddress.AspectName = "Address";
            this.olPenaltyAddress.Text = "Адрес";
            this.olPenaltyAddress.Width = 400;
            // 
            // olPenaltyFio
            // 
            this.olPenaltyFio.AspectName = "Fio";
            this.olPenaltyFio.Text = "ФИО";
            this.olPenaltyFio.Width = 250;
            // 
            // olPenaltyFirstOverdueDebt
            // 
            this.olPenaltyFirstOverdueDebt.AspectName = "FirstOverdueDebt";
            this.olPenaltyFirstOverdueDebt.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olPenaltyFirstOverdueDebt.Text = "Первый просроченный долг";
            this.olPenaltyFirstOverdueDebt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olPenaltyFirstOverdueDebt.Width = 160;
            // 
            // olPenaltyIsClosedInfo
            // 
            this.olPenaltyIsClosedInfo.AspectName = "IsClosedInfo";
            this.olPenaltyIsClosedInfo.AspectToStringFormat = "";
            this.olPenaltyIsClosedInfo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olPenaltyIsClosedInfo.Text = "Долг оплачен";
            this.olPenaltyIsClosedInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olPenaltyIsClosedInfo.Width = 100;
            // 
            // olPenaltyOverdueDebtPeriodStart
            // 
            this.olPenaltyOverdueDebtPeriodStart.AspectName = "OverdueDebtPeriodStart";
            this.olPenaltyOverdueDebtPeriodStart.AspectToStringFormat = "{0:d}";
            this.olPenaltyOverdueDebtPeriodStart.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olPenaltyOverdueDebtPeriodStart.Text = "Начало периода просрочки";
            this.olPenaltyOverdueDebtPeriodStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olPenaltyOverdueDebtPeriodStart.Width = 180;
            // 
            // olPenaltyOverdueDebtDaysCount
            // 
            this.olPenaltyOverdueDebtDaysCount.AspectName = "OverdueDebtDaysCount";
            this.olPenaltyOverdueDebtDaysCount.Text = "Дней просрочки";
            this.olPenaltyOverdueDebtDaysCount.Width = 100;
            // 
            // olOverdueDebtAmount
            // 
            this.olOverdueDebtAmount.AspectName = "OverdueDebtAmount";
            this.olOverdueDebtAmount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olOverdueDebtAmount.Text = "Сумма просроч. долга";
            this.olOverdueDebtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olOverdueDebtAmount.Width = 135;
            // 
            // olPenaltyRefinancingRate
            // 
            this.olPenaltyRefinancingRate.AspectName = "RefinancingRate";
            this.olPenaltyRefinancingRate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olPenaltyRefinancingRate.Text = "Ставка рефинансирования";
            this.olPenaltyRefinancingRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olPenaltyRefinancingRate.Width = 150;
            // 
            // olPenaltyPenaltyAmount
            // 
            this.olPenaltyPenaltyAmount.AspectName = "PenaltyAmount";
            this.olPenaltyPenaltyAmount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olPenaltyPenaltyAmount.Text = "Сумма пени";
            this.olPenaltyPenaltyAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olPenaltyPenaltyAmount.Width = 120;
            // 
            // olvPenaltyFactor
            // 
            this.olvPenaltyFactor.AspectName = "Factor";
            this.olvPenaltyFactor.Text = "Коэф-т";
            // 
            // olPenaltyOverdueDebtPeriodsCount
            // 
            this.olPenaltyOverdueDebtPeriodsCount.AspectName = "OverdueDebtPeriodsCount";
            this.olPenaltyOverdueDebtPeriodsCount.Text = "Кол-во периодов";
            this.olPenaltyOverdueDebtPeriodsCount.Width = 110;
            // 
            // olPenaltyPenaltyChargeTransactionInfo
            // 
            this.olPenaltyPenaltyChargeTransactionInfo.AspectName = "PenaltyChargeTransactionInfo";
            this.olPenaltyPenaltyChargeTransactionInfo.Text = "Транзакция по начислению";
            this.olPenaltyPenaltyChargeTransactionInfo.Width = 150;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.btnSetlFileOutputDirectoryDebt);
            this.panelSearch.Controls.Add(this.tbFileOutputDirectoryDebt);
            this.panelSearch.Controls.Add(this.labeltbFileOutputDirectoryDebt);
            this.panelSearch.Controls.Add(this.btnExportExcel);
            this.panelSearch.Controls.Add(this.btnClearFilter);
            this.panelSearch.Controls.Add(this.btnSearch);
            this.panelSearch.Controls.Add(this.textBoxPenaltyFilterData);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.panelSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelSearch.Location = new System.Drawing.Point(3, 3);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(963, 35);
            this.panelSearch.TabIndex = 1;
            // 
            // btnSetlFileOutputDirectoryDebt
            // 
            this.btnSetlFileOutputDirectoryDebt.Location = new System.Drawing.Point(765, 5);
            this.btnSetlFileOutputDirectoryDebt.Name = "btnSetlFileOutputDirectoryDebt";
            this.btnSetlFileOutputDirectoryDebt.Size = new System.Drawing.Size(25, 23);
            this.btnSetlFileOutputDirectoryDebt.TabIndex = 28;
            this.btnSetlFileOutputDirectoryDebt.Text = "...";
            this.btnSetlFileOutputDirectoryDebt.UseVisualStyleBackColor = true;
            this.btnSetlFileOutputDirectoryDebt.Click += new System.EventHandler(this.btnSetlFileOutputDirectoryDebt_Click);
            // 
            // tbFileOutputDirectoryDebt
            // 
            this.tbFileOutputDirectoryDebt.Location = new System.Drawing.Point(545, 7);
            this.tbFileOutputDirectoryDebt.Name = "tbFileOutputDirectoryDebt";
            this.tbFileOutputDirectoryDebt.Size = new System.Drawing.Size(214, 20);
            this.tbFileOutputDirectoryDebt.TabIndex = 27;
            // 
            // labeltbFileOutputDirectoryDebt
            // 
            this.labeltbFileOutputDirectoryDebt.AutoSize = true;
            this.labeltbFileOutputDirectoryDebt.Location = new System.Drawing.Point(497, 11);
            this.labeltbFileOutputDirectoryDebt.Name = "labeltbFileOutputDirectoryDebt";
            this.labeltbFileOutputDirectoryDebt.Size = new System.Drawing.Size(42, 13);
            this.labeltbFileOutputDirectoryDebt.TabIndex = 26;
            this.labeltbFileOutputDirectoryDebt.Text = "Папка:";
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Location = new System.Drawing.Point(796, 5);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(164, 23);
            this.btnExportExcel.TabIndex = 6;
            this.btnExportExcel.Text = "Выгрузить список в Excel";
            this.btnExportExcel.UseVisualStyleBackColor = true;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Enabled = false;
            this.btnClearFilter.Location = new System.Drawing.Point(306, 6);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(116, 23);
            this.btnClearFilter.TabIndex = 5;
            this.btnClearFilter.Text = "Очистить фильтр";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(232, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(71, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Искать";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // textBoxPenaltyFilterData
            // 
            this.textBoxPenaltyFilterData.Location = new System.Drawing.Point(6, 7);
            this.textBoxPenaltyFilterData.Name = "textBoxPenaltyFilterData";
            this.textBoxPenaltyFilterData.Size = new System.Drawing.Size(220, 20);
            this.textBoxPenaltyFilterData.TabIndex = 3;
            this.toolTip.SetToolTip(this.textBoxPenaltyFilterData, "Укажите часть строки из любой колонки, которые отображаются в списке ниже, и нажмите Enter");
            this.textBoxPenaltyFilterData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPenaltyFilterData_KeyDown);
            // 
            // btnOpenUserManualPenaltyCharge
            // 
            this.btnOpenUserManualPenaltyCharge.Location = new System.Drawing.Point(245, 4);
            this.btnOpenUserManualPenaltyCharge.Name = "btnOpenUserManualPenaltyCharge";
            this.btnOpenUserManualPenaltyCharge.Size = new System.Drawing.Size(80, 23);
            this.btnOpenUserManualPenaltyCharge.TabIndex = 59;
            this.btnOpenUserManualPenaltyCharge.Text = "Инструкция";
            this.btnOpenUserManualPenaltyCharge.UseVisualStyleBackColor = true;
            this.btnOpenUserManualPenaltyCharge.Click += new System.EventHandler(this.btnOpenUserManualPenaltyCharge_Click);
            // 
            // btnCreatePenaltyChargeTransactions
            // 
            this.btnCreatePenaltyChargeTransactions.Enabled = false;
            this.btnCreatePenaltyChargeTransactions.Location = new System.Drawing.Point(215, 84);
            this.btnCreatePenaltyChargeTransactions.Name = "btnCreatePenaltyChargeTransactions";
            this.btnCreatePenaltyChargeTransactions.Size = new System.Drawing.Size(100, 23);
            this.btnCreatePenaltyChargeTransactions.TabIndex = 6;
            this.btnCreatePenaltyChargeTransactions.Text = "Начислить пеню";
            this.btnCreatePenaltyChargeTransactions.UseVisualStyleBackColor = true;
            this.btnCreatePenaltyChargeTransactions.Click += new System.EventHandler(this.btnCreatePenaltyChargeTransactions_Click);
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            this.toolTip.ShowAlways = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // dtTransactionRegisterDate
            // 
            this.dtTransactionRegisterDate.Enabled = false;
            this.dtTransactionRegisterDate.Location = new System.Drawing.Point(186, 34);
            this.dtTransactionRegisterDate.Name = "dtTransactionRegisterDate";
            this.dtTransactionRegisterDate.Size = new System.Drawing.Size(130, 20);
            this.dtTransactionRegisterDate.TabIndex = 8;
            this.toolTip.SetToolTip(this.dtTransactionRegisterDate, "Дата реестра по пене. При начислении в расчет берутся только те периоды просроченной задолженности, начало действия которых не позже этой даты.");
            // 
            // dtChargedExclusionReportDate
            // 
            this.dtChargedExclusionReportDate.Location = new System.Drawing.Point(262, 6);
            this.dtChargedExclusionReportDate.Name = "dtChargedExclusionReportDate";
            this.dtChargedExclusionReportDate.Size = new System.Drawing.Size(130, 20);
            this.dtChargedExclusionReportDate.TabIndex = 85;
            this.toolTip.SetToolTip(this.dtChargedExclusionReportDate, "Дата реестра по пене. При начислении в расчет берутся только те периоды просроченной задолженности, начало действия которых не позже этой даты.");
            // 
            // gbPenaltyRegister
            // 
            this.gbPenaltyRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPenaltyRegister.Controls.Add(this.btnUpdateRegister);
            this.gbPenaltyRegister.Controls.Add(this.btnDeleteRegister);
            this.gbPenaltyRegister.Controls.Add(this.olPenaltyRegister);
            this.gbPenaltyRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbPenaltyRegister.ForeColor = System.Drawing.Color.Black;
            this.gbPenaltyRegister.Location = new System.Drawing.Point(764, 6);
            this.gbPenaltyRegister.Name = "gbPenaltyRegister";
            this.gbPenaltyRegister.Size = new System.Drawing.Size(219, 155);
            this.gbPenaltyRegister.TabIndex = 7;
            this.gbPenaltyRegister.TabStop = false;
            this.gbPenaltyRegister.Text = "Реестр начислений пени";
            // 
            // btnUpdateRegister
            // 
            this.btnUpdateRegister.Location = new System.Drawing.Point(112, 127);
            this.btnUpdateRegister.Name = "btnUpdateRegister";
            this.btnUpdateRegister.Size = new System.Drawing.Size(100, 23);
            this.btnUpdateRegister.TabIndex = 13;
            this.btnUpdateRegister.Text = "Обновить";
            this.btnUpdateRegister.UseVisualStyleBackColor = true;
            this.btnUpdateRegister.Click += new System.EventHandler(this.btnUpdateRegister_Click);
            // 
            // btnDeleteRegister
            // 
            this.btnDeleteRegister.Location = new System.Drawing.Point(6, 127);
            this.btnDeleteRegister.Name = "btnDeleteRegister";
            this.btnDeleteRegister.Size = new System.Drawing.Size(100, 23);
            this.btnDeleteRegister.TabIndex = 12;
            this.btnDeleteRegister.Text = "Удалить";
            this.btnDeleteRegister.UseVisualStyleBackColor = true;
            this.btnDeleteRegister.Click += new System.EventHandler(this.btnDeleteRegister_Click);
            // 
            // olPenaltyRegister
            // 
            this.olPenaltyRegister.AllColumns.Add(this.olvColumn29);
            this.olPenaltyRegister.AllColumns.Add(this.olvColumn15);
            this.olPenaltyRegister.AllColumns.Add(this.olvColumn1);
            this.olPenaltyRegister.AllColumns.Add(this.olvColumnHeatregionName);
            this.olPenaltyRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olPenaltyRegister.CellEditUseWholeCell = false;
            this.olPenaltyRegister.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn29,
            this.olvColumn15,
            this.olvColumn1,
            this.olvColumnHeatregionName});
            this.olPenaltyRegister.Cursor = System.Windows.Forms.Cursors.Default;
            this.olPenaltyRegister.EmptyListMsg = "Нет реестров";
            this.olPenaltyRegister.EmptyListMsgFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.olPenaltyRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.olPenaltyRegister.FullRowSelect = true;
            this.olPenaltyRegister.GridLines = true;
            this.olPenaltyRegister.HideSelection = false;
            this.olPenaltyRegister.Location = new System.Drawing.Point(6, 13);
            this.olPenaltyRegister.MultiSelect = false;
            this.olPenaltyRegister.Name = "olPenaltyRegister";
            this.olPenaltyRegister.SelectAllOnControlA = false;
            this.olPenaltyRegister.SelectedColumnTint = System.Drawing.Color.FromArgb(15, 255, 224, 192);
            this.olPenaltyRegister.ShowCommandMenuOnRightClick = true;
            this.olPenaltyRegister.ShowGroups = false;
            this.olPenaltyRegister.ShowImagesOnSubItems = true;
            this.olPenaltyRegister.ShowItemCountOnGroups = true;
            this.olPenaltyRegister.Size = new System.Drawing.Size(213, 108);
            this.olPenaltyRegister.TabIndex = 11;
            this.olPenaltyRegister.TintSortColumn = true;
            this.olPenaltyRegister.UseCompatibleStateImageBehavior = false;
            this.olPenaltyRegister.UseFiltering = true;
            this.olPenaltyRegister.UseOverlays = false;
            this.olPenaltyRegister.View = System.Windows.Forms.View.Details;
            this.olPenaltyRegister.SelectedIndexChanged += new System.EventHandler(this.olPenaltyRegister_SelectedIndexChanged);
            // 
            // olvColumn29
            // 
            this.olvColumn29.AspectName = "Date";
            this.olvColumn29.AspectToStringFormat = "{0:d}";
            this.olvColumn29.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn29.Text = "Дата";
            this.olvColumn29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn29.Width = 65;
            // 
            // olvColumn15
            // 
            this.olvColumn15.AspectName = "Number";
            this.olvColumn15.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvColumn15.Text = "Номер";
            this.olvColumn15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvColumn15.Width = 63;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "SumAmount";
            this.olvColumn1.AspectToStringFormat = "{0:C}";
            this.olvColumn1.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvColumn1.Text = "Сумма";
            this.olvColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvColumn1.Width = 100;
            // 
            // olvColumnHeatregionName
            // 
            this.olvColumnHeatregionName.AspectName = "HeatregionName";
            this.olvColumnHeatregionName.Text = "ТР";
            this.olvColumnHeatregionName.Width = 160;
            // 
            // saveDialogToExcel
            // 
            this.saveDialogToExcel.DefaultExt = "xls";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageViewPenaltyCalculation);
            this.tabControl1.Controls.Add(this.tabPagePenaltyMainReport);
            this.tabControl1.Controls.Add(this.tabPageRegister);
            this.tabControl1.Controls.Add(this.tabPageChargedExclusion);
            this.tabControl1.Location = new System.Drawing.Point(6, 165);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(977, 386);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPageViewPenaltyCalculation
            // 
            this.tabPageViewPenaltyCalculation.Controls.Add(this.panelMain);
            this.tabPageViewPenaltyCalculation.Controls.Add(this.panelSearch);
            this.tabPageViewPenaltyCalculation.Location = new System.Drawing.Point(4, 22);
            this.tabPageViewPenaltyCalculation.Name = "tabPageViewPenaltyCalculation";
            this.tabPageViewPenaltyCalculation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageViewPenaltyCalculation.Size = new System.Drawing.Size(969, 360);
            this.tabPageViewPenaltyCalculation.TabIndex = 0;
            this.tabPageViewPenaltyCalculation.Text = "Рассчитанная пеня по выбранному реестру";
            this.tabPageViewPenaltyCalculation.UseVisualStyleBackColor = true;
            // 
            // tabPagePenaltyMainReport
            // 
            this.tabPagePenaltyMainReport.Controls.Add(this.panel4);
            this.tabPagePenaltyMainReport.Location = new System.Drawing.Point(4, 22);
            this.tabPagePenaltyMainReport.Name = "tabPagePenaltyMainReport";
            this.tabPagePenaltyMainReport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePenaltyMainReport.Size = new System.Drawing.Size(969, 360);
            this.tabPagePenaltyMainReport.TabIndex = 1;
            this.tabPagePenaltyMainReport.Text = "Отчет по пене";
            this.tabPagePenaltyMainReport.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.rvPenaltyMainReport);
            this.panel4.Controls.Add(this.btnRunReport);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.dtReportEndMonth);
            this.panel4.Controls.Add(this.dtReportStartMonth);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.accountPicker1);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(963, 351);
            this.panel4.TabIndex = 0;
            // 
            // rvPenaltyMainReport
            // 
            this.rvPenaltyMainReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rvPenaltyMainReport.LocalReport.DisplayName = "Отчет по пене";
            this.rvPenaltyMainReport.LocalReport.ReportEmbeddedResource = "Solvotia.Prometheus.Infrastructure.CommonReports.ReportTemplates.OverdueDebtsWithPenalty";
            this.rvPenaltyMainReport.Location = new System.Drawing.Point(0, 61);
            this.rvPenaltyMainReport.Name = "rvPenaltyMainReport";
            this.rvPenaltyMainReport.ShowDocumentMapButton = false;
            this.rvPenaltyMainReport.Size = new System.Drawing.Size(963, 293);
            this.rvPenaltyMainReport.TabIndex = 10;
            // 
            // btnRunReport
            // 
            this.btnRunReport.Location = new System.Drawing.Point(357, 34);
            this.btnRunReport.Name = "btnRunReport";
            this.btnRunReport.Size = new System.Drawing.Size(131, 23);
            this.btnRunReport.TabIndex = 4;
            this.btnRunReport.Text = "Сформировать отчет";
            this.btnRunReport.UseVisualStyleBackColor = true;
            this.btnRunReport.Click += new System.EventHandler(this.btnRunReport_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(203, 39);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "по";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(64, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(13, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "с";
            // 
            // dtReportEndMonth
            // 
            this.dtReportEndMonth.CustomFormat = "MMMM.yyyy";
            this.dtReportEndMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtReportEndMonth.Location = new System.Drawing.Point(232, 36);
            this.dtReportEndMonth.Name = "dtReportEndMonth";
            this.dtReportEndMonth.ShowUpDown = true;
            this.dtReportEndMonth.Size = new System.Drawing.Size(110, 20);
            this.dtReportEndMonth.TabIndex = 7;
            // 
            // dtReportStartMonth
            // 
            this.dtReportStartMonth.CustomFormat = "MMMM.yyyy";
            this.dtReportStartMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtReportStartMonth.Location = new System.Drawing.Point(83, 36);
            this.dtReportStartMonth.Name = "dtReportStartMonth";
            this.dtReportStartMonth.ShowUpDown = true;
            this.dtReportStartMonth.Size = new System.Drawing.Size(107, 20);
            this.dtReportStartMonth.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 39);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 5;
            this.label11.Text = "период:";
            // 
            // accountPicker1
            // 
            this.accountPicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountPicker1.IsAccountIdVisible = true;
            this.accountPicker1.IsAddressPanelInSecondLine = false;
            this.accountPicker1.IsAutoShowAddressStripHouse = true;
            this.accountPicker1.IsDisplayAllAddress = false;
            this.accountPicker1.IsDisplayAllFlatAddress = false;
            this.accountPicker1.IsFillByAccountId = false;
            this.accountPicker1.IsGkhNumberVisible = false;
            this.accountPicker1.IsImportedNumberVisible = false;
            this.accountPicker1.Location = new System.Drawing.Point(7, 7);
            this.accountPicker1.Name = "accountPicker1";
            this.accountPicker1.Size = new System.Drawing.Size(953, 23);
            this.accountPicker1.TabIndex = 1;
            this.accountPicker1.AccountFullNumberSelected += new System.EventHandler(this.accountPicker1_AccountFullNumberSelected);
            // 
            // tabPageRegister
            // 
            this.tabPageRegister.Controls.Add(this.labelRegisterDitail);
            this.tabPageRegister.Controls.Add(this.btnSetlFileOutputDirectory);
            this.tabPageRegister.Controls.Add(this.tbFileOutputDirectory);
            this.tabPageRegister.Controls.Add(this.lblFileOutputDirectory);
            this.tabPageRegister.Controls.Add(this.btnExportExcelPenyRegister);
            this.tabPageRegister.Controls.Add(this.olPenaltyRegisterTransactions);
            this.tabPageRegister.Location = new System.Drawing.Point(4, 22);
            this.tabPageRegister.Name = "tabPageRegister";
            this.tabPageRegister.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRegister.Size = new System.Drawing.Size(969, 360);
            this.tabPageRegister.TabIndex = 2;
            this.tabPageRegister.Text = "Операции по начислению";
            this.tabPageRegister.UseVisualStyleBackColor = true;
            // 
            // labelRegisterDitail
            // 
            this.labelRegisterDitail.AutoSize = true;
            this.labelRegisterDitail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelRegisterDitail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRegisterDitail.Location = new System.Drawing.Point(6, 9);
            this.labelRegisterDitail.Name = "labelRegisterDitail";
            this.labelRegisterDitail.Size = new System.Drawing.Size(104, 13);
            this.labelRegisterDitail.TabIndex = 25;
            this.labelRegisterDitail.Text = "Описание реестра:";
            // 
            // btnSetlFileOutputDirectory
            // 
            this.btnSetlFileOutputDirectory.Location = new System.Drawing.Point(693, 5);
            this.btnSetlFileOutputDirectory.Name = "btnSetlFileOutputDirectory";
            this.btnSetlFileOutputDirectory.Size = new System.Drawing.Size(25, 23);
            this.btnSetlFileOutputDirectory.TabIndex = 24;
            this.btnSetlFileOutputDirectory.Text = "...";
            this.btnSetlFileOutputDirectory.UseVisualStyleBackColor = true;
            this.btnSetlFileOutputDirectory.Click += new System.EventHandler(this.btnSetlFileOutputDirectory_Click);
            // 
            // tbFileOutputDirectory
            // 
            this.tbFileOutputDirectory.Location = new System.Drawing.Point(307, 6);
            this.tbFileOutputDirectory.Name = "tbFileOutputDirectory";
            this.tbFileOutputDirectory.Size = new System.Drawing.Size(379, 20);
            this.tbFileOutputDirectory.TabIndex = 23;
            // 
            // lblFileOutputDirectory
            // 
            this.lblFileOutputDirectory.AutoSize = true;
            this.lblFileOutputDirectory.Location = new System.Drawing.Point(263, 10);
            this.lblFileOutputDirectory.Name = "lblFileOutputDirectory";
            this.lblFileOutputDirectory.Size = new System.Drawing.Size(42, 13);
            this.lblFileOutputDirectory.TabIndex = 22;
            this.lblFileOutputDirectory.Text = "Папка:";
            // 
            // btnExportExcelPenyRegister
            // 
            this.btnExportExcelPenyRegister.Location = new System.Drawing.Point(724, 5);
            this.btnExportExcelPenyRegister.Name = "btnExportExcelPenyRegister";
            this.btnExportExcelPenyRegister.Size = new System.Drawing.Size(164, 23);
            this.btnExportExcelPenyRegister.TabIndex = 7;
            this.btnExportExcelPenyRegister.Text = "Выгрузить список в Excel";
            this.btnExportExcelPenyRegister.UseVisualStyleBackColor = true;
            this.btnExportExcelPenyRegister.Click += new System.EventHandler(this.btnExportExcelPenyRegister_Click);
            // 
            // olPenaltyRegisterTransactions
            // 
            this.olPenaltyRegisterTransactions.AllColumns.Add(this.olvColumnFullnumber);
            this.olPenaltyRegisterTransactions.AllColumns.Add(this.olvColumn17);
            this.olPenaltyRegisterTransactions.AllColumns.Add(this.olvColumn2);
            this.olPenaltyRegisterTransactions.AllColumns.Add(this.olvColumn18);
            this.olPenaltyRegisterTransactions.AllColumns.Add(this.olvColumn19);
            this.olPenaltyRegisterTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olPenaltyRegisterTransactions.CellEditUseWholeCell = false;
            this.olPenaltyRegisterTransactions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnFullnumber,
            this.olvColumn17,
            this.olvColumn2,
            this.olvColumn18,
            this.olvColumn19});
            this.olPenaltyRegisterTransactions.Cursor = System.Windows.Forms.Cursors.Default;
            this.olPenaltyRegisterTransactions.EmptyListMsg = "Выберите реестр";
            this.olPenaltyRegisterTransactions.EmptyListMsgFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.olPenaltyRegisterTransactions.FullRowSelect = true;
            this.olPenaltyRegisterTransactions.GridLines = true;
            this.olPenaltyRegisterTransactions.HideSelection = false;
            this.olPenaltyRegisterTransactions.Location = new System.Drawing.Point(3, 30);
            this.olPenaltyRegisterTransactions.MultiSelect = false;
            this.olPenaltyRegisterTransactions.Name = "olPenaltyRegisterTransactions";
            this.olPenaltyRegisterTransactions.SelectAllOnControlA = false;
            this.olPenaltyRegisterTransactions.SelectedColumnTint = System.Drawing.Color.FromArgb(15, 255, 224, 192);
            this.olPenaltyRegisterTransactions.ShowCommandMenuOnRightClick = true;
            this.olPenaltyRegisterTransactions.ShowGroups = false;
            this.olPenaltyRegisterTransactions.ShowImagesOnSubItems = true;
            this.olPenaltyRegisterTransactions.ShowItemCountOnGroups = true;
            this.olPenaltyRegisterTransactions.Size = new System.Drawing.Size(963, 327);
            this.olPenaltyRegisterTransactions.TabIndex = 3;
            this.olPenaltyRegisterTransactions.TintSortColumn = true;
            this.olPenaltyRegisterTransactions.UseCompatibleStateImageBehavior = false;
            this.olPenaltyRegisterTransactions.UseFiltering = true;
            this.olPenaltyRegisterTransactions.UseOverlays = false;
            this.olPenaltyRegisterTransactions.View = System.Windows.Forms.View.Details;
            this.olPenaltyRegisterTransactions.DoubleClick += new System.EventHandler(this.olPenaltyRegisterTransactions_DoubleClick);
            // 
            // olvColumnFullnumber
            // 
            this.olvColumnFullnumber.AspectName = "Fullnumber";
            this.olvColumnFullnumber.Text = "Лицевой";
            this.olvColumnFullnumber.Width = 100;
            // 
            // olvColumn17
            // 
            this.olvColumn17.AspectName = "Amount";
            this.olvColumn17.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvColumn17.Text = "Сумма пени";
            this.olvColumn17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvColumn17.Width = 80;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "PeriodDate";
            this.olvColumn2.Text = "Период";
            this.olvColumn2.Width = 150;
            // 
            // olvColumn18
            // 
            this.olvColumn18.AspectName = "Date";
            this.olvColumn18.AspectToStringFormat = "{0:d}";
            this.olvColumn18.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn18.Text = "Дата";
            this.olvColumn18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn18.Width = 90;
            // 
            // olvColumn19
            // 
            this.olvColumn19.AspectName = "Address";
            this.olvColumn19.Text = "Адрес";
            this.olvColumn19.Width = 683;
            // 
            // tabPageChargedExclusion
            // 
            this.tabPageChargedExclusion.Controls.Add(this.dtChargedExclusionReportDate);
            this.tabPageChargedExclusion.Controls.Add(this.labelChargedExclusionReportDate);
            this.tabPageChargedExclusion.Controls.Add(this.btnChargedExclusionReport);
            this.tabPageChargedExclusion.Controls.Add(this.previewControl1);
            this.tabPageChargedExclusion.Location = new System.Drawing.Point(4, 22);
            this.tabPageChargedExclusion.Name = "tabPageChargedExclusion";
            this.tabPageChargedExclusion.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChargedExclusion.Size = new System.Drawing.Size(969, 360);
            this.tabPageChargedExclusion.TabIndex = 3;
            this.tabPageChargedExclusion.Text = "Исключения в начислении";
            this.tabPageChargedExclusion.UseVisualStyleBackColor = true;
            // 
            // labelChargedExclusionReportDate
            // 
            this.labelChargedExclusionReportDate.AutoSize = true;
            this.labelChargedExclusionReportDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelChargedExclusionReportDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelChargedExclusionReportDate.Location = new System.Drawing.Point(13, 9);
            this.labelChargedExclusionReportDate.Name = "labelChargedExclusionReportDate";
            this.labelChargedExclusionReportDate.Size = new System.Drawing.Size(243, 13);
            this.labelChargedExclusionReportDate.TabIndex = 86;
            this.labelChargedExclusionReportDate.Text = "Максимальная дата добавления исключения :";
            // 
            // btnChargedExclusionReport
            // 
            this.btnChargedExclusionReport.Location = new System.Drawing.Point(398, 4);
            this.btnChargedExclusionReport.Name = "btnChargedExclusionReport";
            this.btnChargedExclusionReport.Size = new System.Drawing.Size(131, 23);
            this.btnChargedExclusionReport.TabIndex = 84;
            this.btnChargedExclusionReport.Text = "Сформировать отчет";
            this.btnChargedExclusionReport.UseVisualStyleBackColor = true;
            this.btnChargedExclusionReport.Click += new System.EventHandler(this.btnChargedExclusionReport_Click);
            // 
            // previewControl1
            // 
            this.previewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find
                | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Navigator;
            this.previewControl1.Clouds = FastReport.PreviewClouds.None;
            this.previewControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl1.Location = new System.Drawing.Point(3, 32);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControl1.Size = new System.Drawing.Size(963, 325);
            this.previewControl1.TabIndex = 82;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(160, 22);
            this.labelTitle.TabIndex = 9;
            this.labelTitle.Text = "Начисление пени";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(1, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(169, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Дата сохранения реестра пени:";
            // 
            // groupBoxCharge
            // 
            this.groupBoxCharge.Controls.Add(this.labelHeatRegions);
            this.groupBoxCharge.Controls.Add(this.cbHeatRegions);
            this.groupBoxCharge.Controls.Add(this.dtCreateMonth);
            this.groupBoxCharge.Controls.Add(this.dtTransactionRegisterDate);
            this.groupBoxCharge.Controls.Add(this.label9);
            this.groupBoxCharge.Controls.Add(this.btnCreatePenaltyChargeTransactions);
            this.groupBoxCharge.Controls.Add(this.label1);
            this.groupBoxCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBoxCharge.ForeColor = System.Drawing.Color.Black;
            this.groupBoxCharge.Location = new System.Drawing.Point(6, 49);
            this.groupBoxCharge.Name = "groupBoxCharge";
            this.groupBoxCharge.Size = new System.Drawing.Size(321, 112);
            this.groupBoxCharge.TabIndex = 60;
            this.groupBoxCharge.TabStop = false;
            this.groupBoxCharge.Text = "Начисление";
            // 
            // labelHeatRegions
            // 
            this.labelHeatRegions.AutoSize = true;
            this.labelHeatRegions.Location = new System.Drawing.Point(1, 63);
            this.labelHeatRegions.Name = "labelHeatRegions";
            this.labelHeatRegions.Size = new System.Drawing.Size(92, 13);
            this.labelHeatRegions.TabIndex = 11;
            this.labelHeatRegions.Text = "Тепловой район:";
            // 
            // cbHeatRegions
            // 
            this.cbHeatRegions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegions.FormattingEnabled = true;
            this.cbHeatRegions.Location = new System.Drawing.Point(101, 60);
            this.cbHeatRegions.Name = "cbHeatRegions";
            this.cbHeatRegions.Size = new System.Drawing.Size(214, 21);
            this.cbHeatRegions.TabIndex = 12;
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(244, 29);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(80, 23);
            this.btHide.TabIndex = 61;
            this.btHide.Text = "Закрыт&ь";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // PenaltyRegisterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.groupBoxCharge);
            this.Controls.Add(this.btnOpenUserManualPenaltyCharge);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.gbPenaltyRegister);
            this.Controls.Add(this.gbRegisterInfo);
            this.MinimumSize = new System.Drawing.Size(800, 0);
            this.Name = "PenaltyRegisterView";
            this.Size = new System.Drawing.Size(986, 554);
            this.gbRegisterInfo.ResumeLayout(false);
            this.gbRegisterInfo.PerformLayout();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olPenalty)).EndInit();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.gbPenaltyRegister.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olPenaltyRegister)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageViewPenaltyCalculation.ResumeLayout(false);
            this.tabPagePenaltyMainReport.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPageRegister.ResumeLayout(false);
            this.tabPageRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olPenaltyRegisterTransactions)).EndInit();
            this.tabPageChargedExclusion.ResumeLayout(false);
            this.tabPageChargedExclusion.PerformLayout();
            this.groupBoxCharge.ResumeLayout(false);
            this.groupBoxCharge.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
