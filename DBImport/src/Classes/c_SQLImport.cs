/*
 * Declares c_SqlImport, a class with only an empty constructor.
 */
namespace DBImport.Classes
{
    public class c_SqlImport
    {
        public c_SqlImport()
        {
        }
    }
}
