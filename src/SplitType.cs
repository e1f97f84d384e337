namespace WavCutter {
	/// <summary>
	/// トラックの分割方法
	/// </summary>
	public enum SplitType {
		/// <summary>分割しない（等分割ダイアログのキャンセル）</summary>
		None,
		/// <summary>無音で分割</summary>
		Silence,
		/// <summary>Factor 個に等分割</summary>
		EqualDivision
	}
}
