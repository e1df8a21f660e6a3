using System.Collections.Generic;

/// <summary>
/// The voice clips of the chat, by voice index. A clip is fetched from the server the first time
/// it is played (CG_DOWNLOAD_VOICECHAT) and kept; playing it tells the open chat windows which
/// clip plays, and their finish handlers run when the platform reports the end.
/// </summary>
public class VoiceChatHistory
{
    /// <summary>Clips kept at most; the oldest go first.</summary>
    public const int MAX_VOICE = 50;

    private Dictionary<int, byte[]> m_VoiceChat = new Dictionary<int, byte[]>();
    private List<int> m_VoiceOrder = new List<int>();
    // The clip asked of the server to be played as soon as it arrives, -1 for none.
    private int m_WaitPlayIndex = -1;

    public void AddVoiceChat(int nVoiceIndex, byte[] voice)
    {
        if (null == voice || voice.Length == 0)
        {
            return;
        }
        if (!m_VoiceChat.ContainsKey(nVoiceIndex))
        {
            m_VoiceOrder.Add(nVoiceIndex);
            if (m_VoiceOrder.Count > MAX_VOICE)
            {
                m_VoiceChat.Remove(m_VoiceOrder[0]);
                m_VoiceOrder.RemoveAt(0);
            }
        }
        m_VoiceChat[nVoiceIndex] = voice;
        if (m_WaitPlayIndex == nVoiceIndex)
        {
            m_WaitPlayIndex = -1;
            Play(nVoiceIndex, voice);
        }
    }

    /// <summary>
    /// Plays a clip of a chat channel: at once when it is kept, else after fetching it (the origin
    /// flag and channel tell the server which clip).
    /// </summary>
    public void PlayVoiceChat(int nVoiceIndex, bool bIsVoiceOrigin, int nChannel)
    {
        if (nVoiceIndex < 0)
        {
            return;
        }
        byte[] voice;
        if (m_VoiceChat.TryGetValue(nVoiceIndex, out voice))
        {
            Play(nVoiceIndex, voice);
            return;
        }
        m_WaitPlayIndex = nVoiceIndex;
        CG_DOWNLOAD_VOICECHAT_PAK packet = new CG_DOWNLOAD_VOICECHAT_PAK();
        packet.data.VoiceIndex = nVoiceIndex;
        packet.data.IsVoiceOrigin = bIsVoiceOrigin;
        packet.data.Channel = nChannel;
        packet.SendPacket();
    }

    private static void Play(int nVoiceIndex, byte[] voice)
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        ObjManager.MainPlayer.PlayChatVoice(voice);
        if (null != ChatFrameController.Instance())
        {
            ChatFrameController.Instance().HandlePlayVoiceChat(nVoiceIndex);
        }
        if (null != ChatInfoController.Instance())
        {
            ChatInfoController.Instance().HandlePlayVoiceChat(nVoiceIndex);
        }
        if (null != LoudSpeakerWindow.Instance())
        {
            LoudSpeakerWindow.Instance().HandlePlayVoiceChat(nVoiceIndex);
        }
        if (null != ChatRoomChatController.Instance())
        {
            ChatRoomChatController.Instance().HandlePlayVoiceChat(nVoiceIndex);
        }
    }

    public void CleanUp()
    {
        m_VoiceChat.Clear();
        m_VoiceOrder.Clear();
        m_WaitPlayIndex = -1;
    }
}
