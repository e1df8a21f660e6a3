/*
 * Shows the backpack and the storage pack side by side, each as one page of 25 reusable slots, and
 * moves items between them. Awake builds the slot objects once. OnEnable fills them and subscribes
 * to the money and pack change events, so Update_BackPack and Update_StoragePack run again
 * whenever the packs change. Tabs pick a page index that shifts which pack positions the slots
 * show. A click sends a put or take packet, while a press starts a one-second coroutine that opens
 * item tips and sets m_OnlyPress so the click that follows is ignored.
 */
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Games.GlobeDefine;
using UnityEngine;

public class WareHouseWindow : MonoBehaviour
{
    /// <summary>
    /// Template that is cloned for every slot in both grids.
    /// </summary>
    public KnapsackItem m_KnapsackItem;

    /// <summary>
    /// Slots per grid and per page; page p shows positions p*25 to p*25+24.
    /// </summary>
    private const int PAGE_ITEM_NUM = 25;
    public UIGrid m_BackPackGrid;
    public UIGrid m_StoragePackGrid;
    public UILabel m_BackPackSize;
    public UILabel m_StoragePackSize;
    public TabController m_BackPackPageController;
    public TabController m_StoragePackPageController;
    public UILabel m_GoldCoin;
    public UILabel m_SilverCoin;

    List<KnapsackItem> m_BackPackItemObjects = new List<KnapsackItem>();
    List<KnapsackItem> m_StoragePackItemObjects = new List<KnapsackItem>();

    /// <summary>
    /// Page indexes 0 to 4; only the tab handlers change them, so they are kept across enables.
    /// </summary>
    private int m_CurBackPackPage;
    private int m_CurStoragePackPage;

    /// <summary>
    /// The one pending press coroutine, shared by both grids; a new press or any click stops it.
    /// </summary>
    IEnumerator m_PressIEnumerator = null;
    /// <summary>
    /// Set when the tips coroutine fires, so the click that ends that long press is swallowed
    /// instead of moving the item.
    /// </summary>
    bool m_OnlyPress = false;

    #region 单例
    private static WareHouseWindow m_Instance = null;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it stays non-null while the window is only hidden.
    /// </summary>
    public static WareHouseWindow Instance()
    {
        return m_Instance;
    }
    #endregion

    #region UI Function
    void Awake()
    {
        // The slots are built once here; OnEnable only refills them.
        m_Instance = this;
        Init();
        return;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        // Refreshes before subscribing, so the window shows current data as soon as it appears.
        UpdateData();
        PlayerData.delegateMoneyChanged += Update_MoneyInfo;
        PlayerData.delegateBackPackItemChanged += Update_BackPack;
        PlayerData.delegateStoragePackItemChanged += Update_StoragePack;

    }

    void OnDisable()
    {
        PlayerData.delegateMoneyChanged -= Update_MoneyInfo;
        PlayerData.delegateBackPackItemChanged -= Update_BackPack;
        PlayerData.delegateStoragePackItemChanged -= Update_StoragePack;

        // A press still waiting when the window hides is stopped, so tips do not open afterwards.
        if(null != m_PressIEnumerator)
        {
            StopCoroutine(m_PressIEnumerator);
        }
    }
    #endregion

    #region Init Func
    public void Init()
    {
        Init_BackPack();
        Init_StoragePack();
        Init_MoneyInfo();
        return;
    }

    public void Init_MoneyInfo()
    {
        return;
    }

    public void Init_StoragePack()
    {
        Utils.CleanGrid(m_StoragePackGrid.gameObject);

        for (int i = 0; i < PAGE_ITEM_NUM; ++i)
        {
            // Slots are named from 1000 upward, and only clones that have a KnapsackItem are kept
            // in the list.
            GameObject obj = AssetManager.InstantiateObjToParent(m_KnapsackItem.gameObject, m_StoragePackGrid.gameObject.transform, (i + 1000).ToString());
            if (null != obj)
            {
                KnapsackItem item = obj.GetComponent<KnapsackItem>();
                if(null != item)
                {
                    // Every slot starts empty until Update_StoragePack fills it.
                    item.Init_Empty(null);
                    m_StoragePackItemObjects.Add(item);
                }
            }
        }

        m_StoragePackGrid.Reposition();

        // The handler is assigned, not added, so calling Init again replaces it.
        m_StoragePackPageController.delTabChanged = OnStoragePackPageTabChanged;

        return;
    }

    public void Init_BackPack()
    {
        /* backpack */
        Utils.CleanGrid(m_BackPackGrid.gameObject);

        for (int i = 0; i < PAGE_ITEM_NUM; ++i)
        {
            // Same slot setup as the storage grid, here for the backpack.
            GameObject obj = AssetManager.InstantiateObjToParent(m_KnapsackItem.gameObject, m_BackPackGrid.gameObject.transform, (i + 1000).ToString());
            if (null != obj && null != obj.GetComponent<KnapsackItem>())
            {
                obj.GetComponent<KnapsackItem>().Init_Empty(null);
                m_BackPackItemObjects.Add(obj.GetComponent<KnapsackItem>());
            }
        }

        m_BackPackGrid.Reposition();

        m_BackPackPageController.delTabChanged = OnBackPackPageTabChanged;
        return;
    }

