/*
 * Passes the made product's data id to the QianKunDai controller, if its instance exists.
 */
using Games.GlobeDefine;

public class GC_QIANKUNDAI_MAKE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_QIANKUNDAI_MAKE packet)
    {
        if (QianKunDaiController.Instance() != null)
        {
            QianKunDaiController.Instance().HandleQianKunDaiProduct(packet.ProductDataID);
        }
    }
}
