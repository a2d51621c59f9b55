namespace Solvotia.Prometheus.Infrastructure.UI
{
    partial class SearchObjectPanel
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.pager = new Solvotia.Prometheus.Infrastructure.UI.Pager();
            this.lbFinedObjects = new System.Windows.Forms.ListBox();
            this.ddFinedObjects = new System.Windows.Forms.ToolStripDropDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // tbSearch
            // 
            this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearch.Location = new System.Drawing.Point(1, 1);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(645, 20);
            this.tbSearch.TabIndex = 0;
            this.tbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            this.tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
            // 
            // pager
            // 
            this.pager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pager.Location = new System.Drawing.Point(650, 1);
            this.pager.Name = "pager";
            this.pager.TabIndex = 1;
            this.pager.Visible = false;
            // 
            // lbFinedObjects
            // 
            this.lbFinedObjects.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbFinedObjects.DisplayMember = "Value";
            this.lbFinedObjects.Name = "lbFinedObjects";
            this.lbFinedObjects.DoubleClick += new System.EventHandler(this.lbFinedObjects_Choose);
            this.lbFinedObjects.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbFinedObjects_KeyDown);
            // 
            // ddFinedObjects
            // 
            this.ddFinedObjects.AutoSize = true;
            this.ddFinedObjects.Padding = new System.Windows.Forms.Padding(0);
            this.ddFinedObjects.Items.Add(new System.Windows.Forms.ToolStripControlHost(this.lbFinedObjects) { Margin = new System.Windows.Forms.Padding(0) });
            // 
            // SearchObjectPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.pager);
            this.Name = "SearchObjectPanel";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(797, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbSearch;
        private Pager pager;
        private System.Windows.Forms.ListBox lbFinedObjects;
        private System.Windows.Forms.ToolStripDropDown ddFinedObjects;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
