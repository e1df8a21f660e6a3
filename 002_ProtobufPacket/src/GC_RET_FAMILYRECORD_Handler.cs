public class GC_RET_FAMILYRECORD_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_RET_FAMILYRECORD packet)
    {
        // The records are kept on the family data; the union page reads them when it starts.
        GameManager.PlayerDataPool.FamilyInfo.UpdateData(packet);
    }
}
