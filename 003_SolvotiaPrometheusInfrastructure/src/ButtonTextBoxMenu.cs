/*
 * Shows a borderless popup list under a ButtonTextBox and reports which item the user picks. Show
 * fills the list, preselects the first item that starts with the given text, and sizes the form to
 * fit inside the screen work area. Typed characters build an incremental search that selects the
 * matching item and draws its matched start in inverted colours. Enter or a mouse release raises
 * ItemSelected and closes the form, while Escape or losing activation closes it without a
 * selection. Closing also disposes the form and its controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Solvotia.Prometheus.Infrastructure.Components.Structures;
using System.Runtime.InteropServices;


namespace Solvotia.Prometheus.Infrastructure.Components
{
    internal class ButtonTextBoxMenu : IDisposable
    {
        private Form _menuForm;
        private ListBox _menuList;
        private Panel _menuPanel;

        private ButtonTextBox _menuOwner;

        private bool _useItemsLength;

        /// <summary>
        /// _prefix is the search text including the latest keystroke, and _result is the last
        /// prefix that matched an item; only _result is drawn highlighted.
        /// </summary>
        private string _prefix;
        private string _result;
        
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public bool UseItemsLength
        {
            get { return _useItemsLength; }
            set { _useItemsLength = value; }
        }

        public ButtonTextBoxMenu(ButtonTextBox textBox)
        {
            _menuOwner = textBox;

            _menuForm = new Form();
            // If the ButtonTextBox has no OwnerForm, the first open application form becomes the
            // owner instead, so the popup stays above it.
            _menuForm.Owner = _menuOwner.OwnerForm == null ? Application.OpenForms[0] : _menuOwner.OwnerForm;
            _menuForm.Visible = false;
            _menuForm.FormBorderStyle = FormBorderStyle.None;
            _menuForm.StartPosition = FormStartPosition.Manual;
            // KeyPreview routes keys to the form's handlers before the focused list box sees them.
            _menuForm.KeyPreview = true;
            _menuForm.ShowInTaskbar = false;
            _menuForm.Deactivate += new EventHandler(_menuFormDeactivate);
            _menuForm.KeyDown += new KeyEventHandler(_menuFormKeyDown);
            _menuForm.KeyPress += new KeyPressEventHandler(_menuFormKeyPress);
            _menuForm.FormClosed += new FormClosedEventHandler(_menuFormFormClosed);
            // This is only a placeholder size; _menuFormPrepare sets the real size before each
            // showing.
            _menuForm.Size = new Size(2,2);
            

            _menuPanel = new Panel();
            _menuPanel.Parent = _menuForm;
            _menuPanel.Dock = DockStyle.Fill;
            _menuPanel.BorderStyle = BorderStyle.FixedSingle;

            _menuList = new ListBox();
            _menuList.Parent = _menuPanel;
            _menuList.BorderStyle = BorderStyle.None;
            _menuList.Dock = DockStyle.Fill;
            _menuList.BackColor = _menuOwner.MenuBackColor;
            _menuList.ForeColor = _menuOwner.MenuForeColor;
            // Rows are painted by _menuListDrawItem, and the fixed 19-pixel height is also what
            // _menuFormPrepare multiplies by the item count.
            _menuList.DrawMode = DrawMode.OwnerDrawFixed;
            _menuList.ItemHeight = 19;
            _menuList.DrawItem += new DrawItemEventHandler(_menuListDrawItem);
            _menuList.MouseUp += new MouseEventHandler(_menuListMouseUp);
            _menuList.MouseMove+=new MouseEventHandler(_menuList_MouseMove);

            _prefix = "";
            _result = "";
        }

        /// <summary>
        /// Hovering selects the row under the pointer and drops any typed search. IndexFromPoint
        /// returns ListBox.NoMatches below the last item, which clears the selection.
        /// </summary>
        private void _menuList_MouseMove(object sender, MouseEventArgs e)
        {
            _prefix = "";
            _result = "";
            _menuList.SelectedIndex = _menuList.IndexFromPoint(new Point(e.X, e.Y)) ;
        }

        private void _menuFormKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace. It shortens the prefix and treats the shorter text as
            // matched without searching again.
            if(e.KeyChar == 8)
            {
                if (_prefix.Length > 0)
                {
                    _prefix = _prefix.Substring(0, _prefix.Length - 1);
                    _result = _prefix;
                }
            }
            else
            {
                // The new key is appended to the last matched text. For example, if _result is
                // "ab" and "c" is typed, "abc" is searched. If nothing matches, _result stays
                // "ab", so the next key is appended to "ab" and the "c" is dropped.
                _prefix = _result + e.KeyChar.ToString() ;
                IntPtr result;
                // LB_FINDSTRING with start index -1 searches the whole list for the first item
                // beginning with the text and returns LB_ERR when there is none.
                result = NativeMethods.FindString(_menuList.Handle, (uint)Constants.LB_FINDSTRING, -1, Marshal.StringToHGlobalAnsi(_prefix));
                if ((int)result != Constants.LB_ERR)
                {
                    if ((int)result != _menuList.SelectedIndex)
                    {
                        _menuList.SelectedIndex = (int)result;
                    }
                    _result = _prefix;
                }
            }
            

            // Clearing the character stops the list box's own first-letter jump from overriding
            // the search result.
            e.KeyChar = '\0';
            _menuList.Invalidate();
        }

        private void _menuFormKeyDown(object sender, KeyEventArgs e)
        {
            // Navigation keys are left to the list box to move the selection. The search is
            // cleared so that no stale prefix is highlighted on the newly selected row.
            if (e.KeyData == Keys.Up ||
                e.KeyData == Keys.Down ||
                e.KeyData == Keys.Next ||
                e.KeyData == Keys.Prior ||
                e.KeyData == Keys.Home ||
                e.KeyData == Keys.End ||
                e.KeyData == Keys.Left ||
                e.KeyData == Keys.Right)
            {
                _prefix = "";
                _result = "";
                _menuList.Invalidate();
                return;
            }


            if (e.KeyData == Keys.Escape)
            {
                _menuForm.Close();
                return;
            }
            
            if (e.KeyData == Keys.Enter)
            {
                ChooseItem();
            }
            
            
        }

        /// <summary>
        /// Reports the current selection, which is a null item with index -1 when nothing is
        /// selected, and then closes the form.
        /// </summary>
        private void ChooseItem()
        {
            ItemSelectedEventArgs args = new ItemSelectedEventArgs();
            args.Item = _menuList.SelectedItem;
            args.Index = _menuList.SelectedIndex;
            OnItemSelected(args);
            _menuForm.Close();
        }

        protected virtual void OnItemSelected(ItemSelectedEventArgs e)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation.
            EventHandler<ItemSelectedEventArgs> handler = ItemSelected;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Returns the pixel width of the widest item text in the list's font, or 0 for an empty
        /// list.
        /// </summary>
        private Int32 GetLongestItemLength()
        {
            Int32 result = 0;
            for (Int32 i = 0; i < _menuList.Items.Count; i++)
            {
                Graphics g = _menuList.CreateGraphics();
                Int32 textlength = Convert.ToInt32(g.MeasureString(_menuList.Items[i].ToString(),_menuList.Font).Width);
                if (result < textlength)
                {
                    result = textlength;
                }
            }

            return result;
        }

        private void _menuFormPrepare()
        {
            Int32 longestItemWidth = GetLongestItemLength();

            // The menu is the widest item's width when that exceeds the text box, and otherwise
            // the text box width unless UseItemsLength lets it shrink. With a 120-pixel box, an
            // 80-pixel widest item gives 120, or 80 with UseItemsLength; a 200-pixel item gives
            // 200.
            _menuForm.Width = longestItemWidth > _menuOwner.Width ? longestItemWidth : _useItemsLength ? longestItemWidth : _menuOwner.Width;

            // The extra 2 pixels cover the panel's single-line border, so 5 items give 5 × 19 + 2
            // = 97.
            _menuForm.Height = _menuList.Items.Count * _menuList.ItemHeight + 2;

            // The client origin is nudged by (-2, -4) and then moved down by the owner's height,
            // placing the menu just under the text box.
            Point p = new Point(-2, -4);

            NativeMethods.ClientToScreen(_menuOwner.Handle, ref p);
            p.Y = p.Y + _menuOwner.Height;

            Rect r = new Rect();
            r = new Rect() ;
            // The work area is the screen region outside the taskbar and docked bars, and its
            // bottom and right edges are the limits checked below.
            NativeMethods.SystemParametersInfo(Constants.SPI_GETWORKAREA,0,ref r,0);

            // When the menu would run past the bottom, a menu taller than the work area is shrunk
            // to 21 pixels less than the bottom and centred vertically. Otherwise the menu is
            // flipped to open above the text box, with its top kept at 21 or lower.
            if(p.Y + _menuForm.Height > r.bottom)
            {
                if (_menuForm.Height > r.bottom)
                {
                    _menuForm.Height = r.bottom - 21;
                    p.Y = (Int32)Math.Truncate((decimal)((r.bottom  - _menuForm.Height) / 2));
                }
                else
                {
                    p.Y = p.Y - (_menuForm.Height + _menuOwner.Height - 4);
                    p.Y = p.Y < 21 ? 21 : p.Y;
                }
                
            }

            // When the menu would pass the right edge, it is moved left by its own width.
            if (p.X + _menuForm.Width > r.right)
            {
                p.X = p.X - _menuForm.Width ;
            }

            _menuForm.Location = p;
        }

        /// <summary>
        /// The items replace the list contents, and Text preselects the first item starting with
        /// it. The typed-search state is not reset here.
        /// </summary>
        public void Show(Object[] Items, string Text)
        {
            _menuList.Items.Clear();
            _menuList.Items.AddRange(Items);

            IntPtr result;

            result = NativeMethods.FindString(_menuList.Handle, (uint)Constants.LB_FINDSTRING, -1, Marshal.StringToHGlobalAnsi(Text));

            if ((int)result != Constants.LB_ERR)
            {
                if ((int)result != _menuList.SelectedIndex)
                {
                    _menuList.SelectedIndex = (int)result;
                }
            }

            _menuFormPrepare();
            _menuForm.Show();
            _menuList.Focus();
        }

        private void _menuListMouseUp(object sender, MouseEventArgs e)
        {
            ChooseItem();
        }

        private Int32 _getTextHeight(String _str)
        {
            return Convert.ToInt32(_menuList.CreateGraphics().MeasureString(_str, _menuList.Font).Height);
        }

        private void _menuListDrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can arrive with index -1, such as for an empty list, and there is nothing
            // to paint then.
            if (e.Index <= -1) { return; }
            if (_menuList.Items.Count == 0) { return; }
            
            StringFormat strFormat = new StringFormat() ;
            strFormat.Alignment = StringAlignment.Near ;
            strFormat.FormatFlags = StringFormatFlags.NoWrap ;
            // This is the offset that centres the text vertically in the row. The division is
            // integer division, done before the conversion to double.
            double strVert = Convert.ToDouble((e.Bounds.Height - _getTextHeight(_menuList.Items[e.Index].ToString())) / 2);
            Rectangle prefixRect = new Rectangle(e.Bounds.X,e.Bounds.Y,0,e.Bounds.Height) ;
            Rectangle printRect = new Rectangle(e.Bounds.Location, e.Bounds.Size);
            SolidBrush bkBrush = new SolidBrush(((e.State & DrawItemState.Focus) == DrawItemState.Focus) ? _menuOwner.MenuHigBackColor : _menuOwner.MenuBackColor) ;
            SolidBrush fgBrush = new SolidBrush(((e.State & DrawItemState.Focus) == DrawItemState.Focus) ? _menuOwner.MenuHigForeColor : _menuOwner.MenuForeColor) ;
            SolidBrush prefixBrush = new SolidBrush(_menuOwner.MenuHigForeColor) ;
            SolidBrush prefixFontBrush = new SolidBrush(_menuOwner.MenuHigBackColor) ; ;
            String text = _menuList.Items[e.Index].ToString();
            // On the selected row during a search, the first _result.Length characters are drawn
            // with the highlight colours swapped. The rest of the text is drawn after them in the
            // normal row colours.
            if (_result.Length != 0 && _menuList.SelectedIndex == e.Index)
            {
                String prefixstr;
                prefixstr = text.Substring(0, _result.Length);
                Graphics g;
                g = _menuList.CreateGraphics();
                prefixRect.Width = Convert.ToInt32(g.MeasureString(prefixstr, _menuList.Font).Width) + 1;
                e.Graphics.FillRectangle(prefixBrush, prefixRect.X, prefixRect.Y, prefixRect.Width, prefixRect.Height);
                
                e.Graphics.DrawString(prefixstr, _menuList.Font, prefixFontBrush, prefixRect.X, (int) (prefixRect.Y + strVert), strFormat);


                // The remaining text starts where the highlighted prefix block ends.
                printRect.X = printRect.X + prefixRect.Width ;
                printRect.Width = printRect.Width - prefixRect.Width;


                text = text.Substring(_result.Length, text.Length - _result.Length);
                
            }

            e.Graphics.FillRectangle(bkBrush, printRect.X, printRect.Y, printRect.Width, printRect.Height);

            e.Graphics.DrawString(text, _menuList.Font, fgBrush, printRect.X, (int) (printRect.Y + strVert), strFormat);

            
        }

        /// <summary>
        /// Clicking outside the popup deactivates it, which closes it without raising ItemSelected.
        /// </summary>
        private void _menuFormDeactivate(object sender, EventArgs e)
        {                        
            _menuForm.Close();
        }

        #region IDisposable Members

        /// <summary>
        /// The child controls are disposed before the form that contains them.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _menuList.Dispose();
                _menuPanel.Dispose();
                _menuForm.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Every close path disposes the menu here, so calling Show afterwards would touch disposed
        /// controls.
        /// </summary>
        private void _menuFormFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }
    }
}
