/*
 * One entry of a label list, used in three ways: as a selectable label in a filter group, as the
 * group's clear entry, or as a display-only label. Clicks go back to the owning
 * MasterLbFilterGroupLogic, which clears the whole group and then, for a label entry, selects this
 * entry's id. The clear entry highlights itself after the clear.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

public class MasterLbFilterItemLogic : MonoBehaviour
{
    public UILabel m_lbName = null;
    public UISprite m_IsSelected = null;

    private MasterLbFilterGroupLogic m_FilterGroupIns = null;

    /// <summary>
    /// This stays -1 for clear and display-only entries, which never set it.
    /// </summary>
    private int m_CurLbId = -1;
    private int m_GroupId = -1;
    private bool m_IsItemForClear = false;

    public void InitLittleItem(int groupId, int lbId, string lbName, MasterLbFilterGroupLogic ins)
    {
        m_CurLbId = lbId;
        m_GroupId = groupId;
        m_lbName.text = lbName;
        m_IsSelected.gameObject.SetActive(false);
        m_FilterGroupIns = ins;
        m_IsItemForClear = false;
    }

    /// <summary>
    /// Only the text is set here; with no group reference, OnItemBeClicked does nothing for such an
    /// entry.
    /// </summary>
    public void InitItemOnlyForShow(string lbName)
    {
        m_lbName.text = lbName;
    }

    public void SetLittleItemSelected(bool isItemSelected)
    {
        m_IsSelected.gameObject.SetActive(isItemSelected);
    }

    public void InitClearGroup(int GroupId, MasterLbFilterGroupLogic ins)
    {
        m_GroupId = GroupId;
        m_FilterGroupIns = ins;
        m_lbName.text = StrDictionary.GetClientDictionaryString("#{4332}");
        m_IsSelected.gameObject.SetActive(false);
        m_IsItemForClear = true;
        // Called during setup so the group starts in its cleared state.
        OnItemBeClicked();
    }

    public void OnItemBeClicked()
    {
        if (m_FilterGroupIns == null)
        {
            return;
        }

        if (m_IsItemForClear)
        {
            m_FilterGroupIns.OnGroupIdsCleared(m_GroupId);
            m_IsSelected.gameObject.SetActive(true);
        }
        else
        {
            //ClearCmd
            m_FilterGroupIns.OnGroupIdsCleared(m_GroupId);

            m_FilterGroupIns.OnLbIdBeSelected(m_CurLbId);
        }
    }

    public int GetLbItemId()
    {
        return m_CurLbId;
    }
}
