/*
 * Decides which action buttons an equipment tooltip offers and carries out the one the player
 * clicks. Init stores the item, hides every button, then turns on those that the show type, game
 * config flags, player level and item checks allow, and asks the grid to lay itself out again.
 * Each click handler re-checks the stored item. It then sends a request packet, opens another
 * window with the item preset in shared player data, or hands the item to a window that is already
 * open. Most handlers finish by closing the tooltip through the controller singleton, and
 * confirmation boxes call back into the matching OK handler.
 */
using UnityEngine;

public class EquipTipsButton : MonoBehaviour
{
    //装备按钮列表
    public UIGrid m_ButtonGrid = null; //按钮
    public UIButton m_EquipButton = null;     //穿戴按钮
    public UIButton m_UnEquipButton = null;   //卸下按钮
    public UIButton m_ThrowButton = null;      //丢弃按钮
    public UIButton m_SaleButton = null;        //卖出按钮
    public UIButton m_RefineButton = null;    //精炼按钮
    public UIButton m_TakeStorageButton = null;    //取出仓库按钮
    public UIButton m_PutStorageButton = null;     //放入仓库按钮
    public UIButton m_PerfusionButton = null;       //灌注按钮
    public UIButton m_InheritButton = null;       //传承按钮
    public UIButton m_TakeQianKunDaiBtn = null;    //取出乾坤袋按钮
    public UIButton m_PutQianKunDaiBtn = null;     //放入乾坤袋按钮
    public UIButton m_StallButton = null;       //摆摊拍卖里面的上架按钮
    public UIButton m_LinkButton = null;        //链接按钮
    public UIButton m_PutGemButton = null;      //镶嵌宝石按钮
    public UIButton m_ActiveTalisman = null;    //激活法宝
    public UIButton m_ExChangeQiankunCoin = null;  //乾坤交换按钮
    public UIButton m_ExPutQiankunCoin = null;     //乾坤交换放入按钮
    public UIButton m_ExTakeQiankunCoin = null;    //乾坤交换取出按钮
    /// <summary>
    /// The item every handler acts on, set by Init. Handlers run later, when the player clicks, so
    /// each one checks it again for null and validity.
    /// </summary>
    private Games.Item.Item m_Item = null;	    //装备

    public void Init(Games.Item.Item item, EquipTipsController.ShowType showType)
    {
        m_Item = item;

        // Hiding everything first matters because ShowTypeButton only switches some buttons on
        // under conditions and never switches off the exchange, gem or talisman buttons. Without
        // this, a reused tooltip would keep buttons left over from the previous item.
        HideAllButton();
        ShowTypeButton(item, showType);
    }

    /// <summary>
    /// Turns off all eighteen action buttons but leaves the grid alone, so the layout is only
    /// redone once ShowTypeButton sets repositionNow.
    /// </summary>
    public void HideAllButton()
    {
        m_EquipButton.gameObject.SetActive(false);
        m_UnEquipButton.gameObject.SetActive(false);
        m_ThrowButton.gameObject.SetActive(false);
        m_SaleButton.gameObject.SetActive(false);
        m_RefineButton.gameObject.SetActive(false);
        m_TakeStorageButton.gameObject.SetActive(false);
        m_PutStorageButton.gameObject.SetActive(false);
        m_PerfusionButton.gameObject.SetActive(false);
        m_InheritButton.gameObject.SetActive(false);
        m_TakeQianKunDaiBtn.gameObject.SetActive(false);
        m_PutQianKunDaiBtn.gameObject.SetActive(false);
        m_StallButton.gameObject.SetActive(false);
        m_LinkButton.gameObject.SetActive(false);
        m_PutGemButton.gameObject.SetActive(false);
        m_ActiveTalisman.gameObject.SetActive(false);
        m_ExChangeQiankunCoin.gameObject.SetActive(false);
        m_ExPutQiankunCoin.gameObject.SetActive(false);
        m_ExTakeQiankunCoin.gameObject.SetActive(false);
    }

