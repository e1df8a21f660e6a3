/*
 * A reward window lets the player claim two item pairs, each a free item and a paid item, and it
 * redraws whenever the latest sync info arrives. OnEnable disables all four buttons, redraws from
 * any earlier sync info, and sends a request packet. RecvNewPacket stores the reply in
 * m_lastPacket and calls FreshWindow, which fills the slots, prices and button states from it. A
 * free click sends a get packet at once. A paid click first records the cost and pair index in
 * m_curCost and m_getType. It then goes through up to two confirmation boxes before CostConfirmOK
 * sends the paid request.
 */
using UnityEngine;
using ProtobufPacket;
using Games.GlobeDefine;
using System;

/// <summary>
/// 道具补偿窗口
/// </summary>
public class ItemCompensateWindow : MonoBehaviour
{
    public KnapsackItem itemFree1;
    public KnapsackItem itemPay1;
    public KnapsackItem itemFree2;
    public KnapsackItem itemPay2;
    public UILabel labelYB1;
    public UILabel labelYB2;

    public UIButton btnItemFree1;
    public UIButton btnItemPay1;
    public UIButton btnItemFree2;
    public UIButton btnItemPay2;
    public UILabel labelItemFree1;
    public UILabel labelItemPay1;
    public UILabel labelItemFree2;
    public UILabel labelItemPay2;
    public UILabel labelTitle;
    public UILabel labelActiveness1;
    public UILabel labelActiveness2;
    /// <summary>
    /// Copied from the last sync info in FreshWindow, so the pay handlers read the price shown on
    /// screen rather than the packet itself.
    /// </summary>
    private int m_cost1 = 0;
    private int m_cost2 = 0;
    /// <summary>
    /// Pair index (0 or 1) and price of the pending paid claim. Both are set by the pay click
    /// handlers and read later by BeginCostYB, BuyOK and CostConfirmOK, which run from dialog
    /// callbacks.
    /// </summary>
    private int m_getType = 0;
    private int m_curCost = 0;
    /// <summary>
    /// Single live instance, assigned in Awake and cleared in OnDestroy, so Instance() returns null
    /// while no window exists.
    /// </summary>
    private static ItemCompensateWindow m_instance = null;
    private GC_ITEMCOMPENSATE_SYNCINFO m_lastPacket = null;
    public static ItemCompensateWindow Instance()
    {
        return m_instance;
    }

    void Awake()
    {
        m_instance = this;

        labelActiveness1.text = StrDictionary.GetClientDictionaryString("#{7784}", GlobeVar._GameConfig.m_ItemCompensateActiveness1);
        labelActiveness2.text = StrDictionary.GetClientDictionaryString("#{7785}", GlobeVar._GameConfig.m_ItemCompensateActiveness2);

        // Each time the window is created, it records today's day number as converted by
        // Utils.DateToNumeralDay.
        PlayerPreferenceData.ItemCompensateTipDay = Utils.DateToNumeralDay(DateTime.Now);
    }

    void OnDestroy()
    {
        m_instance = null;
    }

    void OnEnable()
    {
        // Until sync info arrives, FreshWindow returns early and the buttons stay off. This stops
        // claims based on no data.
        btnItemFree1.isEnabled = false;
        btnItemPay1.isEnabled = false;
        btnItemFree2.isEnabled = false;
        btnItemPay2.isEnabled = false;
        FreshWindow();

        CG_ITEMCOMPENSATE_REQ_PAK packet = new CG_ITEMCOMPENSATE_REQ_PAK();
        packet.SendPacket();
    }

    public void RecvNewPacket(GC_ITEMCOMPENSATE_SYNCINFO info)
    {
        m_lastPacket = info;
        FreshWindow();
    }

