using BrightIdeasSoftware;
namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class _panelReservationList
    {
        ///<summary>
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dlvReservations = new BrightIdeasSoftware.DataListView();
            this.reservation_id = new BrightIdeasSoftware.OLVColumn();
            this.reservation_change_user = new BrightIdeasSoftware.OLVColumn();
            this.reservation_event_date = new BrightIdeasSoftware.OLVColumn();
            this.reservation_chet_number = new BrightIdeasSoftware.OLVColumn();
            this.reservation_address = new BrightIdeasSoftware.OLVColumn();
            this.reservation_fio = new BrightIdeasSoftware.OLVColumn();
            this.reservation_begin = new BrightIdeasSoftware.OLVColumn();
            this.reservation_end = new BrightIdeasSoftware.OLVColumn();
            this.reservation_begin_balance = new BrightIdeasSoftware.OLVColumn();
            this.reservation_curr_balance = new BrightIdeasSoftware.OLVColumn();
            this.reservation_reason = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dlvReservations)).BeginInit();
            this.SuspendLayout();
            // 
            // dlvReservations
            // 
            this.dlvReservations.AllColumns.Add(this.reservation_id);
            this.dlvReservations.AllColumns.Add(this.reservation_change_user);
            this.dlvReservations.AllColumns.Add(this.reservation_event_date);
            this.dlvReservations.AllColumns.Add(this.reservation_chet_number);
            this.dlvReservations.AllColumns.Add(this.reservation_address);
            this.dlvReservations.AllColumns.Add(this.reservation_fio);
            this.dlvReservations.AllColumns.Add(this.reservation_begin);
            this.dlvReservations.AllColumns.Add(this.reservation_end);
            this.dlvReservations.AllColumns.Add(this.reservation_begin_balance);
            this.dlvReservations.AllColumns.Add(this.reservation_curr_balance);
            this.dlvReservations.AllColumns.Add(this.reservation_reason);
            this.dlvReservations.AllowColumnReorder = true;
            this.dlvReservations.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dlvReservations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.reservation_id,
            this.reservation_change_user,
            this.reservation_event_date,
            this.reservation_chet_number,
            this.reservation_address,
            this.reservation_fio,
            this.reservation_begin,
            this.reservation_end,
            this.reservation_begin_balance,
            this.reservation_curr_balance,
            this.reservation_reason});
            this.dlvReservations.DataSource = null;
            this.dlvReservations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvReservations.EmptyListMsg = "Иски не найдены";
            this.dlvReservations.FullRowSelect = true;
            this.dlvReservations.GridLines = true;
            this.dlvReservations.HideSelection = false;
            this.dlvReservations.Location = new System.Drawing.Point(0, 0);
            this.dlvReservations.MenuLabelColumns = "Колонки";
            this.dlvReservations.MenuLabelGroupBy = "Группировать по \'{0}\'";
            this.dlvReservations.MenuLabelLockGroupingOn = "Зафиксировать группировку по \'{0}\'";
            this.dlvReservations.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvReservations.MenuLabelSortAscending = "Сортировать в возрастающем порядке по \'{0}\'";
            this.dlvReservations.MenuLabelSortDescending = "Сортировать в убывающем порядке по \'{0}\'";
            this.dlvReservations.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvReservations.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по \'{0}\'";
            this.dlvReservations.MenuLabelUnsort = "Убрать сортировку";
            this.dlvReservations.MultiSelect = false;
            this.dlvReservations.Name = "dlvReservations";
            this.dlvReservations.OverlayText.Text = "";
            this.dlvReservations.SelectAllOnControlA = false;
            this.dlvReservations.ShowCommandMenuOnRightClick = true;
            this.dlvReservations.ShowGroups = false;
            this.dlvReservations.ShowItemCountOnGroups = true;
            this.dlvReservations.Size = new System.Drawing.Size(1080, 380);
            this.dlvReservations.SortGroupItemsByPrimaryColumn = false;
            this.dlvReservations.TabIndex = 11;
            this.dlvReservations.TintSortColumn = true;
            this.dlvReservations.UseCellFormatEvents = true;
            this.dlvReservations.UseCompatibleStateImageBehavior = false;
            this.dlvReservations.UseOverlays = false;
            this.dlvReservations.View = System.Windows.Forms.View.Details;
            this.dlvReservations.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.dlvReservations_FormatRow);
            this.dlvReservations.DoubleClick += new System.EventHandler(this.dlvReservations_DoubleClick);
            this.dlvReservations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlvReservations_KeyDown);
            // 
            // reservation_id
            // 
            this.reservation_id.AspectName = "reservation_id";
            this.reservation_id.Groupable = false;
            this.reservation_id.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.reservation_id.IsEditable = false;
            this.reservation_id.Text = "ИД карантина";
            this.reservation_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.reservation_id.Width = 70;
            // 
            // reservation_change_user
            // 
            this.reservation_change_user.AspectName = "reservation_change_user";
            this.reservation_change_user.Groupable = false;
            this.reservation_change_user.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.reservation_change_user.IsEditable = false;
            this.reservation_change_user.Text = "Пользователь";
            this.reservation_change_user.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.reservation_change_user.Width = 80;
            // 
            // reservation_event_date
            // 
            this.reservation_event_date.AspectName = "reservation_event_date";
            this.reservation_event_date.AspectToStringFormat = "{0:d}";
            this.reservation_event_date.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.reservation_event_date.Text = "Дата создания";
            this.reservation_event_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.reservation_event_date.Width = 90;
            // 
            // reservation_chet_number
            // 
            this.reservation_chet_number.AspectName = "reservation_chet_number";
            this.reservation_chet_number.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.reservation_chet_number.Text = "Лицевой счёт";
            this.reservation_chet_number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.reservation_chet_number.Width = 123;
            // 
            // reservation_address
            // 
            this.reservation_address.AspectName = "reservation_address";
            this.reservation_address.IsEditable = false;
            this.reservation_address.Text = "Адрес";
            this.reservation_address.Width = 300;
            // 
            // reservation_fio
            // 
            this.reservation_fio.AspectName = "reservation_fio";
            this.reservation_fio.IsEditable = false;
            this.reservation_fio.Text = "ФИО";
            this.reservation_fio.Width = 300;
            // 
            // reservation_begin
            // 
            this.reservation_begin.AspectName = "reservation_begin";
            this.reservation_begin.AspectToStringFormat = "{0:d}";
            this.reservation_begin.Groupable = false;
            this.reservation_begin.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.reservation_begin.IsEditable = false;
            this.reservation_begin.Text = "Начало";
            this.reservation_begin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.reservation_begin.Width = 103;
            // 
            // reservation_end
            // 
            this.reservation_end.AspectName = "reservation_end";
            this.reservation_end.AspectToStringFormat = "{0:d}";
            this.reservation_end.Groupable = false;
            this.reservation_end.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.reservation_end.IsEditable = false;
            this.reservation_end.Text = "Конец";
            this.reservation_end.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.reservation_end.Width = 97;
            // 
            // reservation_begin_balance
            // 
            this.reservation_begin_balance.AspectName = "reservation_begin_balance";
            this.reservation_begin_balance.AspectToStringFormat = "";
            this.reservation_begin_balance.Groupable = false;
            this.reservation_begin_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.reservation_begin_balance.IsEditable = false;
            this.reservation_begin_balance.Text = "Долг при создании";
            this.reservation_begin_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.reservation_begin_balance.Width = 103;
            // 
            // reservation_curr_balance
            // 
            this.reservation_curr_balance.AspectName = "reservation_curr_balance";
            this.reservation_curr_balance.Groupable = false;
            this.reservation_curr_balance.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.reservation_curr_balance.IsEditable = false;
            this.reservation_curr_balance.Text = "Текущий долг";
            this.reservation_curr_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.reservation_curr_balance.Width = 94;
            // 
            // reservation_reason
            // 
            this.reservation_reason.AspectName = "reservation_reason";
            this.reservation_reason.IsEditable = false;
            this.reservation_reason.Text = "Основание";
            this.reservation_reason.Width = 500;
            // 
            // _panelReservationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.dlvReservations);
            this.Name = "_panelReservationList";
            this.Size = new System.Drawing.Size(1080, 380);
            ((System.ComponentModel.ISupportInitialize)(this.dlvReservations)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DataListView dlvReservations;
        private OLVColumn reservation_id;
        private OLVColumn reservation_event_date;
        private OLVColumn reservation_change_user;
        private OLVColumn reservation_chet_number;
        private OLVColumn reservation_address;
        private OLVColumn reservation_begin_balance;
        private OLVColumn reservation_begin;
        private OLVColumn reservation_end;
        private OLVColumn reservation_curr_balance;
        private OLVColumn reservation_reason;
        private OLVColumn reservation_fio;
    }
}
