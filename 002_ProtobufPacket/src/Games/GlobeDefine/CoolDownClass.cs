namespace Games.GlobeDefine
{
	/// <summary>
	/// Cool down classes of drugs.
	/// </summary>
	public enum CoolDownClass
	{
		HpDrug = 0,
		MpDrug = 1,
	}
}
