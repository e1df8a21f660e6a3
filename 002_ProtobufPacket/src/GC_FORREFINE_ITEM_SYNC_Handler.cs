/// <summary>
/// Pushes refine item lists and silver to the refine controller: equipment is sent with true, tools
/// with false, each only when non-empty, and silver is synced every time. A null packet or missing
/// controller stops it.
/// </summary>
public class GC_FORREFINE_ITEM_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FORREFINE_ITEM_SYNC packet)
    {
        if (packet == null)
        {
            return;
        }
        if (ForRefineController.Instance() == null)
        {
            return;
        }
        if (packet.equiplist.Count > 0)
        {
            ForRefineController.Instance().SyncDataToOperator(packet.equiplist, true);
        }
        if (packet.toollist.Count > 0)
        {
            ForRefineController.Instance().SyncDataToOperator(packet.toollist, false);
        }
        ForRefineController.Instance().SyncSilver(packet.CurSilverCoin);
    }
}
