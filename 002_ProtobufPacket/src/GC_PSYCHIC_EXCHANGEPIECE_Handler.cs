/*
 * Forwards the psychic piece-exchange packet to the player's psychic data handler.
 */
using Games.GlobeDefine;

public class GC_PSYCHIC_EXCHANGEPIECE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PSYCHIC_EXCHANGEPIECE packet)
    {
        GameManager.PlayerDataPool.PlayerPsychic.HandlePacket(packet);
    }
}
