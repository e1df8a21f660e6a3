/*
 * Forwards the psychic slot-unlock packet to the player's psychic data handler.
 */
using Games.GlobeDefine;

public class GC_PSYCHIC_SLOTUNLOCK_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PSYCHIC_SLOTUNLOCK packet)
    {
        GameManager.PlayerDataPool.PlayerPsychic.HandlePacket(packet);
    }
}
