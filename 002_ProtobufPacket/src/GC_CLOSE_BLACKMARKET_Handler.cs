/*
 * Closes the black market root window whenever the server sends this packet.
 */
using UnityEngine;
using Games.Mission;
using Games.Table;

public class GC_CLOSE_BLACKMARKET_Handler
{    
    public static void ReceivePacket(ProtobufPacket.GC_CLOSE_BLACKMARKET packet)
    {
        UIManager.CloseUI(UIInfo.BlackMarketRoot);
    }
}
