/*
 * Starts the program: the application folder, the settings, the messages of the chosen language,
 * the products and the working folders, then the main window.
 */
using System;
using System.Windows.Forms;
using DBImport.Data.VB;

namespace DBImport
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainForm(Application.StartupPath));
        }

        /// <summary>
        /// loads everything the main window needs from the service folder under appPath
        /// (no trailing separator: the code puts "\service\..." after it) and creates the window
        /// </summary>
        public static Form1 CreateMainForm(string appPath)
        {
            Vars.defaultAppPath = appPath;
            Form1.LoadSettings();
            XMLMsgs.InitLanguage();
            Form1.LoadProducts();
            Form1.CreateFolders();
            return new Form1();
        }
    }
}
