namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
    partial class _panelRoleEdit
    {
        /// <summary>
        /// Контейнер компонентов
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить ресурсы
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_panelRoleEdit));
            this.tcRoleEditor = new System.Windows.Forms.TabControl();
            this.tpData = new System.Windows.Forms.TabPage();
            this.gbRoles = new System.Windows.Forms.GroupBox();
            this.tbRoleDescription = new System.Windows.Forms.TextBox();
            this.gbRole = new System.Windows.Forms.GroupBox();
            this.tbRoleName = new System.Windows.Forms.TextBox();
            this.tpAD = new System.Windows.Forms.TabPage();
            this.lbAD = new System.Windows.Forms.ListBox();
            this.tpRoles = new System.Windows.Forms.TabPage();
            this.olvRoles = new System.Windows.Forms.ListBox();
            this.ilRoleEditor = new System.Windows.Forms.ImageList(this.components);
            this.pnRoleData = new System.Windows.Forms.Panel();
            this.pnRoleMenu = new System.Windows.Forms.Panel();
            this.btAdd = new System.Windows.Forms.Button();
            this.btDrop = new System.Windows.Forms.Button();
            this.btApply = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.btRefresh = new System.Windows.Forms.Button();
            this.ttRoleEditor = new System.Windows.Forms.ToolTip(this.components);
            this.tcRoleEditor.SuspendLayout();
            this.tpData.SuspendLayout();
            this.gbRoles.SuspendLayout();
            this.gbRole.SuspendLayout();
            this.tpAD.SuspendLayout();
            this.tpRoles.SuspendLayout();
            this.pnRoleData.SuspendLayout();
            this.pnRoleMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcRoleEditor
            // 
            this.tcRoleEditor.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcRoleEditor.Controls.Add(this.tpData);
            this.tcRoleEditor.Controls.Add(this.tpAD);
            this.tcRoleEditor.Controls.Add(this.tpRoles);
            this.tcRoleEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcRoleEditor.Location = new System.Drawing.Point(0, 0);
            this.tcRoleEditor.Margin = new System.Windows.Forms.Padding(0);
            this.tcRoleEditor.Multiline = true;
            this.tcRoleEditor.Name = "tcRoleEditor";
            this.tcRoleEditor.SelectedIndex = 0;
            this.tcRoleEditor.Size = new System.Drawing.Size(360, 294);
            this.tcRoleEditor.TabIndex = 1;
            this.tcRoleEditor.SelectedIndexChanged += new System.EventHandler(this.tcLoginEditor_SelectedIndexChanged);
            // 
            // tpData
            // 
            this.tpData.BackColor = System.Drawing.Color.White;
            this.tpData.Controls.Add(this.gbRoles);
            this.tpData.Controls.Add(this.gbRole);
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
            this.gbRoles.Location = new System.Drawing.Point(0, 50);
            this.gbRoles.Name = "gbRoles";
            this.gbRoles.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gbRoles.Size = new System.Drawing.Size(352, 215);
            this.gbRoles.TabIndex = 2;
            this.gbRoles.TabStop = false;
            this.gbRoles.Text = " Описание";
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
            this.tbRoleDescription.Size = new System.Drawing.Size(346, 196);
            this.tbRoleDescription.TabIndex = 2;
            this.ttRoleEditor.SetToolTip(this.tbRoleDescription, "Описание текущего пользователя (комментарий).\r\nВведите текст для изменения. Изменение - при потере фокуса.\r\n");
            this.tbRoleDescription.Leave += new System.EventHandler(this.tbRoleDescription_Leave);
            // 
            // gbRole
            // 
            this.gbRole.Controls.Add(this.tbRoleName);
            this.gbRole.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbRole.Location = new System.Drawing.Point(0, 0);
            this.gbRole.Name = "gbRole";
            this.gbRole.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gbRole.Size = new System.Drawing.Size(352, 50);
            this.gbRole.TabIndex = 0;
            this.gbRole.TabStop = false;
            this.gbRole.Text = " Наименование роли ";
            // 
            // tbRoleName
            // 
            this.tbRoleName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbRoleName.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.tbRoleName.Location = new System.Drawing.Point(7, 16);
            this.tbRoleName.Name = "tbRoleName";
            this.tbRoleName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbRoleName.Size = new System.Drawing.Size(339, 25);
            this.tbRoleName.TabIndex = 0;
            this.tbRoleName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRoleName.Leave += new System.EventHandler(this.tbRoleName_Leave);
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
            this.ttRoleEditor.SetToolTip(this.lbAD, "Список групп Active Directory, в которых участвует пользователь.");
            this.lbAD.SelectedIndexChanged += new System.EventHandler(this.lbAD_SelectedIndexChanged);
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
            this.olvRoles.ItemHeight = 18;
            this.olvRoles.Location = new System.Drawing.Point(0, 0);
            this.olvRoles.Name = "olvRoles";
            this.olvRoles.Size = new System.Drawing.Size(352, 265);
            this.olvRoles.TabIndex = 1;
            this.ttRoleEditor.SetToolTip(this.olvRoles, "Список групп, в которых участвует роль");
            this.olvRoles.SelectedIndexChanged += new System.EventHandler(this.olvRoles_SelectedIndexChanged);
            this.olvRoles.DoubleClick += new System.EventHandler(this.olvRoles_DoubleClick);
            // 
            // ilRoleEditor
            // 
            this.ilRoleEditor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilRoleEditor.ImageStream")));
            this.ilRoleEditor.TransparentColor = System.Drawing.Color.Transparent;
            // The pictures are blank placeholders: the empty resx gives no image stream, so the list gets one blank image a key.
            for (int i = 0; i < 6; i++) this.ilRoleEditor.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ilRoleEditor.Images.SetKeyName(0, "28.png");
            this.ilRoleEditor.Images.SetKeyName(1, "19.png");
            this.ilRoleEditor.Images.SetKeyName(2, "save.png");
            this.ilRoleEditor.Images.SetKeyName(3, "remove.png");
            this.ilRoleEditor.Images.SetKeyName(4, "56.png");
            this.ilRoleEditor.Images.SetKeyName(5, "add.png");
            // 
            // pnRoleData
            // 
            this.pnRoleData.Controls.Add(this.tcRoleEditor);
            this.pnRoleData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRoleData.Location = new System.Drawing.Point(0, 0);
            this.pnRoleData.Name = "pnRoleData";
            this.pnRoleData.Size = new System.Drawing.Size(360, 294);
            this.pnRoleData.TabIndex = 3;
            // 
            // pnRoleMenu
            // 
            this.pnRoleMenu.BackColor = System.Drawing.Color.White;
            this.pnRoleMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnRoleMenu.Controls.Add(this.btAdd);
            this.pnRoleMenu.Controls.Add(this.btDrop);
            this.pnRoleMenu.Controls.Add(this.btApply);
            this.pnRoleMenu.Controls.Add(this.btBack);
            this.pnRoleMenu.Controls.Add(this.btRefresh);
            this.pnRoleMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnRoleMenu.Location = new System.Drawing.Point(0, 294);
            this.pnRoleMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pnRoleMenu.Name = "pnRoleMenu";
            this.pnRoleMenu.Size = new System.Drawing.Size(360, 31);
            this.pnRoleMenu.TabIndex = 4;
            // 
            // btAdd
            // 
            this.btAdd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btAdd.ImageIndex = 5;
            this.btAdd.ImageList = this.ilRoleEditor;
            this.btAdd.Location = new System.Drawing.Point(87, 3);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(23, 23);
            this.btAdd.TabIndex = 20;
            this.ttRoleEditor.SetToolTip(this.btAdd, "Добавить участие в группе");
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Visible = false;
            this.btAdd.Click += new System.EventHandler(this.btAddRole_Click);
            // 
            // btDrop
            // 
            this.btDrop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btDrop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDrop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDrop.ImageIndex = 3;
            this.btDrop.ImageList = this.ilRoleEditor;
            this.btDrop.Location = new System.Drawing.Point(115, 3);
            this.btDrop.Name = "btDrop";
            this.btDrop.Size = new System.Drawing.Size(23, 23);
            this.btDrop.TabIndex = 19;
            this.ttRoleEditor.SetToolTip(this.btDrop, "Прекратить участие в группе");
            this.btDrop.UseVisualStyleBackColor = false;
            this.btDrop.Click += new System.EventHandler(this.btDrop_Click);
            // 
            // btApply
            // 
            this.btApply.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btApply.ImageIndex = 2;
            this.btApply.ImageList = this.ilRoleEditor;
            this.btApply.Location = new System.Drawing.Point(59, 3);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(23, 23);
            this.btApply.TabIndex = 18;
            this.ttRoleEditor.SetToolTip(this.btApply, "Сохранить");
            this.btApply.UseVisualStyleBackColor = false;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // btBack
            // 
            this.btBack.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btBack.ImageIndex = 0;
            this.btBack.ImageList = this.ilRoleEditor;
            this.btBack.Location = new System.Drawing.Point(31, 3);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(23, 23);
            this.btBack.TabIndex = 17;
            this.ttRoleEditor.SetToolTip(this.btBack, "Отменить");
            this.btBack.UseVisualStyleBackColor = false;
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // 
            // btRefresh
            // 
            this.btRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btRefresh.ImageIndex = 4;
            this.btRefresh.ImageList = this.ilRoleEditor;
            this.btRefresh.Location = new System.Drawing.Point(3, 3);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(23, 23);
            this.btRefresh.TabIndex = 16;
            this.ttRoleEditor.SetToolTip(this.btRefresh, "Обновить");
            this.btRefresh.UseVisualStyleBackColor = false;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // ttRoleEditor
            // 
            this.ttRoleEditor.IsBalloon = true;
            this.ttRoleEditor.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttRoleEditor.ToolTipTitle = "Редактор ролей";
            // 
            // _panelRoleEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnRoleData);
            this.Controls.Add(this.pnRoleMenu);
            this.Name = "_panelRoleEdit";
            this.Size = new System.Drawing.Size(360, 325);
            this.tcRoleEditor.ResumeLayout(false);
            this.tpData.ResumeLayout(false);
            this.gbRoles.ResumeLayout(false);
            this.gbRoles.PerformLayout();
            this.gbRole.ResumeLayout(false);
            this.gbRole.PerformLayout();
            this.tpAD.ResumeLayout(false);
            this.tpRoles.ResumeLayout(false);
            this.pnRoleData.ResumeLayout(false);
            this.pnRoleMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcRoleEditor;
        private System.Windows.Forms.TabPage tpData;
        private System.Windows.Forms.TabPage tpAD;
        private System.Windows.Forms.GroupBox gbRole;
        private System.Windows.Forms.ImageList ilRoleEditor;
        private System.Windows.Forms.GroupBox gbRoles;
        private System.Windows.Forms.Panel pnRoleData;
        private System.Windows.Forms.Panel pnRoleMenu;
        private System.Windows.Forms.Button btDrop;
        private System.Windows.Forms.Button btApply;
        private System.Windows.Forms.Button btBack;
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.TabPage tpRoles;
        private System.Windows.Forms.TextBox tbRoleDescription;
        private System.Windows.Forms.ListBox lbAD;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.ToolTip ttRoleEditor;
        private System.Windows.Forms.TextBox tbRoleName;
        private System.Windows.Forms.ListBox olvRoles;
    }
}
