/*
 * A small window saying the program is busy. Callers show it modally on a thread of its own while
 * they work, and close it from their own thread when done.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DBImport
{
    public class PleaseWaitForm : Form
    {
        private Label lbPleaseWait;
        private readonly ManualResetEvent handleReady = new ManualResetEvent(false);

        public PleaseWaitForm()
        {
            lbPleaseWait = new Label();
            lbPleaseWait.Dock = DockStyle.Fill;
            lbPleaseWait.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            lbPleaseWait.TextAlign = ContentAlignment.MiddleCenter;
            lbPleaseWait.Text = Form1.dm("pleaseWait");

            Controls.Add(lbPleaseWait);
            ClientSize = new Size(240, 60);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }

        // Callers start the form's thread and then ask InvokeRequired to decide whether to close it:
        // answer once the form has its window, so a fast caller does not leave it open for good.
        public new bool InvokeRequired
        {
            get
            {
                handleReady.WaitOne(5000);
                return base.InvokeRequired;
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            handleReady.Set();
        }

        // The form lives on its own thread: a close asked from another thread runs on the form's.
        public new void Close()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(base.Close));
            else
                base.Close();
        }
    }
}
