/*
 * Runs a window where the player picks backpack items that can be exchanged for QianKun coin, puts
 * them into a fixed row of sell slots and sends them to the server. Enabling the window scans the
 * backpack and builds one widget per exchangeable item. Clicking a widget moves that item into or
 * out of the sell slots, and a numeric keyboard asks for a count when the stack holds more than
 * one. m_AllSelectedItemsPrice stays in step with the slots by adding or subtracting each item's
 * table price times its count. Confirming sends item GUIDs and counts, and a success reply stores
 * the new coin total and rebuilds the window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Games.Table;

/// <summary>
/// 乾坤币兑换window
/// </summary>
public class QianKunCoinExchangeWindow : MonoBehaviour
{
    /// <summary>
    /// Set in UpdateSellList when the backpack holds at least one exchangeable item, and reset by
    /// Init_SellItemFrame. OnClickSellButton uses it to tell "nothing to exchange" apart from
    /// "nothing selected".
    /// </summary>
    private bool m_bExistChangeItem = false;
    /// <summary>
    /// Running total shown in m_GoldCoin. ComputeQiankunCoinNum adds to it when a slot is filled
    /// and subtracts from it when a slot is emptied, so it always matches the slots currently
    /// filled.
    /// </summary>
    private int m_AllSelectedItemsPrice = 0;

    /// <summary>
    /// Backpack items that pass IsCanSellQianKunCoin, in backpack order. Index i here is paired
    /// with widget i in m_BackPackItemObjects.
    /// </summary>
    private List<Item> m_CanSellQianKunCoinItemList = new List<Item>();
    private List<KnapsackItem> m_BackPackItemObjects = new List<KnapsackItem>();
    /// <summary>
    /// Backpack widgets whose item currently sits in a sell slot. ChooseItemIsSelected and
    /// ChoosedItem use membership here to decide between selecting and deselecting.
    /// </summary>
    private List<KnapsackItem> m_CurSelectedItems = new List<KnapsackItem>();

    /// <summary>
    /// Remembers the clicked item so OnClickBatchUseOK, which only receives a count from the
    /// numeric keyboard, knows which item the count belongs to.
    /// </summary>
    private Item m_CurChooseItem = null;

    public KnapsackItem m_KnapsackItem;
    public UIGrid m_ItemGrid;
    public UIScrollView m_ItemGridsBackGround;
    public UILabel m_HasGoldCoin;
    public UILabel m_GoldCoin;
    public KnapsackItem[] m_SellItemFrameList;

    public GameObject m_HelpRed;

    /// <summary>
    /// The pending one-second tooltip coroutine. It is kept so that any click, release or new press
    /// can stop it before it fires.
    /// </summary>
    IEnumerator m_PressIEnumerator;

    private static QianKunCoinExchangeWindow m_Instance = null;
    private static int m_nSellMaxItemNum = 16;
    /// <summary>
    /// Non-null only while the window is enabled: OnEnable sets it and OnDisable clears it.
    /// </summary>
    static public QianKunCoinExchangeWindow Instance()
    {
        return m_Instance;
    }

	/// <summary>
	/// Builds the backpack list and sell slots first, then refreshes the help red dot.
	/// </summary>
	void OnEnable()
    {
        m_Instance = this;

        Init_WindowInfo();

        UpdateHelpRed();
    }

    void Init_WindowInfo()
    {
        Init_SellItemFrame();

        UpdateSellList();
    }

    /// <summary>
    /// Empties every widget before clearing the lists, because once the lists are cleared the
    /// backpack widgets can no longer be reached for reset. It also resets the price total and
    /// shows the player's current coin.
    /// </summary>
    void Init_SellItemFrame()
    {
        m_GoldCoin.text = "0";
        m_bExistChangeItem = false;
        for (int index = 0; index < m_SellItemFrameList.Length; index++)
        {
            m_SellItemFrameList[index].Init_Empty();
        }

        for (int i = 0; i < m_BackPackItemObjects.Count; i++ )
        {
            m_BackPackItemObjects[i].Init_Empty();
        }

        for (int j = 0; j < m_CurSelectedItems.Count; j++ )
        {
            m_CurSelectedItems[j].Init_Empty();
        }

        m_HasGoldCoin.text = GameManager.PlayerDataPool.QiankunCoin.ToString();
        m_AllSelectedItemsPrice = 0;

        m_BackPackItemObjects.Clear();
        m_CurSelectedItems.Clear();
        m_CanSellQianKunCoinItemList.Clear();
    }

	void OnDisable()
    {
        Init_SellItemFrame();
        m_Instance = null;
	}

    /// <summary>
    /// 刷新出售列表
    /// </summary>
    void UpdateSellList()
    {
        // First pass collects exchangeable items. Second pass instantiates one widget per item
        // under the grid, named 1000 plus its index (for example, index 2 becomes "1000"+2 =
        // "1002").
        m_BackPackItemObjects.Clear();
        for (int i = 0; i < GameManager.PlayerDataPool.BackPack.ContainerSize; ++i)
        {
            var item = GameManager.PlayerDataPool.BackPack.GetItem(i);
            if (item == null || !item.IsValid())
            {
                continue;
            }

            if(item.IsCanSellQianKunCoin())
            {
                m_bExistChangeItem = true;
                m_CanSellQianKunCoinItemList.Add(item);
            }
        }

        Utils.CleanGrid(m_ItemGrid.gameObject);
        for (int index = 0; index < m_CanSellQianKunCoinItemList.Count; index++)
        {
            // A widget is only added to m_BackPackItemObjects when instantiation and GetComponent
            // both succeed. The fill loop below therefore checks index <
            // m_BackPackItemObjects.Count before using it.
            GameObject itemObj = AssetManager.InstantiateObjToParent(m_KnapsackItem.gameObject, m_ItemGrid.gameObject.transform, (1000 + index).ToString());
            if (itemObj != null)
            {
                KnapsackItem itemClass = itemObj.GetComponent<KnapsackItem>();
                if (itemClass != null)
                {
                    itemClass.Init_Empty();
                    m_BackPackItemObjects.Add(itemClass);
                }
            }
        }

        // Lays out the new widgets and scrolls back to the top before the empty check, so an empty
        // backpack still leaves a cleared grid.
        m_ItemGrid.Reposition();
        m_ItemGridsBackGround.ResetPosition();

        //如果没有可兑换的, 那么就提示玩家不存在可兑换的物品.
        if(m_CanSellQianKunCoinItemList.Count == 0)
        {
            Utils.CentreNotice(8129);
            return;
        }

        for (int index = 0; index < m_CanSellQianKunCoinItemList.Count; ++index)
        {
            Item item = m_CanSellQianKunCoinItemList[index];
            if(item != null)
            {
                if(index < m_BackPackItemObjects.Count)
                {
                    if(item.IsValid())
                    {
                        m_BackPackItemObjects[index].Init_Item(item, OnClick_ItemInBackPackFrame, true, string.Empty, true, true, false);
                        // Items whose table level requirement is above the player's level (see
                        // IsCanEXReqLevel) are shown disabled. Press and release callbacks drive
                        // the delayed tooltip.
                        m_BackPackItemObjects[index].setDisable(!IsCanEXReqLevel(item));
                        m_BackPackItemObjects[index].SetPressFuc(OnPressBackPackQKItem);
                        m_BackPackItemObjects[index].SetRealseFuc(OnRealseItem);
                    }
                    else
                    {
                        m_BackPackItemObjects[index].Init_Empty();
                    }
                    
                }
            }
        }
    }
    /// <summary>
    /// Releasing a press cancels a tooltip that has not yet appeared.
    /// </summary>
    public void OnRealseItem(Item item)
    {
        if (m_PressIEnumerator != null)
        {
            StopCoroutine(m_PressIEnumerator);
        }
    }
    /// <summary>
    /// 选中一个物品
    /// </summary>
    /// <param name="item"></param>
    public void OnClick_ItemInBackPackFrame(Item item)
    {        
        if (m_PressIEnumerator != null)
        {
            StopCoroutine(m_PressIEnumerator);
        }

        // The full-slots notice only applies to an unselected item. Clicking an item that is
        // already in a slot deselects it, which needs no free slot.
        m_CurChooseItem = item;
        // 出售栏已满
        if (!ChooseItemIsSelected(m_CurChooseItem) && IsSellFrameFull())
        {
            Utils.CentreNotice(8234);
            return;
        }

        if (m_CurChooseItem != null && m_CurChooseItem.IsValid())
        {
            if (m_CurChooseItem.StackCount > 1)
            {
                if (m_CurChooseItem != null && m_CurChooseItem.IsValid())
                {
                    if (!ChooseItemIsSelected(m_CurChooseItem))
                    {
                        // Only an unselected stack asks for a count, in the range 1 to StackCount.
                        // A selected stack is simply removed, so the count passed there is
                        // ignored.
                        NumericKeyboardWindow.ShowGameNumKeyBoard(OnClickBatchUseOK, 1, item.StackCount, string.Empty);
                    }
                    else
                    {
                        ChoosedItem(m_CurChooseItem, 1, false);
                    }
                }
            }
            else
            {
                ChoosedItem(m_CurChooseItem, 1, false);
            }
        }
    }

    public void OnPressBackPackQKItem(Item item)
    {
        if (item != null && item.IsValid())
        {
            if (m_PressIEnumerator != null)
            {
                StopCoroutine(m_PressIEnumerator);
            }
            // Any earlier pending tooltip is stopped, so at most one delayed tooltip runs at a
            // time.
            m_PressIEnumerator = OnOpenBackPackQKItemTips(item);
            StartCoroutine(m_PressIEnumerator);
        }
    }
    public IEnumerator OnOpenBackPackQKItemTips(Item item)
    {
        // Waits one second, so only a press held that long shows the tooltip. A click or release
        // in the meantime stops the coroutine.
        yield return new WaitForSeconds(1.0f);
        if (item.IsEquipMent())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.QianKunEXPut, null);
        }
        else
        {
            ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.QianKunEXPut);
        }
    }

    /// <summary>
    /// Matches by Item reference, not by data ID, so two separate stacks of the same item count as
    /// different selections.
    /// </summary>
    public bool ChooseItemIsSelected(Item choosedItem)
    {
        foreach (KnapsackItem sellItem in m_CurSelectedItems)
        {
            if (sellItem == null)
            {
                continue;
            }

            if (choosedItem == sellItem.GetGameItem())
            {
                return true;
            }
        }

        return false;
    }

    public void OnClickBatchUseOK(int num)
    {
        ChoosedItem(m_CurChooseItem, num, true);
    }

    /// <summary>
    /// Acts as a toggle. If the item is already tracked in m_CurSelectedItems it is removed and its
    /// sell slot is emptied. Otherwise it is added to a free slot with useCount. useCount only
    /// matters when adding.
    /// </summary>
    void ChoosedItem(Item choosedItem, int useCount = 1, bool bBatch = false)
    {
        bool bAlreadySelected = false;
        //do unchoose.
        foreach (KnapsackItem sellItem in m_CurSelectedItems)
        {
            if (sellItem == null)
                continue;
            
            if (choosedItem == sellItem.GetGameItem())
            {
                bAlreadySelected = true;
                m_CurSelectedItems.Remove(sellItem);
                // Breaking right after Remove keeps the foreach from advancing an enumerator over
                // a list that has just changed.
                break;
            }
        }

        //do choose.
        foreach (KnapsackItem backPacKItem in m_BackPackItemObjects)
        {
            if (backPacKItem == null)
                continue;
            
            if (choosedItem == backPacKItem.GetGameItem())
            {
                if (bAlreadySelected)
                {
                    backPacKItem.SelectItem(false);
                    Del_ItemInSellFrame(choosedItem);
                }
                else
                {
                    // The backpack widget is highlighted and tracked only when a slot was actually
                    // filled, so a failed add leaves the selection state unchanged.
                    if (Add_ItemToSellFrame(choosedItem, useCount))
                    {
                        backPacKItem.SelectItem(true);
                        m_CurSelectedItems.Add(backPacKItem);
                    }
                }
                break;
            }
        }
    }

    void Del_ItemInSellFrame(Item sellItem)
    {
        for (int i = 0; i < m_SellItemFrameList.Length; i++)
        {
            if (!m_SellItemFrameList[i].IsEmpty()
                && m_SellItemFrameList[i].GetGameItem() == sellItem)
            {
                // The slot's count label holds useCount.ToString() written by Add_ItemToSellFrame,
                // so parsing it back gives the exact count to subtract. For example, a slot added
                // with 3 subtracts 3 × ChangePrice.
                int nSelectNum = System.Convert.ToInt32(m_SellItemFrameList[i].m_Count.text);
                ComputeQiankunCoinNum(sellItem, nSelectNum, false);
                m_SellItemFrameList[i].Init_Empty();
            }
        }
    }

    private bool IsSellFrameFull()
    {
        for (int index = 0; index < m_SellItemFrameList.Length; index++)
        {
            if (m_SellItemFrameList[index].IsEmpty())
            {
                return false;
            }
        }

        return true;
    }

    bool Add_ItemToSellFrame(Item sellItem, int useCount = 1)
    {
        // Holds the first empty slot. The scan stops at that slot, so the duplicate check covers
        // only the filled slots before it.
        int noEmptyIndex = -1;
        for (int i = 0; i < m_SellItemFrameList.Length; i++)
        {
            if (!m_SellItemFrameList[i].IsEmpty())
            {
                if (m_SellItemFrameList[i].GetGameItem() == sellItem)
                {
                    return false;
                }
            }
            else
            {
                if (noEmptyIndex < 0)
                {
                    noEmptyIndex = i;
                    break;
                }
            }
        }

        // Reaching the else branch means no empty slot was found (or the item is null), which
        // shows the slots-full notice. A non-null but invalid item returns false without any
        // notice.
        if(noEmptyIndex >= 0 && noEmptyIndex < m_SellItemFrameList.Length && sellItem != null)
        {
            if(sellItem.IsValid())
            {
                // The count label is the only place the chosen count is stored.
                // Del_ItemInSellFrame and SellOK both parse it back from here.
                m_SellItemFrameList[noEmptyIndex].Init_Item(sellItem, OnClick_ItemInSellFrame, true, useCount.ToString(), false, false, false);
                m_SellItemFrameList[noEmptyIndex].setDisable(!IsCanEXReqLevel(sellItem));
                // The sell slot gets its own press handler, so its tooltip uses the take-out
                // display type instead of the put-in one.
                m_SellItemFrameList[noEmptyIndex].SetPressFuc(OnPressSellFrameQKItem);

                ComputeQiankunCoinNum(sellItem, useCount);

                return true;
            }
        }
        else
        {
            Utils.CentreNotice(8234);
            return false;
        }

        return false;
    }

    public void OnPressSellFrameQKItem(Item item)
    {
        if (item != null && item.IsValid())
        {
            if (m_PressIEnumerator != null)
            {
                StopCoroutine(m_PressIEnumerator);
            }
            m_PressIEnumerator = OnOpenSellFrameQKItemTips(item);
            StartCoroutine(m_PressIEnumerator);
        }
    }
    public IEnumerator OnOpenSellFrameQKItemTips(Item item)
    {
        yield return new WaitForSeconds(1.0f);
        if (item.IsEquipMent())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.QianKunEXTake, null);
        }
        else
        {
            ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.QianKunEXTake);
        }
    }

    /// <summary>
    /// 通过物品的信息来计算乾坤币的总数
    /// </summary>
    /// <param name="choosedItem"></param>
    /// <param name="nItemNum"></param>
    /// <param name="bAddItem"></param>
    void ComputeQiankunCoinNum(Item choosedItem, int nItemNum = 1, bool bAddItem = true)
    {
        if (choosedItem == null)
        {
            return;
        }

        if (!choosedItem.IsValid())
        {
            return;
        }

        // Zero or negative counts leave the total and the label unchanged.
        if (nItemNum < 1)
        {
            return;
        }

        int nChangePrice = 0;
        // The price is the table ChangePrice times the count. For example, 40 × 3 = 120 is added
        // or subtracted. A missing table row contributes 0, but the label is still rewritten.
        Tab_QianKunItem QianKunItem = TableManager.GetQianKunItemByID(choosedItem.DataID, 0);
        if (QianKunItem != null)
        {
            nChangePrice = QianKunItem.ChangePrice * nItemNum;
        }

        if(bAddItem)
        {
            m_AllSelectedItemsPrice += nChangePrice;
        }
        else
        {
            m_AllSelectedItemsPrice -= nChangePrice;
        }

        m_GoldCoin.text = m_AllSelectedItemsPrice.ToString();
    }

    public void OnClick_ItemInSellFrame(Item choosedItem)
    {
        if (m_PressIEnumerator != null)
        {
            StopCoroutine(m_PressIEnumerator);
        }

        ChoosedItem(choosedItem, 1, false);
    }

    public void OnClickSellButton()
    {
        // The first check covers a backpack with nothing exchangeable. The second covers
        // exchangeable items existing while the selected total is 0.
        if (!m_bExistChangeItem)
        {
            Utils.CentreNotice(8129);
            return;
        }

        if (m_bExistChangeItem && m_AllSelectedItemsPrice == 0)
        {
            Utils.CentreNotice(8235);
            return;
        }

        // The confirmation text is formatted with the current total. The packet is only built when
        // SellOK runs from the OK button.
        string OKCancelWarning = StrDictionary.GetClientDictionaryString("#{8130}", m_AllSelectedItemsPrice);
        MessageBoxController.OpenOKCancelBox(OKCancelWarning, string.Empty, SellOK);
    }

    public void SellOK()
    {
        if(ObjManager.MainPlayer == null)
        {
            return;
        }

        // The level gate is checked again at send time against QianKunDaiController's limit,
        // separately from the per-item disabled state.
        if(ObjManager.MainPlayer.Level < QianKunDaiController.QiankunCoinExLimitLeve())
        {
            Utils.CentreNotice(8787);
            return;
        }

        CG_EX_QIANKUNCOIN_PAK sellItemPacket = new CG_EX_QIANKUNCOIN_PAK();

        // Walks every filled slot in order and appends GUID and count as two parallel lists, so
        // entry i of exitemguid matches entry i of exitemcount.
        for (int index = 0; index < m_SellItemFrameList.Length; ++index)
        {
            if (!m_SellItemFrameList[index].IsEmpty())
            {
                sellItemPacket.data.exitemguid.Add(m_SellItemFrameList[index].GetGameItem().Guid);
                sellItemPacket.data.exitemcount.Add(System.Convert.ToInt32(m_SellItemFrameList[index].m_Count.text));
            }
        }

        sellItemPacket.SendPacket();
    }

    /// <summary>
    /// Stores the coin total sent by the server instead of adding the local estimate, then rebuilds
    /// the window from the updated backpack.
    /// </summary>
    public void HandleSucceedSell(int nCoinCount)
    {
        GameManager.PlayerDataPool.QiankunCoin = nCoinCount;

        Utils.CentreNotice(8275);
        Init_WindowInfo();
    }

    public void ExChangeHelClick()
    {
        if (ShowRedHelp())
        {
            // Clearing the preference to 0 makes ShowRedHelp false from then on. Both the
            // controller's coin red dot and this window's help dot are then refreshed.
            PlayerPreferenceData.ExQiankunCoin = 0;

            if (QianKunDaiController.Instance())
            {
                QianKunDaiController.Instance().UpdateQiankunCoinRed();
            }

            UpdateHelpRed();
        }

        // The help tips open on every click, whether or not the red dot was showing.
        Utils.HelpTips(8554, 8629);
    }

    public void OnOpenExChangeShop()
    {
        ShoppingMallController.ShowExchange(7);
    }

    /// <summary>
    /// Returns false when there is no main player or no QianKunItem row. Otherwise it returns true
    /// when ReqLevel is at most the player's level (for example, ReqLevel 30 and level 30 gives
    /// true).
    /// </summary>
    private bool IsCanEXReqLevel(Item choosedItem)
    {
        if( null == ObjManager.MainPlayer )
        {
            return false;
        }

        Tab_QianKunItem QianKunItem = TableManager.GetQianKunItemByID(choosedItem.DataID, 0);
        if (null != QianKunItem && QianKunItem.ReqLevel <= ObjManager.MainPlayer.Level)
        {
            return true;
        }

        return false;
    }

    void UpdateHelpRed()
    {
        if (ShowRedHelp())
        {
            m_HelpRed.SetActive(true);
        }
        else
        {
            m_HelpRed.SetActive(false);
        }
    }

    /// <summary>
    /// Static so other code can query the red dot without an open window. It is true only when the
    /// preference flag is 1 and the player has reached the exchange level limit.
    /// </summary>
    public static bool ShowRedHelp()
    {
        if (null == ObjManager.MainPlayer)
        {
            return false;
        }
        if (PlayerPreferenceData.ExQiankunCoin == 1 && 
            ObjManager.MainPlayer.Level >= QianKunDaiController.QiankunCoinExLimitLeve())
        {
            return true;
        }
        return false;
    }
}
