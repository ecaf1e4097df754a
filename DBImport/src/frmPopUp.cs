/*
 * A dialog that shows a control, with the given title and a button below it that closes the
 * dialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DBImport
{
    public class frmPopUp : Form
    {
        private Button btnExit;

        public frmPopUp(Control content, string title, string exitText)
        {
            btnExit = new Button();
            btnExit.Dock = DockStyle.Bottom;
            btnExit.Text = exitText;
            btnExit.DialogResult = DialogResult.OK;

            content.Dock = DockStyle.Fill;
            Controls.Add(content);
            Controls.Add(btnExit);
            AcceptButton = btnExit;
            CancelButton = btnExit;
            ClientSize = new Size(content.Width, content.Height + btnExit.Height);
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
