namespace BELLERO {
	/// <summary>
	/// アルファチャンネルの計算
	/// </summary>
	public enum AC : byte {
		/// <summary>
		/// SRC_ALPHA belongs in AlphaFormat when the bitmap has per-pixel alpha. SRC_OVER goes in
		/// BlendOp.
		/// </summary>
		SRC_OVER = 0,
		SRC_ALPHA = 1
	}
}
