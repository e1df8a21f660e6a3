namespace Games.GlobeDefine
{
	/// <summary>
	/// Scene effects of an equipment operation.
	/// </summary>
	public enum SCENE_EFFECT
	{
		EQUIP_SUC = 0,
		EQUIP_FAIL = 1,
	}
}
