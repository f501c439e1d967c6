using System.Runtime.InteropServices;

namespace BELLERO {
	/// <summary>
	/// 透明度や透過合成処理などのブレンド情報
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct BLENDFUNCTION {
		/// <summary>
		/// ソースの合成処理
		/// </summary>
		public AC BlendOp;
		/// <summary>
		/// ブレンド処理 常に 0
		/// </summary>
		public byte BlendFlags;
		/// <summary>
		/// 透明度
		/// </summary>
		public byte SourceConstantAlpha;
		/// <summary>
		/// Bitmap のアルファチャンネル
		/// </summary>
		public AC AlphaFormat;
	}
}
