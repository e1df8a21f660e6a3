/*
 * Drives the QianKunDai window. The player places up to six backpack items into stuff slots, a
 * formula matching them is found, and a make request is sent to the server. Static entry points
 * open the window through UIManager with a tab id, and a static default item is passed from OpenUI
 * to Start. The window shows the backpack's QianKunDai stuff in pages of 25 cells, refreshed by
 * PlayerData backpack and money delegates that are registered in Start and removed in OnDestroy.
 * Placed stuff is held in m_QianKunDaiStuff as copies. The chosen formula, maximum and count are
 * shared state read by a chain of confirmation callbacks, and are reset when stuff is placed,
 * taken or lost, or when a prompt is cancelled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;


// 乾坤袋界面
public class QianKunDaiController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() returns null while no window exists.
    /// The static callbacks check it before use.
    /// </summary>
    private static QianKunDaiController m_Instance = null;
    /// <summary>
    /// These values are passed as the tab id to OpenQianKunDai and mapped to tab button names in
    /// OnQiankunDaiShow. Tab_Num counts the real tabs.
    /// </summary>
    public enum QianKunDaiTabType
    {
        Tab_BaGualu,
        Tab_Exchange_QiankunCoin,
        Tab_Num
    };


    public TabController m_QianKunDaiTabController;
    public TabButton[] m_QKTabButton;

    public KnapsackItem m_KnapsackItem;
    public UIGrid m_ItemGrid;
    public TabController m_KnapsackTab;
    /// <summary>
    /// One flag per page tab. UpdateBackPackTab shows a flag when IsNewInPage finds a new item on
    /// that page.
    /// </summary>
    public UISprite[] m_PageNewFlag;
    public UILabel m_GoldCoin;
    public UILabel m_SilverCoin;
    /// <summary>
    /// Material slots. PutQianKunDai fills the first empty one, and UpdateQianKunDaiStuff and
    /// TakeQianKunDai clear them by Guid.
    /// </summary>
    public ItemSlotLogic[] m_StuffSlot;
    public ItemSlotLogic m_ProductSlot;
    public GameObject m_BaoXiangBtn;
    public GameObject m_TabExQiankunCoinRed;
    /// <summary>
    /// Cells per backpack page, so page p shows filtered entries p*25 through p*25+24.
    /// </summary>
    private const int PAGE_ITEM_NUM = 25;
    /// <summary>
    /// Cap on the number of placed items, checked in PutQianKunDai before anything is added.
    /// </summary>
    private const int STUFF_SIZE = 6;
    private List<KnapsackItem> m_CurPageItem = new List<KnapsackItem>();
    /// <summary>
    /// Item to place once the window starts. It is set by OpenUI, consumed in Start and reset in
    /// OnDestroy.
    /// </summary>
    public static Item m_DefaultPutItem = null;
    /// <summary>
    /// All valid QianKunDai stuff in the backpack, in container order. UpdateBackPack rebuilds it,
    /// and the page cells index into it.
    /// </summary>
    private List<Item> m_QianKunDaiFilter = new List<Item>();
    /// <summary>
    /// Items the player placed, held as separate Item objects filled by CopyFrom. Their counts are
    /// refreshed from the backpack by Guid, and this list, not the slot widgets, is what the make
    /// packet sends.
    /// </summary>
    private List<Item> m_QianKunDaiStuff = new List<Item>();

    /// <summary>
    /// Set only by CalculateMakeMax, together with m_MakeMax. ClearFormulaInfo resets both, plus
    /// m_MakeCount.
    /// </summary>
    private Tab_QianKunDaiFormula m_ChooseFormula = null;
    private int m_MakeMax = 0;
    private int m_MakeCount = 0;
    private int m_CurPage = 0;

    /// <summary>
    /// Minimum player level for the exchange tab, checked in OnTabWillChangeQianKunduihuan.
    /// </summary>
    public static int m_QianKunCoinExLimitLevel = 70;

    public static void OpenUI(Item putItem = null)
    {
        // A null argument keeps any item already stored instead of clearing it.
        if (putItem != null)
        {
            QianKunDaiController.m_DefaultPutItem = putItem;
        }

        ShowBagualuFrame();
    }

    public static QianKunDaiController Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
        // Installed before any tab change, so the level gate applies to every switch, including
        // the one requested from OnQiankunDaiShow.
        m_QianKunDaiTabController.delTabWillChange = OnTabWillChangeQianKunduihuan;
    }

    void Start()
    {
        InitItemSlot();
        InitBackPackItem();
        UpdateBackPack();
        UpdateBackPackTab();
        UpdateMoneyInfo();
        UpdateQiankunCoinRed();

        // The default item is placed only after the slots and page cells are built, because
        // PutQianKunDai fills a slot and highlights a cell.
        if (m_DefaultPutItem != null)
        {
            PutQianKunDai(m_DefaultPutItem);
        }

        // On each backpack change, the pages and flags are rebuilt, the placed stuff counts are
        // refreshed, and then the highlights are applied again. Highlights come last because they
        // read the cells that UpdateBackPack has just filled.
        PlayerData.delegateBackPackItemChanged += UpdateBackPack;
        PlayerData.delegateBackPackItemChanged += UpdateBackPackTab;
        PlayerData.delegateBackPackItemChanged += UpdateQianKunDaiStuff;
        PlayerData.delegateBackPackItemChanged += UpdateBackPackItemSelected;
        PlayerData.delegateMoneyChanged += UpdateMoneyInfo;

        m_BaoXiangBtn.SetActive(GlobeVar._GameConfig.m_ShowOpenBoxKeyBtn);
    }

    /// <summary>
    /// 乾坤袋 开
    /// </summary>
    public static void ShowBagualuFrame()
    {
        OpenQianKunDai((int)QianKunDaiTabType.Tab_BaGualu);
    }

    /// <summary>
    /// 乾坤币 于 乾坤袋 兑换页开
    /// </summary>
    public static void ShowQianKunCoinFrame()
    {
        OpenQianKunDai((int)QianKunDaiTabType.Tab_Exchange_QiankunCoin);
    }

    public static void OpenQianKunDai(int nTabID)
    {
        // The tab id is passed along as the show parameter and comes back to OnQiankunDaiShow.
        UIManager.ShowUI(UIInfo.QianKunDai, OnQiankunDaiShow, nTabID);
    }

    public static void OnQiankunDaiShow(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        // The parameter is parsed from its string form. An unknown id leaves the button name
        // empty, so no tab change happens.
        int nTabID = -1;
        if (int.TryParse(param.ToString(), out nTabID))
        {
            string strTabButtonName = string.Empty;

            if (nTabID == (int)QianKunDaiTabType.Tab_BaGualu)
            {
                strTabButtonName = "tabQianKundai";
            }
            else if (nTabID == (int)QianKunDaiTabType.Tab_Exchange_QiankunCoin)
            {
                strTabButtonName = "tabQianKunduihuan";
            }

            // Instance() is null if the window was not created, and then the tab switch is
            // skipped.
            if (Instance() && strTabButtonName.Length > 0)
            {
                Instance().OnShopTabShow(strTabButtonName);
            }
        }
    }

    public void OnShopTabShow(string tabname)
    {
        m_QianKunDaiTabController.ChangeTab(tabname);
    }

    void OnDestroy()
    {
        m_Instance = null;
        // Clearing the static default item here keeps it from being placed again the next time the
        // window opens.
        m_DefaultPutItem = null;
        m_CurPage = 0;

        m_QianKunDaiFilter.Clear();
        m_QianKunDaiStuff.Clear();
        ClearFormulaInfo();

        // Removes the handlers added in Start. Without this, the static delegates would keep
        // calling into a destroyed window.
        PlayerData.delegateBackPackItemChanged -= UpdateBackPack;
        PlayerData.delegateBackPackItemChanged -= UpdateBackPackTab;
        PlayerData.delegateBackPackItemChanged -= UpdateQianKunDaiStuff;
        PlayerData.delegateBackPackItemChanged -= UpdateBackPackItemSelected;
        PlayerData.delegateMoneyChanged -= UpdateMoneyInfo;
    }

    private void InitItemSlot()
    {
        for (int nIndex = 0; nIndex < m_StuffSlot.Length; nIndex++)
        {
            m_StuffSlot[nIndex].ClearInfo();
        }

        m_ProductSlot.ClearInfo();
    }

    private void InitBackPackItem()
    {
        // Existing children are removed first, so repeated calls do not stack extra cells.
        Utils.CleanGrid(m_ItemGrid.gameObject);
        m_CurPageItem.Clear();

        for (int nIndex = 0; nIndex < PAGE_ITEM_NUM; nIndex++)
        {
            GameObject item = AssetManager.InstantiateObjToParent(m_KnapsackItem.gameObject, m_ItemGrid.transform, (nIndex + 1000).ToString());

            if (item != null)
            {
                // A cell is kept only if its object carries a KnapsackItem, so m_CurPageItem can
                // hold fewer than 25 entries.
                KnapsackItem knapsackItem = item.GetComponent<KnapsackItem>();

                if (knapsackItem != null)
                {
                    m_CurPageItem.Add(knapsackItem);
                    knapsackItem.Init_Empty();
                }
            }
        }
        m_ItemGrid.Reposition();
        m_KnapsackTab.delTabChanged = OnPageTabChanged;
    }


    
    /// <summary>
    /// Maps the five page tab names to pages 0 to 4. Any other name keeps the current page, and the
    /// page is redrawn either way.
    /// </summary>
    private void OnPageTabChanged(TabButton tab)
    {
        if (tab.name == "ListButton01")
        {
            m_CurPage = 0;
        }

        else if (tab.name == "ListButton02")
        {
            m_CurPage = 1;
        }

        else if (tab.name == "ListButton03")
        {
            m_CurPage = 2;
        }

        else if (tab.name == "ListButton04")
        {
            m_CurPage = 3;
        }

        else if (tab.name == "ListButton05")
        {
            m_CurPage = 4;
        }

        UpdateBackPack();
        UpdateBackPackTab();
        UpdateBackPackItemSelected();
    }

    private void UpdateBackPack()
    {
        // The filter is rebuilt from scratch each time, so items that were removed or moved drop
        // out.
        m_QianKunDaiFilter.Clear();

        for (int nIndex = 0; nIndex < GameManager.PlayerDataPool.BackPack.ContainerSize; nIndex++)
        {
            Item item = GameManager.PlayerDataPool.BackPack.GetItem(nIndex);

            if (item == null || !item.IsValid())
            {
                continue;
            }

            if (item.IsQianKunDaiStuff())
            {
                m_QianKunDaiFilter.Add(item);
            }
        }

        for(int nIndex = 0;nIndex < m_CurPageItem.Count;nIndex++)
        {
            // Example: on page 2, cell 3 reads filter entry 2*25+3 = 53. Entries past the end of
            // the filter show an empty cell.
            int nItemIndex = m_CurPage * PAGE_ITEM_NUM + nIndex;

            if (0 <= nItemIndex && nItemIndex < m_QianKunDaiFilter.Count)
            {
                Item item = m_QianKunDaiFilter[nItemIndex];

                if (item == null)
                {
                    continue;
                }

                if (item.IsValid())
                {
                    m_CurPageItem[nIndex].Init_Item(m_QianKunDaiFilter[nItemIndex], BackPackItemOnClick,true);
                }
                else
                {
                    m_CurPageItem[nIndex].Init_Empty();
                }
            }
            else
            {
                m_CurPageItem[nIndex].Init_Empty();
            }
        }
    }

    private void UpdateBackPackTab()
    {
        for(int nIndex = 0;nIndex < m_PageNewFlag.Length;nIndex++)
        {
            m_PageNewFlag[nIndex].gameObject.SetActive(IsNewInPage(nIndex));
        }
    }

    private bool IsNewInPage(int pageIndex)
    {
        // Only five pages exist, matching the five ListButton tabs.
        if (pageIndex >= 5 || pageIndex < 0)
        {
            return false;
        }

        for (int nIndex = 0; nIndex < QianKunDaiController.PAGE_ITEM_NUM; nIndex++)
        {
            int nItemIndex = pageIndex * QianKunDaiController.PAGE_ITEM_NUM + nIndex;

            // The filter has no gaps, so the first index past its end stops the scan for this
            // page.
            if (nItemIndex < 0 || nItemIndex >= m_QianKunDaiFilter.Count)
            {
                break;
            }

            Item item = m_QianKunDaiFilter[nItemIndex];

            if (item == null || !item.IsValid())
            {
                continue;
            }

            // A page is flagged as soon as one of its items has a Guid in the backpack's new item
            // list.
            if (GameManager.PlayerDataPool.BackPack.NewItemList.Contains(item.Guid))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Checks the placed stuff against the backpack. Items still present get their current data
    /// copied in, and missing ones are dropped. Then each filled slot is redrawn from the list, or
    /// cleared if its Guid is gone.
    /// </summary>
    private void UpdateQianKunDaiStuff()
    {
        List<Item> removeList = new List<Item>();

        for (int nIndex = 0; nIndex < m_QianKunDaiStuff.Count; nIndex++)
        {
            if (m_QianKunDaiStuff[nIndex] != null && m_QianKunDaiStuff[nIndex].IsValid())
            {
                Item item = GameManager.PlayerDataPool.BackPack.GetItemByGuid(m_QianKunDaiStuff[nIndex].Guid);

                if (item != null)
                {
                    m_QianKunDaiStuff[nIndex].CopyFrom(item); // 数量增减
                }
                else
                {
                    removeList.Add(m_QianKunDaiStuff[nIndex]);
                }                
            }
        }

        // Losing any placed item makes the chosen formula and counts stale, so they are reset.
        if (removeList.Count > 0)
        {
            ClearFormulaInfo();
        }
        
        for (int i = 0; i < removeList.Count; i++)
        {
            m_QianKunDaiStuff.Remove(removeList[i]);
        }

        for (int i = 0; i < m_StuffSlot.Length; i++)
        {
            if (m_StuffSlot[i].Item == null || !m_StuffSlot[i].Item.IsValid())
            {
                continue;
            }

            bool bHasItem = false;

            for(int j = 0;j < m_QianKunDaiStuff.Count;j++)
            {
                Item item = m_QianKunDaiStuff[j];
                if (item == null || !item.IsValid())
                {
                    continue;
                }

                if (m_StuffSlot[i].Item.Guid == item.Guid)
                {
                    // A new Item is shown, so the slot does not hold the list entry itself.
                    Item showItem = new Item();
                    showItem.CopyFrom(item);
                    m_StuffSlot[i].InitInfo_Item(showItem, StuffSlotOnClick, showItem.StackCount.ToString(), true);
                    bHasItem = true;
                    break;
                }
            }

            if (!bHasItem)
            {
                m_StuffSlot[i].ClearInfo();
            }
        }        
    }

    /// <summary>
    /// Highlights each visible cell whose item Guid is in the placed list. A cell is unhighlighted
    /// when the scan reaches the last placed entry with no match.
    /// </summary>
    private void UpdateBackPackItemSelected()
    {
        for(int i = 0;i < m_CurPageItem.Count;i++)
        {
            if (m_CurPageItem[i].GetGameItem() == null || !m_CurPageItem[i].GetGameItem().IsValid())
            {
                continue;
            }

            for(int j = 0;j < m_QianKunDaiStuff.Count;j++)
            {
                if (m_QianKunDaiStuff[j] == null || !m_QianKunDaiStuff[j].IsValid())
                {
                    continue;
                }

                if (m_CurPageItem[i].GetGameItem().Guid == m_QianKunDaiStuff[j].Guid)
                {
                    m_CurPageItem[i].SelectItem(true);
                    break;
                }

                if (j == m_QianKunDaiStuff.Count - 1)
                {
                    m_CurPageItem[i].SelectItem(false);
                    break;
                }
            }
        }
    }

    public void BackPackItemOnClick(Item item)
    {
        if (item == null || !item.IsValid())
        {
            return;
        }

        UpdateBackPackTab();

        // Equipment and other items use different tooltip windows, and both are opened in the
        // QianKunDaiPut mode.
        if (item.IsEquipMent())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.QianKunDaiPut);
        }
        else
        {
            ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.QianKunDaiPut);
        }
    }

    private void UpdateMoneyInfo()
    {
        m_GoldCoin.text = GameManager.PlayerDataPool.GetMoney_GoldCoin().ToString();
        m_SilverCoin.text = GameManager.PlayerDataPool.GetMoney_SilverCoin().ToString();
    }

    public void PutQianKunDai(Item item)
    {
        if (item == null || !item.IsValid())
        {
            return;
        }

        // Example: with six items already placed, a seventh shows notice 4434 and is not added.
        if (m_QianKunDaiStuff.Count >= STUFF_SIZE)
        {
            Utils.CentreNotice(4434);
            return;
        }

        for (int i = 0; i < m_QianKunDaiStuff.Count; i++)
        {
            if (m_QianKunDaiStuff[i] == null || !m_QianKunDaiStuff[i].IsValid())
            {
                continue;
            }

            // The same backpack item cannot be placed twice; matching is by Guid.
            if (m_QianKunDaiStuff[i].Guid == item.Guid)
            {
                Utils.CentreNotice("#{1503}");
                return;
            }
        }

        // A new Item is stored, so the list entry is a separate object from the backpack's.
        Item stuff = new Item();
        stuff.CopyFrom(item);

        m_QianKunDaiStuff.Add(stuff);

        for (int i = 0; i < m_StuffSlot.Length; i++)
        {
            // Fills the first empty slot. If no slot is empty, the item is still recorded but not
            // shown in a slot.
            if (!m_StuffSlot[i].IsValid())
            {
                Item showItem = new Item();
                showItem.CopyFrom(item);
                m_StuffSlot[i].InitInfo_Item(showItem, StuffSlotOnClick, item.StackCount.ToString(), true);
                break;
            }
        }

        for (int i = 0; i < m_CurPageItem.Count; i++)
        {
            if (m_CurPageItem[i].GetGameItem() == null || !m_CurPageItem[i].GetGameItem().IsValid())
            {
                continue;
            }

            if (item.Guid == m_CurPageItem[i].GetGameItem().Guid)
            {
                m_CurPageItem[i].SelectItem(true);
                break;
            }
        }

        // Any change to the placed stuff forces the formula to be recomputed on the next combine.
        ClearFormulaInfo();
    }

    /// <summary>
    /// Removes the entry with this Guid from the placed list, unhighlights its cell, clears its
    /// slot and resets the formula.
    /// </summary>
    public void TakeQianKunDai(Item item)
    {
        if (item == null || !item.IsValid())
        {
            return;
        }

        if (m_QianKunDaiStuff.Count <= 0)
        {
            return;
        }

        ulong uGuid = item.Guid;

        for (int i = 0; i < m_QianKunDaiStuff.Count; i++)
        {
            if (m_QianKunDaiStuff[i] == null || !m_QianKunDaiStuff[i].IsValid())
            {
                continue;
            }

            if (m_QianKunDaiStuff[i].Guid == uGuid)
            {
                m_QianKunDaiStuff.RemoveAt(i);
                break;
            }

            // Reaching the last entry without a match means the item was not placed, so nothing
            // else changes.
            if (i == m_QianKunDaiStuff.Count - 1)
            {
                return;
            }
        }

        for (int i = 0; i < m_CurPageItem.Count; i++)
        {
            if (m_CurPageItem[i].GetGameItem() == null || !m_CurPageItem[i].GetGameItem().IsValid())
            {
                continue;
            }

            if (uGuid == m_CurPageItem[i].GetGameItem().Guid)
            {
                m_CurPageItem[i].SelectItem(false);
                break;
            }
        }


        for (int i = 0; i < m_StuffSlot.Length; i++)
        {
            if (m_StuffSlot[i].Item == null || !m_StuffSlot[i].Item.IsValid())
            {
                continue;
            }

            if (m_StuffSlot[i].Item.Guid == uGuid)
            {
                m_StuffSlot[i].ClearInfo();
                break;
            }
        }

        ClearFormulaInfo();
    }

    private void StuffSlotOnClick(Item item)
    {
        if (item == null || !item.IsValid())
        {
            return;
        }

        // Only QianKunDai stuff opens a tooltip, and it opens in take mode so the item can be
        // removed.
        if (!item.IsQianKunDaiStuff())
        {
            return;
        }
        if (item.IsEquipMent())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.QianKunDaiTake);
        }
        else
        {
            ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.QianKunDaiTake);
        }
    }

    public void OnNeatenClick()
    {
		// When stall-time items could be stacked, the player chooses: OK sends op type 2 and
		// Cancel sends op type 1. Otherwise op type 1 is sent directly.
		if (GameManager.PlayerDataPool.BackPack.HasStallTimeToOverlap())
        {
			MessageBoxController.OpenOKCancelBox(6308, onOkClick: () => { OnClickNeatenOK(2); }, onCancelClick: () => { OnClickNeatenOK(1); }, pwType: MessageBoxController.PASSWORD.INVALID);

        }
		else
		{
			OnClickNeatenOK(1);
		}

    }



	public void OnClickNeatenOK(int opType)
	{
		CG_NEATEN_ITEMPACK_PAK packet = new CG_NEATEN_ITEMPACK_PAK();
		packet.data.PackType = 0;
		packet.data.OpType = opType;

		packet.SendPacket();
	}


    /// <summary>
    /// Starts the make chain: check the stuff, find a formula and its maximum, check binding,
    /// choose a count, then confirm equipment, trade time, cost and gold exchange before sending.
    /// Each cancel calls ClearFormulaInfo.
    /// </summary>
    public void OnCombineClick()
    {
        if (m_QianKunDaiStuff.Count <= 0)
        {
            Utils.CentreNotice("#{1253}");
            return;
        }

        // If no formula fits, m_MakeMax keeps its previous value. Putting, taking and each cancel
        // reset it to 0.
        CalculateMakeMax();

        if (m_MakeMax <= 0)
        {
            Utils.CentreNotice("#{1254}");
            return;
        }

        if (m_ChooseFormula == null)
        {
            return;
        }

        int nBindType = -1;

        // Compares the Bind flags of the valid placed items. The first one sets the reference, a
        // mismatch opens confirmation 1255, and reaching the last entry with no mismatch goes
        // ahead. Example: bound, bound, unbound opens the prompt at the third item, and a single
        // item goes ahead at once.
        for(int i = 0;i < m_QianKunDaiStuff.Count;i++)
        {
            if (m_QianKunDaiStuff[i] != null && m_QianKunDaiStuff[i].IsValid())
            {
                if(nBindType == -1)
                {
                    if (i == m_QianKunDaiStuff.Count - 1)
                    {
                        OnStuffBindConfirmOK();
                        break;
                    }
                    else
                    {
                        nBindType = m_QianKunDaiStuff[i].Bind ? 1 : 0;
                    }
                }
                else
                {
                    int nCurBindType = m_QianKunDaiStuff[i].Bind ? 1 : 0;

                    if (nBindType != nCurBindType)
                    {
                        MessageBoxController.OpenOKCancelBox(1255, onOkClick: OnStuffBindConfirmOK, onCancelClick: OnStuffBindConfirmCancel);
                        break;
                    }
                    else if(i == m_QianKunDaiStuff.Count - 1)
                    {
                        OnStuffBindConfirmOK();
                        break;
                    }                    
                }
            }
        }
    }

    void OnStuffBindConfirmOK()
    {
        // If more than one make is possible, a numeric keyboard limited to 1 through m_MakeMax
        // picks the count; otherwise the count is 1.
        if (m_MakeMax > 1)
        {
            NumericKeyboardWindow.ShowGameNumKeyBoard(OnNumChoose, 1, m_MakeMax);
        }
        else
        {
            OnNumChoose(1);
        }
    }

    void OnStuffBindConfirmCancel()
    {
        ClearFormulaInfo();
    }

    /// <summary>
    /// Picks the first formula whose stuff groups line up with the placed groups, then works out
    /// how many makes the placed counts allow.
    /// </summary>
    private void CalculateMakeMax()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // Sums StackCount per QianKunDai group. For example, two stacks of group 3 with counts 6
        // and 4 give {3: 10}.
        Dictionary<int, int> stuffdic = new Dictionary<int, int>();

        for (int i = 0; i < m_QianKunDaiStuff.Count; i++)
        {
            if (m_QianKunDaiStuff[i] == null || !m_QianKunDaiStuff[i].IsValid())
            {
                continue;
            }

            int nType = m_QianKunDaiStuff[i].GetQianKunDaiGroup();

            if (stuffdic.ContainsKey(nType))
            {
                stuffdic[nType] += m_QianKunDaiStuff[i].StackCount;
            }
            else
            {
                stuffdic.Add(nType, m_QianKunDaiStuff[i].StackCount);
            }
        }

        Tab_QianKunDaiFormula formula = null;

        foreach (KeyValuePair<int, List<Tab_QianKunDaiFormula>> item in TableManager.GetQianKunDaiFormula())
        {
            // Only the first formula in each table entry is considered, and formulas above the
            // player's level are skipped.
            Tab_QianKunDaiFormula currentFormula = item.Value[0];

            if (currentFormula == null)
            {
                continue;
            }

            if (ObjManager.MainPlayer.Level < currentFormula.LevelReq)
            {
                continue;
            }

            // Walks the formula's groups until one is missing from the placed groups, a -1
            // terminator is reached, or the list ends. The formula is taken when the terminator's
            // index equals the number of distinct placed groups, or when the last listed group
            // sits at index count-1. Example: with placed groups {3, 7}, groups [3, 7, -1] match
            // at i = 2 and groups [3, 7] match at i = 1.
            for (int i = 0; i < currentFormula.getStuffGroupCount(); i++)
            {
                int stuffGroup = currentFormula.GetStuffGroupbyIndex(i);

                if (stuffGroup != -1 && !stuffdic.ContainsKey(stuffGroup))
                {
                    break;
                }

                if (stuffGroup == -1 || i == (currentFormula.getStuffGroupCount() - 1))
                {
                    int nCount = 0;

                    if (stuffGroup == -1)
                    {
                        nCount = i + 1;
                    }
                    else
                    {
                        nCount = i;
                    }

                    if (i == stuffdic.Keys.Count && stuffdic.Keys.Count > 0)
                    {
                        formula = currentFormula;
                    }
                    else if (stuffGroup != -1 && i == (stuffdic.Keys.Count - 1))
                    {
                        formula = currentFormula;
                    }
                    break;
                }
            }

            if (formula != null)
            {
                break;
            }
        }

        if (formula == null)
        {
            return;
        }

        // 99999 is a sentinel value. If no group changes it, no formula is chosen.
        int nMakeMax = 99999;

        for (int i = 0; i < formula.getStuffGroupCount(); i++)
        {
            int nStuffGroup = formula.GetStuffGroupbyIndex(i);

            if (stuffdic.ContainsKey(nStuffGroup) && formula.GetStuffCountbyIndex(i) > 0)
            {
                // The scarcest group limits the makes. With {3: 10, 7: 4} and needs of 2 and 1,
                // min(10/2, 4/1) gives 4.
                nMakeMax = Mathf.Min(stuffdic[nStuffGroup] / formula.GetStuffCountbyIndex(i), nMakeMax);
            }
        }

        if (nMakeMax == 99999)
        {
            return;
        }

        m_MakeMax = nMakeMax;
        m_ChooseFormula = formula;
    }

    private void OnNumChoose(int value)
    {
        if (m_ChooseFormula == null)
        {
            return;
        }

        m_MakeCount = value;

        bool bEquipMent = false;

        // If any placed item is equipment, confirmation 5068 is asked for first.
        for(int i = 0;i < m_QianKunDaiStuff.Count;i++)
        {
            if (m_QianKunDaiStuff[i].IsEquipMent())
            {
                bEquipMent = true;
                break;
            }
        }

        if (bEquipMent)
        {
            MessageBoxController.OpenOKCancelBox(5068, onOkClick: OnEquipConfirmOK, onCancelClick: OnEquipConfirmCancel);
        }
        else
        {
            OnEquipConfirmOK();
        }
    }

    void OnEquipConfirmCancel()
    {
        ClearFormulaInfo();
    }
    
    void OnEquipConfirmOK()
    {
        // Finds the latest CanTradeTime among the placed items. If it is positive, the time left
        // until then, measured from server time, is shown in prompt 6311.
        long nMaxRestTime = 0;
        for (int i = 0; i < m_QianKunDaiStuff.Count; i++)
        {
            if (m_QianKunDaiStuff[i].CanTradeTime > nMaxRestTime)
            {
                nMaxRestTime = m_QianKunDaiStuff[i].CanTradeTime;
            }
        }

        if (nMaxRestTime > 0)
        {
            string strTime = ItemTool.GetItemLeftNoTradeTimeStr(nMaxRestTime - GameManager.ServerAnsiTime);
            MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{6311}", strTime), string.Empty, OnTradeTimeConfirmOK, OnTradeTimeConfirmCancel);
        }
        else
        {
            OnTradeTimeConfirmOK();
        }
    }

    void OnTradeTimeConfirmOK()
    {
        // The cost scales with the count, so Money 500 for 3 makes gives 1500. Coin and bound gold
        // use prompts 1257 and 1392, and a zero cost goes ahead directly. A positive cost in any
        // other money type, or a negative cost, opens nothing.
        int nMoney = m_ChooseFormula.Money * m_MakeCount;

        if (nMoney > 0)
        {
            if (m_ChooseFormula.MoneyType == (int)Tab_ItemDef.BagMoneyType.MoneyTypeCoin)
            {
                MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{1257}", nMoney), string.Empty, OnMoneyConfirmOK, OnMoneyConfirmCancel);
            }
            else if (m_ChooseFormula.MoneyType == (int)Tab_ItemDef.BagMoneyType.MoneyTypeBGold)
            {
                MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{1392}", nMoney), string.Empty, OnMoneyConfirmOK, OnMoneyConfirmCancel);
            }
        }
        else if (nMoney == 0)
        {
            OnMoneyConfirmOK();
        }
    }

    void OnTradeTimeConfirmCancel()
    {
        ClearFormulaInfo();
    }

    void OnMoneyConfirmCancel()
    {
        ClearFormulaInfo();
    }

    void OnMoneyConfirmOK()
    {
        if (m_MakeCount <= 0)
        {
            return;
        }

        if (m_ChooseFormula == null)
        {
            return;
        }

        // When silver alone is short but the total available covers the cost, the shortfall is
        // shown in gold at 100 silver each, rounded up. Example: a cost of 1250 with 1000 silver
        // leaves 250 short, so 3 gold and 300 are shown.
        if ((m_ChooseFormula.MoneyType == (int)Tab_ItemDef.BagMoneyType.MoneyTypeCoin) && (GameManager.PlayerDataPool.GetMoney_SilverCoin() < m_MakeCount * m_ChooseFormula.Money) && (m_MakeCount * m_ChooseFormula.Money <= GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin()))
        {
            long lCountNeed = m_MakeCount * m_ChooseFormula.Money - GameManager.PlayerDataPool.GetMoney_SilverCoin();
            long gold = (lCountNeed % 100 == 0) ? (lCountNeed / 100) : (lCountNeed / 100 + 1);
            string newContent = StrDictionary.GetClientDictionaryString("#{394}", gold, gold * 100);
            MessageBoxController.OpenOKCancelBox(newContent, string.Empty, OnGoldCoinExchangeConfirmOK, OnGoldCoinExchangeConfirmCancel);
        }
        else
        {
            OnGoldCoinExchangeConfirmOK();
        }
    }

    void OnGoldCoinExchangeConfirmCancel()
    {
        ClearFormulaInfo();
    }

    void OnGoldCoinExchangeConfirmOK()
    {
        // Sends every placed item's Guid and current StackCount in matching order, along with the
        // chosen count.
        CG_QIANKUNDAI_MAKE_PAK packet = new CG_QIANKUNDAI_MAKE_PAK();
        for (int i = 0; i < m_QianKunDaiStuff.Count; i++)
        {
            packet.data.StuffGuid.Add(m_QianKunDaiStuff[i].Guid);
            packet.data.StuffCount.Add(m_QianKunDaiStuff[i].StackCount);
        }

        packet.data.MakeCount = m_MakeCount;
        packet.SendPacket();
    }

    public void HandleQianKunDaiProduct(int dataid)
    {
        // Only the DataID is set, which is enough for the product slot to show the item type made.
        // The formula state is reset so the next combine recalculates.
        Item item = new Item();
        item.DataID = dataid;
        m_ProductSlot.InitInfo_Item(item, ProductSlotOnClick);
        ClearFormulaInfo();
    }

    private void ProductSlotOnClick(Item item)
    {
        if (item == null || !item.IsValid())
        {
            return;
        }

        // Like the stuff slots, the product slot opens take-mode tooltips, and only for QianKunDai
        // stuff.
        if (!item.IsQianKunDaiStuff())
        {
            return;
        }

        if (item.IsEquipMent())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.QianKunDaiTake);
        }
        else
        {
            ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.QianKunDaiTake);
        }
    }

    public void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.QianKunDai);
    }

    public void OnHelpClick()
    {
        Utils.HelpTips(4286);
    }

    private void ClearFormulaInfo()
    {
        m_ChooseFormula = null;
        m_MakeMax = 0;
        m_MakeCount = 0;
    }

    /// <summary>
    /// 墓碑钥匙btn响应
    /// </summary>
    public void OnBaoXiangClick()
    {
        OpenBoxKeyController.ShowKeyInfo(null);
    }
	
	public static int QiankunCoinExLimitLeve()
    {
        return m_QianKunCoinExLimitLevel;
    }

    public void UpdateQiankunCoinRed()
    {
        if (QianKunCoinExchangeWindow.ShowRedHelp())
        {
            m_TabExQiankunCoinRed.SetActive(true);
        }
        else
        {
            m_TabExQiankunCoinRed.SetActive(false);
        }    
    }

    /// <summary>
    /// true允许切换，false不切换
    /// </summary>
    private bool OnTabWillChangeQianKunduihuan(TabButton tab)
    {
        // Only the exchange tab is gated. It stays closed when there is no main player, or when
        // the player is below m_QianKunCoinExLimitLevel, in which case notice 8787 is shown.
        if (tab.name == "tabQianKunduihuan")
        {
            if (ObjManager.MainPlayer == null)
            {
                return false;
            }

            if (ObjManager.MainPlayer.Level < m_QianKunCoinExLimitLevel)
            {
                Utils.CentreNotice(8787);
                return false;
            }
        }

        return true;
    }
}
