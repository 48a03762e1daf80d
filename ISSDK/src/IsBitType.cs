namespace ISSDK {
	/// <summary>
	/// 支持32和16位加密
	/// </summary>
	public enum IsBitType {
		/// <summary>
		/// Each value equals its bit width, so (int)Bit16 is 16.
		/// </summary>
		Bit32 = 32,
		Bit16 = 16
	}
}
