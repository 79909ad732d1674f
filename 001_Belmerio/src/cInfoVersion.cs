/*
 * Declares cInfoVersion, an empty class with a parameterless constructor.
 */
namespace Belmerio
{
	public class cInfoVersion
	{
		public cInfoVersion()
		{
			
		}
	}
}
