namespace Solvotia.Prometheus.Infrastructure.Components.TextSearchCombobox
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Выпадающий список с поиском: набранный текст оставляет в списке только элементы,
    /// содержащие этот текст
    /// </summary>
    public class TextSearchCombobox : ComboBox
    {
        private object[] _collectionList = new object[0];

        public TextSearchCombobox()
        {
        }

        public TextSearchCombobox(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Запоминает текущие элементы как полный список, по которому идет поиск
        /// </summary>
        public void UpdateCollectionList()
        {
            _collectionList = new object[Items.Count];
            Items.CopyTo(_collectionList, 0);
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            if (_collectionList.Length == 0)
            {
                return;
            }

            string text = Text;
            object[] found = _collectionList
                .Where(item => GetItemText(item).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                .ToArray();
            BeginUpdate();
            Items.Clear();
            Items.AddRange(found);
            EndUpdate();
            // Clearing the items clears the text, so the typed text is put back.
            Text = text;
            SelectionStart = text.Length;
        }
    }
}
