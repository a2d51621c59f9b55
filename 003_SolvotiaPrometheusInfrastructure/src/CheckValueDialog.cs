/*
 * A borderless modal dialog that shows a list of objects with checkboxes in a one-column
 * DataListView, where the column is bound to the property named by aspectName. Each constructor
 * builds the controls and then calls Fill, which binds the objects, checks the ones that are equal
 * to the given checked items and only then attaches the check handlers. One "dominant" object
 * shown in bold is exclusive: checking it clears every other check, and changing any other item
 * unchecks it. OK closes with DialogResult.OK only while at least one item is checked, and Escape
 * and Enter are routed through the form's KeyDown handler.
 */
namespace Solvotia.Prometheus.Infrastructure.Components
{
    using BrightIdeasSoftware;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Модальная форма выбора значений из заданного списка
    /// </summary>
    public class CheckValueDialog : Form
    {
        /// <summary>
        /// The exclusive item; it is compared with rows by Equals, not by reference.
        /// </summary>
        private object _dominantObject;

        private IContainer components;
        private Panel pnMain;
        private Panel pnButtons;
        private Button btCancel;
        private Button btOk;
        private Panel pnHeader;
        private Label lbHeader;
        private Panel pnImage;
        private PictureBox pbTypeImage;
        private Panel pnWrap;
        private DataListView dlvValues;
        private OLVColumn col_item;

        public object DominantObject
        {
            get { return _dominantObject; }
            set { _dominantObject = value; }
        }
        
        public CheckValueDialog(string Header, string aspectName, IEnumerable Objects, IEnumerable CheckedObjects, object dominantObject)
		{
			InitializeComponent();

            Fill(Header, aspectName,
                        Objects, CheckedObjects,dominantObject);
        }

        private void Fill(string Header, string aspectName, IEnumerable Objects, IEnumerable CheckedObjects, object dominantObject)
        {
            _dominantObject = dominantObject;
            dlvValues.ClearObjects();
            OLVColumn column = (OLVColumn)dlvValues.Columns[0];

            column.AspectName = aspectName;
            // Stretches the single column to nearly the full list width, because the header is
            // hidden and there is only one column.
            column.Width = dlvValues.Width - 3;

            lbHeader.Text = Header;

            dlvValues.Objects = Objects;

            // Pre-checks each row that is Equals to any given checked item, using a nested scan of
            // size Objects × CheckedObjects; when either sequence is null or empty, nothing is
            // checked.
            if (CheckedObjects != null && Objects != null && CheckedObjects.Cast<object>().Count() > 0 && Objects.Cast<object>().Count() > 0)
            {

                foreach (var item in Objects)
                {
                    foreach (var checkedItemEntity in CheckedObjects)
                    {
                        if (item.Equals(checkedItemEntity))
                        {
                            dlvValues.CheckObject(item);

                        }
                    }
                }

            }

            // The handlers are attached after pre-checking, so the initial checks skip the
            // dominant-exclusion rule. Fill runs only from the constructors, so each handler is
            // attached once.
            dlvValues.ItemCheck += new ItemCheckEventHandler(dlvValues_ItemCheck);
            dlvValues.ItemChecked += new ItemCheckedEventHandler(dlvValues_ItemChecked);
        }

        /// <summary>
        /// ItemChecked fires after the state has changed, so the count already reflects the click.
        /// OK starts out enabled until the first change, and btOk_Click repeats the check.
        /// </summary>
        void dlvValues_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Проводим активацию-дезактивацию кнопки OK
            btOk.Enabled = dlvValues.CheckedObjects.Count > 0;
        }

        public CheckValueDialog(string Header, string aspectName, IEnumerable Objects, IEnumerable CheckedObjects, object dominantObject, Size FormSize, Point Position)
        {
            InitializeComponent();
            
            Fill(Header, aspectName,
                        Objects, CheckedObjects, dominantObject);

            // A zero or negative dimension keeps the designer size of 500×400. The Location is
            // honoured because StartPosition is Manual.
            Height = FormSize.Height <= 0 ? this.Height : FormSize.Height;
            Width = FormSize.Width <= 0 ? this.Width : FormSize.Width;
            this.Location = Position;
        }

        public IEnumerable CheckedObjects
        {
            get
            {
                // Reads the list's current checks on each access rather than a stored copy.
                return dlvValues.CheckedObjects;
            }
        }

