namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView {
    partial class _panelLoginEdit {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_panelLoginEdit));
            this.tcLoginEditor = new System.Windows.Forms.TabControl();
            this.tpData = new System.Windows.Forms.TabPage();
            this.gbRoles = new System.Windows.Forms.GroupBox();
            this.tbRoleDescription = new System.Windows.Forms.TextBox();
            this.gbAttributes = new System.Windows.Forms.GroupBox();
            this.cbCreateRole = new System.Windows.Forms.CheckBox();
            this.cbReplication = new System.Windows.Forms.CheckBox();
            this.cbCreateDB = new System.Windows.Forms.CheckBox();
            this.cbSuperUser = new System.Windows.Forms.CheckBox();
            this.gbLogin = new System.Windows.Forms.GroupBox();
            this.lbDisplayName = new System.Windows.Forms.Label();
            this.btChoose = new System.Windows.Forms.Button();
            this.ilLoginEditor = new System.Windows.Forms.ImageList(this.components);
            this.lbName = new System.Windows.Forms.Label();
            this.tpAD = new System.Windows.Forms.TabPage();
            this.lbAD = new System.Windows.Forms.ListBox();
            this.tpRoles = new System.Windows.Forms.TabPage();
            this.olvRoles = new System.Windows.Forms.ListBox();
            this.pnLoginData = new System.Windows.Forms.Panel();
            this.pnUserMenu = new System.Windows.Forms.Panel();
            this.btCreateMail = new System.Windows.Forms.Button();
            this.btAddRole = new System.Windows.Forms.Button();
            this.btDrop = new System.Windows.Forms.Button();
            this.btApply = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.btRefresh = new System.Windows.Forms.Button();
            this.ttLoginEditor = new System.Windows.Forms.ToolTip(this.components);
            this.tcLoginEditor.SuspendLayout();
            this.tpData.SuspendLayout();
            this.gbRoles.SuspendLayout();
            this.gbAttributes.SuspendLayout();
            this.gbLogin.SuspendLayout();
            this.tpAD.SuspendLayout();
            this.tpRoles.SuspendLayout();
            this.pnLoginData.SuspendLayout();
            this.pnUserMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcLoginEditor
            // 
            this.tcLoginEditor.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcLoginEditor.Controls.Add(this.tpData);
            this.tcLoginEditor.Controls.Add(this.tpAD);
            this.tcLoginEditor.Controls.Add(this.tpRoles);
            this.tcLoginEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcLoginEditor.Location = new System.Drawing.Point(0, 0);
            this.tcLoginEditor.Margin = new System.Windows.Forms.Padding(0);
            this.tcLoginEditor.Multiline = true;
            this.tcLoginEditor.Name = "tcLoginEditor";
            this.tcLoginEditor.SelectedIndex = 0;
            this.tcLoginEditor.Size = new System.Drawing.Size(360, 294);
            this.tcLoginEditor.TabIndex = 1;
            this.tcLoginEditor.SelectedIndexChanged += new System.EventHandler(this.tcLoginEditor_SelectedIndexChanged);
            // 
            // tpData
            // 
            this.tpData.BackColor = System.Drawing.Color.White;
            this.tpData.Controls.Add(this.gbRoles);
            this.tpData.Controls.Add(this.gbAttributes);
            this.tpData.Controls.Add(this.gbLogin);
            this.tpData.Location = new System.Drawing.Point(4, 25);
            this.tpData.Margin = new System.Windows.Forms.Padding(0);
            this.tpData.Name = "tpData";
            this.tpData.Size = new System.Drawing.Size(352, 265);
            this.tpData.TabIndex = 0;
            this.tpData.Text = "Реквизиты";
            // 
            // gbRoles
            // 
            this.gbRoles.Controls.Add(this.tbRoleDescription);
            this.gbRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRoles.Location = new System.Drawing.Point(0, 139);
            this.gbRoles.Name = "gbRoles";
            this.gbRoles.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gbRoles.Size = new System.Drawing.Size(352, 126);
            this.gbRoles.TabIndex = 2;
            this.gbRoles.TabStop = false;
            this.gbRoles.Text = "Описание";
            // 
            // tbRoleDescription
            // 
            this.tbRoleDescription.BackColor = System.Drawing.Color.Ivory;
            this.tbRoleDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbRoleDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRoleDescription.Font = new System.Drawing.Font("Calibri", 11F);
            this.tbRoleDescription.ForeColor = System.Drawing.SystemColors.InfoText;
            this.tbRoleDescription.Location = new System.Drawing.Point(3, 16);
            this.tbRoleDescription.Multiline = true;
            this.tbRoleDescription.Name = "tbRoleDescription";
            this.tbRoleDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbRoleDescription.Size = new System.Drawing.Size(346, 107);
            this.tbRoleDescription.TabIndex = 2;
            this.ttLoginEditor.SetToolTip(this.tbRoleDescription, "Описание текущего пользователя (комментарий).\r\nВведите текст для изменения. Изме" +
        "нение - при потере фокуса.\r\n");
            this.tbRoleDescription.Leave += new System.EventHandler(this.tbRoleDescription_Leave);
            // 
            // gbAttributes
            // 
            this.gbAttributes.Controls.Add(this.cbCreateRole);
            this.gbAttributes.Controls.Add(this.cbReplication);
            this.gbAttributes.Controls.Add(this.cbCreateDB);
            this.gbAttributes.Controls.Add(this.cbSuperUser);
            this.gbAttributes.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAttributes.Location = new System.Drawing.Point(0, 60);
            this.gbAttributes.Name = "gbAttributes";
            this.gbAttributes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gbAttributes.Size = new System.Drawing.Size(352, 79);
            this.gbAttributes.TabIndex = 1;
            this.gbAttributes.TabStop = false;
            this.gbAttributes.Text = "Атрибуты";
            // 
            // cbCreateRole
            // 
            this.cbCreateRole.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbCreateRole.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbCreateRole.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
            this.cbCreateRole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCreateRole.Location = new System.Drawing.Point(13, 45);
            this.cbCreateRole.Name = "cbCreateRole";
            this.cbCreateRole.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbCreateRole.Size = new System.Drawing.Size(160, 24);
            this.cbCreateRole.TabIndex = 7;
            this.cbCreateRole.Text = "CREATEROLE";
            this.cbCreateRole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ttLoginEditor.SetToolTip(this.cbCreateRole, "Может (не может) создавать новые роли.");
            this.cbCreateRole.UseVisualStyleBackColor = true;
            this.cbCreateRole.CheckedChanged += new System.EventHandler(this.cbCreateRole_CheckedChanged);
            // 
            // cbReplication
            // 
            this.cbReplication.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbReplication.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbReplication.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
            this.cbReplication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbReplication.Location = new System.Drawing.Point(181, 45);
            this.cbReplication.Name = "cbReplication";
            this.cbReplication.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbReplication.Size = new System.Drawing.Size(160, 24);
            this.cbReplication.TabIndex = 6;
            this.cbReplication.Text = "REPLICATION";
            this.cbReplication.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ttLoginEditor.SetToolTip(this.cbReplication, "Может (не может) запускать потоковую репликацию или переключать систему в режим ре" +
        "зервного копирования и из него.");
            this.cbReplication.UseVisualStyleBackColor = true;
            this.cbReplication.CheckedChanged += new System.EventHandler(this.cbReplication_CheckedChanged);
            // 
            // cbCreateDB
            // 
            this.cbCreateDB.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbCreateDB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbCreateDB.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
            this.cbCreateDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCreateDB.Location = new System.Drawing.Point(181, 15);
            this.cbCreateDB.Name = "cbCreateDB";
            this.cbCreateDB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbCreateDB.Size = new System.Drawing.Size(160, 24);
            this.cbCreateDB.TabIndex = 5;
            this.cbCreateDB.Text = "CREATEDB";
            this.cbCreateDB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ttLoginEditor.SetToolTip(this.cbCreateDB, "Может (не может) создавать базы данных.");
            this.cbCreateDB.UseVisualStyleBackColor = true;
            this.cbCreateDB.CheckedChanged += new System.EventHandler(this.cbCreateDB_CheckedChanged);
            // 
            // cbSuperUser
            // 
            this.cbSuperUser.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbSuperUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbSuperUser.FlatAppearance.CheckedBackColor = System.Drawing.Color.PowderBlue;
            this.cbSuperUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSuperUser.Location = new System.Drawing.Point(13, 15);
            this.cbSuperUser.Name = "cbSuperUser";
            this.cbSuperUser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbSuperUser.Size = new System.Drawing.Size(160, 24);
            this.cbSuperUser.TabIndex = 4;
            this.cbSuperUser.Text = "SEPERUSER";
            this.cbSuperUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ttLoginEditor.SetToolTip(this.cbSuperUser, "Может (не может) переопределить все ограничения доступа в базе данных.");
            this.cbSuperUser.UseVisualStyleBackColor = true;
            this.cbSuperUser.CheckedChanged += new System.EventHandler(this.cbSuperUser_CheckedChanged);
            // 
            // gbLogin
            // 
            this.gbLogin.Controls.Add(this.lbDisplayName);
            this.gbLogin.Controls.Add(this.btChoose);
            this.gbLogin.Controls.Add(this.lbName);
            this.gbLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLogin.Location = new System.Drawing.Point(0, 0);
            this.gbLogin.Name = "gbLogin";
            this.gbLogin.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gbLogin.Size = new System.Drawing.Size(352, 60);
            this.gbLogin.TabIndex = 0;
            this.gbLogin.TabStop = false;
            this.gbLogin.Text = "Пользователь";
            // 
            // lbDisplayName
            // 
            this.lbDisplayName.AutoSize = true;
            this.lbDisplayName.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.lbDisplayName.Location = new System.Drawing.Point(39, 33);
            this.lbDisplayName.Name = "lbDisplayName";
            this.lbDisplayName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbDisplayName.Size = new System.Drawing.Size(160, 18);
            this.lbDisplayName.TabIndex = 2;
            this.lbDisplayName.Text = "Фамилия Имя Отчество";
            // 
            // btChoose
            // 
            this.btChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btChoose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btChoose.ImageIndex = 1;
            this.btChoose.ImageList = this.ilLoginEditor;
            this.btChoose.Location = new System.Drawing.Point(7, 15);
            this.btChoose.Name = "btChoose";
            this.btChoose.Size = new System.Drawing.Size(26, 36);
            this.btChoose.TabIndex = 1;
            this.ttLoginEditor.SetToolTip(this.btChoose, "Выбор пользователя из Active Directory");
            this.btChoose.UseVisualStyleBackColor = true;
            this.btChoose.Click += new System.EventHandler(this.btChoose_Click);
            // 
            // ilLoginEditor
            // 
            this.ilLoginEditor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLoginEditor.ImageStream")));
            this.ilLoginEditor.TransparentColor = System.Drawing.Color.Transparent;
            // The pictures are blank placeholders: the empty resx gives no image stream, so the list gets one blank image a key.
            for (int i = 0; i < 7; i++) this.ilLoginEditor.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ilLoginEditor.Images.SetKeyName(0, "28.png");
            this.ilLoginEditor.Images.SetKeyName(1, "19.png");
            this.ilLoginEditor.Images.SetKeyName(2, "save.png");
            this.ilLoginEditor.Images.SetKeyName(3, "remove.png");
            this.ilLoginEditor.Images.SetKeyName(4, "56.png");
            this.ilLoginEditor.Images.SetKeyName(5, "add.png");
            this.ilLoginEditor.Images.SetKeyName(6, "email_add.png");
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.lbName.Location = new System.Drawing.Point(39, 13);
            this.lbName.Name = "lbName";
            this.lbName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbName.Size = new System.Drawing.Size(164, 18);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Выберите пользователя";
            // 
            // tpAD
            // 
            this.tpAD.BackColor = System.Drawing.Color.White;
            this.tpAD.Controls.Add(this.lbAD);
            this.tpAD.Location = new System.Drawing.Point(4, 25);
            this.tpAD.Margin = new System.Windows.Forms.Padding(0);
            this.tpAD.Name = "tpAD";
            this.tpAD.Size = new System.Drawing.Size(352, 265);
            this.tpAD.TabIndex = 1;
            this.tpAD.Text = "Active Directory";
            // 
            // lbAD
            // 
            this.lbAD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbAD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAD.Font = new System.Drawing.Font("Calibri", 11F);
            this.lbAD.ItemHeight = 18;
            this.lbAD.Location = new System.Drawing.Point(0, 0);
            this.lbAD.Name = "lbAD";
            this.lbAD.Size = new System.Drawing.Size(352, 265);
            this.lbAD.TabIndex = 0;
            this.ttLoginEditor.SetToolTip(this.lbAD, "Список групп Active Directory, в которых участвует пользователь.");
            // 
            // tpRoles
            // 
            this.tpRoles.Controls.Add(this.olvRoles);
            this.tpRoles.Location = new System.Drawing.Point(4, 25);
            this.tpRoles.Margin = new System.Windows.Forms.Padding(0);
            this.tpRoles.Name = "tpRoles";
            this.tpRoles.Size = new System.Drawing.Size(352, 265);
            this.tpRoles.TabIndex = 2;
            this.tpRoles.Text = "Роли";
            this.tpRoles.UseVisualStyleBackColor = true;
            // 
            // olvRoles
            // 
            this.olvRoles.BackColor = System.Drawing.Color.Ivory;
            this.olvRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvRoles.Font = new System.Drawing.Font("Calibri", 11F);
            this.olvRoles.FormattingEnabled = true;
            this.olvRoles.ItemHeight = 18;
            this.olvRoles.Location = new System.Drawing.Point(0, 0);
            this.olvRoles.Name = "olvRoles";
            this.olvRoles.Size = new System.Drawing.Size(352, 265);
            this.olvRoles.TabIndex = 0;
            this.olvRoles.SelectedIndexChanged += new System.EventHandler(this.olvRoles_SelectedIndexChanged);
            this.olvRoles.DoubleClick += new System.EventHandler(this.olvRoles_DoubleClick);
            // 
            // pnLoginData
            // 
            this.pnLoginData.Controls.Add(this.tcLoginEditor);
            this.pnLoginData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLoginData.Location = new System.Drawing.Point(0, 0);
            this.pnLoginData.Name = "pnLoginData";
            this.pnLoginData.Size = new System.Drawing.Size(360, 294);
            this.pnLoginData.TabIndex = 3;
            // 
            // pnUserMenu
            // 
            this.pnUserMenu.BackColor = System.Drawing.Color.White;
            this.pnUserMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnUserMenu.Controls.Add(this.btCreateMail);
            this.pnUserMenu.Controls.Add(this.btAddRole);
            this.pnUserMenu.Controls.Add(this.btDrop);
            this.pnUserMenu.Controls.Add(this.btApply);
            this.pnUserMenu.Controls.Add(this.btBack);
            this.pnUserMenu.Controls.Add(this.btRefresh);
            this.pnUserMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnUserMenu.Location = new System.Drawing.Point(0, 294);
            this.pnUserMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pnUserMenu.Name = "pnUserMenu";
            this.pnUserMenu.Size = new System.Drawing.Size(360, 31);
            this.pnUserMenu.TabIndex = 4;
            // 
            // btAddRole
            // 
            this.btAddRole.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btAddRole.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAddRole.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btAddRole.ImageIndex = 5;
            this.btAddRole.ImageList = this.ilLoginEditor;
            this.btAddRole.Location = new System.Drawing.Point(87, 3);
            this.btAddRole.Name = "btAddRole";
            this.btAddRole.Size = new System.Drawing.Size(23, 23);
            this.btAddRole.TabIndex = 20;
            this.ttLoginEditor.SetToolTip(this.btAddRole, "Добавить участие в группе");
            this.btAddRole.UseVisualStyleBackColor = false;
            this.btAddRole.Visible = false;
            this.btAddRole.Click += new System.EventHandler(this.btAddRole_Click);
            // 
            // btDrop
            // 
            this.btDrop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btDrop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDrop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDrop.ImageIndex = 3;
            this.btDrop.ImageList = this.ilLoginEditor;
            this.btDrop.Location = new System.Drawing.Point(115, 3);
            this.btDrop.Name = "btDrop";
            this.btDrop.Size = new System.Drawing.Size(23, 23);
            this.btDrop.TabIndex = 19;
            this.ttLoginEditor.SetToolTip(this.btDrop, "Прекратить участие в группе");
            this.btDrop.UseVisualStyleBackColor = false;
            this.btDrop.Click += new System.EventHandler(this.btDrop_Click);
            // 
            // btApply
            // 
            this.btApply.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btApply.ImageIndex = 2;
            this.btApply.ImageList = this.ilLoginEditor;
            this.btApply.Location = new System.Drawing.Point(59, 3);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(23, 23);
            this.btApply.TabIndex = 18;
            this.ttLoginEditor.SetToolTip(this.btApply, "Сохранить");
            this.btApply.UseVisualStyleBackColor = false;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // btBack
            // 
            this.btBack.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btBack.ImageIndex = 0;
            this.btBack.ImageList = this.ilLoginEditor;
            this.btBack.Location = new System.Drawing.Point(31, 3);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(23, 23);
            this.btBack.TabIndex = 17;
            this.ttLoginEditor.SetToolTip(this.btBack, "Отменить");
            this.btBack.UseVisualStyleBackColor = false;
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // 
            // btRefresh
            // 
            this.btRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btRefresh.ImageIndex = 4;
            this.btRefresh.ImageList = this.ilLoginEditor;
            this.btRefresh.Location = new System.Drawing.Point(3, 3);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(23, 23);
            this.btRefresh.TabIndex = 16;
            this.ttLoginEditor.SetToolTip(this.btRefresh, "Обновить");
            this.btRefresh.UseVisualStyleBackColor = false;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // ttLoginEditor
            // 
            this.ttLoginEditor.IsBalloon = true;
            this.ttLoginEditor.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttLoginEditor.ToolTipTitle = "Редактор пользователей";
            // 
            // btCreateMail
            // 
            this.btCreateMail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btCreateMail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCreateMail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btCreateMail.ImageIndex = 6;
            this.btCreateMail.ImageList = this.ilLoginEditor;
            this.btCreateMail.Location = new System.Drawing.Point(332, 3);
            this.btCreateMail.Name = "btCreateMail";
            this.btCreateMail.Size = new System.Drawing.Size(23, 23);
            this.btCreateMail.TabIndex = 21;
            this.ttLoginEditor.SetToolTip(this.btCreateMail, "Создать сообщение Outlook");
            this.btCreateMail.UseVisualStyleBackColor = false;
            this.btCreateMail.Click += new System.EventHandler(this.btCreateMail_Click);
            // 
            // _panelLoginEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnLoginData);
            this.Controls.Add(this.pnUserMenu);
            this.Name = "_panelLoginEdit";
            this.Size = new System.Drawing.Size(360, 325);
            this.tcLoginEditor.ResumeLayout(false);
            this.tpData.ResumeLayout(false);
            this.gbRoles.ResumeLayout(false);
            this.gbRoles.PerformLayout();
            this.gbAttributes.ResumeLayout(false);
            this.gbLogin.ResumeLayout(false);
            this.gbLogin.PerformLayout();
            this.tpAD.ResumeLayout(false);
            this.tpRoles.ResumeLayout(false);
            this.pnLoginData.ResumeLayout(false);
            this.pnUserMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcLoginEditor;
        private System.Windows.Forms.TabPage tpData;
        private System.Windows.Forms.TabPage tpAD;
        private System.Windows.Forms.GroupBox gbLogin;
        private System.Windows.Forms.ImageList ilLoginEditor;
        private System.Windows.Forms.Label lbDisplayName;
        private System.Windows.Forms.Button btChoose;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.GroupBox gbAttributes;
        private System.Windows.Forms.CheckBox cbSuperUser;
        private System.Windows.Forms.CheckBox cbCreateRole;
        private System.Windows.Forms.CheckBox cbReplication;
        private System.Windows.Forms.CheckBox cbCreateDB;
        private System.Windows.Forms.GroupBox gbRoles;
        private System.Windows.Forms.Panel pnLoginData;
        private System.Windows.Forms.Panel pnUserMenu;
        private System.Windows.Forms.Button btDrop;
        private System.Windows.Forms.Button btApply;
        private System.Windows.Forms.Button btBack;
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.TabPage tpRoles;
        private System.Windows.Forms.TextBox tbRoleDescription;
        private System.Windows.Forms.ListBox lbAD;
        private System.Windows.Forms.Button btAddRole;
        private System.Windows.Forms.ToolTip ttLoginEditor;
        private System.Windows.Forms.ListBox olvRoles;
        private System.Windows.Forms.Button btCreateMail;
    }
}
