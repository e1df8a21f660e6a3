/*
 * Drives a VIP panel as a singleton MonoBehaviour: on each enable it selects the player's reached
 * VIP level, then UpdateData redraws the payment progress, the privilege list, the prize rewards
 * and the browsing arrows. The previewed level lives in m_ChooseVipLevel, which the arrow handlers
 * step between 1 and the maximum preview level before calling UpdateData again, and which the
 * privilege, prize, arrow and compare code all read. The prize display turns on one of four layout
 * roots and may build a rotatable preview model under FAKEOBJ_NAME, which is destroyed at every
 * prize refresh and when the panel is disabled.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using System.Collections.Generic;

public class VipLogic : MonoBehaviour 
{
	/// <summary>
	/// Key passed to ObjManager for the preview model; each CreateFakeObj below is preceded by
	/// DestroyFakeObj with this name, and UpdatePrizeItem and OnDisable also destroy it.
	/// </summary>
	public static string FAKEOBJ_NAME = "viplogic_fakeobj";
	private enum MODEENUM
	{
		ITEM_WITH_MODEL = 0,
		ONLY_ITEM = 1,
		ONLY_SPIRIT = 2,
		SPIRIT_WITH_ITEM = 3,
	}

	public UISprite m_VipIcon;
	public UIProgressBar m_VipPayProgress;
	public UILabel m_VipProgressLabel;
	public UILabel m_VipPayLabel;

	public UILabel m_VipPrizeLabel;
	public UIGrid m_VipPrizeGrid_ItemModel;
	public UIGrid m_VipPrizeGrid_OnlyItem;
	public UIGrid m_VipPrizeGrid_SpiritItem;
	public UITexture m_VipPrizeTexture_OnlySpirit;
	public UILabel m_VipPrizeSpiritName_OnlySpirit;
	public UITexture m_VipPrizeTexture_SpiritItem;
	public UILabel m_VipPrizeSpiritName_SpiritItem;

	/// <summary>
	/// Reward slots for the three item layouts; UpdatePrizeItem fills them by index from a
	/// four-entry reward list and hides any slot without a valid entry.
	/// </summary>
	public KnapsackItem[] m_VipPrizeItems_ItemModel;
	public KnapsackItem[] m_VipPrizeItems_OnlyItem;
	public KnapsackItem[] m_VipPrizeItems_SpiritItem;

	public VIPPrivilegeItem m_VIPPrivilegeItem;
	public UIScrollView m_VipPrivilegeScrollView;
	public UITable m_VipPrivilegeTable;
	public UILabel m_VipPrivilegeLabel;

	public VipCompareLogic m_CompareVip;

	public SpinWithMouse m_FakeObjSpin;
	public Transform m_FakeTopLeft;
	public Transform m_FakeBottomRight;
	public UISprite m_PrizeBagSprite;
	public GameObject m_PrizeModelObject;

	public UISprite m_NextVipIcon;
	public UIButton m_LeftArrow;
	public UIButton m_RightArrow;

	public GameObject m_PrizeMode_ItemModel;
	public GameObject m_PrizeMode_OnlyItem;
	public GameObject m_PrizeMode_OnlySpirit;
	public GameObject m_PrizeMode_SpiritItem;
	
	/// <summary>
	/// Level being previewed, not the level reached; set by InitVipLevel, stepped by the arrow
	/// handlers only while it stays within 1 to VipHelper.GetMaxPreviewLevel(), and read by the
	/// privilege, prize, arrow and compare code.
	/// </summary>
	private int m_ChooseVipLevel;
	
	/// <summary>
	/// Last preview model built by UpdatePrizeItemFakeObj; its transform becomes the SpinWithMouse
	/// target so the spinner acts on the current model.
	/// </summary>
	Games.LogicObj.Obj_Fake m_FakeObj;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() returns null before the panel object
    /// has woken or after it is destroyed.
    /// </summary>
    private static VipLogic m_Instance = null;

    public static VipLogic Instance()
    {
        return m_Instance;
    }

	void Awake()
	{
		m_Instance = this;
	}

    /// <summary>
    /// Runs on every enable, so reopening the panel resets the previewed level to the reached one;
    /// InitVipLevel must come before UpdateData because every section but the progress bar reads
    /// m_ChooseVipLevel.
    /// </summary>
    void OnEnable()
	{
		InitVipLevel();
		UpdateData();
	}

	/// <summary>
	/// Removes the preview model when the panel hides; the next enable rebuilds it through
	/// UpdateData if the chosen level calls for one.
	/// </summary>
	void OnDisable()
	{
		ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
	}

	void OnDestroy()
	{
		m_Instance = null;
	}
    //读取服务器发过来的Vip等级，检测达到的最大等级，默认选中最大等级的VIP
	public void InitVipLevel()
	{
		// A reached level of 0 or less falls back to 1, e.g. VipCostLevel 0 gives 1 and
		// VipCostLevel 4 gives 4.
		m_ChooseVipLevel = 1;
        int nMaxLevel = GameManager.PlayerDataPool.VipCostLevel;
        if (nMaxLevel > 0)
        {
            m_ChooseVipLevel = nMaxLevel;
        } 
    }
	//刷新data
	public void UpdateData()
    {
        // The progress bar always reflects the reached level, while the privilege list, prizes and
        // arrows follow m_ChooseVipLevel, so the arrow handlers call this whole method after
        // changing it.
        UpdatePayProgress();
        UpdatePrivilege();
        UpdatePrizeItem();
        UpdateArrow();
    }
    //刷新充值进度
	public void UpdatePayProgress()
	{
        // Worked case: if VipCost is 1500, VipCostLevel is 2, GetTotalVipCost(2) returns 1000 and
        // GetLevelVipCost(3) returns 2000, then 500 has been paid into the next level, the bar
        // reads 0.25, the label shows 500/2000 and 1500 remains.
        long vipcost = GameManager.PlayerDataPool.VipCost;
        int maxlevel = GameManager.PlayerDataPool.VipCostLevel;
        int nextlevel = maxlevel + 1;

        // The long difference is narrowed to int by an explicit cast, which keeps only the low 32
        // bits when it lies outside the int range.
        int vipcost_nextlevel = (int)(vipcost - VipHelper.GetTotalVipCost(maxlevel));
        int maxvipcost = VipHelper.GetLevelVipCost(nextlevel);
        int diffvipcost = maxvipcost - vipcost_nextlevel;

        m_VipIcon.spriteName = VipHelper.GetIconString(maxlevel, true);
        m_NextVipIcon.spriteName = VipHelper.GetIconString(nextlevel, true);
		// With a next-level cost of 0 or less the division is skipped, and the bar and its label
		// keep whatever they showed before.
		if(maxvipcost > 0)
		{
			m_VipPayProgress.value = (float)vipcost_nextlevel / (float)maxvipcost;
            m_VipProgressLabel.text = string.Format("{0}/{1}", vipcost_nextlevel, maxvipcost);
		}
        if (diffvipcost > 0)
        {
            m_VipPayLabel.text = StrDictionary.GetClientDictionaryString("#{2763}", diffvipcost, nextlevel);
        }
        else
        {
            m_VipPayLabel.text = string.Empty;
        }
	}

	/// <summary>
	/// Hides all four layout roots and drops any preview model first, so only the branch chosen
	/// below is visible; if the VIP row or the main player is missing, the prize area stays empty
	/// apart from the heading label.
	/// </summary>
	public void UpdatePrizeItem()
	{
        m_PrizeMode_ItemModel.SetActive(false);
        m_PrizeMode_OnlyItem.SetActive(false);
        m_PrizeMode_OnlySpirit.SetActive(false);
        m_PrizeMode_SpiritItem.SetActive(false);
        ObjManager.DestroyFakeObj(FAKEOBJ_NAME);

		m_VipPrizeLabel.text = StrDictionary.GetClientDictionaryString("#{2764}", m_ChooseVipLevel);

        Games.Table.Tab_VipLevel TabVipLevel = Games.Table.TableManager.GetVipLevelByID(m_ChooseVipLevel, 0);
        if (TabVipLevel != null)
        {
            Games.LogicObj.Obj_Player mainPlayer = ObjManager.MainPlayer;
            
            if (mainPlayer != null)
                {
                int profession = mainPlayer.Profession;

                // The reward list always has four entries in a fixed order: the
                // profession-specific main item, then extras A, B and C, each marked bound;
                // entries whose IsValid() is false are hidden by the layouts below rather than
                // removed here.
                List<Item> itemList = new List<Item>();
                Item item0 = new Item();
                item0.DataID = TabVipLevel.GetLeveUpItemIdbyIndex(profession);
                item0.StackCount = TabVipLevel.LevelUpItemCount;
                item0.Bind = true;
                itemList.Add(item0);
                Item item1 = new Item();
                item1.DataID = TabVipLevel.LeveUpExtraItemIdA;
                item1.StackCount = TabVipLevel.LeveUpExtraItemCountA;
                item1.Bind = true;
                itemList.Add(item1);
                Item item2 = new Item();
                item2.DataID = TabVipLevel.LeveUpExtraItemIdB;
                item2.StackCount = TabVipLevel.LeveUpExtraItemCountB;
                item2.Bind = true;
                itemList.Add(item2);
                Item item3 = new Item();
                item3.DataID = TabVipLevel.LeveUpExtraItemIdC;
                item3.StackCount = TabVipLevel.LeveUpExtraItemCountC;
                item3.Bind = true;
                itemList.Add(item3);
                //首先检测是不是有模型升级物品，这个VIP道具物品和模型绑定
                //有的话显示第一个模型道具，隐藏其余的
                //没有的话，显示精灵物品显示，
                //如果是精灵物品奖励的话显示精灵物品
                //否则显示指定数目的物品
                if (TabVipLevel.LevelUpFakeObjId > 0)
                {
                    //显示物品模型
                    for (int i = 0; i < m_VipPrizeItems_ItemModel.Length; i++)
                    {
                        // Slot i shows itemList[i], so with four entries any fifth or later slot
                        // is hidden; this layout is chosen from LevelUpFakeObjId alone, before any
                        // item type is checked.
                        if (i < itemList.Count)
                        {
                            Item item = itemList[i];
                            if (item != null && item.IsValid())
                            {
                                //第一个物品显示为模型，后续便如数目大于1的话，显示两个
                                string stackCountStr = string.Format("X{0}", item.StackCount);
                                m_VipPrizeItems_ItemModel[i].Init_Item(item, KnapsackItem.ClickOpenInfoTips, true, stackCountStr);
                                m_VipPrizeItems_ItemModel[i].gameObject.SetActive(true);

                                // Only the first entry, and only when it is valid, is passed on
                                // for the 3D model; the other valid entries appear as ordinary
                                // slots.
                                if (i == 0)
                                {
                                    UpdatePrizeItemFakeObj(itemList[0], TabVipLevel.LevelUpFakeObjId);
                                }
                            } else
                            {
                                m_VipPrizeItems_ItemModel[i].gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            m_VipPrizeItems_ItemModel[i].gameObject.SetActive(false);
                        }
                    }
                    // Asks the grid to lay out its children again after slots were shown or
                    // hidden, so positions follow the new set of active slots.
                    m_VipPrizeGrid_ItemModel.repositionNow = true;
                    m_PrizeMode_ItemModel.SetActive(true);
                }
                else if (item0.IsSpiritItem())
                {
                    //显示精灵物品奖励
                    int spiritID = item0.GetSpiritId();
                    // Only item1 decides between the spirit-plus-items layout and the spirit-only
                    // layout; if extra A is invalid, extras B and C are not shown even when valid.
                    if (item1.IsValid())
                    {
                        {
                            // A missing spirit row leaves the name label and texture as they were,
                            // yet the layout is still turned on below.
                            Games.Table.Tab_Spirits spiritTable = Games.Table.TableManager.GetSpiritsByID(spiritID, 0);
                            if (spiritTable != null)
                            {
                                m_VipPrizeSpiritName_SpiritItem.text = spiritTable.Name;
                                SpiritsData.LoadSpiritsTex(m_VipPrizeTexture_SpiritItem, spiritTable.BigTexName);
                            }
                        }
                        //显示精灵物品和额外的物品
                        for (int i = 0; i < m_VipPrizeItems_SpiritItem.Length; i++)
                        {
                            // Slots are offset by one because item0 is drawn as the spirit
                            // picture: slot 0 shows extra A, slot 1 extra B, slot 2 extra C, and
                            // slot 3 onward is hidden.
                            if (i+1 < itemList.Count)
                            {
                                Item item = itemList[i+1];
                                if (item != null && item.IsValid())
                                {
                                    string stackCountStr = string.Format("X{0}", item.StackCount);
                                    m_VipPrizeItems_SpiritItem[i].Init_Item(item, KnapsackItem.ClickOpenInfoTips, true, stackCountStr);
                                    m_VipPrizeItems_SpiritItem[i].gameObject.SetActive(true);
                                }
                                else
                                {
                                    m_VipPrizeItems_SpiritItem[i].gameObject.SetActive(false);
                                }
                            }
                            else
                            {
                                m_VipPrizeItems_SpiritItem[i].gameObject.SetActive(false);
                            }
                        }
                        m_VipPrizeGrid_SpiritItem.repositionNow = true;
                        m_PrizeMode_SpiritItem.SetActive(true);
                    }
                    else
                    {
                        //显示精灵物品
                        {
                            Games.Table.Tab_Spirits spiritTable = Games.Table.TableManager.GetSpiritsByID(spiritID, 0);
                            if (spiritTable != null)
                            {
                                m_VipPrizeSpiritName_OnlySpirit.text = spiritTable.Name;
                                SpiritsData.LoadSpiritsTex(m_VipPrizeTexture_OnlySpirit, spiritTable.BigTexName);
                            }
                        }
                        m_PrizeMode_OnlySpirit.SetActive(true);
                    }
                }
                else
                {
                    //显示指定数目的物品
                    for (int i = 0; i < m_VipPrizeItems_OnlyItem.Length; i++)
                    {
                        // Plain layout: slot i shows itemList[i] including the main item, with the
                        // same validity and bounds rules as the model layout.
                        if (i < itemList.Count)
                        {
                            Item item = itemList[i];
                            if (item != null && item.IsValid())
                            {
                                string stackCountStr = string.Format("X{0}", item.StackCount);
                                m_VipPrizeItems_OnlyItem[i].Init_Item(itemList[i], KnapsackItem.ClickOpenInfoTips, true, stackCountStr);
                                m_VipPrizeItems_OnlyItem[i].gameObject.SetActive(true);
                            }
                            else
                            {
                                m_VipPrizeItems_OnlyItem[i].gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            m_VipPrizeItems_OnlyItem[i].gameObject.SetActive(false);
                        }
                    }
                    m_VipPrizeGrid_OnlyItem.repositionNow = true;
                    m_PrizeMode_OnlyItem.SetActive(true);
                }
            }
        }
	}

	//创建物品模型
	public void UpdatePrizeItemFakeObj(Item item, int fakeObjId)
	{
		// Requires an active scene because every successful branch calls SetFakeObjView on it;
		// with no scene or no item nothing changes, not even the bag sprite.
		if(GameManager.CurActiveScene == null)
		{
			return;
		}
		if(item == null)
		{
			return;
		}

		// Defaults to the bag picture; a branch swaps to the model object only after its own
		// checks pass, so an item that matches no branch or fails its checks leaves the bag shown.
		m_PrizeBagSprite.gameObject.SetActive(true);
		m_PrizeModelObject.gameObject.SetActive(false);
		//根据物品创建模型
		if (ObjManager.MainPlayer != null)
		{
			// fakeobjid, derived from the player's profession and sex, is used only by the weapon
			// branch; the talisman, fellow-box and mount branches use the fakeObjId argument,
			// whose name differs only in case.
			int profession = ObjManager.MainPlayer.Profession;
			int sex = ObjManager.MainPlayer.SexType;
			int fakeobjid = Games.LogicObj.Obj_Char.GetPlayerFakeObjId(profession, sex);
			
			if(item.IsWeapon())
			{
				int visualid = item.GetVisualId();
				// With a visual id of -1 no model is built and the bag picture stays.
				if(visualid != -1)
				{
					ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
					Games.LogicObj.AvatarLoadInfo _info = new Games.LogicObj.AvatarLoadInfo();
					// The preview wears the player's current body, face, talisman and hair, with
					// only the weapon replaced by the one derived from the item's visual id.
					_info.m_WeaponId = Games.LogicObj.Obj_Char.GetModelID(visualid, profession, sex, "Weapon");
					_info.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
					_info.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
					_info.m_TalismanId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Talisman");
					_info.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
					m_FakeObj = ObjManager.CreateFakeObj(fakeobjid, _info, -1, FAKEOBJ_NAME, null, 16, -1, null, true);
					if(m_FakeObj != null)
					{
						m_FakeObjSpin.target = m_FakeObj.transform;
						GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
					}
					
					// The picture swap happens once this branch is entered, whether or not
					// CreateFakeObj returned an object.
					m_PrizeBagSprite.gameObject.SetActive(false);
					m_PrizeModelObject.gameObject.SetActive(true);
				}
			}
			else if(item.IsTalisman())
			{
				// Talisman and fellow-box items need a positive fakeObjId from the VIP table; 0 or
				// less keeps the bag picture.
				if(fakeObjId > 0)
				{
					ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
					m_FakeObj = ObjManager.CreateFakeObj(fakeObjId, FAKEOBJ_NAME, null, 16, null);
					if(m_FakeObj != null)
					{
						m_FakeObjSpin.target = m_FakeObj.transform;
						Transform shadow = m_FakeObj.gameObject.transform.FindChild("Shadow");
						if(shadow != null)
						{
							shadow.gameObject.SetActive(false);
						}
						
						GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
					}
					
					m_PrizeBagSprite.gameObject.SetActive(false);
					m_PrizeModelObject.gameObject.SetActive(true);
				}
			}
			else if(item.IsFellowBox())
			{
				if(fakeObjId > 0)
				{
					ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
					m_FakeObj = ObjManager.CreateFakeObj(fakeObjId, FAKEOBJ_NAME, null, 16, null);
					if(m_FakeObj != null)
					{
						m_FakeObjSpin.target = m_FakeObj.transform;
						GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
					}
					
					m_PrizeBagSprite.gameObject.SetActive(false);
					m_PrizeModelObject.gameObject.SetActive(true);
				}
			}
			else if(item.IsMountBox()) 
			{
				// Both the mount base row and the mount model row must exist; if either lookup
				// fails, the bag picture stays.
				int mountID = item.GetMountId();
				Games.Table.Tab_MountBase TabMountBase = Games.Table.TableManager.GetMountBaseByID(mountID, 0);
				if(TabMountBase!=null)
				{
					Games.Table.Tab_CharMount tabCharMount = Games.Table.TableManager.GetCharMountByID(TabMountBase.ModelID,0);
					if(tabCharMount!=null)
					{
						ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
						Games.LogicObj.AvatarLoadInfo _info = new Games.LogicObj.AvatarLoadInfo();
						// The preview copies the player's full current appearance, including
						// weapon refine, polish and body colour effects, with m_MountId set to the
						// mount base's ModelID.
						_info.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
						_info.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
						_info.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
						_info.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");
						_info.m_MountId = TabMountBase.ModelID;
						_info.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
						_info.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
						_info.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
						_info.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");
						_info.m_BodyColorEffect = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("BodyColorEffect");
						
						m_FakeObj = ObjManager.CreateFakeObj(fakeObjId, _info, ObjManager.MainPlayer.Profession, FAKEOBJ_NAME, null, 16, ObjManager.MainPlayer.SexType, null, true);
						if(m_FakeObj != null)
						{
							m_FakeObjSpin.target = m_FakeObj.transform;
							GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
						}
						
						m_PrizeBagSprite.gameObject.SetActive(false);
						m_PrizeModelObject.gameObject.SetActive(true);
					}
				}
			}
		}
	}
	//天赋
	public void UpdatePrivilege()
	{
        // The heading is set first, so it appears even when no VIP row exists; then the old rows
        // are cleared and one row is appended per enabled privilege in the fixed order of the
        // checks below.
        m_VipPrivilegeLabel.text = StrDictionary.GetClientDictionaryString("#{3070}", m_ChooseVipLevel, VipHelper.GetVipName(m_ChooseVipLevel));
        Utils.CleanGrid(m_VipPrivilegeTable.gameObject);
        Games.Table.Tab_VipLevel TabVipLevel = Games.Table.TableManager.GetVipLevelByID(m_ChooseVipLevel, 0);
        if (TabVipLevel != null)
        {
            if (TabVipLevel.IsAutoFly == 1)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{5399}");
                // Only this entry passes showDesc and a description body, with an empty title.
                AddVIPPrivilegeItem(privilege, true, string.Empty, StrDictionary.GetClientDictionaryString("#{5633}"));
            }
            if (TabVipLevel.AddSignIn > 0)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{5400}", TabVipLevel.AddSignIn);
                AddVIPPrivilegeItem(privilege);   
            }
            if (TabVipLevel.AddFreeChat > 0)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{5401}", TabVipLevel.AddFreeChat);
                // The exact value 99999999 swaps in a different string key for the same argument.
                if (TabVipLevel.AddFreeChat == 99999999)
                {
                    privilege = StrDictionary.GetClientDictionaryString("#{5402}", TabVipLevel.AddFreeChat);
                }
                AddVIPPrivilegeItem(privilege);
            }
            if (TabVipLevel.IsRemoteStorage == 1)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{5403}");
                AddVIPPrivilegeItem(privilege);
            }
            // The threshold here is greater than 1, so a value of 1 adds no row, unlike the other
            // counters that start above 0.
            if (TabVipLevel.AddBuyCoin > 1)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{5404}", TabVipLevel.AddBuyCoin);
                AddVIPPrivilegeItem(privilege);
            }
            if (TabVipLevel.IsAutoRefine == 1)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{3238}");
                AddVIPPrivilegeItem(privilege);
            }
            if (TabVipLevel.IsAutoPurfusion == 1)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{3239}");
                AddVIPPrivilegeItem(privilege);
            }
            if (TabVipLevel.IsChallengeRankTop == 1)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{3240}");
                AddVIPPrivilegeItem(privilege);
            }
            if (TabVipLevel.IsOpenVIPShop == 1)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{3241}");
                AddVIPPrivilegeItem(privilege);
            }
            if (TabVipLevel.AddGuildHongbao > 0)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{3243}", TabVipLevel.AddGuildHongbao);
                AddVIPPrivilegeItem(privilege);
            }
            if (TabVipLevel.AddChargeDouble > 0)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{3244}", TabVipLevel.AddChargeDouble);
                AddVIPPrivilegeItem(privilege);
            }
            if (TabVipLevel.GuildBoxDayMax > 0)
            {
                string privilege = StrDictionary.GetClientDictionaryString("#{6600}", TabVipLevel.GuildBoxDayMax);
                AddVIPPrivilegeItem(privilege);
            }
        }
        // Layout and scroll position are reset after all rows are added, so each level's list
        // starts from the scroll view's initial position.
        m_VipPrivilegeTable.Reposition();
        m_VipPrivilegeScrollView.ResetPosition();
	}
	//刷新左右方向箭头
	public void UpdateArrow()
	{
		// The left arrow shows only above level 1 and the right one only below the maximum preview
		// level; e.g. with a maximum of 15, level 1 shows only the right arrow and level 15 only
		// the left.
		if(m_ChooseVipLevel > 1)
		{
			m_LeftArrow.gameObject.SetActive(true);
		}
		else
		{
			m_LeftArrow.gameObject.SetActive(false);
		}
		int maxlevel = VipHelper.GetMaxPreviewLevel();
		if(m_ChooseVipLevel < maxlevel)
		{
			m_RightArrow.gameObject.SetActive(true);
		}
		else
		{
			m_RightArrow.gameObject.SetActive(false);
		}
	}
	//create 天赋
	public void AddVIPPrivilegeItem(string privilege , bool showDesc = false, string descTitle="", string descContent="")
	{
		// Child names are the new count plus 1000, e.g. an empty table names its first row 1001
		// and its second 1002, so names stay four digits and sort in creation order for the first
		// 8999 rows.
		int i = m_VipPrivilegeTable.transform.childCount + 1;
		
		GameObject go = AssetManager.InstantiateObjToParent(m_VIPPrivilegeItem.gameObject, m_VipPrivilegeTable.gameObject.transform, (i+1000).ToString());
		if(go!= null)
		{
            // A failed instantiation or a prefab without VIPPrivilegeItem leaves the row
            // uninitialised instead of throwing.
            VIPPrivilegeItem item = go.GetComponent<VIPPrivilegeItem>();
			if(item != null)
			{
				item.InitInfo(privilege, showDesc, descTitle, descContent);
			}
		}
	}
	//左箭头点击，VIP等级减1
	public void OnClickLeft()
	{
		// Same lower bound as UpdateArrow, so a click at level 1 does nothing; otherwise the whole
		// panel is redrawn for the new level.
		if(m_ChooseVipLevel > 1)
		{
			m_ChooseVipLevel -= 1;
			UpdateData();
		}
	}
	//右箭头点击，VIP等级加1
	public void OnClickRight()
	{
		// The upper bound is read from VipHelper again on each click; at or above it the click is
		// ignored.
		int maxlevel = VipHelper.GetMaxPreviewLevel();
		if(m_ChooseVipLevel < maxlevel)
		{
			m_ChooseVipLevel += 1;
			UpdateData();
		}
	}
	//点击对比，打开对比界面
	public void OnClickCompareVip()
	{
		// The compare view is opened on the level currently previewed, not the reached one.
		m_CompareVip.gameObject.SetActive(true);
		m_CompareVip.InitVipInfo(m_ChooseVipLevel);
	}
	//点击关闭对比界面
	public void OnClickCompareVipClose()
	{
		m_CompareVip.gameObject.SetActive(false);
	}
	//关闭VIP界面
	public void OnClickClose()
	{
		UIManager.CloseUI(UIInfo.VipRoot);
	}
	//充值
	public void OnClickRecharge()
	{
		ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.NONE);
	}
}
