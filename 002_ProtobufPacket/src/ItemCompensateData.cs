/*
 * Holds the item compensation values received in UpdateData and uses them in IsTipItem to decide
 * whether the reminder shows. UpdateRedDotShow asks the welfare root controller, if it exists, to
 * redraw its red dot.
 */
using System;
using ProtobufPacket;
using Games.GlobeDefine;

public class ItemCompensateData
{
    public static bool m_bGetItem1 = false; //是否领取过初级礼包
    public static bool m_bGetItem2 = false; //是否领取过高级礼包
    public static int  m_nTotalDay = 0; //是否开启，开启多少天
   
    //更新数据
    public static void UpdateData(GC_ITEMCOMPENSATE_SYNCINFO packet)
    {
        m_bGetItem1 = packet.bGetItem1;
        m_bGetItem2 = packet.bGetItem2;
        m_nTotalDay = packet.totalDay;
    }

    public static void UpdateRedDotShow()
    {
        if (null != FuLiRootController.Instance())
        {
            FuLiRootController.Instance().UpdateItemCompensateRedDot();
        }
        if (null != FuLiRootController.Instance())
        {
            FuLiRootController.Instance().UpdateItemCompensateRedDot();
        }
    }

    public static bool IsTipItem()
    {
        if (!GlobeVar._GameConfig.m_bOpenItemCompensate)
            return false;

        // A totalDay of 0 is treated as the feature not being open.
        if (m_nTotalDay == 0)
            return false;

        if (null == ObjManager.MainPlayer)
            return false;

        if (ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_ItemCompensateOpenLevel)
            return false;

        // Uses the local device date, not server time. The tip shows whenever the saved tip day is
        // not today, before the package checks below are reached.
        if (PlayerPreferenceData.ItemCompensateTipDay != Utils.DateToNumeralDay(DateTime.Now))
            return true;

        // Otherwise the tip shows only when an unclaimed package has its activeness threshold
        // reached.
        if ((!m_bGetItem1 && GameManager.PlayerDataPool.ActivenessValue >= GlobeVar._GameConfig.m_ItemCompensateActiveness1) ||
           (!m_bGetItem2 && GameManager.PlayerDataPool.ActivenessValue >= GlobeVar._GameConfig.m_ItemCompensateActiveness2))
        {
            return true;
        }
        return false;
    }

}
