/*
 * Hands an add-recent-contact packet to the main player, and ignores it while no main player
 * object exists.
 */
using UnityEngine;
using Games.LogicObj;

public class GC_ADDRECENTCONTACTLIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ADDRECENTCONTACTLIST packet)
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer) return;
        mainPlayer.DealWithAddRecentContact(packet);
    }
}
