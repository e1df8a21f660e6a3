/*
 * Forwards the psychic-equip packet to the player's psychic data handler.
 */
using Games.GlobeDefine;

public class GC_PSYCHIC_EQUIP_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PSYCHIC_EQUIP packet)
    {
        GameManager.PlayerDataPool.PlayerPsychic.HandlePacket(packet);
    }
}
