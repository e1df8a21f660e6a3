/*
 * Passes the chessboard info reply to the chessboard controller, testing the instance through its
 * bool conversion.
 */
using Games.GlobeDefine;

public class GC_REQ_CHESSBOARD_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_REQ_CHESSBOARD_INFO packet)
    {
        if (ChessBoardController.Instance())
        {
            ChessBoardController.Instance().HandleUpdatePacket(packet);
        }
    }

}
