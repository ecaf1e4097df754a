/*
 * Embeds a SQL Server/database selector in the upper panel and, once Step1Completed receives the
 * chosen connection string, reveals a lower panel comparing the project's current destination with
 * the new one. The update button shows a wait dialog on a second thread, switches the project's
 * database to the new string, stores it as the destination connection string, then closes the
 * dialog, confirms, and refreshes the parent form's menu and status bar. The Layout handler shows
 * the stored destination once after construction.
 */
#region Using
using System;
using System.Windows.Forms;
using System.Threading;
#endregion

namespace DBImport.Controls
{
    public partial class uc_selectDestDB : DBImport.Controls.uc_Base
    {
        PleaseWaitForm plswaitFrm;
        Thread waitWndThread;

        /// <summary>
        /// ctrlLoaded keeps the Layout handler idle until the constructor finishes; execOnce then
        /// limits it to a single run.
        /// </summary>
        bool ctrlLoaded = false;
        bool execOnce = false;

        public string _connectionString;
        public string _catalogue;

        public uc_selectDestDB()
        {
            InitializeComponent();

            lblDBConnectionInfo.Visible = false;

            InitLabels();
            LoadSQLSelectorControl();
            ctrlLoaded = true;
        }

        private void LoadSQLSelectorControl()
        {
            uc_selectSqlServerDB newCtrl = new uc_selectSqlServerDB();
            pnSelectSqlServer.Controls.Add(newCtrl);
            // The selector is the panel's only child, so index 0 is always the control just added.
            pnSelectSqlServer.Controls[0].Dock = DockStyle.Fill;
        }

        private void InitLabels()
        {
            lbTitle.Text = Form1.dm("selectionofDestinationDB");
            lb_ResTitile.Text = Form1.dm("selectedDB");
            lbCurrentDB.Text = Form1.dm("currentDB");
            lbNewDB.Text = Form1.dm("newDB");
            btUpdateProject.Text = Form1.dm("updateProjectInfo");
            balloonToolTip1.SetBalloonText(btUpdateProject, Form1.dm("updateProjectInfoHelp"));
        }


        public override object Step1Completed(object input, string catalog)
        {
            pnDataLoaded.Visible = true;

            // The input is taken as the connection string through ToString, so a null input throws
            // here.
            _connectionString = input.ToString();

            if (Form1.CurrentProject.destinationDB != null)
            {
                try
                {
                    // If reading the stored connection string throws, the box is cleared instead.
                    txtbCurrentDB.Text = Form1.CurrentProject.destinationDB.VConnectionString;
                }
                catch
                {
                    txtbCurrentDB.Text = "";
                }
            }

            txtbNewDB.Text = _connectionString;

            return input;
        }

        private void PleaseWaitFormThreadProc()
        {
            plswaitFrm.ShowDialog();
        }

        private void ClosePleaseWaitForm()
        {
            plswaitFrm.Close();
        }

        private void btUpdateProject_Click(object sender, EventArgs e)
        {
            plswaitFrm = new PleaseWaitForm();
            // The wait form runs its own modal loop on this thread so it stays responsive while
            // the UI thread does the blocking update below.
            waitWndThread = new Thread(new ThreadStart(PleaseWaitFormThreadProc));
            waitWndThread.Start();

            // Gives the wait-form thread a short head start before the update begins.
            Thread.Sleep(50);

            Application.DoEvents();

            // The new connection string is passed as both arguments.
            Form1.CurrentProject.ChangeProjectDatabase(txtbNewDB.Text, txtbNewDB.Text);

            Form1.CurrentProject.destinationDBConnString = txtbNewDB.Text;

            // Close the wait form on its own thread.
            if (plswaitFrm.InvokeRequired)
            {
                myDelegate d = new myDelegate(ClosePleaseWaitForm);
                plswaitFrm.Invoke(d);
            }

            Application.DoEvents();

            MessageBox.Show(Form1.dm("updateCompleted"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            ((uc_Menu)((Form1)this.ParentForm).pnMenu.Controls[0]).ReloadMenu(4);
            ((Form1)this.ParentForm).UpdateStatusBar();

        }

        delegate void myDelegate();

        private void uc_selectDestDB_Layout(object sender, LayoutEventArgs e)
        {
            if (ctrlLoaded == true && execOnce == false)
            {
                if (Form1.CurrentProject.destinationDBConnString != null)
                {
                    lblDBConnectionInfo.Visible = true;
                    lblDBConnectionInfo.Text = Form1.dm("DBImport.Controls.uc_selectDestDB.SelectedServer", Form1.CurrentProject.destinationDBConnString);
                }
                execOnce = true;
            }
        }
    }
}
