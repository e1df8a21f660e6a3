/*
 * Forwards the psychic piece packet to the player's psychic data handler.
 */
using Games.GlobeDefine;

public class GC_PSYCHIC_PIECE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PSYCHIC_PIECE packet)
    {
        GameManager.PlayerDataPool.PlayerPsychic.HandlePacket(packet);
    }
}
