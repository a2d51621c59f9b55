using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.JuristModule.Views.BatchPleaView
{
    /// <summary>
    /// Screen for printing suit packages in bulk: the debt periods of the debtors list become suits,
    /// each suit's package goes to the screen, a printer or PDF files and is marked as ready.
    /// </summary>
    [SmartPart]
    public partial class BatchPleaView : PrometheusView, IBatchPleaView
    {
        private BatchPleaViewPresenter _presenter;

        public BatchPleaView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public BatchPleaViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = lblTitle.Text;

            cbPrinter.Items.AddRange(_presenter.GetPrinterNames());
            cbPrinter.Text = _presenter.GetDefaultPrinterName();
            rbViewer.Checked = true;

            // Index 0 is the statement of claim and index 1 the writ statement, as GetSuitType reads
            // them; setting the index fills the template lists.
            cbSuitType.Items.Add("Исковое заявление");
            cbSuitType.Items.Add("Заявление на вынесение судебного приказа");
            cbSuitType.SelectedIndex = 0;
        }

        private ESuitType GetSuitType()
        {
            return cbSuitType.SelectedIndex == 0 ? ESuitType.estPleaStatement : ESuitType.estWritStatement;
        }

        /// <summary>
        /// The periods of the list get the chosen suit type, and their duty is recomputed for it.
        /// </summary>
        private void SetPeriodSuitType(ListViewItem item)
        {
            var period = (NoWastedDebtPeriod)item.Tag;
            period.suit_type = GetSuitType();
            period.duty = _presenter.CalculateDuty(period);
            item.SubItems[chDuty.Index].Text = period.duty.ToString("N2");
        }

        /// <summary>
        /// Each template goes to the list named by its sub-category prefix ("declarative_…",
        /// "petitionary_…", "attach_…"); a default template heads its list and is selected.
        /// </summary>
        private void FillTemplates()
        {
            var lists = new Dictionary<string, ComboBox>
            {
                { "declarative", cbDeclarative },
                { "petitionary", cbPetitionary },
                { "attach", cbAttach }
            };
            foreach (ComboBox list in lists.Values)
            {
                list.Items.Clear();
            }
            string suitType = GetSuitType() == ESuitType.estPleaStatement ? "suit statement" : "writ statement";
            foreach (JuristSettingValue template in _presenter.GetSettingValueTemplates(suitType, false))
            {
                ComboBox list;
                if (!lists.TryGetValue(template.msv_sub_category.Split('_')[0], out list))
                {
                    continue;
                }
                if (template.msv_is_default)
                {
                    list.Items.Insert(0, template);
                }
                else
                {
                    list.Items.Add(template);
                }
            }
            foreach (ComboBox list in lists.Values)
            {
                list.SelectedIndex = list.Items.Count > 0 ? 0 : -1;
            }
        }

        /// <summary>
        /// The id of the chosen template, or -1 when the list has none.
        /// </summary>
        private static long SelectedTemplateId(ComboBox list)
        {
            return list.SelectedItem == null ? -1 : ((JuristSettingValue)list.SelectedItem).msv_id;
        }

        private void LoadPeriods()
        {
            Cursor.Current = Cursors.WaitCursor;
            lvPeriods.Items.Clear();
            // The service has already shown its error when it gives null.
            IEnumerable<NoWastedDebtPeriod> periods = _presenter.GetWastedPeriods(tbFilter.Text);
            if (periods != null)
            {
                foreach (NoWastedDebtPeriod period in periods)
                {
                    ListViewItem item = new ListViewItem(period.debtor.AccountFormatted);
                    item.SubItems.Add(period.debtor.Fio);
                    item.SubItems.Add(period.debtor.Address);
                    item.SubItems.Add(period.first_month.ToShortDateString());
                    item.SubItems.Add(period.last_month.ToShortDateString());
                    item.SubItems.Add(period.debt_sum.ToString("N2"));
                    item.SubItems.Add(period.penalty.ToString("N2"));
                    item.SubItems.Add(string.Empty);
                    item.Tag = period;
                    item.Checked = true;
                    lvPeriods.Items.Add(item);
                    SetPeriodSuitType(item);
                }
            }
            lblPeriodsCount.Text = string.Format("Периодов задолженности: {0}", lvPeriods.Items.Count);
            Cursor.Current = Cursors.Default;
        }

        private void cbSuitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillTemplates();
            foreach (ListViewItem item in lvPeriods.Items)
            {
                SetPeriodSuitType(item);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadPeriods();
        }

        private void btnDropList_Click(object sender, EventArgs e)
        {
            if (Informant.ShowQuestion(ViewTitle, "Очистить список должников?", DialogType.YesNo) != DialogResult.Yes)
            {
                return;
            }
            if (!_presenter.DropDebtList())
            {
                Informant.ShowCancel(ViewTitle, "Список должников не очищен!");
                return;
            }
            LoadPeriods();
        }

        /// <summary>
        /// Every checked period becomes a suit whose package is put out in the chosen way; a printed
        /// or saved package marks its suit as ready and leaves the list. The first failure stops the
        /// run.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            List<ListViewItem> items = lvPeriods.CheckedItems.Cast<ListViewItem>().ToList();
            if (items.Count == 0)
            {
                Informant.ShowWarning(ViewTitle, "Не отмечено ни одного периода задолженности!");
                return;
            }
            ESuitOutMode outMode = rbPrinter.Checked ? ESuitOutMode.somPrinter : rbPdf.Checked ? ESuitOutMode.somPDF : ESuitOutMode.somViewer;
            // For PDF files the generator takes the output folder in place of the printer name.
            string printerName = cbPrinter.Text;
            if (outMode == ESuitOutMode.somPDF)
            {
                if (fbdPdfFolder.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                printerName = fbdPdfFolder.SelectedPath;
            }
            long[] templates = { SelectedTemplateId(cbDeclarative), SelectedTemplateId(cbPetitionary), SelectedTemplateId(cbAttach) };
            _presenter.InitialyseReportModule(frViewer, printerName);

            int done = 0;
            foreach (ListViewItem item in items)
            {
                var period = (NoWastedDebtPeriod)item.Tag;
                Suit suit = _presenter.GenerateSuit(period, templates);
                if (suit == null)
                {
                    Informant.ShowCancel(ViewTitle, string.Format("Иск по лицевому счёту {0} не создан!", period.debtor.AccountFormatted));
                    break;
                }
                if (!_presenter.ShowReportBySuit(suit, period.UnionServices, outMode, chbRequestTakingEvidence.Checked))
                {
                    break;
                }
                if (outMode != ESuitOutMode.somViewer)
                {
                    _presenter.SetSuitStateInDocumentsReady(suit.SuitId, suit.CourtDepartmentId.ToString());
                }
                lvPeriods.Items.Remove(item);
                done++;
            }
            lblPeriodsCount.Text = string.Format("Периодов задолженности: {0}", lvPeriods.Items.Count);
            Informant.ShowInformation(ViewTitle, string.Format("Сформировано исковых пакетов: {0}", done));
        }

        /// <summary>
        /// Opens the card of the period's owner, or of its first defendant when none is the owner.
        /// </summary>
        private void lvPeriods_DoubleClick(object sender, EventArgs e)
        {
            if (lvPeriods.SelectedItems.Count == 0)
            {
                return;
            }
            var period = (NoWastedDebtPeriod)lvPeriods.SelectedItems[0].Tag;
            _presenter.OpenPhysicalPersonView(period.Defendantes.FirstOrDefault(d => d.is_owner) ?? period.Defendantes.FirstOrDefault());
        }

        private void btSettings_Click(object sender, EventArgs e)
        {
            _presenter.SwitchToSettings();
        }

        private void btManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForBatchPleaView);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
