/*
 * One info, warning or error message shown against the grid, with its text, its row number and the
 * template field it may concern. A ROW_COUNT item reports a count and is left out of the report list.
 */
namespace DBImport.Classes
{
    /// <summary>
    /// A message to be attached to the radGrid
    /// </summary>
    public class c_messageItem
    {
        public enum Messagetype { info, warning, error, ROW_COUNT };
        public Messagetype messageType;
        public int rowNumber;
        public string messageText;
        /// <summary>
        /// a row in the grid this item may represent
        /// </summary>        
        public c_ctlReaderTemplateItem relatedc_ctlReaderTemplateItem;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public c_messageItem()
        {
            // The row number starts at -1 rather than 0 until a caller sets it.
            rowNumber = -1;
        }
    }
}
