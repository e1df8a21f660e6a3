/*
 * Buy dialog for a treasure. TreasureController copies the entry's fields in and calls OnShow,
 * which records the selection back into the controller's static guid and turn. The quantity lives
 * only as text in m_BuyCountLabel, where the step buttons and the numeric keyboard change it, and
 * the cost label is recomputed on each change. OnOK checks the backpack count of the item that
 * stands for the currency. When there is enough it sends the buy packet; otherwise it offers a
 * route to a shop and sets up a return to the treasure tab.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;
using Games.Item;

public class TreasureMenu : MonoBehaviour
{
    /// <summary>
    /// Item data IDs used to count each currency in the backpack.
    /// </summary>
    private const int GOLD_ID = 23422;
    private const int YUANBAO_ID = 23423;
    private const int BINDYUANBAO_ID = 23421;

    public UILabel m_CostLabel;                     // 费用量.
    public UILabel m_HaveItemCounLabel;
    public UISprite m_PriceSpr;                     // 货币类型，元宝铜钱图标.
    public UISprite m_OwnHavePriceSpr;              // 拥有的元宝或者有铜钱;
    public UILabel m_BuyCountLabel;                 // 购买数量.

    /// <summary>
    /// Filled by TreasureController before OnShow; ulong.MaxValue marks the menu as having no
    /// entry.
    /// </summary>
    public ulong guid;                              // 宝物唯一id.
    public int itemId;                              // 物品id.
    public int moneyType;                           // 货币类型.
    public int moneyCount;                          // 标准货币数.
    public int turn;                                // 期数.
    public int remainTimes;                         // 可购买数量.

    /// <summary>
    /// Quantity captured in OnOK and read by BuyOK, including when BuyOK runs later.
    /// </summary>
    public int nCacheBuyCount;

    private static TreasureMenu m_Instance = null;
    public static TreasureMenu Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    public void OnOK()
    {
        // Each failed check closes the menu, which also clears the controller's selection.
        if(guid == ulong.MaxValue)
        {
            OnCancel();
            return;
        }

        if (remainTimes <= 0)
        {
            OnCancel();
            return;
        }

        if (GetBuyCount() <= 0)
        {
            OnCancel();
            return;
        }

        Tab_CommonItem tabItem = TableManager.GetCommonItemByID(itemId, 0);
        if (null == tabItem)
        {
            OnCancel();
            return;
        }

        // Cost and count are both read from the label text at this moment.
        int needCount = GetCostNum();                                   // 总货币数
        nCacheBuyCount = GetBuyCount();                                 // 购买总数量

        // An unknown currency type maps to -1.
        int tempItemID = GetItemIDByMoneyType((CURRENCY_TYPE)moneyType);

        Tab_CommonItem tabCostItem = TableManager.GetCommonItemByID(tempItemID, 0);
        if (null == tabCostItem)
        {
            // With no table row for the currency item, the method returns without a message and
            // the menu stays open.
            return;
        }

        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.BackPack != null)
        {
            if (GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempItemID) < needCount)
            {
                // Gold coin shortages lead to the limit shop; other currencies lead to a mall
                // search for the currency item.
                if (tempItemID == GOLD_ID)
                {
                    // The custom button text set here is cleared again in OnClickBuy and
                    // OnClickBuyGoldItem.
                    MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(8585), StrDictionary.GetDicByID(18));
                    string tempStr = StrDictionary.GetClientDictionaryString("#{8755}", tabCostItem.Name);
                    MessageBoxController.OpenOKCancelBox(tempStr, string.Empty, new MessageBoxController.OnOKClick(OnClickBuyGoldItem),
                        (MessageBoxController.OnCancelClick)null, MessageBoxController.PASSWORD.INVALID);
                }
                else
                {
                    MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(8585), StrDictionary.GetDicByID(18));
                    string tempStr = StrDictionary.GetClientDictionaryString("#{8584}", tabCostItem.Name);
                    MessageBoxController.OpenOKCancelBox(tempStr, String.Empty, () =>
                    {
                        OnClickBuy(tempItemID);
                    }, (MessageBoxController.OnCancelClick)null, MessageBoxController.PASSWORD.INVALID);
                }
            }
            else
            {
                // Enough currency sends the purchase at once; the menu is left as it is.
                BuyOK();
            }
        }
    }

    public int GetItemIDByMoneyType(CURRENCY_TYPE eMoneyType)
    {
        switch (eMoneyType)
        {
            case CURRENCY_TYPE.CURRENCY_TYPE_GOLDCOIN:
                return GOLD_ID;
            case CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO:
                return YUANBAO_ID;
            case CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO_BIND:
                return BINDYUANBAO_ID;
        }
        return -1;
    }

    /// <summary>
    /// Returns 0 when the player data or backpack is missing, or when the type is not one of the
    /// three currencies.
    /// </summary>
    public int GetItemCountByMoneyType(CURRENCY_TYPE eMoneyType)
    {
        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.BackPack != null)
        {
            switch (eMoneyType)
            {
                case CURRENCY_TYPE.CURRENCY_TYPE_GOLDCOIN:
                    return GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GOLD_ID);
                case CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO:
                    return GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(YUANBAO_ID);
                case CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO_BIND:
                    return GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BINDYUANBAO_ID);
            }
        }
        return 0;
    }

    public void OnClickBuy(int itemID)
    {
        MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);

        Item item = new Item();
        item.DataID = itemID;
        // Presets the mall search to the currency item's name before the mall opens.
        YuanBaoShopWindow.SetDefaultSearchWords(item.GetName());
        ShoppingMallController.ShowShangCheng(ShoppingMallController.FromType.NONE);
        // Sets the root window's tab and a callback for after the next UI start, so that UI opens
        // on the treasure tab.
        FuLiRootController.s_ShopTab = FuLiRootController.TabIndex.TREASURE;
        UIManager.m_delAfterStart = new UIManager.AfterStart(FuLiRootController.OpenUIWithTab);
    }

    public void OnClickBuyGoldItem()
    {
        MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);

        ShoppingMallController.ShowLimitShop();
        FuLiRootController.s_ShopTab = FuLiRootController.TabIndex.TREASURE;
        UIManager.m_delAfterStart = new UIManager.AfterStart(FuLiRootController.OpenUIWithTab);
    }
    /// <summary>
    /// Sends the remembered guid and turn with the quantity cached in OnOK.
    /// </summary>
    private void BuyOK()
    {
        CG_BUY_TREASURE_PAK pak = new CG_BUY_TREASURE_PAK();
        pak.data.treasureGuid = guid;
        pak.data.turn = turn;
        pak.data.count = nCacheBuyCount;
        pak.SendPacket();
    }

    public void OnCancel()
    {
        // Clearing the selection stops the next controller refresh from reopening the menu.
        TreasureController.m_LastGuid = ulong.MaxValue;
        TreasureController.m_LastTurn = -1;

        if (m_BuyCountLabel)
        {
            // The quantity restarts at 1 for the next opening.
            m_BuyCountLabel.text = "1";
        }

        gameObject.SetActive(false);
    }

    public void OnShow()
    {
        // No entry or nothing left to buy leaves the menu hidden.
        if (guid == ulong.MaxValue)
        {
            return;
        }

        if (remainTimes <= 0)
        {
            return;
        }

        if (m_PriceSpr)
        {
            m_PriceSpr.spriteName = TreasureData.GetMoneySprName(moneyType);
        }

        if (m_OwnHavePriceSpr)
        {
            m_OwnHavePriceSpr.spriteName = TreasureData.GetMoneySprName(moneyType);
        }

        UpdateCostLabel();
        // Shows how much of the selected currency the player currently holds.
        m_HaveItemCounLabel.text = GetItemCountByMoneyType((CURRENCY_TYPE)moneyType).ToString();

        // Recorded so a data refresh can find this entry again and reopen the menu with new
        // values.
        TreasureController.m_LastGuid = guid;
        TreasureController.m_LastTurn = turn;

        gameObject.SetActive(true);
    }

    private int GetCostNum() 
    {
        // The unit price uses integer division before multiplying. moneyCount 255 with 3 bought
        // gives 25 * 3 = 75.
        return ((moneyCount / 10) * GetBuyCount());
    }

    public void UpdateCostLabel()
    {
        if (m_CostLabel)
        {
            m_CostLabel.text = GetCostNum().ToString();
        }
    }

    private int GetBuyCount()
    {
        int buyCount = 0;
        // A missing label or text that is not a number gives 0, which makes OnOK cancel.
        if (m_BuyCountLabel && Int32.TryParse(m_BuyCountLabel.text, out buyCount))
        {
            return buyCount;
        }

        return buyCount;
    }

    public void OnAdd()
    {
        if (guid == ulong.MaxValue)
        {
            return;
        }

        if (remainTimes <= 0)
        {
            return;
        }

        int buyCount = GetBuyCount();
        buyCount++;

        // Wraps around: with remainTimes 5, going past 5 returns to 1.
        if (buyCount > remainTimes)
        {
            buyCount = 1;
        }

        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = buyCount.ToString();
        }

        UpdateCostLabel();
    }

    public void OnPlus()
    {
        if (guid == ulong.MaxValue)
        {
            return;
        }

        if (remainTimes <= 0)
        {
            return;
        }

        int buyCount = GetBuyCount();
        buyCount--;

        // Wraps the other way: dropping below 1 jumps to remainTimes.
        if (buyCount < 1)
        {
            buyCount = remainTimes;
        }

        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = buyCount.ToString();
        }

        UpdateCostLabel();
    }

    public void OnNum()
    {
        if (guid == ulong.MaxValue)
        {
            return;
        }

        if (remainTimes <= 0)
        {
            return;
        }

        // The keyboard limits the choice to the range 1 to remainTimes.
        NumericKeyboardWindow.ShowGameNumKeyBoard(OnItemNumChoose, 1, remainTimes, string.Empty);
    }

    private void OnItemNumChoose(int value)
    {
        if (m_BuyCountLabel)
        {
            // The chosen value replaces the label text, and OnOK later reads it back from there.
            m_BuyCountLabel.text = value.ToString();
        }

        UpdateCostLabel();
    }
}
