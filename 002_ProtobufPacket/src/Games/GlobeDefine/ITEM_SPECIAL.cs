namespace Games.GlobeDefine
{
	/// <summary>
	/// Item ids with special handling.
	/// </summary>
	public enum ITEM_SPECIAL
	{
		CHANGESEX,
		COMMONCHANGESEX,
		COMMONREMOVELIGHT,
		COMMONREMOVEWINGLIGHT,
		GENE_DICE,
		ITEM_LINE_SPEAKER,
		REMOVELIGHT,
		REMOVEWINGLIGHT,
		SIGN_CARD,
		VOW_SHEEPHIDE,
	}
}
