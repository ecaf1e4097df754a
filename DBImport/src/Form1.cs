/*
 * The main window. The menu control (uc_Menu) fills pnMenu on the left and the current screen, a
 * uc_Base, fills pnMain; uc_Menu switches screens by setting CurrentControl and calling
 * InitialiseMainControl. The status bar shows the loaded project, its product and its destination
 * database. The static part holds what every screen shares: the message lookup dm, the loaded
 * project, the folders and file extensions read from service\DBImport.xml, the products read from
 * the products file and the connection string of the application database.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DBImport.Classes;
using DBImport.Controls;
using DBImport.Data.VB;

namespace DBImport
{
    public class Form1 : Form
    {
        #region shared state
        public static c_projectItem CurrentProject;

        // folders used as they are: absolute, ending with a separator
        public static string projectFilePath;
        public static string templateFilePath;
        public static string tmpPath;
        // folders the callers put after Vars.defaultAppPath: starting and ending with a separator
        public static string dictionaryFilePath;
        public static string customDictionaryFilePath;
        public static string pluginFilePath;

        public static string projectFileExtension;
        public static string datasetFileExtension;
        public static string templateFileExtension;
        public static string mappingFolderName;
        public static string mappingFileExtension;
        public static string dictionaryFileExtension;
        // kilobytes; a project log longer than this is written again from the start
        public static int maxLogFileSize;
        // shows the Greek-text tools of the table screen
        public static bool grVersion;

        public static string AppConString;
        // Product_Tag -> c_ProductInfoItem
        public static Hashtable Products = new Hashtable();
        // menu key -> c_menuItem, filled by uc_Menu
        public static Hashtable mainMenu = new Hashtable();
        // the help check box of uc_Menu starts checked
        public static bool ShowHelp = true;
        #endregion

        #region controls
        public Panel pnMenu;
        public Panel pnMain;
        private StatusStrip statusBar;
        private ToolStripStatusLabel sbProject;
        private ToolStripStatusLabel sbProduct;
        private ToolStripStatusLabel sbDestinationDB;
        public uc_Base CurrentControl;
        #endregion

        public Form1()
        {
            InitializeComponent();

            mainMenu = new Hashtable();
            uc_Menu menu = new uc_Menu(null);
            menu.Dock = DockStyle.Fill;
            pnMenu.Controls.Add(menu);

            CurrentControl = new uc_main();
            InitialiseMainControl();
        }

        private void InitializeComponent()
        {
            this.pnMenu = new Panel();
            this.pnMain = new Panel();
            this.statusBar = new StatusStrip();
            this.sbProject = new ToolStripStatusLabel();
            this.sbProduct = new ToolStripStatusLabel();
            this.sbDestinationDB = new ToolStripStatusLabel();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMenu
            // 
            this.pnMenu.Dock = DockStyle.Left;
            this.pnMenu.Name = "pnMenu";
            this.pnMenu.Size = new Size(300, 640);
            // 
            // pnMain
            // 
            this.pnMain.AutoScroll = true;
            this.pnMain.Dock = DockStyle.Fill;
            this.pnMain.Name = "pnMain";
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new ToolStripItem[] { this.sbProject, this.sbProduct, this.sbDestinationDB });
            this.statusBar.Name = "statusBar";
            this.sbProject.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.sbProduct.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.sbDestinationDB.Spring = true;
            this.sbDestinationDB.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Form1
            // 
            this.ClientSize = new Size(1184, 726);
            this.Controls.Add(this.pnMain);
            this.Controls.Add(this.pnMenu);
            this.Controls.Add(this.statusBar);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            this.MinimumSize = new Size(980, 720);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DBImport";
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region main window
        /// <summary>
        /// shows CurrentControl in pnMain in place of the screen shown before
        /// </summary>
        public void InitialiseMainControl()
        {
            if (CurrentControl == null)
                return;

            pnMain.SuspendLayout();
            while (pnMain.Controls.Count > 0)
            {
                Control old = pnMain.Controls[0];
                pnMain.Controls.RemoveAt(0);
                if (old != CurrentControl)
                    old.Dispose();
            }
            CurrentControl.Dock = DockStyle.Fill;
            pnMain.Controls.Add(CurrentControl);
            pnMain.ResumeLayout();

            // back on the project screen with a project loaded: show it as loaded
            if (CurrentControl is uc_main)
                ((uc_main)CurrentControl).CheckIfProjectIsLoaded();

            UpdateStatusBar();
        }

        /// <summary>
        /// shows the loaded project, its product and its destination database
        /// </summary>
        public void UpdateStatusBar()
        {
            string project = "-";
            string product = "-";
            string destination = "-";
            if (CurrentProject != null)
            {
                project = CurrentProject.name;
                c_ProductInfoItem p = (c_ProductInfoItem)Products[CurrentProject.productTag];
                if (p != null)
                    product = p.ProductName + " v" + p.Version;
                if (CurrentProject.destinationDBConnString != null && CurrentProject.destinationDBConnString.Length > 0)
                    destination = GetServerDBName(CurrentProject.destinationDBConnString);
            }
            sbProject.Text = dm("ProjectName") + ": " + project;
            sbProduct.Text = dm("TargetedProduct") + ": " + product;
            sbDestinationDB.Text = dm("destinationDB") + ": " + destination;
        }
        #endregion

        #region messages
        /// <summary>
        /// the text of a message key in the current language
        /// </summary>
        public static string dm(string key)
        {
            return XMLMsgs.DecodeMessage(key);
        }

        /// <summary>
        /// the text of a message key with arg put in its place holder {0}
        /// </summary>
        public static string dm(string key, string arg)
        {
            return string.Format(XMLMsgs.DecodeMessage(key), arg);
        }
        #endregion

        #region connection strings
        /// <summary>
        /// the catalog (Initial Catalog) of a connection string, "" if it names none
        /// </summary>
        public static string GetDBName(string connectionString)
        {
            return ConnectionStringValue(connectionString, "Initial Catalog");
        }

        /// <summary>
        /// server/catalog of a connection string, for labels
        /// </summary>
        public static string GetServerDBName(string connectionString)
        {
            string server = ConnectionStringValue(connectionString, "Data Source");
            string db = GetDBName(connectionString);
            if (db.Length == 0)
                return server;
            return server + "/" + db;
        }

        private static string ConnectionStringValue(string connectionString, string key)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            try
            {
                builder.ConnectionString = connectionString ?? "";
            }
            catch (ArgumentException)
            {
                return "";
            }
            object value;
            if (builder.TryGetValue(key, out value) && value != null)
                return value.ToString().Trim();
            return "";
        }
        #endregion

        #region settings and products
        private static string SettingsFile
        {
            get { return Path.Combine(Vars.defaultAppPath, "service", "DBImport.xml"); }
        }

        private static string Setting(string name)
        {
            return XMLconfig.ReadConfigElement(SettingsFile, name);
        }

        // a folder setting relative to the application folder, as an absolute path
        private static string AppFolder(string name)
        {
            return Path.Combine(Vars.defaultAppPath, Setting(name).TrimEnd('/', '\\')) + Path.DirectorySeparatorChar;
        }

        // a folder setting relative to the application folder, to be put after Vars.defaultAppPath
        private static string AppSubFolder(string name)
        {
            return Path.DirectorySeparatorChar + Setting(name).Trim('/', '\\') + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// reads the folders, extensions and options from service\DBImport.xml;
        /// Vars.defaultAppPath must be set
        /// </summary>
        public static void LoadSettings()
        {
            projectFilePath = AppFolder("projectFilePath");
            templateFilePath = AppFolder("templateFilePath");
            tmpPath = AppFolder("tmpPath");
            dictionaryFilePath = AppSubFolder("dictionaryFilePath");
            customDictionaryFilePath = AppSubFolder("customDictionaryFilePath");
            pluginFilePath = AppSubFolder("pluginFilePath");

            projectFileExtension = Setting("projectFileExtension");
            datasetFileExtension = Setting("datasetFileExtension");
            templateFileExtension = Setting("templateFileExtension");
            mappingFolderName = Setting("mappingFolderName");
            mappingFileExtension = Setting("mappingFileExtension");
            dictionaryFileExtension = Setting("dictionaryFileExtension");
            maxLogFileSize = Convert.ToInt32(Setting("maxLogFileSize"));
            grVersion = Setting("grVersion").ToLower() == "true";

            AppConString = Vars.db_str1 + Vars.defaultAppPath + Vars.db_str2 + Setting("appDatabase");
        }

        /// <summary>
        /// reads the products file named in the settings into Products
        /// </summary>
        public static void LoadProducts()
        {
            string file = Path.Combine(Vars.defaultAppPath, "service", Setting("productsFile"));
            c_ProductInfo info;
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                info = (c_ProductInfo)new XmlSerializer(typeof(c_ProductInfo)).Deserialize(fs);
            }

            Products = new Hashtable();
            foreach (c_ProductInfoItem p in info.products)
                Products[p.Tag] = p;
        }

        /// <summary>
        /// creates the working folders that are missing: projects, templates of each product,
        /// plug-ins, dictionaries, custom dictionaries and temporary files
        /// </summary>
        public static void CreateFolders()
        {
            Directory.CreateDirectory(projectFilePath);
            foreach (c_ProductInfoItem p in Products.Values)
                Directory.CreateDirectory(templateFilePath + p.Tag.ToString());
            Directory.CreateDirectory(tmpPath);
            Directory.CreateDirectory(Vars.defaultAppPath + pluginFilePath);
            Directory.CreateDirectory(Vars.defaultAppPath + dictionaryFilePath);
            Directory.CreateDirectory(Vars.defaultAppPath + customDictionaryFilePath);
        }
        #endregion
    }
}
