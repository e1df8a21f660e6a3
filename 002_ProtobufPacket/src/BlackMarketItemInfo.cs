/// <summary>
/// One black market stock line shown in a shop slot: its slot index in the market, the item's
/// table id, how many are left, and the price with its money type.
/// </summary>
public class BlackMarketItemInfo
{
    public int ItemIndex = -1;
    public int ItemDateID = -1;
    public int ItemCount = 0;
    public int ItemPrice = 0;
    public int ItemMoneyType = -1;
}
