/// <summary>
/// Routes a refine result to the refine controller. The isoperator and result fields become
/// booleans by comparing with 1, and the same equipment, level, tool, bless and silver values go to
/// SyncResultToOperator for the operator and to SyncResultToViwer otherwise. A null packet or
/// missing controller ends it early.
/// </summary>
public class GC_FORREFINE_RESULT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FORREFINE_RESULT packet)
    {
        if (packet == null)
        {
            return;
        }
        if (ForRefineController.Instance() == null)
        {
            return;
        }
        ulong curEquipGuid = packet.equipguid;
        bool isOperator = packet.isoperator == 1;
        bool isSuccess = packet.result == 1;
        int currentLevel = packet.refinelevel;
        ulong toolGuid = packet.toolguid;
        int toolCount = packet.toolcount;
        ulong blessGuid = packet.blessguid;
        int blessCount = packet.blesscount;
        int silver = packet.costcoin;
        if (isOperator)
        {
            ForRefineController.Instance().SyncResultToOperator(curEquipGuid, isSuccess, currentLevel, toolGuid, toolCount, blessGuid, blessCount, silver);
        }
        else
        {
            ForRefineController.Instance().SyncResultToViwer(curEquipGuid, isSuccess, currentLevel, toolGuid, toolCount, blessGuid, blessCount, silver);
        }
    }
}
