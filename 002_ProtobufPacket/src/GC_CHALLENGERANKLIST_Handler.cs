/*
 * Passes the whole challenge rank list packet to PVEData.UpdatePVERankList.
 */
using Games.Table;
using UnityEngine;

public class GC_CHALLENGERANKLIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_CHALLENGERANKLIST packet)
    {
        PVEData.UpdatePVERankList(packet);
    }
}
