namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class _panelEnforcementProceedingStatements
    {
        /// <summary>
        /// Контейнер компонентов
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing">Освобождать управляемые ресурсы</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpEnforcement = new System.Windows.Forms.TableLayoutPanel();
            this.pnPerformer = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbPerformerPhone = new System.Windows.Forms.TextBox();
            this.lbPerformerPhone = new System.Windows.Forms.Label();
            this.tbPerformerFIO = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btDropPerformer = new System.Windows.Forms.Button();
            this.btAddPerformerValue = new System.Windows.Forms.Button();
            this.clbPerformer = new System.Windows.Forms.CheckedListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pnTop = new System.Windows.Forms.Panel();
            this.gbHeader = new System.Windows.Forms.GroupBox();
            this.tbHeaderValue = new System.Windows.Forms.TextBox();
            this.tbHeaderTitle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btDropHeaderValue = new System.Windows.Forms.Button();
            this.btAddHeaderValue = new System.Windows.Forms.Button();
            this.clbHeader = new System.Windows.Forms.CheckedListBox();
            this.lbHeader = new System.Windows.Forms.Label();
            this.pnHeatRegion = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.cbHeatRegion = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnCenter = new System.Windows.Forms.Panel();
            this.gbPetitionary = new System.Windows.Forms.GroupBox();
            this.btPetitionaryTemplate = new System.Windows.Forms.Button();
            this.tbPetitionaryValue = new System.Windows.Forms.TextBox();
            this.cmsTemplates = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miDocType = new System.Windows.Forms.ToolStripMenuItem();
            this.miExNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.miExDate = new System.Windows.Forms.ToolStripMenuItem();
            this.miDebtor = new System.Windows.Forms.ToolStripMenuItem();
            this.miExDebt = new System.Windows.Forms.ToolStripMenuItem();
            this.miPenalty = new System.Windows.Forms.ToolStripMenuItem();
            this.miDuty = new System.Windows.Forms.ToolStripMenuItem();
            this.miSolidarity = new System.Windows.Forms.ToolStripMenuItem();
            this.miDebtTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.tbPetitionaryTitle = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btDropPetitionaryValue = new System.Windows.Forms.Button();
            this.btAddPetitionaryValue = new System.Windows.Forms.Button();
            this.clbPetitionary = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnBottom = new System.Windows.Forms.Panel();
            this.gbSigner = new System.Windows.Forms.GroupBox();
            this.tbSignerPost = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbSigner = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btDropSignerValue = new System.Windows.Forms.Button();
            this.btAddSignerValue = new System.Windows.Forms.Button();
            this.clbSigner = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tlpEnforcement.SuspendLayout();
            this.pnPerformer.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.gbHeader.SuspendLayout();
            this.pnHeatRegion.SuspendLayout();
            this.pnCenter.SuspendLayout();
            this.gbPetitionary.SuspendLayout();
            this.cmsTemplates.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.gbSigner.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpEnforcement
            // 
            this.tlpEnforcement.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.tlpEnforcement.ColumnCount = 1;
            this.tlpEnforcement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpEnforcement.Controls.Add(this.pnPerformer, 0, 3);
            this.tlpEnforcement.Controls.Add(this.pnTop, 0, 0);
            this.tlpEnforcement.Controls.Add(this.pnCenter, 0, 1);
            this.tlpEnforcement.Controls.Add(this.pnBottom, 0, 2);
            this.tlpEnforcement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEnforcement.Location = new System.Drawing.Point(0, 0);
            this.tlpEnforcement.Name = "tlpEnforcement";
            this.tlpEnforcement.RowCount = 4;
            this.tlpEnforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpEnforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpEnforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpEnforcement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpEnforcement.Size = new System.Drawing.Size(899, 541);
            this.tlpEnforcement.TabIndex = 0;
            // 
            // pnPerformer
            // 
            this.pnPerformer.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.pnPerformer.Controls.Add(this.groupBox1);
            this.pnPerformer.Controls.Add(this.label10);
            this.pnPerformer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPerformer.Location = new System.Drawing.Point(3, 462);
            this.pnPerformer.Name = "pnPerformer";
            this.pnPerformer.Size = new System.Drawing.Size(893, 76);
            this.pnPerformer.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbPerformerPhone);
            this.groupBox1.Controls.Add(this.lbPerformerPhone);
            this.groupBox1.Controls.Add(this.tbPerformerFIO);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.btDropPerformer);
            this.groupBox1.Controls.Add(this.btAddPerformerValue);
            this.groupBox1.Controls.Add(this.clbPerformer);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(893, 61);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // tbPerformerPhone
            // 
            this.tbPerformerPhone.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPerformerPhone.Location = new System.Drawing.Point(715, 14);
            this.tbPerformerPhone.Name = "tbPerformerPhone";
            this.tbPerformerPhone.Size = new System.Drawing.Size(118, 20);
            this.tbPerformerPhone.TabIndex = 3;
            this.tbPerformerPhone.Tag = "slave_value";
            this.tbPerformerPhone.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // lbPerformerPhone
            // 
            this.lbPerformerPhone.AutoSize = true;
            this.lbPerformerPhone.Location = new System.Drawing.Point(654, 18);
            this.lbPerformerPhone.Name = "lbPerformerPhone";
            this.lbPerformerPhone.Size = new System.Drawing.Size(55, 13);
            this.lbPerformerPhone.TabIndex = 17;
            this.lbPerformerPhone.Text = "Телефон:";
            // 
            // tbPerformerFIO
            // 
            this.tbPerformerFIO.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPerformerFIO.Location = new System.Drawing.Point(468, 14);
            this.tbPerformerFIO.Name = "tbPerformerFIO";
            this.tbPerformerFIO.Size = new System.Drawing.Size(180, 20);
            this.tbPerformerFIO.TabIndex = 2;
            this.tbPerformerFIO.Tag = "value";
            this.tbPerformerFIO.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(378, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Фамилия И.О.:";
            // 
            // btDropPerformer
            // 
            this.btDropPerformer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropPerformer.Location = new System.Drawing.Point(288, 11);
            this.btDropPerformer.Name = "btDropPerformer";
            this.btDropPerformer.Size = new System.Drawing.Size(75, 23);
            this.btDropPerformer.TabIndex = 4;
            this.btDropPerformer.Tag = "drop";
            this.btDropPerformer.Text = "Удалить";
            this.btDropPerformer.UseVisualStyleBackColor = true;
            this.btDropPerformer.Click += new System.EventHandler(this.btDrop_Click);
            // 
            // btAddPerformerValue
            // 
            this.btAddPerformerValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAddPerformerValue.Location = new System.Drawing.Point(207, 11);
            this.btAddPerformerValue.Name = "btAddPerformerValue";
            this.btAddPerformerValue.Size = new System.Drawing.Size(75, 23);
            this.btAddPerformerValue.TabIndex = 1;
            this.btAddPerformerValue.Tag = "add";
            this.btAddPerformerValue.Text = "Добавить";
            this.btAddPerformerValue.UseVisualStyleBackColor = true;
            this.btAddPerformerValue.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // clbPerformer
            // 
            this.clbPerformer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.clbPerformer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.clbPerformer.FormattingEnabled = true;
            this.clbPerformer.IntegralHeight = false;
            this.clbPerformer.Location = new System.Drawing.Point(5, 11);
            this.clbPerformer.Name = "clbPerformer";
            this.clbPerformer.Size = new System.Drawing.Size(200, 45);
            this.clbPerformer.TabIndex = 0;
            this.clbPerformer.Tag = "performer";
            this.clbPerformer.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ItemCheck);
            this.clbPerformer.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.Control;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.Navy;
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label10.Size = new System.Drawing.Size(893, 15);
            this.label10.TabIndex = 9;
            this.label10.Text = "Исполнитель";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnTop
            // 
            this.pnTop.BackColor = System.Drawing.Color.FromArgb(203, 228, 252);
            this.pnTop.Controls.Add(this.gbHeader);
            this.pnTop.Controls.Add(this.lbHeader);
            this.pnTop.Controls.Add(this.pnHeatRegion);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTop.Location = new System.Drawing.Point(3, 3);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(893, 156);
            this.pnTop.TabIndex = 0;
            // 
            // gbHeader
            // 
            this.gbHeader.Controls.Add(this.tbHeaderValue);
            this.gbHeader.Controls.Add(this.tbHeaderTitle);
            this.gbHeader.Controls.Add(this.label4);
            this.gbHeader.Controls.Add(this.btDropHeaderValue);
            this.gbHeader.Controls.Add(this.btAddHeaderValue);
            this.gbHeader.Controls.Add(this.clbHeader);
            this.gbHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHeader.Location = new System.Drawing.Point(0, 45);
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.Size = new System.Drawing.Size(893, 111);
            this.gbHeader.TabIndex = 8;
            this.gbHeader.TabStop = false;
            // 
            // tbHeaderValue
            // 
            this.tbHeaderValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHeaderValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbHeaderValue.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbHeaderValue.Location = new System.Drawing.Point(285, 34);
            this.tbHeaderValue.Multiline = true;
            this.tbHeaderValue.Name = "tbHeaderValue";
            this.tbHeaderValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbHeaderValue.Size = new System.Drawing.Size(605, 73);
            this.tbHeaderValue.TabIndex = 3;
            this.tbHeaderValue.Tag = "value";
            this.tbHeaderValue.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // tbHeaderTitle
            // 
            this.tbHeaderTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbHeaderTitle.Location = new System.Drawing.Point(379, 11);
            this.tbHeaderTitle.Name = "tbHeaderTitle";
            this.tbHeaderTitle.Size = new System.Drawing.Size(180, 20);
            this.tbHeaderTitle.TabIndex = 2;
            this.tbHeaderTitle.Tag = "title";
            this.tbHeaderTitle.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(290, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Наименование:";
            // 
            // btDropHeaderValue
            // 
            this.btDropHeaderValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropHeaderValue.Location = new System.Drawing.Point(207, 34);
            this.btDropHeaderValue.Name = "btDropHeaderValue";
            this.btDropHeaderValue.Size = new System.Drawing.Size(75, 23);
            this.btDropHeaderValue.TabIndex = 4;
            this.btDropHeaderValue.Tag = "drop";
            this.btDropHeaderValue.Text = "Удалить";
            this.btDropHeaderValue.UseVisualStyleBackColor = true;
            this.btDropHeaderValue.Click += new System.EventHandler(this.btDrop_Click);
            // 
            // btAddHeaderValue
            // 
            this.btAddHeaderValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAddHeaderValue.Location = new System.Drawing.Point(207, 11);
            this.btAddHeaderValue.Name = "btAddHeaderValue";
            this.btAddHeaderValue.Size = new System.Drawing.Size(75, 23);
            this.btAddHeaderValue.TabIndex = 1;
            this.btAddHeaderValue.Tag = "add";
            this.btAddHeaderValue.Text = "Добавить";
            this.btAddHeaderValue.UseVisualStyleBackColor = true;
            this.btAddHeaderValue.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // clbHeader
            // 
            this.clbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.clbHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.clbHeader.FormattingEnabled = true;
            this.clbHeader.IntegralHeight = false;
            this.clbHeader.Location = new System.Drawing.Point(5, 11);
            this.clbHeader.Name = "clbHeader";
            this.clbHeader.Size = new System.Drawing.Size(200, 95);
            this.clbHeader.TabIndex = 0;
            this.clbHeader.Tag = "header";
            this.clbHeader.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ItemCheck);
            this.clbHeader.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // lbHeader
            // 
            this.lbHeader.BackColor = System.Drawing.SystemColors.Control;
            this.lbHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHeader.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbHeader.ForeColor = System.Drawing.Color.Navy;
            this.lbHeader.Location = new System.Drawing.Point(0, 30);
            this.lbHeader.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbHeader.Size = new System.Drawing.Size(893, 15);
            this.lbHeader.TabIndex = 7;
            this.lbHeader.Text = "Обращение";
            this.lbHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnHeatRegion
            // 
            this.pnHeatRegion.Controls.Add(this.btCancel);
            this.pnHeatRegion.Controls.Add(this.btSave);
            this.pnHeatRegion.Controls.Add(this.cbHeatRegion);
            this.pnHeatRegion.Controls.Add(this.label3);
            this.pnHeatRegion.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnHeatRegion.Location = new System.Drawing.Point(0, 0);
            this.pnHeatRegion.Name = "pnHeatRegion";
            this.pnHeatRegion.Size = new System.Drawing.Size(893, 30);
            this.pnHeatRegion.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Enabled = false;
            this.btCancel.Location = new System.Drawing.Point(731, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 21);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Отм&енить";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSave
            // 
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSave.Enabled = false;
            this.btSave.Location = new System.Drawing.Point(812, 4);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 21);
            this.btSave.TabIndex = 2;
            this.btSave.Text = "Со&хранить";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // cbHeatRegion
            // 
            this.cbHeatRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHeatRegion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbHeatRegion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbHeatRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatRegion.FormattingEnabled = true;
            this.cbHeatRegion.Location = new System.Drawing.Point(99, 4);
            this.cbHeatRegion.Name = "cbHeatRegion";
            this.cbHeatRegion.Size = new System.Drawing.Size(626, 21);
            this.cbHeatRegion.TabIndex = 0;
            this.cbHeatRegion.SelectedIndexChanged += new System.EventHandler(this.cbHeatRegion_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Тепловой район:";
            // 
            // pnCenter
            // 
            this.pnCenter.Controls.Add(this.gbPetitionary);
            this.pnCenter.Controls.Add(this.label1);
            this.pnCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCenter.Location = new System.Drawing.Point(3, 165);
            this.pnCenter.Name = "pnCenter";
            this.pnCenter.Size = new System.Drawing.Size(893, 183);
            this.pnCenter.TabIndex = 1;
            // 
            // gbPetitionary
            // 
            this.gbPetitionary.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.gbPetitionary.Controls.Add(this.btPetitionaryTemplate);
            this.gbPetitionary.Controls.Add(this.tbPetitionaryValue);
            this.gbPetitionary.Controls.Add(this.tbPetitionaryTitle);
            this.gbPetitionary.Controls.Add(this.label5);
            this.gbPetitionary.Controls.Add(this.btDropPetitionaryValue);
            this.gbPetitionary.Controls.Add(this.btAddPetitionaryValue);
            this.gbPetitionary.Controls.Add(this.clbPetitionary);
            this.gbPetitionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPetitionary.Location = new System.Drawing.Point(0, 15);
            this.gbPetitionary.Name = "gbPetitionary";
            this.gbPetitionary.Size = new System.Drawing.Size(893, 168);
            this.gbPetitionary.TabIndex = 9;
            this.gbPetitionary.TabStop = false;
            // 
            // btPetitionaryTemplate
            // 
            this.btPetitionaryTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPetitionaryTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPetitionaryTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btPetitionaryTemplate.Location = new System.Drawing.Point(207, 140);
            this.btPetitionaryTemplate.Name = "btPetitionaryTemplate";
            this.btPetitionaryTemplate.Size = new System.Drawing.Size(75, 23);
            this.btPetitionaryTemplate.TabIndex = 14;
            this.btPetitionaryTemplate.Tag = "template";
            this.btPetitionaryTemplate.Text = "[ шаблон ]";
            this.btPetitionaryTemplate.UseVisualStyleBackColor = true;
            this.btPetitionaryTemplate.Click += new System.EventHandler(this.btPetitionaryTemplate_Click);
            // 
            // tbPetitionaryValue
            // 
            this.tbPetitionaryValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPetitionaryValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPetitionaryValue.ContextMenuStrip = this.cmsTemplates;
            this.tbPetitionaryValue.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPetitionaryValue.Location = new System.Drawing.Point(285, 34);
            this.tbPetitionaryValue.Multiline = true;
            this.tbPetitionaryValue.Name = "tbPetitionaryValue";
            this.tbPetitionaryValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPetitionaryValue.Size = new System.Drawing.Size(605, 130);
            this.tbPetitionaryValue.TabIndex = 3;
            this.tbPetitionaryValue.Tag = "value";
            this.tbPetitionaryValue.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // cmsTemplates
            // 
            this.cmsTemplates.BackColor = System.Drawing.Color.FromArgb(203, 228, 252);
            this.cmsTemplates.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDocType,
            this.miExNumber,
            this.miExDate,
            this.miDebtor,
            this.miExDebt,
            this.miPenalty,
            this.miDuty,
            this.miSolidarity,
            this.miDebtTotal,
            this.miAddress});
            this.cmsTemplates.Name = "cmsTemplates";
            this.cmsTemplates.Size = new System.Drawing.Size(275, 224);
            // 
            // miDocType
            // 
            this.miDocType.Name = "miDocType";
            this.miDocType.Size = new System.Drawing.Size(274, 22);
            this.miDocType.Tag = "[DOCUMENT_TYPE]";
            this.miDocType.Text = "Вид исполнительного документа";
            this.miDocType.Click += new System.EventHandler(this.miTemplateClick);
            // 
            // miExNumber
            // 
            this.miExNumber.Name = "miExNumber";
            this.miExNumber.Size = new System.Drawing.Size(274, 22);
            this.miExNumber.Tag = "[DOCUMENT_NUMBER]";
            this.miExNumber.Text = "Номер исполнительного документа";
            this.miExNumber.Click += new System.EventHandler(this.miTemplateClick);
            // 
            // miExDate
            // 
            this.miExDate.Name = "miExDate";
            this.miExDate.Size = new System.Drawing.Size(274, 22);
            this.miExDate.Tag = "[DOCUMENT_DATE]";
            this.miExDate.Text = "Дата исполнительного документа";
            this.miExDate.Click += new System.EventHandler(this.miTemplateClick);
            // 
            // miDebtor
            // 
            this.miDebtor.Name = "miDebtor";
            this.miDebtor.Size = new System.Drawing.Size(274, 22);
            this.miDebtor.Tag = "[DEBTOR]";
            this.miDebtor.Text = "ФИО должника";
            this.miDebtor.Click += new System.EventHandler(this.miTemplateClick);
            // 
            // miExDebt
            // 
            this.miExDebt.Name = "miExDebt";
            this.miExDebt.Size = new System.Drawing.Size(274, 22);
            this.miExDebt.Tag = "[DEBT]";
            this.miExDebt.Text = "Долг «Основной»";
            this.miExDebt.Click += new System.EventHandler(this.miTemplateClick);
            // 
            // miPenalty
            // 
            this.miPenalty.Name = "miPenalty";
            this.miPenalty.Size = new System.Drawing.Size(274, 22);
            this.miPenalty.Tag = "[PENALTY]";
            this.miPenalty.Text = "Долг «Пеня»";
            this.miPenalty.Click += new System.EventHandler(this.miTemplateClick);
            // 
            // miDuty
            // 
            this.miDuty.Name = "miDuty";
            this.miDuty.Size = new System.Drawing.Size(274, 22);
            this.miDuty.Tag = "[DUTY]";
            this.miDuty.Text = "Долг «Судебные расходы»";
            this.miDuty.Click += new System.EventHandler(this.miTemplateClick);
            // 
            // miSolidarity
            // 
            this.miSolidarity.Name = "miSolidarity";
            this.miSolidarity.Size = new System.Drawing.Size(274, 22);
            this.miSolidarity.Tag = "[SOLIDARITY]";
            this.miSolidarity.Text = "«... солидарно»";
            this.miSolidarity.Click += new System.EventHandler(this.miTemplateClick);
            // 
            // miDebtTotal
            // 
            this.miDebtTotal.Name = "miDebtTotal";
            this.miDebtTotal.Size = new System.Drawing.Size(274, 22);
            this.miDebtTotal.Tag = "[DEBT_TOTAL]";
            this.miDebtTotal.Text = "Долг «Всего»";
            this.miDebtTotal.Click += new System.EventHandler(this.miTemplateClick);
            // 
            // miAddress
            // 
            this.miAddress.Name = "miAddress";
            this.miAddress.Size = new System.Drawing.Size(274, 22);
            this.miAddress.Tag = "[ADDRESS]";
            this.miAddress.Text = "Адрес регистрации должника";
            this.miAddress.Click += new System.EventHandler(this.miTemplateClick);
            // 
            // tbPetitionaryTitle
            // 
            this.tbPetitionaryTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbPetitionaryTitle.Location = new System.Drawing.Point(379, 11);
            this.tbPetitionaryTitle.Name = "tbPetitionaryTitle";
            this.tbPetitionaryTitle.Size = new System.Drawing.Size(180, 20);
            this.tbPetitionaryTitle.TabIndex = 2;
            this.tbPetitionaryTitle.Tag = "title";
            this.tbPetitionaryTitle.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(290, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Наименование:";
            // 
            // btDropPetitionaryValue
            // 
            this.btDropPetitionaryValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropPetitionaryValue.Location = new System.Drawing.Point(207, 34);
            this.btDropPetitionaryValue.Name = "btDropPetitionaryValue";
            this.btDropPetitionaryValue.Size = new System.Drawing.Size(75, 23);
            this.btDropPetitionaryValue.TabIndex = 4;
            this.btDropPetitionaryValue.Tag = "drop";
            this.btDropPetitionaryValue.Text = "Удалить";
            this.btDropPetitionaryValue.UseVisualStyleBackColor = true;
            this.btDropPetitionaryValue.Click += new System.EventHandler(this.btDrop_Click);
            // 
            // btAddPetitionaryValue
            // 
            this.btAddPetitionaryValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAddPetitionaryValue.Location = new System.Drawing.Point(207, 11);
            this.btAddPetitionaryValue.Name = "btAddPetitionaryValue";
            this.btAddPetitionaryValue.Size = new System.Drawing.Size(75, 23);
            this.btAddPetitionaryValue.TabIndex = 1;
            this.btAddPetitionaryValue.Tag = "add";
            this.btAddPetitionaryValue.Text = "Добавить";
            this.btAddPetitionaryValue.UseVisualStyleBackColor = true;
            this.btAddPetitionaryValue.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // clbPetitionary
            // 
            this.clbPetitionary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.clbPetitionary.BackColor = System.Drawing.Color.WhiteSmoke;
            this.clbPetitionary.FormattingEnabled = true;
            this.clbPetitionary.IntegralHeight = false;
            this.clbPetitionary.Location = new System.Drawing.Point(5, 11);
            this.clbPetitionary.Name = "clbPetitionary";
            this.clbPetitionary.Size = new System.Drawing.Size(200, 152);
            this.clbPetitionary.TabIndex = 0;
            this.clbPetitionary.Tag = "petitionary";
            this.clbPetitionary.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ItemCheck);
            this.clbPetitionary.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(893, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "Просительная часть";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnBottom
            // 
            this.pnBottom.BackColor = System.Drawing.Color.FromArgb(203, 228, 252);
            this.pnBottom.Controls.Add(this.gbSigner);
            this.pnBottom.Controls.Add(this.label2);
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBottom.Location = new System.Drawing.Point(3, 354);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(893, 102);
            this.pnBottom.TabIndex = 2;
            // 
            // gbSigner
            // 
            this.gbSigner.Controls.Add(this.tbSignerPost);
            this.gbSigner.Controls.Add(this.label7);
            this.gbSigner.Controls.Add(this.tbSigner);
            this.gbSigner.Controls.Add(this.label6);
            this.gbSigner.Controls.Add(this.btDropSignerValue);
            this.gbSigner.Controls.Add(this.btAddSignerValue);
            this.gbSigner.Controls.Add(this.clbSigner);
            this.gbSigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSigner.Location = new System.Drawing.Point(0, 15);
            this.gbSigner.Name = "gbSigner";
            this.gbSigner.Size = new System.Drawing.Size(893, 87);
            this.gbSigner.TabIndex = 10;
            this.gbSigner.TabStop = false;
            // 
            // tbSignerPost
            // 
            this.tbSignerPost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSignerPost.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbSignerPost.Location = new System.Drawing.Point(379, 39);
            this.tbSignerPost.Name = "tbSignerPost";
            this.tbSignerPost.Size = new System.Drawing.Size(508, 20);
            this.tbSignerPost.TabIndex = 3;
            this.tbSignerPost.Tag = "slave_value";
            this.tbSignerPost.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(290, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Должность:";
            // 
            // tbSigner
            // 
            this.tbSigner.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbSigner.Location = new System.Drawing.Point(379, 16);
            this.tbSigner.Name = "tbSigner";
            this.tbSigner.Size = new System.Drawing.Size(180, 20);
            this.tbSigner.TabIndex = 2;
            this.tbSigner.Tag = "value";
            this.tbSigner.TextChanged += new System.EventHandler(this.tbTextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(290, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Фамилия И.О.:";
            // 
            // btDropSignerValue
            // 
            this.btDropSignerValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDropSignerValue.Location = new System.Drawing.Point(207, 34);
            this.btDropSignerValue.Name = "btDropSignerValue";
            this.btDropSignerValue.Size = new System.Drawing.Size(75, 23);
            this.btDropSignerValue.TabIndex = 4;
            this.btDropSignerValue.Tag = "drop";
            this.btDropSignerValue.Text = "Удалить";
            this.btDropSignerValue.UseVisualStyleBackColor = true;
            this.btDropSignerValue.Click += new System.EventHandler(this.btDrop_Click);
            // 
            // btAddSignerValue
            // 
            this.btAddSignerValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAddSignerValue.Location = new System.Drawing.Point(207, 11);
            this.btAddSignerValue.Name = "btAddSignerValue";
            this.btAddSignerValue.Size = new System.Drawing.Size(75, 23);
            this.btAddSignerValue.TabIndex = 1;
            this.btAddSignerValue.Tag = "add";
            this.btAddSignerValue.Text = "Добавить";
            this.btAddSignerValue.UseVisualStyleBackColor = true;
            this.btAddSignerValue.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // clbSigner
            // 
            this.clbSigner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.clbSigner.BackColor = System.Drawing.Color.WhiteSmoke;
            this.clbSigner.FormattingEnabled = true;
            this.clbSigner.IntegralHeight = false;
            this.clbSigner.Location = new System.Drawing.Point(5, 11);
            this.clbSigner.Name = "clbSigner";
            this.clbSigner.Size = new System.Drawing.Size(200, 71);
            this.clbSigner.TabIndex = 0;
            this.clbSigner.Tag = "signer";
            this.clbSigner.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ItemCheck);
            this.clbSigner.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(893, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Подписант";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _panelEnforcementProceedingStatements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpEnforcement);
            this.Name = "_panelEnforcementProceedingStatements";
            this.Size = new System.Drawing.Size(899, 541);
            this.Load += new System.EventHandler(this._panelEnforcementProceedingStatements_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.panel_KeyDown);
            this.tlpEnforcement.ResumeLayout(false);
            this.pnPerformer.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnTop.ResumeLayout(false);
            this.gbHeader.ResumeLayout(false);
            this.gbHeader.PerformLayout();
            this.pnHeatRegion.ResumeLayout(false);
            this.pnHeatRegion.PerformLayout();
            this.pnCenter.ResumeLayout(false);
            this.gbPetitionary.ResumeLayout(false);
            this.gbPetitionary.PerformLayout();
            this.cmsTemplates.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.gbSigner.ResumeLayout(false);
            this.gbSigner.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpEnforcement;
        private System.Windows.Forms.Panel pnTop;
        private System.Windows.Forms.Panel pnCenter;
        private System.Windows.Forms.Panel pnBottom;
        private System.Windows.Forms.Panel pnHeatRegion;
        private System.Windows.Forms.Label lbHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbHeader;
        private System.Windows.Forms.ComboBox cbHeatRegion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbPetitionary;
        private System.Windows.Forms.GroupBox gbSigner;
        private System.Windows.Forms.CheckedListBox clbHeader;
        private System.Windows.Forms.CheckedListBox clbPetitionary;
        private System.Windows.Forms.CheckedListBox clbSigner;
        private System.Windows.Forms.Button btDropHeaderValue;
        private System.Windows.Forms.Button btAddHeaderValue;
        private System.Windows.Forms.Button btDropPetitionaryValue;
        private System.Windows.Forms.Button btAddPetitionaryValue;
        private System.Windows.Forms.Button btDropSignerValue;
        private System.Windows.Forms.Button btAddSignerValue;
        private System.Windows.Forms.TextBox tbHeaderValue;
        private System.Windows.Forms.TextBox tbHeaderTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPetitionaryValue;
        private System.Windows.Forms.TextBox tbPetitionaryTitle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbSignerPost;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbSigner;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Panel pnPerformer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbPerformerPhone;
        private System.Windows.Forms.Label lbPerformerPhone;
        private System.Windows.Forms.TextBox tbPerformerFIO;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btDropPerformer;
        private System.Windows.Forms.Button btAddPerformerValue;
        private System.Windows.Forms.CheckedListBox clbPerformer;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btPetitionaryTemplate;
        private System.Windows.Forms.ContextMenuStrip cmsTemplates;
        private System.Windows.Forms.ToolStripMenuItem miExNumber;
        private System.Windows.Forms.ToolStripMenuItem miExDate;
        private System.Windows.Forms.ToolStripMenuItem miDebtor;
        private System.Windows.Forms.ToolStripMenuItem miExDebt;
        private System.Windows.Forms.ToolStripMenuItem miPenalty;
        private System.Windows.Forms.ToolStripMenuItem miDuty;
        private System.Windows.Forms.ToolStripMenuItem miDebtTotal;
        private System.Windows.Forms.ToolStripMenuItem miSolidarity;
        private System.Windows.Forms.ToolStripMenuItem miDocType;
        private System.Windows.Forms.ToolStripMenuItem miAddress;
    }
}
