/*
 * Receives psychic stage level-up packets, but the handler body is empty.
 */
using Games.GlobeDefine;

public class GC_PSYCHIC_STAGELEVELUP_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PSYCHIC_STAGELEVELUP packet)
    {
    }
}
