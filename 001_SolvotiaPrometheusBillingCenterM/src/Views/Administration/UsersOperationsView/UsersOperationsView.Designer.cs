using System.Windows.Forms;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersOperationsView
{
	partial class UsersOperationsView
	{
		private System.ComponentModel.IContainer components = null;
		private Label labelTitle;
		private Button btHide;
		private Label lblReportType;
		private ComboBox cbReportType;
		private Label lblUser;
		private ComboBox cbUser;
		private Label lblPeriodStart;
		private DateTimePicker dtPeriodStart;
		private Label lblPeriodEnd;
		private DateTimePicker dtPeriodEnd;
		private Button btnBuildReport;
		private DataGridView dgvOperations;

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
			this.labelTitle = new System.Windows.Forms.Label();
			this.btHide = new System.Windows.Forms.Button();
			this.lblReportType = new System.Windows.Forms.Label();
			this.cbReportType = new System.Windows.Forms.ComboBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.cbUser = new System.Windows.Forms.ComboBox();
			this.lblPeriodStart = new System.Windows.Forms.Label();
			this.dtPeriodStart = new System.Windows.Forms.DateTimePicker();
			this.lblPeriodEnd = new System.Windows.Forms.Label();
			this.dtPeriodEnd = new System.Windows.Forms.DateTimePicker();
			this.btnBuildReport = new System.Windows.Forms.Button();
			this.dgvOperations = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgvOperations)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelTitle.ForeColor = System.Drawing.Color.Navy;
			this.labelTitle.Location = new System.Drawing.Point(6, 4);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(300, 22);
			this.labelTitle.TabIndex = 10;
			this.labelTitle.Text = "Отчеты о действиях пользователей";
			// 
			// btHide
			// 
			this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btHide.Location = new System.Drawing.Point(670, 6);
			this.btHide.Name = "btHide";
			this.btHide.Size = new System.Drawing.Size(140, 23);
			this.btHide.TabIndex = 11;
			this.btHide.Text = "Закрыт&ь форму";
			this.btHide.UseVisualStyleBackColor = true;
			this.btHide.Click += new System.EventHandler(this.btHide_Click);
			// 
			// lblReportType
			// 
			this.lblReportType.AutoSize = true;
			this.lblReportType.Location = new System.Drawing.Point(12, 41);
			this.lblReportType.Name = "lblReportType";
			this.lblReportType.Size = new System.Drawing.Size(70, 13);
			this.lblReportType.TabIndex = 1;
			this.lblReportType.Text = "Отчет";
			// 
			// cbReportType
			// 
			this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReportType.FormattingEnabled = true;
			this.cbReportType.Location = new System.Drawing.Point(110, 38);
			this.cbReportType.Name = "cbReportType";
			this.cbReportType.Size = new System.Drawing.Size(300, 21);
			this.cbReportType.TabIndex = 2;
			// 
			// lblUser
			// 
			this.lblUser.AutoSize = true;
			this.lblUser.Location = new System.Drawing.Point(12, 68);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(80, 13);
			this.lblUser.TabIndex = 3;
			this.lblUser.Text = "Пользователь";
			// 
			// cbUser
			// 
			this.cbUser.FormattingEnabled = true;
			this.cbUser.Location = new System.Drawing.Point(110, 65);
			this.cbUser.Name = "cbUser";
			this.cbUser.Size = new System.Drawing.Size(300, 21);
			this.cbUser.TabIndex = 4;
			// 
			// lblPeriodStart
			// 
			this.lblPeriodStart.AutoSize = true;
			this.lblPeriodStart.Location = new System.Drawing.Point(420, 41);
			this.lblPeriodStart.Name = "lblPeriodStart";
			this.lblPeriodStart.Size = new System.Drawing.Size(60, 13);
			this.lblPeriodStart.TabIndex = 5;
			this.lblPeriodStart.Text = "Период: с";
			// 
			// dtPeriodStart
			// 
			this.dtPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtPeriodStart.Location = new System.Drawing.Point(490, 38);
			this.dtPeriodStart.Name = "dtPeriodStart";
			this.dtPeriodStart.Size = new System.Drawing.Size(95, 20);
			this.dtPeriodStart.TabIndex = 6;
			// 
			// lblPeriodEnd
			// 
			this.lblPeriodEnd.AutoSize = true;
			this.lblPeriodEnd.Location = new System.Drawing.Point(595, 41);
			this.lblPeriodEnd.Name = "lblPeriodEnd";
			this.lblPeriodEnd.Size = new System.Drawing.Size(19, 13);
			this.lblPeriodEnd.TabIndex = 7;
			this.lblPeriodEnd.Text = "по";
			// 
			// dtPeriodEnd
			// 
			this.dtPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtPeriodEnd.Location = new System.Drawing.Point(620, 38);
			this.dtPeriodEnd.Name = "dtPeriodEnd";
			this.dtPeriodEnd.Size = new System.Drawing.Size(95, 20);
			this.dtPeriodEnd.TabIndex = 8;
			// 
			// btnBuildReport
			// 
			this.btnBuildReport.Location = new System.Drawing.Point(490, 64);
			this.btnBuildReport.Name = "btnBuildReport";
			this.btnBuildReport.Size = new System.Drawing.Size(120, 23);
			this.btnBuildReport.TabIndex = 9;
			this.btnBuildReport.Text = "Сформировать";
			this.btnBuildReport.UseVisualStyleBackColor = true;
			this.btnBuildReport.Click += new System.EventHandler(this.btnBuildReport_Click);
			// 
			// dgvOperations
			// 
			this.dgvOperations.AllowUserToAddRows = false;
			this.dgvOperations.AllowUserToDeleteRows = false;
			this.dgvOperations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvOperations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvOperations.Location = new System.Drawing.Point(6, 96);
			this.dgvOperations.Name = "dgvOperations";
			this.dgvOperations.ReadOnly = true;
			this.dgvOperations.Size = new System.Drawing.Size(804, 432);
			this.dgvOperations.TabIndex = 10;
			// 
			// UsersOperationsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dgvOperations);
			this.Controls.Add(this.btnBuildReport);
			this.Controls.Add(this.dtPeriodEnd);
			this.Controls.Add(this.lblPeriodEnd);
			this.Controls.Add(this.dtPeriodStart);
			this.Controls.Add(this.lblPeriodStart);
			this.Controls.Add(this.cbUser);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.cbReportType);
			this.Controls.Add(this.lblReportType);
			this.Controls.Add(this.btHide);
			this.Controls.Add(this.labelTitle);
			this.Name = "UsersOperationsView";
			this.Size = new System.Drawing.Size(813, 534);
			((System.ComponentModel.ISupportInitialize)(this.dgvOperations)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code
	}
}
