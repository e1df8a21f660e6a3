/*
 * Hands an add-friend packet to the main player, and ignores it while no main player object
 * exists.
 */
using UnityEngine;
using Games.LogicObj;

public class GC_ADDFRIEND_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ADDFRIEND packet)
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer) return;
        mainPlayer.DealWithAddFriend(packet);
    }
}
