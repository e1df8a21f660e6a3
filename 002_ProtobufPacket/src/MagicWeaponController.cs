using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;

/// <summary>
/// Talisman (magic weapon) window (UIInfo.MagicWeapon) with its tabs: the talismans the player
/// has (outlook list), gathering (juqi) and pouring (guanmo) the equipped talisman's level,
/// inheriting, and blood refining / washing its blood attributes. The panels show the equipped
/// talisman and are refreshed when it or the backpack changes and when the server answers an
/// operation. An opener may name the tab to start on (StartTabName).
/// </summary>
public class MagicWeaponController : MonoBehaviour
{
    /// <summary>
    /// Tab to switch to once the window is up; cleared when used.
    /// </summary>
    public static string StartTabName = string.Empty;

    private static MagicWeaponController m_Instance = null;
    public static MagicWeaponController Instance()
    {
        return m_Instance;
    }

    public TabController m_TabController;
    // outlook list: one label per talisman the player has
    public UIGrid m_OutlookGrid;
    public UILabel m_OutlookItem;
    // juqi / guanmo / inherit panels: the equipped talisman and its level
    public UILabel m_JuqiNameLabel;
    public UILabel m_JuqiLevelLabel;
    public UILabel m_GuanmoNameLabel;
    public UILabel m_GuanmoLevelLabel;
    public UILabel m_InheritNameLabel;
    // blood refine panel: one label per blood attribute, and the last result
    public UILabel[] m_BloodAttrLabels;
    public UILabel m_BloodRetLabel;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        m_BloodRetLabel.text = string.Empty;
        OnRefreshOutlookList();
        OnRefreshJuqiWin();
        OnRefreshGuanmoWin();
        OnRefreshInherit();
        OnItemTalismanBloodRefineRefresh();
    }

    void Update()
    {
        if (!string.IsNullOrEmpty(StartTabName))
        {
            string szTab = StartTabName;
            StartTabName = string.Empty;
            m_TabController.ChangeTab(szTab);
        }
    }

    static Item GetEquipTalisman()
    {
        Item talisman = GameManager.PlayerDataPool.EquipPack.GetItem((int)EquipPackType.TALISMAN);
        return (null != talisman && talisman.IsValid()) ? talisman : null;
    }

    static string GetLevelText(Item talisman)
    {
        return null != talisman ? talisman.TalismanAttr.TalismanLevel.ToString() : string.Empty;
    }

    public void OnRefreshOutlookList()
    {
        Utils.CleanGrid(m_OutlookGrid.gameObject);
        List<Item> talismans = new List<Item>();
        Item equiped = GetEquipTalisman();
        if (null != equiped)
        {
            talismans.Add(equiped);
        }
        ItemPack backPack = GameManager.PlayerDataPool.BackPack;
        for (int i = 0; i < backPack.ContainerSize; i++)
        {
            Item item = backPack.GetItem(i);
            if (null != item && item.IsValid() && item.IsTalisman())
            {
                talismans.Add(item);
            }
        }
        for (int i = 0; i < talismans.Count; i++)
        {
            GameObject obj = AssetManager.InstantiateObjToParent(m_OutlookItem.gameObject, m_OutlookGrid.transform, (i + 1000).ToString());
            if (null == obj)
            {
                continue;
            }
            obj.SetActive(true);
            UILabel label = obj.GetComponent<UILabel>();
            if (null != label)
            {
                label.text = talismans[i].GetName();
            }
        }
        m_OutlookGrid.Reposition();
    }

    public void OnRefreshJuqiWin()
    {
        Item talisman = GetEquipTalisman();
        m_JuqiNameLabel.text = null != talisman ? talisman.GetName() : string.Empty;
        m_JuqiLevelLabel.text = GetLevelText(talisman);
    }

    public void OnRefreshGuanmoWin()
    {
        Item talisman = GetEquipTalisman();
        m_GuanmoNameLabel.text = null != talisman ? talisman.GetName() : string.Empty;
        m_GuanmoLevelLabel.text = GetLevelText(talisman);
    }

    public void OnRefreshInherit()
    {
        Item talisman = GetEquipTalisman();
        m_InheritNameLabel.text = null != talisman ? talisman.GetName() : string.Empty;
    }

    public void OnItemTalismanBloodRefineRefresh()
    {
        Item talisman = GetEquipTalisman();
        for (int i = 0; i < m_BloodAttrLabels.Length; i++)
        {
            string text = string.Empty;
            if (null != talisman && i < talisman.TalismanAttr.TalismanBloodAttrType.Length && i < talisman.TalismanAttr.TalismanBloodAttrValue.Length
                && talisman.TalismanAttr.TalismanBloodAttrType[i] >= 0)
            {
                text = GlobeVar.GetCombatAttrNameByType(talisman.TalismanAttr.TalismanBloodAttrType[i]) + " +" + talisman.TalismanAttr.TalismanBloodAttrValue[i];
            }
            m_BloodAttrLabels[i].text = text;
        }
    }

    public void OnGuanmoFinish(ProtobufPacket.GC_TALISMAN_GUANMO_RET packet)
    {
        OnRefreshGuanmoWin();
    }

    public void OnJuqiFinish(ProtobufPacket.GC_TALISMAN_JUQI_RET packet)
    {
        OnRefreshJuqiWin();
    }

    public void OnInheritSuccess(ProtobufPacket.GC_TALISMAN_INHERIT_RET packet)
    {
        OnRefreshInherit();
        OnRefreshOutlookList();
    }

    public void OnTalismanBloodRefineFinish(int nRet)
    {
        m_BloodRetLabel.text = nRet.ToString();
        OnItemTalismanBloodRefineRefresh();
    }

    /// <summary>
    /// nPosition is the blood attribute washed; the result is shown beside it.
    /// </summary>
    public void OnTalismanBloodWashFinish(int nRet, int nPosition)
    {
        OnItemTalismanBloodRefineRefresh();
        if (nPosition >= 0 && nPosition < m_BloodAttrLabels.Length)
        {
            m_BloodAttrLabels[nPosition].text += " (" + nRet + ")";
        }
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.MagicWeapon);
    }
}
