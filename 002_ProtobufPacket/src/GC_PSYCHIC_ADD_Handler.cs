/*
 * Forwards the psychic-add packet to the player's psychic data handler.
 */
using Games.GlobeDefine;

public class GC_PSYCHIC_ADD_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PSYCHIC_ADD packet)
    {
        GameManager.PlayerDataPool.PlayerPsychic.HandlePacket(packet);
    }
}
