using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.JuristModule.Views.PleaView
{
    partial class PleaView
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
                {
                    components.Dispose();
                }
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
            this.ttPleaView = new System.Windows.Forms.ToolTip(this.components);
            this.btReturn = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.pnReportViewer = new System.Windows.Forms.Panel();
            this.frViewer = new FastReport.Preview.PreviewControl();
            this.timPrepare = new System.Windows.Forms.Timer(this.components);
            this.gbJsType = new System.Windows.Forms.GroupBox();
            this.pnJsType = new System.Windows.Forms.Panel();
            this.gbJSector = new System.Windows.Forms.GroupBox();
            this.pnJSector = new System.Windows.Forms.Panel();
            this.gbJudge = new System.Windows.Forms.GroupBox();
            this.cmbJudges = new System.Windows.Forms.ComboBox();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.cbCombineServicesOnOff = new System.Windows.Forms.CheckBox();
            this.btToSettings = new System.Windows.Forms.Button();
            this.pnMenu = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpRun = new System.Windows.Forms.TabPage();
            this.tpTemplates = new System.Windows.Forms.TabPage();
            this.cbAttach = new System.Windows.Forms.ComboBox();
            this.lbAtach = new System.Windows.Forms.Label();
            this.cbPetitionary = new System.Windows.Forms.ComboBox();
            this.lbPetitionary = new System.Windows.Forms.Label();
            this.cbDeclarative = new System.Windows.Forms.ComboBox();
            this.lbDeclarative = new System.Windows.Forms.Label();
            this.gbTopicality = new System.Windows.Forms.GroupBox();
            this.rbThen = new System.Windows.Forms.RadioButton();
            this.rbNow = new System.Windows.Forms.RadioButton();
            this.cmsSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miOpenSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.miRefresch = new System.Windows.Forms.ToolStripMenuItem();
            this.pnReportViewer.SuspendLayout();
            this.gbJsType.SuspendLayout();
            this.gbJSector.SuspendLayout();
            this.gbJudge.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.pnMenu.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpRun.SuspendLayout();
            this.tpTemplates.SuspendLayout();
            this.gbTopicality.SuspendLayout();
            this.cmsSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // btReturn
            // 
            this.btReturn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btReturn.Location = new System.Drawing.Point(3, 45);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(95, 35);
            this.btReturn.TabIndex = 37;
            this.btReturn.TabStop = false;
            this.btReturn.Text = "Вернуться";
            this.ttPleaView.SetToolTip(this.btReturn, "Назад к форме иска");
            this.btReturn.UseVisualStyleBackColor = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnGenerate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGenerate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGenerate.Location = new System.Drawing.Point(3, 4);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(230, 35);
            this.btnGenerate.TabIndex = 15;
            this.btnGenerate.TabStop = false;
            this.btnGenerate.Text = "Сформировать";
            this.ttPleaView.SetToolTip(this.btnGenerate, "Если Вы решили сформировать документ с данными по умолчанию - кнопка отобразит да" +
                    "нные в базе.");
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btHide.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btHide.Location = new System.Drawing.Point(3, 86);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(230, 24);
            this.btHide.TabIndex = 44;
            this.btHide.TabStop = false;
            this.btHide.Text = "Закрыт&ь форму";
            this.ttPleaView.SetToolTip(this.btHide, "Закрыть данное окно");
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // pnReportViewer
            // 
            this.pnReportViewer.Controls.Add(this.frViewer);
            this.pnReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReportViewer.Location = new System.Drawing.Point(246, 0);
            this.pnReportViewer.Name = "pnReportViewer";
            this.pnReportViewer.Size = new System.Drawing.Size(869, 550);
            this.pnReportViewer.TabIndex = 24;
            // 
            // frViewer
            // 
            this.frViewer.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.frViewer.Buttons = ((FastReport.PreviewButtons)((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save) 
            | FastReport.PreviewButtons.Find) 
            | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.PageSetup) 
            | FastReport.PreviewButtons.Navigator)));
            this.frViewer.Clouds = FastReport.PreviewClouds.None;
            this.frViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frViewer.Font = new System.Drawing.Font("Tahoma", 8F);
            this.frViewer.Location = new System.Drawing.Point(0, 0);
            this.frViewer.Name = "frViewer";
            this.frViewer.PageOffset = new System.Drawing.Point(10, 10);
            this.frViewer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frViewer.Size = new System.Drawing.Size(869, 550);
            this.frViewer.TabIndex = 5;
            // 
            // timPrepare
            // 
            this.timPrepare.Interval = 300;
            this.timPrepare.Tick += new System.EventHandler(this.timPrepare_Tick);
            // 
            // gbJsType
            // 
            this.gbJsType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbJsType.Controls.Add(this.pnJsType);
            this.gbJsType.Location = new System.Drawing.Point(5, 2);
            this.gbJsType.Name = "gbJsType";
            this.gbJsType.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.gbJsType.Size = new System.Drawing.Size(236, 96);
            this.gbJsType.TabIndex = 40;
            this.gbJsType.TabStop = false;
            this.gbJsType.Text = " Вид суда ";
            // 
            // pnJsType
            // 
            this.pnJsType.AutoScroll = true;
            this.pnJsType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnJsType.Location = new System.Drawing.Point(5, 15);
            this.pnJsType.Name = "pnJsType";
            this.pnJsType.Size = new System.Drawing.Size(226, 76);
            this.pnJsType.TabIndex = 2;
            // 
            // gbJSector
            // 
            this.gbJSector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbJSector.Controls.Add(this.pnJSector);
            this.gbJSector.Location = new System.Drawing.Point(4, 98);
            this.gbJSector.Name = "gbJSector";
            this.gbJSector.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.gbJSector.Size = new System.Drawing.Size(236, 140);
            this.gbJSector.TabIndex = 41;
            this.gbJSector.TabStop = false;
            this.gbJSector.Text = " Суд (участок) ";
            // 
            // pnJSector
            // 
            this.pnJSector.AutoScroll = true;
            this.pnJSector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnJSector.Location = new System.Drawing.Point(5, 15);
            this.pnJSector.Name = "pnJSector";
            this.pnJSector.Size = new System.Drawing.Size(226, 120);
            this.pnJSector.TabIndex = 1;
            // 
            // gbJudge
            // 
            this.gbJudge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbJudge.Controls.Add(this.cmbJudges);
            this.gbJudge.Location = new System.Drawing.Point(4, 238);
            this.gbJudge.Name = "gbJudge";
            this.gbJudge.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.gbJudge.Size = new System.Drawing.Size(236, 46);
            this.gbJudge.TabIndex = 42;
            this.gbJudge.TabStop = false;
            this.gbJudge.Text = " Судья ";
            // 
            // cmbJudges
            // 
            this.cmbJudges.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbJudges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJudges.FormattingEnabled = true;
            this.cmbJudges.Location = new System.Drawing.Point(5, 18);
            this.cmbJudges.Name = "cmbJudges";
            this.cmbJudges.Size = new System.Drawing.Size(226, 21);
            this.cmbJudges.TabIndex = 0;
            // 
            // gbOther
            // 
            this.gbOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOther.Controls.Add(this.cbCombineServicesOnOff);
            this.gbOther.Location = new System.Drawing.Point(5, 346);
            this.gbOther.Name = "gbOther";
            this.gbOther.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.gbOther.Size = new System.Drawing.Size(236, 55);
            this.gbOther.TabIndex = 43;
            this.gbOther.TabStop = false;
            this.gbOther.Text = " Дополнительно ";
            // 
            // cbCombineServicesOnOff
            // 
            this.cbCombineServicesOnOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCombineServicesOnOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbCombineServicesOnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCombineServicesOnOff.Location = new System.Drawing.Point(11, 17);
            this.cbCombineServicesOnOff.Name = "cbCombineServicesOnOff";
            this.cbCombineServicesOnOff.Size = new System.Drawing.Size(220, 30);
            this.cbCombineServicesOnOff.TabIndex = 34;
            this.cbCombineServicesOnOff.Text = "Сгруппировать услуги ХВС на нужды ГВС + Подогрев воды";
            this.cbCombineServicesOnOff.UseVisualStyleBackColor = true;
            // 
            // btToSettings
            // 
            this.btToSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btToSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btToSettings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btToSettings.ForeColor = System.Drawing.Color.Navy;
            this.btToSettings.Location = new System.Drawing.Point(104, 45);
            this.btToSettings.Name = "btToSettings";
            this.btToSettings.Size = new System.Drawing.Size(129, 35);
            this.btToSettings.TabIndex = 39;
            this.btToSettings.Text = "Шаблоны";
            this.btToSettings.UseVisualStyleBackColor = true;
            this.btToSettings.Click += new System.EventHandler(this.btToSettings_Click);
            // 
            // pnMenu
            // 
            this.pnMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnMenu.Controls.Add(this.tabControl1);
            this.pnMenu.Controls.Add(this.gbTopicality);
            this.pnMenu.Controls.Add(this.gbOther);
            this.pnMenu.Controls.Add(this.gbJudge);
            this.pnMenu.Controls.Add(this.gbJSector);
            this.pnMenu.Controls.Add(this.gbJsType);
            this.pnMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnMenu.Location = new System.Drawing.Point(0, 0);
            this.pnMenu.Name = "pnMenu";
            this.pnMenu.Size = new System.Drawing.Size(246, 550);
            this.pnMenu.TabIndex = 40;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpRun);
            this.tabControl1.Controls.Add(this.tpTemplates);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Location = new System.Drawing.Point(0, 407);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(244, 141);
            this.tabControl1.TabIndex = 46;
            // 
            // tpRun
            // 
            this.tpRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpRun.Controls.Add(this.btToSettings);
            this.tpRun.Controls.Add(this.btReturn);
            this.tpRun.Controls.Add(this.btHide);
            this.tpRun.Controls.Add(this.btnGenerate);
            this.tpRun.Location = new System.Drawing.Point(4, 22);
            this.tpRun.Name = "tpRun";
            this.tpRun.Padding = new System.Windows.Forms.Padding(3);
            this.tpRun.Size = new System.Drawing.Size(236, 115);
            this.tpRun.TabIndex = 0;
            this.tpRun.Text = "Выполнение";
            // 
            // tpTemplates
            // 
            this.tpTemplates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.tpTemplates.Controls.Add(this.cbAttach);
            this.tpTemplates.Controls.Add(this.lbAtach);
            this.tpTemplates.Controls.Add(this.cbPetitionary);
            this.tpTemplates.Controls.Add(this.lbPetitionary);
            this.tpTemplates.Controls.Add(this.cbDeclarative);
            this.tpTemplates.Controls.Add(this.lbDeclarative);
            this.tpTemplates.Location = new System.Drawing.Point(4, 22);
            this.tpTemplates.Name = "tpTemplates";
            this.tpTemplates.Padding = new System.Windows.Forms.Padding(3);
            this.tpTemplates.Size = new System.Drawing.Size(236, 115);
            this.tpTemplates.TabIndex = 1;
            this.tpTemplates.Text = "Используемые шаблоны";
            // 
            // cbAttach
            // 
            this.cbAttach.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbAttach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAttach.FormattingEnabled = true;
            this.cbAttach.Location = new System.Drawing.Point(6, 91);
            this.cbAttach.Name = "cbAttach";
            this.cbAttach.Size = new System.Drawing.Size(225, 21);
            this.cbAttach.TabIndex = 5;
            // 
            // lbAtach
            // 
            this.lbAtach.AutoSize = true;
            this.lbAtach.Location = new System.Drawing.Point(3, 76);
            this.lbAtach.Name = "lbAtach";
            this.lbAtach.Size = new System.Drawing.Size(129, 13);
            this.lbAtach.TabIndex = 4;
            this.lbAtach.Text = "Приложные документы:";
            // 
            // cbPetitionary
            // 
            this.cbPetitionary.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbPetitionary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPetitionary.FormattingEnabled = true;
            this.cbPetitionary.Location = new System.Drawing.Point(6, 54);
            this.cbPetitionary.Name = "cbPetitionary";
            this.cbPetitionary.Size = new System.Drawing.Size(225, 21);
            this.cbPetitionary.TabIndex = 3;
            // 
            // lbPetitionary
            // 
            this.lbPetitionary.AutoSize = true;
            this.lbPetitionary.Location = new System.Drawing.Point(3, 39);
            this.lbPetitionary.Name = "lbPetitionary";
            this.lbPetitionary.Size = new System.Drawing.Size(114, 13);
            this.lbPetitionary.TabIndex = 2;
            this.lbPetitionary.Text = "Просительная часть:";
            // 
            // cbDeclarative
            // 
            this.cbDeclarative.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbDeclarative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeclarative.FormattingEnabled = true;
            this.cbDeclarative.Location = new System.Drawing.Point(6, 17);
            this.cbDeclarative.Name = "cbDeclarative";
            this.cbDeclarative.Size = new System.Drawing.Size(225, 21);
            this.cbDeclarative.TabIndex = 1;
            // 
            // lbDeclarative
            // 
            this.lbDeclarative.AutoSize = true;
            this.lbDeclarative.Location = new System.Drawing.Point(3, 2);
            this.lbDeclarative.Name = "lbDeclarative";
            this.lbDeclarative.Size = new System.Drawing.Size(121, 13);
            this.lbDeclarative.TabIndex = 0;
            this.lbDeclarative.Text = "Декларативная часть:";
            // 
            // gbTopicality
            // 
            this.gbTopicality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTopicality.Controls.Add(this.rbThen);
            this.gbTopicality.Controls.Add(this.rbNow);
            this.gbTopicality.Location = new System.Drawing.Point(5, 290);
            this.gbTopicality.Name = "gbTopicality";
            this.gbTopicality.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.gbTopicality.Size = new System.Drawing.Size(236, 50);
            this.gbTopicality.TabIndex = 45;
            this.gbTopicality.TabStop = false;
            this.gbTopicality.Text = " Актуальность расчётов ";
            // 
            // rbThen
            // 
            this.rbThen.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbThen.AutoSize = true;
            this.rbThen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.rbThen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbThen.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.rbThen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbThen.Location = new System.Drawing.Point(93, 17);
            this.rbThen.Name = "rbThen";
            this.rbThen.Size = new System.Drawing.Size(137, 25);
            this.rbThen.TabIndex = 1;
            this.rbThen.Text = "На дату формирования";
            this.rbThen.UseVisualStyleBackColor = false;
            // 
            // rbNow
            // 
            this.rbNow.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbNow.AutoSize = true;
            this.rbNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.rbNow.Checked = true;
            this.rbNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbNow.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.rbNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbNow.Location = new System.Drawing.Point(8, 17);
            this.rbNow.Name = "rbNow";
            this.rbNow.Size = new System.Drawing.Size(77, 25);
            this.rbNow.TabIndex = 0;
            this.rbNow.TabStop = true;
            this.rbNow.Text = "На сегодня";
            this.rbNow.UseVisualStyleBackColor = false;
            // 
            // cmsSettings
            // 
            this.cmsSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpenSettings,
            this.miRefresch});
            this.cmsSettings.Name = "cmsTemplates";
            this.cmsSettings.Size = new System.Drawing.Size(181, 70);
            // 
            // miOpenSettings
            // 
            this.miOpenSettings.Name = "miOpenSettings";
            this.miOpenSettings.Size = new System.Drawing.Size(180, 22);
            this.miOpenSettings.Tag = "";
            this.miOpenSettings.Text = "Редактор настроек";
            this.miOpenSettings.Click += new System.EventHandler(this.miOpenSettings_Click);
            // 
            // miRefresch
            // 
            this.miRefresch.Name = "miRefresch";
            this.miRefresch.Size = new System.Drawing.Size(180, 22);
            this.miRefresch.Tag = "";
            this.miRefresch.Text = "Обновить настройки";
            this.miRefresch.Click += new System.EventHandler(this.miRefresch_Click);
            // 
            // PleaView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.pnReportViewer);
            this.Controls.Add(this.pnMenu);
            this.Name = "PleaView";
            this.Size = new System.Drawing.Size(1115, 550);
            this.pnReportViewer.ResumeLayout(false);
            this.gbJsType.ResumeLayout(false);
            this.gbJSector.ResumeLayout(false);
            this.gbJudge.ResumeLayout(false);
            this.gbOther.ResumeLayout(false);
            this.pnMenu.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpRun.ResumeLayout(false);
            this.tpTemplates.ResumeLayout(false);
            this.tpTemplates.PerformLayout();
            this.gbTopicality.ResumeLayout(false);
            this.gbTopicality.PerformLayout();
            this.cmsSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private ToolTip ttPleaView;
        private Panel pnReportViewer;
        
        private System.Windows.Forms.Timer timPrepare;
        
        private GroupBox gbJsType;
        private Panel pnJsType;
        private GroupBox gbJSector;
        private Panel pnJSector;
        private Button btReturn;

        private GroupBox gbJudge;
        private ComboBox cmbJudges;
        private GroupBox gbOther;
        private CheckBox cbCombineServicesOnOff;
        private Button btnGenerate;
        private Button btToSettings;
        private Button btHide;
        private Panel pnMenu;
        private GroupBox gbTopicality;
        private RadioButton rbThen;
        private RadioButton rbNow;
        private FastReport.Preview.PreviewControl frViewer;
        private TabControl tabControl1;
        private TabPage tpRun;
        private TabPage tpTemplates;
        private ComboBox cbAttach;
        private Label lbAtach;
        private ComboBox cbPetitionary;
        private Label lbPetitionary;
        private ComboBox cbDeclarative;
        private Label lbDeclarative;
        private ContextMenuStrip cmsSettings;
        private ToolStripMenuItem miOpenSettings;
        private ToolStripMenuItem miRefresch;        
    }
}
