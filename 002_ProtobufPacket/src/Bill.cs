/// <summary>
/// One shop bill between the player and another player: goods (YuanBaoShop row) bought for or
/// asked of that player (FriendGuid, FriendName), and how many.
/// </summary>
public class Bill
{
	public ulong Guid = ulong.MaxValue;
	public int GoodsId = -1;
	public int GoodsCount = 0;
	public ulong FriendGuid = ulong.MaxValue;
	public string FriendName = string.Empty;

	public bool IsValid()
	{
		return Guid != ulong.MaxValue && GoodsId >= 0 && GoodsCount > 0;
	}
}
