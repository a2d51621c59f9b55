namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OutCompanyAccountDebitView
{
    partial class OutCompanyAccountDebitView
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows generated code

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.btnLoadFile = new System.Windows.Forms.Button();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.btnShowFile = new System.Windows.Forms.Button();
            this.btnDeleteFile = new System.Windows.Forms.Button();
            this.lvDebits = new System.Windows.Forms.ListView();
            this.lblStatistics = new System.Windows.Forms.Label();
            this.btHide = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F);
            this.labelTitle.ForeColor = System.Drawing.Color.Navy;
            this.labelTitle.Location = new System.Drawing.Point(6, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Загрузка долгов абонентов сторонних организаций";
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(6, 44);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.TabIndex = 1;
            this.lblMonth.Text = "Месяц:";
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMMM yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.ShowUpDown = true;
            this.dtpMonth.Location = new System.Drawing.Point(54, 40);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.Size = new System.Drawing.Size(121, 20);
            this.dtpMonth.TabIndex = 2;
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.Location = new System.Drawing.Point(190, 38);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.Size = new System.Drawing.Size(130, 23);
            this.btnLoadFile.TabIndex = 3;
            this.btnLoadFile.Text = "Загрузить файл...";
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
            // 
            // lvFiles
            // 
            this.lvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.MultiSelect = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.Location = new System.Drawing.Point(3, 68);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(899, 120);
            this.lvFiles.TabIndex = 4;
            this.lvFiles.Columns.Add("Файл", 220);
            this.lvFiles.Columns.Add("Месяц", 90);
            this.lvFiles.Columns.Add("Строк", 60);
            this.lvFiles.Columns.Add("Сопоставлено", 90);
            this.lvFiles.Columns.Add("Сумма долга", 100);
            this.lvFiles.Columns.Add("Загружен", 130);
            this.lvFiles.SelectedIndexChanged += new System.EventHandler(this.lvFiles_SelectedIndexChanged);
            // 
            // btnShowFile
            // 
            this.btnShowFile.Enabled = false;
            this.btnShowFile.Location = new System.Drawing.Point(3, 194);
            this.btnShowFile.Name = "btnShowFile";
            this.btnShowFile.Size = new System.Drawing.Size(130, 23);
            this.btnShowFile.TabIndex = 5;
            this.btnShowFile.Text = "Показать файл";
            this.btnShowFile.Click += new System.EventHandler(this.btnShowFile_Click);
            // 
            // btnDeleteFile
            // 
            this.btnDeleteFile.Enabled = false;
            this.btnDeleteFile.Location = new System.Drawing.Point(140, 194);
            this.btnDeleteFile.Name = "btnDeleteFile";
            this.btnDeleteFile.Size = new System.Drawing.Size(130, 23);
            this.btnDeleteFile.TabIndex = 6;
            this.btnDeleteFile.Text = "Удалить файл";
            this.btnDeleteFile.Click += new System.EventHandler(this.btnDeleteFile_Click);
            // 
            // lvDebits
            // 
            this.lvDebits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDebits.FullRowSelect = true;
            this.lvDebits.View = System.Windows.Forms.View.Details;
            this.lvDebits.Location = new System.Drawing.Point(3, 223);
            this.lvDebits.Name = "lvDebits";
            this.lvDebits.Size = new System.Drawing.Size(899, 240);
            this.lvDebits.TabIndex = 7;
            this.lvDebits.Columns.Add("Строка", 50);
            this.lvDebits.Columns.Add("Код", 90);
            this.lvDebits.Columns.Add("ФИО", 200);
            this.lvDebits.Columns.Add("Адрес", 260);
            this.lvDebits.Columns.Add("Долг", 90);
            this.lvDebits.Columns.Add("Лицевой счёт", 120);
            // 
            // lblStatistics
            // 
            this.lblStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatistics.Location = new System.Drawing.Point(3, 473);
            this.lblStatistics.Name = "lblStatistics";
            this.lblStatistics.Size = new System.Drawing.Size(600, 13);
            this.lblStatistics.TabIndex = 8;
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(786, 467);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(116, 25);
            this.btHide.TabIndex = 9;
            this.btHide.Text = "Закрыт&ь форму";
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // OutCompanyAccountDebitView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.dtpMonth);
            this.Controls.Add(this.btnLoadFile);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.btnShowFile);
            this.Controls.Add(this.btnDeleteFile);
            this.Controls.Add(this.lvDebits);
            this.Controls.Add(this.lblStatistics);
            this.Controls.Add(this.btHide);
            this.Name = "OutCompanyAccountDebitView";
            this.Size = new System.Drawing.Size(905, 500);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.DateTimePicker dtpMonth;
        private System.Windows.Forms.Button btnLoadFile;
        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.Button btnShowFile;
        private System.Windows.Forms.Button btnDeleteFile;
        private System.Windows.Forms.ListView lvDebits;
        private System.Windows.Forms.Label lblStatistics;
        private System.Windows.Forms.Button btHide;
    }
}
