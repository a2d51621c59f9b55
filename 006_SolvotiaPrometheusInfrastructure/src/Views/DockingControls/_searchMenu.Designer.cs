using System;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.Infrastructure.UI.Views.DockingControls
{
    public class _searchMenu : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbCriteria;
        private System.Windows.Forms.RadioButton rbFull;
        private System.Windows.Forms.RadioButton rbInside;
        private System.Windows.Forms.RadioButton rbEnd;
        private System.Windows.Forms.GroupBox gbSearchBy;
        private System.Windows.Forms.RadioButton rbSurnameNameMiddlename;
        private System.Windows.Forms.RadioButton rbSurname;
        private System.Windows.Forms.RadioButton rbDeathdate;
        private System.Windows.Forms.RadioButton rbBirthday;
        private System.Windows.Forms.RadioButton rbSurnameName;
        private System.Windows.Forms.RadioButton rbMiddlename;
        private System.Windows.Forms.RadioButton rbName;
        private System.Windows.Forms.RadioButton rbNameMiddlename;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        private PhysicalPersonSearchParameter _searchParameter = new PhysicalPersonSearchParameter() { SearchBy = ESearchBy.SurnameName, SearchCriterion = ESearchCriterion.Full };

        /// <summary>
        /// Конструктор
        /// </summary>
        public _searchMenu()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            _fillForm();
        }

        #region Свойтва

        /// <summary>
        /// Параметры поиска
        /// </summary>
        public PhysicalPersonSearchParameter SearchParameter
        {
            get
            {
                _searchParameter.SearchBy = 
                    rbSurname.Checked ? ESearchBy.Surname :
                    rbSurnameName.Checked ? ESearchBy.SurnameName :
                    rbSurnameNameMiddlename.Checked ? ESearchBy.SurnameNameMiddlename :
                    rbName.Checked ? ESearchBy.Name :
                    rbNameMiddlename.Checked ? ESearchBy.NameMiddlename :
                    rbMiddlename.Checked ? ESearchBy.Middlename :
                    rbBirthday.Checked ? ESearchBy.Birthday :
                    ESearchBy.Deathdate;

                _searchParameter.SearchCriterion = 
                    rbFull.Checked ? ESearchCriterion.Full :
                    rbInside.Checked ? ESearchCriterion.Inside :
                                       ESearchCriterion.End;

                return _searchParameter;
            }

            set
            {
                _searchParameter = value;
                _fillForm();
            }
        }

        #endregion

        #region Обработтчики событий

        /// <summary>
        /// Заполнение формы
        /// </summary>
        private void _fillForm()
        {
            rbSurname.Checked = _searchParameter.SearchBy == ESearchBy.Surname;
            rbSurnameName.Checked = _searchParameter.SearchBy == ESearchBy.SurnameName;
            rbSurnameNameMiddlename.Checked = _searchParameter.SearchBy == ESearchBy.SurnameNameMiddlename;
            rbName.Checked = _searchParameter.SearchBy == ESearchBy.Name;
            rbNameMiddlename.Checked = _searchParameter.SearchBy == ESearchBy.NameMiddlename;
            rbMiddlename.Checked = _searchParameter.SearchBy == ESearchBy.Middlename;
            rbBirthday.Checked = _searchParameter.SearchBy == ESearchBy.Birthday;
            rbDeathdate.Checked = _searchParameter.SearchBy == ESearchBy.Deathdate;
            rbFull.Checked = _searchParameter.SearchCriterion == ESearchCriterion.Full;
            rbInside.Checked = _searchParameter.SearchCriterion == ESearchCriterion.Inside;
            rbEnd.Checked = _searchParameter.SearchCriterion == ESearchCriterion.End;

            rbByDatesCheck(this, null);
        }

        /// <summary>
        /// Выбор типа поиска по дате рождения либо смерти
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbByDatesCheck(object sender, EventArgs e)
        {
            bool isBirthdayOrDeathdate = !rbBirthday.Checked && !rbDeathdate.Checked;
            gbCriteria.Enabled = isBirthdayOrDeathdate;
            if (!isBirthdayOrDeathdate)
            {
                rbFull.Checked = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbCriteria = new System.Windows.Forms.GroupBox();
            this.rbFull = new System.Windows.Forms.RadioButton();
            this.rbInside = new System.Windows.Forms.RadioButton();
            this.rbEnd = new System.Windows.Forms.RadioButton();
            this.gbSearchBy = new System.Windows.Forms.GroupBox();
            this.rbSurnameNameMiddlename = new System.Windows.Forms.RadioButton();
            this.rbSurname = new System.Windows.Forms.RadioButton();
            this.rbDeathdate = new System.Windows.Forms.RadioButton();
            this.rbBirthday = new System.Windows.Forms.RadioButton();
            this.rbSurnameName = new System.Windows.Forms.RadioButton();
            this.rbMiddlename = new System.Windows.Forms.RadioButton();
            this.rbName = new System.Windows.Forms.RadioButton();
            this.rbNameMiddlename = new System.Windows.Forms.RadioButton();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbCriteria.SuspendLayout();
            this.gbSearchBy.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCriteria
            // 
            this.gbCriteria.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbCriteria.Controls.Add(this.rbFull);
            this.gbCriteria.Controls.Add(this.rbInside);
            this.gbCriteria.Controls.Add(this.rbEnd);
            this.gbCriteria.Location = new System.Drawing.Point(8, 150);
            this.gbCriteria.Name = "gbCriteria";
            this.gbCriteria.Size = new System.Drawing.Size(325, 59);
            this.gbCriteria.TabIndex = 1;
            this.gbCriteria.TabStop = false;
            this.gbCriteria.Text = " Критерий: ";
            // 
            // rbFull
            // 
            this.rbFull.AutoSize = true;
            this.rbFull.Checked = true;
            this.rbFull.Location = new System.Drawing.Point(15, 26);
            this.rbFull.Name = "rbFull";
            this.rbFull.Size = new System.Drawing.Size(55, 17);
            this.rbFull.TabIndex = 0;
            this.rbFull.TabStop = true;
            this.rbFull.Text = "Точ&но";
            this.rbFull.UseVisualStyleBackColor = true;
            // 
            // rbInside
            // 
            this.rbInside.AutoSize = true;
            this.rbInside.Location = new System.Drawing.Point(115, 26);
            this.rbInside.Name = "rbInside";
            this.rbInside.Size = new System.Drawing.Size(83, 17);
            this.rbInside.TabIndex = 1;
            this.rbInside.TabStop = true;
            this.rbInside.Text = "В с&ередине";
            this.rbInside.UseVisualStyleBackColor = true;
            // 
            // rbEnd
            // 
            this.rbEnd.AutoSize = true;
            this.rbEnd.Location = new System.Drawing.Point(243, 26);
            this.rbEnd.Name = "rbEnd";
            this.rbEnd.Size = new System.Drawing.Size(65, 17);
            this.rbEnd.TabIndex = 2;
            this.rbEnd.TabStop = true;
            this.rbEnd.Text = "В кон&це";
            this.rbEnd.UseVisualStyleBackColor = true;
            // 
            // gbSearchBy
            // 
            this.gbSearchBy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbSearchBy.Controls.Add(this.rbSurnameNameMiddlename);
            this.gbSearchBy.Controls.Add(this.rbSurname);
            this.gbSearchBy.Controls.Add(this.rbDeathdate);
            this.gbSearchBy.Controls.Add(this.rbBirthday);
            this.gbSearchBy.Controls.Add(this.rbSurnameName);
            this.gbSearchBy.Controls.Add(this.rbMiddlename);
            this.gbSearchBy.Controls.Add(this.rbName);
            this.gbSearchBy.Controls.Add(this.rbNameMiddlename);
            this.gbSearchBy.Location = new System.Drawing.Point(8, 8);
            this.gbSearchBy.Name = "gbSearchBy";
            this.gbSearchBy.Size = new System.Drawing.Size(325, 136);
            this.gbSearchBy.TabIndex = 0;
            this.gbSearchBy.TabStop = false;
            this.gbSearchBy.Text = " Искать: ";
            // 
            // rbSurnameNameMiddlename
            // 
            this.rbSurnameNameMiddlename.AutoSize = true;
            this.rbSurnameNameMiddlename.Location = new System.Drawing.Point(15, 72);
            this.rbSurnameNameMiddlename.Name = "rbSurnameNameMiddlename";
            this.rbSurnameNameMiddlename.Size = new System.Drawing.Size(155, 17);
            this.rbSurnameNameMiddlename.TabIndex = 2;
            this.rbSurnameNameMiddlename.TabStop = true;
            this.rbSurnameNameMiddlename.Text = "Фамилия, Имя, Отчест&во";
            this.rbSurnameNameMiddlename.UseVisualStyleBackColor = true;
            this.rbSurnameNameMiddlename.CheckedChanged += new System.EventHandler(this.rbByDatesCheck);
            // 
            // rbSurname
            // 
            this.rbSurname.AutoSize = true;
            this.rbSurname.Checked = true;
            this.rbSurname.Location = new System.Drawing.Point(15, 26);
            this.rbSurname.Name = "rbSurname";
            this.rbSurname.Size = new System.Drawing.Size(74, 17);
            this.rbSurname.TabIndex = 0;
            this.rbSurname.TabStop = true;
            this.rbSurname.Text = "Ф&амилия";
            this.rbSurname.UseVisualStyleBackColor = true;
            this.rbSurname.CheckedChanged += new System.EventHandler(this.rbByDatesCheck);
            // 
            // rbDeathdate
            // 
            this.rbDeathdate.AutoSize = true;
            this.rbDeathdate.Location = new System.Drawing.Point(196, 104);
            this.rbDeathdate.Name = "rbDeathdate";
            this.rbDeathdate.Size = new System.Drawing.Size(91, 17);
            this.rbDeathdate.TabIndex = 7;
            this.rbDeathdate.TabStop = true;
            this.rbDeathdate.Text = "Дата смер&ти";
            this.rbDeathdate.UseVisualStyleBackColor = true;
            this.rbDeathdate.CheckedChanged += new System.EventHandler(this.rbByDatesCheck);
            // 
            // rbBirthday
            // 
            this.rbBirthday.AutoSize = true;
            this.rbBirthday.Location = new System.Drawing.Point(15, 104);
            this.rbBirthday.Name = "rbBirthday";
            this.rbBirthday.Size = new System.Drawing.Size(104, 17);
            this.rbBirthday.TabIndex = 6;
            this.rbBirthday.TabStop = true;
            this.rbBirthday.Text = "Дата &рождения";
            this.rbBirthday.UseVisualStyleBackColor = true;
            this.rbBirthday.CheckedChanged += new System.EventHandler(this.rbByDatesCheck);
            // 
            // rbSurnameName
            // 
            this.rbSurnameName.AutoSize = true;
            this.rbSurnameName.Location = new System.Drawing.Point(15, 49);
            this.rbSurnameName.Name = "rbSurnameName";
            this.rbSurnameName.Size = new System.Drawing.Size(102, 17);
            this.rbSurnameName.TabIndex = 1;
            this.rbSurnameName.TabStop = true;
            this.rbSurnameName.Text = "Фам&илия, Имя";
            this.rbSurnameName.UseVisualStyleBackColor = true;
            this.rbSurnameName.CheckedChanged += new System.EventHandler(this.rbByDatesCheck);
            // 
            // rbMiddlename
            // 
            this.rbMiddlename.AutoSize = true;
            this.rbMiddlename.Location = new System.Drawing.Point(196, 72);
            this.rbMiddlename.Name = "rbMiddlename";
            this.rbMiddlename.Size = new System.Drawing.Size(72, 17);
            this.rbMiddlename.TabIndex = 5;
            this.rbMiddlename.TabStop = true;
            this.rbMiddlename.Text = "От&чество";
            this.rbMiddlename.UseVisualStyleBackColor = true;
            this.rbMiddlename.CheckedChanged += new System.EventHandler(this.rbByDatesCheck);
            // 
            // rbName
            // 
            this.rbName.AutoSize = true;
            this.rbName.Location = new System.Drawing.Point(196, 26);
            this.rbName.Name = "rbName";
            this.rbName.Size = new System.Drawing.Size(47, 17);
            this.rbName.TabIndex = 3;
            this.rbName.TabStop = true;
            this.rbName.Text = "Им&я";
            this.rbName.UseVisualStyleBackColor = true;
            this.rbName.CheckedChanged += new System.EventHandler(this.rbByDatesCheck);
            // 
            // rbNameMiddlename
            // 
            this.rbNameMiddlename.AutoSize = true;
            this.rbNameMiddlename.Location = new System.Drawing.Point(196, 49);
            this.rbNameMiddlename.Name = "rbNameMiddlename";
            this.rbNameMiddlename.Size = new System.Drawing.Size(100, 17);
            this.rbNameMiddlename.TabIndex = 4;
            this.rbNameMiddlename.TabStop = true;
            this.rbNameMiddlename.Text = "Имя, Отчеств&о";
            this.rbNameMiddlename.UseVisualStyleBackColor = true;
            this.rbNameMiddlename.CheckedChanged += new System.EventHandler(this.rbByDatesCheck);
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(8, 221);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "О&К";
            this.btOK.UseVisualStyleBackColor = false;
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(258, 221);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // _searchMenu
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(341, 253);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.gbCriteria);
            this.Controls.Add(this.gbSearchBy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_searchMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Параметры поиска:";
            this.gbCriteria.ResumeLayout(false);
            this.gbCriteria.PerformLayout();
            this.gbSearchBy.ResumeLayout(false);
            this.gbSearchBy.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
