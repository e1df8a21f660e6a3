/*
 * Window that lists every HongBao held in HongBaoData.HongBaoMap. ShowHongBao opens the UI with a
 * channel, and the open callback asks HongBaoData to refresh that channel's list.
 * UpdateHongBaoRobList rebuilds one row per entry, and UpdateHongBaoItem re-initialises a single
 * existing row, matched by Guid. The static instance is set in Awake and cleared in OnDestroy, so
 * Instance() returns null while the window is not loaded.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.LogicObj;
using Games.GlobeDefine;

public class HongBaoRobRoot : MonoBehaviour
{
    public GameObject   m_resRobItem;
    public UIGrid       m_ListGrid;

    private static HongBaoRobRoot m_Instance = null;
    public static HongBaoRobRoot Instance() { return m_Instance; }

    //--------------------------------------------------
    private void Awake()
    {
        m_Instance = this;
    }

    //--------------------------------------------------
    private void OnDestroy()
    {
        m_Instance = null;
    }

    //--------------------------------------------------
    public static void ShowHongBao(CHANNEL nChannel)
    {

        UIManager.ShowUI(UIInfo.HongBaoRobRoot,OnShowHongBao,nChannel);
    }

    //--------------------------------------------------
    public static void OnShowHongBao(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }
        // param is the channel that ShowHongBao passed to ShowUI, boxed as object.
        CHANNEL nChannel = (CHANNEL)param;
        HongBaoData.AskUpdateHongBaoList(nChannel);
    }

    //--------------------------------------------------
    public void UpdateHongBaoRobList()
    {
        Utils.CleanGrid(m_ListGrid.gameObject);
        // The grid is emptied before this check, so with no main player the list stays blank.
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        int nIndex = 0;
        foreach (KeyValuePair<ulong, HongBao> kvp in HongBaoData.HongBaoMap)
        {
            if (kvp.Value == null)
            {
                continue;
            }

            bool bIsExitsRobber = (kvp.Value.GetRobberCount() >= kvp.Value.MaxCount);
            bool bIsCanRob = !(bIsExitsRobber || kvp.Value.IsRobbedByPlayer(ObjManager.MainPlayer.GUID));
            // Each row is named by a prefix plus a running index: "1" for robbable entries and "2"
            // for the rest. For example, a robbable first entry becomes "10" and a full second
            // entry becomes "21".
            string strSortIndex = (bIsCanRob ? "1" : "2");

            GameObject robItem = AssetManager.InstantiateObjToParent(m_resRobItem, m_ListGrid.gameObject.transform, strSortIndex + nIndex.ToString());
            if (robItem == null)
            {
                continue;
            }

            HongBaoRobItem hongBaoRobItem = robItem.GetComponent<HongBaoRobItem>();
            if (hongBaoRobItem == null)
            {
                continue;
            }

            hongBaoRobItem.InitUI(kvp.Value);
            // The index advances only for rows that were created and initialised, so skipped
            // entries leave no gaps in the names.
            ++nIndex;
        }

        m_ListGrid.repositionNow = true;
    }

    //--------------------------------------------------
    public void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.HongBaoRobRoot);
    }

    //--------------------------------------------------
    public void UpdateHongBaoItem(HongBao rHongBao)
    {
        List<Transform> childList = m_ListGrid.GetChildList();
        // Every row is searched for the matching envelope.
        for (int i = 0; i < childList.Count; ++i)
        {
            if (childList[i] == null)
            {
                continue;
            }

            HongBaoRobItem hongBaoRobItem = childList[i].GetComponent<HongBaoRobItem>();
            if (hongBaoRobItem == null)
            {
                continue;
            }

            // The first row with a matching Guid is re-initialised and the search stops. If no row
            // matches, nothing is added.
            if (rHongBao.Guid != hongBaoRobItem.rHongBao.Guid)
            {
                continue;
            }

            hongBaoRobItem.InitUI(rHongBao);
            return;
        }
    }
}