    /// <summary>
    /// Switches on buttons for one show type and expects HideAllButton to have run first, since any
    /// button not reached by the checks below keeps its current state.
    /// </summary>
    public void ShowTypeButton(Games.Item.Item item, EquipTipsController.ShowType showType)
    {
        //是空的就算了
        if(item == null || !item.IsValid())
        {
            ///第一次加进来 防闪
            m_ButtonGrid.hideInactive = true;
            m_ButtonGrid.repositionNow = true;
            return;
        }

            if( showType == EquipTipsController.ShowType.UnEquiped )	// 背包装备
            {
                 // Bag item: the equip button depends on the equip attribute row for the item's
                 // data id. IsOpenEquip of 0 or more shows it, a negative value hides it, and a
                 // missing row leaves it hidden from HideAllButton.
                 Games.Table.Tab_EquipAttr equipAttr = Games.Table.TableManager.GetEquipAttrByID(item.DataID, 0);
                if (equipAttr != null)
                {
                    if (equipAttr.IsOpenEquip >= 0)
                    {
                        this.m_EquipButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        this.m_EquipButton.gameObject.SetActive(false);
                    }
                }

                this.m_ThrowButton.gameObject.SetActive(item.CanThrow());
                this.m_SaleButton.gameObject.SetActive(item.CanSell());
                // Refine, perfusion and inherit each need their config flag, a minimum player
                // level (7, 10 and 15) and item.CanRefine(); with no main player all three stay
                // hidden. Example: a level 12 player with all flags on sees refine and perfusion
                // but not inherit.
                if (ObjManager.MainPlayer != null)
                {
                    if (Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenRefine && ObjManager.MainPlayer.Level >= 7)
                    {
                        this.m_RefineButton.gameObject.SetActive(item.CanRefine());
                    }
                    else
                    {
                        this.m_RefineButton.gameObject.SetActive(false);
                    }
                    
                    if (Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenPerfusion && ObjManager.MainPlayer.Level >= 10)
                    {
                        this.m_PerfusionButton.gameObject.SetActive(item.CanRefine());
                    }
                    else
                    {
                        this.m_PerfusionButton.gameObject.SetActive(false);
                    }

                    if (Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenInherit && ObjManager.MainPlayer.Level >= 15)
                    {
                        this.m_InheritButton.gameObject.SetActive(item.CanRefine());
                    }
                    else
                    {
                        this.m_InheritButton.gameObject.SetActive(false);
                    }
                }

                // A stall id of 0 or more shows the stall button; a negative id leaves it hidden.
                m_StallButton.gameObject.SetActive(item.GetStallID() >= 0);

                // The link button is offered for every valid bag item.
                m_LinkButton.gameObject.SetActive(true);

                // The exchange button is only considered once the player level reaches
                // QiankunCoinExLimitLeve(); below that it is not touched and stays hidden.
                if(ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level >= QianKunDaiController.QiankunCoinExLimitLeve())
                {
                    m_ExChangeQiankunCoin.gameObject.SetActive(item.IsCanSellQianKunCoin());    //乾坤袋交换
                }

                // Activation is only considered when equip pack slot 9 holds a valid item. It then
                // needs a magic weapon table row with IsTalismanCanBeTrained of 0 or more, and the
                // item's data id must not yet be collected in the talisman list.
                if (item.IsTalisman())    // 在背包内的法宝
                {
                    Games.Item.Item talismanItem = GameManager.PlayerDataPool.EquipPack.GetItem(9);
                    if (talismanItem != null && talismanItem.IsValid())
                    {
                        Games.Table.Tab_MagicWeaponItem equipTalismanAttr = Games.Table.TableManager.GetMagicWeaponItemByID(item.DataID, 0);
                        if (equipTalismanAttr != null && equipTalismanAttr.IsTalismanCanBeTrained >= 0 && !GameManager.PlayerDataPool.TalismanList.GetTalisCollectStatusByItem(item.DataID))
                        {
                            m_ActiveTalisman.gameObject.SetActive(true);
                        }
                        else
                        {
                            m_ActiveTalisman.gameObject.SetActive(false);
                        }
                    }
                }
            }else if (showType == EquipTipsController.ShowType.Equiped)	// 身上装备
            {
                // Worn item: unequip is always offered, and refine, perfusion and inherit follow
                // the same flag and level rules as for bag items.
                this.m_UnEquipButton.gameObject.SetActive(true);        //卸下按钮
                if (ObjManager.MainPlayer != null)
                {
                    if (Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenRefine && ObjManager.MainPlayer.Level >= 7)
                    {
                        this.m_RefineButton.gameObject.SetActive(item.CanRefine());
                    }
                    else
                    {
                        this.m_RefineButton.gameObject.SetActive(false);        //精炼按钮
                    }
                    
                    if (Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenPerfusion && ObjManager.MainPlayer.Level >= 10)
                    {
                        this.m_PerfusionButton.gameObject.SetActive(item.CanRefine());
                    }
                    else
                    {
                        this.m_PerfusionButton.gameObject.SetActive(false);
                    }

                    if (Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenInherit && ObjManager.MainPlayer.Level >= 15)
                    {
                        this.m_InheritButton.gameObject.SetActive(item.CanRefine());
                    }
                    else
                    {
                        this.m_InheritButton.gameObject.SetActive(false);
                    }
                }

                m_LinkButton.gameObject.SetActive(true);        //链接按钮

                // Gem inlay first needs GemData.IsGemIndexLevelOpen(6, 0) and the gem config flag;
                // only then does item.CanPutGem() decide.
                if (GemData.IsGemIndexLevelOpen(6, 0) && Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenGem)
                {
                    m_PutGemButton.gameObject.SetActive(item.CanPutGem());      //镶嵌宝石按钮
                }

            }else if( showType == EquipTipsController.ShowType.Info || showType == EquipTipsController.ShowType.OtherView || showType == EquipTipsController.ShowType.StallInfo)
            {
                //什么都不显示
            } else if (showType == EquipTipsController.ShowType.CangKuTake)	// 仓库取出
            {
                // Taking out of storage needs no item check, whereas putting in asks
                // item.CanStorage().
                this.m_TakeStorageButton.gameObject.SetActive(true);            //取出仓库按钮
            } else if (showType == EquipTipsController.ShowType.CangKuPut)	// 仓库放入
            {
                this.m_PutStorageButton.gameObject.SetActive(item.CanStorage());        //放入仓库按钮
            } else if (showType == EquipTipsController.ShowType.LinkBtn)    //聊天窗口的链接
            {
                m_LinkButton.gameObject.SetActive(true);            //链接按钮
            }
            else if (showType == EquipTipsController.ShowType.QianKunDaiTake)    //取出乾坤袋按钮
            {
                this.m_TakeQianKunDaiBtn.gameObject.SetActive(true);
            }
            else if (showType == EquipTipsController.ShowType.QianKunDaiPut)    //放入乾坤袋按钮
            {
                this.m_PutQianKunDaiBtn.gameObject.SetActive(true);
            }
            else if (showType == EquipTipsController.ShowType.QianKunEXTake)    //取出乾坤交换按钮
            {
                this.m_ExTakeQiankunCoin.gameObject.SetActive(true);
            }
            else if (showType == EquipTipsController.ShowType.QianKunEXPut)    //放入乾坤交换按钮
            {
                this.m_ExPutQiankunCoin.gameObject.SetActive(true);
            }


            ///第一次加进来 防闪
            m_ButtonGrid.hideInactive = true;
            // Every valid item ends here, including show types with no branch above (ChatLink,
            // InfoCompare, PowerUpTemplate), which get no buttons. With hideInactive and
            // repositionNow set, the grid places only the active buttons on its next update.
            m_ButtonGrid.repositionNow = true;
    }

