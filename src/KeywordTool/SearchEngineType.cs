namespace KeywordTool {
	/// <summary>
	/// 検索エンジンの種類
	/// </summary>
	public enum SearchEngineType {
		/// <summary>
		/// Google
		/// </summary>
		Google,
		/// <summary>
		/// Yahoo
		/// </summary>
		Yahoo
	}
}
