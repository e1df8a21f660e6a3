/*
 * Forwards the psychic level-up packet to the player's psychic data handler.
 */
using Games.GlobeDefine;

public class GC_PSYCHIC_LEVELUP_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PSYCHIC_LEVELUP packet)
    {
        GameManager.PlayerDataPool.PlayerPsychic.HandlePacket(packet);
    }
}
