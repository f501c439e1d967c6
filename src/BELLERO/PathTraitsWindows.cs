/*
 * Passes PathTraits a backslash and true; nothing else is overridden.
 */
namespace BELLERO {
	public class PathTraitsWindows : PathTraits
	{
        public PathTraitsWindows() : base('\\', true) { }
	}
}
