/*
 * Modal dialog that shows a header and two date pickers and reports the chosen dates. Two flags
 * per date set each picker's format and lock, and the caller reads BeginPeriod and EndPeriod after
 * OK. The form opens at the point the caller gives and closes through the dialog results of its
 * buttons.
 */
namespace Solvotia.Prometheus.Infrastructure.Components
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Модальная форма выбора периода: начало и конец; флаги задают, можно ли менять день и месяц каждой даты
    /// </summary>
    public class CheckPeriodDialog : Form
    {
        private Label lbHeader;
        private DateTimePicker dtpBegin;
        private DateTimePicker dtpEnd;
        private Button btOk;
        private Button btCancel;

        /// <summary>
        /// A date whose day may not be changed is shown as a month; a date with neither flag set is
        /// shown but locked.
        /// </summary>
        public CheckPeriodDialog(DateTime beginPeriod, DateTime endPeriod, Point position, string header,
                                 bool beginDayEnabled, bool beginMonthEnabled, bool endDayEnabled, bool endMonthEnabled)
        {
            InitializeComponent();
            lbHeader.Text = header;
            SetPicker(dtpBegin, beginPeriod, beginDayEnabled, beginMonthEnabled);
            SetPicker(dtpEnd, endPeriod, endDayEnabled, endMonthEnabled);
            // Takes effect because the form's start position is Manual.
            Location = position;
        }

        public DateTime BeginPeriod
        {
            // The time of day is dropped. In month-only mode the day stays the one passed in, so a
            // start on the 15th stays on the 15th of whichever month is picked.
            get { return dtpBegin.Value.Date; }
        }

        public DateTime EndPeriod
        {
            get { return dtpEnd.Value.Date; }
        }

        private static void SetPicker(DateTimePicker picker, DateTime value, bool dayEnabled, bool monthEnabled)
        {
            picker.Value = value;
            picker.Format = DateTimePickerFormat.Custom;
            // When the day is not enabled, only month and year are shown, so only they can be
            // changed.
            picker.CustomFormat = dayEnabled ? "dd.MM.yyyy" : "MMMM yyyy";
            picker.Enabled = dayEnabled || monthEnabled;
        }

        private void InitializeComponent()
        {
            this.lbHeader = new Label();
            this.dtpBegin = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // lbHeader
            // 
            this.lbHeader.Location = new Point(12, 9);
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Size = new Size(376, 70);
            this.lbHeader.TabIndex = 0;
            // 
            // dtpBegin
            // 
            this.dtpBegin.Location = new Point(12, 85);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new Size(180, 20);
            this.dtpBegin.TabIndex = 1;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new Point(208, 85);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(180, 20);
            this.dtpEnd.TabIndex = 2;
            // 
            // btOk
            // 
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.FlatStyle = FlatStyle.Flat;
            this.btOk.Location = new Point(227, 118);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(80, 23);
            this.btOk.TabIndex = 3;
            this.btOk.Text = "ОК";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.FlatStyle = FlatStyle.Flat;
            this.btCancel.Location = new Point(313, 118);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "Отмена";
            // 
            // CheckPeriodDialog
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(400, 153);
            this.Controls.Add(this.lbHeader);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "CheckPeriodDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Период";
            this.ResumeLayout(false);
        }
    }
}
