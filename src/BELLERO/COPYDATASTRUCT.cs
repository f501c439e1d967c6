using System;

namespace BELLERO {
	/// <summary>
	/// SendMessage で相手に文字列を送る
	/// </summary>
	public struct COPYDATASTRUCT {
		/// <summary>
		/// cbData is the byte length of the block that lpData points to.
		/// </summary>
		public IntPtr dwData;
		public uint cbData;
		public IntPtr lpData;
	}
}
