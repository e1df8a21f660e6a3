/*
 * Routes a chessboard cell info reply to the chessboard controller's update handling while its
 * instance exists.
 */
using Games.GlobeDefine;

public class GC_REQ_CHESSBOARD_CELL_INFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_REQ_CHESSBOARD_CELL_INFO packet)
	{
        if (null != ChessBoardController.Instance())
        {
            ChessBoardController.Instance().HandleUpdatePacket(packet);
        }
	}

}