    #endregion

    #region UI Function
    public void UpdateData()
    {
        Update_BackPack();
        Update_StoragePack();
        Update_MoneyInfo();
        return;
    }

    public void Update_MoneyInfo()
    {
        m_GoldCoin.text = GameManager.PlayerDataPool.GetMoney_GoldCoin().ToString();
        m_SilverCoin.text = Utils.GetCurrencyStringForShow(Games.GlobeDefine.CURRENCY_TYPE.CURRENCY_TYPE_SILVERCOIN);
        return;
    }

    public void Update_StoragePack()
    {
        // Storage slots read the sorted list at the slot's position, while the backpack reads pack
        // positions directly through GetItem.
        List<Item> items = GameManager.PlayerDataPool.StoragePack.GetSortedList();
        int container_size = GameManager.PlayerDataPool.StoragePack.ContainerSize;

        for (int i = 0; i < m_StoragePackItemObjects.Count; ++i)
        {
            // Pack position for this slot; for example, page 2, slot 3 is 2*25+3 = 53.
            int pos = (m_CurStoragePackPage * PAGE_ITEM_NUM + i);
            // Positions past the pack's capacity show a lock; positions past the end of the sorted
            // list show as empty.
            if(pos < container_size)
            {
                if(pos < items.Count)
                {
                    Item item = items[pos];
                    if(null != item)
                    {
                        if (item.IsValid())
                        {
                            m_StoragePackItemObjects[i].Init_Item(item,
                                OnClickStoragePackItem,
                                true);
                            m_StoragePackItemObjects[i].SetBinded(item.Bind);
                            // Clicks and presses on filled slots go to the storage handlers, which
                            // send a take request.
                            m_StoragePackItemObjects[i].SetPressFuc(OnPressStoragePackItem);
                        }
                        else
                        {
                            m_StoragePackItemObjects[i].Init_Empty(null);
                        }
                    }
                    else
                    {
                        m_StoragePackItemObjects[i].Init_Empty(null);
                    }
                }
                else
	            {
                    m_StoragePackItemObjects[i].Init_Empty(null);
	            }
            }
            else
            {
                m_StoragePackItemObjects[i].Init_Lock(null);
            }
        }

        // The used count is capacity minus empty slots; for example, 40 capacity with 12 empty
        // shows 28/40.
        int used_size = container_size - GameManager.PlayerDataPool.StoragePack.GetEmptySize();
        m_StoragePackSize.text = string.Format("{0}/{1}", used_size, container_size);
        return;
    }

    public void Update_BackPack()
    {
        for (int i = 0; i < m_BackPackItemObjects.Count; ++i)
        {
            int pos = (m_CurBackPackPage*PAGE_ITEM_NUM + i);
            ItemPack pack = GameManager.PlayerDataPool.BackPack;
            // Positions beyond ContainerSize show as locked.
            if(pos < pack.ContainerSize)
            {
                Item item = GameManager.PlayerDataPool.BackPack.GetItem(pos);
                if(null != item)
                {
                    if (item.IsValid())
                    {
                        m_BackPackItemObjects[i].Init_Item(item,
                            OnClickBackPackItem,
                            true);
                        m_BackPackItemObjects[i].SetBinded(item.Bind);
                        m_BackPackItemObjects[i].SetPressFuc(OnPressBackPackItem);
                    }
                    else
                    {
                        m_BackPackItemObjects[i].Init_Empty(null);
                    }
                }
            }
            else
            {
                m_BackPackItemObjects[i].Init_Lock(null);
            }
        }

        int total_size = GameManager.PlayerDataPool.BackPack.ContainerSize;
        int used_size = total_size - GameManager.PlayerDataPool.BackPack.GetEmptySize();
        m_BackPackSize.text = string.Format("{0}/{1}", used_size, total_size);
        return;
    }

    /// <summary>
    /// Maps the tab names ListButton01 to ListButton05 to pages 0 to 4. Any other name keeps the
    /// current page but still refreshes.
    /// </summary>
    public void OnBackPackPageTabChanged(TabButton tab)
    {
        if (tab.name == "ListButton01")
        {
            m_CurBackPackPage = 0;
        }
        else if (tab.name == "ListButton02")
        {
            m_CurBackPackPage = 1;
        }
        else if (tab.name == "ListButton03")
        {
            m_CurBackPackPage = 2;
        }
        else if (tab.name == "ListButton04")
        {
            m_CurBackPackPage = 3;
        }
        else if (tab.name == "ListButton05")
        {
            m_CurBackPackPage = 4;
        }

        Update_BackPack();
        return;
    }

