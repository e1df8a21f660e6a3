namespace Games.GlobeDefine
{
	/// <summary>
	/// What a skill consumes.
	/// </summary>
	public enum CostTypes
	{
		Cost_Mana = 0,
		Cost_Physical = 1,
	}
}
