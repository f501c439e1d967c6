/*
 * Passes '/' and false to the PathTraits constructor for URI paths.
 */
namespace BELLERO
{
	public class PathTraitsUri : PathTraits
	{
		public PathTraitsUri():
			base('/', false)
		{
		}
	}
}
