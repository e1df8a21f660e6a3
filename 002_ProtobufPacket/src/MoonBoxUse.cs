/*
 * Runs a panel that restores a refinable equipment piece's refine level toward its historical
 * maximum, using one of four tool slots plus a silver fee. InitInfo builds the left list from the
 * equip pack and the backpack, fills the tool slots from the moon box table, and picks the
 * starting equipment and tool. The state shared by all methods is the selected equipment
 * (m_CurSelEquip), the selected slot (mSelectToolIndex), the slot item ids (mToolId), and the
 * active state of m_UseBind, which acts as the bound-tool mode flag. Clicking equipment or a tool
 * refreshes the before/after preview. The revert button runs checks, then a chain of confirm boxes
 * (OkGoldUse, MoonBoxUseConfirm, BindConfirm), and RealRevert finally sends the request packet and
 * closes the panel.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;
using Games.Item;
using System.Collections;
using System.Collections.Generic;
using System;

public class MoonBoxUse : MonoBehaviour
{
    private const int mMoonBoxItem1 = 3050;  //绑定
    private const int mMoonBoxItem2 = 3051;  //非绑定

    public UIGrid                   m_LeftGrid;
    public UIScrollView             m_LeftPanel;
    public GameObject               m_RefineItem;
    public UILabel                  m_DefEquipList;
    public UISprite                 m_SelectEquipIcon;
    public UISprite                 m_SelectEquipColor;
    public UISprite[]               m_ToolIcon;
    public UISprite[]               m_ToolColor;
    public UILabel[]                m_ToolCount;
    public UILabel                  m_ToolName;
    public GameObject[]             m_ToolSelect;
    public UILabel                  m_AfterRevertLevel;
    public UILabel                  m_BeforeRevertLevel;
    public UILabel                  m_OldCombat;
    public UILabel                  m_NewCombat;
    public UILabel[]                m_OldAttr;
    public UILabel[]                m_NewAttr;
    public GameObject[]             m_UpObj;
    public UILabel                  m_CostSilver;
    public UILabel                  m_OwnSilver;

    /// <summary>
    /// Its activeSelf doubles as the bound-tool mode flag. It decides the last slot's item id, how
    /// tool counts are taken, and the isusebind field of the packet.
    /// </summary>
    public GameObject               m_UseBind;

    public UILabel                  m_ToolDesc;

    /// <summary>
    /// Owning refine window; it is passed to each list entry and asked to close the panel after a
    /// request is sent.
    /// </summary>
    private EquipRefine                         mEquipRefine;
    private List<RefineItem>                    m_RefineItemObjects = new List<RefineItem>();
    /// <summary>
    /// Equipment eligible for reverting, rebuilt by GetEquipList. Entry i becomes list object i in
    /// InitEquipList.
    /// </summary>
    private List<EquipIntensityController.EquipPlayItem> m_EquipList = new List<EquipIntensityController.EquipPlayItem>();
    private RefineItem                          m_CurSelEquip;
    /// <summary>
    /// Set when a long press has opened a tooltip, so that the click which follows the release is
    /// swallowed by SelectTool instead of changing the selection.
    /// </summary>
    private bool                                mOnlyPress = false;
    /// <summary>
    /// Pending long-press coroutine. It is kept so that a click or a new press can stop it before
    /// the tooltip opens.
    /// </summary>
    private IEnumerator                         m_PressIEnumerator = null;

    /// <summary>
    /// Item id per tool slot, indexed by table Index. The last slot holds either the bound or the
    /// non-bound box id, depending on m_UseBind.
    /// </summary>
    private int[] mToolId = new int[4];
    /// <summary>
    /// Slot index in mToolId, or -1 when no tool is selected. Every method that reads mToolId
    /// through it checks the range first.
    /// </summary>
    private int mSelectToolIndex = -1;

    /// <summary>
    /// Stays false while InitRightInfo runs, so that SelectTool does not rebuild the preview on
    /// each step. InitRightInfo rebuilds it once at the end.
    /// </summary>
    private bool mIsInit = false;

    /// <summary>
    /// Entry point when the panel opens. It resets the list and selection state, then builds the
    /// equipment list and the right-hand side. slitem, if given, is the equipment to reselect,
    /// matched by Guid.
    /// </summary>
    public void InitInfo(EquipRefine ins, RefineItem slitem)
    {
        mEquipRefine = ins;
        m_RefineItemObjects.Clear();
        m_EquipList.Clear();
        m_CurSelEquip = null;
        mIsInit = false;

        // When the pending item (mEIStuf) is the non-bound box, bound mode is turned off before
        // the slots are filled. This way the last slot resolves to the non-bound id and
        // InitRightInfo can preselect it.
        if (GameManager.PlayerDataPool.mEIStuf != null && GameManager.PlayerDataPool.mEIStuf.DataID == mMoonBoxItem2)
        {
            m_UseBind.SetActive(false);
        }

        InitEquipList();
        InitRightInfo(slitem);
    }

    /// <summary>
    /// Rebuilds the left grid with one RefineItem per eligible equipment entry, and shows the
    /// placeholder label when nothing qualifies.
    /// </summary>
    private void InitEquipList()
    {
        GetEquipList();

        Utils.CleanGrid(m_LeftGrid.gameObject);
        int curProfession = -1;
        if (ObjManager.MainPlayer != null)
        {
            curProfession = ObjManager.MainPlayer.Profession;
        }

        for (int i = 0; i < m_EquipList.Count; ++i)
        {
            if (m_EquipList[i].mItem == null)
            {
                continue;
            }
            // The flag passed to the list item is true only when the item requires a profession
            // that differs from the main player's. A requirement of -1 means no requirement, so
            // the flag stays false. With no main player, curProfession stays -1 and any real
            // requirement counts as a mismatch.
            bool bUserbind = false;
            int nProfession = m_EquipList[i].mItem.GetProfessionRequire();
            if (nProfession != -1)
            {
                bUserbind = nProfession != curProfession;
            }

            // Objects are named by list index plus 1000, so entry 0 is named "1000". Entries with
            // a null item are skipped without closing the gap in the names.
            GameObject _Object = AssetManager.InstantiateObjToParent(m_RefineItem, m_LeftGrid.gameObject.transform, (i + 1000).ToString());
            if (_Object != null)
            {
                RefineItem item = _Object.GetComponent<RefineItem>();
                if (item != null)
                {
                    item.InitMoonBoxItem(m_EquipList[i].mItem, EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE, m_EquipList[i].mIsEquiped, bUserbind);
                    item.SetRefineInstance(mEquipRefine);
                    m_RefineItemObjects.Add(item);
                }
            }
        }

        // The grid is repositioned and the scroll view reset after all children are added, so a
        // rebuilt list starts at the top.
        m_LeftGrid.Reposition();
        m_LeftPanel.ResetPosition();

        if (m_RefineItemObjects.Count <= 0)
        {
            m_DefEquipList.gameObject.SetActive(true);
        }
        else
        {
            m_DefEquipList.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Selects the starting equipment, fills the tool slots from the table, then selects a tool and
    /// draws the preview. The tool slots must be filled before SelectTool, because SelectTool reads
    /// mToolId.
    /// </summary>
    private void InitRightInfo(RefineItem slitem)
    {
        if (m_RefineItemObjects.Count > 0)
        {
            // With no requested item, the first entry is selected. With one, the entry with the
            // same Guid is selected. If none matches, no equipment is selected and the preview
            // shows the empty state.
            if (slitem == null)
            {
                EquipBeSelected(m_RefineItemObjects[0]);
            }
            else
            {
                for (int i = 0; i < m_RefineItemObjects.Count; ++i)
                {
                    if (m_RefineItemObjects[i] != null && m_RefineItemObjects[i].CurItem != null && m_RefineItemObjects[i].CurItem.mItem != null && slitem.CurItem != null && slitem.CurItem.mItem != null
                        && m_RefineItemObjects[i].CurItem.mItem.Guid == slitem.CurItem.mItem.Guid)
                    {
                        EquipBeSelected(m_RefineItemObjects[i]);
                        break;
                    }
                }
            }
        }

        // Clears every slot highlight and the index, so that SelectTool below treats any index as
        // a new choice.
        for (int i = 0; i < m_ToolSelect.Length; ++i)
        {
            m_ToolSelect[i].SetActive(false);
        }
        mSelectToolIndex = -1;

        Dictionary<int, List<Tab_RefineMoonBox>> dict = TableManager.GetRefineMoonBox();
        foreach (KeyValuePair<int, List<Tab_RefineMoonBox>> kvp in dict)
        {
            if (kvp.Value != null && kvp.Value.Count > 0)
            {
                foreach (Tab_RefineMoonBox val in kvp.Value)
                {
                    // Rows for the non-bound box are skipped, so the last slot takes its icon and
                    // color from the other row at that index. Its id is then set from the bind
                    // mode below.
                    if (val.Id == mMoonBoxItem2)
                    {
                        continue;
                    }

                    // Rows whose Index is outside any of the slot arrays are ignored, so the table
                    // can hold extra rows without overrunning the UI.
                    if (val.Index >= 0 && val.Index < m_ToolIcon.Length && val.Index < m_ToolColor.Length && val.Index < mToolId.Length)
                    {
                        Item temitem = new Item();
                        temitem.DataID = val.Id;
                        temitem.SetIcon(m_ToolIcon[val.Index]);
                        m_ToolColor[val.Index].spriteName = temitem.GetColorStr();

                        // Only the last slot (Index 3 with four slots) switches id with bind mode.
                        // Every other slot takes the table row's Id directly.
                        if ((val.Index + 1) == mToolId.Length)
                        {
                            if (m_UseBind.activeSelf)
                            {
                                mToolId[val.Index] = mMoonBoxItem1;
                            }
                            else
                            {
                                mToolId[val.Index] = mMoonBoxItem2;
                            }
                        }
                        else
                        {
                            mToolId[val.Index] = val.Id;
                        }                        
                    }
                }
            }
        }

        UpToolCount();

        UpCoinCostDesc();

        // A pending item from mEIStuf selects the slot whose id matches it, and mEIStuf is then
        // cleared so the preselection happens once. If no slot matches, no tool is selected.
        // Without a pending item, slot 0 is selected.
        if (GameManager.PlayerDataPool.mEIStuf != null)
        {
            for (int i = 0; i < mToolId.Length; ++i)
            {
                if (mToolId[i] == GameManager.PlayerDataPool.mEIStuf.DataID)
                {
                    SelectTool(i);
                    break;
                }
            }
            GameManager.PlayerDataPool.mEIStuf = null;
        }
        else
        {
            SelectTool(0);
        }

        UpEquipAttrInfo();
        
        mIsInit = true;
    }

    /// <summary>
    /// Shows the fixed silver cost from the game config next to the player's own silver.
    /// </summary>
    private void UpCoinCostDesc()
    {
        m_CostSilver.text = GlobeVar._GameConfig.m_RevertRefineCost.ToString();
        m_OwnSilver.text = Utils.GetCurrencyStringForShow(CURRENCY_TYPE.CURRENCY_TYPE_SILVERCOIN);
    }

    /// <summary>
    /// Refreshes the owned count label of every slot. In bound mode only bound copies are counted.
    /// Otherwise the non-bound box counts copies of any kind and the other tools count only
    /// non-bound copies. OnClickRevert repeats the same rule for its stock check.
    /// </summary>
    private void UpToolCount()
    {
        for (int i = 0; i < mToolId.Length; ++i)
        {
            int count = 0;
            if (m_UseBind.activeSelf)
            {
                count = GameManager.PlayerDataPool.BackPack.GetBindItemCountByDataId(mToolId[i]);
            }
            else if (mToolId[i] == mMoonBoxItem2)
            {
                count = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mToolId[i]);
            }
            else
            {
                count = GameManager.PlayerDataPool.BackPack.GetNoneBindItemCountByDataId(mToolId[i]);
            }

            if (i >= 0 && i < m_ToolCount.Length)
            {
                // The outline color and the text color tag depend only on whether at least one
                // copy is owned. The dictionary string receives the count and 1.
                if (count > 0)
                {
                    m_ToolCount[i].effectStyle = UILabel.Effect.Outline;
                    m_ToolCount[i].effectColor = EquipIntensityController.EnoughColor;

                    m_ToolCount[i].text = "[7eff00]" + StrDictionary.GetClientDictionaryString("#{6617}", count, 1);
                }
                else
                {
                    m_ToolCount[i].effectStyle = UILabel.Effect.Outline;
                    m_ToolCount[i].effectColor = EquipIntensityController.NotEnoughColor;

                    m_ToolCount[i].text = "[ffa8a8]" + StrDictionary.GetClientDictionaryString("#{6617}", count, 1);
                }                
            }
        }
    }

    /// <summary>
    /// Draws the before/after preview for the selected equipment and tool. The "after" item is a
    /// copy whose refine level is raised to its historical maximum and capped by the tool's
    /// LimitLv. It returns early, leaving earlier labels untouched, when no valid tool is selected
    /// or its table row is missing.
    /// </summary>
    private void UpEquipAttrInfo()
    {
        if (mSelectToolIndex < 0 || mSelectToolIndex >= mToolId.Length)
        {
            return;
        }

        Games.Table.Tab_RefineMoonBox table_RefineMoonBox = TableManager.GetRefineMoonBoxByID(mToolId[mSelectToolIndex], 0);

        if (table_RefineMoonBox == null)
        {
            return;
        }

        //先把所有属性UI隐藏
        for (int i = 0; i < m_OldAttr.Length; ++i)
            m_OldAttr[i].gameObject.SetActive(false);

        for (int i = 0; i < m_NewAttr.Length && i < m_UpObj.Length; ++i)
        {
            m_NewAttr[i].gameObject.SetActive(false);
            m_UpObj[i].gameObject.SetActive(false);
        }

        // With no equipment selected, every equipment-related widget is hidden and the attribute
        // rows stay hidden as well.
        if (m_CurSelEquip == null || m_CurSelEquip.CurItem == null || m_CurSelEquip.CurItem.mItem == null)
        {
            m_SelectEquipIcon.gameObject.SetActive(false);
            m_SelectEquipColor.gameObject.SetActive(false);
            m_OldCombat.gameObject.SetActive(false);
            m_NewCombat.gameObject.SetActive(false);
            m_AfterRevertLevel.gameObject.SetActive(false);
            m_BeforeRevertLevel.gameObject.SetActive(false);
            return;
        }

        m_SelectEquipIcon.gameObject.SetActive(true);
        m_CurSelEquip.CurItem.mItem.SetIcon(m_SelectEquipIcon);

        m_SelectEquipColor.gameObject.SetActive(true);
        m_SelectEquipColor.spriteName = m_CurSelEquip.CurItem.mItem.GetColorStr();

        m_BeforeRevertLevel.gameObject.SetActive(true);
        m_BeforeRevertLevel.text = StrDictionary.GetClientDictionaryString("#{6756}", m_CurSelEquip.CurItem.mItem.RefineLevel);

        // The preview works on a copy, so the real item's refine level is not changed. Example:
        // history max 12 and LimitLv 10 give a preview level of 10. A LimitLv of -1 means no cap,
        // so the preview level stays at 12.
        Item _upItem = new Item();
        _upItem.CopyFrom(m_CurSelEquip.CurItem.mItem);
        _upItem.RefineLevel = _upItem.GetHistoryMaxRefineLevel();
        if (_upItem.RefineLevel > table_RefineMoonBox.LimitLv && table_RefineMoonBox.LimitLv != -1)
        {
            _upItem.RefineLevel = table_RefineMoonBox.LimitLv;
        }

        m_OldCombat.gameObject.SetActive(true);
        m_OldCombat.effectStyle = UILabel.Effect.Outline;
        m_OldCombat.text = StrDictionary.GetClientDictionaryString("#{6789}", m_CurSelEquip.CurItem.mItem.GetCombatValue());

        m_NewCombat.gameObject.SetActive(true);
        m_NewCombat.effectStyle = UILabel.Effect.Outline;
        m_NewCombat.text = StrDictionary.GetClientDictionaryString("#{6789}", _upItem.GetCombatValue());

        m_AfterRevertLevel.gameObject.SetActive(true);
        m_AfterRevertLevel.text = StrDictionary.GetClientDictionaryString("#{6756}", _upItem.RefineLevel);

        int nOldAttrCount = 0;
        // Both panels use the refine table of the real item's refine id. Without it the level and
        // combat labels stay filled but the attribute rows stay hidden.
        Tab_RefineLevel table_RefineLevel = TableManager.GetRefineLevelByID(m_CurSelEquip.CurItem.mItem.GetRefineId(), 0);
        if (table_RefineLevel == null)
        {
            return;
        }

        //洗练前面板显示
        for (int i = 0; i < 29; ++i)
        {
            int nOldValue = m_CurSelEquip.CurItem.mItem.GetMainAttr(i);
            if (nOldValue > 0 && nOldAttrCount < m_OldAttr.Length)
            {
                string strKey = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[i]);

                m_OldAttr[nOldAttrCount].text = string.Format("[6d3d27]{0} +{1}", strKey, nOldValue);
                if (m_CurSelEquip.CurItem.mItem.RefineLevel > 0 && table_RefineLevel.GetAddValuebyIndex(m_CurSelEquip.CurItem.mItem.RefineLevel - 1) > 0)
                {
                    float addvalue = m_CurSelEquip.CurItem.mItem.GetMainAttr(i) * table_RefineLevel.GetAddValuebyIndex(m_CurSelEquip.CurItem.mItem.RefineLevel - 1);
                    m_OldAttr[nOldAttrCount].text += "[2aff00]+" + ((int)addvalue).ToString();
                }
                m_OldAttr[nOldAttrCount].gameObject.SetActive(true);
                ++nOldAttrCount;
            }
        }

        // The extra attributes unlocked by refine level go after the main ones, in the same label
        // array. Entries whose required level is above the current level use a different color
        // tag, so locked bonuses look distinct.
        for (int i = 0; i < table_RefineLevel.getAddAttrCount(); ++i)
        {
            int nAttrType = table_RefineLevel.GetAddAttrbyIndex(i);
            if (nAttrType >= 0 && nAttrType < GlobeVar.CombatAttrDic.Length && table_RefineLevel.GetLevelbyIndex(i) > 0 && nOldAttrCount < m_OldAttr.Length && nOldAttrCount >= 0)
            {
                string strKey = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[nAttrType]);

                if (m_CurSelEquip.CurItem.mItem.RefineLevel < table_RefineLevel.GetLevelbyIndex(i))
                {
                    m_OldAttr[nOldAttrCount].text = string.Format("[8c8c8c](+{0}){1}+{2}", table_RefineLevel.GetLevelbyIndex(i), strKey, table_RefineLevel.GetAddAttrValbyIndex(i));
                }
                else
                {
                    m_OldAttr[nOldAttrCount].text = string.Format("[6d3d27](+{0}){1}+{2}", table_RefineLevel.GetLevelbyIndex(i), strKey, table_RefineLevel.GetAddAttrValbyIndex(i));
                }
                m_OldAttr[nOldAttrCount].gameObject.SetActive(true);
                ++nOldAttrCount;
            }
        }

        //洗练后面板显示
        nOldAttrCount = 0;
        for (int i = 0; i < 29; ++i)
        {
            int nOldValue = _upItem.GetMainAttr(i);
            if (nOldValue > 0 && nOldAttrCount < m_NewAttr.Length)
            {
                string strKey = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[i]);

                m_NewAttr[nOldAttrCount].text = string.Format("[6d3d27]{0} +{1}", strKey, nOldValue);
                if (table_RefineLevel.GetAddValuebyIndex(_upItem.RefineLevel - 1) > 0)
                {
                    float addvalue = _upItem.GetMainAttr(i) * table_RefineLevel.GetAddValuebyIndex(_upItem.RefineLevel - 1);
                    m_NewAttr[nOldAttrCount].text += "[2aff00]+" + ((int)addvalue).ToString();

                    m_NewAttr[nOldAttrCount].gameObject.SetActive(true);
                    m_UpObj[nOldAttrCount].SetActive(true);

                    ++nOldAttrCount;
                }
            }
        }

        // Same unlock listing as the "before" panel, but each entry is compared with the preview
        // level. An entry can therefore change from the locked color to the normal one, showing
        // what the revert would unlock.
        for (int i = 0; i < table_RefineLevel.getAddAttrCount(); ++i)
        {
            int nAttrType = table_RefineLevel.GetAddAttrbyIndex(i);
            if (nAttrType >= 0 && nAttrType < GlobeVar.CombatAttrDic.Length && table_RefineLevel.GetLevelbyIndex(i) > 0 && nOldAttrCount < m_NewAttr.Length && nOldAttrCount >= 0)
            {
                string strKey = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[nAttrType]);
                if (_upItem.RefineLevel < table_RefineLevel.GetLevelbyIndex(i))
                {
                    m_NewAttr[nOldAttrCount].text = string.Format("[8c8c8c](+{0}){1}+{2}", table_RefineLevel.GetLevelbyIndex(i), strKey, table_RefineLevel.GetAddAttrValbyIndex(i));
                }
                else
                {
                    m_NewAttr[nOldAttrCount].text = string.Format("[6d3d27](+{0}){1}+{2}", table_RefineLevel.GetLevelbyIndex(i), strKey, table_RefineLevel.GetAddAttrValbyIndex(i));
                }                    
                m_NewAttr[nOldAttrCount].gameObject.SetActive(true);

                ++nOldAttrCount;
            }
        }
    }

    /// <summary>
    /// Collects worn equipment first, then backpack items, so worn gear heads the list. Only valid,
    /// refinable items whose historical maximum refine level is above the current one qualify,
    /// since the others have nothing to restore. mIsEquiped records the source pack for the packet.
    /// </summary>
    private void GetEquipList()
    {
        m_EquipList.Clear();

        ItemPack pack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_EQUIPPACK);

        for (int i = 0; i < pack.ContainerSize; ++i)
        {
            Item item = pack.GetItem(i);
            if (item != null && item.IsValid() && item.CanRefine() && (item.GetHistoryMaxRefineLevel() > item.RefineLevel))
            {
                EquipIntensityController.EquipPlayItem data = new EquipIntensityController.EquipPlayItem();
                data.mItem = item;
                data.mIsEquiped = true;
                m_EquipList.Add(data);
            }
        }

        pack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_BACKPACK);
        for (int i = 0; i < pack.ContainerSize; ++i)
        {
            Item item = pack.GetItem(i);
            if (item != null && item.IsValid() && item.CanRefine() && item.GetHistoryMaxRefineLevel() > item.RefineLevel)
            {
                {
                    EquipIntensityController.EquipPlayItem data = new EquipIntensityController.EquipPlayItem();
                    data.mItem = item;
                    data.mIsEquiped = false;
                    m_EquipList.Add(data);
                }
            }
        }
    }

    /// <summary>
    /// Moves the highlight from the previous selection to item and redraws the preview. Entries
    /// without an item are ignored, so the previous selection stays.
    /// </summary>
    public void EquipBeSelected(RefineItem item)
    {
        if (item == null || item.CurItem == null || item.CurItem.mItem == null)
        {
            return;
        }

        if (m_CurSelEquip != null && m_CurSelEquip != item)
        {
            m_CurSelEquip.SetSelected(false);
        }
        m_CurSelEquip = item;

        UpEquipAttrInfo();
        item.SetSelected(true);
    }

    /// <summary>
    /// Slot buttons must be named by their slot index ("0" to "3"). A name that does not parse is
    /// ignored.
    /// </summary>
    public void OnClickTool(UnityEngine.Object parma)
    {
        if (parma != null)
        {
            int index = -1;
            if (int.TryParse(parma.name, out index))
            {
                SelectTool(index);
            }
        }
    }

    /// <summary>
    /// Any pending long-press tooltip is cancelled first. If a tooltip was just shown by a long
    /// press, this click is the release of that press, so the flag is cleared and the selection
    /// stays. Reselecting the current slot does nothing.
    /// </summary>
    private void SelectTool(int index)
    {
        if (m_PressIEnumerator != null)
        {
            StopCoroutine(m_PressIEnumerator);
        }

        if (mOnlyPress)
        {
            mOnlyPress = false;
            return;
        }

        if (index == mSelectToolIndex)
        {
            return;
        }

        if (mSelectToolIndex >= 0 && mSelectToolIndex < m_ToolSelect.Length)
        {
            m_ToolSelect[mSelectToolIndex].SetActive(false); 
        }

        // An out-of-range index clears the old highlight but leaves mSelectToolIndex unchanged.
        // The description text updates only when the tool's table row exists.
        if (index >= 0 && index < mToolId.Length && index < m_ToolSelect.Length)
        {
            mSelectToolIndex = index;
            m_ToolSelect[index].SetActive(true);

            Games.Table.Tab_RefineMoonBox table_RefineMoonBox = TableManager.GetRefineMoonBoxByID(mToolId[index], 0);
            if (table_RefineMoonBox != null)
            {
                m_ToolDesc.text = table_RefineMoonBox.DescShow;
            }
        }

        if (mIsInit)
        {
            UpEquipAttrInfo();
        }
    }

    public void OnClickTopEquip()
    {
        if (m_CurSelEquip == null || m_CurSelEquip.CurItem == null || m_CurSelEquip.CurItem.mItem == null)
        {
            return;
        }
        EquipTipsController.ShowEquipTooltip(m_CurSelEquip.CurItem.mItem, EquipTipsController.ShowType.Info);
    }

    /// <summary>
    /// Returns the remaining cooldown in seconds, measured against the cooldown of the last box
    /// used (the bound box when none is recorded). The result is 0 when no use time is stored.
    /// Example: UseCD 604800 and 86400 seconds elapsed give 518400. A negative result means the
    /// cooldown has ended.
    /// </summary>
    private int GetCD()
    {
        int nToolId = PlayerCommonData.GetCommonData(COMMONDATA.CD_LAST_USE_MOONBOX_ID);
        if (nToolId == 0)
        {
            nToolId = mMoonBoxItem1;
        }

        int nLastUseTime = (int)PlayerCommonData.GetCommonData64(COMMONDATA64.CD64_MOONBOX_USE);
        if (nLastUseTime == 0)
        {
            return 0;
        }

        int cd = 0;
        Tab_RefineMoonBox table_RefineMoonBox = TableManager.GetRefineMoonBoxByID(nToolId, 0);
        if (table_RefineMoonBox != null)
        {
            cd = table_RefineMoonBox.UseCD - (GameManager.ServerAnsiTime - nLastUseTime);
        }

        return cd;
    }

    /// <summary>
    /// Checks run in order: feature switch, live-show host in a normal room, a valid selection with
    /// a level to restore, a valid tool, the level cap, the cooldown, tool stock, and silver. Only
    /// then does the confirm chain start. Each failure either shows a notice or returns silently.
    /// </summary>
    public void OnClickRevert()
    {
        if (!GlobeVar._GameConfig.m_IsOpenRevertRefine)
        {
            Utils.CentreNotice("#{6785}");
            return;
        }

        if (GameManager.PlayerDataPool.IsLiveShowHost() && GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() == (int)Live.RoomType.Live_RoomType_Normal)
        {
            Utils.CentreNotice(6846);
            return;
        }

        if (m_CurSelEquip == null || m_CurSelEquip.CurItem == null || m_CurSelEquip.CurItem.mItem == null)
        {
            return ;
        }

        if (m_CurSelEquip.CurItem.mItem.GetHistoryMaxRefineLevel() <= m_CurSelEquip.CurItem.mItem.RefineLevel)
        {
            return;
        }

        if (mSelectToolIndex < 0 || mSelectToolIndex >= mToolId.Length)
        {
            return;
        }

        Tab_RefineMoonBox table_RefineMoonBox = TableManager.GetRefineMoonBoxByID(mToolId[mSelectToolIndex], 0);
        if (table_RefineMoonBox == null)
        {
            return;
        }

        // The cap is checked against the current level. An item already at or above the tool's
        // LimitLv cannot gain anything, while -1 means unlimited.
        if (table_RefineMoonBox.LimitLv != -1 && m_CurSelEquip.CurItem.mItem.RefineLevel >= table_RefineMoonBox.LimitLv)
        {
            Utils.CentreNotice("#{8729}");
            return;
        }

        int nCD = GetCD();
        if (nCD > 0)
        {
            // Remaining time is shown as days and hours, with the hour count raised to at least 1.
            // Example: 518400 seconds gives 6 days, 0 hours, shown as 6 days 1 hour.
            int day = nCD / (24 * 3600);
            int hour = (nCD - day * (24 * 3600)) / 3600;

            if (hour <= 0)
            {
                hour = 1;
            }

            string str = StrDictionary.GetClientDictionaryString("#{6753}", day, hour);
            Utils.CentreNotice(str);
            return;
        }

        int toolCount = 0;
        if (m_UseBind.activeSelf)
        {
            toolCount = GameManager.PlayerDataPool.BackPack.GetBindItemCountByDataId(mToolId[mSelectToolIndex]);
        }
        else if (mToolId[mSelectToolIndex] == mMoonBoxItem2)
        {
            toolCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mToolId[mSelectToolIndex]);
        }
        else
        {
            toolCount = GameManager.PlayerDataPool.BackPack.GetNoneBindItemCountByDataId(mToolId[mSelectToolIndex]);
        }

        if (toolCount <= 0)
        {
            Utils.CentreNotice("#{6786}");
            return;
        }

        // A silver shortfall is converted to gold at 100 silver per gold, rounded up. A need of
        // 250 gives 3 gold (300 silver), and 300 gives exactly 3. The player confirms the
        // conversion through OkGoldUse.
        long ownSilver = GameManager.PlayerDataPool.GetMoney_SilverCoin();
        if (ownSilver < GlobeVar._GameConfig.m_RevertRefineCost)
        {
            long needGoldSilver = GlobeVar._GameConfig.m_RevertRefineCost - ownSilver;
            long gold = 0;
            if (needGoldSilver % 100 == 0)
            {
                gold = needGoldSilver / 100;
            }
            else
            {
                gold = (needGoldSilver / 100) + 1;
            }

            string str = StrDictionary.GetClientDictionaryString("#{394}", gold, gold * 100);
            MessageBoxController.OpenOKCancelBox(str, string.Empty, new MessageBoxController.OnOKClick(OkGoldUse), new MessageBoxController.OnCancelClick(OpCancel));
        }
        else
        {
            MoonBoxUseConfirm();
        }
    }

    /// <summary>
    /// Toggles bound mode, rewrites the last slot's id to match, and refreshes the counts. The
    /// preview and the tool description are not redrawn here.
    /// </summary>
    public void OnClickUseBind()
    {
        if (m_UseBind.activeSelf)
        {
            m_UseBind.SetActive(false);
        }
        else
        {
            m_UseBind.SetActive(true);
        }
        int index = mToolId.Length - 1;
        if (m_UseBind.activeSelf)
        {
            mToolId[index] = mMoonBoxItem1;
        }
        else
        {
            mToolId[index] = mMoonBoxItem2;
        }

        UpToolCount();
    }

    /// <summary>
    /// Cancel handler shared by every confirm box. It resets any custom button text on the message
    /// box.
    /// </summary>
    private void OpCancel()
    {
        MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);
    }

    /// <summary>
    /// Runs after the gold-conversion prompt. It proceeds only if total available silver covers the
    /// fee, then continues to the main confirmation.
    /// </summary>
    private void OkGoldUse()
    {
        if (m_CurSelEquip == null || m_CurSelEquip.CurItem == null || m_CurSelEquip.CurItem.mItem == null)
        {
            return; 
        }

        if (GlobeVar._GameConfig.m_RevertRefineCost > GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin())
        {
            Utils.CentreNotice("#{6787}");
            return;
        }
        MoonBoxUseConfirm();
    }

    /// <summary>
    /// Asks for the final confirmation, naming the tool, the equipment, the level it will reach and
    /// the cooldown in whole days. The shown level is the historical maximum, lowered to LimitLv
    /// when that is smaller: history 12 with limit 10 shows 10, and limit -1 shows 12. UseCD 604800
    /// shows 7 days.
    /// </summary>
    private void MoonBoxUseConfirm()
    {
        if (m_CurSelEquip == null || m_CurSelEquip.CurItem == null || m_CurSelEquip.CurItem.mItem == null)
        {
            return; 
        }

        if (mSelectToolIndex < 0 || mSelectToolIndex >= mToolId.Length)
        {
            return;
        }

        Tab_RefineMoonBox table_RefineMoonBox = TableManager.GetRefineMoonBoxByID(mToolId[mSelectToolIndex], 0);
        if (table_RefineMoonBox != null)
        {
            Item box = new Item();
            box.DataID = table_RefineMoonBox.Id;

            int maxHistory = m_CurSelEquip.CurItem.mItem.GetHistoryMaxRefineLevel();
            int limit = table_RefineMoonBox.LimitLv;
            if (maxHistory < limit || limit == -1)
            {
                limit = maxHistory;
            }

            string str = StrDictionary.GetClientDictionaryString("#{6754}", box.GetName(),
                m_CurSelEquip.CurItem.mItem.GetName(), limit, table_RefineMoonBox.UseCD / 86400);
            MessageBoxController.OpenOKCancelBox(str, string.Empty, new MessageBoxController.OnOKClick(BindConfirm), new MessageBoxController.OnCancelClick(OpCancel));
        }
    }

    /// <summary>
    /// Adds one more confirmation when a bound tool would be used on non-bound equipment. Otherwise
    /// the request goes straight to RealRevert.
    /// </summary>
    private void BindConfirm()
    {
        if (m_UseBind.activeSelf && !m_CurSelEquip.CurItem.mItem.Bind)
        {
            string str = StrDictionary.GetClientDictionaryString("#{6788}", m_CurSelEquip.CurItem.mItem.GetName());
            MessageBoxController.OpenOKCancelBox(str, string.Empty, new MessageBoxController.OnOKClick(RealRevert), new MessageBoxController.OnCancelClick(OpCancel));
        }
        else
        {
            RealRevert();
        }
    }

    /// <summary>
    /// Sends the revert request with the equipment Guid, the tool id, the pack the item lives in,
    /// and the bind mode. It then tells PowerUpLogic to wait for a value change and closes the
    /// panel through the owning refine window.
    /// </summary>
    private void RealRevert()
    {
        if (m_CurSelEquip == null || m_CurSelEquip.CurItem == null || m_CurSelEquip.CurItem.mItem == null)
        {
            return;
        }

        if (mSelectToolIndex < 0 || mSelectToolIndex >= mToolId.Length)
        {
            return;
        }

        CG_REVERT_REFEINE_LEVEL_PAK packet = new CG_REVERT_REFEINE_LEVEL_PAK();
        packet.data.equipguid = m_CurSelEquip.CurItem.mItem.Guid;
        packet.data.toolid = mToolId[mSelectToolIndex];
        if (m_CurSelEquip.CurItem.mIsEquiped)
        {
            packet.data.packettype = (int)Games.Item.ItemPack.Type.TYPE_EQUIPPACK;
        }
        else
        {
            packet.data.packettype = (int)Games.Item.ItemPack.Type.TYPE_BACKPACK;
        }

        packet.data.isusebind = m_UseBind.activeSelf;
        packet.SendPacket();

        PowerUpLogic.WaitValueChange();

        if (mEquipRefine != null)
        {
            mEquipRefine.CloseMoonBox();
        } 
    }

    /// <summary>
    /// Press handler for the tool slots. It parses the slot index from the object name, like
    /// OnClickTool.
    /// </summary>
    public void OnPressTool(UnityEngine.Object param)
    {
        int index = -1;
        if (int.TryParse(param.name, out index))
        {
            ShowToolTips(index);
        }
    }

    /// <summary>
    /// Starts a delayed tooltip for the slot's tool, with the bound flag taken from the current
    /// mode. A restarted press replaces any earlier pending one.
    /// </summary>
    private void ShowToolTips(int index)
    {
        if (index >= 0 && index < mToolId.Length)
        {
            Item item = new Item();
            item.DataID = mToolId[index];
            item.Bind = m_UseBind.activeSelf;

            if (m_PressIEnumerator != null)
            {
                StopCoroutine(m_PressIEnumerator);
            }

            mOnlyPress = false;
            m_PressIEnumerator = OnOpenToolTips(item);
            StartCoroutine(m_PressIEnumerator);
        }
    }

    /// <summary>
    /// After one second of holding, shows the tooltip and sets mOnlyPress. A click arriving before
    /// that stops this coroutine in SelectTool, so a short tap selects instead.
    /// </summary>
    private IEnumerator OnOpenToolTips(Item tool)
    {
        yield return new WaitForSeconds(1.0f);
        mOnlyPress = true;
        ItemTipsController.ShowItemTooltip(tool, ItemTipsController.ShowType.Info);
    }
}
