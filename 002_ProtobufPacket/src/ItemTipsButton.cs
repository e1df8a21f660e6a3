/*
 * Drives the row of action buttons on an item tips popup and handles their clicks. Init stores the
 * item, hides every button, then ShowTypeButton turns on the ones the show type and item allow,
 * and the grid re-packs the visible ones. ShowOpenUIButton sets the two shortcut buttons, and
 * OnTrends1Click and OnTrends2Click follow the same branch order when those buttons are pressed.
 * Click handlers read the stored m_Item and either send a request packet, open another window, or
 * open a confirm box whose OK callback does the work later. m_PsychicPieceCount carries a chosen
 * count from a prompt to its OK callback, and Init must run before any handler because they all
 * read m_Item.
 */
using System;
using Games.GlobeDefine;
using ProtobufPacket;
using UnityEngine;
using Games.LogicObj;
using Games.Table;
using Games.Item;
using Games.Mission;

public class ItemTipsButton : MonoBehaviour
{
	/// <summary>
	/// Grid holding the buttons. ShowTypeButton sets hideInactive on it, so hidden buttons take no
	/// slot after repositioning.
	/// </summary>
	public    UIGrid            m_ButtonGrid;
	public    UIButton          m_ThrowButton;
	public    UIButton          m_UseButton;
	public    UIButton          m_SaleButton;
	public    UIButton          m_TakeStorageButton;
	public    UIButton          m_PutStorageButton;
	public    UIButton          m_TakeQianKunDaiBtn;
	public    UIButton          m_PutQianKunDaiBtn;
	public    UIButton          m_BatchUseButton;
	public    UIButton          m_GemCompoundButton;
	public    UIButton          m_GemPutButton;
	public    UIButton          m_StallButton;
	public    UIButton          m_LinkButton;
	/// <summary>
	/// Two shortcut buttons whose captions come from m_Button1Dic and m_Button2Dic.
	/// ShowOpenUIButton rewrites those captions for each item.
	/// </summary>
	public    UIButton          m_OpenUIButton1;
	public    UIButton          m_OpenUIButton2;
	public    UIButton          m_SpiritsConvButton;
	public    UILabel           m_Button1Dic;
	public    UILabel           m_Button2Dic;
	public    UIButton          m_SpiritsBatchButton;
	public    UIButton          m_GemSplitButton;
	public    UIButton          m_GemBatchSplitButton;
	// 钱坤交换
    public    UIButton          m_ExChangeQiankunCoin;
    public    UIButton          m_ExPutQiankunCoin;
    public    UIButton          m_ExTakeQiankunCoin;
	/// <summary>
	/// Item the popup was opened for, set only by Init. Most handlers null-check it and call
	/// IsValid again, because the item may have changed since the buttons were chosen.
	/// </summary>
	private   Item              m_Item;
    /// <summary>
    /// Count waiting for confirmation in the psychic piece flow. OnTrends1Click sets it to 1 and
    /// PsychicBatchPieceNum sets it to the keyboard value. PsychicPieceOK sends it and resets it to
    /// 0, so a second OK sends nothing.
    /// </summary>
    private   int               m_PsychicPieceCount = 0;
	/// <summary>
	/// Order matters here. ShowTypeButton mostly only switches buttons on, so hiding first keeps
	/// buttons from a previously shown item from staying visible.
	/// </summary>
	public    void              Init(Item item, ItemTipsController.ShowType showType)
	{
		m_Item = item;
		HideAllButton();
		ShowTypeButton(item, showType);
	}

	/// <summary>
	/// Switches off all 21 button fields. Nothing here touches the two caption labels or the grid
	/// layout.
	/// </summary>
	public void HideAllButton()
	{
		m_ThrowButton.gameObject.SetActive(false);
		m_UseButton.gameObject.SetActive(false);
		m_SaleButton.gameObject.SetActive(false);
		m_TakeStorageButton.gameObject.SetActive(false);
		m_PutStorageButton.gameObject.SetActive(false);
		m_TakeQianKunDaiBtn.gameObject.SetActive(false);
		m_PutQianKunDaiBtn.gameObject.SetActive(false);
		m_BatchUseButton.gameObject.SetActive(false);
		m_GemCompoundButton.gameObject.SetActive(false);
		m_GemPutButton.gameObject.SetActive(false);
		m_StallButton.gameObject.SetActive(false);
		m_LinkButton.gameObject.SetActive(false);
		m_OpenUIButton1.gameObject.SetActive(false);
		m_OpenUIButton2.gameObject.SetActive(false);
		m_SpiritsConvButton.gameObject.SetActive(false);
		m_SpiritsBatchButton.gameObject.SetActive(false);
		m_GemSplitButton.gameObject.SetActive(false);
		m_GemBatchSplitButton.gameObject.SetActive(false);
		m_ExChangeQiankunCoin.gameObject.SetActive(false);
		m_ExPutQiankunCoin.gameObject.SetActive(false);
		m_ExTakeQiankunCoin.gameObject.SetActive(false);
	}

