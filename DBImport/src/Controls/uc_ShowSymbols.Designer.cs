using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DBImport.Controls
{
    public class uc_ShowSymbols : UserControl, ISingleSelectorProvider
    {
        private ImageList ILFields;
        private TreeView treeView1;
        private IContainer components;

        public uc_ShowSymbols()
        {
            InitializeComponent();
            LoadTree();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_ShowSymbols));
            this.ILFields = new System.Windows.Forms.ImageList(this.components);
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // ILFields
            // 
            this.ILFields.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILFields.ImageStream")));
            this.ILFields.TransparentColor = System.Drawing.Color.Transparent;
            this.ILFields.Images.SetKeyName(0, "");
            this.ILFields.Images.SetKeyName(1, "");
            this.ILFields.Images.SetKeyName(2, "");
            this.ILFields.Images.SetKeyName(3, "");
            this.ILFields.Images.SetKeyName(4, "");
            this.ILFields.Images.SetKeyName(5, "");
            this.ILFields.Images.SetKeyName(6, "");
            this.ILFields.Images.SetKeyName(7, "");
            this.ILFields.Images.SetKeyName(8, "");
            this.ILFields.Images.SetKeyName(9, "");
            this.ILFields.Images.SetKeyName(10, "");
            this.ILFields.Images.SetKeyName(11, "");
            this.ILFields.Images.SetKeyName(12, "");
            this.ILFields.Images.SetKeyName(13, "");
            this.ILFields.Images.SetKeyName(14, "");
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.ILFields;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(496, 432);
            this.treeView1.TabIndex = 0;
            // 
            // uc_ShowSymbols
            // 
            this.Controls.Add(this.treeView1);
            this.Name = "uc_ShowSymbols";
            this.Size = new System.Drawing.Size(496, 432);
            this.ResumeLayout(false);
        }

        private void LoadTree()
        {
            treeView1.Nodes.Add(SeetUpNode(Form1.dm("DBImport.Controls.uc_ShowSymbols.SimpleObligatoryField"), 9));
            treeView1.Nodes.Add(SeetUpNode(Form1.dm("DBImport.Controls.uc_ShowSymbols.SimpleNonObligatoryField"), 1));
            treeView1.Nodes.Add(SeetUpNode(Form1.dm("DBImport.Controls.uc_ShowSymbols.LOVObligatoryField"), 7));
            treeView1.Nodes.Add(SeetUpNode(Form1.dm("DBImport.Controls.uc_ShowSymbols.LOVNonObligatoryField"), 11));
            treeView1.Nodes.Add(SeetUpNode(Form1.dm("DBImport.Controls.uc_ShowSymbols.Error"), 12));
            treeView1.Nodes.Add(SeetUpNode(Form1.dm("DBImport.Controls.uc_ShowSymbols.Warning"), 13));
            treeView1.Nodes.Add(SeetUpNode(Form1.dm("DBImport.Controls.uc_ShowSymbols.Message"), 14));
        }

        private TreeNode SeetUpNode(string caption, int imageIndex)
        {
            return new TreeNode(caption, imageIndex, imageIndex);
        }

        public object Value { get { return null; } set { } }
    }
}