    /// <summary>
    /// Closes through the controller singleton, which also runs its one-shot after-close callback;
    /// if no controller instance exists, nothing happens.
    /// </summary>
    public void CloseTips()
    {
        if (EquipTipsController.Instance() != null)
        {
            EquipTipsController.Instance().CloseWindow();
        }
    }

    public void OnClickEquip()
    {
        // An unbound item whose bind type is 2 asks for confirmation and is only equipped from the
        // OK callback; any other valid item is equipped at once.
        if (m_Item != null && m_Item.IsValid())
        {
            if (!m_Item.Bind 
                && m_Item.GetBindType() == 2)
            {
                int StrIndex = 349;
                MessageBoxController.OpenOKCancelBox(StrIndex, -1, OnClickEquipOK,null,
						-1, -1, MessageBoxController.PASSWORD.INVALID);
            }
            else
            {
                OnClickEquipOK();
            }
        }
    }

    public void OnClickEquipOK()
    {
        // Runs either directly or later from the confirmation box, so it checks the item again
        // before sending the equip packet with its guid.
        if (m_Item != null && m_Item.IsValid())
        {
            CG_EQUIP_ITEM_PAK packet = new CG_EQUIP_ITEM_PAK();
            packet.data.equipguid = m_Item.Guid;
            packet.SendPacket();
            CloseTips();
        }
    }

    ////卸载装备
    public void OnClickUnEquip()
    {
        if (m_Item != null && m_Item.IsValid())
        {
            // Talismans cannot be taken off while the main player is mounted; the notice is shown
            // and the tooltip stays open.
            if (m_Item.IsTalisman() && ObjManager.MainPlayer != null && ObjManager.MainPlayer.IsOnMount())       //需要判断是否骑马
            {
                Utils.CentreNotice("#{529}");
                return;
            }

            CG_UNEQUIP_ITEM_PAK packet = new CG_UNEQUIP_ITEM_PAK();
            packet.data.equipguid = m_Item.Guid;
            packet.SendPacket();
            CloseTips();
        }
    }

