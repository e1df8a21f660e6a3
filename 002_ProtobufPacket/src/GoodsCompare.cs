/*
 * Orders shop rows by ShowSort ascending, places rows with ShowSort -1 after all others, and
 * breaks ties by Id. For example, ShowSort values 5, -1, 2 sort as 2, 5, -1.
 */
using System.Collections.Generic;
using Games.Table;

public class GoodsCompare : IComparer<Tab_YuanBaoShop>
{
    #region IComparer<Tab_YuanBaoShop> Members

    public int Compare(Tab_YuanBaoShop left, Tab_YuanBaoShop right)
    {
        if (left == null || right == null)
            return -1;
        if (left.ShowSort == right.ShowSort)
            return left.Id.CompareTo(right.Id);

        if (left.ShowSort == -1)
        {
            return 1;
        }
        else if (right.ShowSort == -1)
        {
            return -1;    
        }

        return left.ShowSort < right.ShowSort ? -1 : 1;
    }

    #endregion
}
