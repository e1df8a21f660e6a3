/*
 * Passes a chessboard cell-open packet to the chessboard controller's update handling, but only
 * while that controller instance exists.
 */
using Games.GlobeDefine;

public class GC_OPEN_CHESSBOARD_CELL_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_OPEN_CHESSBOARD_CELL_INFO packet)
    {
        if (null != ChessBoardController.Instance())
        {
            ChessBoardController.Instance().HandleUpdatePacket(packet);
        }
    }

}
