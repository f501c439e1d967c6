/*
 * Declares shell32, shlwapi and ole32 entry points for P/Invoke and adds small helpers around
 * them. The helpers allocate and read STRRET buffers, take the code part of an HRESULT, and fill
 * in the size argument of SHGetFileInfo. They also extract a file's associated icon as a managed
 * Icon that owns its own handle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

namespace BELLERO {
	/// <summary>
	/// Two 32-bit ints in sequential layout, x then y.
	/// </summary>
	public struct POINTL {
		public int x;
		public int y;

		public POINTL(int x, int y) {
			this.x = x;
			this.y = y;
		}
	}

	// シェルのAPI。全部Unicode版を使用しています。PInvokeResorcesをほとんど丸写ししているので、S_FALSEとかが多いです。
	public class ShellApi {
		public const int MAX_PATH = 260;
		/// <summary>
		/// uType plus the union's largest member, a MAX_PATH byte array. The union holds a pointer, so
		/// in a 64-bit process it starts at 8 and the struct rounds up to 272; 32-bit needs only 264.
		/// </summary>
		public const int STRRET_SIZE = 272;	// struct STRRET

		// STRRETは、共用体を含んでいるため、Marshal.SizeOfで悲劇が起こる。面倒だが、アロケート用の関数を用意しておく。
		public static IntPtr AllocStrRet(STRRET_TYPE type) {
			// The type goes into the first four bytes, where uType sits; the caller owns the block
			// and frees it with Marshal.FreeCoTaskMem.
			IntPtr ret = Marshal.AllocCoTaskMem(STRRET_SIZE);
			Marshal.WriteInt32(ret, (int)type);
			return ret;
		}

		// STRRETをstringに変換。オフセットの都合上、cOffと一緒に使わなければダメ。
		public static string StrRetToString(IntPtr pstr, IntPtr pidl) {
			// The STRRET_SIZE-character capacity is what is passed as cchBuf.
			StringBuilder sb = new StringBuilder(STRRET_SIZE);
			// A nonzero HRESULT is passed to Marshal.ThrowExceptionForHR, which throws only for
			// negative values, so a positive success code still returns the buffer contents.
			int hr = StrRetToBuf(pstr, pidl, sb, (uint)sb.Capacity);
			if (hr != 0) {
				Marshal.ThrowExceptionForHR(hr);
			}
			return sb.ToString();
		}

		// HRESULTのエラーコードのみ取り出す。
		public static short GetHResultCode(int hr) {
			// Keeps the low 16 bits and reinterprets them as signed: 0x80041234 becomes 0x1234,
			// while a low half of 0xFFFF comes back as -1.
			hr &= 0xFFFF;
			return unchecked((short)hr);
		}

		public static IntPtr SHGetFileInfo(IntPtr pidl, FILE_ATTRIBUTE attr, ref SHFILEINFO info, SHGFI flags) {
			// Fills cbSizeFileInfo from the marshalled size of SHFILEINFO, so callers pass only
			// the struct.
			return SHGetFileInfo(pidl, attr, ref info, (uint)Marshal.SizeOf(info), flags);
		}

		public static IntPtr SHGetFileInfo(string path, FILE_ATTRIBUTE attr, ref SHFILEINFO info, SHGFI flags) {
			return SHGetFileInfo(path, attr, ref info, (uint)Marshal.SizeOf(info), flags);
		}

		public static Icon ExtractAssociatedIcon(string path) {
			IntPtr hInst = ApiUtil.GetInstanceHandle();

			ushort resIconId;
			// The shell may write the executable's path back into the buffer, so it holds MAX_PATH.
			IntPtr hIcon = ExtractAssociatedIcon(hInst, new StringBuilder(path, MAX_PATH), out resIconId);
			try {
				// Icon.Cloneして Icon のハンドルを増やし
				// ExtractAssociatedIconで増やされたIconのハンドルを除去する。
				// Icon.FromHandle で作ったIconのハンドルは増やすと
				// 破棄が必要になり(??)複雑になるので新しく作る。

				Icon icon = Icon.FromHandle(hIcon);
				Icon res = (Icon)icon.Clone();
				WinApi.DestroyIcon(hIcon);
				// Zeroed so the finally block does not destroy the handle a second time; if
				// FromHandle or Clone throws, hIcon is still set and the finally block frees it.
				hIcon = IntPtr.Zero;
				return res;

			} finally {
				if (hIcon != IntPtr.Zero) {
					WinApi.DestroyIcon(hIcon);
				}
			}
		}

		// シェルのDLL関数群

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern int SHGetFolderLocation(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwReserved, out IntPtr ppidl);

		/// <summary>
		/// No buffer length is passed, so pszPath needs room for MAX_PATH characters.
		/// </summary>
		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern bool SHGetPathFromIDList(IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder pszPath);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder pszPath);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern int SHParseDisplayName([MarshalAs(UnmanagedType.LPWStr)]string pszName, IntPtr pbc, out IntPtr ppidl, SFGAO sfgaoIn, out SFGAO psfgaoOut);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern int SHGetDesktopFolder([MarshalAs(UnmanagedType.Interface)] out IShellFolder ppv);

		/// <summary>
		/// LPStruct marshals riid as a pointer to the Guid.
		/// </summary>
		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern int SHBindToParent(IntPtr pidl, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.Interface)] out IShellFolder ppv, out IntPtr ppidlLast);

		/// <summary>
		/// The marshaller turns the returned BSTR into a managed string and frees the native copy.
		/// </summary>
		[DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
		public static extern int StrRetToBSTR(IntPtr pstr, IntPtr pidl, [MarshalAs(UnmanagedType.BStr)] out string pbstr);

		[DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
		public static extern int StrRetToBuf(IntPtr pstr, IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszBuf, uint cchBuf);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr SHBrowseForFolder(ref BROWSEINFO lbpi);

		[DllImport("shell32.dll")]
		public static extern IntPtr SHGetFileInfo(IntPtr pidl, FILE_ATTRIBUTE dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, SHGFI uFlags);

		/// <summary>
		/// CharSet.Ansi makes the runtime look for the A-suffixed export and marshal path as ANSI
		/// text.
		/// </summary>
		[DllImport("shell32.dll", CharSet = CharSet.Ansi)]
		public static extern IntPtr SHGetFileInfo(string path, FILE_ATTRIBUTE dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, SHGFI uFlags);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern int SHGetRealIDL(IShellFolder psf, IntPtr pidlSimple, out IntPtr ppidlReal);

		// PATH => PathとFileを作り直す方法は間違っている。
		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr SHSimpleIDListFromPath(string pszPath);

		[DllImport("ole32.dll")]
		public static extern int CreateBindCtx(uint reserved, out System.Runtime.InteropServices.ComTypes.IBindCtx ppbc);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern int SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, SW nShowCmd);

		/// <summary>
		/// lpIconPath is in/out, which is why a StringBuilder is passed. The returned HICON must be
		/// destroyed by the caller, as the ExtractAssociatedIcon wrapper above does.
		/// </summary>
		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr ExtractAssociatedIcon(IntPtr hInst, StringBuilder lpIconPath, out ushort lpiIcon);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern void SHChangeNotify(SHCNE wEventId, SHCNF uFlags, IntPtr dwItem1, IntPtr dwItem2);
	}
}
