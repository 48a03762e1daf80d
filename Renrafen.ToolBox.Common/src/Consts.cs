namespace PDDZhuli.Common
{
	/// <summary>
	/// 拼多多助理的配置名（用户配置的节、键）
	/// </summary>
	public static class Consts
	{
		public const string SpecailDbName = "PDDZhuli";
		public const string ConfigKeyName = "Config";
		public const string FirstRunProdCrackFunctionName = "FirstRunProdCrack";
		public const string RestPddProdSortFlagName = "RestPddProdSort";
	}
}
