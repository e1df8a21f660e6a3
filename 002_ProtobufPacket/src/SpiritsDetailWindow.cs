/*
 * Shows one spirit's detail panel: its name, card art, fragment and stuff progress, affection
 * ("love") lines and attribute lines. The data comes from the spirit's table row and its
 * SpiritsInfo entry in SpiritsData.spiritsMap. ShowSpirits stores the ID in m_spiritsID and calls
 * UpdateCurrentSpirits, which the icon window also calls after data changes. That method also
 * passes the ID to the upgrade and train sub-windows when they are open. OnTabWillchange blocks
 * the training tab below the train open level, and the static GoToGetSpirits maps the table's
 * GetWay value to a shop, exchange or activity screen. Fragment conversion runs from a confirm box
 * to a number keyboard and then to a request packet.
 */
using UnityEngine;

public class SpiritsDetailWindow : MonoBehaviour {
    /// <summary>
    /// The numbers match the table's GetWay column and start at 1. GoToGetSpirits casts the raw int
    /// to this enum, so any value outside 1 to 14 reaches its default case.
    /// </summary>
    private enum SpiritsGetWay
    {
       YUANBAOSHOP_GENERAL = 1,
       EXCHANGE_XIANLING,
       EXCHANGE_RONGYU,
       EXCHANGE_BANGGONG,
       COPYSCENE_ZMGD,
       COPYSCENE_SSZT,
       COPYSCENE_ZHULONG,
       COPYSCENE_SWTB,
       CHOUJIANG,
       POXIONGZHOU,
       XUANMINGDIAN,
       ZHUHUANGXING,
       BWPVP,
       BWDROGON,
    }

    public UILabel labelName;
    public UITexture   texCard;
    public UISprite    sprQuality;
    public UILabel[]   labelProperties;
    public UILabel[]    labelLoves;
    public UILabel   labelFragmentTip;
    public UILabel   labelStuffTip;
    public UILabel labelStuffCount;
    public UISprite   sprFragProgress;
    public UISprite   sprStuffProgress;
    public UILabel labelUpgradeButton;

    public UILabel labelCardDesc;

    public TabController tabController;
    public UIScrollView scrollViewProperty;
    public UIScrollView scrollViewLove;

    public SpiritsIconWindow spiritsIconWindow;
    public SpiritsUpgradeWindow upgradeWindow;
    public SpiritsTrainWindow trainWindow;

    public GameObject    objGetWay;

    public GameObject objRedTipUpgradeTab;
    public GameObject objRedTipUpgradeBtn;

    /// <summary>
    /// ID of the spirit on display. It stays -1 until ShowSpirits is first called, and the handlers
    /// below use it to find the spirit's table row and SpiritsInfo.
    /// </summary>
    private int m_spiritsID = -1;

    void Awake()
    {
        // Both tab callbacks are registered once. The will-change delegate can refuse a switch by
        // returning false, and the changed delegate loads the newly shown tab.
        tabController.delTabChanged = OnTabChange;
        tabController.delTabWillChange = OnTabWillchange;
    }

    void OnEnable()
    {
        // Each time the panel is enabled, both scroll views return to their start instead of
        // staying where they were left.
        scrollViewProperty.ResetPosition();
        scrollViewLove.ResetPosition();
    }

    void OnTabChange(TabButton btn)
    {
        // Tabs are told apart by their GameObject names "01" to "04". Tabs 03 and 04 pass the
        // current m_spiritsID to their sub-window each time they are selected.
        if (btn.name == "01")
        {
            scrollViewProperty.ResetPosition();
        }
        else if (btn.name == "02")
        {
            scrollViewLove.ResetPosition();
        }
        else if (btn.name == "03")
        {
            upgradeWindow.ShowSpirits(m_spiritsID);
        }
        else if (btn.name == "04")
        {
            trainWindow.ShowTrainSpirits(m_spiritsID);
        }
    }

