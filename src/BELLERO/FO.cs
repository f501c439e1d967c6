namespace BELLERO {
	/// <summary>
	/// ファイル操作
	/// https://msdn.microsoft.com/ja-jp/library/ie/cc145125(v=vs.85).aspx
	/// </summary>
	public enum FO : uint {
		/// <summary>
		/// 移動
		/// </summary>
		MOVE = 1,
		/// <summary>
		/// コピー
		/// </summary>
		COPY = 2,
		/// <summary>
		/// 削除
		/// </summary>
		DELETE = 3,
		/// <summary>
		/// 名前の変更
		/// </summary>
		RENAME = 4,
	}
}
