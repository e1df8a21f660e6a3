/*
 * Opens the result window for the packet only when the running scene id is 703.
 */
using ProtobufPacket;

public class GC_BWPVPFINAL_COPYSCENERET_Handler
{
    static public void ReceivePacket(GC_BWPVPFINAL_COPYSCENERET packet)
    {
        if (GameManager.RunningScene == 703)
        {
            BigWorldPvPRetLogic.OpenWindow(packet);
        }
    }
}