	// 打开相应界面
	private void ShowOpenUIButton(Item item)
	{
		// Returns with both shortcut buttons still hidden when there is no main player, since
		// several branches below compare its Level.
		if (ObjManager.MainPlayer == null)
			return;
		if (item != null && item.IsValid())
		{
			int nclass    = item.GetClass();
			int nsubclass = item.GetSubClass();
			// Stuff-class items are handled by this switch alone, so the DataID branches below
			// only apply to items of other classes. The four state subclasses get both buttons.
			// The picture subclass gets only button 2, and any other subclass gets neither.
			if (nclass == (int)ITEM_CLASS.ITEM_CLASS_STUFF)
			{
				switch (nsubclass)
				{
					case (int)ITEM_SUBCLASS_FELLOW.ITEM_NAME_FELLOWSTATE:
					case (int)ITEM_SUBCLASS_FELLOW.ITEM_POINT_FELLOWSTATE:
					case (int)ITEM_SUBCLASS_FELLOW.ITEM_SKILL_FELLOWSTATE:
					case (int)ITEM_SUBCLASS_FELLOW.ITEM_ATTRIBUTE_FELLOWSTATE:
						m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{99}");
						m_Button2Dic.text = StrDictionary.GetClientDictionaryString("#{837}");
						m_OpenUIButton1.gameObject.SetActive(true);
						m_OpenUIButton2.gameObject.SetActive(true);
						break;
					case (int)ITEM_SUBCLASS_FELLOW.ITEM_PICTURE_FELLOWSTATE:
						m_OpenUIButton1.gameObject.SetActive(false);
						m_Button2Dic.text = StrDictionary.GetClientDictionaryString("#{837}");
						m_OpenUIButton2.gameObject.SetActive(true);
						break;
					default:
						m_OpenUIButton1.gameObject.SetActive(false);
						m_OpenUIButton2.gameObject.SetActive(false);
						break;
				}
			}
            // 开星位
            else if (item.DataID == (int)ITEM_SPECIAL_FELLOW.ITEM_FELLOWSTAR && GlobeVar._GameConfig.m_bOpenFellowStar && (ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_nOpenFellowStarLevel))
			{
				m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{5233}");
				m_OpenUIButton1.gameObject.SetActive(true);
				m_OpenUIButton2.gameObject.SetActive(false);
			}
            // 训练符
            else if (item.DataID == (int)ITEM_SPECIAL_FELLOW.ITEM_FELLOWTRAIN && GlobeVar._GameConfig.m_bOpenFellowTrain && (ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_nOpenFellowTrainLevel))
			{
				m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{1434}");
				m_OpenUIButton1.gameObject.SetActive(true);
				m_OpenUIButton2.gameObject.SetActive(false);
			}
            // 天赋符
            else if (item.DataID == (int)ITEM_SPECIAL_FELLOW.ITEM_FELLOWPOINT && GlobeVar._GameConfig.m_bOpenFellowPoint)
			{
				m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{857}");
				m_OpenUIButton1.gameObject.SetActive(true);
				m_OpenUIButton2.gameObject.SetActive(false);
			}
            // 图鉴符
            else if (item.DataID == (int)ITEM_SPECIAL_FELLOW.ITEM_FELLOWPICTURE && GlobeVar._GameConfig.m_bOpenFellowPicture)
			{
				m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{837}");
				m_OpenUIButton1.gameObject.SetActive(true);
				m_OpenUIButton2.gameObject.SetActive(false);
			}
            // 技能書
            else if (nclass == (int)ITEM_CLASS.ITEM_CLASS_EQUIP && nsubclass == (int)ITEM_SUBCLASS_SKILL.ITEM_SKILLBOOK && GlobeVar._GameConfig.m_bOpenFellowSkill && (ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_nOpenFellowSkillLevel))
			{
				m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{872}");
				m_OpenUIButton1.gameObject.SetActive(true);
				m_OpenUIButton2.gameObject.SetActive(false);
			}
            // 宝石
			else if (nclass == (int)ITEM_CLASS.ITEM_CLASS_EQUIP && nsubclass == (int)ITEM_SUBCLASS_FRAG.ITEM_GEM)
			{
				if (GemData.IsMaterialFitForLevelup(item.DataID))
				{
					m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{6049}");
					m_OpenUIButton1.gameObject.SetActive(true);
					m_OpenUIButton2.gameObject.SetActive(false);
				}
			}
            // 幻化径霸
            else if (nclass == (int)ITEM_CLASS.ITEM_CLASS_EQUIP && nsubclass == (int)ITEM_SUBCLASS_FRAG.CHANGE_PET_ITEM && GlobeVar._GameConfig.m_bOpenPetIllusion && (ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_iOpenPetIlluionLv))
            {
                m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{8072}");
                m_OpenUIButton1.gameObject.SetActive(true);
                m_OpenUIButton2.gameObject.SetActive(false);
            }
            else if (item.DataID == (int)ITEM_SPECIAL_FELLOW.ITEM_SPECIAL_FELLOW_FRAG_ID && GlobeVar._GameConfig.m_bOpenPetIllusion && (ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_iOpenPetIlluionLv))
            {
                m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{8073}");
                m_OpenUIButton1.gameObject.SetActive(true);
                m_OpenUIButton2.gameObject.SetActive(false);
            }
            else if (item.DataID == (int)ITEM_SPECIAL_FELLOW.PET_INHERIT_ITEM_ID && GlobeVar._GameConfig.m_IsOpenPetInherit && (ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_OpenPetInheritLevel))
            {
                m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{8154}");
                m_OpenUIButton1.gameObject.SetActive(true);
                m_OpenUIButton2.gameObject.SetActive(false);
            }
            else if (item.IsPsychic())
            {
                m_Button1Dic.text = StrDictionary.GetClientDictionaryString("#{7212}");
                m_OpenUIButton1.gameObject.SetActive(true);
                m_Button2Dic.text = StrDictionary.GetClientDictionaryString("#{7213}");
                m_OpenUIButton2.gameObject.SetActive(true);
            }
			else
			{
				m_OpenUIButton1.gameObject.SetActive(false);
				m_OpenUIButton2.gameObject.SetActive(false);
			}
		}
	}
	
