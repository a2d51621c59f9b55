using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.JuristModule.Views.PleaView
{
	public class PrePrintManualValuesView : PrometheusView
	{
		public delegate void UpdatereportviewerDelegate(DataSet dataSet, ReportViewer reportViewer);

		/// <summary>
		///     число отображаемых значений
		/// </summary>
		private const int NMaxNamesColumnCount = 50;

		/// <summary>
		///     Текущий набор данных для отчета
		/// </summary>
		// ReSharper disable once UnusedField.Compiler
		private DataSet _manualDataSet;

		/// <summary>
		///     ReportViewer с которым ассоциируется этот документ.
		/// </summary>
		// ReSharper disable once UnusedField.Compiler
		private ReportViewer _reportViewer;

		private EViewNames _currentViewName;
		//текущая таблица, которую редактируем
		private DataTable _currentDataTable;

		private MultiLineDataGridView _dataGridViewChangeParams;
		private DataGridViewTextBoxColumn _name;
		private DataGridViewTextBoxColumn[] _value;
		private PleaViewPresenter _presenter;

		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer1;
		private Button button_cancelAndExit;
		private Button button_applyDocumentChanges;
		private ListBox listBox1;
		private Label lblTitle;

		/// <summary>
		///     Отображаемые параметры
		/// </summary>
		public void InitFromDataSet(DataSet initialDs, ReportViewer reportViewer, PleaViewPresenter presenter)
		{
			_currentViewName = EViewNames.None;
			_reportViewer = reportViewer;
			_manualDataSet = initialDs;
			// The values as given are those that the cancel button returns to.
			_manualDataSet.AcceptChanges();
			listBox1.SelectedIndex = -1;
			listBox1.SelectedIndex = 0;
			_presenter = presenter;
		}

		/// <summary>
		///     Отображает таблицу с входными параметрами
		/// </summary>
		private void RefreshView(EViewNames currentView)
		{
			DataTable mainParamsTable = new DataTable();
			Dictionary<string, string> acceptedOptions = new Dictionary<string, string>();
			for (int i = 1; i < NMaxNamesColumnCount; i++)
			{
				var databaseColumn = _dataGridViewChangeParams.Columns[$"value_{i}"];
				if (databaseColumn != null)
				{
					databaseColumn.Visible = false;
				}
			}

			switch (currentView)
			{
				case EViewNames.MainParameters:
					mainParamsTable = _manualDataSet.Tables["tCommon"];
					acceptedOptions = _acceptedOptionsMain;
					break;
				case EViewNames.Penalty:
					mainParamsTable = _manualDataSet.Tables["Title"];
					acceptedOptions = _acceptedOptionsPenaltyTitle;
					break;
			}

			if (mainParamsTable == null)
			{
				return;
			}

			if (mainParamsTable.Rows.Count == 0)
			{
				DataRow nuwWow = mainParamsTable.NewRow();
				mainParamsTable.Rows.Add(nuwWow);
				mainParamsTable.AcceptChanges();
			}

			for (int i = 1; i < mainParamsTable.Rows.Count + 1; i++)
			{
				var databaseColumn = _dataGridViewChangeParams.Columns[$"value_{i - 1}"];
				if (databaseColumn != null)
				{
					databaseColumn.Visible = true;
				}
			}

			_currentDataTable = mainParamsTable;
			_currentViewName = currentView;
			_dataGridViewChangeParams.Rows.Clear();
			foreach (var option in acceptedOptions.Keys)
			{
				if (!mainParamsTable.Columns.Contains(option))
				{
					continue;
				}
				string comment = acceptedOptions[option];
				DataGridViewRow newRow = new DataGridViewRow();
				newRow.Cells.Add(new DataGridViewTextBoxCell {Value = comment});
				for (int index = 0; index < mainParamsTable.Rows.Count; index++)
				{
					DataRow mainParamsTableRow = mainParamsTable.Rows[index];
					DataGridViewTextBoxCell courtTextBoxCell = new DataGridViewTextBoxCell
						{
							Value = mainParamsTableRow[option],
							Tag = index,
						};
					newRow.Cells.Add(courtTextBoxCell);
				}
				newRow.Tag = option;
				_dataGridViewChangeParams.Rows.Add(newRow);
			}
		}

		/// <summary>
		///     Словарь допустимых полей
		/// </summary>
		private readonly Dictionary<string, string> _acceptedOptionsPenaltyTitle
			= new Dictionary<string, string>
				{
					{"address", "Адрес"},
					{"fio", "ФИО"},
					{"PenaltySigner", "Подписант пени"},
					{"service_group_name", "Тепловой район"},
					{"report_start_month", "Начало периода по пене"},
					{"report_end_month", "Конец периода по пене"},
				};

		/// <summary>
		///     Словарь допустимых полей n раз
		/// </summary>
		private readonly Dictionary<string, string> _acceptedOptionsAccount
			= new Dictionary<string, string>
				{
					{"account_address", "Адрес ответственного квартиросъёмщика"},
					{"account_fio", "ФИО ответчика"},
					{"provider", "Поставщик услуг"},
					{"debt", "Сумма долга"},
					{"duty", "Сумма пошлины"},
					{"penalty", "Сумма пени"},
					{"fios_list", "Информация по ответчикам"},
				};

		/// <summary>
		///     Словарь допустимых полей
		/// </summary>
		private readonly Dictionary<string, string> _acceptedOptionsMain
			= new Dictionary<string, string>
				{
					{"judge_fio", "ФИО судьи"},
					{"judge_area", "Куда направлен иск или приказ"},
					{"beneficiary", "Истец"},
					{"beneficiary_post_address", "Почтовый адрес истца"},
					{"sign_company_string", "Наименование филиала, подающего иск"},
					{"SuitSigner", "Подписант первого листа"},
					{"BillSigner", "Подписант расчётов по долгу"},
					{"attached_documents_list", "Приложенные документы"}
				};


		/// <summary>
		/// Значения выпадающего списка доступных для вывода страниц 
		/// </summary>
		private class LitsBoxItem
		{
			// ReSharper disable once UnusedAutoPropertyAccessor.Local
			public string Text { private get; set; }

			public object ViewNamesValue { get; set; }

			public override string ToString()
			{
				return Text;
			}
		}

		/// <summary>
		/// Имеющиесяя типы страниц со значеениями
		/// </summary>
		private enum EViewNames
		{
			None,
			MainParameters,
			Penalty,
		}

		public PrePrintManualValuesView()
		{
			InitializeComponent();
			InitDataGrid();

			listBox1.Items.AddRange(new object[]
				{
					new LitsBoxItem{Text = "Основные (первый лист и подписанты основного и расчёта суммы задолженности)", ViewNamesValue = EViewNames.MainParameters},
					new LitsBoxItem{Text = "Параметры расчёта пени", ViewNamesValue = EViewNames.Penalty},
				});
		}


		private void InitDataGrid()
		{
			_dataGridViewChangeParams = new MultiLineDataGridView();
			_name = new DataGridViewTextBoxColumn();
			DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
			_name.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			dataGridViewCellStyle42.WrapMode = DataGridViewTriState.True;
			_name.DefaultCellStyle = dataGridViewCellStyle42;
			_name.HeaderText = "Наименование параметра";
			_name.Name = "name";
			_name.ReadOnly = true;
			_value = new DataGridViewTextBoxColumn[NMaxNamesColumnCount];
			for (int j = 0; j < NMaxNamesColumnCount; j++)
			{
				_value[j] = new DataGridViewTextBoxColumn();
				DataGridViewCellStyle dataGridViewCellStyle43 = new DataGridViewCellStyle();
				_value[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dataGridViewCellStyle43.WrapMode = DataGridViewTriState.True;
				_value[j].DefaultCellStyle = dataGridViewCellStyle43;
				_value[j].HeaderText = (j == 0) ? "Значение" : $"Значение {j + 1}";
				_value[j].Name = $"value_{j}";
			}
			((System.ComponentModel.ISupportInitialize)(_dataGridViewChangeParams)).BeginInit();
			_dataGridViewChangeParams.AllowUserToAddRows = false;
			_dataGridViewChangeParams.AllowUserToDeleteRows = false;
			_dataGridViewChangeParams.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			_dataGridViewChangeParams.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			_dataGridViewChangeParams.Columns.Add(_name);
			for (int j = 0; j < NMaxNamesColumnCount; j++)
			{
				_dataGridViewChangeParams.Columns.Add(_value[j]);
			}
			_dataGridViewChangeParams.Dock = DockStyle.Fill;
			_dataGridViewChangeParams.EditMode = DataGridViewEditMode.EditOnEnter;
			_dataGridViewChangeParams.Location = new System.Drawing.Point(3, 3);
			_dataGridViewChangeParams.Name = "dataGridView_ChangeParams_Account";
			
			_dataGridViewChangeParams.RowHeadersVisible = false;
			_dataGridViewChangeParams.SelectionMode = DataGridViewSelectionMode.CellSelect;
			_dataGridViewChangeParams.Size = new System.Drawing.Size(605, 379);
			_dataGridViewChangeParams.TabIndex = 3;
			_dataGridViewChangeParams.CellEndEdit += (sender, args) =>
				{
					var dataGridViewCell = _dataGridViewChangeParams[args.ColumnIndex, args.RowIndex];
					var columnName = _dataGridViewChangeParams.Rows[args.RowIndex].Tag ?? 0; //имя столбца
					var rowNumber = Convert.ToInt32(_dataGridViewChangeParams.Rows[args.RowIndex].Cells[args.ColumnIndex].Tag);
					var prevVal = _currentDataTable.Rows[rowNumber][columnName.ToString()];
					if (dataGridViewCell.Value != null && prevVal.ToString().Equals(dataGridViewCell.Value.ToString()))
					{
						return;
					}
					try
					{
						if (_currentDataTable.Columns[columnName.ToString()].AllowDBNull && dataGridViewCell.Value == null)
						{
							dataGridViewCell.Value = DBNull.Value;
						}
						_currentDataTable.Rows[rowNumber][columnName.ToString()] = dataGridViewCell.Value;
					}
					catch (Exception exception)
					{
						dataGridViewCell.Value = prevVal;
						Informant.ShowError(exception, "developer@mail.example");
					}
				};
			((System.ComponentModel.ISupportInitialize)(_dataGridViewChangeParams)).EndInit();
			splitContainer1.Panel2.Controls.Add(_dataGridViewChangeParams);
		}

		private void button_applyDocumentChanges_Click(object sender, EventArgs e)
		{
			Hide();
		}

		private void button_cancelAndExit_Click(object sender, EventArgs e)
		{
			_manualDataSet.RejectChanges();
			_presenter.SwitchContent(ViewNames.ViewId(@"PleaView|Исковой пакет документов"), false);
		}

		//обработчик события выбора в выпадающем списке
		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListBox listBox = sender as ListBox;
			if (listBox == null)
			{
				return;
			}
			LitsBoxItem selectedItem = listBox.SelectedItem as LitsBoxItem;
			if (selectedItem == null)
			{
				return;
			}
			if (_currentViewName == (EViewNames) selectedItem.ViewNamesValue)
			{
				return;
			}
			RefreshView((EViewNames)selectedItem.ViewNamesValue);
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			IsServiceView = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			splitContainer1 = new SplitContainer();
			lblTitle = new Label();
			listBox1 = new ListBox();
			button_cancelAndExit = new Button();
			button_applyDocumentChanges = new Button();
			((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.SuspendLayout();
			SuspendLayout();
			// 
			// splitContainer1
			// 
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.Location = new System.Drawing.Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Orientation = Orientation.Horizontal;
			splitContainer1.Panel1.Controls.Add(lblTitle);
			splitContainer1.Panel1.Controls.Add(listBox1);
			splitContainer1.Panel1.Controls.Add(button_cancelAndExit);
			splitContainer1.Panel1.Controls.Add(button_applyDocumentChanges);
			splitContainer1.Size = new System.Drawing.Size(729, 531);
			splitContainer1.SplitterDistance = 122;
			splitContainer1.TabIndex = 0;
			// 
			// lblTitle
			// 
			lblTitle.AutoSize = true;
			lblTitle.Dock = DockStyle.Top;
			lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			lblTitle.ForeColor = System.Drawing.Color.Navy;
			lblTitle.Location = new System.Drawing.Point(0, 0);
			lblTitle.Margin = new Padding(10, 10, 3, 0);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new System.Drawing.Size(245, 22);
			lblTitle.TabIndex = 9;
			lblTitle.Text = "Параметры для изменения";
			// 
			// listBox1
			// 
			listBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			listBox1.FormattingEnabled = true;
			listBox1.ItemHeight = 16;
			listBox1.Location = new System.Drawing.Point(4, 33);
			listBox1.Name = "listBox1";
			listBox1.Size = new System.Drawing.Size(720, 84);
			listBox1.TabIndex = 8;
			listBox1.SelectedIndexChanged += listBox1_SelectedIndexChanged;
			// 
			// button_cancelAndExit
			// 
			button_cancelAndExit.Location = new System.Drawing.Point(408, 6);
			button_cancelAndExit.Name = "button_cancelAndExit";
			button_cancelAndExit.Size = new System.Drawing.Size(151, 23);
			button_cancelAndExit.TabIndex = 5;
			button_cancelAndExit.Text = "Вернуться без сохранения";
			button_cancelAndExit.UseVisualStyleBackColor = true;
			button_cancelAndExit.Click += button_cancelAndExit_Click;
			// 
			// button_applyDocumentChanges
			// 
			button_applyDocumentChanges.Location = new System.Drawing.Point(251, 6);
			button_applyDocumentChanges.Name = "button_applyDocumentChanges";
			button_applyDocumentChanges.Size = new System.Drawing.Size(151, 23);
			button_applyDocumentChanges.TabIndex = 3;
			button_applyDocumentChanges.Text = "Пересобрать документ";
			button_applyDocumentChanges.UseVisualStyleBackColor = true;
			button_applyDocumentChanges.Click += button_applyDocumentChanges_Click;
			// 
			// PrePrintManualValuesView
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			Controls.Add(splitContainer1);
			Name = "PrePrintManualValuesView";
			Size = new System.Drawing.Size(729, 531);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
			splitContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