    bool OnTabWillchange(TabButton btn)
    {
        // Only the training tab is gated. With no main player, or a level below
        // SpiritsData.trainOpenLevel, the switch is refused and notice 3632 is shown with the
        // required level. Every other tab returns true.
        if (btn.name == "04")
        {
            if (ObjManager.MainPlayer == null || ObjManager.MainPlayer.Level < SpiritsData.trainOpenLevel)
            {
                Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{3632}", SpiritsData.trainOpenLevel), false);
                return false;
            }
        }

        return true;
    }

    public void ShowSpirits(int spiritsID, bool bShowTrain = false)
    {
        // The ID is stored first because UpdateCurrentSpirits reads everything through
        // m_spiritsID.
        m_spiritsID = spiritsID;
        UpdateCurrentSpirits();
        gameObject.SetActive(true);

        // With bShowTrain the panel opens straight on the training tab. The icon window uses this
        // when a spirit can still be trained.
        if (bShowTrain)
        {
            tabController.ChangeTab("04");
        }
    }

    public void UpdateCurrentSpirits()
    {
        // Both early returns leave the previous spirit's labels in place. Nothing is drawn unless
        // the spirit has a table row and an entry in SpiritsData.spiritsMap.
        Games.Table.Tab_Spirits spiritsTab = Games.Table.TableManager.GetSpiritsByID(m_spiritsID, 0);

        if (spiritsTab == null)
            return;

        SpiritsInfo spiritsInfo = null;

        if (!SpiritsData.spiritsMap.ContainsKey(m_spiritsID))
            return;
        
        spiritsInfo = SpiritsData.spiritsMap[m_spiritsID];

        // An owned spirit gets its level name appended, as name + "(" + GetLevelName(orgLevel) +
        // ")", and the masked card texture. An unowned one shows the plain name and texture.
        if (!spiritsInfo.isOwned)
        {
            labelName.text = spiritsTab.Name;
        }
        else
        {
            labelName.text =  spiritsTab.Name + "(" + SpiritsData.GetLevelName(spiritsInfo.orgLevel)+")";
        }

        if (spiritsInfo.isOwned)
        {
            SpiritsData.LoadSpiritsTexWithMask(texCard, spiritsTab.BigTexName, spiritsTab.MaskTexName);
        }
        else
        {
            SpiritsData.LoadSpiritsTex(texCard, spiritsTab.BigTexName);
        }

        // The way-to-get button appears for any non-negative GetWay, and clicking it goes through
        // GoToGetSpirits.
        objGetWay.SetActive(spiritsTab.GetWay >= 0);

        labelStuffCount.text = SpiritsData.stuff.ToString();
        // The button text is dictionary string 2741 for an owned spirit and 3318 otherwise.
        labelUpgradeButton.text = spiritsInfo.isOwned ? StrDictionary.GetDicByID(2741) : StrDictionary.GetDicByID(3318);

        sprQuality.spriteName = SpiritsData.GetQualityFrameName(spiritsTab.Quality);

        int nFragCost = spiritsInfo.GetFragmentCost();
        int nStuffCost = spiritsInfo.GetStuffCost();

        labelFragmentTip.text = spiritsInfo.fragmentCount.ToString() + "/" + nFragCost;
        labelStuffTip.text = SpiritsData.stuff + "/" + nStuffCost;

        labelCardDesc.text = spiritsTab.CardDesc.Replace("#r","\n");
        // Both red dots follow IsCanLevelup, so the button dot and the tab dot always show or hide
        // together.
        objRedTipUpgradeBtn.SetActive(spiritsInfo.IsCanLevelup());
        objRedTipUpgradeTab.SetActive(spiritsInfo.IsCanLevelup());

        // Progress bars fill by have divided by need: 3 fragments against a cost of 10 give 0.3. A
        // cost of 0 or less shows a full bar instead of dividing.
        if (nFragCost > 0)
        {
            sprFragProgress.fillAmount = (float)spiritsInfo.fragmentCount / (float)nFragCost;
        }
        else
        {
            sprFragProgress.fillAmount = 1;
        }

        if (nStuffCost > 0)
        {
            sprStuffProgress.fillAmount = (float)SpiritsData.stuff / (float)nStuffCost;
        }
        else
        {
            sprStuffProgress.fillAmount = 1;
        }

        // The next three loops share nLoveIndex. Table affections fill the first slots,
        // train-added loves continue from where those stop, and any leftover slot is hidden.
        int nLoveIndex = 0;

        // When TYPE_INTERNATION is non-zero, all love labels are hidden first, so only the slots
        // filled below become visible.
        if (Games.GlobeDefine.GlobeVar.TYPE_INTERNATION != 0)
        {
            for (int i = 0; i < labelLoves.Length; i++)
            {
                labelLoves[i].gameObject.SetActive(false);
            }
        }

        // The loop stops at whichever is shorter, the table's affection list or the label array. A
        // negative condition ID skips drawing, but the loop still advances, so that slot keeps its
        // earlier state.
        for (; nLoveIndex < spiritsTab.getAffectionDescCount() && nLoveIndex < labelLoves.Length; nLoveIndex++)
        {
            int spiritsConditionID = spiritsTab.GetAffectionConditonValuebyIndex(nLoveIndex);

            if (spiritsConditionID < 0)
                continue;
            
            labelLoves[nLoveIndex].color = SpiritsData.GetLoveColor(m_spiritsID, spiritsConditionID);
            labelLoves[nLoveIndex].text = spiritsTab.GetAffectionDescbyIndex(nLoveIndex);
            labelLoves[nLoveIndex].gameObject.SetActive(true);
        }

        // Each train-added love takes the next slot. The index moves on even when the love's table
        // row is missing or the labels have run out, which is why the bounds check sits inside the
        // loop.
        foreach (SpiritsTrainLove love in spiritsInfo.additionLoveList)
        {
            Games.Table.Tab_SpiritsTrainLove trainLove = Games.Table.TableManager.GetSpiritsTrainLoveByID(love.loveID, 0);
            

            if (trainLove != null && nLoveIndex >= 0 && nLoveIndex < labelLoves.Length)
            {
                // trainLove.Desc is a format string: {0} receives the attribute name and {1} the
                // love's attrValue.
                labelLoves[nLoveIndex].text = string.Format(trainLove.Desc, Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(trainLove.AttrType), love.attrValue);
                labelLoves[nLoveIndex].gameObject.SetActive(true);
                labelLoves[nLoveIndex].color = SpiritsData.GetLoveColor(m_spiritsID, trainLove.TargetSpirits);
            }

            nLoveIndex++;
        }

        // Every label past the last slot used is hidden. With 3 table loves and 1 train love,
        // labels from index 4 onward are hidden.
        for (int i = nLoveIndex; i < labelLoves.Length; i++)
        {
            labelLoves[i].gameObject.SetActive(false);
        }

        // orgLevel is 1-based against the level-up row: level 1 reads GetAttrValuebyIndex(0), and
        // level 3 reads index 2.
        int level = spiritsInfo.orgLevel;

        int nIndex = 0;
        // Base attributes take the first slots. A slot whose level-up row is missing keeps its
        // earlier state but is still counted in nIndex.
        for (; nIndex < spiritsTab.getAttrTypeCount() && nIndex < labelProperties.Length; nIndex++)
        {
            int nAttrValueID = spiritsTab.GetAttrValueIDbyIndex(nIndex);
            Games.Table.Tab_SpiritsAttrLevelup levelUp = Games.Table.TableManager.GetSpiritsAttrLevelupByID(nAttrValueID, 0);

            if (levelUp != null)
            {
                labelProperties[nIndex].text = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(
                    spiritsTab.GetAttrTypebyIndex(nIndex)) + "+" + levelUp.GetAttrValuebyIndex(level - 1);
                labelProperties[nIndex].gameObject.SetActive(true);
            }
        }


        // Training-added attributes continue from nIndex, each shown as name + "+" + value.
        // Indexes past the label array are counted but not drawn.
        int additionIndex = 0;
        while (additionIndex < spiritsInfo.additionAttrList.Count )
        {
            if (nIndex >= 0 && nIndex < labelProperties.Length)
            {
                labelProperties[nIndex].text = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(
                    spiritsInfo.additionAttrList[additionIndex].attrType) 
                    + "+" + spiritsInfo.additionAttrList[additionIndex].attrValue.ToString();
                labelProperties[nIndex].gameObject.SetActive(true);
            }

            additionIndex++;
            nIndex++;
        }


        // Everything after the last base or added attribute is hidden, so a spirit with fewer
        // attributes than the previous one leaves no stale lines.
        for (int i = nIndex; i < labelProperties.Length; i++)
        {
            labelProperties[i].gameObject.SetActive(false);
        }

        // Open sub-windows are refreshed with the same ID, which keeps them in step when
        // SpiritsIconWindow.OnSpiritsUpdate calls this method.
        if (upgradeWindow.gameObject.activeSelf)
        {
            upgradeWindow.ShowSpirits(m_spiritsID);
        }

        if (trainWindow.gameObject.activeSelf)
        {
            trainWindow.ShowTrainSpirits(m_spiritsID);
        }
    }

