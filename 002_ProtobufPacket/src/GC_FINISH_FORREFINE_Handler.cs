/*
 * Ends a refine session and decides when the award window appears. For the operator, ReceivePacket
 * stores the awards in static state and either opens the window at once or, when the player is
 * leaving the scene, sets a flag that CheckIsShowEnterScene later consumes. ShowAwardData is the
 * window's open callback and fills it from the stored list.
 */
using System.Collections.Generic;
using UnityEngine;

public class GC_FINISH_FORREFINE_Handler
{
    private static List<ProtobufPacket.FORREFINE_AWARD> mAwardList = null;
    private static bool mIsShowEnterScene;

    public static void CheckIsShowEnterScene()
    {
        if (mIsShowEnterScene)
        {
            UIManager.ShowUI(UIInfo.RefineAward, new UIManager.OnOpenUIDelegate(GC_FINISH_FORREFINE_Handler.ShowAwardData), null);
            // Cleared so the deferred window opens only once per finished session.
            mIsShowEnterScene = false;
        }
    }

    public static void ReceivePacket(ProtobufPacket.GC_FINISH_FORREFINE packet)
    {
        if (packet != null)
        {
            // Reset first so no stale awards or pending flag survive from an earlier packet.
            mAwardList = null;
            mIsShowEnterScene = false;
            if (packet.isoperator == 1)
            {
                UIManager.CloseUI(UIInfo.ForRefine);
                mAwardList = packet.awards;
                if (packet.has_isleavescene && (packet.isleavescene == 1))
                {
                    // With an empty award list nothing is deferred and no window is shown.
                    if (packet.awards.Count > 0)
                    {
                        mIsShowEnterScene = true;
                    }
                }
                else if (packet.awards.Count > 0)
                {
                    UIManager.ShowUI(UIInfo.RefineAward, new UIManager.OnOpenUIDelegate(GC_FINISH_FORREFINE_Handler.ShowAwardData), null);
                }
            }
            else if (ForRefineController.Instance() != null)
            {
                ForRefineController.Instance().ShowRefineFinish();
            }
        }
    }

    public static void ShowAwardData(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }
        if (mAwardList == null)
        {
            return;
        }
        if (ForRefineAward.Instance() != null)
        {
            ForRefineAward.Instance().InitAwardData(mAwardList);
        }
    }
}
