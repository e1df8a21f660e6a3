/*
 * Forwards the psychic sync packet to the player's psychic data handler.
 */
using Games.GlobeDefine;

public class GC_PSYCHIC_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PSYCHIC_SYNC packet)
    {
        GameManager.PlayerDataPool.PlayerPsychic.HandlePacket(packet);
    }
}