    public void OnClickLevelup()
    {
        if (!SpiritsData.spiritsMap.ContainsKey(m_spiritsID))
            return;

        SpiritsInfo spiritsInfo = SpiritsData.spiritsMap[m_spiritsID];

        // Level-up cost rows are keyed by the current orgLevel. If there is no row for it, an OK
        // box with message 3633 is shown and the upgrade window is not opened.
        Games.Table.Tab_SpiritsLevelupCost levelUpData = Games.Table.TableManager.GetSpiritsLevelupCostByID(spiritsInfo.orgLevel, 0);

        if (levelUpData == null)
        {
            MessageBoxController.OpenOKBox(3633, -1, null, MessageBoxController.PASSWORD.INVALID);
            return;
        }

        upgradeWindow.ShowSpirits(m_spiritsID);
    }

    public void OnClickTrain()
    {

        // The level gate applies only when a main player exists. The spirit must also be in
        // spiritsMap and owned, otherwise notice 3640 is shown.
        if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < SpiritsData.trainOpenLevel)
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{3632}", SpiritsData.trainOpenLevel), false);
            return;
        }

        if (!SpiritsData.spiritsMap.ContainsKey(m_spiritsID) || !SpiritsData.spiritsMap[m_spiritsID].isOwned)
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{3640}"), false);
            return;
        }

        trainWindow.ShowTrainSpirits(m_spiritsID);
    }

    public void OnClickClose()
    {
        // Closing refreshes the icon grid so that changes made here show on the icons.
        gameObject.SetActive(false);
        spiritsIconWindow.FreshPage();
    }

    /// <summary>
    /// Returns false only when the spirit has no table row or its GetWay matches no case. Every
    /// matched case returns true, even one that only shows a notice, such as 360 for an activity
    /// that cannot be joined or shown now, or 5167 for a player without a guild.
    /// </summary>
    public static bool GoToGetSpirits(int spiritsID)
    {
        Games.Table.Tab_Spirits spiritsTab = Games.Table.TableManager.GetSpiritsByID(spiritsID, 0);

        if (spiritsTab == null)
            return false;

        SpiritsGetWay getWay = (SpiritsGetWay)spiritsTab.GetWay;

        switch (getWay)
        {
            case SpiritsGetWay.YUANBAOSHOP_GENERAL:
                {
                    ShoppingMallController.ShowShangCheng(YuanBaoShopWindow.GoodsTab.General, ShoppingMallController.FromType.NONE);
                }
                break;
            case SpiritsGetWay.EXCHANGE_XIANLING:
                {
                    // Exchange tabs are picked by number: 1, 2 and 3 here, and 4 for
                    // COPYSCENE_SWTB below.
                    ShoppingMallController.ShowExchange(1);
                }
                break;
            case SpiritsGetWay.EXCHANGE_RONGYU:
                {
                    ShoppingMallController.ShowExchange(2);
                }
                break;
            case SpiritsGetWay.EXCHANGE_BANGGONG:
                {
                    ShoppingMallController.ShowExchange(3);
                }
                break;
            case SpiritsGetWay.COPYSCENE_ZMGD:
                {
                    // Activity routes need both IsActivityCanJoin and IsActivityShowNow. The
                    // static m_DirectOpenACopyScene is set before ShowUI, so it is already in
                    // place when the copy-scene root opens.
                    if (CopySceneRootLogic.IsActivityCanJoin(ACTIVITY_ID.ZHUSIMIJING_ZHENMOGUDIAN) && CopySceneRootLogic.IsActivityShowNow((int)ACTIVITY_ID.ZHUSIMIJING_ZHENMOGUDIAN))
                    {
                        CopySceneRootLogic.m_DirectOpenACopyScene = (int)ACTIVITY_ID.ZHUSIMIJING_ZHENMOGUDIAN;
                        UIManager.ShowUI(UIInfo.CopySceneRoot);
                    }
                    else
                    {
                        Utils.CentreNotice(360, false);
                    }
                }
                break;
            case SpiritsGetWay.COPYSCENE_SSZT:
                {
                    if (CopySceneRootLogic.IsActivityCanJoin(ACTIVITY_ID.ZHUSIMIJING_SHOUSHENZHITAN) && CopySceneRootLogic.IsActivityShowNow((int)ACTIVITY_ID.ZHUSIMIJING_SHOUSHENZHITAN))
                    {
                        UIManager.ShowUI(UIInfo.ShouShenZhiTan);
                    }
                    else
                    {
                        Utils.CentreNotice(360, false);
                    }
                }
                break;
            case SpiritsGetWay.COPYSCENE_ZHULONG:
                {
                    if (!GameManager.PlayerDataPool.IsHaveGuild())
                    {
                        Utils.CentreNotice(5167, false);
                        return true;
                    }

                    UIManager.ShowUI(UIInfo.GuildDragon);
                }
                break;
            case SpiritsGetWay.COPYSCENE_SWTB:
                {
                    ShoppingMallController.ShowExchange(4);
                }
                break;
            case SpiritsGetWay.CHOUJIANG:
                {
                    FuLiRootController.ShowFirstSelectTab("05ChouJiang");
                    UIManager.ShowUI(UIInfo.FuLiRoot);
                }
                break;
            case SpiritsGetWay.POXIONGZHOU:
                {
                    UIManager.ShowUI(UIInfo.PoXiongZhou);
                }
                break;
            case SpiritsGetWay.XUANMINGDIAN:
                {
                    if (CopySceneRootLogic.IsActivityCanJoin(ACTIVITY_ID.ZHUSIMIJING_XUANMINGDIAN)
                        && CopySceneRootLogic.IsActivityShowNow((int)ACTIVITY_ID.ZHUSIMIJING_XUANMINGDIAN))
                    {
                        CopySceneRootLogic.m_DirectOpenACopyScene = (int)ACTIVITY_ID.ZHUSIMIJING_XUANMINGDIAN;
                        UIManager.ShowUI(UIInfo.CopySceneRoot);
                    }
                    else
                    {
                        Utils.CentreNotice(360, false);
                    }
                }
                break;
            case SpiritsGetWay.ZHUHUANGXING:
                {
                    if (CopySceneRootLogic.IsActivityCanJoin(ACTIVITY_ID.BW_SCENE_BOSS)
                        && CopySceneRootLogic.IsActivityShowNow((int)ACTIVITY_ID.BW_SCENE_BOSS))
                    {
                        UIManager.ShowUI(UIInfo.BWSceneBossRoot);
                    }
                    else
                    {
                        Utils.CentreNotice(360, false);
                    }
                }
                break;
            case SpiritsGetWay.BWPVP:
                {
                    if (CopySceneRootLogic.IsActivityCanJoin(ACTIVITY_ID.BW_PVP)
                        && CopySceneRootLogic.IsActivityShowNow((int)ACTIVITY_ID.BW_PVP))
                    {
                        // While the PvP activity is open, IsShowBWPvPFinalUI chooses between the
                        // final-info screen and the normal PvP root.
                        if(BigWorldPVPData.IsShowBWPvPFinalUI())
                        {
                            UIManager.ShowUI(UIInfo.BWPvPFinalInfoRoot);
                        }
                        else
                        {
                            UIManager.ShowUI(UIInfo.BWPPRoot);
                        }                        
                    }
                    else
                    {
                        Utils.CentreNotice(360, false);
                    }
                }
                break;
            case SpiritsGetWay.BWDROGON:
                {
                    if (CopySceneRootLogic.IsActivityCanJoin(ACTIVITY_ID.BW_DRAGON)
                        && CopySceneRootLogic.IsActivityShowNow((int)ACTIVITY_ID.BW_DRAGON))
                    {
                        UIManager.ShowUI(UIInfo.BWDragonRoot);
                    }
                    else
                    {
                        Utils.CentreNotice(360, false);
                    }
                }
                break;
            default:
                return false;
        }

        return true;
    }

    public void OnClickGetWay()
    {
        GoToGetSpirits(m_spiritsID);
    }

    public void OnClickFragToStuff()
    {
        // Needs a valid ID, an entry in spiritsMap and at least one fragment. With no fragments,
        // notice 7933 is shown and no dialog opens.
        if (m_spiritsID < 0)
            return;

        if (!SpiritsData.spiritsMap.ContainsKey(m_spiritsID))
            return;

        if (SpiritsData.spiritsMap[m_spiritsID].fragmentCount <= 0)
        {
            Utils.CentreNotice("#{7933}", false);
            return;
        }

        Games.Table.Tab_Spirits spiritsTab = Games.Table.TableManager.GetSpiritsByID(m_spiritsID, 0);

        if (spiritsTab == null)
            return;

        // The confirm text carries the table's FragmentDivToStuffCount. Pressing OK calls
        // DoConvSpiritsBatch.
        string strContent = StrDictionary.GetClientDictionaryString("#{7911}", spiritsTab.FragmentDivToStuffCount);
        MessageBoxController.OpenOKCancelBox(strContent, StrDictionary.GetDicByID(2), DoConvSpiritsBatch, null);
    }

    public void DoConvSpiritsBatch()
    {
        if (!SpiritsData.spiritsMap.ContainsKey(m_spiritsID))
            return;

        // fragmentCount is read again here. The keyboard is passed 1 and the current count, and it
        // calls OnClickBatchConvSpirits with the number chosen.
        NumericKeyboardWindow.ShowGameNumKeyBoard(OnClickBatchConvSpirits, 1, SpiritsData.spiritsMap[m_spiritsID].fragmentCount);
    }

    void OnClickBatchConvSpirits(int num)
    {
        // This only sends the request with the chosen count; no label is changed here.
        CG_SPIRITS_CONVFRAGTOSTUFF_PAK pak = new CG_SPIRITS_CONVFRAGTOSTUFF_PAK();
        pak.data.spiritsID = m_spiritsID;
        pak.data.count = num;
        pak.SendPacket();
    }
}
