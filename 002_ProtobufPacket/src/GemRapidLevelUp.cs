/*
 * Fills a popup listing equipped gems that can be leveled together with a given gem, and hands the
 * chosen one to the equipment-intensity window. OpenUI stores the gem in a static field and asks
 * UIManager to show the window; the open callback then passes that gem to UpdateInfo on the live
 * instance. UpdateInfo collects matching equip slots and gem indexes into two parallel lists, and
 * UpdateGemData turns each list position into one row. ChooseGem and UpdateChoose track which row
 * is highlighted. OnClickLevelUp writes the chosen slot and index into PlayerDataPool before it
 * opens the equipment-intensity window.
 */
using Games.GlobeDefine;
using MessageID;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GemRapidLevelUp : MonoBehaviour
{
    public KnapsackItem[] m_KnapsackItem;
    public UILabel[] m_GemName;
    public UILabel[] m_GemAttr;
    public UILabel[] m_GemSlot;
    public GameObject[] m_GameObjectList;
    public UIGrid m_ListGrid;

    /// <summary>
    /// Gem this popup was last filled for; set by UpdateInfo and cleared on every enable.
    /// </summary>
    private Games.Item.Item m_GemItem;
    /// <summary>
    /// Parallel to m_GemIndex: entry i of both lists describes row i, so they must always be added
    /// to and cleared together.
    /// </summary>
    private List<int> m_EquipSlot = new List<int>();
    private List<int> m_GemIndex = new List<int>();
    /// <summary>
    /// Row index of the highlighted gem; OnClickLevelUp checks it against the list counts before
    /// using it.
    /// </summary>
    private int m_ChooseIndex = 0;

    /// <summary>
    /// Carries the gem from OpenUI to OnOpenGemUI, which UIManager calls after the window exists.
    /// </summary>
    public static Games.Item.Item staticGemItem = new Games.Item.Item();
    private static GemRapidLevelUp m_Instance = null;

    public static void OpenUI(Games.Item.Item gemItem)
    {
        staticGemItem = gemItem;                     //坑爹旧代码  需要传递到被打开的UI中去
        // Instance() is only non-null once Awake has run on the window object, so the refresh has
        // to wait for this callback.
        UIManager.ShowUI(UIInfo.GemRapidLevelUp, OnOpenGemUI, null);
    }

    public static void OnOpenGemUI(bool success, object parm)
    {
        if (Instance() != null)                         // 如果已经显示窗口，只进刷新信息
        {
            Instance().UpdateInfo(staticGemItem);
        }
    }

    public static GemRapidLevelUp Instance()
    {
        return m_Instance;
    }

    /// <summary>
    /// Registers the singleton that the static open callback reads; OnDestroy clears it again.
    /// </summary>
    void Awake()
    {
        m_Instance = this;
    }

    void OnEnable()
    {
        // Every opening starts from empty lists, so stale entries cannot shift slots against
        // rows.
        m_GemItem = null;
        m_EquipSlot.Clear();
        m_GemIndex.Clear();
        m_ChooseIndex = 0;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// Rebuilds both lists from the equipped gems that match gemItem, then refreshes the rows and
    /// the highlight. Each body slot is probed in a fixed order, so row order follows that order.
    /// For example, if only the waist and boots hold a match, row 0 is the waist and row 1 is the
    /// boots. A gem of any other type leaves both lists empty, so every row is hidden.
    /// </summary>
    public void UpdateInfo(Games.Item.Item gemItem)
    {
        // With no valid gem there is nothing to list, so the popup closes itself.
        if (gemItem == null || !gemItem.IsValid())
        {
            OnClickClose();
            return;
        }

        m_GemItem = gemItem;
        m_EquipSlot.Clear();
        m_GemIndex.Clear();
        // Resetting to 0 makes UpdateChoose highlight the first row after each rebuild.
        m_ChooseIndex = 0;

        if (gemItem.GetGemType() == (int)EquipHoleType.EQUIP_HOLE_BODY)                          // 身体宝石类型，通过装备子位置获取装备同等级宝石
        {
            int headGemIndex = GemData.GetGemIndexForLevelup((int)EquipModelPosition.EQUIP_POSITION_HEAD, gemItem.DataID); 
            // A negative index from GemData means that slot holds no gem that qualifies, so the
            // slot is skipped.
            if (headGemIndex >= 0)
            {
                m_EquipSlot.Add((int)EquipModelPosition.EQUIP_POSITION_HEAD);
                m_GemIndex.Add(headGemIndex);
            }

            int waistGemIndex = GemData.GetGemIndexForLevelup((int)EquipModelPosition.EQUIP_POSITION_WAIST, gemItem.DataID);   //获取同等级腰部宝石
            if (waistGemIndex >= 0)
            {
                m_EquipSlot.Add((int)EquipModelPosition.EQUIP_POSITION_WAIST);
                m_GemIndex.Add(waistGemIndex);
            }

            int shoulderGemIndex = GemData.GetGemIndexForLevelup((int)EquipModelPosition.EQUIP_POSITION_SHOULDER, gemItem.DataID); //获取同等级肩部宝石
            if (shoulderGemIndex >= 0)
            {
                m_EquipSlot.Add((int)EquipModelPosition.EQUIP_POSITION_SHOULDER);
                m_GemIndex.Add(shoulderGemIndex);
            }

            int glovesGemIndex = GemData.GetGemIndexForLevelup((int)EquipModelPosition.EQUIP_POSITION_GLOVES, gemItem.DataID);   //获取同等级手套宝石
            if (glovesGemIndex >= 0)
            {
                m_EquipSlot.Add((int)EquipModelPosition.EQUIP_POSITION_GLOVES);
                m_GemIndex.Add(glovesGemIndex);
            }

            int bootsGemIndex = GemData.GetGemIndexForLevelup((int)EquipModelPosition.EQUIP_POSITION_BOOTS, gemItem.DataID);     //获取同等级靴子宝石
            if (bootsGemIndex >= 0)
            {
                m_EquipSlot.Add((int)EquipModelPosition.EQUIP_POSITION_BOOTS);
                m_GemIndex.Add(bootsGemIndex);
            }
        }
        else if (gemItem.GetGemType() == (int)EquipHoleType.EQUIP_HOLE_HEAD)                    // 头部宝石类型，通过装备子位置获取装备同等级宝石
        {
            int necklaceGemIndex = GemData.GetGemIndexForLevelup((int)EquipModelPosition.EQUIP_POSITION_NECKLACE, gemItem.DataID);
            if (necklaceGemIndex >= 0)
            {
                m_EquipSlot.Add((int)EquipModelPosition.EQUIP_POSITION_NECKLACE);
                m_GemIndex.Add(necklaceGemIndex);
            }

            int cuffGemIndex = GemData.GetGemIndexForLevelup((int)EquipModelPosition.EQUIP_POSITION_CUFF, gemItem.DataID);   //获取同等级护腕
            if (cuffGemIndex >= 0)
            {
                m_EquipSlot.Add((int)EquipModelPosition.EQUIP_POSITION_CUFF);
                m_GemIndex.Add(cuffGemIndex);
            }

            int leftRingGemIndex = GemData.GetGemIndexForLevelup((int)EquipModelPosition.EQUIP_POSITION_LEFTRING, gemItem.DataID); //获取同等级左戒指
            if (leftRingGemIndex >= 0)
            {
                m_EquipSlot.Add((int)EquipModelPosition.EQUIP_POSITION_LEFTRING);
                m_GemIndex.Add(leftRingGemIndex);
            }

            int rightRingGemIndex = GemData.GetGemIndexForLevelup((int)EquipModelPosition.EQUIP_POSITION_RIGHTRING, gemItem.DataID);   //获取同等级右戒指
            if (rightRingGemIndex >= 0)
            {
                m_EquipSlot.Add((int)EquipModelPosition.EQUIP_POSITION_RIGHTRING);
                m_GemIndex.Add(rightRingGemIndex);
            }

            int evilGemIndex = GemData.GetGemIndexForLevelup((int)EquipModelPosition.EQUIP_POSITION_EVIL, gemItem.DataID);       //获取同等级邪物
            if (evilGemIndex >= 0)
            {
                m_EquipSlot.Add((int)EquipModelPosition.EQUIP_POSITION_EVIL);
                m_GemIndex.Add(evilGemIndex);
            }
        }

        // The rows have to be built before UpdateChoose, because the highlight is applied to the
        // knapsack items that UpdateGemData initializes.
        UpdateGemData();
        UpdateChoose();
    }

    /// <summary>
    /// Fills each UI row from the parallel lists. Rows past the list count are emptied and hidden.
    /// </summary>
    public void UpdateGemData()
    {
        // Stops at the shortest of the five UI arrays, so a shorter label array limits how many
        // rows are shown.
        for (int i = 0; i < m_KnapsackItem.Length && i < m_GemName.Length && i < m_GemAttr.Length && i < m_GemSlot.Length && i < m_GameObjectList.Length; ++i)
        {
            if (i < m_EquipSlot.Count && i < m_GemIndex.Count)
            {
                int equipSlot = m_EquipSlot[i];
                int gemIndex = m_GemIndex[i];
                int gemId = GameManager.PlayerDataPool.GemData.GetGemId(equipSlot, gemIndex);

                if (gemId != -1)
                {
                    // A fresh Item with only DataID set represents the gem. ChooseGem later
                    // identifies the clicked row by this exact object reference.
                    Games.Item.Item gemItem = new Games.Item.Item();
                    gemItem.DataID = gemId;

                    m_KnapsackItem[i].Init_Item(gemItem, ChooseGem);    // 物品点击事件
                    m_GemName[i].text = gemItem.GetName();              // 宝石名称
                    m_GemAttr[i].text = GemData.GetGemAttrString(gemId);// 宝石属性名称
                    m_GemSlot[i].text = GetEquipSlotName(equipSlot);    // 镶嵌部位
                    m_GameObjectList[i].SetActive(true);
                }
            }
            else            // 没有镶嵌，使用空物品，隐藏宝石属性和镶嵌部位显示
            {
                m_KnapsackItem[i].Init_Empty(null);
                m_GemName[i].text = string.Empty;
                m_GemAttr[i].text = string.Empty;
                m_GemSlot[i].text = string.Empty;
                m_GameObjectList[i].SetActive(false);
            }
        }

        // Repositions the grid after rows are shown or hidden, so the visible rows close up.
        m_ListGrid.Reposition();
    }

    /// <summary>
    /// Click handler passed to each row. It compares by reference against each row's item, so only
    /// the Item object created for that row matches. Null slots are skipped, and if nothing
    /// matches, m_ChooseIndex keeps its old value.
    /// </summary>
    public void ChooseGem(Games.Item.Item item)
    {
        for (int i = 0; i < m_KnapsackItem.Length; ++i)
        {
            if (m_KnapsackItem[i] != null)
            {
                if (m_KnapsackItem[i].GetGameItem() == item)
                {
                    m_KnapsackItem[i].SelectItem(true);
                    m_ChooseIndex = i;
                }
                else
                {
                    m_KnapsackItem[i].SelectItem(false);
                }
            }
        }
    }

    /// <summary>
    /// Applies the highlight from m_ChooseIndex alone, for example right after UpdateInfo has reset
    /// it to 0.
    /// </summary>
    public void UpdateChoose()
    {
        for (int i = 0; i < m_KnapsackItem.Length; ++i)
        {
            if (i == m_ChooseIndex)
            {
                m_KnapsackItem[i].SelectItem(true);
            }
            else
            {
                m_KnapsackItem[i].SelectItem(false);
            }
        }
    }

    /// <summary>
    /// Maps an equip-slot value to its localized label. A slot not listed here gives an empty
    /// string, which leaves the row's slot label blank.
    /// </summary>
    public string GetEquipSlotName(int equipSlot)
    {
        if (equipSlot == (int)EquipModelPosition.EQUIP_POSITION_HEAD)             // 头盔
        {
            return StrDictionary.GetClientDictionaryString("#{6050}");
        }
        if (equipSlot == (int)EquipModelPosition.EQUIP_POSITION_WAIST)       // 腰带
        {
            return StrDictionary.GetClientDictionaryString("#{6051}");
        }
        if (equipSlot == (int)EquipModelPosition.EQUIP_POSITION_NECKLACE)
        {
            return StrDictionary.GetClientDictionaryString("#{6052}");
        }
        if (equipSlot == (int)EquipModelPosition.EQUIP_POSITION_CUFF)
        {
            return StrDictionary.GetClientDictionaryString("#{6053}");
        }
        if (equipSlot == (int)EquipModelPosition.EQUIP_POSITION_SHOULDER)
        {
            return StrDictionary.GetClientDictionaryString("#{7664}");
        }
        if (equipSlot == (int)EquipModelPosition.EQUIP_POSITION_LEFTRING)    // 左戒指
        {
            return StrDictionary.GetClientDictionaryString("#{7665}");
        }
        if (equipSlot == (int)EquipModelPosition.EQUIP_POSITION_RIGHTRING)   // 右戒指
        {
            return StrDictionary.GetClientDictionaryString("#{7666}");
        }
        if (equipSlot == (int)EquipModelPosition.EQUIP_POSITION_EVIL)        // 邪物
        {
            return StrDictionary.GetClientDictionaryString("#{7669}");
        }
        if (equipSlot == (int)EquipModelPosition.EQUIP_POSITION_GLOVES)
        {
            return StrDictionary.GetClientDictionaryString("#{7667}");
        }
        if (equipSlot == (int)EquipModelPosition.EQUIP_POSITION_BOOTS)
        {
            return StrDictionary.GetClientDictionaryString("#{7668}");
        }

        return String.Empty;
    }

    public void OnClickLevelUp()
    {
        // With no gems listed, both counts are 0 and the click does nothing; the popup stays open.
        if (m_ChooseIndex < 0 || m_ChooseIndex >= m_EquipSlot.Count || m_ChooseIndex >= m_GemIndex.Count)
        {
            return;
        }

        // The popup closes first; the PlayerDataPool fields are written before ShowUI, so the
        // equipment-intensity window can read them when it opens. Example: lists [HEAD, WAIST] and
        // [2, 0] with row 1 chosen give mEIParam1 = WAIST and mEIParam2 = 0.
        OnClickClose();
        GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_GEM;
        GameManager.PlayerDataPool.mEIParam1 = m_EquipSlot[m_ChooseIndex];
        GameManager.PlayerDataPool.mEIParam2 = m_GemIndex[m_ChooseIndex];
        GameManager.PlayerDataPool.mEIGemType = EquipIntensityController.TAB_GEM_TYPE.GEM_LEVELUP;
        UIManager.ShowUI(UIInfo.EquipIntensity, null, null);
    }
    
    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.GemRapidLevelUp);
    }

}
