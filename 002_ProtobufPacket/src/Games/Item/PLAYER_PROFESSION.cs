namespace Games.Item
{
	/// <summary>
	/// Player professions as numbered in the role data; ALL_PRO_NUM is how many there are.
	/// </summary>
	public enum PLAYER_PROFESSION
	{
		YI_SHI = 0,
		ALL_PRO_NUM = 5,
	}
}
