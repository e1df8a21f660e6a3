/*
 * Drives the character equipment panel. It fills the equipment slots from the player's equip pack
 * and shows a rotatable fake copy of the main player. It also prints the name, VIP text and combat
 * value, and gates the soul body and power-up buttons by level. OnEnable subscribes
 * UpdateData_EquipPack to equip-pack changes and runs UpdateEquipViewInfo, which creates the fake
 * object and fills every field; OnDisable unsubscribes and destroys the fake object. The talisman
 * quick-swap panel lists valid, equippable backpack talismans sorted by combat value; it is closed
 * on every equip-pack refresh, and reopening it rebuilds the list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.Item;
using Games.GlobeDefine;
using Games.LogicObj;

public class RoleShowEquipLogic : UIControllerBase<RoleShowEquipLogic> 
{
    /// <summary>
    /// CreateFakeObj and DestroyFakeObj both locate the fake object by this name, so they must
    /// share the same value.
    /// </summary>
    public static string FAKEOBJ_NAME = "RoleView_fakeobj"; //假对象的名字
 
    public KnapsackItem[] m_EquipItemObjects;
	public SpinWithMouse m_FakeObjSpin;
    public Transform m_FakeTopLeft;
    public Transform m_FakeBottomRight;
    public UISprite[] m_CombatValueNumber;    
    public UILabel m_PlayerName;
    public UILabel m_VipLabel;
    public GameObject m_SamsaraFlag; //转生标志
    public GameObject m_ChangeTalismanBtn;
    public GameObject m_ChangeTalismanPanel;
    public UIGrid m_FastEquipTalismanListRoot;
    public FastEquipTalismanItem m_FastEquipTalismanItem;
    public UISprite m_SoulBodyBtnPic;
    public UISprite m_SoulBodyBtnQuality;
    public GameObject m_SoulBodyLock;
    /// <summary>
    /// Last fake object returned by CreateFakeObj; DestroyFakeObj removes by name and does not
    /// reset this field.
    /// </summary>
    private Games.LogicObj.Obj_Fake m_FakeObj;
    /// <summary>
    /// Registers the singleton and blanks every slot before any pack data is read, so slots that
    /// UpdateData_EquipPack leaves untouched show as empty.
    /// </summary>
    void Awake()
    {
        SetInstance(this);
        Init_EquipPack();
    }

    private void OnEnable()
    {
		// Added here and removed in OnDisable, so equip-pack changes refresh this panel through
		// this handler only while it is enabled.
		PlayerData.delegateEquipPackItemChanged += UpdateData_EquipPack;
        UpdateEquipViewInfo();
    }

    private void OnDisable()
    {
		PlayerData.delegateEquipPackItemChanged -= UpdateData_EquipPack;
        // The fake object is created again on the next OnEnable through UpdateEquipViewInfo.
        DestroyFakeObj();                
    }

    public void CreateFakeObj()
    {
        // Both the active scene and the main player are required: the scene receives the view
        // corners and the player supplies profession, sex and the source for the copy.
        if (null == GameManager.CurActiveScene)
        {
            return;
        }

        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        int nFakeObjID = Obj_Char.GetPlayerFakeObjId(ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType);
        m_FakeObj = ObjManager.CreateFakeObj(nFakeObjID, ObjManager.MainPlayer, FAKEOBJ_NAME, null, 16, null);
        if (m_FakeObj != null)
        {
			// Mouse spin rotates the fake object's transform, and the scene is handed the two
			// corner transforms that bound the fake view.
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
    /// Writes the new sex on the current fake object, then destroys it by name and calls
    /// CreateFakeObj again; nothing happens when no fake object exists.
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

    void UpdateEquipViewInfo()
    {
        CreateFakeObj();
        UpdateData_EquipPack();
        if(null != ObjManager.MainPlayer)
        {
            m_PlayerName.text = ObjManager.MainPlayer.RoleName;
            m_VipLabel.text = ObjManager.MainPlayer.VipLevelStr(); 
            // The rebirth flag is hidden whenever a main player exists; no code in this panel
            // turns it on.
            m_SamsaraFlag.SetActive(false);
        }
        // The soul body entry stays locked with blank sprites when there is no main player or its
        // level is below m_OpenSoulBodyLevel; OnSoulBodyClick applies the same level gate.
        if (null == ObjManager.MainPlayer || ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_OpenSoulBodyLevel)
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

    public void UpdateCombatValue()
    {
        Utils.SetSpriteNumber(GameManager.PlayerDataPool.CombatValue, m_CombatValueNumber);        
    }

	/// <summary>
	/// Refreshes every slot from the equip pack, the combat value digits and the talisman button;
	/// it is also the handler for equip-pack change events.
	/// </summary>
	public void UpdateData_EquipPack()
	{
        // Hidden first; DealChangeTalismanBtn at the end decides whether it shows again.
        m_ChangeTalismanBtn.gameObject.SetActive(false);
        for (int i = 0; i < m_EquipItemObjects.Length; i++)
        {
            // UI slot order differs from pack storage order, so each UI index i is mapped to its
            // data index before the lookup.
            int nDataIndex = ItemTool.EquipBackUIIndexToDataIndex(i);
            Games.Item.Item item = GameManager.PlayerDataPool.EquipPack.GetItem(nDataIndex);
            // A null item leaves the slot as it was; a non-null but invalid item resets the slot
            // to empty.
            if (item != null)
            {
                if (item.IsValid())
                {
                    m_EquipItemObjects[i].Init_Item(item, Click_EquipPack_Equip, false);
                }
                else
                {
                    m_EquipItemObjects[i].Init_Empty(null);
                }
            }
        }

        Utils.SetSpriteNumber(GameManager.PlayerDataPool.CombatValue, m_CombatValueNumber);
        // An open talisman list was built from the previous pack contents, so it is closed instead
        // of being left stale.
        if (m_ChangeTalismanPanel.activeInHierarchy)
        {
            OnCloseTalismanChoosePanel();
        }
        
        DealChangeTalismanBtn();
	}    

    public void DestroyFakeObj()
    {
        ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
    }

	public void Init_EquipPack()
	{
        for (int i = 0; i < m_EquipItemObjects.Length; i++)
        {
            m_EquipItemObjects[i].Init_Empty(null);
        }
	}

    /// <summary>
    /// Tooltip for an item already worn, opened in Equiped mode; null or invalid items are ignored.
    /// </summary>
    public void Click_EquipPack_Equip(Games.Item.Item item)
    {
        if (item != null && item.IsValid())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.Equiped, null);
        }
    }
			
    public void OnOpenTalismanChoosePanel()
    {
        m_ChangeTalismanPanel.gameObject.SetActive(true);
        ShowTalismanItems();
    }

    public void OnCloseTalismanChoosePanel()
    {
        m_ChangeTalismanPanel.gameObject.SetActive(false);
    }

    void ShowTalismanItems()
    {
        // Old entries are removed first so repeated openings do not stack duplicate rows.
        Utils.CleanGrid(m_FastEquipTalismanListRoot.gameObject);

        List<Games.Item.Item> listItems = new List<Games.Item.Item>();
        listItems.Clear();
        ItemPack epack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_BACKPACK);
        for (int i = 0; i < epack.ContainerSize; i++)
        {
            Games.Item.Item item = epack.GetItem(i) as Games.Item.Item;
            if (item==null)
            {
                continue;
            }
            // Only valid talismans that pass IsCanEquip are listed; DealChangeTalismanBtn checks
            // validity and IsTalisman but not IsCanEquip.
            if (item.IsValid() && item.IsTalisman() && item.IsCanEquip())
            {
                listItems.Add(item);
            }
        }

        // Descending combat value: for a = 100 and b = 250 the delegate returns 150, which is
        // positive, so b sorts before a.
        listItems.Sort(delegate(Games.Item.Item a, Games.Item.Item b) { return b.GetCombatValue() - a.GetCombatValue(); });

        int nCount = 0; 
        foreach (Games.Item.Item t in listItems)
        {
            // Each row is a clone of the template item parented under the grid; the item is then
            // set on the row and on its inner pack item display, with no click handler.
            GameObject itemObj = AssetManager.InstantiateObjToParent(m_FastEquipTalismanItem.gameObject, m_FastEquipTalismanListRoot.gameObject.transform, (nCount + 1000).ToString()) as GameObject;
            if (null != itemObj)
            {
                FastEquipTalismanItem item = itemObj.GetComponent<FastEquipTalismanItem>();
                if (null != item)
                {
                    item.InitFastItem(t);
                    if (null != item.m_packItem)
                    {
                        item.m_packItem.Init_Item(t, null, false);
                    }
                }
            }

            // The grid layout is recalculated so the cloned rows are positioned.
            m_FastEquipTalismanListRoot.Reposition();
        }

    }

    /// <summary>
    /// Counterpart for items not worn, opening the tooltip in UnEquiped mode.
    /// </summary>
    public void Click_EquipPack_UnEquiped(Games.Item.Item item)
    {
        if (item != null && item.IsValid())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.UnEquiped, null);
        }
    }

    void DealChangeTalismanBtn()
    {

        // Equip-pack data slot 9 must hold a valid item before the swap button can show.
        Games.Item.Item item = GameManager.PlayerDataPool.EquipPack.GetItem(9);

        if (null == item)
        {
            m_ChangeTalismanBtn.gameObject.SetActive(false);
            return;
        }
        if (!item.IsValid())
        {
            m_ChangeTalismanBtn.gameObject.SetActive(false);
            return;
        }

        bool isHaveTttems = false;

        ItemPack epack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_BACKPACK);
        // The search stops at the first valid talisman in the backpack, because one is enough to
        // show the button.
        for (int i = 0; i < epack.ContainerSize; i++)
        {
            Games.Item.Item tmpItem = epack.GetItem(i) as Games.Item.Item;
            if (tmpItem == null)
            {
                continue;
            }
            if (!tmpItem.IsValid())
            {
                continue;
            }
            if (tmpItem.IsTalisman())
            {
                isHaveTttems = true;
                break;
            }
        }

        m_ChangeTalismanBtn.gameObject.SetActive(isHaveTttems);
    }
    //升级助手
    public void OnBePowerClick()
    {
        // The checks run in order: main player present, OpenPowerUpTips on (else notice 885),
        // level at least 16 (else notice 6591); only then does the tips UI open and a request with
        // optType 0 go out.
        if (null == ObjManager.MainPlayer)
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
        CG_POWERUPTIPS_OPT_PAK packet = new CG_POWERUPTIPS_OPT_PAK();
        packet.data.optType = 0;
        packet.SendPacket();
    }
    public void OnSoulBodyClick()
    {
        if(null == ObjManager.MainPlayer)
        {
            return;
        }
        // Below the soul body level, notice 3762 replaces the tips window.
        if(ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_OpenSoulBodyLevel)
        {
            Utils.CentreNotice(3762);
            return;
        }
        SoulBodyTipsController.Show(GameManager.PlayerDataPool.GetCurSoulBody(), true, ObjManager.MainPlayer.Profession);
    }
}