	// 设置不同类型按钮的显示
	public void ShowTypeButton(Item item, ItemTipsController.ShowType showType)
	{
		// An invalid or null item leaves every button hidden, but the grid is still repositioned
		// at the end.
		if(item != null && item.IsValid())
		{
			if(ItemTipsController.ShowType.Normal == showType)
			{
				// Use is also shown for the gene dice even when CanUse is false. Its click is
				// routed by CheckSpecialItem to the gene tab rather than a normal use.
				m_UseButton.gameObject.SetActive(item.CanUse() || item.DataID == (int)ITEM_SPECIAL.GENE_DICE);
				m_ThrowButton.gameObject.SetActive(item.CanThrow());
				m_SaleButton.gameObject.SetActive(item.CanSell());
				m_BatchUseButton.gameObject.SetActive(item.CanBatchUse());
                // The gem buttons need both the gem index check and the global gem flag. Split
                // also needs m_OpenGemSplit. Batch split appears only when the stack is above 1,
                // so a single gem shows split but not batch split.
                if (GemData.IsGemIndexLevelOpen(6, 0) && GlobeVar._GameConfig.m_bOpenGem)
                {
                    m_GemCompoundButton.gameObject.SetActive(item.IsGem());
                    m_GemPutButton.gameObject.SetActive(item.IsGem());
                    if (GlobeVar._GameConfig.m_OpenGemSplit)
                    {
                        m_GemSplitButton.gameObject.SetActive(item.IsGem());
                        if (item.StackCount > 1)
                        {
                            m_GemBatchSplitButton.gameObject.SetActive(item.IsGem());
                        }
                    }
                }
				// A negative stall ID hides the stall button, and any ID of 0 or more shows it.
				m_StallButton.gameObject.SetActive(item.GetStallID() >= 0);
				m_LinkButton.gameObject.SetActive(true);
				// The exchange button needs a main player at or above the level returned by
				// QianKunDaiController, and then an item that can be sold for coin.
				if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level >= QianKunDaiController.QiankunCoinExLimitLeve())
				{
					m_ExChangeQiankunCoin.gameObject.SetActive(item.IsCanSellQianKunCoin());
				}

				// The shortcut buttons are only decided in Normal mode. In every other show type
				// they stay hidden.
				ShowOpenUIButton(item);
				
				// 只有精魄类型的按钮会出现同类转换按钮
				// 精魂类别中的魂魄和碎片type是6、7（xlsx里面修改了的话这里要相应修改）
				if(item.GetSubClass() == 6 || item.GetSubClass() == 7)
				{
					if(item.GetClass()== (int)ITEM_CLASS.ITEM_CLASS_STUFF)
					{
						m_SpiritsConvButton.gameObject.SetActive(true);
						m_SpiritsBatchButton.gameObject.SetActive(true);
					}
				}
			}
			else if (ItemTipsController.ShowType.CangKuTake == showType)
			{
				m_TakeStorageButton.gameObject.SetActive(item.CanStorage());
			}
			else if (ItemTipsController.ShowType.CangKuPut == showType)
			{
				m_PutStorageButton.gameObject.SetActive(item.CanStorage());
			}
			else if (ItemTipsController.ShowType.QianKunDaiTake == showType)
			{
				m_TakeQianKunDaiBtn.gameObject.SetActive(true);
			}
			else if (ItemTipsController.ShowType.QianKunDaiPut == showType)
			{
				m_PutQianKunDaiBtn.gameObject.SetActive(true);
			}
			else if (ItemTipsController.ShowType.LinkBtn == showType)
			{
				m_LinkButton.gameObject.SetActive(true);
			}
			else if (ItemTipsController.ShowType.QianKunEXTake == showType)
			{
				m_ExTakeQiankunCoin.gameObject.SetActive(true);
			}
			else if (ItemTipsController.ShowType.QianKunEXPut == showType)
			{
				m_ExPutQiankunCoin.gameObject.SetActive(true);
			}
		}

