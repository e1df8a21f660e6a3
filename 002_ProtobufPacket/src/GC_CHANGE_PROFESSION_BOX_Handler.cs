/*
 * Sets the reconnect tip's change-profession flag, then immediately replies with a
 * CG_CHANGE_PROFESSION_FLAG_PAK. The reply has no fields set.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

public class GC_CHANGE_PROFESSION_BOX_Handler
{    
    public static void ReceivePacket(ProtobufPacket.GC_CHANGE_PROFESSION_BOX packet)
    {
        ReconnectTipController.SetChangeProFlag(true);
        CG_CHANGE_PROFESSION_FLAG_PAK msg = new CG_CHANGE_PROFESSION_FLAG_PAK();
        msg.SendPacket();
    }
}
