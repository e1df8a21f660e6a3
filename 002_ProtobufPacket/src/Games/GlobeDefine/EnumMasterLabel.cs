namespace Games.GlobeDefine
{
	/// <summary>
	/// Master board labels.
	/// </summary>
	public enum EnumMasterLabel
	{
		ML_MASTER = 0,
		ML_SCORE = 1,
		ML_CULTURE = 2,
		ML_PROFUCTION = 3,
	}
}
