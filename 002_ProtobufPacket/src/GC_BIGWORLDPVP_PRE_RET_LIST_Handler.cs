/*
 * Passes the big world PVP list packet straight to BigWorldPVPData to update its state.
 */
using Games.LogicObj;
using UnityEngine;
using ProtobufPacket;
public class GC_BIGWORLDPVP_PRE_RET_LIST_Handler
{
    public static void ReceivePacket(GC_BIGWORLDPVP_PRE_RET_LIST packet)
    {
        BigWorldPVPData.UpdateBWPPState(packet);
    }
}
