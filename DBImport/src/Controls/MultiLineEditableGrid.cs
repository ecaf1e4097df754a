/*
 * Intercepts Enter while a grid text cell is being edited, appending a line break and keeping the
 * editor open instead of moving rows.
 */
using System.Windows.Forms;

namespace DBImport.Controls
{
    class MultiLineEditableGrid : DataGridView
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Enter && EditingControl is DataGridViewTextBoxEditingControl)
            {
                var box = (DataGridViewTextBoxEditingControl)EditingControl;
                // Appends a space and CRLF at the end of the text, whatever the caret position.
                box.EditingControlFormattedValue = box.EditingControlFormattedValue + " \r\n";
                ((DataGridViewTextBoxEditingControl)EditingControl).PrepareEditingControlForEdit(false);
                // Returning true marks Enter handled, so the base grid never commits the cell or
                // advances.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
