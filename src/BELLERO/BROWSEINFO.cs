using System;
using System.Runtime.InteropServices;

namespace BELLERO {
	/// <summary>
	/// フォルダ選択ダイアログの情報
	/// </summary>
	public struct BROWSEINFO {
		/// <summary>
		/// ダイアログを親ウィンドウへのハンドル。
		/// ダイアログボックスを表示しない場合は空でもよい
		/// </summary>
		public IntPtr hwndOwner;
		/// <summary>
		/// ダイアログボックスのルートにする、PIDL形式でのアイテムを指定する
		/// 空の場合はデスクトップフォルダになる
		/// </summary>
		public IntPtr pidlRoot;
		/// <summary>
		/// フォルダ名を格納するバッファへのポインタ
		/// ダイアログボックスにフォルダ名が表示されます。
		/// 表示可能な形式にしたものを入れる場合は pszDisplayName に入れる
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)] public string pszDisplayName;
		/// <summary>
		/// ツリービューの上部に表示する文字列を指定する
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)] public string lpszTitle;
		/// <summary>
		/// ダイアログの動作に関するオプションビットフラグを指定する
		/// </summary>
		public uint ulFlags;
		/// <summary>
		/// ダイアログボックスからのメッセージを受信する関数へのポインタを指定する
		/// </summary>
		[MarshalAs(UnmanagedType.FunctionPtr)] public BrowseCallbackProc lpfn;
		/// <summary>
		/// コールバック関数に渡される値
		/// </summary>
		public int lParam;
		/// <summary>
		/// コールバック関数から報告されるパス名に割り当てられているイメージリスト内のイメージのインデックスを受信するポインタ
		/// </summary>
		public int iImage;
	}
	
	/// <summary>
	/// フォルダ選択ダイアログで使うコールバック
	/// </summary>
	public delegate int BrowseCallbackProc(IntPtr hwnd, uint uMsg, int lParam, int lpData);
}