    ////丢弃装备
    public void OnClickThrow()
    {
        // Throwing always asks for confirmation first; the item itself is only checked when
        // OnClickThrowOK runs.
        int StrIndex = 224;
		MessageBoxController.OpenOKCancelBox(StrIndex, -1, OnClickThrowOK, null,
            -1, -1, MessageBoxController.PASSWORD.INVALID);
    }

    public void OnClickThrowOK()
    {
        if (m_Item != null && m_Item.IsValid())
        {
            CG_THROW_ITEM_PAK packet = new CG_THROW_ITEM_PAK();
            packet.data.itemguid = m_Item.Guid;
            packet.SendPacket();
            CloseTips();
        }
    }

    ////卖出装备
    public void OnClickSale()
    {
        if (m_Item != null && m_Item.IsValid())
        {
            Games.Table.Tab_CommonItem templateItem = Games.Table.TableManager.GetCommonItemByID(m_Item.DataID, 0);
            if (templateItem != null)
            {
                // Items whose common item row has quality below 4 are sold at once, while quality
                // 4 and above show a confirmation with the item name. If there is no table row,
                // nothing happens.
                if (templateItem.Quality < 4)
                {
                    OnClickSaleOK();
                }
                else
                {
                    string strMsg = StrDictionary.GetClientDictionaryString("#{260}",m_Item.GetName());
                    MessageBoxController.OpenOKCancelBox(strMsg,null, OnClickSaleOK, null, MessageBoxController.PASSWORD.INVALID);
                }
            }
        }
    }

    public void OnClickStall()
    {
        if(m_Item != null && m_Item.IsValid())
        {
            // Items that cannot go on a stall get a notice, and the tooltip stays open.
            if (!m_Item.IsCanInStall())
            {
                //物品类型不能被摆摊
                Utils.CentreNotice(4162, false);
                return;
            }

            // The guid is left in a static field on StallRootLogic before the shopping mall opens
            // with 1; nothing here passes the item to the mall directly.
            StallRootLogic.m_ItemGuidFromTips = m_Item.Guid;
            ShoppingMallController.OpenShoppingMall(1, ShoppingMallController.FromType.NONE);
            CloseTips();
        }
    }

    /// <summary>
    /// Sells through SystemShopWindow.SellItem with 0 and the guid, reached either directly or from
    /// the high-quality confirmation.
    /// </summary>
    private void OnClickSaleOK()
    {
        if (m_Item != null && m_Item.IsValid())
        {
            SystemShopWindow.SellItem(0, m_Item.Guid);
            CloseTips();
        }
    }

    ////精炼装备
    public void OnClickRefine()
    {
        // Refine, perfusion, inherit and gem share one pattern: close the tooltip, write the tab
        // and item into PlayerDataPool, then show EquipIntensity, so the pool is filled before
        // ShowUI. Among these three, only the tab value differs.
        if (m_Item != null && m_Item.IsValid() && m_Item.CanRefine())
        {
            CloseTips();
            GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE;
            GameManager.PlayerDataPool.mEIEquip = m_Item;
            UIManager.ShowUI(UIInfo.EquipIntensity);
        }
    }

    public void OnClicPerfusion()
    {
        if (m_Item != null && m_Item.IsValid() && m_Item.CanRefine())
        {
            CloseTips();
            GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_PERFUSION;
            GameManager.PlayerDataPool.mEIEquip = m_Item;
            UIManager.ShowUI(UIInfo.EquipIntensity);
        }
    }

    public void OnClickInherit()
    {
        if (m_Item != null && m_Item.IsValid() && m_Item.CanRefine())
        {
            CloseTips();
            GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_INHERIT;
            GameManager.PlayerDataPool.mEIEquip = m_Item;
            UIManager.ShowUI(UIInfo.EquipIntensity);
        }
    }

    ////放入仓库
    public void OnClickPutStoragePack()
    {
        // Sends the storage put request by guid; whether the item may be stored was checked when
        // the button was shown.
        if (m_Item != null && m_Item.IsValid())
        {
            CG_PUT_ITEM_STORAGEPACK_PAK packet = new CG_PUT_ITEM_STORAGEPACK_PAK();
            packet.data.guid = m_Item.Guid;
            packet.SendPacket();
            CloseTips();
        }
    }

    ///取出仓库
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

