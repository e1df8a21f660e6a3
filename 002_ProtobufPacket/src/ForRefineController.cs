using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Games.Table;

/// <summary>
/// Refine-for-another window (UIInfo.ForRefine). The owner of the equipment and the player who
/// refines it (the operator) both watch it: the server syncs the owner's equipment and tools (as
/// item data ids), the silver, the equipment being refined, the progress, what is missing and the
/// result of each try.
/// </summary>
public class ForRefineController : UIControllerBase<ForRefineController>
{
    private const float RefineProgressTime = 2.0f;

    public UILabel m_EquipListLabel;
    public UILabel m_ToolListLabel;
    public UILabel m_SilverLabel;
    public UILabel m_CurEquipLabel;
    public RefineProgress m_Progress;
    public GameObject m_RefineEffect;
    public GameObject m_EffectSuc;
    public GameObject m_EffectFail;
    public UILabel m_ResultLabel;
    public GameObject m_SilverNeedTip;
    public GameObject m_ToolNeedTip;
    public GameObject m_BlessNeedTip;
    public UILabel m_BlessNeedLabel;
    public GameObject m_FinishTip;

    private List<int> m_EquipList = new List<int>();
    private List<int> m_ToolList = new List<int>();
    private ulong m_CurEquipGuid = ulong.MaxValue;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        m_FinishTip.SetActive(false);
        m_EffectSuc.SetActive(false);
        m_EffectFail.SetActive(false);
        SetEffectFalse();
        SyncAddMsg(false, false, -1);
    }

    static string GetItemNames(List<int> dataIds)
    {
        string strNames = string.Empty;
        foreach (int nDataId in dataIds)
        {
            Tab_CommonItem tabItem = TableManager.GetCommonItemByID(nDataId, 0);
            if (null != tabItem)
            {
                strNames += tabItem.Name + "\n";
            }
        }
        return strNames;
    }

    public void SyncDataToOperator(List<int> dataIds, bool bEquip)
    {
        List<int> target = bEquip ? m_EquipList : m_ToolList;
        target.Clear();
        target.AddRange(dataIds);
        (bEquip ? m_EquipListLabel : m_ToolListLabel).text = GetItemNames(target);
    }

    public void SyncSilver(long lSilver)
    {
        m_SilverLabel.text = lSilver.ToString();
    }

    public void SyncCurEquipShow(ulong equipGuid)
    {
        m_CurEquipGuid = equipGuid;
        Item item = FindItem(equipGuid);
        m_CurEquipLabel.text = (null != item) ? item.GetName() : string.Empty;
    }

    public void RefineBeginProgress(RefineProgress.OnProgressOver delOver)
    {
        m_RefineEffect.SetActive(true);
        m_Progress.OnShow(RefineProgressTime, delOver);
    }

    public void RefineStopProgress()
    {
        m_Progress.OnFadeOutPlay();
        SetEffectFalse();
    }

    public void SetEffectFalse()
    {
        m_RefineEffect.SetActive(false);
    }

    /// <summary>
    /// Shows what the next try lacks: silver, the refine tool, or nBlessNeed bless tools (-1 for
    /// none); all false hides the tips.
    /// </summary>
    public void SyncAddMsg(bool bSilverNeed, bool bToolNeed, int nBlessNeed)
    {
        m_SilverNeedTip.SetActive(bSilverNeed);
        m_ToolNeedTip.SetActive(bToolNeed);
        m_BlessNeedTip.SetActive(nBlessNeed >= 0);
        m_BlessNeedLabel.text = nBlessNeed >= 0 ? nBlessNeed.ToString() : string.Empty;
    }

    void ShowResult(ulong equipGuid, bool bSuccess, int nLevel, int nToolCount, int nBlessCount, int nSilver)
    {
        RefineStopProgress();
        SyncCurEquipShow(equipGuid);
        m_EffectSuc.SetActive(bSuccess);
        m_EffectFail.SetActive(!bSuccess);
        m_ResultLabel.text = string.Format("{0}+{1}", m_CurEquipLabel.text, nLevel);
        m_ToolListLabel.text = GetItemNames(m_ToolList) + nToolCount;
        m_BlessNeedLabel.text = nBlessCount.ToString();
        m_SilverLabel.text = nSilver.ToString();
    }

    public void SyncResultToOperator(ulong equipGuid, bool bSuccess, int nLevel, ulong toolGuid, int nToolCount, ulong blessGuid, int nBlessCount, int nSilver)
    {
        ShowResult(equipGuid, bSuccess, nLevel, nToolCount, nBlessCount, nSilver);
    }

    /// <summary>
    /// The owner of the equipment watches the try; his own bag is refreshed by the item sync.
    /// </summary>
    public void SyncResultToViwer(ulong equipGuid, bool bSuccess, int nLevel, ulong toolGuid, int nToolCount, ulong blessGuid, int nBlessCount, int nSilver)
    {
        ShowResult(equipGuid, bSuccess, nLevel, nToolCount, nBlessCount, nSilver);
    }

    public void ShowRefineFinish()
    {
        RefineStopProgress();
        m_FinishTip.SetActive(true);
    }

    /// <summary>
    /// A chat link to an equipment of the refine: its tips, when it is one of the main player's.
    /// </summary>
    public void ShowTipsByLink(ulong itemGuid)
    {
        Item item = FindItem(itemGuid);
        if (null != item)
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.ChatLink);
        }
    }

    static Item FindItem(ulong guid)
    {
        Item item = GameManager.PlayerDataPool.EquipPack.GetItemByGuid(guid);
        if (null == item)
        {
            item = GameManager.PlayerDataPool.BackPack.GetItemByGuid(guid);
        }
        return item;
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.ForRefine);
    }
}
