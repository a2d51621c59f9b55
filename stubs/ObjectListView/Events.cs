// Stand-in for ObjectListView's items, event arguments, filters and renderers (BrightIdeasSoftware), written from
// the calls of the parts. The renderers draw nothing themselves: the ListView draws its items.
namespace BrightIdeasSoftware
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>A row of an ObjectListView, showing one model object.</summary>
    public class OLVListItem : ListViewItem
    {
        private CheckState checkState;

        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; set; }

        /// <summary>Checked, unchecked or indeterminate; the ListView's box shows a tick only for Checked.</summary>
        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                ObjectListView olv = ListView as ObjectListView;
                if (olv != null && RowObject != null)
                    olv.SetObjectCheckState(RowObject, value);
                else
                {
                    checkState = value;
                    Checked = value == CheckState.Checked;
                }
            }
        }

        internal void SetCheckState(CheckState value)
        {
            checkState = value;
        }
    }

    /// <summary>
    /// Adds nothing to ListViewSubItem in this stub, unlike ObjectListView's OLVListSubItem, which
    /// also carries the cell's model value and image selector.
    /// </summary>
    public class OLVListSubItem : ListViewItem.ListViewSubItem
    {
    }

    public class FormatRowEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }
        public OLVListItem Item { get; internal set; }
        public object Model { get { return Item == null ? null : Item.RowObject; } }
        public int RowIndex { get; internal set; }
        public int DisplayIndex { get; internal set; }
        public bool UseCellFormatEvents { get; set; }
    }

    public class FormatCellEventArgs : FormatRowEventArgs
    {
        public int ColumnIndex { get; internal set; }
        public OLVColumn Column { get; internal set; }
        public ListViewItem.ListViewSubItem SubItem { get; internal set; }
        public object CellValue { get { return Column == null ? null : Column.GetValue(Model); } }
    }

    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(OLVColumn column, Control control, Rectangle cellBounds, OLVListItem item, int subItemIndex)
        {
            Column = column;
            Control = control;
            CellBounds = cellBounds;
            ListViewItem = item;
            SubItemIndex = subItemIndex;
            RowObject = item.RowObject;
            Value = column.GetValue(item.RowObject);
            AutoDispose = true;
        }

        public bool Cancel { get; set; }
        public Control Control { get; set; }
        public OLVColumn Column { get; private set; }
        public object RowObject { get; private set; }
        public OLVListItem ListViewItem { get; private set; }
        public int SubItemIndex { get; private set; }
        public Rectangle CellBounds { get; private set; }
        public object Value { get; private set; }
        public object NewValue { get; set; }
        public bool AutoDispose { get; set; }
    }

    public enum HitTestLocation
    {
        Nothing,
        Text,
        Image,
        CheckBox,
        InCell,
        Header,
    }

    public class HotItemChangedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public HitTestLocation HotCellHitLocation { get; internal set; }
        public int HotColumnIndex { get; internal set; }
        public int HotRowIndex { get; internal set; }
        public HitTestLocation OldHotCellHitLocation { get; internal set; }
        public int OldHotColumnIndex { get; internal set; }
        public int OldHotRowIndex { get; internal set; }
    }

    public class AfterSortingEventArgs : EventArgs
    {
        public AfterSortingEventArgs(OLVColumn columnToSort, SortOrder sortOrder)
        {
            ColumnToSort = columnToSort;
            SortOrder = sortOrder;
        }

        public OLVColumn ColumnToSort { get; private set; }
        public SortOrder SortOrder { get; private set; }
    }

    /// <summary>Decides whether a model object is shown.</summary>
    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    public class ModelFilter : IModelFilter
    {
        private readonly Predicate<object> predicate;

        public ModelFilter(Predicate<object> predicate)
        {
            this.predicate = predicate;
        }

        public virtual bool Filter(object modelObject)
        {
            return predicate == null || predicate(modelObject);
        }
    }

    /// <summary>Shows the models where the text of some searchable column matches.</summary>
    public class TextMatchFilter : IModelFilter
    {
        private readonly ObjectListView listView;
        private readonly Func<string, bool> match;

        private TextMatchFilter(ObjectListView listView, Func<string, bool> match)
        {
            this.listView = listView;
            this.match = match;
        }

        public static TextMatchFilter Contains(ObjectListView olv, params string[] texts)
        {
            return new TextMatchFilter(olv, s => texts.Any(t => s.IndexOf(t, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }

        public static TextMatchFilter Prefix(ObjectListView olv, params string[] texts)
        {
            return new TextMatchFilter(olv, s => texts.Any(t => s.StartsWith(t, StringComparison.CurrentCultureIgnoreCase)));
        }

        public static TextMatchFilter Regex(ObjectListView olv, params string[] texts)
        {
            List<Regex> regexes = new List<Regex>();
            foreach (string text in texts)
            {
                try { regexes.Add(new Regex(text, RegexOptions.IgnoreCase)); }
                catch (ArgumentException) { }
            }
            return new TextMatchFilter(olv, s => regexes.Any(r => r.IsMatch(s)));
        }

        public bool Filter(object modelObject)
        {
            IEnumerable<OLVColumn> columns = listView.Columns.Cast<ColumnHeader>().OfType<OLVColumn>().Where(c => c.Searchable);
            return columns.Any(c => match(c.GetStringValue(modelObject)));
        }
    }

    /// <summary>
    /// This stub declares no members, unlike ObjectListView's IRenderer, which declares the calls
    /// that draw an item or subitem and hit-test it; here nothing ever asks a renderer to draw.
    /// </summary>
    public interface IRenderer
    {
    }

    public class BaseRenderer : IRenderer
    {
    }

    /// <summary>Marks the text that a TextMatchFilter matches.</summary>
    public class HighlightTextRenderer : BaseRenderer
    {
        public HighlightTextRenderer()
        {
        }

        public HighlightTextRenderer(TextMatchFilter filter)
        {
            Filter = filter;
        }

        public TextMatchFilter Filter { get; set; }
        public Brush FillBrush { get; set; }
        public Pen FramePen { get; set; }
    }

    /// <summary>Text drawn over a control.</summary>
    public class TextAdornment
    {
        /// <summary>
        /// This stub carries only the text, unlike ObjectListView's TextAdornment, which also has
        /// the font, colours, alignment and other settings that the overlay is drawn with.
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>The text shown over the list.</summary>
    public class TextOverlay : TextAdornment
    {
    }
}
