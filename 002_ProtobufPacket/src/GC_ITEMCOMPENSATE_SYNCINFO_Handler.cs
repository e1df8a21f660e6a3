public class GC_ITEMCOMPENSATE_SYNCINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ITEMCOMPENSATE_SYNCINFO packet)
    {
        // The data drives the welfare red dot; the compensation page redraws from the packet.
        ItemCompensateData.UpdateData(packet);
        ItemCompensateData.UpdateRedDotShow();
        if (null != ItemCompensateWindow.Instance())
        {
            ItemCompensateWindow.Instance().RecvNewPacket(packet);
        }
    }
}
