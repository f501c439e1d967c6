namespace KeywordTool {
	/// <summary>
	/// 生成手段
	/// </summary>
	public enum GenerateType {
		/// <summary>
		/// 全検索
		/// </summary>
		All,
		/// <summary>
		/// 先頭一致
		/// </summary>
		First,
		/// <summary>
		/// 含む検索
		/// </summary>
		Contain
	}
}
