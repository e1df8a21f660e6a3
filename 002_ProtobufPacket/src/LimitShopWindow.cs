/*
 * LimitShopGoods holds one limited-shop entry: its id, price, discount, remaining counts, display
 * order, time left in seconds and limit type. LimitShopCompare orders entries for display, putting
 * those with ShowSort -1 after all others and breaking ties by goods index.
 */
using System.Collections;
using System.Collections.Generic;
using ProtobufPacket;
using Games.Charge;

/// <summary>所需数据</summary>
public struct LimitShopGoods
{
    /// <summary>索引</summary>
    public int m_GoodsIndex;

    /// <summary>物品Id</summary>
    public int m_ItemId;

    /// <summary>物品堆叠数</summary>
    public int m_Stack;

    /// <summary>花费的货币类型(策划配的是INT)</summary>
    public Games.GlobeDefine.CURRENCY_TYPE m_MoneyType;

    /// <summary>出售价格</summary>
    public int m_Price;

    /// <summary>折扣(策划表配的是100)</summary>
    public int m_Discount;

    /// <summary>玩家剩余</summary>
    public int m_PlayerRemain;

    /// <summary>全服剩余</summary>
    public int m_ServerRemain;

    /// <summary>排序</summary>
    public int m_ShowSort;

    /// <summary>剩余时间按秒</summary>
    public long m_RemainTime;

    /// <summary>限购类型</summary>
    public int m_LimitType;


    /// <summary>
    /// Fields are copied as given. moneytype arrives as an int and is cast straight to
    /// CURRENCY_TYPE.
    /// </summary>
    public LimitShopGoods(int goodsindex, int itemid, int stack, int moneytype, int price, int discount, int playerremain, int serverremain, int showsort,long remaintime,int limittype)
    {
        m_GoodsIndex = goodsindex;
        m_ItemId = itemid;
        m_Stack = stack;
        m_MoneyType = (Games.GlobeDefine.CURRENCY_TYPE)moneytype;
        m_Price = price;
        m_Discount = discount;
        m_PlayerRemain = playerremain;
        m_ServerRemain = serverremain;
        m_ShowSort = showsort;
        m_RemainTime = remaintime;
        m_LimitType = limittype;
    }

}


/// <summary>
/// limit比较器
/// </summary>
public class LimitShopCompare : IComparer<LimitShopGoods>
{
    /// <summary>
    /// Orders by ShowSort ascending with -1 placed last. Ties are broken by GoodsIndex; equal
    /// indexes return 0.
    /// </summary>
    public int Compare(LimitShopGoods left, LimitShopGoods right)
    {

        // Equal ShowSort values, including two -1 values, fall back to goods index. For example,
        // two entries with ShowSort 2 and indexes 7 and 4 put index 4 first.
        if (left.m_ShowSort == right.m_ShowSort)
        {
            return left.m_GoodsIndex.CompareTo(right.m_GoodsIndex);
        }

        if (left.m_ShowSort == -1)
        {
            return 1;
        }

        if (right.m_ShowSort == -1)
        {
            return -1;
        }

        // Both values are non-negative here or at least not -1. ShowSort 2 against 5 gives -1, so
        // 2 is placed first.
        return (left.m_ShowSort < right.m_ShowSort) ? -1 : 1;
    }

}
