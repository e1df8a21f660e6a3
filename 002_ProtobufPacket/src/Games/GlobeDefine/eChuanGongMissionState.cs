namespace Games.GlobeDefine
{
	/// <summary>
	/// Chuangong mission states.
	/// </summary>
	public enum eChuanGongMissionState
	{
		NotTake = 0,
		IsAccept = 1,
	}
}
