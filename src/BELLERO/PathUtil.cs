/*
 * Static entry point for Windows-style path handling. Every path member forwards to one shared
 * PathTraitsWindows instance, so callers need no traits object of their own. Two selectors return
 * either that instance or the URI-style one held by UriUtil. This lets code that handles both
 * kinds of path pick the rules once and then call the PathTraits methods directly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
namespace BELLERO {
	/// <summary>
	/// Path utility class
	/// </summary>
	public class PathUtil {
		#region Traits
		/// <summary>
		/// The single instance shared by all PathUtil members and returned by Traits.
		/// </summary>
		static PathTraitsWindows ts = new PathTraitsWindows();
		/// <summary>
		/// True selects UriUtil.Traits and false the Windows instance; both are returned as the
		/// PathTraits base type.
		/// </summary>
		public static PathTraits TraitsUriOrWindows(bool uri) {
			if (uri) {
				return UriUtil.Traits;
			}
			else {
				return PathUtil.Traits;
			}
		}
		/// <summary>
		/// Any '/' anywhere in the string selects the URI traits, so a mixed path such as "C:\a/b"
		/// is handled with URI rules. A string without '/' gets the Windows traits. The path must
		/// not be null, since IndexOf is called on it.
		/// </summary>
		public static PathTraits TraitsFromPath(string path) {
			if (path.IndexOf('/') >= 0) {
				return UriUtil.Traits;
			}
			else {
				return PathUtil.Traits;
			}
		}
		public static PathTraitsWindows Traits {
			get {
				return ts;
			}
		}
		/// <summary>
		/// This and the members below forward unchanged to ts; the rules, edge cases and examples
		/// are those of the matching PathTraits method.
		/// </summary>
		public static bool StartsWith(string longer, string shorter) {
			return ts.StartsWith(longer, shorter);
		}
		public static bool EndsWith(string longer, string shorter) {
			return ts.EndsWith(longer, shorter);
		}
		public static bool Equals(string x, string y) {
			return ts.Equals(x, y);
		}
		public static bool EqualPath(string x, string y) {
			return ts.EqualPath(x, y);
		}
		public static bool IsRoot(string path) {
			return ts.IsRoot(path);
		}
		public static bool IsDriveRoot(string path) {
			return ts.IsDriveRoot(path);
		}
		public static bool IsNetworkRoot(string path) {
			return ts.IsNetworkRoot(path);
		}
		public static bool IsDriveRootNoSlash(string path) {
			return ts.IsDriveRootNoSlash(path);
		}
		public static bool IsAncestor(string parent, string child) {
			return ts.IsAncestor(parent, child);
		}
		public static bool IsLastSlash(string path) {
			return ts.IsLastSlash(path);
		}
		/// <summary>
		/// Cuts one trailing separator from the caller's variable in place and returns whether one
		/// was there.
		/// </summary>
		public static bool CutLastSlash(ref string path) {
			return ts.CutLastSlash(ref path);
		}
		public static string CutLastSlash(string path) {
			return ts.CutLastSlash(path);
		}
		public static bool CutLastSlash(out string dst, string src) {
			return ts.CutLastSlash(out dst, src);
		}
		public static string AddLastSlash(string path) {
			return ts.AddLastSlash(path);
		}
		public static void AddLastSlash(ref string path) {
			ts.AddLastSlash(ref path);
		}
		public static void AddLastSlash(StringBuilder sb) {
			ts.AddLastSlash(sb);
		}
		public static string Filename(string path) {
			return ts.Filename(path);
		}
		public static string FolderPath(string path) {
			return ts.FolderPath(path);
		}
		public static string FolderPath(string path, out string filename) {
			return ts.FolderPath(path, out filename);
		}
		public static string FolderPath(string path, out Filename filename) {
			return ts.FolderPath(path, out filename);
		}
		public static string FolderPath(string path, Filename filename) {
			return ts.FolderPath(path, filename);
		}
		public static string ExistFolderPath(string path) {
			return ts.ExistFolderPath(path);
		}
		public static string ExistFileOrFolderPath(string path, out bool isFolder) {
			return ts.ExistFileOrFolderPath(path, out isFolder);
		}
		public static string GetExistAncestor(string path, List<string> entries) {
			return ts.GetExistAncestor(path, entries);
		}
		public static string GetExistAncestor(string path, List<string> entries, out bool lastSlash) {
			return ts.GetExistAncestor(path, entries, out lastSlash);
		}
		public static string GetExistAncestor(string path, out string remain) {
			return ts.GetExistAncestor(path, out remain);
		}
		public static string Append(string x, string y) {
			return ts.Append(x, y);
		}
		public static void Append(ref string x, string y) {
			ts.Append(ref x, y);
		}
		public static void Append(StringBuilder sb, string str) {
			ts.Append(sb, str);
		}
		public static string Car(out string cdr, string path) {
			return ts.Car(out cdr, path);
		}
		public static string Relative(string path, string root) {
			return ts.Relative(path, root);
		}
		public static string Resolve(string path, string root) {
			return ts.Resolve(path, root);
		}
		public static string NormalizedFolderPath(string path) {
			return ts.NormalizedFolderPath(path);
		}
		public static string NormalizedPath(string path) {
			return ts.NormalizedPath(path);
		}
		#endregion
	}
}
