/*
 * Declares the user32 and kernel32 functions, message and handle constants the UI uses for window,
 * focus, capture, clipboard and layered-window work. A few helpers wrap the raw calls: lParam word
 * extraction, a Rectangle form of GetClientRect, a capture check that compares process ids, show
 * calls that do not activate, and an UpdateLayeredWindow overload that fills in its blend
 * structure and position arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERO
{
	/// <summary>
	/// Win32 API の使用
	/// </summary>
	public
		class WinApi
	{
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_XBUTTONDOWN = 0x020B;

		/// <summary>
		/// SetLastError=true lets callers read the failure code through Marshal.GetLastWin32Error
		/// right after a false result.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern 
			bool	GetClientRect(IntPtr hWnd, ref RECT lpRect);

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern 
			bool	GetComboBoxInfo(IntPtr hwndCombo, ref COMBOBOXINFO pcbi);

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("user32.dll")]
		public static extern
			bool	SetCursorPos(int X, int Y);

		[DllImport("user32.dll")]
		public static extern
			IntPtr	GetFocus();
		
		[DllImport("user32.dll")]
		public static extern
			IntPtr	SetFocus(IntPtr	hWnd);

		[DllImport("user32.dll")]
		public static extern
			IntPtr	GetCapture();

		[DllImport("user32.dll")]
		public static extern
			bool	ReleaseCapture();

		/// 現在のスレッドの作成ウィンドウに関連づけられているアクティブウィンドウのハンドルを取得します。
		[DllImport("user32.dll")]
		public static extern
			IntPtr	GetActiveWindow();

        [DllImport("user32.dll", SetLastError = true)]
        public static extern 
            IntPtr GetParent(IntPtr hWnd);

        /// <summary>
        /// A successful open must be paired with CloseClipboard, since other programs cannot open
        /// the clipboard meanwhile.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern 
            bool OpenClipboard(IntPtr hWndNewOwner);

		[DllImport("user32.dll", SetLastError=true)]
		public static extern 
			bool CloseClipboard();

		[DllImport("user32.dll", SetLastError=true)]
		public static extern 
			IntPtr GetClipboardOwner();

		/// <summary>
		/// Registering the same name again returns the same format id; zero means failure.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true)]
		public static extern 
			uint RegisterClipboardFormat(string lpszFormat);

		/// <summary>
		/// Returns the thread id and gives the owning process id through the out parameter;
		/// CurrentProcessHasCapture compares that id.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern
			uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

		[DllImport("user32.dll")]
		public static extern
			bool AllowSetForegroundWindow(uint dwProcessId);

		[DllImport("user32.dll")]
		public static extern
			IntPtr GetForegroundWindow();

		[DllImport("kernel32.dll")]
		public static extern
			uint GetCurrentProcessId();

        /// <summary>
        /// A zero hwndChildAfter starts the search at the first child; null class or window text
        /// matches any.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern
            IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, 
				string lpszWindow);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern 
            Int32 PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern
            Int32 SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern
            bool SetWindowText(IntPtr hWnd, string lpString);

        /// <summary>
        /// GWL selects which window value is read or written.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern 
            Int32 SetWindowLong(IntPtr hwnd, GWL nIndex, Int32 dwNewLong);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern 
            Int32 GetWindowLong(IntPtr hWnd, GWL nIndex);


		// Win98 以降
        [DllImport("user32.dll", SetLastError = true)] 
        public static extern 
            bool SetLayeredWindowAttributes(IntPtr hwnd, uint crKey, byte bAlpha, LWA dwFlags);

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        public static extern
            bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", ExactSpelling=true, CharSet=CharSet.Unicode)]
		public static extern
			bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, SWP uFlags);
		
		/// <summary>
		/// Returns the previous parent handle, or zero on failure.
		/// </summary>
		[DllImport("user32.dll", ExactSpelling=true, CharSet=CharSet.Unicode)]
		public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		public static extern 
			int GetUpdateRgn(IntPtr hWnd, IntPtr hRgn, bool bErase);

		// Win98/2000 以降
        [DllImport("user32.dll", SetLastError = true)] 
        public static extern bool UpdateLayeredWindow(
	        IntPtr hwnd, IntPtr hdcDst, [In] ref Point pptDst, [In] ref Size psize,
	        IntPtr hdcSrc, [In] ref Point pptSrc, uint crKey, [In] ref BLENDFUNCTION pblend,
	        ULW dwFlags);




		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		public static extern 
			bool DestroyIcon(IntPtr hIcon);


		/// <summary>
		/// Tree-view messages are offsets from TV_FIRST; for example TVM_SETIMAGELIST is 0x1100 + 9
		/// = 0x1109.
		/// </summary>
		public static readonly int TV_FIRST	= 0x1100;
		public static readonly int TVM_SETIMAGELIST = TV_FIRST + 9;
		public static readonly int TVM_SETITEMA = TV_FIRST + 13;
		public static readonly int TVM_SETITEMW = TV_FIRST + 63;
		public static readonly int TVM_GETEDITCONTROL = TV_FIRST + 15;

        /// <summary>
        /// Special values for the hWndInsertAfter argument of SetWindowPos that pick a z-order
        /// position instead of a window.
        /// </summary>
        public static readonly IntPtr HWND_TOPMOST		= new IntPtr(-1);
        public static readonly IntPtr HWND_NOTOPMOST	= new IntPtr(-2);
        public static readonly IntPtr HWND_TOP			= new IntPtr(0);
        public static readonly IntPtr HWND_BOTTOM		= new IntPtr(1); 
		

		/// <summary>
		/// Takes the low 16 bits; for an lParam of 0x00640032 it gives 0x32 = 50.
		/// </summary>
		public static
			int LOWORD(IntPtr l)
		{
			return (int )(l.ToInt64() &  0xffff);
		}
		/// <summary>
		/// Shifts down 16 bits, then masks; 0x00640032 gives 0x64 = 100.
		/// </summary>
		public static
			int HIWORD(IntPtr l)
		{
			return (int )(((l.ToInt64() >> 16) &0xffff));
		}

        /// <summary>
        /// The Int16 cast sign-extends, so a word of 0xFFFF gives -1 rather than 65535; coordinates
        /// left of or above the origin stay negative.
        /// </summary>
        public static 
			int GET_X_LPARAM(IntPtr lp)
        {
            return (Int16)LOWORD(lp);
        }
        public static 
			int GET_Y_LPARAM(IntPtr lp)
        {
            return (Int16)HIWORD(lp);
        }

		/// <summary>
		/// クライアント領域を取得します。
		/// </summary>
		public static 
			bool GetClientRect(IntPtr hWnd, out Rectangle rect)
		{
			// On failure rect is built from the zeroed RECT, so the bool must be checked before
			// using it.
			RECT	r = new RECT();
			bool	ans = GetClientRect(hWnd, ref r);
			// Converts edges to size: left 0, top 0, right 200, bottom 100 becomes a 200 by 100
			// Rectangle at 0,0.
			rect = new Rectangle(
				r.left, r.top, r.right - r.left, r.bottom - r.top);
			return ans;
		}


		/// <summary>
		/// マウスキャプチャーが自分のプロセスのとき true
		/// </summary>
		public static
			bool CurrentProcessHasCapture()
		{
			// Zero means no window of the calling thread holds the mouse capture.
			IntPtr	hwnd = GetCapture();

			if (hwnd == IntPtr.Zero)	return false;

			uint	pid = GetCurrentProcessId();
			uint	wpid;

			GetWindowThreadProcessId(hwnd, out wpid);

			return (pid == wpid);
		}

		/// <summary>
		/// 指定したウィンドウをアクティブ化せずに画面上に表示する。
		/// </summary>
		/// <remarks>
		/// コントロールのフォームが表示されていないと失敗する。
		/// </remarks>
		public static
			bool ShowNA(Control ctrl)
		{
			// Reading Handle creates the window handle if it does not exist yet.
			return ShowWindow(ctrl.Handle, (int)SW.SHOWNA);
		}
		/// <summary>
		/// すでに隠れているコントロールのフォームを表示します。
		/// 最大化フォームの場合は、最大化された状態で表示されます。
		/// </summary>
		public static
			bool ShowRestore(Control ctrl)
		{
			return ShowWindow(ctrl.Handle, (int)SW.RESTORE);
		}

		/// <summary>
		/// bounds.[X,Y] は upos に bounds.[Width,Height] は usize になる
		/// </summary>
		public static 
			bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, Rectangle bounds, IntPtr hdcSrc, byte alpha)
		{
			// SRC_OVER with AC.SRC_ALPHA blends using the source bitmap's per-pixel alpha, scaled
			// by alpha; 255 keeps the per-pixel values, 128 halves them.
			BLENDFUNCTION	blend = new BLENDFUNCTION();

			blend.BlendOp = AC.SRC_OVER;
			blend.BlendFlags = 0;
			blend.SourceConstantAlpha = alpha;
			blend.AlphaFormat = AC.SRC_ALPHA;

			Point	pptDst = bounds.Location;
			Size	psize = bounds.Size;
			// Copies from the top-left corner of hdcSrc; bounds supplies only the target position
			// and size.
			Point	pptSrc = Point.Empty;

			return UpdateLayeredWindow(hwnd, hdcDst, ref pptDst, ref psize, 
				hdcSrc, ref pptSrc, 
				0, ref blend, ULW.ALPHA);
		}

	}
}