    public void OnStoragePackPageTabChanged(TabButton tab)
    {
        if (tab.name == "ListButton01")
        {
            m_CurStoragePackPage = 0;
        }
        else if (tab.name == "ListButton02")
        {
            m_CurStoragePackPage = 1;
        }
        else if (tab.name == "ListButton03")
        {
            m_CurStoragePackPage = 2;
        }
        else if (tab.name == "ListButton04")
        {
            m_CurStoragePackPage = 3;
        }
        else if (tab.name == "ListButton05")
        {
            m_CurStoragePackPage = 4;
        }

        Update_StoragePack();
        return;
    }

    /// <summary>
    /// A click puts a backpack item into storage, unless the click ends a long press.
    /// </summary>
    public void OnClickBackPackItem(Item item)
    {
        if(null != item && item.IsValid())
        {
            // Stops a pending tips coroutine, so a short press never opens tips.
            if(null != m_PressIEnumerator)
            {
                StopCoroutine(m_PressIEnumerator);
            }

            // Tips were already opened for this press, so the click is consumed and the flag is
            // reset.
            if(m_OnlyPress)
            {
                m_OnlyPress = false;
                return;
            }

            if(item.CanStorage())
            {
                CG_PUT_ITEM_STORAGEPACK_PAK sender = new CG_PUT_ITEM_STORAGEPACK_PAK();
                sender.data.guid = item.Guid;
                sender.SendPacket();
            }
            else
            {
                // An item that cannot be stored shows notice 6843 instead of sending a packet.
                Utils.CentreNotice(6843, false);
            }
        }
    }

    public void OnPressBackPackItem(Item item)
    {
        if (null != item && item.IsValid())
        {
            if(null != m_PressIEnumerator)
            {
                StopCoroutine(m_PressIEnumerator);
            }

            m_OnlyPress = false;
            // Starts a new delayed tips call that replaces any pending one; the flag is cleared
            // first so only this press can set it.
            m_PressIEnumerator = OnOpenBackPackItemTips(item);

            StartCoroutine(m_PressIEnumerator);
        }
    }

    public IEnumerator OnOpenBackPackItemTips(Item item)
    {
        // Tips open only if no click or new press stops the coroutine within one second.
        yield return new WaitForSeconds(1);

        m_OnlyPress = true;

        if (item.IsEquipMent())
        {
            // Backpack tips use the CangKuPut type, while storage tips use CangKuTake.
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.CangKuPut, null);
        }
        else
        {
            ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.CangKuPut);
        }
    }

    /// <summary>
    /// Mirrors OnClickBackPackItem for storage: it sends a take request, and the same press
    /// handling, CanStorage check and notice apply.
    /// </summary>
    public void OnClickStoragePackItem(Item item)
    {
        if (null != item && item.IsValid())
        {
            if (null != m_PressIEnumerator)
            {
                StopCoroutine(m_PressIEnumerator);
            }

            if(m_OnlyPress)
            {
                m_OnlyPress = false;
                return;
            }

            if (item.CanStorage())
            {
                CG_TAKE_ITEM_STORAGEPACK_PAK sender = new CG_TAKE_ITEM_STORAGEPACK_PAK();
                sender.data.guid = item.Guid;
                sender.SendPacket();
            }
            else
            {
                Utils.CentreNotice(6843, false);
            }
        }
    }

    public void OnPressStoragePackItem(Item item)
    {
        if (null != item && item.IsValid())
        {
            if (null != m_PressIEnumerator)
            {
                StopCoroutine(m_PressIEnumerator);
            }

            m_OnlyPress = false;
            m_PressIEnumerator = OnOpenStoragePackItemTips(item);

            StartCoroutine(m_PressIEnumerator);
        }
    }

    public IEnumerator OnOpenStoragePackItemTips(Item item)
    {
        yield return new WaitForSeconds(1);

        m_OnlyPress = true;

        if (item.IsEquipMent())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.CangKuTake, null );
        }
        else
        {
            ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.CangKuTake);
        }
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.WareHouse);
        return;
    }

    public void OnClickNeaten()
    {
        // When the backpack reports HasStallTimeToOverlap, message 6308 asks first: OK sends
        // OpType 2 and Cancel sends OpType 1. Otherwise OpType 1 is sent directly.
        if(GameManager.PlayerDataPool.BackPack.HasStallTimeToOverlap())
        {
            MessageBoxController.OpenOKCancelBox(6308, -1,
                delegate() { OnClickNeatenOK(2); },
                delegate() { OnClickNeatenOK(1); },
                -1, -1, MessageBoxController.PASSWORD.INVALID);
        }
        else
        {
            OnClickNeatenOK(1);
        }
    }

    public void OnClickNeatenOK(int opType)
    {
        CG_NEATEN_ITEMPACK_PAK sender = new CG_NEATEN_ITEMPACK_PAK();
        // The request always uses PackType 0; only OpType changes between the choices.
        sender.data.PackType = 0;
        sender.data.OpType = opType;
        sender.SendPacket();
        return;
    }
    #endregion
}
