/*
 * Holds one block of SQL text, tagged with the stage it belongs to (Pre, Post, After or Normal)
 * and the row where it begins.
 */
using System;

namespace DBImport.Classes
{
    /// <summary>
    /// Represents a DDL statement
    /// </summary>
    public class c_DDLitem
    {
        public enum DDLtype { Pre, Post, After, Normal };
        /// <summary>
        /// the DML statement
        /// </summary>
        public string item;
        /// <summary>
        /// Type of DML instruction: pre, post, after or normal
        /// </summary>
        public DDLtype type;
        /// <summary>
        /// row where this DDL instruction begins
        /// </summary>
        public int rowIndex;

        /// <summary>
        /// A plain copy of the three arguments; neither the code text nor the row index is checked.
        /// </summary>
        public c_DDLitem(DDLtype _DDLtype, string _DDLcode, int _rowIndex)
        {
            type = _DDLtype;
            item = _DDLcode;
            rowIndex = _rowIndex;
        }
    }
}