		// Re-lays out the grid so only active buttons are packed together, with no empty slots
		// left by hidden ones.
		m_ButtonGrid.hideInactive  = true;
		m_ButtonGrid.repositionNow = true;
	}
	
	// 关闭自己
	public void CloseTips()
	{
		// Does nothing when the tips controller singleton is gone, so calling it more than once is
		// harmless.
		if (ItemTipsController.Instance() != null)
		{
			ItemTipsController.Instance().CloseWindow();
		}
	}
	
	// 点击使用
	public void OnClickUse()
	{
		// A single use runs through the batch path with a count of 1, so special items still go
		// through CheckSpecialItem.
		OnClickBatchUseOK(1);
	}
	
	// 点击摆摊按钮
	public void OnClickStall()
	{
		// An item that cannot go to a stall only shows notice 4162. Otherwise its guid is put in a
		// static field on StallRootLogic before the shopping mall opens at index 1.
		if (m_Item != null && m_Item.IsValid())
		{
			if (!m_Item.IsCanInStall())
			{
				Utils.CentreNotice(4162);      // 不能进行该操作
			}
			else
			{
				StallRootLogic.m_ItemGuidFromTips = m_Item.Guid;
				ShoppingMallController.OpenShoppingMall(1, ShoppingMallController.FromType.NONE);
				CloseTips();
			}
		}
	}

	// 转点恶果
	public void OnClickExChange()
	{
		// Checks IsCanSellQianKunCoin again, because the button's visibility was decided back in
		// Init.
		if (m_Item != null && m_Item.IsValid() && m_Item.IsCanSellQianKunCoin())
		{
			QianKunDaiController.ShowQianKunCoinFrame();
			CloseTips();
		}
	}
	
	// 批量使用
	public void OnClickBatchUse()
	{
		if (m_Item != null && m_Item.IsValid())
		{
			// Caps the keyboard at 99. For example, a stack of 150 gives a range of 1 to 99, and a
			// stack of 5 gives 1 to 5. The chosen number goes to OnClickBatchUseOK.
			int maxNum = m_Item.StackCount > 99 ? 99 : m_Item.StackCount;
			NumericKeyboardWindow.ShowGameNumKeyBoard(OnClickBatchUseOK, 1, maxNum);
		}
	}

	/// <summary>
	/// Returns true when the item was handled here by a dialog, another window or a notice, so the
	/// caller must skip the generic use packet. Returns false when the caller should use the item
	/// normally. Some true paths return without closing the tips.
	/// </summary>
	private bool CheckSpecialItem()
	{
		if (m_Item != null && m_Item.IsValid())
		{
			// 爱情誓言羊皮纸，向自己选取玩家发送
            if (m_Item.DataID == (int)ITEM_SPECIAL.VOW_SHEEPHIDE)
			{
				// 选取玩家
				CloseTips();
				// The tips close before the confirm box opens. Its OK callback, OnClickOK_UseItem,
				// still reads this component's m_Item and uses one unit.
				MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(1650), string.Empty, OnClickOK_UseItem);
				return true;
			}
			// 玩家个性签名
            else if (m_Item.DataID == (int)ITEM_SPECIAL.SIGN_CARD)
			{
				if (ObjManager.MainPlayer == null)
				{
					return true;
				}
				// Checks run in this order: no target, then NPC, then player. If the target is a
				// player but the usable-item table has no row, or the target is neither NPC nor
				// player, this branch returns nothing and control reaches the second chain below.
				Obj_Char target = ObjManager.MainPlayer.SelectTarget;
				if (target == null)
				{
					Utils.CentreNotice(2019);   // 您的目标选取有误，无法使用该物品。
					return true;
				}
				if(target.IsNpc())
				{
					Utils.CentreNotice(2019);   // 您的目标选取有误，无法使用该物品。
					return true;
				}
				if(target.IsPlayer())
				{
					CloseTips();
					Tab_UsableItem tabInfo = TableManager.GetUsableItemByID(m_Item.DataID, 0);
					if (tabInfo != null)
					{
						string str = StrDictionary.GetClientDictionaryString("#{4387}", new object[]
							{
								target.RoleName,
								tabInfo.UseParamA
							});
						MessageBoxController.OpenOKCancelBox(str, string.Empty, OnClickOK_UseItem);
						return true;	
					}
				}
			}
			// 若为装备提升道具，能量提升石，精魄提升道具等，则直接打开对应的装备提升界面。
            else if (m_Item.GetClass() == (int)ITEM_CLASS.ITEM_CLASS_EQUIP)
			{
				if (ObjManager.MainPlayer == null)
				{
					return true;
				}
				int nSubClass = m_Item.GetSubClass();
				
				// 装备强化
                if (nSubClass == (int)ITEM_SUBCLASS_EQUIP.ITEM_STUFF_ENFORCE)
				{
					// Refine needs its flag and level 7. Polish needs two flags and level 166,
					// perfusion needs level 10, and level-up needs level 40.
					if (GlobeVar._GameConfig.m_bOpenRefine && ObjManager.MainPlayer.Level >= 7)
					{
						CloseTips();
						GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE;
						// The preselected equipment is cleared before the intensity window opens.
						// The open-gem branch below instead passes the item itself.
						GameManager.PlayerDataPool.mEIEquip = null;
						UIManager.ShowUI(UIInfo.EquipIntensity);
					}
					else
					{
						Utils.CentreNotice(5108);//装备强化功能尚未开启
					}
					return true;
				}
                // 装备打磨
                else if (nSubClass == (int)ITEM_SUBCLASS_EQUIP.ITEM_STUFF_POLISH) 
                {
                    if (GlobeVar._GameConfig.m_bOpenSamsara && GlobeVar._GameConfig.m_IsOpenEquipPolish && ObjManager.MainPlayer.Level >= 166)
                    {
                        CloseTips();
                        GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_POLISH;
                        GameManager.PlayerDataPool.mEIEquip = null;
                        UIManager.ShowUI(UIInfo.EquipIntensity);
                    }
                    else
                    {
                        Utils.CentreNotice(6959);
                    }
                    return true;
                }
                // 装备附魔
				else if (nSubClass == (int)ITEM_SUBCLASS_EQUIP.ITEM_STUFF_PERFUSION)
				{
					if (GlobeVar._GameConfig.m_bOpenPerfusion && ObjManager.MainPlayer.Level >= 10)
					{
						CloseTips();
						GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_PERFUSION;
						GameManager.PlayerDataPool.mEIEquip = null;
						UIManager.ShowUI(UIInfo.EquipIntensity);
					}
					else
					{
						Utils.CentreNotice(5109);//装备附魔功能尚未开启
					}
					return true;
				}
				// 装备重铸
				else if (nSubClass == (int)ITEM_SUBCLASS_EQUIP.ITEM_STUFF_LEVELUP)
				{
					if (GlobeVar._GameConfig.m_bOpenEquipLevelUp && ObjManager.MainPlayer.Level >= 40)
					{
						CloseTips();
						GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_LEVELUP;
						GameManager.PlayerDataPool.mEIEquip = null;
						UIManager.ShowUI(UIInfo.EquipIntensity);
					}
					else
					{
						Utils.CentreNotice(5110);
					}
					return true;
				}
                else if (nSubClass == (int)ITEM_SUBCLASS_EQUIP.ITEM_STUFF_MOONBOX) //重新抽取成长
				{
					// The moon box flow needs an equipment piece from GetCanUseMoonBoxEquip and
					// shows notice 8685 when there is none. When one is found, it sets the
					// moon-box flag, the equipment and this item as the stuff before showing the
					// window.
					if (GlobeVar._GameConfig.m_IsOpenRevertRefine)
					{
						Item equip = GameManager.PlayerDataPool.GetCanUseMoonBoxEquip();
						if(equip == null)
						{
							Utils.CentreNotice(8685);
						}
						else
						{
							CloseTips();
							GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE;
							GameManager.PlayerDataPool.mEIMoonBox = true;
							GameManager.PlayerDataPool.mEIEquip = equip;
							GameManager.PlayerDataPool.mEIStuf = m_Item;
							UIManager.ShowUI(UIInfo.EquipIntensity);
						}
					}
					else
					{
						Utils.CentreNotice(6785);
					}
					return true;
				}
				else if (nSubClass == (int)ITEM_SUBCLASS_EQUIP.ITEM_STUFF_OPEN_GEM)
				{
					if (GlobeVar._GameConfig.m_bOpenGem)
					{
						CloseTips();
						GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_GEM;
						GameManager.PlayerDataPool.mEIEquip = m_Item;
						GameManager.PlayerDataPool.mEIGemType = EquipIntensityController.TAB_GEM_TYPE.GEM_MAIN;
						UIManager.ShowUI(UIInfo.EquipIntensity);
					}
					return true;
				}
			}

			// 清除翅膀光芒
            if (m_Item.DataID == (int)ITEM_SPECIAL.REMOVEWINGLIGHT || m_Item.DataID == (int)ITEM_SPECIAL.COMMONREMOVEWINGLIGHT)
			{
				CloseTips();
				
				// A scene ID of 0 or less gives notice 4885, and a circle ID of 0 or less gives
				// notice 4875. A circle below 10 fills text 4877 with the number, and any other
				// circle uses the fixed text 4879. For example, circle 3 gives text 4877 with 3,
				// and circle 12 gives 4879.
				int nWingRingID = MissionManager.GetSceneCircleSceneID();
				if (nWingRingID <= 0)
				{
					Utils.CentreNotice("#{4885}");
					return true;
				}
				
				int nCircleID = MissionManager.GetSceneCircleID(nWingRingID);
				if (nCircleID <= 0)
				{
					Utils.CentreNotice("#{4875}");
					return true;
				}
				
				string str = StrDictionary.GetDicByID(4879);
				if (nCircleID < 10)
				{
					str = StrDictionary.GetClientDictionaryString("#{4877}", new object[]{nCircleID});
				}
				
				MessageBoxController.OpenOKCancelBox(str, string.Empty, OnClickOK_UseItem);
				return true;
			}
			// 清除光芒
            else if (m_Item.DataID == (int)ITEM_SPECIAL.REMOVELIGHT || m_Item.DataID == (int)ITEM_SPECIAL.COMMONREMOVELIGHT)
			{
				CloseTips();
				
				// Same pattern for the guild circle. An ID of 0 or less gives notice 4876, an ID
				// below 10 is formatted into 4878, and any other ID uses text 4880.
				int nGuildRingID = MissionManager.GetGuildCircleID();
				if (nGuildRingID <= 0)
				{
					Utils.CentreNotice("#{4876}");
					return true;
				}
				
				string str = StrDictionary.GetDicByID(4880);
				if (nGuildRingID < 10)
				{
					str = StrDictionary.GetClientDictionaryString("#{4878}", new object[]{nGuildRingID});
				}
				MessageBoxController.OpenOKCancelBox(str, string.Empty, OnClickOK_UseItem);
				return true;
			}
            else if (m_Item.DataID == (int)ITEM_SPECIAL.GENE_DICE)
            {
                // The gene dice is never sent as a use. It opens the role view on the tab named
                // "Tab2-Gene" instead.
                RoleViewWindow.OpenDefaultTab("Tab2-Gene");
                CloseTips();
                return true;
            }
            // 红包大礼
            else if (m_Item.DataID == (int)ITEM_SPECIAL_NEWFESTIVAL.HONGBAO_FESTIVAL_ITEM_ID)
            {
                CloseTips();
                UIManager.ShowUI(UIInfo.HongBaoFestivalSendRoot);
                return true;
            }
            // 变性符
            else if (m_Item.DataID == (int)ITEM_SPECIAL.CHANGESEX || m_Item.DataID == (int)ITEM_SPECIAL.COMMONCHANGESEX)
            {
                CloseTips();
                ChangeSexController.m_nItem = m_Item;
                // The item is handed to ChangeSexController through a static field before its UI
                // is shown with a callback.
                UIManager.ShowUI(UIInfo.ChangeSexRoot, ChangeSexController.OnShowChangeSex);
                return true;
            }
			// 点开钥匙
			else if (m_Item.IsOpenBox())
			{
				OpenBoxKeyController.ShowKeyInfo(m_Item);
				CloseTips();
				return true;
			}
            else if (m_Item.DataID == (int)ITEM_SPECIAL.ITEM_LINE_SPEAKER)
            {
                CloseTips();
                // Counts the speaker items in the backpack again. With none left it shows notice
                // 8216, otherwise it opens the send window on the TIANQI channel.
                int num = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId((int)ITEM_SPECIAL.ITEM_LINE_SPEAKER);
                if (num < 1)
                {
                    Utils.CentreNotice("#{8216}");
                    return true;
                }
                else
                {
                    LoudSpeakerWindow.OpenSendClickWindowTool(LoudSpeakerWindow.SendClickChannelType.TIANQI);
                    return true;
                }
            }
		}
		// False means the item is not special, so OnClickBatchUseOK sends the normal use request.
		return false;
	}

	/// <summary>
	/// Confirm callback for special items. It always uses exactly one unit from the backpack,
	/// whatever count was picked before.
	/// </summary>
	private void OnClickOK_UseItem()
	{
		if (m_Item != null && m_Item.IsValid() && ObjManager.MainPlayer != null)
		{
			ObjManager.MainPlayer.PlayerUserItem(m_Item.Guid, ItemPack.Type.TYPE_BACKPACK, 1);
		}
	}
	
	// 批量使用回调
	public void OnClickBatchUseOK(int num)
	{
		// For special items the chosen num is ignored, and CheckSpecialItem decides what happens
		// and whether the tips close.
		if (m_Item != null && m_Item.IsValid())
		{
			// 特殊道具
			if (CheckSpecialItem())
			{
				return;
			}
			if (ObjManager.MainPlayer != null)
			{
				ObjManager.MainPlayer.PlayerUserItem(m_Item.Guid, ItemPack.Type.TYPE_BACKPACK, num);
			}
			// Closes the tips even when no main player was there to send the use.
			CloseTips();
		}
	}
	
	// 点击丢弃
	public void OnClickThrow()
	{
		// The guild-fight item gets message 8703 when the cart still holds stuff, and any other
		// item gets message 224. Both dialogs share the same OK callback, so confirming still
		// throws the item.
		if(m_Item != null && m_Item.IsValid() && m_Item.DataID == GlobeVar._GameConfig.m_GuildStuffFightNeedItem && GuildStuffFightData.IsHaveStuff())
		{
			MessageBoxController.OpenOKCancelBox
			(
				8703        // 车里有物资不可丢弃
				, -1
				, OnClickThrowOK
				, null
				, -1
				, -1
				, MessageBoxController.PASSWORD.INVALID
				);	
		}
		else
		{
			MessageBoxController.OpenOKCancelBox
			(
			 224           // 您确认销毁要该物品吗？
				, -1
				, OnClickThrowOK
				, null
				, -1
				, -1
				, MessageBoxController.PASSWORD.INVALID
				);
		}
	}
	
	public void OnClickThrowOK()
	{
		if (m_Item != null && m_Item.IsValid())
		{
			// Sends only the guid. The request carries no count.
			CG_THROW_ITEM_PAK packet = new CG_THROW_ITEM_PAK();
			packet.data.itemguid = m_Item.Guid;
			packet.SendPacket();
			CloseTips();
		}
	}
	
	// 点击出售
	public void OnClickSale()
	{
		if (m_Item != null && m_Item.IsValid())
		{
			// Does nothing when the item has no common-item table row. Quality below 4 sells at
			// once, and quality 4 or higher first asks for confirmation with the item name.
			Tab_CommonItem itemInfo = TableManager.GetCommonItemByID(m_Item.DataID, 0);
			if (itemInfo != null)
			{
				if (itemInfo.Quality < 4)
				{
					OnClickSaleOK();
				}
				else
				{
					MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{260}", new object[]{m_Item.GetName()}), (string)null, OnClickSaleOK);
				}
			}
		}
	}
	
	private void OnClickSaleOK()
	{
		if (m_Item != null && m_Item.IsValid())
		{
			SystemShopWindow.SellItem(0, m_Item.Guid);
			CloseTips();
		}
	}
	
	// 点击收藏
	public void OnClickPutStoragePack()
	{
		if (m_Item != null && m_Item.IsValid())
		{
			// Asks to move the item into storage by guid and closes the tips without waiting for a
			// reply.
			CG_PUT_ITEM_STORAGEPACK_PAK packet = new CG_PUT_ITEM_STORAGEPACK_PAK();
			packet.data.guid = m_Item.Guid;
			packet.SendPacket();
			CloseTips();
		}
	}
	
	// 点击取出
	public void OnClickTakeStoragePack()
	{
		if (m_Item != null && m_Item.IsValid())
		{
			CG_TAKE_ITEM_STORAGEPACK_PAK packet = new CG_TAKE_ITEM_STORAGEPACK_PAK();
			packet.data.guid = m_Item.Guid;
			packet.SendPacket();
			CloseTips();
		}
	}

	// 点击放入钱坤袋
	public void OnPutQianKunDaiClick()
	{
		// Closes the tips even when the bag controller is not open, in which case nothing is
		// moved.
		if(m_Item != null && m_Item.IsValid() && QianKunDaiController.Instance() != null)
		{
			QianKunDaiController.Instance().PutQianKunDai(m_Item);
		}
		CloseTips();
	}
	
	// 点击取出钱坤袋
	public void OnTakeQianKunDaiClick()
	{
		if (m_Item != null && m_Item.IsValid() && QianKunDaiController.Instance() != null)
		{
			QianKunDaiController.Instance().TakeQianKunDai(m_Item);
		}
		CloseTips();
	}

	// 投
	public void OnPutQianKunExChangeClick()
	{
		if (m_Item != null && m_Item.IsValid() && QianKunCoinExchangeWindow.Instance() != null)
		{
			// Only sends the backpack-frame click when the item is not already chosen in the
			// exchange window.
			if(QianKunCoinExchangeWindow.Instance().ChooseItemIsSelected(m_Item) == false) // 没被选中
				QianKunCoinExchangeWindow.Instance().OnClick_ItemInBackPackFrame(m_Item);
		}
		CloseTips();
	}

	// 取
	public void OnTakeQianKunExChangeClick()
	{
		if (m_Item != null && m_Item.IsValid() && QianKunCoinExchangeWindow.Instance() != null)
		{
			QianKunCoinExchangeWindow.Instance().OnClick_ItemInSellFrame(m_Item);
		}
		CloseTips();
	}
	
	// 点击镶嵌宝石
	public void OnClickGemPut()
	{
		if (m_Item != null && m_Item.IsValid())
		{
			// Opens the intensity window on the gem tab, main gem type, with this gem passed in as
			// the item.
			CloseTips();
			GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_GEM;
			GameManager.PlayerDataPool.mEIEquip = m_Item;
			GameManager.PlayerDataPool.mEIGemType = EquipIntensityController.TAB_GEM_TYPE.GEM_MAIN;
			UIManager.ShowUI(UIInfo.EquipIntensity);
		}
	}
	
	// 点击宝石合成
	public void OnClickGemCompound()
	{
		if (m_Item != null && m_Item.IsValid())
		{
			CloseTips();
			// Opens the compound frame without passing the item, so the frame does not receive a
			// selection from here.
			QianKunDaiController.ShowBagualuFrame();
		}
	}
	
	// 链接栏
	public void OnLinkBtnClick()
	{
		if (m_Item == null || !m_Item.IsValid())
		{
			return;
		}
		// Link targets are tried in this order: chat room, then the social window, then the
		// loudspeaker send panel if it is active, then the main chat. If the social controller
		// exists but its chat is closed, no link is placed and the tips still close.
		if (ChatRoomChatController.Instance() != null)
		{
			ChatRoomChatController.SetTipsBtnLink(m_Item);
		}
		else if (RelationController.Instance() != null)
		{
			if (RelationController.Instance().IsChatWndOpenedInSocial())
			{
				RelationController.Instance().SetTipsBtnLink(m_Item);
			}
		}
        else if (LoudSpeakerWindow.Instance() != null && LoudSpeakerWindow.Instance().m_LoudSpeakerSend.activeSelf)
        {
            LoudSpeakerWindow.Instance().SetTipsBtnLink(m_Item);
        }
		else
		{
			// On the anchor channel a notice is shown, but the link is still set.
			if (Games.Chat.ChatTool.TranslateGCChatByTabName(ChatInfoController.m_CurTabName) == GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR)
			{
				Utils.CentreNotice("#{8754}");
			}
			ChatInfoController.SetTipsBtnLink(m_Item);
		}
		CloseTips();
	}

	#region 打开对方的标签页
	/// <summary>
	/// Follows ShowOpenUIButton's branch order, skipping the feature-flag checks that only decided
	/// whether the button was visible. The picture subclass falls to default and does nothing,
	/// which matches button 1 being hidden for it.
	/// </summary>
	public void OnTrends1Click()
	{
		if (m_Item == null || !m_Item.IsValid())
		{
			return;
		}

		int nclass    = m_Item.GetClass();
		
		if (nclass == (int)ITEM_CLASS.ITEM_CLASS_STUFF)
		{
			int nsubclass = m_Item.GetSubClass();
			switch (nsubclass)
			{
							// 生活技能
				case (int)ITEM_SUBCLASS_FELLOW.ITEM_NAME_FELLOWSTATE:
				case (int)ITEM_SUBCLASS_FELLOW.ITEM_POINT_FELLOWSTATE:
				case (int)ITEM_SUBCLASS_FELLOW.ITEM_SKILL_FELLOWSTATE:
				case (int)ITEM_SUBCLASS_FELLOW.ITEM_ATTRIBUTE_FELLOWSTATE:
							// The four state subclasses need the life-skill flag and level 32
							// before the make tab of TianGong opens.
							if (!GlobeVar._GameConfig.m_bOpenLiveSkill)
							{
								Utils.CentreNotice(4429); // 天工功能尚未开启
								return;
							}
							if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < 32)
							{
							    Utils.CentreNotice(4283);  // "等级达到级时可进行生活技能升级";
							    return;
							}
							TianGongController.OpenTianGong(TianGongController.CUR_TAB_TYPE.CUR_TAB_MAKE, ECollectType.ECOLLECT_NONE);
							break;
				default:
							break;
			}
		}
		// 开星位
		else if (m_Item.DataID == (int)ITEM_SPECIAL_FELLOW.ITEM_FELLOWSTAR)
		{
			PetController.s_tabpage = PetController.TABPAGE.STAR;
			UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
		}
		// 训练符
		else if (m_Item.DataID == (int)ITEM_SPECIAL_FELLOW.ITEM_FELLOWTRAIN)
		{
			PetController.s_tabpage = PetController.TABPAGE.ONLYTRAIN;
			UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
		}
		// 天赋符
		else if (m_Item.DataID == (int)ITEM_SPECIAL_FELLOW.ITEM_FELLOWPOINT)
		{
			PetController.s_tabpage = PetController.TABPAGE.POINT;
			UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
		}
		// 图鉴符
		else if (m_Item.DataID == (int)ITEM_SPECIAL_FELLOW.ITEM_FELLOWPICTURE)
		{
			PetController.s_tabpage = PetController.TABPAGE.PICTURE;
			UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
		}
		// 技能書
		else if (nclass == (int)ITEM_CLASS.ITEM_CLASS_EQUIP && m_Item.GetSubClass() == (int)ITEM_SUBCLASS_SKILL.ITEM_SKILLBOOK)
		{
			PetController.s_tabpage = PetController.TABPAGE.SKILL;
			UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
		}
        // 打开宝石批量升级
		else if (nclass == (int)ITEM_CLASS.ITEM_CLASS_EQUIP && m_Item.GetSubClass() == (int)ITEM_SUBCLASS_FRAG.ITEM_GEM)
		{
			// A gem not fit for level-up does nothing here, and the tips still close at the end.
			if (GemData.IsMaterialFitForLevelup(m_Item.DataID))
			{
				GemRapidLevelUp.OpenUI(m_Item);
			}
		}
        // 幻化径霸
        else if (nclass == (int)ITEM_CLASS.ITEM_CLASS_EQUIP && m_Item.GetSubClass() == (int)ITEM_SUBCLASS_FRAG.CHANGE_PET_ITEM)
        {
            PetController.s_tabpage = PetController.TABPAGE.ILLUSION_ITEM;
            UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
        }
        else if (m_Item.DataID == (int)ITEM_SPECIAL_FELLOW.ITEM_SPECIAL_FELLOW_FRAG_ID)
        {
            PetController.s_tabpage = PetController.TABPAGE.ILLUSION_FELLOW;
            UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
        }
        else if (m_Item.DataID == (int)ITEM_SPECIAL_FELLOW.PET_INHERIT_ITEM_ID)
        {
            PetController.s_tabpage = PetController.TABPAGE.INHERIT;
            UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
        }
		else if (m_Item.IsPsychic())
        {
            // Sets a single piece as the pending count before the confirm box opens. The tips
            // close right after, and PsychicPieceOK reads m_Item later.
            m_PsychicPieceCount = 1;
            string str = StrDictionary.GetClientDictionaryString("#{7214}", new object[]{m_PsychicPieceCount, m_Item.GetName()});
            MessageBoxController.OpenOKCancelBox(str, string.Empty, PsychicPieceOK);
        }

		// Reached on every path that did not return early, including when no branch matched.
		CloseTips();
	}
	#endregion

	#region 打开对方的标签页
	/// <summary>
	/// The button 2 counterpart. Three state subclasses open the collect tab with mining, hunting
	/// or fishing, each gated by the life-skill flag. The attribute subclass opens exchange 1, and
	/// the picture subclass opens the general shop tab.
	/// </summary>
	public void OnTrends2Click()
	{
		if (m_Item == null || !m_Item.IsValid())
		{
			return;
		} 
		
		int nclass    = m_Item.GetClass();

		if (nclass == (int)ITEM_CLASS.ITEM_CLASS_STUFF)
		{
			int nsubclass = m_Item.GetSubClass();
			switch (nsubclass)
			{
						// 生活技能
				case (int)ITEM_SUBCLASS_FELLOW.ITEM_NAME_FELLOWSTATE:
							if (!GlobeVar._GameConfig.m_bOpenLiveSkill)
							{
								Utils.CentreNotice(4429); // 天工功能尚未开启
								return;
							}
							TianGongController.OpenTianGong(TianGongController.CUR_TAB_TYPE.CUR_TAB_COLLECT, ECollectType.ECOLLECT_MINING);
							break;
				case (int)ITEM_SUBCLASS_FELLOW.ITEM_POINT_FELLOWSTATE:
							if (!GlobeVar._GameConfig.m_bOpenLiveSkill)
							{
								Utils.CentreNotice(4429); // 天工功能尚未开启
								return;
							}
							TianGongController.OpenTianGong(TianGongController.CUR_TAB_TYPE.CUR_TAB_COLLECT, ECollectType.ECOLLECT_HUNTING);
							break;
				case (int)ITEM_SUBCLASS_FELLOW.ITEM_SKILL_FELLOWSTATE:
							if (!GlobeVar._GameConfig.m_bOpenLiveSkill)
							{
								Utils.CentreNotice(4429); // 天工功能尚未开启
								return;
							}
							TianGongController.OpenTianGong(TianGongController.CUR_TAB_TYPE.CUR_TAB_COLLECT, ECollectType.ECOLLECT_FISHING);
							break;
				case (int)ITEM_SUBCLASS_FELLOW.ITEM_ATTRIBUTE_FELLOWSTATE:
							ShoppingMallController.ShowExchange(1);
							break;
				case (int)ITEM_SUBCLASS_FELLOW.ITEM_PICTURE_FELLOWSTATE:
							ShoppingMallController.ShowShangCheng(YuanBaoShopWindow.GoodsTab.General, ShoppingMallController.FromType.NONE);
							break;
				default:
							break;
			}
		}
		else if (m_Item.IsPsychic())
        {
            // Sets the keyboard's upper bound to at least 1, so a stack count of 0 still gives a
            // range of 1 to 1. The chosen number goes to PsychicBatchPieceNum.
            int maxNum = Mathf.Max(m_Item.StackCount, 1);
            NumericKeyboardWindow.ShowGameNumKeyBoard(PsychicBatchPieceNum, 1, maxNum);
        }
		CloseTips();
	}
	#endregion

	//-------------------------------------------------------------------------------------------------------
	// 同类转换
	public void OnClickSpiritsConv()
	{
		// Looks up the spirits table row by the item's spirit ID. A negative ID or a missing row
		// quietly returns.
		if(m_Item == null || !m_Item.IsValid())
		{
			return;
		}
		
		if(m_Item.GetClass() != (int)ITEM_CLASS.ITEM_CLASS_STUFF)
		{
			return ;
		}
		
		int stuffCount = 0;
		int spiritId = m_Item.GetSpiritId();
		if(spiritId < 0)
		{
			return ;
		}
		Tab_Spirits spriritTab = TableManager.GetSpiritsByID(spiritId, 0);
		if(spriritTab == null)
		{
			return ;
		}
		// The spirits subclass uses CardDivToStuffCount and the fragment subclass uses
		// FragmentDivToStuffCount. Any other subclass returns without a dialog.
		if(m_Item.GetSubClass() == (int)ITEM_SUBCLASS_STUFF.ITEM_SPIRITS)
		{
			stuffCount = spriritTab.CardDivToStuffCount;
		}
		// 假魄
		else if(m_Item.GetSubClass() == (int)ITEM_SUBCLASS_STUFF.ITEM_FRAGMENT)
		{
			stuffCount = spriritTab.FragmentDivToStuffCount;
		}
		else
		{
			return ;
		}
		
		// The confirm text shows the stuff count per unit. Fragments never get the countdown box,
		// even at high quality.
		string infoStr = StrDictionary.GetClientDictionaryString("#{5717}", new object[]{stuffCount});
		if (m_Item.GetQuality() >= 4 && m_Item.GetSubClass() == (int)ITEM_SUBCLASS_STUFF.ITEM_SPIRITS)
		{
			//魂魄绝对是金色物品,需要加锁等待5秒
			MessageBoxController.OpenOKCancelCountDownEnableBox(infoStr, StrDictionary.GetDicByID(2), DoConvSpirits, null, 5, true);
		}
		else
		{
			MessageBoxController.OpenOKCancelBox(infoStr, StrDictionary.GetDicByID(2), DoConvSpirits);
		}
	}
	
	// 同类转换批量
	public void OnClickSpiritsConvBatch()
	{
		// Repeats the checks in OnClickSpiritsConv, but its confirm leads to DoConvSpiritsBatch,
		// which asks for a count only after the player agrees.
		if(m_Item == null || !m_Item.IsValid())
		{
			return;
		}
		
		if(m_Item.GetClass() != (int)ITEM_CLASS.ITEM_CLASS_STUFF)
		{
			return ;
		}
		
		int stuffCount = 0;
		int spiritId = m_Item.GetSpiritId();
		if(spiritId < 0)
		{
			return ;
		}
		Tab_Spirits spriritTab = TableManager.GetSpiritsByID(spiritId, 0);
		if(spriritTab == null)
		{
			return ;
		}
		if(m_Item.GetSubClass() == (int)ITEM_SUBCLASS_STUFF.ITEM_SPIRITS)
		{
			stuffCount = spriritTab.CardDivToStuffCount;
		}
		// 假魄
		else if(m_Item.GetSubClass() == (int)ITEM_SUBCLASS_STUFF.ITEM_FRAGMENT)
		{
			stuffCount = spriritTab.FragmentDivToStuffCount;
		}
		else
		{
			return ;
		}
		
		string infoStr = StrDictionary.GetClientDictionaryString("#{5717}", new object[]{stuffCount});
		if (m_Item.GetQuality() >= 4 && m_Item.GetSubClass() == (int)ITEM_SUBCLASS_STUFF.ITEM_SPIRITS)
		{
			//魂魄绝对是金色物品,需要加锁等待5秒
			MessageBoxController.OpenOKCancelCountDownEnableBox(infoStr, StrDictionary.GetDicByID(2), DoConvSpiritsBatch, null, 5, true);
		}
		else
		{
			MessageBoxController.OpenOKCancelBox(infoStr, StrDictionary.GetDicByID(2), DoConvSpiritsBatch);
		}
	}
	
	
	public void DoConvSpirits()
	{
		// Sends a conversion request for one unit by guid and closes the tips.
		CG_SPIRITS_CONVITEM_PAK packet = new CG_SPIRITS_CONVITEM_PAK();
		packet.data.itemGuid = m_Item.Guid;
		packet.data.itemCount = 1;  // 一个
		packet.SendPacket();
		CloseTips();
	}
	
	public void DoConvSpiritsBatch()
	{
		// The keyboard range runs from 1 to the full stack, with no 99 cap unlike batch use. The
		// chosen count goes to OnClickBatchConvSpirits.
		int stuffCount = m_Item.StackCount;
		NumericKeyboardWindow.ShowGameNumKeyBoard(OnClickBatchConvSpirits, 1, stuffCount);
	}
	
	private void OnClickBatchConvSpirits(int num)
	{
		CG_SPIRITS_CONVITEM_PAK packet = new CG_SPIRITS_CONVITEM_PAK();
		packet.data.itemGuid = m_Item.Guid;
		packet.data.itemCount = num;  // 魂魄数量
		packet.SendPacket();
		CloseTips();
	}

	//-------------------------------------------------------------------------------------------------
	// 拆分
	public void OnClickSplitGem()
	{
		// A single split still goes through DoSplitGem, so it gets the same confirmation box as a
		// batch.
		DoSplitGem(1);
	}

	public void OnClickBatchSplitGem()
	{
		if(m_Item != null)
		{
            int num = m_Item.StackCount;
			// The keyboard range is 1 to the stack count, and the chosen number goes straight to
			// DoSplitGem.
			NumericKeyboardWindow.ShowGameNumKeyBoard(DoSplitGem, 1, num);
		}
	}

	public void DoSplitGem(int num)
	{
		if (m_Item != null)
		{
			Tab_GemAttr gemInfo = TableManager.GetGemAttrByID(m_Item.DataID, 0);
			if (gemInfo != null)
			{
				// Total pieces equals the count times the table's SplitNum. For example, 3 gems
				// with SplitNum 4 shows 12. Nothing happens when the gem has no table row.
				int splitTotalnum = num * gemInfo.SplitNum;
				string str = StrDictionary.GetClientDictionaryString("#{6350}", new object[]
					{
						num,
						m_Item.GetName(),
						splitTotalnum
					});
				// The lambda captures num, so the OK button sends the same count the text showed.
				MessageBoxController.OpenOKCancelBox(str, string.Empty, ()=>{DoSplitGemOK(num);});
			}
		}
	}

	public void DoSplitGemOK(int num)
	{
		if (m_Item != null)
		{
			CG_SPLIT_GEM_PAK pak = new CG_SPLIT_GEM_PAK();
			pak.data.gemguid = m_Item.Guid;
            pak.data.num = num;
			pak.SendPacket();
		}
		// Closes the tips whether or not a request was sent.
		CloseTips();
	}

    private void PsychicPieceOK()
    {
        // A count of 0 or less means nothing is pending, for example right after a previous send,
        // so the callback does nothing.
        if(m_PsychicPieceCount <= 0)
            return ;
        if(m_Item == null || !m_Item.IsValid())
            return ;
        CG_PSYCHIC_PIECE_PAK packet = new CG_PSYCHIC_PIECE_PAK();
        packet.data.ItemGuid = m_Item.Guid;
        packet.data.ItemCount = m_PsychicPieceCount;
        packet.SendPacket();
        m_PsychicPieceCount = 0;
    }

    private void PsychicBatchPieceNum(int num)
    {
        // Stores the keyboard count before the confirm box opens, so PsychicPieceOK sends that
        // count. The prompt shows the count and the item name.
        m_PsychicPieceCount = num;
        string str = StrDictionary.GetClientDictionaryString("#{7214}", new object[]{num, m_Item.GetName()});
        MessageBoxController.OpenOKCancelBox(str, string.Empty, PsychicPieceOK);
    }
}
