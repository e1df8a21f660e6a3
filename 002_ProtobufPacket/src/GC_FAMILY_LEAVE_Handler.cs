/*
 * Clears local family data on leaving a family and requests fresh family info for the main player.
 * It then refreshes the chat Family tab and any open family and union views.
 */
using Network;

public class GC_FAMILY_LEAVE_Handler 
{    
    public static void ReceivePacket(ProtobufPacket.GC_FAMILY_LEAVE packet)
    {
        GameManager.PlayerDataPool.FamilyInfo.CleanUp();
        if (null != ObjManager.MainPlayer)
            ObjManager.MainPlayer.JustRequestFamilyInfo();
        // Clears a pending family-chat flag and recomputes the new-chat red mark, so no marker
        // stays set for the family channel.
        if (GameManager.PlayerDataPool.ChatHistory.NewChat_Family)
        {
            GameManager.PlayerDataPool.ChatHistory.NewChat_Family = false;
            GameManager.PlayerDataPool.HandleUpdateNewChatRed();
        }
        if (null != ChatInfoController.Instance())
        {
            ChatInfoController.Instance().UpdateTabShow("Family");
        }
        if(FamilyController.Instance())
        {
            FamilyController.Instance().initView();
        }
        if(FamilyUnionLogic.Instance())
        {
            FamilyUnionLogic.Instance().InitView();
        }
    }
}