    ////发送装备名称到链接界面
    public void OnLinkBtnClick()
    {
        // Hands the item to the first chat input found: the chat room, then the social chat
        // window, then the loudspeaker when its send panel is active, otherwise the general chat
        // info. An invalid item does nothing and leaves the tooltip open.
        if(m_Item == null || !m_Item.IsValid())
        {
            return;
        }

        if (ChatRoomChatController.Instance() != null)
        {
            ChatRoomChatController.SetTipsBtnLink(m_Item);
        }
        else if (RelationController.Instance() != null)
        {
            // If a RelationController exists but its chat window is not open, the item is linked
            // nowhere, because the else chain skips the later branches; the tooltip still closes.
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
            ChatInfoController.SetTipsBtnLink(m_Item);
        }
        CloseTips();
    }

    ////放入乾坤袋
    public void OnPutQianKunDaiClick()
    {
        if (m_Item != null && m_Item.IsValid())
        {
           if (QianKunDaiController.Instance() != null)
           {
               QianKunDaiController.Instance().PutQianKunDai(m_Item);
           }
        }
        // The tooltip closes even when the item is invalid or the bag controller is absent.
        CloseTips();
    }

    ////取出乾坤袋
    public void OnTakeQianKunDaiClick()
    {
        if (m_Item != null && m_Item.IsValid())
        {
            if (QianKunDaiController.Instance() != null)
            {
                QianKunDaiController.Instance().TakeQianKunDai(m_Item);
            }
        }
        CloseTips();
    }



    ////放进乾坤交换
    public void OnPutQianKunExChangeClick()
    {
        if (m_Item != null && m_Item.IsValid())
        {
            // Items already selected in the exchange window are not added again.
            if (QianKunCoinExchangeWindow.Instance() != null && !QianKunCoinExchangeWindow.Instance().ChooseItemIsSelected(m_Item))
            {
                QianKunCoinExchangeWindow.Instance().OnClick_ItemInBackPackFrame(m_Item);
            }
        }
        CloseTips();
    }

    /////从交换栏取出
    public void OnTakeQianKunExChangeClick()
    {
        if (m_Item != null && m_Item.IsValid())
        {
            if (QianKunCoinExchangeWindow.Instance() != null)
            {
                QianKunCoinExchangeWindow.Instance().OnClick_ItemInSellFrame(m_Item);
            }
        }
        // Closes the tooltip whether or not the exchange window was found.
        CloseTips();
    }

    public void OnPutGemClick()
    {
        if (m_Item != null && m_Item.IsValid())
        {
            CloseTips();
            GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_GEM;
            GameManager.PlayerDataPool.mEIEquip = m_Item;
            // Gem inlay opens EquipIntensity on the gem tab with the main gem sub-type also
            // preset.
            GameManager.PlayerDataPool.mEIGemType = EquipIntensityController.TAB_GEM_TYPE.GEM_MAIN;
            UIManager.ShowUI(UIInfo.EquipIntensity);
        }
    }

    public void OnClickActiveTalisman()
    {
        if (null == m_Item) return;
        if (m_Item.IsTalisman())
        {
            // Repeats the slot 9 check from ShowTypeButton. An unbound talisman asks for
            // confirmation first, while a bound one is activated directly.
            Games.Item.Item talismanItem = GameManager.PlayerDataPool.EquipPack.GetItem(9);
            if (talismanItem != null && talismanItem.IsValid())
            {
                if (!m_Item.Bind)
                {
                    int iStrIndex = 6345;
                    MessageBoxController.OpenOKCancelBox(iStrIndex, -1, 
                        OnClickActiveTalismanOK, OnClickEquipCancel, 
                        -1, -1, MessageBoxController.PASSWORD.INVALID);
                }
                else
                {
                    OnClickActiveTalismanOK();
                }
            }
        }
    }

    /// <summary>
    /// Empty cancel callback for the activation confirmation, so cancelling does nothing.
    /// </summary>
    private void OnClickEquipCancel()
    {
    }

    private void OnClickActiveTalismanOK()
    {
        if (null == m_Item)
        {
            return;
        }

        // Sends both the data id and the guid of the talisman, then calls
        // PowerUpLogic.WaitValueChange().
        CG_ACTIVE_TALISMAN_PAK packet = new CG_ACTIVE_TALISMAN_PAK();
        packet.data.talismanId = m_Item.DataID;
        packet.data.takerGuid = m_Item.Guid;
        packet.SendPacket();

        PowerUpLogic.WaitValueChange();
    }

    public void OnClickExChange()
    {
        if (null == m_Item || !m_Item.IsValid())
        {
            return;
        }

        // Only items that IsCanSellQianKunCoin accepts open the exchange frame; otherwise the
        // tooltip stays open.
        if (m_Item.IsCanSellQianKunCoin())
        {
            QianKunDaiController.ShowQianKunCoinFrame();
            CloseTips();
        }
    }
}
