namespace Solvotia.Prometheus.Infrastructure.UI
{
    partial class AddressGroupPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressGroupPanel));
            this.addressStrip = new System.Windows.Forms.ToolStrip();
            this.tsHeatRegion = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsCompanyObject = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsAddressGroup = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsAddress = new System.Windows.Forms.ToolStripDropDownButton();
            this.addressStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.pictureBoxAddressGet = new System.Windows.Forms.PictureBox();
            this.pictureBoxAddressSet = new System.Windows.Forms.PictureBox();
            this.addressStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddressGet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddressSet)).BeginInit();
            this.SuspendLayout();
            // 
            // addressStrip
            // 
            this.addressStrip.AllowMerge = false;
            this.addressStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressStrip.AutoSize = false;
            this.addressStrip.BackColor = System.Drawing.Color.Lavender;
            this.addressStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.addressStrip.CanOverflow = false;
            this.addressStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.addressStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.addressStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsHeatRegion,
            this.tsCompanyObject,
            this.tsAddressGroup,
            this.tsAddress,
            this.addressStripTextBox});
            this.addressStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.addressStrip.Location = new System.Drawing.Point(46, 0);
            this.addressStrip.Name = "addressStrip";
            this.addressStrip.Padding = new System.Windows.Forms.Padding(0);
            this.addressStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.addressStrip.ShowItemToolTips = false;
            this.addressStrip.Size = new System.Drawing.Size(369, 21);
            this.addressStrip.TabIndex = 5;
            // 
            // tsHeatRegion
            // 
            this.tsHeatRegion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsHeatRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsHeatRegion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsHeatRegion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsHeatRegion.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsHeatRegion.MergeIndex = 1;
            this.tsHeatRegion.Name = "tsHeatRegion";
            this.tsHeatRegion.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.tsHeatRegion.ShowDropDownArrow = false;
            this.tsHeatRegion.Size = new System.Drawing.Size(105, 19);
            this.tsHeatRegion.Text = "Тепловой Район,";
            this.tsHeatRegion.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsCompanyObject
            // 
            this.tsCompanyObject.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsCompanyObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsCompanyObject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsCompanyObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCompanyObject.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsCompanyObject.MergeIndex = 1;
            this.tsCompanyObject.Name = "tsCompanyObject";
            this.tsCompanyObject.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.tsCompanyObject.ShowDropDownArrow = false;
            this.tsCompanyObject.Size = new System.Drawing.Size(113, 19);
            this.tsCompanyObject.Text = "Объект компании,";
            this.tsCompanyObject.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsAddressGroup
            // 
            this.tsAddressGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsAddressGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAddressGroup.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsAddressGroup.Name = "tsAddressGroup";
            this.tsAddressGroup.ShowDropDownArrow = false;
            this.tsAddressGroup.Size = new System.Drawing.Size(100, 19);
            this.tsAddressGroup.Text = "Группа адресов,";
            // 
            // tsAddress
            // 
            this.tsAddress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsAddress.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAddress.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tsAddress.Name = "tsAddress";
            this.tsAddress.ShowDropDownArrow = false;
            this.tsAddress.Size = new System.Drawing.Size(44, 19);
            this.tsAddress.Text = "Адрес";
            // 
            // addressStripTextBox
            // 
            this.addressStripTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.addressStripTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.addressStripTextBox.AutoSize = false;
            this.addressStripTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.addressStripTextBox.Margin = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.addressStripTextBox.Name = "addressStripTextBox";
            this.addressStripTextBox.Size = new System.Drawing.Size(200, 19);
            this.addressStripTextBox.Visible = false;
            // 
            // pictureBoxAddressGet
            // 
            this.pictureBoxAddressGet.Image = global::Solvotia.Prometheus.Infrastructure.UI.Properties.Resources.ico_copy;
            this.pictureBoxAddressGet.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxAddressGet.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxAddressGet.MaximumSize = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressGet.MinimumSize = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressGet.Name = "pictureBoxAddressGet";
            this.pictureBoxAddressGet.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressGet.TabIndex = 35;
            this.pictureBoxAddressGet.TabStop = false;
            this.pictureBoxAddressGet.Click += new System.EventHandler(this.btnAddressGet_Click);
            // 
            // pictureBoxAddressSet
            // 
            this.pictureBoxAddressSet.Image = global::Solvotia.Prometheus.Infrastructure.UI.Properties.Resources.ico_insert;
            this.pictureBoxAddressSet.InitialImage = null;
            this.pictureBoxAddressSet.Location = new System.Drawing.Point(22, 0);
            this.pictureBoxAddressSet.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxAddressSet.MaximumSize = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressSet.MinimumSize = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressSet.Name = "pictureBoxAddressSet";
            this.pictureBoxAddressSet.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressSet.TabIndex = 34;
            this.pictureBoxAddressSet.TabStop = false;
            this.pictureBoxAddressSet.Click += new System.EventHandler(this.btnAddressSet_Click);
            // 
            // AddressGroupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxAddressGet);
            this.Controls.Add(this.pictureBoxAddressSet);
            this.Controls.Add(this.addressStrip);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AddressGroupPanel";
            this.Size = new System.Drawing.Size(403, 23);
            this.addressStrip.ResumeLayout(false);
            this.addressStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddressGet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddressSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip addressStrip;
        private System.Windows.Forms.ToolStripDropDownButton tsHeatRegion;
        private System.Windows.Forms.ToolStripDropDownButton tsCompanyObject;
        private System.Windows.Forms.ToolStripDropDownButton tsAddressGroup;
        private System.Windows.Forms.ToolStripDropDownButton tsAddress;
        private System.Windows.Forms.ToolStripTextBox addressStripTextBox;
        private System.Windows.Forms.PictureBox pictureBoxAddressGet;
        private System.Windows.Forms.PictureBox pictureBoxAddressSet;
    }
}