        /// <summary>
        /// ItemCheck fires before the new state is applied. If the dominant row is being checked,
        /// UncheckAll clears everything and the pending check then leaves only the dominant
        /// checked. Checking or unchecking any other row unchecks the dominant.
        /// </summary>
        private void dlvValues_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            var item = (OLVListItem)dlvValues.Items[e.Index];

            object obj = item.RowObject;
            
            if (obj == null)
            {
                return;
            }

            if (obj.Equals(_dominantObject))
            {
                if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                {
                    dlvValues.UncheckAll(); 
                }
            }
            else
            {
                dlvValues.UncheckObject(_dominantObject);
            } 
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // With nothing checked the click does nothing and the dialog stays open.
            if (dlvValues.CheckedObjects != null && dlvValues.CheckedObjects.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        
        private void CheckValueDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form gets these keys before the list. KeyData must match
            // exactly, so Shift+Enter is ignored.
            switch (e.KeyData)
            {
                case Keys.Escape:
                    this.DialogResult = DialogResult.Cancel;
                    break;

                case Keys.Enter:
                    btOk_Click(btOk, new EventArgs());
                    break;
            }
        }

        private void dlvValues_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (_dominantObject == null)
            {
                return;
            }

            object obj = e.Model;

            if (obj == null)
            {
                return;
            }

