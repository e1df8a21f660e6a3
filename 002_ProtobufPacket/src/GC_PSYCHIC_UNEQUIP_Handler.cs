/*
 * Forwards the psychic unequip packet to the player's psychic data handler.
 */
using Games.GlobeDefine;

public class GC_PSYCHIC_UNEQUIP_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PSYCHIC_UNEQUIP packet)
    {
        GameManager.PlayerDataPool.PlayerPsychic.HandlePacket(packet);
    }
}
