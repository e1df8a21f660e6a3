/*
 * Stores a downloaded voice chat under its index in the voice chat history, when that history
 * exists.
 */
using Network;

public class GC_DOWNLOAD_VOICECHAT_Handler 
{     
    public static void ReceivePacket(ProtobufPacket.GC_DOWNLOAD_VOICECHAT packet)
    {
        if (null != GameManager.PlayerDataPool.VoiceChatHistory)
        {
            GameManager.PlayerDataPool.VoiceChatHistory.AddVoiceChat(packet.VoiceIndex, packet.VoiceChat);
        }
    }		    	   
}
