using System;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;

namespace Solvotia.Prometheus.JuristModule.Views.SuitView
{
    /// <summary>
    /// Панель исполнительного листа иска: просмотр, ввод нового и сохранение
    /// </summary>
    public partial class mdcExecutionWrits : UserControl
    {
        /// <summary>
        /// Состояние иска, с которым вводится новый исполнительный лист
        /// </summary>
        private const string WritObtainedState = "obtained writ of execution";

        private readonly SuitService _suitService;
        private readonly EventHandler _onApply;
        private readonly EventHandler _onClose;
        private WritOfExecutory _writ;

        /// <summary>
        /// Презентер формы иска, открывшей панель
        /// </summary>
        public SuitViewPresenter suitViewPresenter;

        public mdcExecutionWrits()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Without a writ a new one is started for the suit: its period and amounts are the suit's,
        /// and it carries the history entry of the state "obtained writ of execution".
        /// </summary>
        public mdcExecutionWrits(Suit suit, SuitService suitService, EventHandler onApply, EventHandler onClose, WritOfExecutory exWrit)
        {
            InitializeComponent();
            _suitService = suitService;
            _onApply = onApply;
            _onClose = onClose;
            _writ = exWrit ?? NewWrit(suit);
            FillControls();
        }

        public WritOfExecutory Writ
        {
            get { return _writ; }
        }

        private WritOfExecutory NewWrit(Suit suit)
        {
            var writ = new WritOfExecutory
            {
                suit_id = suit.SuitId,
                writ_begin_debt = suit.PaymentPeriodStart,
                writ_end_debt = suit.PaymentPeriodEnd,
                writ_debt = suit.Balance,
                writ_duty = suit.duty_balance,
                writ_penalty = suit.penalty_balance
            };
            SuitState state = _suitService.GetSuitsStates(true).FirstOrDefault(s => s.str_id == WritObtainedState);
            if (state != null)
            {
                writ.SetState(state);
                writ.writ_histories.Add(new SuitHistory
                {
                    history_suit_id = suit.SuitId,
                    history_suit_state_id = state.suit_state_id,
                    history_state_change_date = DateTime.Now,
                    history_suit_state_caption = state.description
                });
            }
            return writ;
        }

        private void FillControls()
        {
            lbState.Text = _writ.writ_state_caption;
            tbNumber.Text = _writ.writ_full_number;
            dtpReceipt.Value = _writ.writ_date_receipt;
            dtpBegin.Value = _writ.writ_begin_debt;
            dtpEnd.Value = _writ.writ_end_debt;
            neDebt.Value = _writ.writ_debt;
            neDuty.Value = _writ.writ_duty;
            nePenalty.Value = _writ.writ_penalty;
            tbComments.Text = _writ.writ_comments;
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            _writ.writ_full_number = tbNumber.Text;
            _writ.writ_date_receipt = dtpReceipt.Value.Date;
            _writ.writ_begin_debt = dtpBegin.Value.Date;
            _writ.writ_end_debt = dtpEnd.Value.Date;
            _writ.writ_debt = neDebt.Value;
            _writ.writ_duty = neDuty.Value;
            _writ.writ_penalty = nePenalty.Value;
            _writ.writ_comments = tbComments.Text;
            // The service shows its own errors and answers null, and the panel then keeps the
            // entered values for another try.
            WritOfExecutory saved = _suitService.ApplyWritOfExecutory(_writ);
            if (saved == null)
                return;
            _writ = saved;
            FillControls();
            if (_onApply != null)
                _onApply(this, EventArgs.Empty);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            if (_onClose != null)
                _onClose(this, EventArgs.Empty);
        }
    }
}
