/*
 * A grid that, while a text cell is in edit mode, turns Enter into Shift+Enter, so the key goes to
 * the editing control instead of ending the edit.
 */
using System.Windows.Forms;

namespace Solvotia.Prometheus.JuristModule.Views.PleaView
{
    public class MultiLineDataGridView : DataGridView
    {

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (CurrentCell is DataGridViewTextBoxCell && CurrentCell.IsInEditMode)
            {
                if (keyData == Keys.Enter || keyData == Keys.Return)
                {
                    // "+~" is Shift+Enter in SendKeys syntax.
                    SendKeys.Send("+~");
                    return true; // не передавать сообщение дальше
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
