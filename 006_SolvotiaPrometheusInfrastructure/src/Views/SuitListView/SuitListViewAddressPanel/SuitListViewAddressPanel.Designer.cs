namespace Solvotia.Prometheus.Infrastructure.UI.Views.SuitListView.SuitListViewAddressPanel
{
    partial class SuitListViewAddressPanel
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
            this.strAddress = new System.Windows.Forms.ToolStrip();
            this.btnHeatRegion = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnSity = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnStreet = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnHouse = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnFlat = new System.Windows.Forms.ToolStripDropDownButton();
            this.pictureBoxCopy = new System.Windows.Forms.PictureBox();
            this.pictureBoxPaste = new System.Windows.Forms.PictureBox();
            this.strAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPaste)).BeginInit();
            this.SuspendLayout();
            // 
            // strAddress
            // 
            this.strAddress.AllowMerge = false;
            this.strAddress.AutoSize = false;
            this.strAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.strAddress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.strAddress.CanOverflow = false;
            this.strAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.strAddress.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnHeatRegion,
            this.btnSity,
            this.btnStreet,
            this.btnHouse,
            this.btnFlat});
            this.strAddress.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.strAddress.Location = new System.Drawing.Point(40, 0);
            this.strAddress.Name = "strAddress";
            this.strAddress.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.strAddress.ShowItemToolTips = false;
            this.strAddress.Size = new System.Drawing.Size(725, 22);
            this.strAddress.TabIndex = 0;
            // 
            // btnHeatRegion
            // 
            this.btnHeatRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnHeatRegion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHeatRegion.Name = "btnHeatRegion";
            this.btnHeatRegion.ShowDropDownArrow = false;
            this.btnHeatRegion.Size = new System.Drawing.Size(92, 17);
            this.btnHeatRegion.Tag = "0";
            this.btnHeatRegion.Text = "Тепловой район";
            this.btnHeatRegion.ToolTipText = "Тепловой район";
            this.btnHeatRegion.Click += new System.EventHandler(this.btnHeatRegionClick);
            // 
            // btnSity
            // 
            this.btnSity.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSity.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSity.MergeIndex = 1;
            this.btnSity.Name = "btnSity";
            this.btnSity.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.btnSity.ShowDropDownArrow = false;
            this.btnSity.Size = new System.Drawing.Size(110, 17);
            this.btnSity.Tag = "";
            this.btnSity.Text = "Населённый пункт,";
            this.btnSity.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnSity.ToolTipText = "Населённый пункт";
            // 
            // btnStreet
            // 
            this.btnStreet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnStreet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStreet.Name = "btnStreet";
            this.btnStreet.ShowDropDownArrow = false;
            this.btnStreet.Size = new System.Drawing.Size(46, 17);
            this.btnStreet.Tag = "";
            this.btnStreet.Text = "Улица,";
            this.btnStreet.ToolTipText = "Улица";
            // 
            // btnHouse
            // 
            this.btnHouse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnHouse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHouse.Name = "btnHouse";
            this.btnHouse.ShowDropDownArrow = false;
            this.btnHouse.Size = new System.Drawing.Size(35, 17);
            this.btnHouse.Tag = "";
            this.btnHouse.Text = "Дом,";
            this.btnHouse.ToolTipText = "Дом";
            // 
            // btnFlat
            // 
            this.btnFlat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFlat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFlat.Name = "btnFlat";
            this.btnFlat.ShowDropDownArrow = false;
            this.btnFlat.Size = new System.Drawing.Size(60, 17);
            this.btnFlat.Tag = "";
            this.btnFlat.Text = "Квартира";
            // 
            // pictureBoxCopy
            // 
            this.pictureBoxCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxCopy.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxCopy.Image = global::Solvotia.Prometheus.Infrastructure.UI.Properties.Resources.ico_copy;
            this.pictureBoxCopy.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxCopy.Name = "pictureBoxCopy";
            this.pictureBoxCopy.Size = new System.Drawing.Size(20, 22);
            this.pictureBoxCopy.TabIndex = 3;
            this.pictureBoxCopy.TabStop = false;
            this.pictureBoxCopy.Click += new System.EventHandler(this.btnAddressGetClick);
            // 
            // pictureBoxPaste
            // 
            this.pictureBoxPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPaste.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxPaste.Image = global::Solvotia.Prometheus.Infrastructure.UI.Properties.Resources.ico_insert;
            this.pictureBoxPaste.Location = new System.Drawing.Point(20, 0);
            this.pictureBoxPaste.Name = "pictureBoxPaste";
            this.pictureBoxPaste.Size = new System.Drawing.Size(20, 22);
            this.pictureBoxPaste.TabIndex = 4;
            this.pictureBoxPaste.TabStop = false;
            this.pictureBoxPaste.Click += new System.EventHandler(this.btnAddressSet_Click);
            // 
            // SuitListViewAddressPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(228)))), ((int)(((byte)(252)))));
            this.Controls.Add(this.strAddress);
            this.Controls.Add(this.pictureBoxPaste);
            this.Controls.Add(this.pictureBoxCopy);
            this.Name = "SuitListViewAddressPanel";
            this.Size = new System.Drawing.Size(765, 22);
            this.strAddress.ResumeLayout(false);
            this.strAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPaste)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStrip strAddress;
        private System.Windows.Forms.ToolStripDropDownButton btnHeatRegion;
        private System.Windows.Forms.ToolStripDropDownButton btnSity;
        private System.Windows.Forms.ToolStripDropDownButton btnStreet;
        private System.Windows.Forms.ToolStripDropDownButton btnHouse;
        private System.Windows.Forms.ToolStripDropDownButton btnFlat;
        private System.Windows.Forms.PictureBox pictureBoxCopy;
        private System.Windows.Forms.PictureBox pictureBoxPaste;
    }
}
