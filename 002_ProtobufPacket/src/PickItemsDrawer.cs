using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Mission;
using Games.Table;

/// <summary>
/// The mission pick items of the scene the player is in: on each scene entry it gathers the
/// pick-item targets (MisPickItem rows) of the accepted pick-item missions whose target scene is
/// this scene, so the scene knows which of its pick points are live.
/// </summary>
public static class PickItemsDrawer
{
    private static List<Tab_MisPickItem> m_CurScenePickItems = new List<Tab_MisPickItem>();
    public static List<Tab_MisPickItem> CurScenePickItems
    {
        get { return m_CurScenePickItems; }
    }

    public static void InitPickItems(int nSceneID)
    {
        m_CurScenePickItems.Clear();
        foreach (int nMisID in MissionManager.GetAllMisID())
        {
            if (MissionManager.GetMisLogicType(nMisID) != MISLOGICTYPE.MISLOGICTYPE_PICKITEM
                || MissionManager.GetMisState(nMisID) != MISSTATE.MISSTATE_ACCEPTED)
            {
                continue;
            }
            Tab_MisBase tMisBase = TableManager.GetMisBaseByID(nMisID, 0);
            if (null == tMisBase)
            {
                continue;
            }
            Tab_MisPickItem tPickItem = TableManager.GetMisPickItemByID(tMisBase.LogicID, 0);
            if (null != tPickItem && tPickItem.TarSceneID == nSceneID)
            {
                m_CurScenePickItems.Add(tPickItem);
            }
        }
    }
}
