/// <summary>
/// Plays the CG named in the packet through CGPlayLogic.
/// </summary>
public class GC_PLAYCG_Handler 
{
    public static void ReceivePacket(ProtobufPacket.GC_PLAYCG packet)
    {
        CGPlayLogic.PlayCG(packet.CGName);
    }
}
