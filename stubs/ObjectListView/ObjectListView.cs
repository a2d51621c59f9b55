// Stand-in for ObjectListView's ObjectListView, FastObjectListView and DataListView (BrightIdeasSoftware), written
// from the calls of the parts: a System.Windows.Forms.ListView that shows a collection of model objects, one row
// each, with the cell texts taken from the OLVColumns; it filters, sorts, checks, selects and edits those objects.
// The look-only settings (menus, overlays, tints, hot item styles) are kept as plain properties.
namespace BrightIdeasSoftware
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode
        {
            None,
            SingleClick,
            DoubleClick,
            F2Only,
        }

        public enum ColumnSelectBehaviour
        {
            None,
            InlineMenu,
            Submenu,
            ModelDialog,
        }

        /// <summary>Compares model objects by reference, whatever their Equals says.</summary>
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
        }

        // The collection as given (null before one is given and after ClearObjects); the list shows from objects.
        private IEnumerable givenObjects;
        private IEnumerable objects = new ArrayList();
        private ArrayList filteredObjects = new ArrayList();
        private readonly Dictionary<object, CheckState> checkStates = new Dictionary<object, CheckState>(new ReferenceComparer());
        private readonly Dictionary<int, CheckState> pendingCheckStates = new Dictionary<int, CheckState>();
        private IModelFilter modelFilter;
        private IModelFilter additionalFilter;
        private bool useFiltering;
        private bool building;
        private CellEditEventArgs cellEdit;
        private int hotRowIndex = -1;
        private int hotColumnIndex = -1;
        private HitTestLocation hotLocation = HitTestLocation.Nothing;
        private ToolTip cellToolTip;

        public ObjectListView()
        {
            AllColumns = new List<OLVColumn>();
            OverlayText = new TextOverlay();
            View = View.Details;
            FullRowSelect = true;
            SelectAllOnControlA = true;
            CopySelectionOnControlC = true;
            PersistentCheckBoxes = true;
            CellEditTabChangesRows = false;
            AlternateRowBackColor = Color.Empty;
        }

        public event EventHandler<FormatRowEventArgs> FormatRow;
        public event EventHandler<FormatCellEventArgs> FormatCell;
        public event CellEditEventHandler CellEditStarting;
        public event CellEditEventHandler CellEditValidating;
        public event CellEditEventHandler CellEditFinishing;
        public event EventHandler<HotItemChangedEventArgs> HotItemChanged;
        public event EventHandler<AfterSortingEventArgs> AfterSorting;

        /// <summary>Every column, shown or not; RebuildColumns shows those that are IsVisible.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<OLVColumn> AllColumns { get; private set; }

        public string EmptyListMsg { get; set; }
        public Font EmptyListMsgFont { get; set; }
        public TextOverlay OverlayText { get; private set; }
        public bool UseOverlays { get; set; }
        public bool UseHotItem { get; set; }
        public bool UseTranslucentHotItem { get; set; }
        public bool UseTranslucentSelection { get; set; }
        public bool UseExplorerTheme { get; set; }
        public bool UseHyperlinks { get; set; }
        public bool UseCellFormatEvents { get; set; }
        public bool UseAlternatingBackColors { get; set; }
        public Color AlternateRowBackColor { get; set; }
        public Color UnfocusedSelectedBackColor { get; set; }
        public Color UnfocusedSelectedForeColor { get; set; }
        public Color SelectedColumnTint { get; set; }
        public bool TintSortColumn { get; set; }
        public bool ShowSortIndicators { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool ShowItemCountOnGroups { get; set; }
        public bool SortGroupItemsByPrimaryColumn { get; set; }
        public int SpaceBetweenGroups { get; set; }
        public bool ShowCommandMenuOnRightClick { get; set; }
        public bool ShowFilterMenuOnRightClick { get; set; }
        public bool SelectColumnsOnRightClick { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool SelectColumnsMenuStaysOpen { get; set; }
        public bool SelectAllOnControlA { get; set; }
        public bool CopySelectionOnControlC { get; set; }
        public bool CopySelectionOnControlCUsesDragSource { get; set; }
        public bool IsSearchOnSortColumn { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool PersistentCheckBoxes { get; set; }
        public bool CellEditUseWholeCell { get; set; }
        public bool CellEditTabChangesRows { get; set; }
        public CellEditActivateMode CellEditActivation { get; set; }
        public CellToolTipGetterDelegate CellToolTipGetter { get; set; }
        public IRenderer DefaultRenderer { get; set; }
        public string MenuLabelColumns { get; set; }
        public string MenuLabelGroupBy { get; set; }
        public string MenuLabelLockGroupingOn { get; set; }
        public string MenuLabelSelectColumns { get; set; }
        public string MenuLabelSortAscending { get; set; }
        public string MenuLabelSortDescending { get; set; }
        public string MenuLabelTurnOffGroups { get; set; }
        public string MenuLabelUnlockGroupingOn { get; set; }
        public string MenuLabelUnsort { get; set; }

        public OLVColumn LastSortColumn { get; private set; }
        public SortOrder LastSortOrder { get; private set; }

        /// <summary>The sort order of the model objects (not the ListView's own sorting by text).</summary>
        public new SortOrder Sorting
        {
            get { return LastSortOrder; }
            set { LastSortOrder = value; }
        }

        /// <summary>The first row shown; set, it scrolls only a list whose rows don't all fit (Mono's ListView scrolls
        /// the first rows of one that fits out of sight).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ListViewItem TopItem
        {
            get { return base.TopItem; }
            set
            {
                if (value != null && GetItemRect(Items.Count - 1).Bottom > ClientSize.Height)
                    base.TopItem = value;
            }
        }

        public int HotRowIndex { get { return hotRowIndex; } }
        public int HotColumnIndex { get { return hotColumnIndex; } }
        public bool IsCellEditing { get { return cellEdit != null; } }

        /// <summary>The model objects given to the list; the same collection that was set.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IEnumerable Objects
        {
            get { return givenObjects; }
            set { SetObjects(value); }
        }

        /// <summary>The model objects that pass the filters, in the order shown.</summary>
        public IEnumerable FilteredObjects
        {
            get { return filteredObjects; }
        }

        public bool UseFiltering
        {
            get { return useFiltering; }
            set
            {
                useFiltering = value;
                BuildList(true);
            }
        }

        public IModelFilter ModelFilter
        {
            get { return modelFilter; }
            set
            {
                modelFilter = value;
                BuildList(true);
            }
        }

        public IModelFilter AdditionalFilter
        {
            get { return additionalFilter; }
            set
            {
                additionalFilter = value;
                BuildList(true);
            }
        }

        public virtual void SetObjects(IEnumerable collection)
        {
            givenObjects = collection;
            objects = collection ?? new ArrayList();
            checkStates.Clear();
            BuildList(false);
        }

        public virtual void ClearObjects()
        {
            SetObjects(null);
        }

        public void AddObject(object modelObject)
        {
            AddObjects(new[] { modelObject });
        }

        public void AddObjects(ICollection modelObjects)
        {
            InsertObjects(ObjectList().Count, modelObjects);
        }

        public void InsertObjects(int index, ICollection modelObjects)
        {
            ArrayList list = ObjectList();
            list.InsertRange(Math.Max(0, Math.Min(index, list.Count)), modelObjects);
            givenObjects = objects = list;
            BuildList(true);
        }

        public void RemoveObject(object modelObject)
        {
            RemoveObjects(new[] { modelObject });
        }

        public void RemoveObjects(ICollection modelObjects)
        {
            ArrayList list = ObjectList();
            foreach (object modelObject in modelObjects)
            {
                list.Remove(modelObject);
                checkStates.Remove(modelObject);
            }
            givenObjects = objects = list;
            BuildList(true);
        }

        private ArrayList ObjectList()
        {
            return new ArrayList(objects.Cast<object>().ToList());
        }

        public void BuildList()
        {
            BuildList(true);
        }

        /// <summary>Filters and sorts the model objects and makes one row for each.</summary>
        public virtual void BuildList(bool shouldPreserveState)
        {
            IList selected = shouldPreserveState ? SelectedObjects : new ArrayList();
            IEnumerable<object> shown = objects.Cast<object>();
            if (useFiltering)
                shown = shown.Where(m => (modelFilter == null || modelFilter.Filter(m)) && (additionalFilter == null || additionalFilter.Filter(m)));
            if (LastSortColumn != null && LastSortOrder != SortOrder.None)
            {
                OLVColumn column = LastSortColumn;
                shown = LastSortOrder == SortOrder.Ascending
                    ? shown.OrderBy(m => column.GetValue(m), ValueComparer.Instance)
                    : shown.OrderByDescending(m => column.GetValue(m), ValueComparer.Instance);
            }
            filteredObjects = new ArrayList(shown.ToList());

            building = true;
            BeginUpdate();
            try
            {
                Items.Clear();
                List<ListViewItem> items = new List<ListViewItem>();
                foreach (object model in filteredObjects)
                {
                    OLVListItem item = new OLVListItem(model);
                    FillItem(item);
                    items.Add(item);
                }
                // Rows are added flat, with no groups, whatever ShowGroups says; the library's
                // ObjectListView builds groups from the sort column when ShowGroups is on.
                Items.AddRange(items.ToArray());
                foreach (OLVListItem item in items)
                    FormatItem(item);
                foreach (OLVListItem item in items)
                    item.Selected = selected.Contains(item.RowObject);
            }
            finally
            {
                EndUpdate();
                building = false;
            }
        }

        /// <summary>Sets the item's texts, image and tick from its model.</summary>
        private void FillItem(OLVListItem item)
        {
            object model = item.RowObject;
            List<OLVColumn> columns = Columns.Cast<ColumnHeader>().Select(c => c as OLVColumn).ToList();
            for (int i = 0; i < Math.Max(1, columns.Count); i++)
            {
                string text = i < columns.Count && columns[i] != null ? columns[i].GetStringValue(model) : Convert.ToString(model);
                if (i == 0)
                    item.Text = text;
                else if (i < item.SubItems.Count)
                    item.SubItems[i].Text = text;
                else
                    item.SubItems.Add(new OLVListSubItem { Text = text });
            }
            if (columns.Count > 0 && columns[0] != null)
            {
                object image = columns[0].GetImage(model);
                if (image is int)
                    item.ImageIndex = (int)image;
                else if (image is string)
                    item.ImageKey = (string)image;
            }
            CheckState state;
            checkStates.TryGetValue(model, out state);
            item.SetCheckState(state);
            item.Checked = state == CheckState.Checked;
        }

        /// <summary>Sets the row's default look, then lets FormatRow and FormatCell change it.</summary>
        private void FormatItem(OLVListItem item)
        {
            item.UseItemStyleForSubItems = !UseCellFormatEvents;
            item.ForeColor = ForeColor;
            // An empty AlternateRowBackColor leaves every row in BackColor here, so alternating
            // colors show only once a color is set; the library's list falls back to a default
            // alternate color when this one is empty.
            item.BackColor = UseAlternatingBackColors && item.Index % 2 == 1 && !AlternateRowBackColor.IsEmpty ? AlternateRowBackColor : BackColor;
            item.Font = Font;
            FormatRowEventArgs rowArgs = new FormatRowEventArgs { ListView = this, Item = item, RowIndex = item.Index, DisplayIndex = item.Index, UseCellFormatEvents = UseCellFormatEvents };
            if (FormatRow != null)
                FormatRow(this, rowArgs);
            if (!rowArgs.UseCellFormatEvents)
                return;
            item.UseItemStyleForSubItems = false;
            for (int i = 0; i < item.SubItems.Count && i < Columns.Count; i++)
            {
                ListViewItem.ListViewSubItem subItem = item.SubItems[i];
                subItem.ForeColor = item.ForeColor;
                subItem.BackColor = item.BackColor;
                subItem.Font = item.Font;
                if (FormatCell != null)
                    FormatCell(this, new FormatCellEventArgs { ListView = this, Item = item, RowIndex = item.Index, DisplayIndex = item.Index, UseCellFormatEvents = true, ColumnIndex = i, Column = GetColumn(i), SubItem = subItem });
            }
        }

        public void RefreshObject(object modelObject)
        {
            RefreshItem(ModelToItem(modelObject));
        }

        /// <summary>Shows the model's current values again in its row.</summary>
        public void UpdateObject(object modelObject)
        {
            RefreshObject(modelObject);
        }

        public void RefreshObjects(IList modelObjects)
        {
            foreach (object modelObject in modelObjects)
                RefreshObject(modelObject);
        }

        public void RefreshSelectedObjects()
        {
            foreach (OLVListItem item in SelectedItems)
                RefreshItem(item);
        }

        public virtual void RefreshItem(OLVListItem item)
        {
            if (item == null || item.ListView != this)
                return;
            building = true;
            try
            {
                FillItem(item);
                FormatItem(item);
            }
            finally
            {
                building = false;
            }
        }

        /// <summary>Shows the IsVisible columns of AllColumns, in that order, and rebuilds the rows.</summary>
        public void RebuildColumns()
        {
            BeginUpdate();
            Columns.Clear();
            Columns.AddRange(AllColumns.Where(c => c.IsVisible).ToArray());
            EndUpdate();
            BuildList(true);
        }

        public OLVColumn GetColumn(int index)
        {
            return index >= 0 && index < Columns.Count ? Columns[index] as OLVColumn : null;
        }

        public OLVColumn GetColumn(string name)
        {
            return AllColumns.FirstOrDefault(c => c.Name == name || c.Text == name);
        }

        public int GetItemCount()
        {
            return Items.Count;
        }

        public OLVListItem GetItem(int index)
        {
            return index >= 0 && index < Items.Count ? (OLVListItem)Items[index] : null;
        }

        public object GetModelObject(int index)
        {
            OLVListItem item = GetItem(index);
            return item == null ? null : item.RowObject;
        }

        /// <summary>The row of the given model object, or -1.</summary>
        public int IndexOf(object modelObject)
        {
            for (int i = 0; i < Items.Count; i++)
                if (Equals(((OLVListItem)Items[i]).RowObject, modelObject))
                    return i;
            return -1;
        }

        public OLVListItem ModelToItem(object modelObject)
        {
            return GetItem(IndexOf(modelObject));
        }

        public int SelectedIndex
        {
            get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
            set
            {
                SelectedIndices.Clear();
                if (value >= 0 && value < Items.Count)
                {
                    Items[value].Selected = true;
                    Items[value].Focused = true;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OLVListItem SelectedItem
        {
            get { return SelectedItems.Count > 0 ? (OLVListItem)SelectedItems[0] : null; }
            set { SelectedIndex = value == null ? -1 : value.Index; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedObject
        {
            get { return SelectedItem == null ? null : SelectedItem.RowObject; }
            set { SelectedIndex = value == null ? -1 : IndexOf(value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList SelectedObjects
        {
            get { return new ArrayList(SelectedItems.Cast<OLVListItem>().Select(i => i.RowObject).ToList()); }
            set
            {
                SelectedIndices.Clear();
                if (value == null)
                    return;
                foreach (object modelObject in value)
                {
                    OLVListItem item = ModelToItem(modelObject);
                    if (item != null)
                        item.Selected = true;
                }
            }
        }

        public object FocusedObject
        {
            get { return FocusedItem == null ? null : ((OLVListItem)FocusedItem).RowObject; }
            set
            {
                OLVListItem item = ModelToItem(value);
                if (item != null)
                    item.Focused = true;
            }
        }

        public void SelectObject(object modelObject)
        {
            SelectedObject = modelObject;
        }

        // Checking: the tick of each model object is kept apart from its row, so it survives filtering and sorting.

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList CheckedObjects
        {
            get { return new ArrayList(filteredObjects.Cast<object>().Where(m => GetCheckState(m) == CheckState.Checked).ToList()); }
            set
            {
                HashSet<object> wanted = new HashSet<object>((value ?? new ArrayList()).Cast<object>());
                foreach (object model in objects.Cast<object>().ToList())
                    SetObjectCheckState(model, wanted.Contains(model) ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        public CheckState GetCheckState(object modelObject)
        {
            CheckState state;
            checkStates.TryGetValue(modelObject, out state);
            return state;
        }

        public void CheckObject(object modelObject)
        {
            SetObjectCheckState(modelObject, CheckState.Checked);
        }

        public void UncheckObject(object modelObject)
        {
            SetObjectCheckState(modelObject, CheckState.Unchecked);
        }

        public void CheckIndeterminateObject(object modelObject)
        {
            SetObjectCheckState(modelObject, CheckState.Indeterminate);
        }

        public void CheckAll()
        {
            foreach (OLVListItem item in Items.Cast<OLVListItem>().ToList())
                SetItemCheckState(item, item.RowObject, CheckState.Checked);
        }

        public void UncheckAll()
        {
            foreach (OLVListItem item in Items.Cast<OLVListItem>().ToList())
                SetItemCheckState(item, item.RowObject, CheckState.Unchecked);
        }

        /// <summary>Records the tick of a model object and shows it on its row, raising ItemCheck and ItemChecked.</summary>
        internal void SetObjectCheckState(object modelObject, CheckState state)
        {
            if (modelObject == null)
                return;
            OLVListItem item = ModelToItem(modelObject);
            object model = item != null ? item.RowObject : objects.Cast<object>().FirstOrDefault(m => Equals(m, modelObject)) ?? modelObject;
            SetItemCheckState(item, model, state);
        }

        private void SetItemCheckState(OLVListItem item, object model, CheckState state)
        {
            checkStates[model] = state;
            if (item == null)
                return;
            item.SetCheckState(state);
            bool isChecked = state == CheckState.Checked;
            if (item.Checked != isChecked)
            {
                pendingCheckStates[item.Index] = state;
                item.Checked = isChecked;
                pendingCheckStates.Remove(item.Index);
            }
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (building)
                return;
            CheckState before = ice.NewValue;
            base.OnItemCheck(ice);
            if (ice.NewValue != before || !pendingCheckStates.ContainsKey(ice.Index))
                pendingCheckStates[ice.Index] = ice.NewValue;
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            if (building)
                return;
            OLVListItem item = e.Item as OLVListItem;
            if (item != null && item.RowObject != null)
            {
                CheckState state;
                if (!pendingCheckStates.TryGetValue(item.Index, out state))
                    state = item.Checked ? CheckState.Checked : CheckState.Unchecked;
                pendingCheckStates.Remove(item.Index);
                checkStates[item.RowObject] = state;
                item.SetCheckState(state);
            }
            base.OnItemChecked(e);
        }

        // Sorting

        public new void Sort()
        {
            Sort(LastSortColumn ?? GetColumn(0));
        }

        public void Sort(int columnIndex)
        {
            Sort(GetColumn(columnIndex));
        }

        public void Sort(OLVColumn columnToSort)
        {
            Sort(columnToSort, LastSortOrder == SortOrder.None ? SortOrder.Ascending : LastSortOrder);
        }

        public void Sort(OLVColumn columnToSort, SortOrder order)
        {
            if (columnToSort == null)
                return;
            LastSortColumn = columnToSort;
            LastSortOrder = order;
            BuildList(true);
            if (AfterSorting != null)
                AfterSorting(this, new AfterSortingEventArgs(columnToSort, order));
        }

        /// <summary>
        /// Sizes every column to its header text (HeaderSize) or to its widest cell or header text (ColumnContent),
        /// measured here: Mono's ListView sizes them to 0.
        /// </summary>
        public new void AutoResizeColumns(ColumnHeaderAutoResizeStyle headerAutoResize)
        {
            if (headerAutoResize == ColumnHeaderAutoResizeStyle.None)
                return;
            foreach (ColumnHeader column in Columns)
            {
                int width = TextRenderer.MeasureText(column.Text, Font).Width;
                if (headerAutoResize == ColumnHeaderAutoResizeStyle.ColumnContent)
                    foreach (ListViewItem item in Items)
                        if (column.Index < item.SubItems.Count)
                            width = Math.Max(width, TextRenderer.MeasureText(item.SubItems[column.Index].Text, item.SubItems[column.Index].Font ?? Font).Width);
                column.Width = width + (column.Index == 0 && SmallImageList != null ? SmallImageList.ImageSize.Width : 0) + 12;
            }
        }

        /// <summary>A column made narrower than its MinimumWidth gets that width back.</summary>
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            OLVColumn column = GetColumn(e.ColumnIndex);
            if (column != null && column.Width < column.MinimumWidth)
                column.Width = column.MinimumWidth;
            base.OnColumnWidthChanged(e);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            OLVColumn column = GetColumn(e.Column);
            if (column == null || !column.Sortable)
                return;
            Sort(column, column == LastSortColumn && LastSortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
        }

        /// <summary>Orders cell values: empty first, then by their own comparison, else by text.</summary>
        private sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                bool xEmpty = x == null || x == DBNull.Value;
                bool yEmpty = y == null || y == DBNull.Value;
                if (xEmpty || yEmpty)
                    return xEmpty == yEmpty ? 0 : (xEmpty ? -1 : 1);
                if (x.GetType() == y.GetType() && x is IComparable)
                    return ((IComparable)x).CompareTo(y);
                return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
            }
        }

        // Hot cell tracking

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int row, column;
            HitTestLocation location = HitTestCell(e.Location, out row, out column);
            UpdateHotCell(row, column, location);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            UpdateHotCell(-1, -1, HitTestLocation.Nothing);
        }

        private void UpdateHotCell(int row, int column, HitTestLocation location)
        {
            if (row == hotRowIndex && column == hotColumnIndex && location == hotLocation)
                return;
            HotItemChangedEventArgs args = new HotItemChangedEventArgs
            {
                HotRowIndex = row,
                HotColumnIndex = column,
                HotCellHitLocation = location,
                OldHotRowIndex = hotRowIndex,
                OldHotColumnIndex = hotColumnIndex,
                OldHotCellHitLocation = hotLocation,
            };
            bool cellChanged = row != hotRowIndex || column != hotColumnIndex;
            hotRowIndex = row;
            hotColumnIndex = column;
            hotLocation = location;
            if (HotItemChanged != null)
                HotItemChanged(this, args);
            if (cellChanged && CellToolTipGetter != null)
            {
                if (cellToolTip == null)
                    cellToolTip = new ToolTip();
                object model = GetModelObject(row);
                OLVColumn hot = GetColumn(column);
                cellToolTip.SetToolTip(this, model == null || hot == null ? null : CellToolTipGetter(hot, model));
            }
        }

        /// <summary>The row and column under a point, and whether it is over the cell's image or text.</summary>
        private HitTestLocation HitTestCell(Point point, out int row, out int column)
        {
            row = -1;
            column = -1;
            // ListView.HitTest throws for a point outside the client area, which mouse moves can report.
            if (!ClientRectangle.Contains(point))
                return HitTestLocation.Nothing;
            ListViewHitTestInfo hit = HitTest(point);
            OLVListItem item = hit.Item as OLVListItem;
            if (item == null)
                return HitTestLocation.Nothing;
            row = item.Index;
            for (int i = 0; i < item.SubItems.Count && i < Columns.Count; i++)
            {
                Rectangle bounds = CellBounds(item, i);
                if (point.X < bounds.Left || point.X >= bounds.Right)
                    continue;
                column = i;
                int left = bounds.Left;
                if (i == 0 && SmallImageList != null && (item.ImageIndex >= 0 || !string.IsNullOrEmpty(item.ImageKey)))
                {
                    if (point.X < left + SmallImageList.ImageSize.Width)
                        return HitTestLocation.Image;
                    left += SmallImageList.ImageSize.Width;
                }
                int textWidth = TextRenderer.MeasureText(item.SubItems[i].Text, item.SubItems[i].Font ?? Font).Width;
                return point.X < left + textWidth ? HitTestLocation.Text : HitTestLocation.InCell;
            }
            return HitTestLocation.InCell;
        }

        /// <summary>The bounds of one cell: the columns lie side by side in display order from the row's left.</summary>
        private Rectangle CellBounds(OLVListItem item, int columnIndex)
        {
            Rectangle row = item.Bounds;
            int left = row.Left;
            foreach (ColumnHeader column in Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
            {
                if (column.Index == columnIndex)
                    return new Rectangle(left, row.Top, column.Width, row.Height);
                left += column.Width;
            }
            return Rectangle.Empty;
        }

        // Cell editing

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CellEditActivation == CellEditActivateMode.SingleClick)
                StartCellEditAt(e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (CellEditActivation == CellEditActivateMode.DoubleClick || CellEditActivation == CellEditActivateMode.SingleClick)
                StartCellEditAt(e.Location);
        }

        private void StartCellEditAt(Point point)
        {
            int row, column;
            HitTestCell(point, out row, out column);
            OLVColumn olvColumn = GetColumn(column);
            if (row >= 0 && olvColumn != null && olvColumn.IsEditable)
                StartCellEdit(GetItem(row), column);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.A) && SelectAllOnControlA && MultiSelect)
            {
                foreach (ListViewItem item in Items)
                    item.Selected = true;
                e.Handled = true;
            }
            else if (e.KeyData == (Keys.Control | Keys.C) && CopySelectionOnControlC && SelectedItems.Count > 0)
            {
                StringBuilder text = new StringBuilder();
                foreach (ListViewItem item in SelectedItems)
                    text.AppendLine(string.Join("\t", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()));
                // Only the tab-separated cell texts of the selected rows go to the clipboard, as
                // plain text; the library's list puts a data object with both text and HTML forms
                // there.
                Clipboard.SetText(text.ToString());
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F2 && CellEditActivation != CellEditActivateMode.None && FocusedItem != null)
            {
                OLVColumn column = Columns.Cast<ColumnHeader>().OfType<OLVColumn>().FirstOrDefault(c => c.IsEditable);
                if (column != null)
                    StartCellEdit((OLVListItem)FocusedItem, column.Index);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>Puts an editor for the cell's value over the cell; CellEditStarting may change or refuse it.</summary>
        public virtual void StartCellEdit(OLVListItem item, int subItemIndex)
        {
            OLVColumn column = GetColumn(subItemIndex);
            if (item == null || column == null)
                return;
            if (IsCellEditing)
                FinishCellEdit();
            EnsureVisible(item.Index);
            Rectangle bounds = CellBounds(item, subItemIndex);
            object value = column.GetValue(item.RowObject);
            CellEditEventArgs args = new CellEditEventArgs(column, CreateEditor(value, column.GetStringValue(item.RowObject)), bounds, item, subItemIndex);
            args.Control.Bounds = bounds;
            if (CellEditStarting != null)
                CellEditStarting(this, args);
            if (args.Cancel || args.Control == null)
            {
                if (args.Control != null)
                    args.Control.Dispose();
                return;
            }
            cellEdit = args;
            Control editor = args.Control;
            if (editor.Parent != this)
                Controls.Add(editor);
            editor.Leave += Editor_Leave;
            editor.KeyDown += Editor_KeyDown;
            editor.Show();
            editor.BringToFront();
            editor.Focus();
        }

        /// <summary>
        /// Only bool, DateTime and enum values get a dedicated editor here (a CheckBox, a
        /// DateTimePicker and a drop-down list), and every other value, numbers included, gets a
        /// TextBox; the library's editor registry gives number types spin-box editors and edits a
        /// bool in a drop-down list.
        /// </summary>
        private static Control CreateEditor(object value, string text)
        {
            if (value is bool)
                return new CheckBox { Checked = (bool)value };
            if (value is DateTime)
                return new DateTimePicker { Value = (DateTime)value, Format = DateTimePickerFormat.Short };
            if (value is Enum)
            {
                ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                comboBox.Items.AddRange(Enum.GetValues(value.GetType()).Cast<object>().ToArray());
                comboBox.SelectedItem = value;
                return comboBox;
            }
            return new TextBox { Text = text };
        }

        private static object EditorValue(Control editor)
        {
            if (editor is CheckBox)
                return ((CheckBox)editor).Checked;
            if (editor is ComboBox)
                return ((ComboBox)editor).SelectedItem ?? editor.Text;
            System.Reflection.PropertyInfo valueProperty = editor.GetType().GetProperty("Value");
            if (valueProperty != null && valueProperty.GetIndexParameters().Length == 0)
                return valueProperty.GetValue(editor, null);
            return editor.Text;
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            FinishCellEdit();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
                FinishCellEdit();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                CancelCellEdit();
            }
        }

        /// <summary>Ends the edit: CellEditValidating may keep it open, CellEditFinishing may refuse the value.</summary>
        public virtual bool FinishCellEdit()
        {
            CellEditEventArgs args = cellEdit;
            if (args == null)
                return true;
            args.NewValue = EditorValue(args.Control);
            if (CellEditValidating != null)
            {
                CellEditValidating(this, args);
                if (args.Cancel)
                {
                    args.Cancel = false;
                    return false;
                }
            }
            cellEdit = null;
            if (CellEditFinishing != null)
                CellEditFinishing(this, args);
            if (!args.Cancel)
                args.Column.PutValue(args.RowObject, args.NewValue);
            EndCellEdit(args);
            return true;
        }

        public bool FinishCellEdit(bool expectingCellEdit)
        {
            return FinishCellEdit();
        }

        public virtual void CancelCellEdit()
        {
            CellEditEventArgs args = cellEdit;
            if (args == null)
                return;
            cellEdit = null;
            args.Cancel = true;
            args.NewValue = args.Value;
            if (CellEditFinishing != null)
                CellEditFinishing(this, args);
            EndCellEdit(args);
        }

        private void EndCellEdit(CellEditEventArgs args)
        {
            args.Control.Leave -= Editor_Leave;
            args.Control.KeyDown -= Editor_KeyDown;
            Controls.Remove(args.Control);
            if (args.AutoDispose)
                args.Control.Dispose();
            RefreshItem(args.ListViewItem);
            Focus();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && cellToolTip != null)
                cellToolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>An ObjectListView for long lists (here it builds its rows the same way).</summary>
    public class FastObjectListView : ObjectListView
    {
    }

    /// <summary>An ObjectListView whose model objects are the rows of a data source (DataTable, DataView, DataSet, list).</summary>
    public class DataListView : ObjectListView
    {
        private object dataSource;
        private string dataMember = string.Empty;
        private IBindingList boundList;

        public DataListView()
        {
            AutoGenerateColumns = true;
        }

        /// <summary>Makes a column for each field of the data source when the list has no columns.</summary>
        public bool AutoGenerateColumns { get; set; }

        [DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Bind();
            }
        }

        [DefaultValue("")]
        public string DataMember
        {
            get { return dataMember; }
            set
            {
                dataMember = value ?? string.Empty;
                Bind();
            }
        }

        private void Bind()
        {
            if (boundList != null)
                boundList.ListChanged -= BoundList_ListChanged;
            boundList = null;
            if (dataSource == null)
            {
                ClearObjects();
                return;
            }
            IList list = ListBindingHelper.GetList(dataSource, dataMember) as IList;
            boundList = list as IBindingList;
            if (boundList != null)
                boundList.ListChanged += BoundList_ListChanged;
            if (AutoGenerateColumns && AllColumns.Count == 0 && list != null)
                GenerateColumns(list);
            SetObjects(list);
        }

        private void GenerateColumns(IList list)
        {
            foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(list))
            {
                OLVColumn column = new OLVColumn(property.DisplayName, property.Name) { IsEditable = !property.IsReadOnly };
                AllColumns.Add(column);
                Columns.Add(column);
            }
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
                RefreshObject(((IList)sender)[e.NewIndex]);
            else
                BuildList(true);
        }
    }
}
