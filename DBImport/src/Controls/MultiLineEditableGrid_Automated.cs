/*
 * A DataGridView whose Enter key adds a line break to the cell being edited instead of ending the
 * edit.
 */
using System.Windows.Forms;

namespace DBImport.Controls
{
    internal class MultiLineEditableGrid_Automated : DataGridView
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the raw key code, not keyData, so Enter with modifiers also matches.
            if (msg.WParam.ToInt32() == (int)Keys.Enter
                && EditingControl is DataGridViewTextBoxEditingControl)
            {

                DataGridViewTextBoxEditingControl ctl =
                    (DataGridViewTextBoxEditingControl)EditingControl;

                ctl.EditingControlFormattedValue =
                    ctl.EditingControlFormattedValue + " \r\n";


                ((DataGridViewTextBoxEditingControl)EditingControl).PrepareEditingControlForEdit(false);



                // Returning true marks the key handled, so the grid doesn't move to the next row.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
