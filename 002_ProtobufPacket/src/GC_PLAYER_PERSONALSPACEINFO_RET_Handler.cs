/*
 * Forwards another player's personal-space info to the main player object. The packet is dropped
 * when it is null or when no main player exists.
 */
using Games.GlobeDefine;

using Games.LogicObj;

public class GC_PLAYER_PERSONALSPACEINFO_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PLAYER_PERSONALSPACEINFO_RET packet)
    {
        if (packet == null)
        {
            return;
        }
        
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer) // 自己死亡时，视为退出世界，这个消息会过来
        {
            return;
        }
        mainPlayer.DealWithOtherPersonalSpaceInfo(packet);
    }
}
