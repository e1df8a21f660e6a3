/*
 * Stores the ChuanGong mission-rate request's requester, sign code and index in public static
 * fields, then opens the order comment UI. Each new packet overwrites the previous values.
 */
using UnityEngine;

using Games.GlobeDefine;
using Games.LogicObj;

public class GC_REQ_CHUANGONG_MISSIONRATE_Handler
{
    public static ulong m_Requester = 0;
    public static int m_RequesterSignCode;
    public static int m_Index;

    public static void ReceivePacket(ProtobufPacket.GC_REQ_CHUANGONG_MISSIONRATE packet)
    {
        m_Requester = packet.requester;
        m_RequesterSignCode = packet.requesterSignCode;
        m_Index = packet.index;

        UIManager.ShowUI(UIInfo.ChuanGongOrderCommentRoot);
    }

   
}
