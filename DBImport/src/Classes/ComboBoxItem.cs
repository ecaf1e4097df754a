/*
 * Pairs display text with an arbitrary attached object, and both can be changed after
 * construction.
 */
using System.Windows.Forms;

namespace DBImport.Classes
{
    public class ComboBoxItem
    {

        private string _Contents;
        private object _Tag;

        public string Contents
        {
            get { return _Contents; }
            set { _Contents = value; }
        }

        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        public ComboBoxItem(string contents, object tag)
        {
            _Contents = contents;
            _Tag = tag;
        }

        /// <summary>
        /// List controls such as ComboBox draw an item by calling ToString, so the stored text is
        /// what appears.
        /// </summary>
        public override string ToString()
        {
            return _Contents;
        }

    }
}
