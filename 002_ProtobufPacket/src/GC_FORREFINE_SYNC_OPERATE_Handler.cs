/// <summary>
/// Mirrors a refine operation to the refine controller. It first shows the packet's equipment, then
/// starts the progress bar when isstart is present, with SetEffectFalse run when it ends, or stops
/// it when iscancel is present. At most one shortage message follows, checked in the order silver,
/// tool, bless; only the bless case passes a count, the others pass -1.
/// </summary>
public class GC_FORREFINE_SYNC_OPERATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FORREFINE_SYNC_OPERATE packet)
    {
        if (packet == null)
        {
            return;
        }
        if (ForRefineController.Instance() == null)
        {
            return;
        }
        ForRefineController.Instance().SyncCurEquipShow(packet.equipguid);
        if (packet.has_isstart)
        {
            ForRefineController.Instance().RefineBeginProgress(new RefineProgress.OnProgressOver(ForRefineController.Instance().SetEffectFalse));
        }
        else if (packet.has_iscancel)
        {
            ForRefineController.Instance().RefineStopProgress();
        }
        if (packet.has_silverneed)
        {
            ForRefineController.Instance().SyncAddMsg(true, false, -1);
        }
        else if (packet.has_toolneed)
        {
            ForRefineController.Instance().SyncAddMsg(false, true, -1);
        }
        else if (packet.has_blessneed)
        {
            ForRefineController.Instance().SyncAddMsg(false, false, packet.blessneed);
        }
    }
}