            if (obj.Equals(_dominantObject))
            {
                e.Item.Font = new System.Drawing.Font(e.Item.Font.Name.ToString(), e.Item.Font.Size, FontStyle.Bold);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CheckValueDialog));
            this.pnMain = new Panel();
            this.dlvValues = new DataListView();
            this.pnButtons = new Panel();
            this.btCancel = new Button();
            this.btOk = new Button();
            this.pnHeader = new Panel();
            this.lbHeader = new Label();
            this.pnImage = new Panel();
            this.pbTypeImage = new PictureBox();
            this.pnWrap = new Panel();
            this.col_item = new OLVColumn();
            this.pnMain.SuspendLayout();
            ((ISupportInitialize)(this.dlvValues)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.pnHeader.SuspendLayout();
            this.pnImage.SuspendLayout();
            ((ISupportInitialize)(this.pbTypeImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.BorderStyle = BorderStyle.FixedSingle;
            this.pnMain.Controls.Add(this.dlvValues);
            this.pnMain.Controls.Add(this.pnButtons);
            this.pnMain.Controls.Add(this.pnHeader);
            this.pnMain.Dock = DockStyle.Fill;
            this.pnMain.Location = new Point(0, 0);
            this.pnMain.Name = "pnMain";
            this.pnMain.Padding = new Padding(3);
            this.pnMain.Size = new Size(500, 400);
            this.pnMain.TabIndex = 9;
            // 
            // dlvValues
            // 
            this.dlvValues.AllColumns.Add(this.col_item);
            this.dlvValues.AllowColumnReorder = true;
            this.dlvValues.BackColor = Color.WhiteSmoke;
            this.dlvValues.BorderStyle = BorderStyle.FixedSingle;
            this.dlvValues.CellEditUseWholeCell = false;
            this.dlvValues.CheckBoxes = true;
            this.dlvValues.Columns.AddRange(new ColumnHeader[] {
            this.col_item});
            this.dlvValues.Cursor = Cursors.Default;
            this.dlvValues.DataSource = null;
            this.dlvValues.Dock = DockStyle.Fill;
            this.dlvValues.EmptyListMsg = "Установите режим фильтра и нажмите \"Сформировать\"";
            this.dlvValues.FullRowSelect = true;
            this.dlvValues.HeaderStyle = ColumnHeaderStyle.None;
            this.dlvValues.HeaderWordWrap = true;
            this.dlvValues.HideSelection = false;
            this.dlvValues.Location = new Point(3, 39);
            this.dlvValues.Margin = new Padding(2);
            this.dlvValues.MenuLabelColumns = "Колонки";
            this.dlvValues.MenuLabelGroupBy = "Группировать по '{0}'";
            this.dlvValues.MenuLabelLockGroupingOn = "Зафиксировать группировку по '{0}'";
            this.dlvValues.MenuLabelSelectColumns = "Выбрать колонки...";
            this.dlvValues.MenuLabelSortAscending = "Сортировать в возрастающем порядке по '{0}'";
            this.dlvValues.MenuLabelSortDescending = "Сортировать в убывающем порядке по '{0}'";
            this.dlvValues.MenuLabelTurnOffGroups = "Выключить группы";
            this.dlvValues.MenuLabelUnlockGroupingOn = "Снять фиксацию группировки по '{0}'";
            this.dlvValues.MenuLabelUnsort = "Убрать сортировку";
            this.dlvValues.MultiSelect = false;
            this.dlvValues.Name = "dlvValues";
            this.dlvValues.SelectAllOnControlA = false;
            this.dlvValues.ShowCommandMenuOnRightClick = true;
            this.dlvValues.ShowGroups = false;
            this.dlvValues.Size = new Size(492, 324);
            this.dlvValues.SortGroupItemsByPrimaryColumn = false;
            this.dlvValues.TabIndex = 3;
            this.dlvValues.UseCompatibleStateImageBehavior = false;
            this.dlvValues.UseHotItem = true;
            this.dlvValues.UseOverlays = false;
            this.dlvValues.UseTranslucentHotItem = true;
            this.dlvValues.View = View.Details;
            this.dlvValues.FormatRow += new EventHandler<FormatRowEventArgs>(this.dlvValues_FormatRow);
            // 
            // pnButtons
            // 
            this.pnButtons.BackColor = Color.White;
            this.pnButtons.Controls.Add(this.btCancel);
            this.pnButtons.Controls.Add(this.btOk);
            this.pnButtons.Dock = DockStyle.Bottom;
            this.pnButtons.Location = new Point(3, 363);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new Size(492, 32);
            this.pnButtons.TabIndex = 1;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.Cursor = Cursors.Hand;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.FlatStyle = FlatStyle.Flat;
            this.btCancel.Location = new Point(413, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.Cursor = Cursors.Hand;
            this.btOk.FlatStyle = FlatStyle.Flat;
            this.btOk.Location = new Point(327, 5);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(80, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "ОК";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new EventHandler(this.btOk_Click);
            // 
            // pnHeader
            // 
            this.pnHeader.BackColor = Color.FromArgb(203, 228, 252);
            this.pnHeader.Controls.Add(this.lbHeader);
            this.pnHeader.Controls.Add(this.pnImage);
            this.pnHeader.Controls.Add(this.pnWrap);
            this.pnHeader.Dock = DockStyle.Top;
            this.pnHeader.Location = new Point(3, 3);
            this.pnHeader.Name = "pnHeader";
            this.pnHeader.Size = new Size(492, 36);
            this.pnHeader.TabIndex = 2;
            // 
            // lbHeader
            // 
            this.lbHeader.AutoEllipsis = true;
            this.lbHeader.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbHeader.ForeColor = SystemColors.ControlText;
            this.lbHeader.Location = new Point(45, 1);
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Size = new Size(439, 35);
            this.lbHeader.TabIndex = 3;
            this.lbHeader.Text = "+";
            this.lbHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnImage
            // 
            this.pnImage.Controls.Add(this.pbTypeImage);
            this.pnImage.Dock = DockStyle.Left;
            this.pnImage.Location = new Point(0, 0);
            this.pnImage.Name = "pnImage";
            this.pnImage.Size = new Size(44, 36);
            this.pnImage.TabIndex = 2;
            // 
            // pbTypeImage
            // 
            this.pbTypeImage.Image = ((Image)(resources.GetObject("pbTypeImage.Image")));
            this.pbTypeImage.Location = new Point(4, 2);
            this.pbTypeImage.Margin = new Padding(0);
            this.pbTypeImage.Name = "pbTypeImage";
            this.pbTypeImage.Size = new Size(33, 33);
            this.pbTypeImage.TabIndex = 1;
            this.pbTypeImage.TabStop = false;
            // 
            // pnWrap
            // 
            this.pnWrap.Dock = DockStyle.Right;
            this.pnWrap.Location = new Point(484, 0);
            this.pnWrap.Name = "pnWrap";
            this.pnWrap.Size = new Size(8, 36);
            this.pnWrap.TabIndex = 1;
            // 
            // col_item
            // 
            this.col_item.AspectName = "";
            this.col_item.Width = 300;
            // 
            // CheckValueDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 400);
            this.Controls.Add(this.pnMain);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "CheckValueDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "CheckValueDialog";
            this.KeyDown += new KeyEventHandler(this.CheckValueDialog_KeyDown);
            this.pnMain.ResumeLayout(false);
            ((ISupportInitialize)(this.dlvValues)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.pnHeader.ResumeLayout(false);
            this.pnImage.ResumeLayout(false);
            ((ISupportInitialize)(this.pbTypeImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
