/*
 * Defines one goods entry for the recharge-score shop and the order in which entries are
 * displayed. The comparer sorts by ShowSort ascending, ties by GoodsIndex, and puts ShowSort -1
 * last.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using UnityEngine;
using System.Collections;
using Games.LogicObj;

public struct RechargeScoreShopGoods
{
    public int m_GoodsIndex;
    public int m_ItemId;
    public int m_Stack;                        // 堆叠数量
    public int m_Price;
    public int m_Discount;                     // 折扣价格
    public int m_PlayerRemain; 
    public int m_ServerRemain;
    public int m_ShowSort;
    public long m_RemainTime;
    public int m_ShowPic;

    public RechargeScoreShopGoods(int goodsindex, int itemid, int stack, int price, int discount, int playerremain, int serverremain, int showsort, long remaintime, int showpic)
    {
        m_GoodsIndex = goodsindex;
        m_ItemId = itemid;
        m_Stack = stack;
        m_Price = price;
        m_Discount = discount;
        m_PlayerRemain = playerremain;
        m_ServerRemain = serverremain;
        m_ShowSort = showsort;
        m_RemainTime = remaintime;
        m_ShowPic = showpic;
    }

    /// <summary>
    /// Uses the discounted price when it is positive, otherwise the list price. For example, price
    /// 100 with discount 0 costs 100, and with discount 80 costs 80.
    /// </summary>
    public int Cost
    {
        get
        {
            if (m_Discount > 0)
            {
                return m_Discount;
            }
            return m_Price;
        }
    }
}

public class RechargeScoreShopCompare : IComparer<RechargeScoreShopGoods>
{
    public int Compare(RechargeScoreShopGoods left, RechargeScoreShopGoods right)
    {
        if (left.m_ShowSort == right.m_ShowSort)
            return left.m_GoodsIndex.CompareTo(right.m_GoodsIndex);

        // A -1 ShowSort always goes after any other value. For example, ShowSort values 3, -1, 1
        // sort as 1, 3, -1.
        if (left.m_ShowSort == -1)
            return  1;

        if (right.m_ShowSort == -1)
            return -1;

        // Equal ShowSort values never reach this line, so it returns only -1 or 1.
        return left.m_ShowSort < right.m_ShowSort ? -1 : 1;
    }
}
