/*
 * Finds the shop row for an item id by scanning each table group's first row and returning the
 * first row whose ItemId matches, or null. The id variant turns a miss into -1.
 */
using Games.Table;

public class YuanBaoShopTool
{
    public static Tab_YuanBaoShop FindFirstGoodsByItemId(int nItemId)
    {
        Tab_YuanBaoShop tYuanBaoShop = null;
        var tData = TableManager.GetYuanBaoShop();
        foreach (var data in tData)
        {
            if (data.Value == null || data.Value.Count <= 0 || data.Value[0] == null)
                continue;

            // Only the first row of each group is compared, and the scan stops at the first match
            // in the table's enumeration order.
            if (data.Value[0].ItemId == nItemId)
            {
                tYuanBaoShop = data.Value[0];
                break;
            }
        }

        return tYuanBaoShop;
    }

    public static int FindFirstGoodsIdByItemId(int nItemId)
    {
        Tab_YuanBaoShop tYuanBaoShop = FindFirstGoodsByItemId(nItemId);
        if (tYuanBaoShop == null)
            return -1;

        return tYuanBaoShop.Id;
    }
}
