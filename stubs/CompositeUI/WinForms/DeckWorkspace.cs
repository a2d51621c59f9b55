// Stand-in for the Composite UI Application Block's DeckWorkspace
// (Microsoft.Practices.CompositeUI.WinForms): a control that stacks its smart parts filling it, the
// active one on top.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Microsoft.Practices.CompositeUI.WinForms
{
    public class DeckWorkspace : Control, IWorkspace
    {
        /// <summary>
        /// The smart parts shown, the most recently activated last.
        /// </summary>
        private readonly List<Control> _stack = new List<Control>();

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public object ActiveSmartPart
        {
            get { return _stack.Count == 0 ? null : _stack[_stack.Count - 1]; }
        }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return new List<object>(_stack).AsReadOnly(); }
        }

        /// <summary>
        /// Adds the control to the deck (once) and brings it to the top.
        /// </summary>
        public void Show(object smartPart)
        {
            Control control = AsControl(smartPart);
            if (!_stack.Contains(control))
            {
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
            }
            Activate(control);
        }

        public void Activate(object smartPart)
        {
            Control control = AsControl(smartPart);
            if (!Controls.Contains(control))
                throw new ArgumentException("The smart part is not shown in this workspace.", "smartPart");
            _stack.Remove(control);
            _stack.Add(control);
            control.Visible = true;
            control.BringToFront();
            control.Focus();
            if (SmartPartActivated != null)
                SmartPartActivated(this, new WorkspaceEventArgs(control));
        }

        /// <summary>
        /// Sends the control to the bottom of the deck and activates the next one.
        /// </summary>
        public void Hide(object smartPart)
        {
            Control control = AsControl(smartPart);
            if (!_stack.Remove(control))
                return;
            _stack.Insert(0, control);
            control.SendToBack();
            if (_stack.Count > 1)
                Activate(_stack[_stack.Count - 1]);
        }

        /// <summary>
        /// Takes the control off the deck unless a SmartPartClosing handler cancels; the control itself
        /// stays alive in its work item. The next control on the deck becomes active.
        /// </summary>
        public void Close(object smartPart)
        {
            Control control = AsControl(smartPart);
            if (!_stack.Contains(control))
                return;
            var closing = new WorkspaceCancelEventArgs(control);
            if (SmartPartClosing != null)
                SmartPartClosing(this, closing);
            if (closing.Cancel)
                return;
            _stack.Remove(control);
            Controls.Remove(control);
            if (_stack.Count > 0)
                Activate(_stack[_stack.Count - 1]);
        }

        private static Control AsControl(object smartPart)
        {
            if (smartPart == null)
                throw new ArgumentNullException("smartPart");
            Control control = smartPart as Control;
            if (control == null)
                throw new ArgumentException("A DeckWorkspace shows only controls.", "smartPart");
            return control;
        }
    }
}
