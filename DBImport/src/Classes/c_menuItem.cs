/*
 * Holds a named project menu entry with its order, active flag and tree node; Name and Key are
 * read-only and are set only in the constructor.
 */
using DBImport.Classes;
using System.Windows.Forms;

namespace DBImport.Classes
{
    /// <summary>
    /// Represents an item to be attached to the project menu
    /// </summary>
    public class c_menuItem
    {
        public int Order;
        public bool IsActive;
        private string name;
        private string key;
        public TreeNode Mnode;

        public string Name { get { return name; } }          
        public string Key { get { return key; } } 

        public c_menuItem(string _name)
        { 
            name = _name;            
            key = Form1.dm(name);
        }
    }
}
