/*
 * A bag window shows the backpack one 25-slot page at a time, along with the equipment slots,
 * money, name and VIP text, combat value, and a rotating preview model of the main player. Awake
 * builds the 25 reusable slot views once. OnEnable creates the preview, redraws everything, and
 * subscribes to PlayerData change delegates. OnDisable removes exactly those subscriptions and
 * destroys the preview. A combat value snapshot taken on enable is compared on disable to report
 * any gain. The window also hosts a quick talisman-swap list, a soul body button, and the sort and
 * slot-unlock actions, which send packets after optional confirmation boxes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;

public class KnapsackWindow : MonoBehaviour
{
    /// <summary>
    /// Slots per page. A backpack data index is page * 25 + slot, so page 2, slot 3 is item 53.
    /// </summary>
    const int PAGE_ITEM_NUM = 25;

    /// <summary>
    /// Template that Init_BackPack clones into m_ItemGrid, once per slot.
    /// </summary>
    public KnapsackItem m_KnapsackItem;
    public UIGrid       m_ItemGrid;
    /// <summary>
    /// Equipment slot views. A view index i reads EquipPack item
    /// ItemTool.EquipBackUIIndexToDataIndex(i), not item i.
    /// </summary>
    public KnapsackItem[] m_EquipItemObjects;
    public UILabel         m_BackPackSize;
    public UILabel         m_GoldCoin;
    public UILabel         m_SilverCoin;
    public TabController m_BackPackPageController;
    public TabButton[]   m_BackPackPageButton;
    /// <summary>
    /// CreateFakeObj points this spinner at the preview model and passes the two corner transforms
    /// to SetFakeObjView.
    /// </summary>
    public SpinWithMouse m_FakeObjSpin;
    public Transform m_FakeTopLeft;
    public Transform m_FakeBottomRight;

    // 战斗力
    public UISprite[] m_CombatValueNumber;
    public UILabel    m_PlayerName;
    /// <summary>
    /// The preview is created and destroyed by this name, so DestroyFakeObj and OnDestroy remove it
    /// without needing m_FakeObj.
    /// </summary>
    public static string FAKEOBJ_NAME = "backpack_fakeobj";

    /// <summary>
    /// One flag per backpack page, shown when IsNewInPage is true for that index.
    /// </summary>
    public UISprite[] m_PageNewFlag;

    public UILabel m_VipLabel;

    //一键更换护身符相关
    public GameObject m_ChangeTalismanBtn = null;
    /// <summary>
    /// Talisman list panel. UpdateData_EquipPack closes it whenever the equipment changes.
    /// </summary>
    public GameObject m_ChangeTalismanPanel = null;
    public UIGrid m_FastEquipTalismanListRoot = null;
    public FastEquipTalismanItem m_FastEquipTalismanItem = null;

    //魔魂相关
    public UISprite m_SoulBodyBtnPic = null;
    public UISprite m_SoulBodyBtnQuality = null;
    public GameObject m_SoulBodyLock = null;

    private static KnapsackWindow m_Instance;
    /// <summary>
    /// The 25 reused slot views, filled once in Init_BackPack. Paging only changes which data index
    /// each slot shows.
    /// </summary>
    private List<KnapsackItem> m_BackPackItemObjects = new List<KnapsackItem>();
    /// <summary>
    /// Current page, 0 to 4, set by OnPageTabChanged and used in the data index formula.
    /// </summary>
    private int  m_CurBackPackPage = 0;

    /// <summary>
    /// Set by CreateFakeObj. It stays null when there is no active scene or main player, or when
    /// creation fails.
    /// </summary>
    private Games.LogicObj.Obj_Fake m_FakeObj = null;

    public static KnapsackWindow Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        // Awake runs before the first OnEnable, so the slot views exist before UpdateData first
        // fills them.
        m_Instance = this;

        Init();
    }

    void OnEnable()
    {
        // A new preview is built on every enable and removed in OnDisable.
        CreateFakeObj();
        UpdateData();

        // Each pack change refreshes both views, because DealChangeTalismanBtn in
        // UpdateData_EquipPack scans the backpack. Every += here must be matched by a -= in
        // OnDisable, or the handlers would be added again on each enable.
        PlayerData.delegateMoneyChanged         += UpdateData_MoneyInfo;
        PlayerData.delegateBackPackItemChanged  += UpdateData_BackPack;
        PlayerData.delegateBackPackItemChanged  += UpdateData_EquipPack;
        PlayerData.delegateEquipPackItemChanged += UpdateData_BackPack;
        PlayerData.delegateEquipPackItemChanged += UpdateData_EquipPack;

        //战斗力变化的弹出
        PowerUpLogic.s_mOldCombatValue = GameManager.PlayerDataPool.CombatValue;
        PowerUpLogic.s_bShowRemind = false;

        //魔魂相关
        if (ObjManager.MainPlayer == null || ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_OpenSoulBodyLevel)
        {
            m_SoulBodyLock.SetActive(true);
            m_SoulBodyBtnPic.spriteName = string.Empty;
            m_SoulBodyBtnQuality.spriteName = string.Empty;
        }
        else
        {
            m_SoulBodyLock.SetActive(false);
            m_SoulBodyBtnPic.spriteName = SoulBodyTool.GetSoulBodyIcon(GameManager.PlayerDataPool.GetCurSoulBody());
            m_SoulBodyBtnQuality.spriteName = SoulBodyTool.GetSoulBodyQualityIcon(GameManager.PlayerDataPool.GetCurSoulBody());
        }
    }

    void OnDisable()
    {
        DestroyFakeObj();

        PlayerData.delegateMoneyChanged         -= UpdateData_MoneyInfo;
        PlayerData.delegateBackPackItemChanged  -= UpdateData_BackPack;
        PlayerData.delegateBackPackItemChanged  -= UpdateData_EquipPack;
        PlayerData.delegateEquipPackItemChanged -= UpdateData_BackPack;
        PlayerData.delegateEquipPackItemChanged -= UpdateData_EquipPack;

        // Only a gain is reported. An old value of 1000 and a current value of 1200 give
        // InitPowerInfo(1200, 200), while no change or a drop shows nothing.
        int nNewValue = GameManager.PlayerDataPool.CombatValue - PowerUpLogic.s_mOldCombatValue;

        if (nNewValue > 0)
        {
            PowerUpLogic.InitPowerInfo(GameManager.PlayerDataPool.CombatValue, nNewValue);
        }
    }

    void OnDestroy()
    {
        m_Instance = null;

        ObjManager.DestroyFakeObj(KnapsackWindow.FAKEOBJ_NAME);
    }

    public void UpdateCombatValue()
    {
        Utils.SetSpriteNumber(GameManager.PlayerDataPool.CombatValue, m_CombatValueNumber);
    }
    
    public void Init()
    {
        Init_BackPack();
        Init_EquipPack();
        Init_MoneyInfo();
    }

    public void CreateFakeObj()
    {
        // Without an active scene or main player, no preview is made and m_FakeObj is left as it
        // was.
        if (GameManager.CurActiveScene == null )
        {
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // The model id comes from the main player's profession and sex type.
        int nFakeObjID = Games.LogicObj.Obj_Char.GetPlayerFakeObjId( ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType );
        m_FakeObj = ObjManager.CreateFakeObj(nFakeObjID, ObjManager.MainPlayer, KnapsackWindow.FAKEOBJ_NAME, null, 16, null);

        // The spinner and view rectangle are wired only after a successful creation.
        if (m_FakeObj != null)
        {
            m_FakeObjSpin.target = m_FakeObj.transform;
            GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
        }
    }

    public void UpdateFakeObj(string szAvatarName, int nVisualId)
    {
        if (m_FakeObj != null)
        {
            m_FakeObj.ChangeAvatarVisual(szAvatarName, nVisualId);
        }
    }

    /// <summary>
    /// Does nothing without a current preview. Otherwise it changes the sex type and rebuilds the
    /// preview through DestroyFakeObj and CreateFakeObj.
    /// </summary>
    public void SetFakeObjSexType(int var)
    {
        if (m_FakeObj != null)
        {  
            m_FakeObj.SexType = var;
            DestroyFakeObj();
            CreateFakeObj();
        }
    }

    public void DestroyFakeObj()
    {
        ObjManager.DestroyFakeObj(KnapsackWindow.FAKEOBJ_NAME);
    }

    // 初始化背包数据
    public void Init_BackPack()
    {
        // 首先清空Grid下所有克隆项
        Utils.CleanGrid(m_ItemGrid.gameObject);
        for (int i = 0; i < PAGE_ITEM_NUM; ++i)
        {
            GameObject obj = AssetManager.InstantiateObjToParent(m_KnapsackItem.gameObject, m_ItemGrid.gameObject.transform, (i + 1000).ToString());
            if (obj != null)
            {
                KnapsackItem item = obj.GetComponent<KnapsackItem>();
                if (item != null)
                {
                    item.Init_Empty(null);
                    m_BackPackItemObjects.Add(item);
                }
            }
        }
        m_ItemGrid.Reposition();

        // Tab changes are routed to OnPageTabChanged, which repaints the page.
        m_BackPackPageController.delTabChanged = OnPageTabChanged;
    }

    public void Init_EquipPack()
    {
        for (int i=0; i<m_EquipItemObjects.Length; ++i)
        {
            m_EquipItemObjects[i].Init_Empty(null);
        }
    }

    public void Init_MoneyInfo()
    {
    }

    public void UpdateData()
    {
        // Full redraw in a fixed order: backpack, equipment, money, then player info.
        UpdateData_BackPack();
        UpdateData_EquipPack();
        UpdateData_MoneyInfo();
        UpdateData_PlayerInfo();
    }

    // 更新背包数据
    public void UpdateData_BackPack()
    {
        for (int i = 0; i < m_BackPackItemObjects.Count; ++i)
        {
            int nDataIndex = m_CurBackPackPage * PAGE_ITEM_NUM + i;
            ItemPack pack = GameManager.PlayerDataPool.BackPack;         
            // Indexes past the backpack capacity are drawn as locked slots whose click runs
            // OnClickReSize. For example, with capacity 50, page 2 (indexes 50 to 74) is fully
            // locked. A null item leaves the slot's previous content in place.
            if (nDataIndex < pack.ContainerSize)
            {
                Item item1 = GameManager.PlayerDataPool.BackPack.GetItem(nDataIndex);
                if (item1 != null)
                {
                    if (item1.IsValid())
                    {
                        m_BackPackItemObjects[i].Init_Item(item1, Click_BackPack_Item, true, string.Empty, true, true, false);
                    }
                    else
                    {
                        m_BackPackItemObjects[i].Init_Empty(null);
                    }
                }
            }
            else
            {
                m_BackPackItemObjects[i].Init_Lock(OnClickReSize);
            }
        }

        // Every page flag is recomputed, not only the current page's flag.
        for (int i = 0; i < m_PageNewFlag.Length; ++i)
        {
            m_PageNewFlag[i].gameObject.SetActive(IsNewInPage(i));
        }

        int total = GameManager.PlayerDataPool.BackPack.ContainerSize;
        // Used count is capacity minus empty slots. For example, capacity 50 with 12 empty gives
        // 38, formatted with 38 and 50.
        int used = total - GameManager.PlayerDataPool.BackPack.GetEmptySize();
        m_BackPackSize.text = StrDictionary.GetClientDictionaryString("#{110}", used, total);
    }

    // 更新装备数据
    public void UpdateData_EquipPack()
    {
        // Hidden first, then DealChangeTalismanBtn decides whether to show it again after the
        // equipment is drawn.
        m_ChangeTalismanBtn.gameObject.SetActive( false );
        
        for (int i = 0; i < m_EquipItemObjects.Length; ++i)
        {
            int nDataIndex = ItemTool.EquipBackUIIndexToDataIndex(i);
            Item item1 = GameManager.PlayerDataPool.EquipPack.GetItem(nDataIndex);
            if (item1 != null)
            {
                if (item1.IsValid())
                {
                    m_EquipItemObjects[i].Init_Item(item1, Click_EquipPack_Equip, false, string.Empty, false, false, false);
                }
                else
                {
                    m_EquipItemObjects[i].Init_Empty(null);
                }
            }
        }
        Utils.SetSpriteNumber(GameManager.PlayerDataPool.CombatValue, m_CombatValueNumber);

        //如果护身符面板在打开，则关闭
        if( m_ChangeTalismanPanel.activeInHierarchy )
        {
            OnCloseTalismanChoosePanel();
        }

        DealChangeTalismanBtn();
    }

    // 更新金钱信息
    public void UpdateData_MoneyInfo()
    {
        m_GoldCoin.text   =  GameManager.PlayerDataPool.GetMoney_GoldCoin().ToString();
        m_SilverCoin.text =  Utils.GetCurrencyStringForShow(CURRENCY_TYPE.CURRENCY_TYPE_SILVERCOIN);
    }
    public void UpdateData_PlayerInfo()
    {
        if (ObjManager.MainPlayer != null)
        {
            m_PlayerName.text = ObjManager.MainPlayer.RoleName;
            m_VipLabel.text = ObjManager.MainPlayer.VipLevelStr();
        }
    }
    
    public void OnPageTabChanged(TabButton tab)
    {
        // Tab names map to pages 0 to 4. Any other name keeps the current page but still repaints.
        if (tab.name == "ListButton01")
        {
            m_CurBackPackPage = 0;
        }
        else if(tab.name == "ListButton02")
        {
            m_CurBackPackPage = 1;
        }
        else if(tab.name == "ListButton03")
        {
            m_CurBackPackPage = 2;
        }
        else if(tab.name == "ListButton04")
        {
            m_CurBackPackPage = 3;
        }
        else if (tab.name == "ListButton05")
        {
            m_CurBackPackPage = 4;
        }
        UpdateData_BackPack();
    }

    public void OnClickNeaten()
    {
        // When HasStallTimeToOverlap is true, the player chooses: OK sends op type 2 and Cancel
        // sends op type 1. Otherwise op type 1 is sent directly.
        if (GameManager.PlayerDataPool.BackPack.HasStallTimeToOverlap())
        {
            MessageBoxController.OpenOKCancelBox(6308, -1, delegate { OnClickNeatenOK(2); }, delegate { OnClickNeatenOK(1); }, -1, -1, MessageBoxController.PASSWORD.INVALID);
        }
        else
        {
            OnClickNeatenOK(1);
        }
    }

    public void OnClickNeatenOK(int opType)
    {
        CG_NEATEN_ITEMPACK_PAK packet = new CG_NEATEN_ITEMPACK_PAK();
        // Pack type 0 is used both here and in the unlock packet, and this window only sorts or
        // unlocks the backpack.
        packet.data.PackType = 0;
        packet.data.OpType = opType;
        packet.SendPacket();
    }
    // 点击格子ReSize按钮
    public void OnClickReSize(Item null_tem)
    {
        // Looks up the next unlock step, BackPackUnlockIndex + 1. A missing table row shows notice
        // 128 and does nothing else.
        int unlockIndex = GameManager.PlayerDataPool.BackPackUnlockIndex;
        Games.Table.Tab_UnlockBackPack line = Games.Table.TableManager.GetUnlockBackPackByID(unlockIndex + 1, 0);
        if (line != null)
        {
            if (ObjManager.MainPlayer == null)
            {
                return;
            }
            if (line.RequireLevel > ObjManager.MainPlayer.Level)
            {
                Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{129}", line.RequireLevel), false);
                return;
            }

            string text = string.Empty;
            // The price text uses the yuanbao amount when it is above zero. Otherwise it uses the
            // gold coin amount, and if both are zero the text stays empty.
            if (line.YuanBaoNum > 0)
            {
                text = StrDictionary.GetClientDictionaryString("#{134}", line.YuanBaoNum);
            }
            else if (line.GoldCoinNum > 0)
            {
                text = StrDictionary.GetClientDictionaryString("#{133}", line.GoldCoinNum);
            }
            // Both amounts are captured from the row into the OK callback.
            MessageBoxController.OpenOKCancelBox(text, null, delegate { OnClickReSizeOK(line.YuanBaoNum, line.GoldCoinNum); }, null, MessageBoxController.PASSWORD.INVALID);
        }
        else
        {
            Utils.CentreNotice(128, false);
        }
    }
    public void OnClickReSizeOK(int yuanbaoNum, int gcoinNum)
    {
        // Only GetMoney_YuanBao is compared. If it is short, a box offers the shopping mall, and
        // otherwise the unlock packet is sent.
        if (GameManager.PlayerDataPool.GetMoney_YuanBao() < yuanbaoNum)
        {           
            MessageBoxController.OpenOKCancelBox(3683, -1, delegate { ShoppingMallController.OpenShoppingMall((int)Games.Charge.ChargeProductType.YuanBao2RMB); }, null, -1, -1, MessageBoxController.PASSWORD.INVALID);
        }
        else
        {
            CG_ITEMPACK_UNLOCK_PAK packet = new CG_ITEMPACK_UNLOCK_PAK();
            packet.data.packtype = 0;
            packet.data.type = 1;
            packet.SendPacket();
        }
    }

    public void OnClickStoragePack()
    {
        if (VipHelper.Vip_IsOpenRemoteStorage())
        {
            // Queues reopening of this window for the UI manager, then shows the warehouse UI.
            UIManager.m_delAfterStart = () => { UIManager.ShowUI( UIInfo.Knapsack ); };
            UIManager.ShowUI(UIInfo.WareHouse);
        }
        else
        {
            // When remote storage is not available, the notice shown depends on whether VIP is
            // switched on in the config.
            if (GlobeVar._GameConfig.m_bOpenVip)
            {
                Utils.CentreNotice(5718);
            }
            else
            {
                Utils.CentreNotice(4205);
            }
        }
    }

    // 点击背包物品图标
    public void Click_BackPack_Item(Item item)
    {
        if (item != null && item.IsValid() )
        {
            // Equipment shows the unequipped equipment tooltip, and other items show the normal
            // item tooltip.
            if (item.IsEquipMent())
            {
                EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.UnEquiped);
            }
            else
            {
                ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.Normal);
            }
        }
    }

    // 点击装备栏物品图标
    public void Click_EquipPack_Equip(Item item)
    {
        if (item != null && item.IsValid())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.Equiped);
        }
    }
	
	
	
	// 检查Page上的物品是否有新的（有新的被标为new）
	public bool IsNewInPage(int pageIndex)
	{
		// Only pages 0 to 4 are checked. The method returns true at the first valid item on the
		// page whose Guid is in NewItemList.
		if (pageIndex >= 5 || pageIndex < 0)
		        return false;
		for (int i=0; i<PAGE_ITEM_NUM; ++i)
		{
			int nDataIndex = pageIndex * PAGE_ITEM_NUM + i;
            Item item = GameManager.PlayerDataPool.BackPack.GetItem(nDataIndex);
			if (item != null && item.IsValid() && GameManager.PlayerDataPool.BackPack.NewItemList.Contains(item.Guid))
			{
				return true;
			}
		}
		return false;
	}

    //点击快速更换护身符的回调
    public void OnOpenTalismanChoosePanel()
    {
        m_ChangeTalismanPanel.gameObject.SetActive(true);
        ShowTalismanItems();
    }

    public void OnCloseTalismanChoosePanel()
    {
        m_ChangeTalismanPanel.gameObject.SetActive(false);
    }

    private void ShowTalismanItems()
    {
        // The list is rebuilt from scratch on each open.
        Utils.CleanGrid(m_FastEquipTalismanListRoot.gameObject);

        List<Item> blessItemSetTmp = new List<Item>();
        blessItemSetTmp.Clear();

        ItemPack pack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_BACKPACK);
        for (int i = 0; i < pack.ContainerSize; ++i)
        {
            Item item = pack.GetItem(i);
            if (item == null)
                continue;

            // Only valid, equippable talismans from the whole backpack are listed.
            if (item.IsValid() && item.IsTalisman() && item.IsCanEquip())
            {
                blessItemSetTmp.Add(item);
            }
        }

        // Sorted by combat value, highest first. With values 300 and 500, the comparer returns 500
        // - 300 = 200 for (300, 500), so 500 comes first.
        blessItemSetTmp.Sort(delegate(Item a, Item b) { return b.GetCombatValue() - a.GetCombatValue();});

        int equipCounter = 0;
        foreach (Item blessItemTmp in blessItemSetTmp)
        {

            GameObject item = AssetManager.InstantiateObjToParent(m_FastEquipTalismanItem.gameObject, m_FastEquipTalismanListRoot.gameObject.transform, (equipCounter + 1000).ToString());
            // The counter increases even when instantiation fails, so clone names follow list
            // positions.
            ++equipCounter;
            if (item != null)
            {
                FastEquipTalismanItem talismanItem = item.GetComponent<FastEquipTalismanItem>();

                if (null != talismanItem)
                {
                    talismanItem.InitFastItem(blessItemTmp);

                    if (talismanItem.m_packItem != null)
                    {
                        talismanItem.m_packItem.Init_Item(blessItemTmp, null, false, string.Empty, false, false, false);
                    }
                }
            }
            m_FastEquipTalismanListRoot.Reposition();
        }
    }
	// 点击装备栏物品图标
    public void Click_EquipPack_UnEquiped(Item item)
    {
        if (item != null && item.IsValid())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.UnEquiped);
        }
    }

    private void DealChangeTalismanBtn()
    {
        // The button needs a valid item in EquipPack slot 9 and at least one valid talisman
        // anywhere in the backpack. The scan stops at the first talisman found.
        Item item1 = GameManager.PlayerDataPool.EquipPack.GetItem(9);
        if (item1 == null)
        {
            m_ChangeTalismanBtn.gameObject.SetActive(false);
            return;
        }

        if (!item1.IsValid())
        {
            m_ChangeTalismanBtn.gameObject.SetActive(false);
            return;
        }

        bool bFind = false;

        ItemPack pack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_BACKPACK);
        for (int i = 0; i < pack.ContainerSize; ++i)
        {
            Item item = pack.GetItem(i);
            if (item == null)
                continue;

            if (!item.IsValid())
                continue;

            if (item.IsTalisman())
            {
                bFind = true;
                break;
            }
        }

        m_ChangeTalismanBtn.gameObject.SetActive(bFind);
    }

    //战斗力变化逻辑
    public void OnBePowerClick()
    {
        // Checks run in order: main player present, power-up tips enabled in config, then level 16
        // or above. Only after all pass does it open the tips UI and send the click packet.
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (!GlobeVar._GameConfig.OpenPowerUpTips)
        {
            Utils.CentreNotice(885);
            return;
        }

        if (ObjManager.MainPlayer.Level < 16)
        {
            Utils.CentreNotice(6591);
            return;
        }
        UIManager.ShowUI(UIInfo.PowerUpTips);

        CG_POWERUPTIPS_OPT_PAK PakData = new CG_POWERUPTIPS_OPT_PAK();
        PakData.data.optType = (int)POWERUP_OPT_TYPE.BEPOWER_CLICK;
        PakData.SendPacket();
    }

    //魔魂打开
    public void OnSoulBodyClick()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // Below the configured level, it shows notice 3762 instead of the soul body tips.
        if (ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_OpenSoulBodyLevel)
        {
            Utils.CentreNotice(3762);
            return;
        }

        SoulBodyTipsController.Show(GameManager.PlayerDataPool.GetCurSoulBody(),true, ObjManager.MainPlayer.Profession);
    }
}
