/*
 * Path string helpers parameterized by a separator character and a case rule. PathTraits does the
 * splitting, joining, trailing-separator handling and root tests on plain strings; only the Exist
 * and GetExistAncestor methods touch the file system. UriUtil exposes the same operations
 * statically over one shared PathTraitsUri instance, and adds helpers that turn path-like strings
 * into Uri objects while keeping a '#' fragment. Walks up the tree start by cutting a trailing
 * separator, and results pass through NormalizedPath so that a bare drive such as "C:" regains its
 * separator.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

namespace BELLERO
{
    public class PathTraits
    {
        /// <summary>
        /// These defaults are overwritten by the constructor, so every instance takes both values
        /// from its caller.
        /// </summary>
        protected char slash = '\\';
        protected bool ignoreCase = true;

        public PathTraits(char slash, bool ignoreCase)
        {
            this.slash = slash;
            this.ignoreCase = ignoreCase;
        }

        /// <summary>
        /// Culture-sensitive comparison used by StartsWith and EndsWith. Equals applies the same
        /// case rule through string.Compare.
        /// </summary>
        public StringComparison SC
        {
            get { return this.ignoreCase ?
                StringComparison.CurrentCultureIgnoreCase :
                StringComparison.CurrentCulture; }
        }

        public bool StartsWith(string longer, string shorter)
        {
            return longer.StartsWith(shorter, this.SC);
        }

        public bool EndsWith(string longer, string shorter)
        {
            return longer.EndsWith(shorter, this.SC);
        }

        public bool Equals(string x, string y)
        {
            return string.Compare(x, y, this.ignoreCase) == 0;
        }

        /// <summary>
        /// Paths are equal when they match outright or differ only by one trailing separator. With
        /// '\' as slash, "C:\foo" and "C:\foo\" have lengths 6 and 7; the longer one has the slash
        /// at index 6 and starts with the shorter one, so the result is true. With two extra
        /// separators the lengths differ by 2, so the result is false.
        /// </summary>
        public bool EqualPath(string x, string y)
        {
            int xLen = x.Length;
            int yLen = y.Length;
            if (xLen == yLen)
            {
                return this.Equals(x, y);
            }
            else
            {
                string shorter, longer;
                int longLen, shortLen;
                if (yLen > xLen)
                {
                    longer = y;
                    longLen = yLen;
                    shorter = x;
                    shortLen = xLen;
                }
                else
                {
                    longer = x;
                    longLen = xLen;
                    shorter = y;
                    shortLen = yLen;
                }

                return longLen == shortLen + 1 &&
                    longer[shortLen] == this.slash &&
                    this.StartsWith(longer, shorter);
            }
        }

        /// <summary>
        /// Anything of two characters or fewer is a root, e.g. "C:". For a path starting with two
        /// separators, the search begins after them, so "\\server" and "\\server\" are roots but
        /// "\\server\share" is not. Otherwise "C:\" is a root because its only separator is last,
        /// and a string with no separator also counts as a root.
        /// </summary>
        public bool IsRoot(string path)
        {
            int length = path.Length;
            if (length <= 2) { return true; }

            int index;
            if (path[0] == slash && path[1] == slash)
            {
                index = path.IndexOf(slash, 2);
                return index == length - 1 || index < 0;
            }
            else
            {
                index = path.IndexOf(slash);
                return index == length - 1 || index < 0;
            }
        }

        /// <summary>
        /// Checks only the shape of any character, then ':', then the separator; the first
        /// character is not tested.
        /// </summary>
        public bool IsDriveRoot(string path)
        {
            if (path.Length != 3) { return false; }
            return path[1] == ':' && path[2] == slash;
        }

        /// <summary>
        /// Requires two leading separators, a server name of at least two characters (serverEnd
        /// must exceed 3), and at most one more segment that may end with the separator. "\\ab\c"
        /// and "\\ab\c\" pass, "\\ab\c\d" fails, and "\\server" fails because no separator follows
        /// the server.
        /// </summary>
        public bool IsNetworkRoot(string path)
        {
            int length = path.Length;
            if (length < 5) { return false; }
            if (path[0] != slash || path[1] != slash)
            {
                return false;
            }
            int serverEnd = path.IndexOf(slash, 2);
            if (serverEnd <= 3)
            {
                return false;
            }
            int shareEnd = path.IndexOf(slash, serverEnd + 1);
            if (shareEnd >= 0 && shareEnd != length - 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True for any non-empty string whose last character is ':'.
        /// </summary>
        public bool IsDriveRootNoSlash(string path)
        {
            if (path == null) { return false; }
            int length = path.Length;
            if (length == 0) { return false; }
            return path[length - 1] == ':';
        }

        /// <summary>
        /// A path counts as its own ancestor. The parent's trailing separator is cut first, and the
        /// character after the matched prefix must be a separator. So "C:\foo" is an ancestor of
        /// "C:\foo\bar" but not of "C:\foobar".
        /// </summary>
        public bool IsAncestor(string parent, string child)
        {
            if (string.IsNullOrEmpty(parent)) { return false; }
            if (string.IsNullOrEmpty(child)) { return false; }
            PathUtil.CutLastSlash(ref parent);
            if (!this.StartsWith(child, parent)) { return false; }
            if (child.Length == parent.Length) { return true; }
            return child[parent.Length] == slash;
        }

        public bool IsLastSlash(string path)
        {
            if (path == null) { return false; }
            int length = path.Length;
            return length > 0 && path[length - 1] == slash;
        }

        /// <summary>
        /// Removes at most one trailing separator and returns whether it did; null stays null and
        /// returns false.
        /// </summary>
        public bool CutLastSlash(ref string path)
        {
            return this.CutLastSlash(out path, path);
        }

        public string CutLastSlash(string path)
        {
            string ret;
            this.CutLastSlash(out ret, path);
            return ret;
        }

        public bool CutLastSlash(out string dst, string src)
        {
            if (src == null)
            {
                dst = null;
                return false;
            }

            int length = src.Length;
            if (length > 0 && src[length - 1] == slash)
            {
                dst = src.Substring(0, length - 1);
                return true;
            }
            else
            {
                dst = src;
                return false;
            }
        }

        public void AddLastSlash(ref string path)
        {
            path = this.AddLastSlash(path);
        }

        /// <summary>
        /// Null becomes a lone separator, and an existing trailing separator is not doubled.
        /// </summary>
        public string AddLastSlash(string path)
        {
            if (path == null) { return slash.ToString(); }
            int length = path.Length;
            if (length > 0 && path[length - 1] == slash)
            { return path; }

            return path + slash;
        }

        /// <summary>
        /// An empty builder also receives a separator.
        /// </summary>
        public void AddLastSlash(StringBuilder sb)
        {
            int length = sb.Length;
            if (length == 0)
            {
                sb.Append(this.slash);
            }
            else if (sb[length - 1] != this.slash)
            {
                sb.Append(this.slash);
            }
        }

        public string Filename(string path)
        {
            if (path == null) { return null; }
            int pos = path.LastIndexOf(slash);
            if (pos >= 0)
            {
                return path.Substring(pos + 1);
            }
            else
            {
                return path;
            }
        }

        public string FolderPath(string path)
        {
            string filename;
            return this.FolderPath(path, out filename);
        }

        /// <summary>
        /// Splits at the last separator: "C:\a\b.txt" gives folder "C:\a" and file "b.txt". Without
        /// a separator, the whole string is the file name and the folder is empty. Null returns
        /// null for both.
        /// </summary>
        public string FolderPath(string path, out string filename)
        {
            if (path == null)
            {
                filename = null;
                return path;
            }
            int pos = path.LastIndexOf(slash);
            if (pos >= 0)
            {
                filename = path.Substring(pos + 1);
                return path.Substring(0, pos);
            }
            else
            {
                filename = path;
                return "";
            }
        }

        public string FolderPath(string path, out Filename filename)
        {
            filename = new Filename();
            return this.FolderPath(path, filename);
        }

        /// <summary>
        /// Same split as the string overload, but fills the given Filename through SetString
        /// instead of returning the name.
        /// </summary>
        public string FolderPath(string path, Filename filename)
        {
            int pos = path.LastIndexOf(slash);
            if (pos >= 0)
            {
                filename.SetString(path.Substring(pos + 1));
                return path.Substring(0, pos);
            }
            else
            {
                filename.SetString(path);
                return "";
            }
        }

        /// <summary>
        /// Walks up one segment at a time until an existing directory is found or nothing is left.
        /// "C:\x\y\" is tried as "C:\x\y", then "C:\x", then "C:", and a found "C:" comes back as
        /// "C:\" via NormalizedPath. An empty string is returned when no prefix exists.
        /// </summary>
        public string ExistFolderPath(string path)
        {
            path = this.CutLastSlash(path);
            while (!string.IsNullOrEmpty(path))
            {
                if (System.IO.Directory.Exists(path))
                { break; }
                path = this.FolderPath(path);
            }
            return this.NormalizedPath(path);
        }

        /// <summary>
        /// Like ExistFolderPath, but also stops at an existing file. isFolder tells which kind
        /// ended the walk and is false when nothing was found.
        /// </summary>
        public string ExistFileOrFolderPath(string path, out bool isFolder)
        {
            isFolder = false;
            path = this.CutLastSlash(path);
            while (!string.IsNullOrEmpty(path))
            {
                isFolder = System.IO.Directory.Exists(path);
                if (isFolder)
                { break; }

                if (System.IO.File.Exists(path))
                { isFolder = false; break; }
                path = this.FolderPath(path);
            }
            return this.NormalizedPath(path);
        }

        public string GetExistAncestor(string path, List<string> entries)
        {
            bool b; return this.GetExistAncestor(path, entries, out b);
        }

        /// <summary>
        /// entries receives the removed segments in path order, each inserted at the front as the
        /// walk goes up; the list is not cleared first. For "C:\a\b\c" with only "C:\a" existing,
        /// entries gets "b" and "c" and "C:\a" is returned. If the path exists at once, the
        /// original string is returned with its trailing separator intact. If nothing exists, the
        /// walk ends at an empty string and that is returned. lastSlash reports whether a trailing
        /// separator was cut.
        /// </summary>
        public string GetExistAncestor(string path, List<string> entries, out bool lastSlash)
        {
            string dir = path;
            lastSlash = this.CutLastSlash(ref dir);
            int nAncestors = 0;
            while (true)
            {
                if (string.IsNullOrEmpty(dir) ||
                    System.IO.File.Exists(dir) ||
                    System.IO.Directory.Exists(dir))
                {
                    break;
                }

                string filename;
                dir = this.FolderPath(dir, out filename);
                entries.Insert(0, filename);
                ++nAncestors;
            }
            return nAncestors == 0 ? path : dir;
        }

        /// <summary>
        /// When the path exists as given, it is returned unchanged with an empty remain. Otherwise
        /// remain is the missing segments joined with the separator by StrUtil.Cat, which also
        /// receives lastSlash; for the example above this gives "b\c".
        /// </summary>
        public string GetExistAncestor(string path, out string remain)
        {
            bool lastSlash; List<string> entries = new List<string>();
            string existDir = this.GetExistAncestor(path, entries, out lastSlash);
            if (entries.Count <= 0)
            {
                remain = "";
                return path;
            }
            remain = StrUtil.Cat(entries, this.slash.ToString(), lastSlash);
            return existDir;
        }

        public void Append(ref string x, string y)
        {
            x = this.Append(x, y);
        }

        /// <summary>
        /// A null or empty x yields y, and a null y yields x. A separator is inserted only when x
        /// does not already end with one, so "C:\a" or "C:\a\" joined with "b" both give "C:\a\b".
        /// </summary>
        public string Append(string x, string y)
        {
            if (y == null) { return x; }
            if (x == null) { return y; }
            int lastIndex = x.Length;
            if (lastIndex == 0) { return y; }
            if (x[lastIndex - 1] != slash)
            {
                return x + slash + y;
            }
            else
            {
                return x + y;
            }
        }

        /// <summary>
        /// An empty builder takes str without a leading separator.
        /// </summary>
        public void Append(StringBuilder sb, string str)
        {
            int lastIndex = sb.Length;
            if (lastIndex == 0) { sb.Append(str); }
            else
            {
                if (sb[lastIndex - 1] != slash)
                {
                    sb.Append(slash);
                }
                sb.Append(str);
            }
        }

        /// <summary>
        /// Splits at the first separator: "a\b\c" returns "a" with cdr "b\c". Without a separator,
        /// cdr is empty and the whole path is returned.
        /// </summary>
        public string Car(out string cdr, string path)
        {
            int slashPos = path.IndexOf(slash);
            if (slashPos < 0)
            {
                cdr = string.Empty;
                return path;
            }
            cdr = path.Substring(slashPos + 1);
            return path.Substring(0, slashPos);
        }

        /// <summary>
        /// Strips root plus one separator from the front of path, e.g. "C:\r\a" under "C:\r" gives
        /// "a". A path outside root comes back unchanged, as does root itself written without its
        /// trailing separator, and any null or empty argument.
        /// </summary>
        public string Relative(string path, string root)
        {
            if (string.IsNullOrEmpty(path))
                return path;
            if (string.IsNullOrEmpty(root))
                return path;
            string rootSlash = this.AddLastSlash(root);
            if (path.Length < rootSlash.Length)
                return path;
            if (!this.StartsWith(path, rootSlash))
                return path;
            return path.Substring(rootSlash.Length);
        }

        /// <summary>
        /// Whether a path is rooted is decided by System.IO.Path.IsPathRooted, whatever this
        /// instance's separator is. Relative paths are joined to root with Append.
        /// </summary>
        public string Resolve(string path, string root)
        {
            if (path == null) { return null; }
            if (System.IO.Path.IsPathRooted(path))
            {
                return path;
            }
            else
            {
                return this.Append(root, path);
            }
        }

        /// <summary>
        /// Returns the parent folder with a bare drive restored: "C:\a.txt" gives "C:" from
        /// FolderPath and then "C:\".
        /// </summary>
        public string NormalizedFolderPath(string path)
        {
            string ret = this.FolderPath(path);
            if (this.IsDriveRootNoSlash(ret))
            {
                ret += this.slash;
            }
            return ret;
        }

        public string NormalizedPath(string path)
        {
            if (this.IsDriveRootNoSlash(path))
            {
                path += this.slash;
            }
            return path;
        }
    }

    /// <summary>
    /// Static facade. Apart from the first three methods, each member forwards to the shared
    /// PathTraitsUri instance ts.
    /// </summary>
    public class UriUtil
    {
        /// <summary>
        /// Splits at the last '#', with id keeping the '#': "a.html#top" returns "a.html" and id
        /// "#top". Without a '#', id is empty.
        /// </summary>
        public static string RemoveId(string src, out string id)
        {
            int pos = src.LastIndexOf('#');
            if (pos < 0)
            {
                id = "";
                return src;
            }
            id = src.Substring(pos);
            return src.Substring(0, pos);
        }

        public static Uri UriFromPathEx(string path)
        {
            try
            {
                return new Uri(path);
            }
            catch (UriFormatException)
            {
                if (!string.IsNullOrEmpty(path) && !path.Contains("://"))
                {
                    return new Uri("http://" + path);
                }
                else
                {
                    throw;
                }
            }
        }

        public static Uri UriFromPathWithFragment(string path)
        {
            // Uri には '#' 以降を破棄する性質があるので対応する
            int pos = path.LastIndexOf('#');
            if (pos < 0)
            {
                return UriUtil.UriFromPathEx(path);
            }
            else
            {
                // If the whole string names an existing file or folder, the '#' belongs to the
                // name and is not treated as a fragment.
                if (File.Exists(path) || Directory.Exists(path))
                {
                    return UriUtil.UriFromPathEx(path);
                }
                else
                {
                    Uri tmpUri = new Uri(path.Substring(0, pos));
                    return new Uri(tmpUri.AbsoluteUri + path.Substring(pos));
                }
            }
        }

        /// <summary>
        /// Shared by every UriUtil member and handed out through Traits, which is how PathUtil
        /// returns the URI-style traits.
        /// </summary>
        private static PathTraitsUri ts = new PathTraitsUri();

        public static PathTraitsUri Traits
        {
            get { return ts; }
        }

        public static bool StartsWith(string longer, string shorter)
        {
            return ts.StartsWith(longer, shorter);
        }

        public static bool EndsWith(string longer, string shorter)
        {
            return ts.EndsWith(longer, shorter);
        }

        public static bool Equals(string x, string y)
        {
            return ts.Equals(x, y);
        }

        public static bool EqualPath(string x, string y)
        {
            return ts.EqualPath(x, y);
        }

        public static bool IsRoot(string path)
        {
            return ts.IsRoot(path);
        }

        public static bool IsDriveRoot(string path)
        {
            return ts.IsDriveRoot(path);
        }

        public static bool IsNetworkRoot(string path)
        {
            return ts.IsNetworkRoot(path);
        }

        public static bool IsDriveRootNoSlash(string path)
        {
            return ts.IsDriveRootNoSlash(path);
        }

        public static bool IsAncestor(string parent, string child)
        {
            return ts.IsAncestor(parent, child);
        }

        public static bool IsLastSlash(string path)
        {
            return ts.IsLastSlash(path);
        }

        public static bool CutLastSlash(ref string path)
        {
            return ts.CutLastSlash(ref path);
        }

        public static string CutLastSlash(string path)
        {
            return ts.CutLastSlash(path);
        }

        public static bool CutLastSlash(out string dst, string src)
        {
            return ts.CutLastSlash(out dst, src);
        }

        public static string AddLastSlash(string path)
        {
            return ts.AddLastSlash(path);
        }

        public static void AddLastSlash(ref string path)
        {
            ts.AddLastSlash(ref path);
        }

        public static void AddLastSlash(StringBuilder sb)
        {
            ts.AddLastSlash(sb);
        }

        public static string Filename(string path)
        {
            return ts.Filename(path);
        }

        public static string FolderPath(string path)
        {
            return ts.FolderPath(path);
        }

        public static string FolderPath(string path, out string filename)
        {
            return ts.FolderPath(path, out filename);
        }

        public static string FolderPath(string path, out Filename filename)
        {
            return ts.FolderPath(path, out filename);
        }

        public static string FolderPath(string path, Filename filename)
        {
            return ts.FolderPath(path, filename);
        }

        public static string ExistFolderPath(string path)
        {
            return ts.ExistFolderPath(path);
        }

        public static string ExistFileOrFolderPath(string path, out bool isFolder)
        {
            return ts.ExistFileOrFolderPath(path, out isFolder);
        }

        public static string GetExistAncestor(string path, List<string> entries)
        {
            return ts.GetExistAncestor(path, entries);
        }

        public static string GetExistAncestor(
            string path, List<string> entries, out bool lastSlash)
        {
            return ts.GetExistAncestor(path, entries, out lastSlash);
        }

        public static string GetExistAncestor(string path, out string remain)
        {
            return ts.GetExistAncestor(path, out remain);
        }

        public static string Append(string x, string y)
        {
            return ts.Append(x, y);
        }

        public static void Append(ref string x, string y)
        {
            ts.Append(ref x, y);
        }

        public static void Append(StringBuilder sb, string str)
        {
            ts.Append(sb, str);
        }

        public static string Car(out string cdr, string path)
        {
            return ts.Car(out cdr, path);
        }

        public static string Relative(string path, string root)
        {
            return ts.Relative(path, root);
        }

        public static string Resolve(string path, string root)
        {
            return ts.Resolve(path, root);
        }

        public static string NormalizedFolderPath(string path)
        {
            return ts.NormalizedFolderPath(path);
        }

        public static string NormalizedPath(string path)
        {
            return ts.NormalizedPath(path);
        }
    }
}
