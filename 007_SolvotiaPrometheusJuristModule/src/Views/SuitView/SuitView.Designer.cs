namespace Solvotia.Prometheus.JuristModule.Views.SuitView
{
    partial class SuitView
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Основное");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Ответчики");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Решение суда");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Исполнительный лист");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("История состояний");
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.menuPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miPrintStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.miRequestTakingEvidence = new System.Windows.Forms.ToolStripMenuItem();
            this.ttHandle = new System.Windows.Forms.ToolTip(this.components);
            this.gbAccountInfo = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbServiceGroupName = new System.Windows.Forms.TextBox();
            this.tbAccount = new System.Windows.Forms.TextBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.btCreateSuitStatement = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btReturn = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btReturnWrit = new System.Windows.Forms.Button();
            this.pnDetails = new System.Windows.Forms.Panel();
            this.gbSuitShema = new System.Windows.Forms.GroupBox();
            this.tvSuitShema = new System.Windows.Forms.TreeView();
            this.gbSuitComment = new System.Windows.Forms.GroupBox();
            this.tbSuitComment = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btApplySuitComment = new System.Windows.Forms.Button();
            this.pnWork = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbSuitBalance = new System.Windows.Forms.GroupBox();
            this.tbSuitPenaltyBalance = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbSuitDutyBalance = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbSuitDebtBalance = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.gbWork = new System.Windows.Forms.GroupBox();
            this.lbEmpty = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.menuPrint.SuspendLayout();
            this.gbAccountInfo.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.pnDetails.SuspendLayout();
            this.gbSuitShema.SuspendLayout();
            this.gbSuitComment.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnWork.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbSuitBalance.SuspendLayout();
            this.gbWork.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // menuPrint
            // 
            this.menuPrint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPrintStatement,
            this.miRequestTakingEvidence});
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.Size = new System.Drawing.Size(310, 48);
            // 
            // miPrintStatement
            // 
            this.miPrintStatement.Name = "miPrintStatement";
            this.miPrintStatement.Size = new System.Drawing.Size(309, 22);
            this.miPrintStatement.Text = "Сформировать исковое заявление";
            this.miPrintStatement.Click += new System.EventHandler(this.miPrintStatement_Click);
            // 
            // miRequestTakingEvidence
            // 
            this.miRequestTakingEvidence.Name = "miRequestTakingEvidence";
            this.miRequestTakingEvidence.Size = new System.Drawing.Size(309, 22);
            this.miRequestTakingEvidence.Text = "Ходатайство об истребовании доказательств";
            this.miRequestTakingEvidence.Click += new System.EventHandler(this.miRequestTakingEvidence_Click);
            // 
            // ttHandle
            // 
            this.ttHandle.AutoPopDelay = 6000;
            this.ttHandle.InitialDelay = 500;
            this.ttHandle.ReshowDelay = 100;
            this.ttHandle.ShowAlways = true;
            this.ttHandle.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttHandle.ToolTipTitle = "Знаете ли вы...";
            // 
            // gbAccountInfo
            // 
            this.gbAccountInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbAccountInfo.Controls.Add(this.label9);
            this.gbAccountInfo.Controls.Add(this.tbServiceGroupName);
            this.gbAccountInfo.Controls.Add(this.tbAccount);
            this.gbAccountInfo.Controls.Add(this.lblNumber);
            this.gbAccountInfo.Controls.Add(this.tbAddress);
            this.gbAccountInfo.Controls.Add(this.label4);
            this.gbAccountInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAccountInfo.Location = new System.Drawing.Point(0, 22);
            this.gbAccountInfo.Name = "gbAccountInfo";
            this.gbAccountInfo.Size = new System.Drawing.Size(1031, 54);
            this.gbAccountInfo.TabIndex = 5;
            this.gbAccountInfo.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(652, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 32;
            this.label9.Text = "Группа услуг:";
            // 
            // tbServiceGroupName
            // 
            this.tbServiceGroupName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbServiceGroupName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbServiceGroupName.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbServiceGroupName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.tbServiceGroupName.Location = new System.Drawing.Point(652, 25);
            this.tbServiceGroupName.Name = "tbServiceGroupName";
            this.tbServiceGroupName.ReadOnly = true;
            this.tbServiceGroupName.Size = new System.Drawing.Size(370, 23);
            this.tbServiceGroupName.TabIndex = 29;
            this.tbServiceGroupName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbAccount
            // 
            this.tbAccount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAccount.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.tbAccount.Location = new System.Drawing.Point(6, 25);
            this.tbAccount.Name = "tbAccount";
            this.tbAccount.ReadOnly = true;
            this.tbAccount.Size = new System.Drawing.Size(180, 23);
            this.tbAccount.TabIndex = 28;
            this.tbAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(6, 10);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(90, 13);
            this.lblNumber.TabIndex = 27;
            this.lblNumber.Text = "Лицевой счёт №";
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAddress.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.tbAddress.Location = new System.Drawing.Point(192, 25);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ReadOnly = true;
            this.tbAddress.Size = new System.Drawing.Size(454, 23);
            this.tbAddress.TabIndex = 31;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(201, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Адрес:";
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbTitle.ForeColor = System.Drawing.Color.Navy;
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(1031, 22);
            this.lbTitle.TabIndex = 6;
            this.lbTitle.Text = "Информация о заявлении";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCreateSuitStatement
            // 
            this.btCreateSuitStatement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btCreateSuitStatement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCreateSuitStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCreateSuitStatement.ForeColor = System.Drawing.Color.Lime;
            this.btCreateSuitStatement.Location = new System.Drawing.Point(357, 4);
            this.btCreateSuitStatement.Name = "btCreateSuitStatement";
            this.btCreateSuitStatement.Size = new System.Drawing.Size(111, 23);
            this.btCreateSuitStatement.TabIndex = 57;
            this.btCreateSuitStatement.Text = "Создать иск";
            this.btCreateSuitStatement.UseVisualStyleBackColor = false;
            this.btCreateSuitStatement.Visible = false;
            this.btCreateSuitStatement.Click += new System.EventHandler(this.btCreateSuitStatement_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btDelete.ForeColor = System.Drawing.Color.DarkRed;
            this.btDelete.Location = new System.Drawing.Point(912, 4);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(111, 23);
            this.btDelete.TabIndex = 56;
            this.btDelete.Text = "Удалить";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btReturn
            // 
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(123, 4);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(111, 23);
            this.btReturn.TabIndex = 0;
            this.btReturn.Text = "Вернуться";
            this.btReturn.UseVisualStyleBackColor = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.ContextMenuStrip = this.menuPrint;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Location = new System.Drawing.Point(6, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(111, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Печать";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Location = new System.Drawing.Point(240, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(111, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnButtons
            // 
            this.pnButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnButtons.Controls.Add(this.btReturnWrit);
            this.pnButtons.Controls.Add(this.btDelete);
            this.pnButtons.Controls.Add(this.btCreateSuitStatement);
            this.pnButtons.Controls.Add(this.btnRefresh);
            this.pnButtons.Controls.Add(this.btnPrint);
            this.pnButtons.Controls.Add(this.btReturn);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 618);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(1031, 35);
            this.pnButtons.TabIndex = 58;
            // 
            // btReturnWrit
            // 
            this.btReturnWrit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btReturnWrit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btReturnWrit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturnWrit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btReturnWrit.ForeColor = System.Drawing.Color.Lime;
            this.btReturnWrit.Location = new System.Drawing.Point(795, 4);
            this.btReturnWrit.Name = "btReturnWrit";
            this.btReturnWrit.Size = new System.Drawing.Size(111, 23);
            this.btReturnWrit.TabIndex = 58;
            this.btReturnWrit.Text = "Вернуть приказ";
            this.btReturnWrit.UseVisualStyleBackColor = false;
            this.btReturnWrit.Visible = false;
            this.btReturnWrit.Click += new System.EventHandler(this.btReturnWrit_Click);
            // 
            // pnDetails
            // 
            this.pnDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnDetails.Controls.Add(this.gbSuitShema);
            this.pnDetails.Controls.Add(this.gbSuitComment);
            this.pnDetails.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDetails.Location = new System.Drawing.Point(0, 76);
            this.pnDetails.Name = "pnDetails";
            this.pnDetails.Size = new System.Drawing.Size(275, 542);
            this.pnDetails.TabIndex = 59;
            // 
            // gbSuitShema
            // 
            this.gbSuitShema.Controls.Add(this.tvSuitShema);
            this.gbSuitShema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSuitShema.Location = new System.Drawing.Point(0, 0);
            this.gbSuitShema.Name = "gbSuitShema";
            this.gbSuitShema.Size = new System.Drawing.Size(275, 442);
            this.gbSuitShema.TabIndex = 0;
            this.gbSuitShema.TabStop = false;
            this.gbSuitShema.Text = " Схема документа ";
            // 
            // tvSuitShema
            // 
            this.tvSuitShema.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvSuitShema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSuitShema.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.tvSuitShema.HideSelection = false;
            this.tvSuitShema.Location = new System.Drawing.Point(3, 16);
            this.tvSuitShema.Name = "tvSuitShema";
            treeNode1.Name = "tnMain";
            treeNode1.Text = "Основное";
            treeNode2.Name = "tnDefendants";
            treeNode2.Text = "Ответчики";
            treeNode3.Name = "tnCourtDecision";
            treeNode3.Text = "Решение суда";
            treeNode4.Name = "tnWrit";
            treeNode4.Text = "Исполнительный лист";
            treeNode5.Name = "tnHistory";
            treeNode5.Text = "История состояний";
            this.tvSuitShema.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.tvSuitShema.Size = new System.Drawing.Size(269, 423);
            this.tvSuitShema.TabIndex = 0;
            this.tvSuitShema.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSuitShema_AfterSelect);
            this.tvSuitShema.DoubleClick += new System.EventHandler(this.tvSuitShema_DoubleClick);
            // 
            // gbSuitComment
            // 
            this.gbSuitComment.Controls.Add(this.tbSuitComment);
            this.gbSuitComment.Controls.Add(this.panel2);
            this.gbSuitComment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbSuitComment.Location = new System.Drawing.Point(0, 442);
            this.gbSuitComment.Name = "gbSuitComment";
            this.gbSuitComment.Padding = new System.Windows.Forms.Padding(5);
            this.gbSuitComment.Size = new System.Drawing.Size(275, 100);
            this.gbSuitComment.TabIndex = 66;
            this.gbSuitComment.TabStop = false;
            this.gbSuitComment.Text = "Комментарий к заявлению";
            // 
            // tbSuitComment
            // 
            this.tbSuitComment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbSuitComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSuitComment.Location = new System.Drawing.Point(5, 18);
            this.tbSuitComment.Multiline = true;
            this.tbSuitComment.Name = "tbSuitComment";
            this.tbSuitComment.Size = new System.Drawing.Size(197, 77);
            this.tbSuitComment.TabIndex = 0;
            this.tbSuitComment.TextChanged += new System.EventHandler(this.tbSuitComment_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btApplySuitComment);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(202, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(68, 77);
            this.panel2.TabIndex = 0;
            // 
            // btApplySuitComment
            // 
            this.btApplySuitComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btApplySuitComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btApplySuitComment.Enabled = false;
            this.btApplySuitComment.FlatAppearance.BorderSize = 0;
            this.btApplySuitComment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btApplySuitComment.Location = new System.Drawing.Point(0, 0);
            this.btApplySuitComment.Name = "btApplySuitComment";
            this.btApplySuitComment.Size = new System.Drawing.Size(68, 77);
            this.btApplySuitComment.TabIndex = 65;
            this.btApplySuitComment.Text = "Сохранить";
            this.btApplySuitComment.UseVisualStyleBackColor = true;
            this.btApplySuitComment.Click += new System.EventHandler(this.btApplySuitComment_Click);
            // 
            // pnWork
            // 
            this.pnWork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnWork.Controls.Add(this.tableLayoutPanel1);
            this.pnWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnWork.Location = new System.Drawing.Point(0, 0);
            this.pnWork.Name = "pnWork";
            this.pnWork.Size = new System.Drawing.Size(750, 542);
            this.pnWork.TabIndex = 67;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gbSuitBalance, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbWork, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(750, 542);
            this.tableLayoutPanel1.TabIndex = 64;
            // 
            // gbSuitBalance
            // 
            this.gbSuitBalance.Controls.Add(this.tbSuitPenaltyBalance);
            this.gbSuitBalance.Controls.Add(this.label19);
            this.gbSuitBalance.Controls.Add(this.tbSuitDutyBalance);
            this.gbSuitBalance.Controls.Add(this.label15);
            this.gbSuitBalance.Controls.Add(this.tbSuitDebtBalance);
            this.gbSuitBalance.Controls.Add(this.label18);
            this.gbSuitBalance.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSuitBalance.Location = new System.Drawing.Point(3, 3);
            this.gbSuitBalance.Name = "gbSuitBalance";
            this.gbSuitBalance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbSuitBalance.Size = new System.Drawing.Size(744, 46);
            this.gbSuitBalance.TabIndex = 63;
            this.gbSuitBalance.TabStop = false;
            this.gbSuitBalance.Text = " Текущий остаток задолженности ";
            // 
            // tbSuitPenaltyBalance
            // 
            this.tbSuitPenaltyBalance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbSuitPenaltyBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSuitPenaltyBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSuitPenaltyBalance.ForeColor = System.Drawing.Color.Black;
            this.tbSuitPenaltyBalance.Location = new System.Drawing.Point(533, 17);
            this.tbSuitPenaltyBalance.MaxLength = 18;
            this.tbSuitPenaltyBalance.Name = "tbSuitPenaltyBalance";
            this.tbSuitPenaltyBalance.ReadOnly = true;
            this.tbSuitPenaltyBalance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbSuitPenaltyBalance.Size = new System.Drawing.Size(102, 20);
            this.tbSuitPenaltyBalance.TabIndex = 37;
            this.tbSuitPenaltyBalance.Text = "-= нет =-";
            this.tbSuitPenaltyBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(497, 20);
            this.label19.Name = "label19";
            this.label19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label19.Size = new System.Drawing.Size(36, 13);
            this.label19.TabIndex = 36;
            this.label19.Text = "Пеня:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSuitDutyBalance
            // 
            this.tbSuitDutyBalance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbSuitDutyBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSuitDutyBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSuitDutyBalance.ForeColor = System.Drawing.Color.Black;
            this.tbSuitDutyBalance.Location = new System.Drawing.Point(341, 17);
            this.tbSuitDutyBalance.MaxLength = 18;
            this.tbSuitDutyBalance.Name = "tbSuitDutyBalance";
            this.tbSuitDutyBalance.ReadOnly = true;
            this.tbSuitDutyBalance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbSuitDutyBalance.Size = new System.Drawing.Size(102, 20);
            this.tbSuitDutyBalance.TabIndex = 35;
            this.tbSuitDutyBalance.Text = "-= нет =-";
            this.tbSuitDutyBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(271, 20);
            this.label15.Name = "label15";
            this.label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label15.Size = new System.Drawing.Size(68, 13);
            this.label15.TabIndex = 34;
            this.label15.Text = "Накладные:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSuitDebtBalance
            // 
            this.tbSuitDebtBalance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbSuitDebtBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSuitDebtBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSuitDebtBalance.ForeColor = System.Drawing.Color.Black;
            this.tbSuitDebtBalance.Location = new System.Drawing.Point(149, 17);
            this.tbSuitDebtBalance.MaxLength = 18;
            this.tbSuitDebtBalance.Name = "tbSuitDebtBalance";
            this.tbSuitDebtBalance.ReadOnly = true;
            this.tbSuitDebtBalance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbSuitDebtBalance.Size = new System.Drawing.Size(102, 20);
            this.tbSuitDebtBalance.TabIndex = 33;
            this.tbSuitDebtBalance.Text = "-= нет =-";
            this.tbSuitDebtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(78, 20);
            this.label18.Name = "label18";
            this.label18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label18.Size = new System.Drawing.Size(71, 13);
            this.label18.TabIndex = 32;
            this.label18.Text = "Реализация:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbWork
            // 
            this.gbWork.Controls.Add(this.lbEmpty);
            this.gbWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWork.Location = new System.Drawing.Point(3, 55);
            this.gbWork.Name = "gbWork";
            this.gbWork.Size = new System.Drawing.Size(744, 484);
            this.gbWork.TabIndex = 1;
            this.gbWork.TabStop = false;
            this.gbWork.Text = " Детали ";
            // 
            // lbEmpty
            // 
            this.lbEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbEmpty.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbEmpty.ForeColor = System.Drawing.Color.Silver;
            this.lbEmpty.Location = new System.Drawing.Point(3, 16);
            this.lbEmpty.Name = "lbEmpty";
            this.lbEmpty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbEmpty.Size = new System.Drawing.Size(738, 465);
            this.lbEmpty.TabIndex = 4;
            this.lbEmpty.Text = "Нет информации для отображения\r\nна данной панели.\r\nПожалуйста, выберите другое\r\nз" +
    "начение из схемы документа";
            this.lbEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Location = new System.Drawing.Point(275, 76);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 542);
            this.splitter1.TabIndex = 68;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnWork);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(281, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 542);
            this.panel1.TabIndex = 69;
            // 
            // SuitView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnDetails);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.gbAccountInfo);
            this.Controls.Add(this.lbTitle);
            this.Name = "SuitView";
            this.Size = new System.Drawing.Size(1031, 653);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.menuPrint.ResumeLayout(false);
            this.gbAccountInfo.ResumeLayout(false);
            this.gbAccountInfo.PerformLayout();
            this.pnButtons.ResumeLayout(false);
            this.pnDetails.ResumeLayout(false);
            this.gbSuitShema.ResumeLayout(false);
            this.gbSuitComment.ResumeLayout(false);
            this.gbSuitComment.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnWork.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbSuitBalance.ResumeLayout(false);
            this.gbSuitBalance.PerformLayout();
            this.gbWork.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ContextMenuStrip menuPrint;
        private System.Windows.Forms.ToolStripMenuItem miPrintStatement;
        private System.Windows.Forms.ToolTip ttHandle;
        private System.Windows.Forms.ToolStripMenuItem miRequestTakingEvidence;
        private System.Windows.Forms.GroupBox gbAccountInfo;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btCreateSuitStatement;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btReturn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbServiceGroupName;
        private System.Windows.Forms.TextBox tbAccount;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnDetails;
        private System.Windows.Forms.GroupBox gbSuitShema;
        private System.Windows.Forms.TreeView tvSuitShema;
        private System.Windows.Forms.GroupBox gbSuitComment;
        private System.Windows.Forms.TextBox tbSuitComment;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btApplySuitComment;
        private System.Windows.Forms.Panel pnWork;
        private System.Windows.Forms.GroupBox gbWork;
        private System.Windows.Forms.GroupBox gbSuitBalance;
        private System.Windows.Forms.TextBox tbSuitPenaltyBalance;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbSuitDutyBalance;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbSuitDebtBalance;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lbEmpty;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btReturnWrit;
    }
}
