/*
 * Holds one public flag, IsModelRepository, and has no other behaviour.
 */
namespace DBImport.Data.VB
{
	public class clRepository
	{

		public bool IsModelRepository;

		public clRepository() : base()
		{
		}
	}
}
