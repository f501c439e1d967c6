namespace BELLERO {
	/// <summary>
	/// Where PeriodManager keeps the encoded trial start (M0, M1) and last run (M2, M3).
	/// </summary>
	public interface IPeriodSetting {
		string M0 { get; set; }
		string M1 { get; set; }
		string M2 { get; set; }
		string M3 { get; set; }
	}
}
