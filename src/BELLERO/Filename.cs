/*
 * Holds a file name split at its last dot into a base name and an extension that keeps the dot, so
 * "a.tar.gz" becomes "a.tar" and ".gz". Instances are built empty, from a string through
 * SetString, or from a full path via FromPath, which lets PathUtil.FolderPath cut off the folder
 * part. Ordering uses the Windows natural string compare on the name first and the extension
 * second. Equality and hashing compare the joined text exactly.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLERO
{
    public class Filename
        : IComparable
    {
        private string _name;
        private string _ext;

        /// <summary>
        /// Windows shell compare that orders runs of digits by numeric value, so "file2" sorts
        /// before "file10".
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int StrCmpLogicalW(string x, string y);

        public Filename()
        {
            this._name = "";
            this._ext = "";
        }

        public Filename(string value)
        {
            this.SetString(value);
        }

        /// <summary>
        /// The folder part returned by FolderPath is discarded; only the last segment becomes the
        /// Filename.
        /// </summary>
        public static Filename FromPath(string path)
        {
            Filename ret;
            PathUtil.FolderPath(path, out ret);
            return ret;
        }

        /// <summary>
        /// A value with no dot gets an empty extension. A leading dot counts as the split point, so
        /// ".config" gives an empty name and the extension ".config".
        /// </summary>
        public void SetString(string value)
        {
            int pos = value.LastIndexOf('.');
            if (pos >= 0)
            {
                this._name = value.Substring(0, pos);
                this._ext = value.Substring(pos);
            }
            else
            {
                this._name = value;
                this._ext = string.Empty;
            }
        }

        public int CompareTo(Filename other)
 	    {
            int match = Filename.StrCmpLogicalW(this._name, other._name);
            if (match == 0)
            {
                match = Filename.StrCmpLogicalW(this._ext, other._ext);
            }
            return match;
 	    }

        /// <summary>
        /// Any object that is not a Filename, including null, compares as equal (0).
        /// </summary>
        public virtual int CompareTo(object obj)
	    {
            Filename fn = obj as Filename;
            if (fn != null)
            {
                return this.CompareTo(fn);
            }
            else
            {
                return 0;
            }
	    }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public string Ext
        {
            get { return this._ext; }
        }

        public string NoDotExt
        {
            get
            {
                if (string.IsNullOrEmpty(this._ext))
                { return this._ext; }
                if (this._ext[0] == '.')
                { return this._ext.Substring(1); }
                return this._ext;
            }
        }

        /// <summary>
        /// Only Name is checked, not the extension. The message is the resource format filled with
        /// the name.
        /// </summary>
        public void CheckName()
        {
            char[] invalidFnChars = {
                '\\', '/', ':', '*', '?', '"', '<', '>', '|',
            };

            if (this.Name.IndexOfAny(invalidFnChars) >= 0)
            {
                var mes = string.Format(
                    BELLERO.Properties.Resources.StringErrInvalidCharFname, this._name);
                throw new ArgumentException(mes);
            }
        }

        public override string ToString()
        {
            return this._name + this._ext;
        }

        public bool Equals(Filename other)
        {
            return this._name == other._name &&
                this._ext == other._ext;
        }

        public override bool Equals(Object obj)
        {
            Filename fn = obj as Filename;
            if (fn == null) { return false; }
            return this.Equals(fn);
        }

        /// <summary>
        /// Hashes the joined text, which stays consistent with Equals because equal parts always
        /// give equal joined strings.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
}
