/*
 * A modal dialog that looks up court suits by a search string within the current heat region,
 * lists them and hands back the chosen suit's account and suit ids through AccountId and SuitId.
 * Setting SearchParameter, whether from the caller or from the search button, Enter or Tab in the
 * text box, runs SearchSuits and then UdateAccountDlv to refill the list. Selecting a row stores
 * its ids, fills the detail labels and enables OK. A double click or Enter on the list closes the
 * form with OK, and Escape closes it with Cancel. PaymentPreseter must be set before any search or
 * row drawing, because those steps and FormatRow call it.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.JuristModule.Interface;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.PaymentRegisterView
{
    public partial class SearchSuitForm : Form
    {
        /// <summary> Контроллер объекта представления </summary>
        public PaymentRegisterViewPresenter PaymentPreseter { get; set; }

        /// <summary>Регион поставки услуги</summary>
        private long p_heat_region_id;
        /// <summary>Строка парам5етров поиска лицевых счетов для исходного объекта поиска</summary>
        private string p_search_parameter;

        /// <summary>Идентификатор выбранного лицевого счёта</summary>
        private long v_account_id;
        /// <summary>Идентификатор выбранного иска</summary>
        private long v_suit_id;
        
        private IEnumerable<SSuit> SearchSuits()
        {
            // The region is kept in a field because UdateAccountDlv checks it: a region Id of 0
            // leaves the list unfilled.
            p_heat_region_id = PaymentPreseter.GetSettingService.GetHeatRegion().Id;
            return PaymentPreseter.GetWorkingSuitsByParameter(p_search_parameter, p_heat_region_id);
        }

        /// <summary>
        /// Repaints the list only when both a region and a non-empty parameter are known; otherwise
        /// the list keeps whatever state the caller left it in.
        /// </summary>
        private void UdateAccountDlv(IEnumerable<SSuit> SSuits)
        // Перезаполнить и перерисовать список
        {
            if (p_heat_region_id != 0 && p_search_parameter.Length > 0)
            {
                dlvSearchSuits.BeginUpdate();
                dlvSearchSuits.Refresh();
                // Очищаем список
                dlvSearchSuits.ClearObjects();

                dlvSearchSuits.Objects = SSuits;
                dlvSearchSuits.EndUpdate();

                // Reading Count also rewrites the search group caption with the number found, so
                // this check keeps that caption current.
                if (Count != 0)
                {
                    // Focusing the first item does not select it, so SelectedItem may still be
                    // null here; in that case SetDataText shows the "not selected" placeholder.
                    dlvSearchSuits.FocusedItem = dlvSearchSuits.Items[0];
                    dlvSearchSuits.TopItem = dlvSearchSuits.Items[0];

                    dlvSearchSuits.Focus();

                    SetDataText(dlvSearchSuits.SelectedItem != null ? (SSuit)dlvSearchSuits.SelectedItem.RowObject : null);
                }
                else
                    tbSearchParameter.Focus();
            }
        }



        /// <summary>Возвращает количество найденных исков</summary>
        public Int32 Count
        {
            // The getter has a side effect: every read, including those from AccountId, SuitId and
            // UdateAccountDlv, refreshes the caption with the current row count.
            get
            {
                gbSearchParameter.Text = String.Format(@"Услови&е поиска, ( найдено {0} ):", dlvSearchSuits.Items.Count);
                return dlvSearchSuits.Items.Count;
            }
        }
        /// <summary>Свойство управляющее строкой параметров поиска</summary>
        public String SearchParameter
        {
            set
            {
                SetDataText(null);
                btOK.Enabled = false;

                // The stored parameter is read back from the text box, so it matches the text the
                // box shows.
                tbSearchParameter.Text = value;
                p_search_parameter = tbSearchParameter.Text;
                // An empty string skips the search entirely, so the old list stays cleared only by
                // the explicit calls above and below.
                if (p_search_parameter != String.Empty)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    dlvSearchSuits.ClearObjects();
                    IEnumerable<SSuit> col = SearchSuits();

                    UdateAccountDlv(col);
                    Cursor.Current = Cursors.Default;
                }
            }
            get
            {
                return p_search_parameter;
            }
        }
        /// <summary>Идентификатор лицевого счёта найденного иска</summary>
        public long AccountId
        {
            get
            {
                // With an empty list this returns 0 even if an id from an earlier search is still
                // stored.
                if (Count != 0)
                    return v_account_id;
                else
                    return 0;
            }
        }

        /// <summary>Идентификатор найденного иска</summary>
        public long SuitId
        {
            get
            {
                if (Count != 0)
                    return v_suit_id;
                else
                    return 0;
            }
        }

        /// <summary>Конструктор формы поиска исков</summary>
        public SearchSuitForm()
        {
            InitializeComponent();
        }

        #region Обработка событий формы
        // Начало работы формы
        private void SearchSuitForm_Load(object sender, EventArgs e)
        {
            // Load runs when the dialog is first shown, so it resets the ids and disables OK even
            // after a search made earlier through SearchParameter; the next row selection sets
            // them again.
            v_account_id = 0;
            v_suit_id = 0;

            SetDataText(null);
            btOK.Enabled = false;
        }

        // Щелчёк на кнопке обновление списка
        private void btUpdateResult_Click(object sender, EventArgs e)
        {
            SearchParameter = tbSearchParameter.Text;
        }

        // Нажатие кнопки в поле параметров поиска
        private void tbSearchParameter_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab is handled as well as Enter; moving focus to the search button first keeps the
            // caret out of the text box while the list is rebuilt.
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
            {
                // Выбудем список
                btUpdateResult.Focus();
                SearchParameter = tbSearchParameter.Text;
            }
        }

        // Состояние кнопки поиска
        private void tbSearchParameter_TextChanged(object sender, EventArgs e)
        {
            // An empty box disables the search button, though SearchParameter can still be set
            // from code.
            btUpdateResult.Enabled = tbSearchParameter.Text.Length != 0;
        }

        // Обработка выбора записи - показывает подвал
        private void dlvSearchSuits_SelectedIndexChanged(object sender, EventArgs e)
        {
            SSuit sSuit = dlvSearchSuits.SelectedItem != null ? (SSuit)dlvSearchSuits.SelectedItem.RowObject : null;
            if (sSuit != null)
            {
                // Both ids come from the same row, so AccountId and SuitId always describe one
                // suit.
                v_account_id = sSuit.account_id;

                v_suit_id = sSuit.suit_id;
                btOK.Enabled = true;

                SetDataText(sSuit);
            }
            else
            {
                v_account_id = 0;
                v_suit_id = 0;
                btOK.Enabled = false;
            }
        }

        // Двойной щелчок на списке исков
        private void dlvSearchSuits_DoubleClick(object sender, EventArgs e)
        {
            SSuit sSuit = dlvSearchSuits.SelectedItem != null ? (SSuit)dlvSearchSuits.SelectedItem.RowObject : null;
            if (sSuit != null)
            {
                v_account_id = sSuit.account_id;
                v_suit_id = sSuit.suit_id;
                // Setting DialogResult on a modal form closes it, and the caller then reads
                // AccountId and SuitId.
                DialogResult = DialogResult.OK;
            }
        }
        // Поимка нажатий клавиатуры на списке исков
        private void dlvSearchSuits_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                dlvSearchSuits_DoubleClick(sender, null);
        }
        // Поимка нажатий клавиатуры на форме
        private void SearchSuitForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even when a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Passing null blanks every label and shows the "not selected" text in the id label.
        /// </summary>
        private void SetDataText(SSuit sSuit)
        {
            lbDataSuitId.Text = (sSuit != null) ? sSuit.suit_id.ToString() : @"Не выбрано";
            lbDataCourtNumber.Text = (sSuit != null) ? sSuit.court_number : "";
            lbDataSuitType.Text = (sSuit != null) ? sSuit.suit_type : "";
            lbDataSuitStatus.Text = (sSuit != null) ? sSuit.suit_state : "";
            lbDataSuitBegin.Text = (sSuit != null) ? sSuit.suit_begin.ToString() : "";
            lbDataSuitEnd.Text = (sSuit != null) ? sSuit.suit_end.ToString() : "";
            // The claim total is the sum of three parts; for example, debt 1000, duty 200 and
            // penalty 50 show 1250.
            lbDataSuitAllSumm.Text = (sSuit != null) ? (sSuit.suit_debt + sSuit.suit_duty + sSuit.suit_penalty).ToString() : "";
            lbDataSuitDebt.Text = (sSuit != null) ? sSuit.suit_debt.ToString() : "";
            lbDataSuitDuty.Text = (sSuit != null) ? sSuit.suit_duty.ToString() : "";
            lbDataSuitPenalty.Text = (sSuit != null) ? sSuit.suit_penalty.ToString() : "";
            // Обработка иска старого (импортированного) образца.
            lbDataSuitTehnology.Text = (sSuit != null) ? (sSuit.suit_is_old == true ? @"Старый (имп./ручной) иск" : @"Новый (по дебеторке) иск") : "";

        }
        #endregion

        #region Обработка событий от списка ИСКОВ
        /// <summary>Подсветка фоном строки иска старого (импортированного) образца </summary>
        private void dlvSearchSuits_FormatRow(object sender, FormatRowEventArgs e)
        {
            // The row colour is chosen by the presenter from the suit's old-or-new flag, so every
            // drawn row depends on PaymentPreseter being set.
            e.Item.BackColor = PaymentPreseter.SetBackgroundColor(((SSuit)e.Item.RowObject).suit_is_old); 
        }
        #endregion
    }
}
