namespace Games.GlobeDefine
{
	/// <summary>
	/// Sides of a chuangong mission.
	/// </summary>
	public enum eChuanGongMissionPlayerType
	{
		Low = 0,
		High = 1,
	}
}
