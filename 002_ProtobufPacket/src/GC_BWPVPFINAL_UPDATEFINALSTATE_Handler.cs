/*
 * Copies the packet's isPvPFinal flag into the static BigWorldPVPData.m_bIsbwpvpFinal, with no UI
 * refresh.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;
using Games.LogicObj;

public class GC_BWPVPFINAL_UPDATEFINALSTATE_Handler
{
    public static void ReceivePacket(GC_BWPVPFINAL_UPDATEFINALSTATE packet)
    {
        BigWorldPVPData.m_bIsbwpvpFinal = packet.isPvPFinal;
    }

}
