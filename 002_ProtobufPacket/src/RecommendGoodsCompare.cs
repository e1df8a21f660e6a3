/*
 * Orders shop rows by RecommendSort ascending, places rows with -1 last, and orders equal values
 * by Id. For example, values 3, -1, 1 sort as 1, 3, -1. A null argument yields -1.
 */
using System.Collections.Generic;
using Games.Table;

public class RecommendGoodsCompare : IComparer<Tab_YuanBaoShop>
{
    #region IComparer<Tab_YuanBaoShop> Members

    public int Compare(Tab_YuanBaoShop left, Tab_YuanBaoShop right)
    {
        if (left == null || right == null)
            return -1;
        if (left.RecommendSort == right.RecommendSort)
            return left.Id.CompareTo(right.Id);

        if(left.RecommendSort == -1)
        {
            return 1;
        }
        else if (right.RecommendSort == -1)
        {
            return -1;
        }

        return left.RecommendSort < right.RecommendSort ? -1 : 1;
    }

    #endregion
}
