namespace Solvotia.Prometheus.Infrastructure.UI
{
    partial class AddressPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressPanel));
            this.addressStrip = new System.Windows.Forms.ToolStrip();
            this.addressStripCompany = new System.Windows.Forms.ToolStripDropDownButton();
            this.addressStripPlace = new System.Windows.Forms.ToolStripDropDownButton();
            this.addressStripStreet = new System.Windows.Forms.ToolStripDropDownButton();
            this.addressStripHouse = new System.Windows.Forms.ToolStripDropDownButton();
            this.addressStripFlat = new System.Windows.Forms.ToolStripDropDownButton();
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
            this.addressStrip.BackColor = System.Drawing.Color.Azure;
            this.addressStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.addressStrip.CanOverflow = false;
            this.addressStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.addressStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.addressStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addressStripCompany,
            this.addressStripPlace,
            this.addressStripStreet,
            this.addressStripHouse,
            this.addressStripFlat,
            this.addressStripTextBox});
            this.addressStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.addressStrip.Location = new System.Drawing.Point(46, 0);
            this.addressStrip.Name = "addressStrip";
            this.addressStrip.Padding = new System.Windows.Forms.Padding(0);
            this.addressStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.addressStrip.ShowItemToolTips = false;
            this.addressStrip.Size = new System.Drawing.Size(740, 22);
            this.addressStrip.TabIndex = 5;
            // 
            // addressStripCompany
            // 
            this.addressStripCompany.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.addressStripCompany.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addressStripCompany.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addressStripCompany.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addressStripCompany.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.addressStripCompany.MergeIndex = 1;
            this.addressStripCompany.Name = "addressStripCompany";
            this.addressStripCompany.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.addressStripCompany.ShowDropDownArrow = false;
            this.addressStripCompany.Size = new System.Drawing.Size(115, 19);
            this.addressStripCompany.Text = "Приморский край,";
            this.addressStripCompany.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // addressStripPlace
            // 
            this.addressStripPlace.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.addressStripPlace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addressStripPlace.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addressStripPlace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addressStripPlace.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.addressStripPlace.MergeIndex = 1;
            this.addressStripPlace.Name = "addressStripPlace";
            this.addressStripPlace.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.addressStripPlace.ShowDropDownArrow = false;
            this.addressStripPlace.Size = new System.Drawing.Size(58, 19);
            this.addressStripPlace.Text = "г. Город,";
            this.addressStripPlace.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // addressStripStreet
            // 
            this.addressStripStreet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addressStripStreet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addressStripStreet.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.addressStripStreet.Name = "addressStripStreet";
            this.addressStripStreet.ShowDropDownArrow = false;
            this.addressStripStreet.Size = new System.Drawing.Size(75, 19);
            this.addressStripStreet.Text = "п. Поселок,";
            // 
            // addressStripHouse
            // 
            this.addressStripHouse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addressStripHouse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addressStripHouse.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.addressStripHouse.Name = "addressStripHouse";
            this.addressStripHouse.ShowDropDownArrow = false;
            this.addressStripHouse.Size = new System.Drawing.Size(48, 19);
            this.addressStripHouse.Text = "дом. 0,";
            // 
            // addressStripFlat
            // 
            this.addressStripFlat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addressStripFlat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addressStripFlat.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.addressStripFlat.Name = "addressStripFlat";
            this.addressStripFlat.ShowDropDownArrow = false;
            this.addressStripFlat.Size = new System.Drawing.Size(35, 19);
            this.addressStripFlat.Text = "кв. 0";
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
            this.pictureBoxAddressGet.Location = new System.Drawing.Point(1, 0);
            this.pictureBoxAddressGet.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxAddressGet.MaximumSize = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressGet.MinimumSize = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressGet.Name = "pictureBoxAddressGet";
            this.pictureBoxAddressGet.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressGet.TabIndex = 33;
            this.pictureBoxAddressGet.TabStop = false;
            this.pictureBoxAddressGet.Click += new System.EventHandler(this.btnAddressGet_Click);
            // 
            // pictureBoxAddressSet
            // 
            this.pictureBoxAddressSet.Image = global::Solvotia.Prometheus.Infrastructure.UI.Properties.Resources.ico_insert;
            this.pictureBoxAddressSet.InitialImage = null;
            this.pictureBoxAddressSet.Location = new System.Drawing.Point(23, 0);
            this.pictureBoxAddressSet.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxAddressSet.MaximumSize = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressSet.MinimumSize = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressSet.Name = "pictureBoxAddressSet";
            this.pictureBoxAddressSet.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxAddressSet.TabIndex = 32;
            this.pictureBoxAddressSet.TabStop = false;
            this.pictureBoxAddressSet.Click += new System.EventHandler(this.btnAddressSet_Click);
            // 
            // AddressPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxAddressGet);
            this.Controls.Add(this.pictureBoxAddressSet);
            this.Controls.Add(this.addressStrip);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AddressPanel";
            this.Size = new System.Drawing.Size(765, 22);
            this.addressStrip.ResumeLayout(false);
            this.addressStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddressGet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddressSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip addressStrip;
        private System.Windows.Forms.ToolStripDropDownButton addressStripCompany;
        private System.Windows.Forms.ToolStripDropDownButton addressStripPlace;
        private System.Windows.Forms.ToolStripDropDownButton addressStripStreet;
        private System.Windows.Forms.ToolStripDropDownButton addressStripHouse;
        private System.Windows.Forms.ToolStripDropDownButton addressStripFlat;
        private System.Windows.Forms.ToolStripTextBox addressStripTextBox;
        private System.Windows.Forms.PictureBox pictureBoxAddressSet;
        private System.Windows.Forms.PictureBox pictureBoxAddressGet;
    }
}
