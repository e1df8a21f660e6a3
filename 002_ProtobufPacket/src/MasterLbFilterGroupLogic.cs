/*
 * Builds one group of selectable labels for the master-and-pupil filter. InitLbGroup reads the
 * group's label ids from the table, creates one item per label found, then adds a clear item; each
 * item calls back into this group when clicked. A click on a label first runs OnGroupIdsCleared,
 * which unhighlights every item and reports each of the group's labels as deselected to the parent
 * FindMasterAndPupilLogic. OnLbIdBeSelected then reports the chosen label as selected and
 * highlights it, so a click replaces the group's previous highlight. InitLbGroup must run before
 * any click, because it sets the parent and fills curGroupItems.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;

public class MasterLbFilterGroupLogic : MonoBehaviour
{
    public UILabel m_LbGroupName = null;
    public UITable m_LbGroupRoot = null;
    public UISprite m_GroupBkSp = null;
    public GameObject m_littleLbItemRes = null;

    /// <summary>
    /// Holds every item made by InitLbGroup, with the clear item last; both click paths walk this
    /// list to change highlights.
    /// </summary>
    private List<MasterLbFilterItemLogic> curGroupItems = new List<MasterLbFilterItemLogic>();

    private int m_GroupId;
    private FindMasterAndPupilLogic m_FatherRootIns = null;


    public void InitLbGroup(int GroupId, FindMasterAndPupilLogic ins)
    {
        m_GroupId = GroupId;
        m_FatherRootIns = ins;

        int Index = 0;
        Games.Table.Tab_MasterLableGroup tLbGroup = Games.Table.TableManager.GetMasterLableGroupByID(GroupId, 0);
        if (tLbGroup != null)
        {
            // The list is emptied before it is refilled, so a repeated init does not keep entries
            // from an earlier build.
            curGroupItems.Clear();
            m_LbGroupName.text = tLbGroup.GroupName;
            for (int i = 0; i < tLbGroup.getLableIDCount(); i++)
            {
                int LbId = tLbGroup.GetLableIDbyIndex(i);
                Games.Table.Tab_MasterAndPupilLable LbObj = 
                    Games.Table.TableManager.GetMasterAndPupilLableByID(LbId, 0);
                
                if (LbObj != null)
                {
                    // Each child is named 1000 plus the count of items made so far. With three
                    // labels found, the labels are named "1000", "1001" and "1002", and the clear
                    // item "1003". Index grows only after an item has been initialised.
                    GameObject LbItemRes = AssetManager.InstantiateObjToParent(m_littleLbItemRes, m_LbGroupRoot.gameObject.transform,
                        (Index + 100 * 10).ToString());
                    if (LbItemRes != null)
                    {
                        MasterLbFilterItemLogic LbItem = LbItemRes.GetComponent<MasterLbFilterItemLogic>();
                        if (null != LbItem)
                        {
                            LbItem.InitLittleItem(m_GroupId, LbObj.Id, LbObj.LbItemName, this);
                            curGroupItems.Add(LbItem);
                            Index++;
                        }
                    }
                }
            }

            // The clear item is added after the labels even when no label was found; in that case
            // it is named "1000".
            GameObject ClearItemRes = AssetManager.InstantiateObjToParent(m_littleLbItemRes, m_LbGroupRoot.gameObject.transform,
                (Index + 100 * 10).ToString());

            if (ClearItemRes != null)
            {
                MasterLbFilterItemLogic ClearItem = ClearItemRes.GetComponent<MasterLbFilterItemLogic>();
                if (null != ClearItem)
                {
                    // InitClearGroup simulates a click on the new clear item, so every label of
                    // the group is reported to the parent as deselected and the clear item starts
                    // highlighted.
                    ClearItem.InitClearGroup(m_GroupId, this);
                    curGroupItems.Add(ClearItem);
                    Index++;
                }
            }
        }
    }

    public void OnGroupIdsCleared(int GroupId)
    {
        // This loop includes the clear item, which highlights itself again after this call when it
        // was the item clicked.
        foreach (MasterLbFilterItemLogic Item in curGroupItems)
        {
            Item.SetLittleItemSelected(false);
        }

        // Label ids come from the table, not from curGroupItems, so every id in the group row is
        // sent to the parent with false, even one with no item built for it.
        Games.Table.Tab_MasterLableGroup tLbGroup = Games.Table.TableManager.GetMasterLableGroupByID(GroupId, 0);
        if (tLbGroup != null && m_FatherRootIns != null)
        {
            for (int i = 0; i < tLbGroup.getLableIDCount(); i++)
            {
                int LbId = tLbGroup.GetLableIDbyIndex(i);
                m_FatherRootIns.OnFilterValueChanged(false, LbId);
            }
        }
    }

    public void OnLbIdBeSelected(int lbId)
    {
        if (m_FatherRootIns == null)
        {
            return;
        }

        // The parent is told before the highlights change. Matching uses the label id, and the
        // clear item's id stays -1, so the clear item matches only an lbId of -1.
        m_FatherRootIns.OnFilterValueChanged(true, lbId);

        foreach (MasterLbFilterItemLogic Item in curGroupItems)
        {
            if (Item.GetLbItemId() == lbId)
            {
                Item.SetLittleItemSelected(true);
            }
        }
    }

}
