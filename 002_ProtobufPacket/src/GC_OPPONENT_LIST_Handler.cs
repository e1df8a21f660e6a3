/*
 * Ignores a null packet; otherwise it hands the opponent list to PVEData to update opponent info.
 */
using Games.GlobeDefine;

public class GC_OPPONENT_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_OPPONENT_LIST packet)
    {
        if (packet == null)
        {
            return;
        }

        PVEData.UpdateOpponentInfo(packet);
    }
}
