public class GC_SYNC_MOUNTCOLLECT_INFO_Handler
{
    /// <summary>
    /// Marks each mount of the packet collected, with its seconds left (-1 for one kept for good).
    /// </summary>
    public static void ReceivePacket(ProtobufPacket.GC_SYNC_MOUNTCOLLECT_INFO packet)
    {
        for (int i = 0; i < packet.mountId.Count; i++)
        {
            GameManager.PlayerDataPool.m_objMountParam.SetMountCollect(packet.mountId[i], true, packet.leftTime[i]);
        }
    }
}