    public void FreshWindow()
    {
        // Nothing is shown before the first RecvNewPacket.
        if (m_lastPacket == null)
            return;

        // Each slot gets a fresh one-count Item built only from the item id in the packet, so the
        // icon and click-for-tips work without a real bag item.
        Games.Item.Item item1 = new Games.Item.Item();
        item1.StackCount = 1;
        item1.DataID = m_lastPacket.itemFree1;
        itemFree1.Init_Item(item1, KnapsackItem.ClickOpenInfoTips, false, string.Empty, false, false, false);

        Games.Item.Item item2 = new Games.Item.Item();
        item2.StackCount = 1;
        item2.DataID = m_lastPacket.itemPay1;
        itemPay1.Init_Item(item2, KnapsackItem.ClickOpenInfoTips, false, string.Empty, false, false, false);

        Games.Item.Item item3 = new Games.Item.Item();
        item3.StackCount = 1;
        item3.DataID = m_lastPacket.itemFree2;
        itemFree2.Init_Item(item3, KnapsackItem.ClickOpenInfoTips, false, string.Empty, false, false, false);

        Games.Item.Item item4 = new Games.Item.Item();
        item4.StackCount = 1;
        item4.DataID = m_lastPacket.itemPay2;
        itemPay2.Init_Item(item4, KnapsackItem.ClickOpenInfoTips, false, string.Empty, false, false, false);

        labelYB1.text = m_lastPacket.itemCost1.ToString();
        labelYB2.text = m_lastPacket.itemCost2.ToString();
        m_cost1 = m_lastPacket.itemCost1;
        m_cost2 = m_lastPacket.itemCost2;

        // Every redraw starts with all buttons disabled, and the branches below turn a pair back
        // on only when it is claimable.
        btnItemFree1.isEnabled = false;
        btnItemPay1.isEnabled = false;
        btnItemFree2.isEnabled = false;
        btnItemPay2.isEnabled = false;

        int todayday = m_lastPacket.totalDay;
        // If either pair is already claimed, the count shown is one lower, and it never goes below
        // zero. For example, totalDay 3 with bGetItem1 true shows 2, while totalDay 0 stays 0.
        if (m_lastPacket.bGetItem1 || m_lastPacket.bGetItem2)
        {
            if (todayday > 0)
                todayday--;
        }

        labelTitle.text = StrDictionary.GetClientDictionaryString("#{7783}", todayday);		    

        // The free and paid buttons of a pair share one condition. Both are enabled only when that
        // pair is unclaimed, the player's activeness reaches the pair's configured threshold, and
        // totalDay is above zero. Otherwise both labels show the same not-available or
        // already-claimed text.
        if (!m_lastPacket.bGetItem1)
        {
			if (GameManager.PlayerDataPool.ActivenessValue >= GlobeVar._GameConfig.m_ItemCompensateActiveness1 && m_lastPacket.totalDay > 0)
			{
				btnItemFree1.isEnabled = true;
				labelItemFree1.text = StrDictionary.GetClientDictionaryString("#{7786}");

				btnItemPay1.isEnabled = true;
				labelItemPay1.text = StrDictionary.GetClientDictionaryString("#{7787}");
			}
			else
			{
				labelItemFree1.text = StrDictionary.GetClientDictionaryString("#{7788}");
				labelItemPay1.text = StrDictionary.GetClientDictionaryString("#{7788}");
			}
        }
        else 
        {
            labelItemFree1.text = StrDictionary.GetClientDictionaryString("#{7789}");
            labelItemPay1.text = StrDictionary.GetClientDictionaryString("#{7789}");
        }

        if (!m_lastPacket.bGetItem2)
        {
            if (GameManager.PlayerDataPool.ActivenessValue >= GlobeVar._GameConfig.m_ItemCompensateActiveness2 && m_lastPacket.totalDay > 0)
			{
				btnItemFree2.isEnabled = true;
				labelItemFree2.text = StrDictionary.GetClientDictionaryString("#{7786}");

				btnItemPay2.isEnabled = true;
				labelItemPay2.text = StrDictionary.GetClientDictionaryString("#{7787}");
			}
			else
			{
				labelItemFree2.text = StrDictionary.GetClientDictionaryString("#{7788}");
				labelItemPay2.text = StrDictionary.GetClientDictionaryString("#{7788}");
			}
        }
        else
        {
            labelItemFree2.text = StrDictionary.GetClientDictionaryString("#{7789}");
            labelItemPay2.text = StrDictionary.GetClientDictionaryString("#{7789}");
        }
    }

    public void OnClickFreeItem1()
    {
        // A free claim needs no confirmation: bPay false, with getType 0 for the first pair.
        CG_ITEMCOMPENSATE_GET_PAK packet = new CG_ITEMCOMPENSATE_GET_PAK();
        packet.data.bPay = false;
        packet.data.getType = 0;
        packet.SendPacket();
    }

    public void OnClickPayItem1()
    {
        // The price and pair are stored before BeginCostYB, because the dialog callbacks that
        // follow take no arguments.
        m_curCost = m_cost1;
        m_getType = 0;
        BeginCostYB();
    }

    public void OnClickFreeItem2()
    {
        CG_ITEMCOMPENSATE_GET_PAK packet = new CG_ITEMCOMPENSATE_GET_PAK();
        packet.data.bPay = false;
        packet.data.getType = 1;
        packet.SendPacket();
    }

    public void OnClickPayItem2()
    {
        m_curCost = m_cost2;
        m_getType = 1;
        BeginCostYB();
    }

    void BeginCostYB()
    {
        // Both balances are added together for the first check. For example, a cost of 100 with 30
        // and 80 passes, since 110 ≥ 100, and opens the priced confirmation. A cost of 120 opens
        // the box whose OK leads to the shopping mall.
        if ( m_curCost > (GameManager.PlayerDataPool.GetMoney_YuanBaoBind() + GameManager.PlayerDataPool.GetMoney_YuanBao()) )
        {
            MessageBoxController.OpenOKCancelBox(3683, -1, GoToChargeOK,null);
        }
        else
        {
			string str = StrDictionary.GetClientDictionaryString("#{7790}", m_curCost);
            MessageBoxController.OpenOKCancelBox(str, string.Empty, BuyOK,null, MessageBoxController.PASSWORD.INVALID);
        }
    }

    void GoToChargeOK()
    {
        ShoppingMallController.OpenShoppingMall((int)Games.Charge.ChargeProductType.YuanBao2RMB);
    }

    void BuyOK()
    {
        // This second check uses only the balance from GetMoney_YuanBaoBind. With a cost of 100
        // and 30 there, an extra confirmation appears before sending. With 100 or more there, the
        // packet goes out directly.
        if (m_curCost > GameManager.PlayerDataPool.GetMoney_YuanBaoBind())
        {
            MessageBoxController.OpenOKCancelBox(3684, -1, CostConfirmOK,null);
        }
        else
            CostConfirmOK();
    }

    void CostConfirmOK()
    {
        CG_ITEMCOMPENSATE_GET_PAK packet = new CG_ITEMCOMPENSATE_GET_PAK();
        // This is the only place a paid claim is sent, and m_getType picks which pair.
        packet.data.bPay = true;
        packet.data.getType = m_getType;
        packet.SendPacket();
    }

    public void OnClickHelpBtn()
    {
        HelpTipsController.ShowTips(StrDictionary.GetClientDictionaryString("#{7791}"));
    }
}
