namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class mdcSuitMainData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbPriceByDecision = new System.Windows.Forms.GroupBox();
            this.lbCourtDecisionNotFound = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbPenaltyByDecision = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbDebtStartDateByDecision = new System.Windows.Forms.TextBox();
            this.tbDebtEndDateByDecision = new System.Windows.Forms.TextBox();
            this.tbDutyByDecision = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbDebtByDecision = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.gbPriceByStatement = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPenaltyByStatement = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDebtStartDateByStatement = new System.Windows.Forms.TextBox();
            this.tbDebtByStatement = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDebtEndDateByStatement = new System.Windows.Forms.TextBox();
            this.tbDutyByStatement = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnDetails = new System.Windows.Forms.Panel();
            this.tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.gbSuitState = new System.Windows.Forms.GroupBox();
            this.lbSuitState = new System.Windows.Forms.Label();
            this.btnSetNewSuitState = new System.Windows.Forms.Button();
            this.menuState = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mdcSuitDefendants = new mdcSuitDefendantesList();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.gbPriceByDecision.SuspendLayout();
            this.gbPriceByStatement.SuspendLayout();
            this.pnDetails.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            this.gbSuitState.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPriceByDecision
            // 
            this.gbPriceByDecision.BackColor = System.Drawing.Color.LightSteelBlue;
            this.gbPriceByDecision.Controls.Add(this.lbCourtDecisionNotFound);
            this.gbPriceByDecision.Controls.Add(this.label7);
            this.gbPriceByDecision.Controls.Add(this.tbPenaltyByDecision);
            this.gbPriceByDecision.Controls.Add(this.label8);
            this.gbPriceByDecision.Controls.Add(this.label10);
            this.gbPriceByDecision.Controls.Add(this.tbDebtStartDateByDecision);
            this.gbPriceByDecision.Controls.Add(this.tbDebtEndDateByDecision);
            this.gbPriceByDecision.Controls.Add(this.tbDutyByDecision);
            this.gbPriceByDecision.Controls.Add(this.label11);
            this.gbPriceByDecision.Controls.Add(this.tbDebtByDecision);
            this.gbPriceByDecision.Controls.Add(this.label12);
            this.gbPriceByDecision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPriceByDecision.Location = new System.Drawing.Point(373, 3);
            this.gbPriceByDecision.Name = "gbPriceByDecision";
            this.gbPriceByDecision.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbPriceByDecision.Size = new System.Drawing.Size(364, 92);
            this.gbPriceByDecision.TabIndex = 64;
            this.gbPriceByDecision.TabStop = false;
            this.gbPriceByDecision.Text = " Информация о задолженности к взысканию по решению суда";
            // 
            // lbCourtDecisionNotFound
            // 
            this.lbCourtDecisionNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCourtDecisionNotFound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbCourtDecisionNotFound.Location = new System.Drawing.Point(69, 68);
            this.lbCourtDecisionNotFound.Name = "lbCourtDecisionNotFound";
            this.lbCourtDecisionNotFound.Size = new System.Drawing.Size(102, 22);
            this.lbCourtDecisionNotFound.TabIndex = 63;
            this.lbCourtDecisionNotFound.Tag = "*";
            this.lbCourtDecisionNotFound.Text = "<?>";
            this.lbCourtDecisionNotFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCourtDecisionNotFound.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(38, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 62;
            this.label7.Text = " по: ";
            // 
            // tbPenaltyByDecision
            // 
            this.tbPenaltyByDecision.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPenaltyByDecision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPenaltyByDecision.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPenaltyByDecision.ForeColor = System.Drawing.Color.Black;
            this.tbPenaltyByDecision.Location = new System.Drawing.Point(253, 65);
            this.tbPenaltyByDecision.MaxLength = 18;
            this.tbPenaltyByDecision.Name = "tbPenaltyByDecision";
            this.tbPenaltyByDecision.ReadOnly = true;
            this.tbPenaltyByDecision.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbPenaltyByDecision.Size = new System.Drawing.Size(102, 20);
            this.tbPenaltyByDecision.TabIndex = 37;
            this.tbPenaltyByDecision.Text = "-= нет =-";
            this.tbPenaltyByDecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(6, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 59;
            this.label8.Text = "Период с:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(214, 68);
            this.label10.Name = "label10";
            this.label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label10.Size = new System.Drawing.Size(36, 13);
            this.label10.TabIndex = 36;
            this.label10.Text = "Пеня:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDebtStartDateByDecision
            // 
            this.tbDebtStartDateByDecision.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbDebtStartDateByDecision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDebtStartDateByDecision.Location = new System.Drawing.Point(69, 27);
            this.tbDebtStartDateByDecision.Name = "tbDebtStartDateByDecision";
            this.tbDebtStartDateByDecision.ReadOnly = true;
            this.tbDebtStartDateByDecision.Size = new System.Drawing.Size(102, 20);
            this.tbDebtStartDateByDecision.TabIndex = 60;
            this.tbDebtStartDateByDecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbDebtEndDateByDecision
            // 
            this.tbDebtEndDateByDecision.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbDebtEndDateByDecision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDebtEndDateByDecision.Location = new System.Drawing.Point(69, 53);
            this.tbDebtEndDateByDecision.Name = "tbDebtEndDateByDecision";
            this.tbDebtEndDateByDecision.ReadOnly = true;
            this.tbDebtEndDateByDecision.Size = new System.Drawing.Size(102, 20);
            this.tbDebtEndDateByDecision.TabIndex = 61;
            this.tbDebtEndDateByDecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbDutyByDecision
            // 
            this.tbDutyByDecision.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbDutyByDecision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDutyByDecision.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbDutyByDecision.ForeColor = System.Drawing.Color.Black;
            this.tbDutyByDecision.Location = new System.Drawing.Point(253, 41);
            this.tbDutyByDecision.MaxLength = 18;
            this.tbDutyByDecision.Name = "tbDutyByDecision";
            this.tbDutyByDecision.ReadOnly = true;
            this.tbDutyByDecision.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbDutyByDecision.Size = new System.Drawing.Size(102, 20);
            this.tbDutyByDecision.TabIndex = 35;
            this.tbDutyByDecision.Text = "-= нет =-";
            this.tbDutyByDecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(182, 46);
            this.label11.Name = "label11";
            this.label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 34;
            this.label11.Text = "Накладные:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDebtByDecision
            // 
            this.tbDebtByDecision.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbDebtByDecision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDebtByDecision.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbDebtByDecision.ForeColor = System.Drawing.Color.Black;
            this.tbDebtByDecision.Location = new System.Drawing.Point(253, 17);
            this.tbDebtByDecision.MaxLength = 18;
            this.tbDebtByDecision.Name = "tbDebtByDecision";
            this.tbDebtByDecision.ReadOnly = true;
            this.tbDebtByDecision.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbDebtByDecision.Size = new System.Drawing.Size(102, 20);
            this.tbDebtByDecision.TabIndex = 33;
            this.tbDebtByDecision.Text = "-= нет =-";
            this.tbDebtByDecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(179, 20);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label12.Size = new System.Drawing.Size(71, 13);
            this.label12.TabIndex = 32;
            this.label12.Text = "Реализация:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbPriceByStatement
            // 
            this.gbPriceByStatement.Controls.Add(this.label5);
            this.gbPriceByStatement.Controls.Add(this.tbPenaltyByStatement);
            this.gbPriceByStatement.Controls.Add(this.label6);
            this.gbPriceByStatement.Controls.Add(this.label1);
            this.gbPriceByStatement.Controls.Add(this.tbDebtStartDateByStatement);
            this.gbPriceByStatement.Controls.Add(this.tbDebtByStatement);
            this.gbPriceByStatement.Controls.Add(this.label2);
            this.gbPriceByStatement.Controls.Add(this.tbDebtEndDateByStatement);
            this.gbPriceByStatement.Controls.Add(this.tbDutyByStatement);
            this.gbPriceByStatement.Controls.Add(this.label3);
            this.gbPriceByStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPriceByStatement.Location = new System.Drawing.Point(3, 3);
            this.gbPriceByStatement.Name = "gbPriceByStatement";
            this.gbPriceByStatement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbPriceByStatement.Size = new System.Drawing.Size(364, 92);
            this.gbPriceByStatement.TabIndex = 63;
            this.gbPriceByStatement.TabStop = false;
            this.gbPriceByStatement.Text = " Информация о задолженности к взысканию по заявлению ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(38, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 62;
            this.label5.Text = " по: ";
            // 
            // tbPenaltyByStatement
            // 
            this.tbPenaltyByStatement.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPenaltyByStatement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPenaltyByStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPenaltyByStatement.ForeColor = System.Drawing.Color.Black;
            this.tbPenaltyByStatement.Location = new System.Drawing.Point(253, 65);
            this.tbPenaltyByStatement.MaxLength = 18;
            this.tbPenaltyByStatement.Name = "tbPenaltyByStatement";
            this.tbPenaltyByStatement.ReadOnly = true;
            this.tbPenaltyByStatement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbPenaltyByStatement.Size = new System.Drawing.Size(102, 20);
            this.tbPenaltyByStatement.TabIndex = 37;
            this.tbPenaltyByStatement.Text = "-= нет =-";
            this.tbPenaltyByStatement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(9, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 59;
            this.label6.Text = "Период с:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(214, 68);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Пеня:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDebtStartDateByStatement
            // 
            this.tbDebtStartDateByStatement.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbDebtStartDateByStatement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDebtStartDateByStatement.Location = new System.Drawing.Point(69, 27);
            this.tbDebtStartDateByStatement.Name = "tbDebtStartDateByStatement";
            this.tbDebtStartDateByStatement.ReadOnly = true;
            this.tbDebtStartDateByStatement.Size = new System.Drawing.Size(102, 20);
            this.tbDebtStartDateByStatement.TabIndex = 60;
            this.tbDebtStartDateByStatement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbDebtByStatement
            // 
            this.tbDebtByStatement.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbDebtByStatement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDebtByStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbDebtByStatement.ForeColor = System.Drawing.Color.Black;
            this.tbDebtByStatement.Location = new System.Drawing.Point(253, 17);
            this.tbDebtByStatement.MaxLength = 18;
            this.tbDebtByStatement.Name = "tbDebtByStatement";
            this.tbDebtByStatement.ReadOnly = true;
            this.tbDebtByStatement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbDebtByStatement.Size = new System.Drawing.Size(102, 20);
            this.tbDebtByStatement.TabIndex = 33;
            this.tbDebtByStatement.Text = "-= нет =-";
            this.tbDebtByStatement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(182, 46);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Накладные:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDebtEndDateByStatement
            // 
            this.tbDebtEndDateByStatement.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbDebtEndDateByStatement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDebtEndDateByStatement.Location = new System.Drawing.Point(69, 53);
            this.tbDebtEndDateByStatement.Name = "tbDebtEndDateByStatement";
            this.tbDebtEndDateByStatement.ReadOnly = true;
            this.tbDebtEndDateByStatement.Size = new System.Drawing.Size(102, 20);
            this.tbDebtEndDateByStatement.TabIndex = 61;
            this.tbDebtEndDateByStatement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbDutyByStatement
            // 
            this.tbDutyByStatement.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbDutyByStatement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDutyByStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbDutyByStatement.ForeColor = System.Drawing.Color.Black;
            this.tbDutyByStatement.Location = new System.Drawing.Point(253, 41);
            this.tbDutyByStatement.MaxLength = 18;
            this.tbDutyByStatement.Name = "tbDutyByStatement";
            this.tbDutyByStatement.ReadOnly = true;
            this.tbDutyByStatement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbDutyByStatement.Size = new System.Drawing.Size(102, 20);
            this.tbDutyByStatement.TabIndex = 35;
            this.tbDutyByStatement.Text = "-= нет =-";
            this.tbDutyByStatement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(179, 20);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Реализация:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnDetails
            // 
            this.pnDetails.Controls.Add(this.tlpBottom);
            this.pnDetails.Controls.Add(this.tlpTop);
            this.pnDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDetails.Location = new System.Drawing.Point(0, 0);
            this.pnDetails.Name = "pnDetails";
            this.pnDetails.Size = new System.Drawing.Size(740, 383);
            this.pnDetails.TabIndex = 65;
            // 
            // tlpBottom
            // 
            this.tlpBottom.ColumnCount = 1;
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottom.Controls.Add(this.gbSuitState, 0, 0);
            this.tlpBottom.Controls.Add(this.mdcSuitDefendants, 0, 1);
            this.tlpBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBottom.Location = new System.Drawing.Point(0, 98);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.RowCount = 2;
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottom.Size = new System.Drawing.Size(740, 285);
            this.tlpBottom.TabIndex = 66;
            // 
            // gbSuitState
            // 
            this.gbSuitState.Controls.Add(this.lbSuitState);
            this.gbSuitState.Controls.Add(this.btnSetNewSuitState);
            this.gbSuitState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSuitState.Location = new System.Drawing.Point(3, 3);
            this.gbSuitState.Name = "gbSuitState";
            this.gbSuitState.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gbSuitState.Size = new System.Drawing.Size(734, 43);
            this.gbSuitState.TabIndex = 0;
            this.gbSuitState.TabStop = false;
            this.gbSuitState.Text = "Статус заявления ";
            // 
            // lbSuitState
            // 
            this.lbSuitState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSuitState.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSuitState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbSuitState.Location = new System.Drawing.Point(124, 12);
            this.lbSuitState.Name = "lbSuitState";
            this.lbSuitState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbSuitState.Size = new System.Drawing.Size(601, 22);
            this.lbSuitState.TabIndex = 3;
            this.lbSuitState.Text = "<?>";
            this.lbSuitState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetNewSuitState
            // 
            this.btnSetNewSuitState.ContextMenuStrip = this.menuState;
            this.btnSetNewSuitState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetNewSuitState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetNewSuitState.Location = new System.Drawing.Point(6, 12);
            this.btnSetNewSuitState.Name = "btnSetNewSuitState";
            this.btnSetNewSuitState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSetNewSuitState.Size = new System.Drawing.Size(111, 23);
            this.btnSetNewSuitState.TabIndex = 2;
            this.btnSetNewSuitState.Text = "Сменить";
            this.btnSetNewSuitState.UseVisualStyleBackColor = true;
            this.btnSetNewSuitState.Click += new System.EventHandler(this.btnSetNewSuitState_Click);
            // 
            // menuState
            // 
            this.menuState.Name = "menuPrint";
            this.menuState.Size = new System.Drawing.Size(61, 4);
            this.menuState.Opening += new System.ComponentModel.CancelEventHandler(this.menuState_Opening);
            // 
            // mdcSuitDefendants
            // 
            this.mdcSuitDefendants.Caption = " Ответчики ";
            this.mdcSuitDefendants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdcSuitDefendants.Location = new System.Drawing.Point(3, 52);
            this.mdcSuitDefendants.Name = "mdcSuitDefendants";
            this.mdcSuitDefendants.Size = new System.Drawing.Size(734, 230);
            this.mdcSuitDefendants.TabIndex = 1;
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 2;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTop.Controls.Add(this.gbPriceByStatement, 0, 0);
            this.tlpTop.Controls.Add(this.gbPriceByDecision, 1, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTop.Size = new System.Drawing.Size(740, 98);
            this.tlpTop.TabIndex = 65;
            // 
            // mdcSuitMainData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnDetails);
            this.Name = "mdcSuitMainData";
            this.Size = new System.Drawing.Size(740, 383);
            this.gbPriceByDecision.ResumeLayout(false);
            this.gbPriceByDecision.PerformLayout();
            this.gbPriceByStatement.ResumeLayout(false);
            this.gbPriceByStatement.PerformLayout();
            this.pnDetails.ResumeLayout(false);
            this.tlpBottom.ResumeLayout(false);
            this.gbSuitState.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPriceByDecision;
        private System.Windows.Forms.Label lbCourtDecisionNotFound;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbPenaltyByDecision;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbDebtStartDateByDecision;
        private System.Windows.Forms.TextBox tbDebtEndDateByDecision;
        private System.Windows.Forms.TextBox tbDutyByDecision;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbDebtByDecision;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox gbPriceByStatement;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbPenaltyByStatement;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbDebtStartDateByStatement;
        private System.Windows.Forms.TextBox tbDebtEndDateByStatement;
        private System.Windows.Forms.TextBox tbDutyByStatement;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDebtByStatement;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnDetails;
        private System.Windows.Forms.TableLayoutPanel tlpTop;
        private System.Windows.Forms.TableLayoutPanel tlpBottom;
        private System.Windows.Forms.GroupBox gbSuitState;
        private System.Windows.Forms.Button btnSetNewSuitState;
        private System.Windows.Forms.Label lbSuitState;
        private mdcSuitDefendantesList mdcSuitDefendants;
        private System.Windows.Forms.ContextMenuStrip menuState;
    }
}
