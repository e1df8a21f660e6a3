namespace Games.GlobeDefine
{
	/// <summary>
	/// Professions whose character models need their own camera framing in the shop previews.
	/// </summary>
	public enum Profession
	{
		QSM = 0,
		Ranger = 1,
	}
}
