/// <summary>
/// Lets the main player update its friend-point reward status from the packet; ignored before the
/// main player exists.
/// </summary>
public class GC_FRIENDPOINTVALUE_REWARDSTATUS_UPDATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FRIENDPOINTVALUE_REWARDSTATUS_UPDATE packet)
    {
        if (ObjManager.MainPlayer != null)
        {
            ObjManager.MainPlayer.UpdateFriendPointValueRewardStatus(packet);
        }
    }
}
